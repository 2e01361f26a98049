/*
 * Checks the client's object model: dotted property paths that walk through nested objects and
 * numbered array slots when setting, reading, removing and testing values. It also checks the
 * errors raised for wrong value types, for paths that run through a plain value, for circular
 * references and for a null array.
 */
using System;
using PlayerIOClient;
using Xunit;

public class ObjectModelTests {
    [Fact]
    public void PropertyExpressionsReachIntoObjectsAndArrays() {
        var tags = new DatabaseArray();
        // Setting "stats.power" makes the missing "stats" object along the way, and "tags.1.gem"
        // makes an object in slot 1 of the array stored just before, so Count sees only the two
        // top-level keys, stats and tags.
        var info = new BuyItemInfo("sword")
            .Set("stats.power", 5)
            .Set("tags", tags)
            .Set("tags.0", "sharp")
            .Set("tags.1.gem", "ruby");

        Assert.Equal(5, info.GetInt("stats.power"));
        Assert.Equal("sharp", info.GetString("tags.0"));
        Assert.Equal("ruby", info.GetString("tags.1.gem"));
        Assert.Same(tags, info.GetArray("tags"));
        Assert.Equal(2, info.Count);

        info.Remove("tags.0");
        Assert.False(info.Contains("tags.0"));
        Assert.True(info.Contains("tags.1.gem"));

        Assert.Equal(7, info.GetInt("stats.speed", 7));
        Assert.Null(info.GetValue("nothing.here"));
        // Without a default value, a missing path throws, and the message names the full path.
        Assert.Equal("Property does not exist: stats.speed", Assert.Throws<Exception>(() => info.GetInt("stats.speed")).Message);
    }

    [Fact]
    public void WrongTypesAndCyclesAreRefused() {
        var child = new DatabaseObject();
        var info = new BuyItemInfo("shield").Set("a", child).Set("a.n", 1);

        // Reading an int as a string fails with GeneralError, while a path that goes on past a
        // plain value throws a plain Exception.
        Assert.Equal(ErrorCode.GeneralError, Assert.Throws<PlayerIOError>(() => info.GetString("a.n")).ErrorCode);
        Assert.Throws<Exception>(() => info.GetInt("a.n.x"));

        // child already sits under "a", so attaching it again anywhere in the same tree, even
        // beneath itself, is refused as circular.
        Assert.Equal(ErrorCode.CircularReference, Assert.Throws<PlayerIOError>(() => info.Set("b", child)).ErrorCode);
        Assert.Equal(ErrorCode.CircularReference, Assert.Throws<PlayerIOError>(() => info.Set("a.self", child)).ErrorCode);

        // An array takes only integer indexes.
        info.Set("list", new DatabaseArray());
        Assert.Throws<Exception>(() => info.Set("list.x", 1));
        Assert.False(info.Contains("list.y"));
    }

    [Fact]
    public void NullArrayIsReportedAsAnArray() {
        var error = Assert.Throws<PlayerIOError>(() => new BuyItemInfo("bow").Set("list", (DatabaseArray)null));
        Assert.Contains("database arrays", error.Message);
    }
}
