using System;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The message interface of the generated message classes. The wire format is the standard
	/// protocol-buffer one: a tag (field number and wire type) as a varint before each value,
	/// varints for integers and bools, little-endian fixed values for float and double, and a
	/// varint length before strings, bytes and nested messages.
	/// </summary>
	public interface IProtoMessage
	{
		void Serialize(ProtoWriter writer, object sizeCacheId);
		void Deserialize(ProtoReader reader);
		int CalculateSize(object sizeCacheId);
	}

	/// <summary>
	/// The wire types, with the numbers they carry in a tag.
	/// </summary>
	public enum WireType
	{
		Varint = 0,
		Fixed64 = 1,
		LengthDelimited = 2,
		Fixed32 = 5
	}

	/// <summary>
	/// The scalar types a field definition of the class generator can have.
	/// </summary>
	public enum ProtobufScalarType
	{
		Double, Float, Int32, Int64, UInt32, UInt64, SInt32, SInt64, Fixed32, Fixed64, SFixed32, SFixed64, Bool, String, Bytes
	}

	/// <summary>
	/// How often a field of the class generator may occur.
	/// </summary>
	public enum ProtobufFieldOption
	{
		Optional, Required, Repeated
	}

	public class ProtobufException : Exception
	{
		public ProtobufException(string message) : base(message) { }

		/// <summary>
		/// A known field arrived with another wire type than its definition.
		/// </summary>
		public class InvalidWireType : ProtobufException
		{
			public InvalidWireType(int fieldNumber, string fieldName) : base("Invalid wire type for field " + fieldNumber + " (" + fieldName + ")") { }
		}
	}

	/// <summary>
	/// Writes values to a stream.
	/// </summary>
	public class ProtoWriter
	{
		private readonly Stream stream;

		public ProtoWriter(Stream stream)
		{
			this.stream = stream;
		}

		public void WriteTag(int fieldNumber, WireType wireType)
		{
			writeVarint(((ulong)(uint)fieldNumber << 3) | (uint)wireType);
		}

		public void WriteString(string value)
		{
			WriteBytes(Encoding.UTF8.GetBytes(value));
		}

		public void WriteBool(bool value)
		{
			stream.WriteByte(value ? (byte)1 : (byte)0);
		}

		public void WriteInt32(int value)
		{
			// Negative values are sign-extended to 64 bits, as the format says.
			writeVarint((ulong)(long)value);
		}

		public void WriteInt64(long value)
		{
			writeVarint((ulong)value);
		}

		public void WriteUInt32(uint value)
		{
			writeVarint(value);
		}

		public void WriteFloat(float value)
		{
			WriteFixed(BitConverter.GetBytes(value));
		}

		public void WriteDouble(double value)
		{
			WriteFixed(BitConverter.GetBytes(value));
		}

		public void WriteBytes(byte[] value)
		{
			writeVarint((ulong)value.Length);
			stream.Write(value, 0, value.Length);
		}

		public void WriteMessage<T>(T message, object sizeCacheId) where T : IProtoMessage
		{
			writeVarint((ulong)message.CalculateSize(sizeCacheId));
			message.Serialize(this, sizeCacheId);
		}

		private void WriteFixed(byte[] bytes)
		{
			if (!BitConverter.IsLittleEndian) Array.Reverse(bytes);
			stream.Write(bytes, 0, bytes.Length);
		}

		private void writeVarint(ulong value)
		{
			while (value >= 0x80) {
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}
	}

	/// <summary>
	/// Reads values from a stream. The outermost message ends where the stream ends; a nested
	/// message ends after the length that precedes it.
	/// </summary>
	public class ProtoReader
	{
		private readonly Stream stream;
		private long position;
		private long limit = long.MaxValue;

		public ProtoReader(Stream stream)
		{
			this.stream = stream;
		}

		public bool ReadHeader(out int fieldNumber, out WireType wireType)
		{
			fieldNumber = 0;
			wireType = WireType.Varint;
			if (position >= limit) return false;
			int first = stream.ReadByte();
			if (first < 0) {
				if (limit != long.MaxValue) throw new ProtobufException("Unexpected end of message");
				return false;
			}
			position++;
			ulong tag = (ulong)first;
			if (first >= 0x80) tag = readVarintRest(tag & 0x7F);
			fieldNumber = (int)(tag >> 3);
			wireType = (WireType)(tag & 7);
			if (fieldNumber < 1) throw new ProtobufException("Invalid field number: " + fieldNumber);
			return true;
		}

		public void Skip(int fieldNumber, WireType wireType)
		{
			switch (wireType) {
				case WireType.Varint: readVarint(); break;
				case WireType.Fixed64: readExactly(8); break;
				case WireType.Fixed32: readExactly(4); break;
				case WireType.LengthDelimited: readExactly(readLength()); break;
				default: throw new ProtobufException("Cannot skip field " + fieldNumber + " of wire type " + (int)wireType);
			}
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBytes());
		}

		public byte[] ReadBytes()
		{
			return readExactly(readLength());
		}

		public bool ReadBool()
		{
			return readVarint() != 0;
		}

		public int ReadInt32()
		{
			return (int)readVarint();
		}

		public long ReadInt64()
		{
			return (long)readVarint();
		}

		public uint ReadUInt32()
		{
			return (uint)readVarint();
		}

		public float ReadFloat()
		{
			return BitConverter.ToSingle(readFixed(4), 0);
		}

		public double ReadDouble()
		{
			return BitConverter.ToDouble(readFixed(8), 0);
		}

		public T ReadMessage<T>(T message) where T : IProtoMessage
		{
			int length = readLength();
			long outerLimit = limit;
			limit = position + length;
			if (limit > outerLimit) throw new ProtobufException("Nested message is longer than its container");
			message.Deserialize(this);
			if (position != limit) throw new ProtobufException("Nested message did not end at its length");
			limit = outerLimit;
			return message;
		}

		private int readLength()
		{
			ulong length = readVarint();
			if (length > int.MaxValue || position + (long)length > limit) throw new ProtobufException("Invalid length: " + length);
			return (int)length;
		}

		private byte[] readFixed(int count)
		{
			byte[] bytes = readExactly(count);
			if (!BitConverter.IsLittleEndian) Array.Reverse(bytes);
			return bytes;
		}

		private byte[] readExactly(int count)
		{
			if (position + count > limit) throw new ProtobufException("Value runs past the end of its message");
			byte[] bytes = new byte[count];
			int read = 0;
			while (read < count) {
				int n = stream.Read(bytes, read, count - read);
				if (n <= 0) throw new ProtobufException("Unexpected end of stream");
				read += n;
			}
			position += count;
			return bytes;
		}

		private int readByte()
		{
			if (position >= limit) throw new ProtobufException("Value runs past the end of its message");
			int b = stream.ReadByte();
			if (b < 0) throw new ProtobufException("Unexpected end of stream");
			position++;
			return b;
		}

		private ulong readVarint()
		{
			ulong first = (ulong)readByte();
			return first < 0x80 ? first : readVarintRest(first & 0x7F);
		}

		private ulong readVarintRest(ulong value)
		{
			for (int shift = 7; shift < 70; shift += 7) {
				int b = readByte();
				value |= (ulong)(b & 0x7F) << shift;
				if (b < 0x80) return value;
			}
			throw new ProtobufException("Malformed varint");
		}
	}

	/// <summary>
	/// The number of bytes each value takes on the wire.
	/// </summary>
	public static class ProtoSize
	{
		public static int GetTagSize(int fieldNumber)
		{
			return getVarintSize((ulong)(uint)fieldNumber << 3);
		}

		public static int GetStringSize(string value)
		{
			int length = Encoding.UTF8.GetByteCount(value);
			return getVarintSize((ulong)length) + length;
		}

		public static int GetBoolSize(bool value)
		{
			return 1;
		}

		public static int GetInt32Size(int value)
		{
			return getVarintSize((ulong)(long)value);
		}

		public static int GetInt64Size(long value)
		{
			return getVarintSize((ulong)value);
		}

		public static int GetUInt32Size(uint value)
		{
			return getVarintSize(value);
		}

		public static int GetFloatSize(float value)
		{
			return 4;
		}

		public static int GetDoubleSize(double value)
		{
			return 8;
		}

		public static int GetBytesSize(byte[] value)
		{
			return getVarintSize((ulong)value.Length) + value.Length;
		}

		public static int GetMessageSize<T>(T message, object sizeCacheId) where T : IProtoMessage
		{
			int size = message.CalculateSize(sizeCacheId);
			return getVarintSize((ulong)size) + size;
		}

		private static int getVarintSize(ulong value)
		{
			int size = 1;
			while (value >= 0x80) {
				value >>= 7;
				size++;
			}
			return size;
		}
	}

	/// <summary>
	/// Writes a whole message to a stream, and reads one that fills the rest of a stream.
	/// </summary>
	public static class ProtoSerializer
	{
		public static void Serialize<T>(Stream stream, T message) where T : IProtoMessage
		{
			// A new size cache id for each message, so no size cached by an earlier call is used.
			message.Serialize(new ProtoWriter(stream), new object());
		}

		public static T Deserialize<T>(Stream stream) where T : IProtoMessage, new()
		{
			T message = new T();
			message.Deserialize(new ProtoReader(stream));
			return message;
		}
	}
}
