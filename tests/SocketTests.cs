using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
}
