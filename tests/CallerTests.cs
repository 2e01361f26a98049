/*
 * Checks that a caller subclass hands back the result of its Convert: once through a blocking
 * Call, then through CallAsync's success callback. It also checks that a caller that has already
 * made an asynchronous call refuses a second one.
 */
using System;
using System.Collections.Concurrent;
using PlayerIOClient.Internal;
using Xunit;

[Collection("stand-in")]
public class CallerTests {
    // A caller as a game's code writes one: the create-room request, with its reply converted.
    class CreateRoom : RPC.CallRoomFunctionCaller<string> {
        public override string Convert(RPC.CallRoomFunctionOutputMessage output) {
            return "created " + output.RoomId;
        }
    }

    [Fact]
    public void CallerGivesItsConvertedResultAndTakesOneAsynchronousCall() {
        string id = Guid.NewGuid().ToString("N");
        PlayerIO.QuickConnect.SimpleRegister("game-1", "user" + id, "secret", null, null, null, null, null, null);
        // Convert prefixes the reply's RoomId, so creating room "a" plus the id is expected to
        // give "created a" plus that id.
        Assert.Equal("created a" + id, new CreateRoom { Channel = PlayerIO.GetChannel(), RoomId = "a" + id, RoomType = "race" }.Call());

        var caller = new CreateRoom { Channel = PlayerIO.GetChannel(), RoomId = "b" + id, RoomType = "race" };
        var done = new BlockingCollection<object>();
        // Both callbacks feed the same collection, so an error would be the taken object and would
        // fail the equality check below instead of hanging.
        caller.CallAsync(result => done.Add(result), error => done.Add(error));
        Assert.True(done.TryTake(out object converted, 10000));
        Assert.Equal("created b" + id, converted);
        // The same instance throws on reuse even after its first asynchronous call has finished.
        Assert.Equal("Caller already in use", Assert.Throws<Exception>(() => caller.CallAsync(null, null)).Message);
    }
}
