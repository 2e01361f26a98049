/*
 * Abstract sink for serialized bytes: subclasses supply the position and the two write primitives,
 * and a whole array is written through the ranged write.
 */
namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Where serialized bytes are written.
    /// </summary>
    internal abstract class SerializationStream
    {
        public abstract long Position { get; }

        public abstract void Write(byte value);

        public abstract void Write(byte[] bytes, int offset, int count);

        public void Write(byte[] bytes)
        {
            Write(bytes, 0, bytes.Length);
        }
    }
}
