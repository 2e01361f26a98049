using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

// A room server built from the library's own pieces: it accepts join key "good", answers
// playerio.joinresult and sends every other message back. It also records what it gets.
class Peer : ProtocolConnection {
    public BlockingCollection<Message> Got = new BlockingCollection<Message>();

    public override void GotMessage(Message m) {
        Got.Add(m);
        if (m.Type == "join") {
            bool ok = m.GetString(0) == "good";
            Send(ok ? Message.Create("playerio.joinresult", true) : Message.Create("playerio.joinresult", false, (int)ErrorCode.InternalError, "bad join key"));
            if (!ok) Disconnect();
        } else if (IsConnected) {
            Send(m);
        }
    }

    public override void Disconnected(SocketError error, string message) { }
}

class Listener : PlayerIOConnectionListener {
    public BlockingCollection<Peer> Peers = new BlockingCollection<Peer>();

    public override void GotSocket(Socket socket, IPEndPoint remoteEndPoint) {
        var peer = new Peer();
        Peers.Add(peer);
        peer.Setup(socket, remoteEndPoint, null, 0, 0, false);
    }
}

public class SocketTests {
    static Listener Listen(out int port) {
        var listener = new Listener();
        listener.AddListener(new IPEndPoint(IPAddress.Loopback, 0));
        port = listener.LocalEndPoints.First().Port;
        return listener;
    }

    static T Take<T>(BlockingCollection<T> items) {
        Assert.True(items.TryTake(out T item, 5000));
        return item;
    }

    [Fact]
    public void ConnectionJoinsSendsReceivesAndDisconnects() {
        Listener listener = Listen(out int port);
        var events = new BlockingCollection<object>();

        new Connection(new ServerEndpoint("127.0.0.1", port), "good", new Dictionary<string, string> { { "room", "a" } }, c => events.Add(c), e => events.Add(e), false);
        var con = Assert.IsType<Connection>(Take(events));
        Assert.True(con.Connected);
        Message join = Take(Take(listener.Peers).Got);
        Assert.Equal(new object[] { "good", "room", "a" }, new[] { join[0], join[1], join[2] });

        con.OnMessage += (sender, m) => events.Add(m);
        con.OnDisconnect += (sender, message) => events.Add(message);
        con.Send("echo", "hi", 42);
        var echo = Assert.IsType<Message>(Take(events));
        Assert.Equal("echo", echo.Type);
        Assert.Equal("hi", echo.GetString(0));
        Assert.Equal(42, echo.GetInt(1));

        con.Disconnect();
        Assert.Equal("Disconnect", Take(events));
        Assert.False(con.Connected);

        new Connection(new ServerEndpoint("127.0.0.1", port), "bad", null, c => events.Add(c), e => events.Add(e), false);
        var error = Assert.IsType<PlayerIOError>(Take(events));
        Assert.Equal(ErrorCode.InternalError, error.ErrorCode);
        Assert.Equal("bad join key", error.Message);
        listener.StopListeners();
    }

    [Fact]
    public async Task WebsocketClientJoins() {
        Listener listener = Listen(out int port);
        var ws = new ClientWebSocket();
        var timeout = new CancellationTokenSource(5000).Token;
        await ws.ConnectAsync(new Uri("ws://127.0.0.1:" + port + "/"), timeout);

        var ms = new SerializationMemoryStream();
        new BinarySerializer().Serialize(Message.Create("join", "good"), ms);
        await ws.SendAsync(new ArraySegment<byte>(ms.GetBytes()), WebSocketMessageType.Binary, true, timeout);
        var buffer = new byte[100];
        WebSocketReceiveResult received = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), timeout);

        var peer = new Peer();
        new BinarySerializer().Deserialize(buffer, 0, received.Count, peer);
        Message result = Take(peer.Got);
        Assert.Equal("playerio.joinresult", result.Type);
        Assert.True(result.GetBoolean(0));
        listener.StopListeners();
    }

    [Fact]
    public void WebsocketV76ClientJoins() {
        Listener listener = Listen(out int port);
        using var tcp = new TcpClient("127.0.0.1", port);
        NetworkStream stream = tcp.GetStream();
        stream.ReadTimeout = 5000;
        // The sample handshake of the v76 draft.
        stream.Write(Encoding.ASCII.GetBytes("GET /demo HTTP/1.1\r\nHost: example.com\r\nUpgrade: WebSocket\r\nConnection: Upgrade\r\nSec-WebSocket-Key2: 12998 5 Y3 1  .P00\r\nSec-WebSocket-Key1: 4 @1  46546xW%0l 1 5\r\n\r\n^n:ds[4U"));
        var buffer = new byte[1000];
        Assert.EndsWith("\n8jKS'y:G*Co,Wxa-", Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));

        Message.ByteSegment join = Base64FrameDeserializer.Frame(new SerializationMemoryStream(), Message.Create("join", "good"), new BinarySerializer(), out _);
        stream.Write(join.Array, join.Start, join.Count);
        var peer = new Peer();
        new Base64FrameDeserializer(new BinarySerializer()).Deserialize(buffer, 0, stream.Read(buffer, 0, buffer.Length), peer);
        Assert.True(Take(peer.Got).GetBoolean(0));
        listener.StopListeners();
    }

    [Fact]
    public void WebsocketServerTakesASplitHandshakeAndAnswersPings() {
        byte[] request = Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: h\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Key: dGhlIHNhbXBsZSBub25jZQ==\r\n\r\n");
        var split = new Peer();
        split.ReceivedBytes(request, 0, 20);
        split.ReceivedBytes(request, 20, request.Length - 20);
        Assert.Equal(PIOProtocol.WebsocketRfc6544Binary, split.CurrentProtocol);

        Listener listener = Listen(out int port);
        using var tcp = new TcpClient("127.0.0.1", port);
        NetworkStream stream = tcp.GetStream();
        stream.ReadTimeout = 5000;
        stream.Write(request);
        var buffer = new byte[1000];
        string reply = Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
        Assert.StartsWith("HTTP/1.1 101", reply);
        Assert.Contains("Sec-WebSocket-Accept: s3pPLMBiTxaQ9kYGzzhZRbK+xOo=", reply);

        // Masked pings: one empty, one with "abc" (mask 0).
        stream.Write(new byte[] { 0x89, 0x80, 1, 2, 3, 4, 0x89, 0x83, 0, 0, 0, 0, 97, 98, 99 });
        stream.ReadExactly(buffer, 0, 7);
        Assert.Equal(new byte[] { 0x8A, 0, 0x8A, 3, 97, 98, 99 }, buffer.Take(7).ToArray());
        listener.StopListeners();
    }

    [Fact]
    public void WebsocketFrameOf65535BytesUsesTheTwoByteLength() {
        Message.ByteSegment frame = WebsocketDeserializer.Frame(new SerializationMemoryStream(), new Message.ByteSegment(new byte[65535]));
        Assert.Equal(new byte[] { 130, 126, 255, 255 }, frame.Array.Skip(frame.Start).Take(4).ToArray());
    }
}
