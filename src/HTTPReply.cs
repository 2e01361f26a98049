/*
 * Holds an HTTP response's body, status, headers and content type, with defaults for a plain 200
 * OK reply.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    class HTTPReply
    {
        //HTTP-Content
        public byte[] Content = null;

        //HTTP-Headers
        public Int32 StatusCode = 200;
        public String StatusText = "OK";
        /// <summary>
        /// Starts empty and is never null.
        /// </summary>
        public Dictionary<String, String> Headers = new Dictionary<String, String>();

        //Convenience-Properties
        public String ContentType = "text/text";
    }
}
