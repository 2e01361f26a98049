using System;
using System.IO;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Writes messages to bytes and reads them back. The format (numbers little-endian):
    ///   message = size body               size: int32, the byte count of body
    ///   body    = type count value*       type: string; count: int32, the number of values
    ///   value   = tag data
    ///   tag     0 string, 1 int, 2 uint, 3 long, 4 ulong, 5 bool, 6 float, 7 double, 8 byte[]
    ///   data    int, uint, long, ulong, float, double: 4 or 8 bytes; bool: one byte, 0 or 1;
    ///           string: its UTF-8 byte count in 7-bit groups, low group first, each but the last
    ///           with the top bit set, then the UTF-8 bytes; byte[]: int32 length, then the bytes.
    /// The size prefix makes each message self-delimiting, so received bytes may arrive in pieces.
    /// </summary>
    internal class BinarySerializer : Deserializer
    {
        // Received bytes that do not yet make a whole message. Only the receiving thread uses it.
        MemoryStream received = new MemoryStream();

        public void Serialize(Message message, SerializationStream stream)
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(body);
            writer.Write(message.Type);
            writer.Write((int)message.Count);
            for (uint i = 0; i < message.Count; i++)
            {
                object value = message[i];
                if (value is string) { writer.Write((byte)0); writer.Write((string)value); }
                else if (value is int) { writer.Write((byte)1); writer.Write((int)value); }
                else if (value is uint) { writer.Write((byte)2); writer.Write((uint)value); }
                else if (value is long) { writer.Write((byte)3); writer.Write((long)value); }
                else if (value is ulong) { writer.Write((byte)4); writer.Write((ulong)value); }
                else if (value is bool) { writer.Write((byte)5); writer.Write((bool)value); }
                else if (value is float) { writer.Write((byte)6); writer.Write((float)value); }
                else if (value is double) { writer.Write((byte)7); writer.Write((double)value); }
                else if (value is byte[]) { writer.Write((byte)8); writer.Write(((byte[])value).Length); writer.Write((byte[])value); }
                else throw new ArgumentException("A message can not hold a value of type " + (value == null ? "null" : value.GetType().Name));
            }
            writer.Flush();
            stream.Write(BitConverter.GetBytes((int)body.Length));
            stream.Write(body.GetBuffer(), 0, (int)body.Length);
        }

        public override void Deserialize(byte[] bytes, int start, int count, MessageConnection messageHandler)
        {
            received.Write(bytes, start, count);
            byte[] data = received.GetBuffer();
            int length = (int)received.Length;
            int offset = 0;
            while (length - offset >= 4)
            {
                int size = BitConverter.ToInt32(data, offset);
                if (size < 0) throw new InvalidDataException("Negative message size: " + size);
                if (length - offset - 4 < size) break;
                messageHandler.SafeFireGotMessage(read(new BinaryReader(new MemoryStream(data, offset + 4, size))));
                offset += 4 + size;
            }
            if (offset > 0)
            {
                MemoryStream rest = new MemoryStream();
                rest.Write(data, offset, length - offset);
                received = rest;
            }
        }

        private static Message read(BinaryReader reader)
        {
            Message message = Message.Create(reader.ReadString());
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                byte tag = reader.ReadByte();
                switch (tag)
                {
                    case 0: message.Add(reader.ReadString()); break;
                    case 1: message.Add(reader.ReadInt32()); break;
                    case 2: message.Add(reader.ReadUInt32()); break;
                    case 3: message.Add(reader.ReadInt64()); break;
                    case 4: message.Add(reader.ReadUInt64()); break;
                    case 5: message.Add(reader.ReadBoolean()); break;
                    case 6: message.Add(reader.ReadSingle()); break;
                    case 7: message.Add(reader.ReadDouble()); break;
                    case 8: message.Add(reader.ReadBytes(reader.ReadInt32())); break;
                    default: throw new InvalidDataException("Unknown value tag: " + tag);
                }
            }
            return message;
        }
    }
}
