/*
 * Collects serialized bytes in a growable in-memory buffer: each write appends at the current
 * position, SetPosition can move back to overwrite earlier bytes, and GetBytes copies out
 * everything written.
 */
using System;
using System.IO;

namespace PlayerIOClient.Internal
{
    internal class SerializationMemoryStream : SerializationStream, IDisposable
    {
        private MemoryStream stream;    // the underlying stream

        public override long Position
        {
            get { return stream.Position; }
        }

        /// <summary>
        /// Moving back does not shorten the data, so later writes overwrite bytes in place.
        /// </summary>
        public void SetPosition(int position)
        {
            stream.Position = position;
        }

        /// <summary>
        /// A serialization-oriented use of MemoryStream
        /// </summary>
        public SerializationMemoryStream()
        {
            // 128 is only the starting capacity; the buffer grows as needed.
            stream = new MemoryStream(128);
        }

        /// <summary>
        /// Gets a copy of the bytes
        /// </summary>
        /// <returns>bytes</returns>
        public byte[] GetBytes()
        {
            stream.Flush();
            // ToArray returns a new array of the full length, wherever Position stands.
            return stream.ToArray();
        }

        public override void Write(byte value)
        {
            stream.WriteByte(value);
        }

        public override void Write(byte[] bytes, int offset, int count)
        {
            stream.Write(bytes, offset, count);
        }

        public void Dispose()
        {
            // After this, further writes throw ObjectDisposedException.
            stream.Dispose();
        }
    }
}
