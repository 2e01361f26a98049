/*
 * Checks how the protobuf reader handles fields it doesn't know and known fields sent with the
 * wrong wire type, reading into SocialRefreshOutput.
 */
using System.Collections.Generic;
using System.IO;
using PlayerIOClient.Internal;
using Xunit;

public class RuntimeTests {
    static byte[] Bytes(IProtoMessage message) {
        var stream = new MemoryStream();
        ProtoSerializer.Serialize(stream, message);
        return stream.ToArray();
    }

    static BackendChannel.SocialRefreshOutput Read(byte[] bytes) {
        return ProtoSerializer.Deserialize<BackendChannel.SocialRefreshOutput>(new MemoryStream(bytes));
    }

    [Fact]
    public void UnknownFieldsOfEveryWireTypeAreSkipped() {
        var known = Bytes(new BackendChannel.SocialRefreshOutput { Blocked = new List<string> { "x" } });
        // The unknown fields come first, so the reader must skip each one by the exact length its
        // wire type implies to land on the known field; any misread would corrupt or lose the
        // Blocked list.
        var unknown = new byte[] {
            (10 << 3) | 0, 0xAC, 0x02,              // varint
            (11 << 3) | 1, 1, 2, 3, 4, 5, 6, 7, 8,  // fixed64
            (12 << 3) | 2, 2, 0x41, 0x42,           // length-delimited
            (13 << 3) | 5, 1, 2, 3, 4,              // fixed32
            0xA0, 0x01, 5,                          // field 20: a two-byte tag
        };
        var bytes = new byte[unknown.Length + known.Length];
        unknown.CopyTo(bytes, 0);
        known.CopyTo(bytes, unknown.Length);

        // Only the known field is kept, so the result equals what serializing the message alone
        // gives.
        Assert.Equal(new[] { "x" }, Read(bytes).Blocked);
    }

    [Fact]
    public void KnownFieldWithWrongWireTypeThrows() {
        // Field 1 (a nested message) sent as a varint.
        Assert.Throws<ProtobufException.InvalidWireType>(() => Read(new byte[] { (1 << 3) | 0, 1 }));
    }
}
