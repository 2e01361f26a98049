/*
 * Exercises multiplayer rooms against the shared StandIn backend: creating, joining and listing
 * rooms, and sending messages between two connections. It also covers sending a connection through
 * the endpoint filter or the development server, and room counts that change after a leave or a
 * direct update. Each test logs in a freshly registered user and uses random room ids or types, so
 * rooms left by other tests in the same backend never match.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOStandIn;
using Xunit;

[Collection("stand-in")]
public class RoomTests {
    readonly StandInFixture fixture;

    public RoomTests(StandInFixture fixture) {
        this.fixture = fixture;
    }

    /// <summary>
    /// Eight hex characters of a new GUID keep ids apart across tests that share one backend.
    /// </summary>
    static string NewId() {
        return "room" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static Multiplayer LogIn() {
        // Every call registers a different user name, so each caller works as its own newly
        // logged-in user.
        return PlayerIO.QuickConnect.SimpleRegister("game-1", "user" + NewId(), "secret", null, null, null, null, null, null).Multiplayer;
    }

    // What the callback form of a call gives: its result, or the error its error callback got.
    static object Result<T>(Action<Callback<T>, Callback<PlayerIOError>> call) {
        var done = new BlockingCollection<object>();
        // Both callbacks feed one queue, so whichever fires first is the result, and the caller
        // tells success from failure by its type; if neither fires within 10 seconds the assertion
        // fails.
        call(value => done.Add(value), error => done.Add(error));
        Assert.True(done.TryTake(out object result, 10000));
        return result;
    }

    [Fact]
    public void PlayersInARoomGetEachOthersMessages() {
        string id = NewId();
        // The synchronous CreateJoinRoom both makes the room and returns a connected Connection;
        // the second player joins the same id through the callback form, passing join data.
        Connection first = LogIn().CreateJoinRoom(id, "race", true, null, null);
        Assert.True(first.Connected);
        var second = Assert.IsType<Connection>(Result<Connection>((ok, fail) => LogIn().JoinRoom(id, new Dictionary<string, string> { { "team", "red" } }, ok, fail)));
        var got = new BlockingCollection<Message>();
        second.OnMessage += (sender, m) => got.Add(m);

        // One value of each type the message format carries, so every encoding makes the round
        // trip; Equal compares position by position, so each value must come back with its exact
        // type.
        object[] values = { "text", -5, 7u, -8L, 9UL, true, 1.5f, 2.25, new byte[] { 1, 2 } };
        first.Send("move", values);
        Assert.True(got.TryTake(out Message move, 5000));
        Assert.Equal("move", move.Type);
        Assert.Equal(values, Enumerable.Range(0, (int)move.Count).Select(i => move[(uint)i]));
    }

    [Fact]
    public void ListRoomsFindsRoomsByTypeCriteriaLimitAndOffset() {
        Multiplayer multiplayer = LogIn();
        string type = NewId();
        multiplayer.CreateRoom("a" + type, type, true, new Dictionary<string, string> { { "map", "hills" }, { "mode", "duel" } });
        Assert.Equal("b" + type, Result<string>((ok, fail) => multiplayer.CreateRoom("b" + type, type, true, new Dictionary<string, string> { { "map", "hills" } }, ok, fail)));
        multiplayer.CreateRoom("c" + type, type, false, null);

        // Limit 0 and offset 0 list every visible room of the type; the room created with visible
        // false stays out, so only a and b appear.
        RoomInfo[] all = multiplayer.ListRooms(type, null, 0, 0);
        Assert.Equal(new[] { "a" + type, "b" + type }, all.Select(room => room.Id).OrderBy(roomId => roomId));
        RoomInfo duel = Assert.Single(multiplayer.ListRooms(type, new Dictionary<string, string> { { "mode", "duel" } }, 0, 0));
        Assert.Equal("a" + type, duel.Id);
        Assert.Equal(type, duel.RoomType);
        Assert.Equal("hills", duel.RoomData["map"]);
        // Limit 1 at offset 1 gives one room, equal to the second entry of the unpaged list, so
        // paging follows the same order.
        var page = Assert.IsType<RoomInfo[]>(Result<RoomInfo[]>((ok, fail) => multiplayer.ListRooms(type, null, 1, 1, ok, fail)));
        Assert.Equal(all[1].Id, Assert.Single(page).Id);
    }

    [Fact]
    public void RefusedRoomCallsReachTheErrorCallback() {
        Multiplayer multiplayer = LogIn();
        string id = NewId();
        multiplayer.CreateRoom(id, "race", true, null);

        Assert.Equal("The room already exists: " + id, Assert.IsType<PlayerIOError>(Result<string>((ok, fail) => multiplayer.CreateRoom(id, "race", true, null, ok, fail))).Message);
        Assert.Equal("Unknown room: no" + id, Assert.IsType<PlayerIOError>(Result<Connection>((ok, fail) => multiplayer.JoinRoom("no" + id, null, ok, fail))).Message);
        // A Connection built directly with an unknown join key reaches the room server itself, and
        // that refusal also arrives through the error callback.
        Assert.Equal("Unknown join key", Assert.IsType<PlayerIOError>(Result<Connection>((ok, fail) => new Connection(fixture.StandIn.RoomServerEndpoint, "bad", null, ok, fail, false))).Message);
    }

    [Fact]
    public void DevelopmentServerAndEndpointFilterDecideWhereTheConnectionGoes() {
        Multiplayer multiplayer = LogIn();
        var closed = new ServerEndpoint("127.0.0.1", StandIn.FreePort());
        List<ServerEndpoint> offered = null;
        // The filter records what it was offered and puts an endpoint with nothing listening
        // first, so the connection only succeeds by moving on to the real endpoint.
        multiplayer.GameServerEndpointFilter = endpoints => {
            offered = endpoints;
            return new List<ServerEndpoint> { closed, endpoints[0] };
        };
        Assert.True(Assert.IsType<Connection>(Result<Connection>((ok, fail) => multiplayer.CreateJoinRoom(NewId(), "race", true, null, null, ok, fail))).Connected);
        Assert.Equal(fixture.StandIn.RoomServerEndpoint.Port, Assert.Single(offered).Port);
        // An empty list from the filter makes the synchronous call throw.
        multiplayer.GameServerEndpointFilter = endpoints => new List<ServerEndpoint>();
        Assert.Equal("No game server endpoints to connect to", Assert.Throws<PlayerIOError>(() => multiplayer.CreateJoinRoom(NewId(), "race", true, null, null)).Message);

        // DevelopmentServer takes precedence over the filter, which still returns an empty list;
        // since nothing listens there, the socket error code shows up in the message.
        multiplayer.DevelopmentServer = closed;
        var refused = Assert.Throws<PlayerIOError>(() => multiplayer.CreateJoinRoom(NewId(), "race", true, null, null));
        Assert.Equal("Unable to connect, errorcode=ConnectionRefused", refused.Message);
    }

    [Fact]
    public void LeavingAndUpdateRoomFromTheRoomServerShowInTheList() {
        Multiplayer multiplayer = LogIn();
        string id = NewId();
        Connection first = multiplayer.CreateJoinRoom(id, id, true, new Dictionary<string, string> { { "map", "hills" } }, null);
        Connection second = multiplayer.JoinRoom(id, null);
        // Both connections count as online users of the single listed room.
        Assert.Equal(2, Assert.Single(multiplayer.ListRooms(id, null, 0, 0)).OnlineUsers);

        var disconnected = new BlockingCollection<string>();
        second.OnDisconnect += (sender, message) => disconnected.Add(message);
        second.Disconnect();
        Assert.True(disconnected.TryTake(out _, 5000));
        Assert.False(second.Connected);
        // The room server reports the leave through the API after it sees the socket close.
        RoomInfo room = null;
        // Polls up to 50 times, 100 ms apart, until the count drops to 1; the assignment inside
        // the condition keeps the last listed room for the check after the loop.
        for (int i = 0; i < 50 && (room = Assert.Single(multiplayer.ListRooms(id, null, 0, 0))).OnlineUsers != 1; i++) Thread.Sleep(100);
        Assert.Equal(1, room.OnlineUsers);

        // Calls UpdateRoom over a new HTTP channel to the API endpoint with an empty header map,
        // and the new room data shows in the next list.
        new BackendChannel.HttpChannel(fixture.StandIn.ApiEndpoint, new Dictionary<string, string>()).UpdateRoom(id, 0, new Dictionary<string, string> { { "map", "desert" } });
        Assert.Equal("desert", Assert.Single(multiplayer.ListRooms(id, null, 0, 0)).RoomData["map"]);
    }
}
