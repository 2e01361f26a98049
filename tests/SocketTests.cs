/*
 * Drives the room server's protocol detection with raw clients: a standard websocket client, a v76
 * websocket client using base64 frames, hand-written frames for a split handshake, pings and a
 * close, a plain HTTP request, and a check of a frame header. Each websocket test puts a binary
 * Connection into a new room and gets a join key for the raw client, so messages are checked in
 * both directions. Peer receives what the deserializers decode, and Read keeps feeding socket
 * bytes to a deserializer until Peer holds a message.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

// Collects the messages a deserializer hands it.
class Peer : ProtocolConnection {
    /// <summary>
    /// Messages a deserializer decoded; the tests take them with a timeout or wait until one
    /// arrives.
    /// </summary>
    public BlockingCollection<Message> Got = new BlockingCollection<Message>();

    public override void GotMessage(Message m) {
        Got.Add(m);
    }

    /// <summary>
    /// Disconnects are ignored; the tests notice closed sockets through their own reads.
    /// </summary>
    public override void Disconnected(SocketError error, string message) { }
}

/// <summary>
/// Clients of each protocol on the stand-in's room server, which picks the protocol from the
/// first bytes it gets.
/// </summary>
[Collection("stand-in")]
public class SocketTests {
    readonly ServerEndpoint roomServer;

    public SocketTests(StandInFixture fixture) {
        roomServer = fixture.StandIn.RoomServerEndpoint;
    }

    // A room with a binary Connection in it (what it gets goes to got), and a join key for one more player.
    static Connection OpenRoom(BlockingCollection<Message> got, out string joinKey) {
        string id = Guid.NewGuid().ToString("N");
        Multiplayer multiplayer = PlayerIO.QuickConnect.SimpleRegister("game-1", "user" + id, "secret", null, null, null, null, null, null).Multiplayer;
        Connection binary = multiplayer.CreateJoinRoom(id, "race", true, null, null);
        binary.OnMessage += (sender, m) => got.Add(m);
        // Asks the channel, still logged in as the new user, for a key to join the same room,
        // which the raw client then sends in its join message.
        joinKey = PlayerIO.GetChannel().JoinRoom(id, null, false).JoinKey;
        return binary;
    }

    static byte[] Serialize(Message message) {
        var ms = new SerializationMemoryStream();
        new BinarySerializer().Serialize(message, ms);
        return ms.GetBytes();
    }

    static Message Take(BlockingCollection<Message> got) {
        Assert.True(got.TryTake(out Message m, 5000));
        return m;
    }

    static Message Read(NetworkStream stream, Deserializer deserializer, Peer peer) {
        var buffer = new byte[1000];
        while (peer.Got.Count == 0) deserializer.Deserialize(buffer, 0, stream.Read(buffer, 0, buffer.Length), peer);
        return peer.Got.Take();
    }

    [Fact]
    public async Task WebsocketClientStaysInARoomWithABinaryConnection() {
        var got = new BlockingCollection<Message>();
        Connection binary = OpenRoom(got, out string joinKey);
        var ws = new ClientWebSocket();
        // The client sends a pong frame at each keep-alive.
        ws.Options.KeepAliveInterval = TimeSpan.FromMilliseconds(20);
        var timeout = new CancellationTokenSource(5000).Token;
        var buffer = new byte[1000];
        var peer = new Peer();
        await ws.ConnectAsync(new Uri("ws://" + roomServer.Address + ":" + roomServer.Port + "/"), timeout);

        // The first message on the socket is the join with the key, and the test expects a reply
        // whose first value is true.
        await ws.SendAsync(Serialize(Message.Create("join", joinKey)), WebSocketMessageType.Binary, true, timeout);
        new BinarySerializer().Deserialize(buffer, 0, (await ws.ReceiveAsync(buffer, timeout)).Count, peer);
        Assert.True(Take(peer.Got).GetBoolean(0));
        // Gives the join time to settle in the room before the binary connection sends, so the new
        // member receives the chat.
        await Task.Delay(200);
        binary.Send("chat", "from binary");
        new BinarySerializer().Deserialize(buffer, 0, (await ws.ReceiveAsync(buffer, timeout)).Count, peer);
        Assert.Equal("from binary", Take(peer.Got).GetString(0));
        await ws.SendAsync(Serialize(Message.Create("chat", "from websocket")), WebSocketMessageType.Binary, true, timeout);
        // The binary connection receives its own chat as well as the websocket's, in that order.
        Assert.Equal("from binary", Take(got).GetString(0));
        Assert.Equal("from websocket", Take(got).GetString(0));
    }

    [Fact]
    public void WebsocketV76ClientTalksWithABinaryConnection() {
        var got = new BlockingCollection<Message>();
        Connection binary = OpenRoom(got, out string joinKey);
        using var tcp = new TcpClient(roomServer.Address, roomServer.Port);
        NetworkStream stream = tcp.GetStream();
        stream.ReadTimeout = 5000;
        // The sample handshake of the v76 draft.
        stream.Write(Encoding.ASCII.GetBytes("GET /demo HTTP/1.1\r\nHost: example.com\r\nUpgrade: WebSocket\r\nConnection: Upgrade\r\nSec-WebSocket-Key2: 12998 5 Y3 1  .P00\r\nSec-WebSocket-Key1: 4 @1  46546xW%0l 1 5\r\n\r\n^n:ds[4U"));
        var buffer = new byte[1000];
        // The reply must end with the answer the server computes from the two keys and the eight
        // bytes after the headers.
        Assert.EndsWith("\n8jKS'y:G*Co,Wxa-", Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));

        // The join and a room message in one write.
        var frames = new System.IO.MemoryStream();
        foreach (Message m in new[] { Message.Create("join", joinKey), Message.Create("chat", "from v76") }) {
            // Frame wraps each serialized message in the base64 framing of the v76 connection;
            // both frames go out in a single write, so the server must split them itself.
            Message.ByteSegment frame = Base64FrameDeserializer.Frame(new SerializationMemoryStream(), m, new BinarySerializer(), out _);
            frames.Write(frame.Array, frame.Start, frame.Count);
        }
        stream.Write(frames.ToArray());
        var deserializer = new Base64FrameDeserializer(new BinarySerializer());
        var peer = new Peer();
        // The join reply comes first; the v76 client's own chat then reaches the binary connection
        // and also comes back to the sender.
        Assert.True(Read(stream, deserializer, peer).GetBoolean(0));
        Assert.Equal("from v76", Take(got).GetString(0));
        Assert.Equal("from v76", Read(stream, deserializer, peer).GetString(0));
        binary.Send("chat", "from binary");
        Assert.Equal("from binary", Read(stream, deserializer, peer).GetString(0));
    }

    [Fact]
    public void WebsocketServerTakesASplitHandshakeAnswersPingsAndCloses() {
        byte[] request = Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: h\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Key: dGhlIHNhbXBsZSBub25jZQ==\r\n\r\n");
        using var tcp = new TcpClient(roomServer.Address, roomServer.Port);
        NetworkStream stream = tcp.GetStream();
        stream.ReadTimeout = 5000;
        // The first 20 bytes go out alone and the rest after a pause, so the server must wait for
        // the complete header block before answering.
        stream.Write(request, 0, 20);
        Thread.Sleep(100);
        stream.Write(request, 20, request.Length - 20);
        var buffer = new byte[1000];
        string reply = Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
        Assert.StartsWith("HTTP/1.1 101", reply);
        Assert.Contains("Sec-WebSocket-Accept: s3pPLMBiTxaQ9kYGzzhZRbK+xOo=", reply);

        // Masked pings: one empty, one with "abc" (mask 0).
        stream.Write(new byte[] { 0x89, 0x80, 1, 2, 3, 4, 0x89, 0x83, 0, 0, 0, 0, 97, 98, 99 });
        // Each ping is answered by a pong carrying the same payload, which together are read back
        // as exactly 7 bytes.
        stream.ReadExactly(buffer, 0, 7);
        Assert.Equal(new byte[] { 0x8A, 0, 0x8A, 3, 97, 98, 99 }, buffer.Take(7).ToArray());

        // An unmasked close frame of two bytes ends the connection.
        stream.Write(new byte[] { 0x88, 0 });
        // A read of 0 bytes means the server closed the socket.
        Assert.Equal(0, stream.Read(buffer, 0, buffer.Length));
    }

    [Fact]
    public async Task HttpRequestGetsTheRoomServersReply() {
        string id = Guid.NewGuid().ToString("N");
        // Creates and joins a room, so the server has a room with one user to report.
        PlayerIO.QuickConnect.SimpleRegister("game-1", "user" + id, "secret", null, null, null, null, null, null).Multiplayer.CreateJoinRoom(id, "race", true, null, null);
        string reply = await new HttpClient().GetStringAsync("http://" + roomServer.Address + ":" + roomServer.Port + "/");
        // The plain HTTP reply lists rooms one per line as the id, a space and the user count.
        Assert.Contains(id + " 1\n", reply);
    }

    [Fact]
    public void WebsocketFrameOf65535BytesUsesTheTwoByteLength() {
        // 65535 is the largest payload that still fits the two-byte extended length, so the first
        // four header bytes show that form.
        Message.ByteSegment frame = WebsocketDeserializer.Frame(new SerializationMemoryStream(), new Message.ByteSegment(new byte[65535]));
        Assert.Equal(new byte[] { 130, 126, 255, 255 }, frame.Array.Skip(frame.Start).Take(4).ToArray());
    }
}
