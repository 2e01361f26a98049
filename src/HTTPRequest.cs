using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// An HTTP request read from received bytes.
    /// </summary>
    internal class HTTPRequest
    {
        /// <summary>
        /// Header names are lower case.
        /// </summary>
        public Dictionary<string, string> Headers = new Dictionary<string, string>();
        public string Resource;
        public Stream Body;

        MemoryStream received = new MemoryStream();

        /// <summary>
        /// Returns true once the request line, the headers and the body are all in. The body is
        /// Content-Length bytes, or the 8 key bytes of an older websocket handshake.
        /// </summary>
        public bool AddBytes(byte[] buffer, int start, int count)
        {
            received.Write(buffer, start, count);
            byte[] data = received.ToArray();
            string text = Encoding.ASCII.GetString(data);
            int headerEnd = text.IndexOf("\r\n\r\n");
            if (headerEnd < 0) return false;

            Headers.Clear();
            string[] lines = text.Substring(0, headerEnd).Split(new string[] { "\r\n" }, StringSplitOptions.None);
            Resource = lines[0].Split(' ')[1];
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) Headers[lines[i].Substring(0, colon).Trim().ToLowerInvariant()] = lines[i].Substring(colon + 1).Trim();
            }

            string contentLength;
            int bodyLength = Headers.TryGetValue("content-length", out contentLength) ? int.Parse(contentLength) : Headers.ContainsKey("sec-websocket-key1") ? 8 : 0;
            int bodyStart = headerEnd + 4;
            if (data.Length - bodyStart < bodyLength) return false;
            Body = new MemoryStream(data, bodyStart, bodyLength);
            return true;
        }
    }
}
