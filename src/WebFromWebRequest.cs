/*
 * Performs HTTP GET and form-encoded POST requests through WebRequest. Results arrive through
 * callbacks, and the blocking overloads wait on an AutoResetEvent until one of those callbacks
 * fires. Every public overload funnels into request, which checks the scheme, sets no proxy and a
 * 5-second timeout, and starts asynchronous I/O. A POST first writes its url-encoded body to the
 * request stream. GET and POST then share one response handler, which copies the body into a
 * MemoryStream and hands it back with the status code. Failures become PlayerIOError values,
 * passed to the error callback or thrown by the blocking overloads.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System;
using System.Threading;
using System.IO;
using System.Text;
using System.Net;

namespace PlayerIOClient.Internal
{
    class WebFromWebRequest : Web
    {
        public WebFromWebRequest()
        {
        }

        /// <summary>
        /// Blocking GET. Whichever callback fires sets the event, so the wait ends on success or on
        /// failure, and a captured error is then thrown on the calling thread.
        /// </summary>
        public override HttpResponse Get(string url)
        {
            using AutoResetEvent reset = new AutoResetEvent(false);
            HttpResponse response = null;
            PlayerIOError error = null;
            Get(url, delegate(HttpResponse r) { response = r; reset.Set(); }, delegate(PlayerIOError e) { error = e; reset.Set(); });
            reset.WaitOne();
            if (error != null)
                throw error;

            return response;
        }

        /// <summary>
        /// With no error callback, failures inside the asynchronous handlers reach no caller.
        /// </summary>
        public override void Get(string url, Callback<HttpResponse> successCallback)
        {
            request(url, "GET", null, successCallback, null);
        }

        public override void Get(string url, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback)
        {
            request(url, "GET", null, successCallback, errorCallback);
        }

        /// <summary>
        /// Blocking POST, using the same wait-then-throw pattern as the blocking Get.
        /// </summary>
        public override HttpResponse Post(string url, Dictionary<string, string> post)
        {
            using AutoResetEvent reset = new AutoResetEvent(false);
            HttpResponse response = null;
            PlayerIOError error = null;
            Post(url, post, delegate(HttpResponse r) { response = r; reset.Set(); }, delegate(PlayerIOError e) { error = e; reset.Set(); });
            reset.WaitOne();
            if (error != null)
                throw error;

            return response;
        }

        public override void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback)
        {
            request(url, "POST", post, successCallback, null);
        }

        public override void Post(string url, Dictionary<string, string> post, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback)
        {
            request(url, "POST", post, successCallback, errorCallback);
        }

        void request(string url, string method, Dictionary<string, string> post, Callback<HttpResponse> successCallback, Callback<PlayerIOError> errorCallback)
        {
            bool isHttp = url.StartsWith("http://");
            bool isHttps = url.StartsWith("https://");

            if (!isHttp && !isHttps)
            {
                throw new PlayerIOError(ErrorCode.GeneralError, "Urls for web requests must start with http:// or https://");
            }

            WebRequest request = WebRequest.Create(url);
            request.Proxy = null;
            // The timeout is in milliseconds, so 5000 means 5 seconds.
            request.Timeout = 5000;
            request.Method = method;

            try
            {
                // Response handler shared by GET and POST. For POST it starts only after the whole
                // body has been written.
                AsyncCallback getResponse = delegate(IAsyncResult responseResult)
                {
                    try
                    {
                        WebResponse response = request.EndGetResponse(responseResult);
                        using (Stream stream = response.GetResponseStream())
                        {
                            countBandwidth(response, isHttps);

                            if (successCallback != null)
                            {
                                // The body is read fully in 5 KB chunks and rewound to position 0,
                                // so the callback reads it from the start.
                                MemoryStream output = new MemoryStream();

                                int readByte = 0;
                                byte[] readBuffer = new byte[5 * 1024];
                                while ((readByte = stream.Read(readBuffer, 0, readBuffer.Length)) != 0)
                                    output.Write(readBuffer, 0, readByte);

                                output.Position = 0;
                                //Finished, return the output
                                successCallback(new HttpResponse((int)((HttpWebResponse)response).StatusCode, output));
                            }
                        }
                    }
                    catch (WebException e)
                    {
                        // An HTTP error status still carries a response, which is counted and
                        // closed before reporting. The caller receives only the exception message,
                        // not the status code or the body.
                        if (e.Response != null)
                            countBandwidth(e.Response, isHttps);
                        e.Response?.Close();

                        if (errorCallback != null)
                            errorCallback(new PlayerIOError(ErrorCode.GeneralError, e.Message));
                    }
                    catch (Exception e)
                    {
                        // A body cut off while it is read, or a success callback that throws.
                        if (errorCallback != null)
                            errorCallback(new PlayerIOError(ErrorCode.InternalError, e.Message));
                    }
                };

                // GET has no body, so the request is counted and the response is requested at
                // once.
                if (method == "GET")
                {
                    countBandwidth(request, isHttps);
                    request.BeginGetResponse(getResponse, null);
                }
                else
                {
                    // POST opens the request stream asynchronously. The response is requested only
                    // after the body is written and the stream is closed.
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.BeginGetRequestStream(delegate(IAsyncResult res)
                    {
                        try
                        {
                            using Stream stream = request.EndGetRequestStream(res);
                            //urlencode and add all post data
                            if (post != null)
                            {
                                // Joins pairs in dictionary enumeration order as key=value
                                // separated by '&'; for example, {a:"x y", b:"1"} becomes
                                // a=x+y&b=1. A null key or value is written as empty text.
                                bool first = true;
                                foreach (KeyValuePair<string, string> pair in post)
                                {
                                    if (!first)
                                        stream.WriteByte((byte)'&');

                                    urlEncode((pair.Key ?? ""), Encoding.UTF8, stream);
                                    stream.WriteByte((byte)'=');
                                    urlEncode((pair.Value ?? ""), Encoding.UTF8, stream);

                                    first = false;
                                }
                            }
                            stream.Close();

                            countBandwidth(request, isHttps);
                            request.BeginGetResponse(getResponse, null);
                        }
                        catch (Exception e)
                        {
                            // Any failure while writing the body is reported as an InternalError,
                            // and the response is then never requested.
                            if (errorCallback != null)
                                errorCallback(new PlayerIOError(ErrorCode.InternalError, e.Message));
                        }
                    }, null);
                }
            }
            catch (Exception e)
            {
                // Synchronous failures while starting the asynchronous calls are rethrown as
                // InternalError.
                throw new PlayerIOError(ErrorCode.InternalError, e.Message);
            }

        }



        /// <summary>
        /// Both countBandwidth overloads have empty bodies. request calls them before sending, and
        /// again on a response, whether successful or an HTTP error.
        /// </summary>
        void countBandwidth(WebRequest request, bool isHttps)
        {
        }

        void countBandwidth(WebResponse response, bool isHttps)
        {
        }

        /// <summary>
        /// Percent-encodes the UTF-8 bytes. Safe characters pass through, a space becomes '+', and
        /// any other byte becomes %xx in lowercase hex; for example, 'é' (bytes C3 A9) becomes
        /// %c3%a9.
        /// </summary>
        static void urlEncode(string input, Encoding e, Stream output)
        {
            byte[] data = e.GetBytes(input);
            for (int i = 0; i != data.Length; i++)
            {
                byte b = data[i];
                if (isUrlSafeChar((char)b))
                    output.WriteByte(b);
                else if (b == 32)
                    output.WriteByte((byte)'+');
                else
                {
                    output.WriteByte((byte)'%');
                    output.WriteByte((byte)intToHex((b >> 4) & 15));
                    output.WriteByte((byte)intToHex(b & 15));
                }
            }
        }

        /// <summary>
        /// Maps 0-9 to '0'-'9' and 10-15 to 'a'-'f'; for example, 12 gives 12-10+97, which is 'c'.
        /// </summary>
        static char intToHex(int n)
        {
            if (n <= 9)
                return (char)(n + 48);
            else
                return (char)((n - 10) + 97);

        }

        /// <summary>
        /// The safe set is ASCII letters, digits and -_.!*(). A byte of 128 or above, cast to char,
        /// is never in it, so multibyte UTF-8 is always escaped.
        /// </summary>
        static bool isUrlSafeChar(char ch)
        {
            if ((ch >= 'a' && ch <= 'z') ||
                (ch >= 'A' && ch <= 'Z') ||
                (ch >= '0' && ch <= '9'))
            {
                return true;
            }

            switch (ch)
            {
                case '-':
                case '_':
                case '.':
                case '!':
                case '*':
                case '(':
                case ')':
                    return true;
            }
            return false;
        }
    }
}
