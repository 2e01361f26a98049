/*
 * Serializes three messages covering each value type, either as plain binary or wrapped in base64
 * frames, and concatenates the bytes. It feeds them to the matching deserializer in pieces of one
 * byte or all at once, then checks the peer received each message with equal type and values.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

public class MessageSerializerTests {
    [Theory]
    [InlineData(false, 1)]
    [InlineData(false, 100000)]
    [InlineData(true, 1)]
    [InlineData(true, 100000)]
    public void MessagesOfEveryValueTypeComeBackEqualInPiecesOfAnySize(bool base64Frames, int pieceSize) {
        Message[] sent = {
            Message.Create("all", "text", -5, 7u, -8L, 9UL, true, 1.5f, 2.25, new byte[] { 1, 2, 3 }),
            Message.Create("empty"),
            Message.Create(new string('x', 300), "\u00e9\u4e2d", false, new byte[0]),
        };
        var serializer = new BinarySerializer();
        var bytes = new List<byte>();
        foreach (Message m in sent) {
            var ms = new SerializationMemoryStream();
            if (base64Frames) {
                // Frame returns the framed bytes as a segment of a buffer, so only its Start to
                // Start+Count range is copied.
                Message.ByteSegment frame = Base64FrameDeserializer.Frame(ms, m, serializer, out _);
                bytes.AddRange(new ArraySegment<byte>(frame.Array, frame.Start, frame.Count));
            } else {
                serializer.Serialize(m, ms);
                bytes.AddRange(ms.GetBytes());
            }
        }

        Deserializer deserializer = base64Frames ? new Base64FrameDeserializer(new BinarySerializer()) : new BinarySerializer();
        var peer = new Peer();
        for (int i = 0; i < bytes.Count; i += pieceSize) {
            byte[] piece = bytes.GetRange(i, Math.Min(pieceSize, bytes.Count - i)).ToArray();
            deserializer.Deserialize(piece, 0, piece.Length, peer);
        }

        Assert.Equal(sent.Length, peer.Got.Count);
        foreach (Message m in sent) {
            // Messages are expected in the order they were sent.
            Message got = peer.Got.Take();
            Assert.Equal(m.Type, got.Type);
            Assert.Equal(m.Count, got.Count);
            for (uint i = 0; i < m.Count; i++) Assert.Equal(m[i], got[i]);
        }
    }
}
