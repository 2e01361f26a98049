/*
 * Defines protobuf-style messages for creating and loading stored objects, and a generic caller
 * that sends a create request over a backend channel. Each message class follows one pattern:
 * Serialize writes only non-default fields, each with a field number and wire type; Deserialize
 * reads headers until the input ends and dispatches on the field number; CalculateSize returns the
 * encoded length and memoizes it per size-cache id. Messages nest into a tree. NewBigDBObject and
 * BigDBObject hold ObjectProperty entries, ObjectProperty and ArrayProperty each hold a
 * ValueObject, and ValueObject can hold lists of both, so writing and sizing recurse while passing
 * the same sizeCacheId down. CreateObjectsCaller copies its Objects and LoadExisting into a
 * request, calls the channel with the number 82, and turns the CreateObjectsOutput reply into a
 * caller-chosen result through Convert.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 1591, 0612, 0618, 3021
using ICodedOutputStream = PlayerIOClient.Internal.ProtoWriter;
using ICodedInputStream = PlayerIOClient.Internal.ProtoReader;
using ProtoSizes = PlayerIOClient.Internal.ProtoSize;
using CreateObjectsArgs = PlayerIOClient.Internal.Channel.liveQueryArgs;
namespace PlayerIOClient.Internal
{
	public abstract partial class PlayerIOChannel
	{
		/// <summary>
		/// Message with Table as field 1, Key as field 2 and a repeated Properties field 3;
		/// instances of it make up the Objects list that CreateObjectsCaller sends.
		/// </summary>
		public class NewBigDBObject : IProtoMessage
		{
			/// <summary>
			/// Holds the sizeCacheId of the last CalculateSize call, compared by reference. A fresh
			/// object has null here and 0 in cachedSize, so a call with a null id returns 0 without
			/// computing anything.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string udTable;
			private string udKey;
			private List<ObjectProperty> udProperties;

			public string Table
			{
				get { return udTable; }
				set { udTable = value; }
			}

			public string Key
			{
				get { return udKey; }
				set { udKey = value; }
			}

			public List<ObjectProperty> Properties
			{
				get { return udProperties; }
				set { udProperties = value; }
			}

			/// <summary>
			/// Writes fields in number order and leaves out null strings and null or empty lists.
			/// CalculateSize tests the same conditions, so its result matches the bytes written
			/// here.
			/// </summary>
			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (Table != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Key != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Key);
				}
				if (Properties != null && Properties.Count > 0)
				{
					// Each non-null property goes out as its own field-3 record with a nested
					// message body. A null entry is dropped rather than written as an empty
					// message, so the receiver may see fewer properties than the list holds.
					foreach (ObjectProperty i in Properties)
					{
						if (i != null)
						{
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Loops until ReadHeader reports no more fields. A known field with the wrong wire
			/// type throws InvalidWireType with its number and name, while unknown field numbers
			/// are skipped, so extra fields in the input are tolerated.
			/// </summary>
			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					switch (tag) {
						case 1:
							if (wt == WireType.LengthDelimited) {
								// If field 1 appears more than once, the last string read wins.
								Table = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "Table");
							}
							break;
						case 2:
							if (wt == WireType.LengthDelimited) {
								Key = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(2, "Key");
							}
							break;
						case 3:
							if (wt == WireType.LengthDelimited) {
								// The list is created only on the first field-3 record. Items
								// already present are kept, so deserializing into an object that
								// has Properties appends to them.
								if (Properties == null) {
									Properties = new List<ObjectProperty>();
								}
								Properties.Add(reader.ReadMessage<ObjectProperty>(new ObjectProperty()));
							} else {
								throw new ProtobufException.InvalidWireType(3, "Properties");
							}
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}

			/// <summary>
			/// The sum is worked out by the same null and empty tests as Serialize. For example,
			/// Table "x", a null Key and Properties holding only null counts field 1 alone, because
			/// Serialize also writes only that.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// Memoized result. This assumes no field changed since the size was computed with
				// this same id; otherwise the stored value no longer matches what Serialize
				// writes.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int fieldsSize = 0;
				if (Table != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(1) + ProtoSizes.GetStringSize(Table);
				}
				if (Key != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(2) + ProtoSizes.GetStringSize(Key);
				}
				if (Properties != null && Properties.Count > 0)
				{
					foreach (ObjectProperty i in Properties)
					{
						if (i != null)
						{
							// The nested size uses the same sizeCacheId, so each property caches
							// its own size under that id too.
							fieldsSize += ProtoSizes.GetTagSize(3) + ProtoSizes.GetMessageSize(i, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = fieldsSize;
				return fieldsSize;
			}
		}

		/// <summary>
		/// Message with a Name string as field 1 and a nested ValueObject as field 2.
		/// </summary>
		public class ObjectProperty : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string udName;
			private ValueObject udValue;

			public string Name
			{
				get { return udName; }
				set { udName = value; }
			}

			public ValueObject Value
			{
				get { return udValue; }
				set { udValue = value; }
			}

			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (Name != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Name);
				}
				if (Value != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					// Value is written as a length-delimited nested message, and the shared
					// sizeCacheId lets its cached size be reused.
					writer.WriteMessage(Value, sizeCacheId);
				}
			}

			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					switch (tag) {
						case 1:
							if (wt == WireType.LengthDelimited) {
								Name = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "Name");
							}
							break;
						case 2:
							if (wt == WireType.LengthDelimited) {
								// Each field-2 record reads into a new ValueObject and replaces
								// Value, so a repeated field 2 keeps only the last value instead
								// of merging them.
								Value = reader.ReadMessage<ValueObject>(new ValueObject());
							} else {
								throw new ProtobufException.InvalidWireType(2, "Value");
							}
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int fieldsSize = 0;
				if (Name != null)
				{
					// The Name and Value conditions mirror Serialize. Without them the reported
					// length would count fields that are never written.
					fieldsSize += ProtoSizes.GetTagSize(1) + ProtoSizes.GetStringSize(Name);
				}
				if (Value != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(2) + ProtoSizes.GetMessageSize(Value, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = fieldsSize;
				return fieldsSize;
			}
		}

		/// <summary>
		/// Holds a typed value. ValueType is field 1, and fields 2 to 12 carry the payload for
		/// scalars, strings, bytes and nested array or object properties. Serialize writes every
		/// non-default payload field whatever ValueType says, and nothing here checks that they
		/// agree.
		/// </summary>
		public class ValueObject : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private ObjectValueType udValueType;
			private string udString;
			private int udInt;
			private uint udUInt;
			private long udLong;
			private bool udBool;
			private float udFloat;
			private double udDouble;
			private byte[] udByteArray;
			private long udDateTime;
			private List<ArrayProperty> udArrayProperties;
			private List<ObjectProperty> udObjectProperties;

			public ObjectValueType ValueType
			{
				get { return udValueType; }
				set { udValueType = value; }
			}

			public string String
			{
				get { return udString; }
				set { udString = value; }
			}

			public int Int
			{
				get { return udInt; }
				set { udInt = value; }
			}

			public uint UInt
			{
				get { return udUInt; }
				set { udUInt = value; }
			}

			public long Long
			{
				get { return udLong; }
				set { udLong = value; }
			}

			public bool Bool
			{
				get { return udBool; }
				set { udBool = value; }
			}

			public float Float
			{
				get { return udFloat; }
				set { udFloat = value; }
			}

			public double Double
			{
				get { return udDouble; }
				set { udDouble = value; }
			}

			public byte[] ByteArray
			{
				get { return udByteArray; }
				set { udByteArray = value; }
			}

			public long DateTime
			{
				get { return udDateTime; }
				set { udDateTime = value; }
			}

			public List<ArrayProperty> ArrayProperties
			{
				get { return udArrayProperties; }
				set { udArrayProperties = value; }
			}

			public List<ObjectProperty> ObjectProperties
			{
				get { return udObjectProperties; }
				set { udObjectProperties = value; }
			}

			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				// An ObjectValueType whose numeric value is 0 is never written, so the reader sees it
				// only as the enum's default.
				if ((int)ValueType != 0)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32((int)ValueType);
				}
				if (String != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(String);
				}
				// Zero numbers, false and null are all omitted, so a payload of 0 and an unset
				// field read back the same. Only ValueType tells the reader which field holds the
				// payload.
				if (Int != 0)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(Int);
				}
				if (UInt != 0u)
				{
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(UInt);
				}
				if (Long != 0L)
				{
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt64(Long);
				}
				// Only true is written. False is left out and reads back as the default false.
				if (Bool)
				{
					writer.WriteTag(6, WireType.Varint);
					writer.WriteBool(Bool);
				}
				// A value of -0f compares equal to 0f and is omitted, so it reads back as +0. NaN
				// compares unequal to 0f and is written.
				if (Float != 0f)
				{
					// Float uses a Fixed32 wire type and Double a Fixed64 one, so their payloads
					// take 4 and 8 bytes after the tag, whatever the value.
					writer.WriteTag(7, WireType.Fixed32);
					writer.WriteFloat(Float);
				}
				if (Double != 0d)
				{
					writer.WriteTag(8, WireType.Fixed64);
					writer.WriteDouble(Double);
				}
				// Only null is omitted here. A non-null empty array is still written, unlike the
				// lists below, which are skipped when empty.
				if (ByteArray != null)
				{
					writer.WriteTag(9, WireType.LengthDelimited);
					writer.WriteBytes(ByteArray);
				}
				if (DateTime != 0L)
				{
					writer.WriteTag(10, WireType.Varint);
					writer.WriteInt64(DateTime);
				}
				// ArrayProperty and ObjectProperty each contain a ValueObject, so writing recurses
				// as deep as the value tree goes, with every level getting the same sizeCacheId.
				if (ArrayProperties != null && ArrayProperties.Count > 0)
				{
					foreach (ArrayProperty i in ArrayProperties)
					{
						if (i != null)
						{
							writer.WriteTag(11, WireType.LengthDelimited);
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
				if (ObjectProperties != null && ObjectProperties.Count > 0)
				{
					foreach (ObjectProperty i in ObjectProperties)
					{
						if (i != null)
						{
							writer.WriteTag(12, WireType.LengthDelimited);
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Scalar fields take the last value read. Repeated fields 11 and 12 append to lazily
			/// created lists, and unknown field numbers are skipped.
			/// </summary>
			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					switch (tag) {
						case 1:
							if (wt == WireType.Varint) {
								// Casting an int to an enum does no range check, so an unknown
								// number becomes an ObjectValueType value with no named member.
								ValueType = (ObjectValueType)reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(1, "ValueType");
							}
							break;
						case 2:
							if (wt == WireType.LengthDelimited) {
								String = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(2, "String");
							}
							break;
						case 3:
							if (wt == WireType.Varint) {
								Int = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(3, "Int");
							}
							break;
						case 4:
							if (wt == WireType.Varint) {
								UInt = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(4, "UInt");
							}
							break;
						case 5:
							if (wt == WireType.Varint) {
								Long = reader.ReadInt64();
							} else {
								throw new ProtobufException.InvalidWireType(5, "Long");
							}
							break;
						case 6:
							if (wt == WireType.Varint) {
								Bool = reader.ReadBool();
							} else {
								throw new ProtobufException.InvalidWireType(6, "Bool");
							}
							break;
						case 7:
							if (wt == WireType.Fixed32) {
								Float = reader.ReadFloat();
							} else {
								throw new ProtobufException.InvalidWireType(7, "Float");
							}
							break;
						case 8:
							if (wt == WireType.Fixed64) {
								Double = reader.ReadDouble();
							} else {
								throw new ProtobufException.InvalidWireType(8, "Double");
							}
							break;
						case 9:
							if (wt == WireType.LengthDelimited) {
								ByteArray = reader.ReadBytes();
							} else {
								throw new ProtobufException.InvalidWireType(9, "ByteArray");
							}
							break;
						case 10:
							if (wt == WireType.Varint) {
								DateTime = reader.ReadInt64();
							} else {
								throw new ProtobufException.InvalidWireType(10, "DateTime");
							}
							break;
						case 11:
							if (wt == WireType.LengthDelimited) {
								if (ArrayProperties == null) {
									ArrayProperties = new List<ArrayProperty>();
								}
								ArrayProperties.Add(reader.ReadMessage<ArrayProperty>(new ArrayProperty()));
							} else {
								throw new ProtobufException.InvalidWireType(11, "ArrayProperties");
							}
							break;
						case 12:
							if (wt == WireType.LengthDelimited) {
								if (ObjectProperties == null) {
									ObjectProperties = new List<ObjectProperty>();
								}
								ObjectProperties.Add(reader.ReadMessage<ObjectProperty>(new ObjectProperty()));
							} else {
								throw new ProtobufException.InvalidWireType(12, "ObjectProperties");
							}
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}

			/// <summary>
			/// Must test the same conditions as Serialize field for field. For example, a
			/// ValueObject whose only non-default member is Float 1.5 costs one tag byte plus four
			/// fixed bytes under protobuf encoding, 5 in all.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int fieldsSize = 0;
				if ((int)ValueType != 0)
				{
					fieldsSize += ProtoSizes.GetTagSize(1) + ProtoSizes.GetInt32Size((int)ValueType);
				}
				if (String != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(2) + ProtoSizes.GetStringSize(String);
				}
				if (Int != 0)
				{
					fieldsSize += ProtoSizes.GetTagSize(3) + ProtoSizes.GetInt32Size(Int);
				}
				if (UInt != 0u)
				{
					fieldsSize += ProtoSizes.GetTagSize(4) + ProtoSizes.GetUInt32Size(UInt);
				}
				if (Long != 0L)
				{
					fieldsSize += ProtoSizes.GetTagSize(5) + ProtoSizes.GetInt64Size(Long);
				}
				if (Bool)
				{
					fieldsSize += ProtoSizes.GetTagSize(6) + ProtoSizes.GetBoolSize(Bool);
				}
				if (Float != 0f)
				{
					fieldsSize += ProtoSizes.GetTagSize(7) + ProtoSizes.GetFloatSize(Float);
				}
				if (Double != 0d)
				{
					fieldsSize += ProtoSizes.GetTagSize(8) + ProtoSizes.GetDoubleSize(Double);
				}
				if (ByteArray != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(9) + ProtoSizes.GetBytesSize(ByteArray);
				}
				if (DateTime != 0L)
				{
					fieldsSize += ProtoSizes.GetTagSize(10) + ProtoSizes.GetInt64Size(DateTime);
				}
				if (ArrayProperties != null && ArrayProperties.Count > 0)
				{
					foreach (ArrayProperty i in ArrayProperties)
					{
						if (i != null)
						{
							// Nested elements are sized with the same id, so each caches its own
							// size for the later WriteMessage calls that receive this id.
							fieldsSize += ProtoSizes.GetTagSize(11) + ProtoSizes.GetMessageSize(i, sizeCacheId);
						}
					}
				}
				if (ObjectProperties != null && ObjectProperties.Count > 0)
				{
					foreach (ObjectProperty i in ObjectProperties)
					{
						if (i != null)
						{
							fieldsSize += ProtoSizes.GetTagSize(12) + ProtoSizes.GetMessageSize(i, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = fieldsSize;
				return fieldsSize;
			}
		}

		/// <summary>
		/// Message pairing an Index (field 1) with a nested ValueObject (field 2).
		/// </summary>
		public class ArrayProperty : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private int udIndex;
			private ValueObject udValue;

			public int Index
			{
				get { return udIndex; }
				set { udIndex = value; }
			}

			public ValueObject Value
			{
				get { return udValue; }
				set { udValue = value; }
			}

			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				// Index 0 is omitted and reads back as the int default 0. Negative indexes are
				// written as Int32 varints.
				if (Index != 0)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32(Index);
				}
				if (Value != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(Value, sizeCacheId);
				}
			}

			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					switch (tag) {
						case 1:
							if (wt == WireType.Varint) {
								Index = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(1, "Index");
							}
							break;
						case 2:
							if (wt == WireType.LengthDelimited) {
								// As in ObjectProperty, a repeated field 2 replaces Value with a
								// freshly read object.
								Value = reader.ReadMessage<ValueObject>(new ValueObject());
							} else {
								throw new ProtobufException.InvalidWireType(2, "Value");
							}
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int fieldsSize = 0;
				if (Index != 0)
				{
					fieldsSize += ProtoSizes.GetTagSize(1) + ProtoSizes.GetInt32Size(Index);
				}
				if (Value != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(2) + ProtoSizes.GetMessageSize(Value, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = fieldsSize;
				return fieldsSize;
			}
		}

		/// <summary>
		/// Reply message for the create call, made up of a repeated list of BigDBObject entries in
		/// field 1.
		/// </summary>
		public class CreateObjectsOutput : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObject> udObjects;

			public List<BigDBObject> Objects
			{
				get { return udObjects; }
				set { udObjects = value; }
			}

			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (Objects != null && Objects.Count > 0)
				{
					foreach (BigDBObject i in Objects)
					{
						if (i != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Field 1 is the only known field, so a plain if replaces the switch. Anything else is
			/// skipped, and field 1 with a wrong wire type throws.
			/// </summary>
			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					if (tag == 1) {
						if (wt == WireType.LengthDelimited) {
							if (Objects == null) {
								Objects = new List<BigDBObject>();
							}
							Objects.Add(reader.ReadMessage<BigDBObject>(new BigDBObject()));
						} else {
							throw new ProtobufException.InvalidWireType(1, "Objects");
						}
					} else {
						reader.Skip(tag, wt);
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int fieldsSize = 0;
				if (Objects != null && Objects.Count > 0)
				{
					foreach (BigDBObject i in Objects)
					{
						if (i != null)
						{
							fieldsSize += ProtoSizes.GetTagSize(1) + ProtoSizes.GetMessageSize(i, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = fieldsSize;
				return fieldsSize;
			}
		}

		/// <summary>
		/// Message with Key (field 1), Version (field 2), repeated Properties (field 3) and an
		/// unsigned Creator (field 4).
		/// </summary>
		public class BigDBObject : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string udKey;
			private string udVersion;
			private List<ObjectProperty> udProperties;
			private uint udCreator;

			public string Key
			{
				get { return udKey; }
				set { udKey = value; }
			}

			public string Version
			{
				get { return udVersion; }
				set { udVersion = value; }
			}

			public List<ObjectProperty> Properties
			{
				get { return udProperties; }
				set { udProperties = value; }
			}

			public uint Creator
			{
				get { return udCreator; }
				set { udCreator = value; }
			}

			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (Key != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Key);
				}
				if (Version != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				if (Properties != null && Properties.Count > 0)
				{
					foreach (ObjectProperty i in Properties)
					{
						if (i != null)
						{
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
				// Creator 0 is omitted and reads back as 0. It is written after the properties so
				// the fields stay in ascending number order.
				if (Creator != 0u)
				{
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(Creator);
				}
			}

			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					switch (tag) {
						case 1:
							if (wt == WireType.LengthDelimited) {
								Key = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "Key");
							}
							break;
						case 2:
							if (wt == WireType.LengthDelimited) {
								Version = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(2, "Version");
							}
							break;
						case 3:
							if (wt == WireType.LengthDelimited) {
								if (Properties == null) {
									Properties = new List<ObjectProperty>();
								}
								// Each field-3 record appends a new ObjectProperty, keeping the
								// order in which they arrived.
								Properties.Add(reader.ReadMessage<ObjectProperty>(new ObjectProperty()));
							} else {
								throw new ProtobufException.InvalidWireType(3, "Properties");
							}
							break;
						case 4:
							if (wt == WireType.Varint) {
								Creator = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(4, "Creator");
							}
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int fieldsSize = 0;
				if (Key != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(1) + ProtoSizes.GetStringSize(Key);
				}
				if (Version != null)
				{
					fieldsSize += ProtoSizes.GetTagSize(2) + ProtoSizes.GetStringSize(Version);
				}
				if (Properties != null && Properties.Count > 0)
				{
					foreach (ObjectProperty i in Properties)
					{
						if (i != null)
						{
							fieldsSize += ProtoSizes.GetTagSize(3) + ProtoSizes.GetMessageSize(i, sizeCacheId);
						}
					}
				}
				if (Creator != 0u)
				{
					fieldsSize += ProtoSizes.GetTagSize(4) + ProtoSizes.GetUInt32Size(Creator);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = fieldsSize;
				return fieldsSize;
			}
		}

		/// <summary>
		/// Base for one request that creates objects. A subclass supplies Convert, which shapes the
		/// raw reply into T. Channel must be set before Call or CallAsync, or the channel call
		/// throws NullReferenceException.
		/// </summary>
		public abstract class CreateObjectsCaller<T>
		{
			public BackendChannel Channel;
			/// <summary>
			/// Set on the first CallAsync, and nothing in this class clears it, so one instance can
			/// start at most one async call. Call does not check or set it.
			/// </summary>
			private bool inUse;
			private Callback<T> onSuccess;
			public List<NewBigDBObject> Objects;
			public bool LoadExisting;

			/// <summary>
			/// Runs on both the synchronous and the async path, receiving the decoded reply.
			/// </summary>
			public abstract T Convert(CreateObjectsOutput output);

			/// <summary>
			/// Sends Objects and LoadExisting in a CreateObjectsArgs request under the number 82
			/// and passes the returned CreateObjectsOutput straight to Convert.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, new CreateObjectsArgs() { Objects = Objects, LoadExisting = LoadExisting }));
			}

			/// <summary>
			/// A second call on the same instance throws before anything is sent. onSuccess is
			/// stored on the instance, because the channel is given the private success method
			/// instead of the caller's callback.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				CreateObjectsArgs args = new CreateObjectsArgs();
				args.Objects = Objects;
				args.LoadExisting = LoadExisting;
				// onError goes to the channel unchanged, so error replies bypass Convert.
				Channel.Call<CreateObjectsArgs, CreateObjectsOutput, PlayerIOError>(82, args, new Callback<CreateObjectsOutput>(success), onError);
			}

			/// <summary>
			/// Convert runs even when onSuccess is null, so any work it does happens whether or not
			/// a callback was given.
			/// </summary>
			private void success(CreateObjectsOutput output) {
				T result = Convert(output);
				if (onSuccess != null) {
					onSuccess(result);
				}
			}
		}

		/// <summary>
		/// Request message listing the objects to load as a repeated BigDBObjectId in field 1. Null
		/// entries are dropped when writing.
		/// </summary>
		public class LoadObjectsArgs : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private List<BigDBObjectId> udObjectIds;

			public List<BigDBObjectId> ObjectIds
			{
				get { return udObjectIds; }
				set { udObjectIds = value; }
			}

			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (ObjectIds != null && ObjectIds.Count > 0)
				{
					foreach (BigDBObjectId i in ObjectIds)
					{
						if (i != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(i, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					if (tag == 1) {
						if (wt == WireType.LengthDelimited) {
							if (ObjectIds == null) {
								ObjectIds = new List<BigDBObjectId>();
							}
							ObjectIds.Add(reader.ReadMessage<BigDBObjectId>(new BigDBObjectId()));
						} else {
							throw new ProtobufException.InvalidWireType(1, "ObjectIds");
						}
					} else {
						reader.Skip(tag, wt);
					}
				}
			}

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int fieldsSize = 0;
				if (ObjectIds != null && ObjectIds.Count > 0)
				{
					foreach (BigDBObjectId i in ObjectIds)
					{
						if (i != null)
						{
							fieldsSize += ProtoSizes.GetTagSize(1) + ProtoSizes.GetMessageSize(i, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = fieldsSize;
				return fieldsSize;
			}
		}

		public partial class BigDBObjectId : IProtoMessage
		{
			private object cachedSizeId;
			private int cachedSize;
			private string udTable;
			private List<string> udKeys;

			public string Table
			{
				get { return udTable; }
				set { udTable = value; }
			}

			public List<string> Keys
			{
				get { return udKeys; }
				set { udKeys = value; }
			}

			/// <summary>
			/// Table goes first, then each non-null key as its own field-2 string. Null keys are
			/// skipped, so fewer keys may reach the wire than the list holds.
			/// </summary>
			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (Table != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Keys != null && Keys.Count > 0)
				{
					foreach (string i in Keys)
					{
						if (i != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteString(i);
						}
					}
				}
			}

			public void Deserialize(ICodedInputStream reader) {
				int tag;
				WireType wt;
				while (reader.ReadHeader(out tag, out wt)) {
					switch (tag) {
						case 1:
							if (wt == WireType.LengthDelimited) {
								Table = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "Table");
							}
							break;
						case 2:
							if (wt == WireType.LengthDelimited) {
								if (Keys == null) {
									Keys = new List<string>();
								}
								// Keys are appended in arrival order to a list created on the
								// first field-2 record, and any existing entries are kept.
								Keys.Add(reader.ReadString());
							} else {
								throw new ProtobufException.InvalidWireType(2, "Keys");
							}
							break;
						default:
							reader.Skip(tag, wt);
							break;
					}
				}
			}
		}
	}
}
#pragma warning restore 1591, 0612, 0618, 3021
