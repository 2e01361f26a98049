// Stand-in for the game backend: the HTTP API that the library's channel (BackendChannel.HttpChannel)
// calls. Each request is read and each reply written with the library's own message classes; all
// state is kept in memory, in this process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PlayerIOClient.Internal;

namespace PlayerIOStandIn
{
    /// <summary>
    /// A request the stand-in cannot serve. It is answered with the error layout.
    /// </summary>
    public class StandInError : Exception
    {
        public readonly int Code;

        public StandInError(int code, string message) : base(message)
        {
            Code = code;
        }
    }

    public class RegistrationError : StandInError
    {
        public string UsernameError, PasswordError, EmailError, CaptchaError;

        public RegistrationError(string message) : base(StandIn.GeneralError, message) { }
    }

    public partial class StandIn : IDisposable
    {
        public const int GeneralError = 0;

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<int, Func<string, Stream, IProtoMessage>> operations = new Dictionary<int, Func<string, Stream, IProtoMessage>>();
        private readonly object state = new object();

        [ThreadStatic]
        private static string replyToken;

        public readonly string ApiEndpoint;

        public StandIn(int apiPort = 0, int roomPort = 0)
        {
            if (apiPort == 0) apiPort = FreePort();
            ApiEndpoint = "http://127.0.0.1:" + apiPort + "/api";
            listener.Prefixes.Add(ApiEndpoint + "/");
            listener.Start();
            addAccounts();
            addRooms(roomPort);
            addErrorLog();
            addDatabase();
            addVault();
            addServices();
            new Thread(serve) { IsBackground = true }.Start();
        }

        // Each part of the backend registers its operations in its own file.
        partial void addRooms(int roomPort);
        partial void addErrorLog();
        partial void addDatabase();
        partial void addVault();
        partial void addServices();

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Registers the answer to one operation id. The handler gets the id of the user whose
        /// token came with the request (null without one) and the request message.
        /// </summary>
        private void on<A, O>(int op, Func<string, A, O> handler) where A : IProtoMessage, new() where O : IProtoMessage
        {
            operations[op] = (userId, body) => handler(userId, ProtoSerializer.Deserialize<A>(body));
        }

        private void serve()
        {
            while (listener.IsListening) {
                HttpListenerContext context;
                try {
                    context = listener.GetContext();
                } catch (Exception) {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => answer(context));
            }
        }

        /// <summary>
        /// The reply: a byte saying whether a new token follows (then its length in two bytes and
        /// the token), a byte saying whether the call succeeded, then the output or the error.
        /// </summary>
        private void answer(HttpListenerContext context)
        {
            string name = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1];
            if (context.Request.HttpMethod == "GET") {
                answerCaptchaImage(context, name);
                return;
            }
            MemoryStream reply = new MemoryStream();
            int op;
            int.TryParse(name, out op);
            try {
                IProtoMessage output;
                replyToken = null;
                lock (state) {
                    Func<string, Stream, IProtoMessage> operation;
                    if (!operations.TryGetValue(op, out operation)) throw new StandInError(GeneralError, "Unknown operation: " + name);
                    output = operation(userOf(context.Request.Headers["playertoken"]), context.Request.InputStream);
                }
                writeToken(reply, replyToken);
                reply.WriteByte(1);
                ProtoSerializer.Serialize(reply, output);
            } catch (Exception e) {
                // A request the stand-in cannot read is answered with the general error.
                int code = e is StandInError ? ((StandInError)e).Code : GeneralError;
                reply.SetLength(0);
                writeToken(reply, null);
                reply.WriteByte(0);
                RegistrationError registration = e as RegistrationError;
                if (op == 403) {
                    ProtoSerializer.Serialize(reply, new TestClient.RegisterError { ErrorCode = code, Message = e.Message, UsernameError = registration?.UsernameError, PasswordError = registration?.PasswordError, EmailError = registration?.EmailError, CaptchaError = registration?.CaptchaError });
                } else {
                    ProtoSerializer.Serialize(reply, new BackendChannel.CodeMessage { ErrorCode = code, Message = e.Message });
                }
            }
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply.GetBuffer(), 0, (int)reply.Length);
            context.Response.Close();
        }

        private static void writeToken(Stream reply, string token)
        {
            if (token == null) {
                reply.WriteByte(0);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(token);
            reply.WriteByte(1);
            reply.WriteByte((byte)(bytes.Length >> 8));
            reply.WriteByte((byte)bytes.Length);
            reply.Write(bytes, 0, bytes.Length);
        }

        private static string require(string userId)
        {
            if (userId == null) throw new StandInError(GeneralError, "Not logged in");
            return userId;
        }

        public void Dispose()
        {
            listener.Close();
            roomServer.StopListeners();
        }
    }
}
