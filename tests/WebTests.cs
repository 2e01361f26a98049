/*
 * Checks the client's Web and ErrorLog services: GET and form POST against a local HttpListener,
 * and errors for a bad scheme, a closed port and a cut response body. It also checks errors that
 * reach the backend's error list, both those the game writes and those the socket layer raises
 * itself. WaitForError polls that list until a matching entry shows up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOStandIn;
using Xunit;

[Collection("stand-in")]
public class WebTests {
    readonly StandIn standIn;

    public WebTests(StandInFixture fixture) {
        standIn = fixture.StandIn;
    }

    static Client LogIn() {
        string name = "web" + Guid.NewGuid().ToString("N").Substring(0, 8);
        return PlayerIO.QuickConnect.SimpleRegister("game-1", name, "secret", null, null, null, null, null, null);
    }

    /// <summary>
    /// Answers one request with status 201 Created, the method, then the form fields it received, one "key=value" a line.
    /// </summary>
    static string Serve(HttpListener listener) {
        // Blocks until one request arrives; the reply echoes the method and the decoded fields,
        // while the raw body is returned, so the caller can check both the encoding sent and what
        // it decodes to.
        HttpListenerContext context = listener.GetContext();
        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
        var form = HttpUtility.ParseQueryString(body);
        string answer = context.Request.HttpMethod + "\n";
        foreach (string key in form.AllKeys) answer += key + "=" + form[key] + "\n";
        context.Response.StatusCode = 201;
        // Disposing the writer flushes the answer and closes the output stream, which ends the
        // response.
        using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write(answer);
        return body;
    }

    [Fact]
    public void GetAndFormPostReachALocalServer() {
        int port = StandIn.FreePort();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Web web = LogIn().Web;
        try {
            // Serve runs on its own task because GetContext blocks, and each request needs a new
            // Serve call.
            var served = Task.Run(() => Serve(listener));
            HttpResponse get = web.Get("http://127.0.0.1:" + port + "/page");
            Assert.Equal(201, get.StatusCode);
            Assert.Equal("GET\n", get.Text);
            // The first Serve must finish before the second starts, so the two never wait for the
            // same request.
            served.Wait();

            served = Task.Run(() => Serve(listener));
            var done = new TaskCompletionSource<HttpResponse>();
            web.Post("http://127.0.0.1:" + port + "/form", new Dictionary<string, string> { { "a b&c", "ø=1+2" }, { "empty", "" } }, r => done.SetResult(r), e => done.SetException(e));
            Assert.True(done.Task.Wait(10000));
            // The keys and values survive the round trip, including the space, &, =, + and
            // non-ASCII character, and the empty value.
            Assert.Equal("POST\na b&c=ø=1+2\nempty=\n", done.Task.Result.Text);
            Assert.Equal(201, done.Task.Result.StatusCode);
            // In the raw body spaces become + and the reserved characters and UTF-8 bytes are
            // percent-encoded; lowercasing makes the check ignore the case of the hex digits.
            Assert.Equal("a+b%26c=%c3%b8%3d1%2b2&empty=", served.Result.ToLowerInvariant());
        } finally {
            listener.Close();
        }
    }

    [Fact]
    public void BadUrlThrowsAndUnreachableHostOrCutBodyReachErrorCallback() {
        Web web = LogIn().Web;
        // A non-HTTP scheme makes the synchronous call throw.
        Assert.Throws<PlayerIOError>(() => web.Get("ftp://127.0.0.1/file"));

        var done = new TaskCompletionSource<PlayerIOError>();
        // A free port has no listener, so the request fails and the error callback gets a non-null
        // error.
        web.Get("http://127.0.0.1:" + StandIn.FreePort() + "/", r => done.SetResult(null), e => done.SetResult(e));
        Assert.True(done.Task.Wait(10000));
        Assert.NotNull(done.Task.Result);

        // A server that closes the connection after 3 of the 100 body bytes it announced.
        var cut = new TcpListener(IPAddress.Loopback, 0);
        cut.Start();
        Task.Run(() => {
            using Socket s = cut.AcceptSocket();
            // Reads the request once before answering, and the using block then closes the socket
            // after only 3 of the 100 body bytes.
            s.Receive(new byte[4096]);
            s.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100\r\n\r\nabc"));
        });
        done = new TaskCompletionSource<PlayerIOError>();
        web.Get("http://127.0.0.1:" + ((IPEndPoint)cut.LocalEndpoint).Port + "/", r => done.SetResult(null), e => done.SetResult(e));
        Assert.True(done.Task.Wait(10000));
        // The short body reaches the error callback as InternalError.
        Assert.Equal(ErrorCode.InternalError, done.Task.Result.ErrorCode);
        cut.Stop();
    }

    [Fact]
    public void WrittenErrorsArriveAtTheErrorLog() {
        string error = "boom " + Guid.NewGuid();
        LogIn().ErrorLog.WriteError(error, "the details", "at Game.Update()", new Dictionary<string, string> { { "level", "3" } });

        // The GUID in the message lets the search match only this test's entry in the shared list.
        Channel.PlayerInsightEventArgs logged = WaitForError(e => e.Error == error);
        Assert.Equal("the details", logged.Details);
        Assert.Equal("at Game.Update()", logged.Stacktrace);
        Assert.Equal("level", logged.ExtraData[0].Key);
        Assert.Equal("3", logged.ExtraData[0].Value);
    }

    [Fact]
    public void SocketLayerReportsItsOwnErrorsToTheErrorLog() {
        // A client that opens with a byte that names no protocol.
        using (var client = new TcpClient("127.0.0.1", standIn.RoomServerEndpoint.Port)) {
            // The room server picks the protocol from the first byte, so this single byte is
            // enough to make it log an error with the socket library as Source.
            client.GetStream().WriteByte(0x7F);
            Channel.PlayerInsightEventArgs logged = WaitForError(e => e.Source == "PlayerIOClient.SocketLibrary");
            Assert.Equal("Invalid protocol received", logged.Error);
        }
    }

    Channel.PlayerInsightEventArgs WaitForError(Predicate<Channel.PlayerInsightEventArgs> match) {
        // Polls up to 100 times, 100 ms apart, about 10 seconds in all, since the error may arrive
        // after the call that caused it returns.
        for (int i = 0; i < 100; i++) {
            Channel.PlayerInsightEventArgs found = standIn.Errors().Find(match);
            if (found != null) return found;
            Thread.Sleep(100);
        }
        throw new Exception("The error did not arrive");
    }
}
