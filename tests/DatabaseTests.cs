/*
 * Exercises the backend database through the channel: creating, loading and version-checked saving
 * of objects, index lookups, range reads and deletes, the user's player object, and every value
 * type read back through the library's object model. Each test writes to a table named with a
 * fresh GUID. It also registers a fresh user in the constructor, so no two tests share data.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOStandIn;
using Xunit;
using BigDBObjectId = PlayerIOClient.Internal.PlayerIOChannel.BigDBObjectId;
using ObjectValueType = PlayerIOClient.Internal.PlayerIOChannel.ObjectValueType;
using ObjectProperty = PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty;
using ValueObject = PlayerIOClient.Internal.PlayerIOChannel.ValueObject;

[Collection("stand-in")]
public class DatabaseTests {
    readonly BackendChannel channel = PlayerIO.GetChannel();
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own empty table.
    /// </summary>
    readonly string table = "T" + Guid.NewGuid().ToString("N");
    readonly string userId;

    public DatabaseTests() {
        // The id is kept so the player-object test can check that the object it loads is keyed by
        // this user.
        userId = PlayerIO.QuickConnect.SimpleRegister("game-1", "db" + Guid.NewGuid().ToString("N").Substring(0, 8), "secret", null, null, null, null, null, null).ConnectUserId;
    }

    static ObjectProperty P(string name, ValueObject value) {
        return new ObjectProperty { Name = name, Value = value };
    }

    static ValueObject Int(int i) {
        return new ValueObject { ValueType = ObjectValueType.Int, Int = i };
    }

    void Create(string key, params ObjectProperty[] properties) {
        channel.CreateObjects(new List<PlayerIOChannel.NewBigDBObject> { new PlayerIOChannel.NewBigDBObject { Table = table, Key = key, Properties = new List<ObjectProperty>(properties) } }, false);
    }

    // The library's own conversion of a wire object into a model object, read through its core.
    DBStructure<string> Model(PlayerIOChannel.BigDBObject o) {
        return DBStructure<string>.GetCore(new ServerDatabaseObject(null, table, o.Key, o.Version, o.Properties, false));
    }

    List<string> Keys(List<PlayerIOChannel.BigDBObject> objects) {
        return objects.ConvertAll(o => o.Key);
    }

    [Fact]
    public void CreateLoadChangeAndLoadAgain() {
        Create("a", P("n", Int(1)));
        var loaded = channel.LoadObjects(new List<BigDBObjectId> { new BigDBObjectId { Table = table, Keys = new List<string> { "a" } } })[0];
        Assert.Equal(1, Model(loaded).DeepGet("n", true).GetInt());

        // OnlyIfVersion ties the save to the version just loaded, so the save succeeds only if
        // nobody has written the object since.
        var change = new Messages.Changeset { Table = table, Key = "a", OnlyIfVersion = loaded.Version, Changes = new List<ObjectProperty> { P("n", Int(2)) } };
        string version = channel.SaveObjectChanges(PlayerIOChannel.LockType.LockIndividual, new List<Messages.Changeset> { change }, false)[0];
        var again = channel.LoadObjects(new List<BigDBObjectId> { new BigDBObjectId { Table = table, Keys = new List<string> { "a" } } })[0];
        // The save returns the object's new version, which a fresh load must report and which must
        // differ from the old one.
        Assert.NotEqual(loaded.Version, again.Version);
        Assert.Equal(version, again.Version);
        Assert.Equal(2, Model(again).DeepGet("n", true).GetInt());

        // Saving the same changeset again fails because it still names the version from before the
        // first save.
        Assert.Throws<PlayerIOError>(() => channel.SaveObjectChanges(PlayerIOChannel.LockType.LockIndividual, new List<Messages.Changeset> { change }, false));
        change.OnlyIfVersion = null;
        change.Key = "new";
        // For the absent key "new", the save fails with NoLocks and a false last argument but
        // succeeds with LockAll and true. After that, both keys load in the order they were
        // requested.
        Assert.Throws<PlayerIOError>(() => channel.SaveObjectChanges(PlayerIOChannel.LockType.NoLocks, new List<Messages.Changeset> { change }, false));
        channel.SaveObjectChanges(PlayerIOChannel.LockType.LockAll, new List<Messages.Changeset> { change }, true);
        Assert.Equal(new[] { "a", "new" }, Keys(channel.LoadObjects(new List<BigDBObjectId> { new BigDBObjectId { Table = table, Keys = new List<string> { "a", "new" } } })));
    }

    [Fact]
    public void IndexesFindRangesAndDelete() {
        // Objects are created out of key order. "d" has no score, so it never appears in the score
        // index.
        Create("c", P("score", Int(3)));
        Create("a", P("score", Int(1)));
        Create("b", P("score", Int(2)));
        Create("d");

        Assert.Equal(new[] { "b" }, Keys(channel.LoadMatchingObjects(table, "score", new List<ValueObject> { Int(2) }, 0)));
        // Results come ordered by score, and the limit of 2 stops after "a" (1) and "b" (2), so
        // "c" (3) is left out.
        Assert.Equal(new[] { "a", "b" }, Keys(channel.LoadIndexRange(table, "score", new List<ValueObject> { Int(1) }, new List<ValueObject> { Int(3) }, 2)));
        // A null start means the range begins at the lowest score, so this removes "a" and "b"
        // through score 2.
        channel.DeleteIndexRange(table, "score", null, new List<ValueObject> { Int(2) });
        Assert.Equal(new[] { "c" }, Keys(channel.LoadIndexRange(table, "score", null, null, 0)));
        channel.DeleteObjects(new List<BigDBObjectId> { new BigDBObjectId { Table = table, Keys = new List<string> { "c", "d" } } });
        // With every key now gone, the test expects null for the whole list rather than a list of
        // nulls.
        Assert.Null(channel.LoadObjects(new List<BigDBObjectId> { new BigDBObjectId { Table = table, Keys = new List<string> { "a", "b", "c", "d" } } }));
    }

    [Fact]
    public void PlayerObjectIsTheUsersOwn() {
        var mine = channel.LoadMyPlayerObject();
        Assert.Equal(userId, mine.Key);
        var change = new Messages.Changeset { Table = StandIn.PlayerObjects, Key = userId, OnlyIfVersion = mine.Version, Changes = new List<ObjectProperty> { P("level", Int(4)) } };
        channel.SaveObjectChanges(PlayerIOChannel.LockType.LockIndividual, new List<Messages.Changeset> { change }, false);
        Assert.Equal(4, Model(channel.LoadMyPlayerObject()).DeepGet("level", true).GetInt());
    }

    [Fact]
    public void EveryValueTypeReadsThroughTheObjectModel() {
        // One nested object is used twice: as property "o" and as element 1 of the array, so both
        // paths must reach "inner".
        var nested = new ValueObject { ValueType = ObjectValueType.Obj, ObjectProperties = new List<ObjectProperty> { P("name", new ValueObject { ValueType = ObjectValueType.String, String = "inner" }) } };
        var array = new ValueObject { ValueType = ObjectValueType.Array, ArrayProperties = new List<PlayerIOChannel.ArrayProperty> {
            new PlayerIOChannel.ArrayProperty { Index = 0, Value = Int(7) },
            new PlayerIOChannel.ArrayProperty { Index = 1, Value = nested } } };
        Create("all",
            P("s", new ValueObject { ValueType = ObjectValueType.String, String = "text" }), P("i", Int(-5)),
            P("u", new ValueObject { ValueType = ObjectValueType.UInt, UInt = 6u }), P("l", new ValueObject { ValueType = ObjectValueType.Long, Long = 1L << 40 }),
            P("b", new ValueObject { ValueType = ObjectValueType.Bool, Bool = true }), P("f", new ValueObject { ValueType = ObjectValueType.Float, Float = 1.5f }),
            P("d", new ValueObject { ValueType = ObjectValueType.Double, Double = 2.25 }), P("bytes", new ValueObject { ValueType = ObjectValueType.ByteArray, ByteArray = new byte[] { 1, 2 } }),
            P("when", new ValueObject { ValueType = ObjectValueType.DateTime, DateTime = 86400000L }), P("o", nested), P("list", array));

        var all = Model(channel.LoadObjects(new List<BigDBObjectId> { new BigDBObjectId { Table = table, Keys = new List<string> { "all" } } })[0]);
        Assert.Equal("text", all.DeepGet("s", true).GetString());
        Assert.Equal(-5, all.DeepGet("i", true).GetInt());
        Assert.Equal(6u, all.DeepGet("u", true).GetUInt());
        // 1 << 40 does not fit in an int, so a value narrowed anywhere along the way would fail
        // here.
        Assert.Equal(1L << 40, all.DeepGet("l", true).GetLong());
        Assert.True(all.DeepGet("b", true).GetBool());
        Assert.Equal(1.5f, all.DeepGet("f", true).GetFloat());
        Assert.Equal(2.25, all.DeepGet("d", true).GetDouble());
        Assert.Equal(new byte[] { 1, 2 }, all.DeepGet("bytes", true).GetBytes());
        Assert.Equal(new DateTime(1970, 1, 2), all.DeepGet("when", true).GetDateTime());
        Assert.Equal("inner", all.DeepGet("o.name", true).GetString());
        // DeepGet paths take array indexes as dotted segments, so "list.1.name" goes into the
        // array, then into the nested object.
        Assert.Equal(7, all.DeepGet("list.0", true).GetInt());
        Assert.Equal("inner", all.DeepGet("list.1.name", true).GetString());
        Assert.IsType<ServerDatabaseObject>(all.DeepGet("list.1", true).GetObject());
    }
}
