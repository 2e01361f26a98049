using System;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier142
	{
		public partial class identifier368 : IProtoMessage
		{
			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by reference equality on sizeCacheId, not by content. If a
				// field changes while the same id is reused, the stale size comes back. Callers
				// must pass a fresh object for each serialization pass.
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier369 != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(identifier369);
				}
				if (identifier370 != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(identifier370);
				}
				// The id and the size are stored together, so a later call with the same id skips
				// the field walk.
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		public class identifier371 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private identifier373 vaultContents;

			public identifier373 identifier372
			{
				get
				{
					return vaultContents;
				}
				set
				{
					vaultContents = value;
				}
			}

			/// <summary>
			/// The nested vault contents is written length-delimited. WriteMessage relies on the
			/// size cached under this same sizeCacheId, so CalculateSize should run first with that
			/// id.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (identifier372 != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(identifier372, sizeCacheId);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "VaultContents");
						}
						// A later field-1 occurrence replaces the earlier contents; it does not
						// merge with them.
						identifier372 = reader.ReadMessage(new identifier373());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier372 != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(identifier372, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Vault contents holds a version string, a coin count and a list of identifier377 items.
		/// Every field is optional on the wire.
		/// </summary>
		public class identifier373 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private string version;

			private int coins;

			private System.Collections.Generic.List<identifier377> items;

			public string identifier374
			{
				get
				{
					return version;
				}
				set
				{
					version = value;
				}
			}

			public int identifier375
			{
				get
				{
					return coins;
				}
				set
				{
					coins = value;
				}
			}

			public System.Collections.Generic.List<identifier377> identifier376
			{
				get
				{
					return items;
				}
				set
				{
					items = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (identifier374 != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier374);
				}
				// Zero coins are never written. A decoded message then keeps the default 0, so 0
				// and absent cannot be told apart. A negative value is encoded as a 64-bit varint
				// and costs 10 bytes under protobuf rules.
				if (identifier375 != 0)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(identifier375);
				}
				// Null items are skipped here and in CalculateSize alike. The byte count must
				// match what is written, or the enclosing length prefix would be wrong.
				if (identifier376 != null && identifier376.Count > 0)
				{
					foreach (identifier377 current in identifier376)
					{
						if (current != null)
						{
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						// A known field number arriving with the wrong wire type fails the whole
						// decode. The exception carries the field number and name.
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "Version");
						}
						identifier374 = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
						{
							throw new ProtobufException.InvalidWireType(2, "Coins");
						}
						identifier375 = reader.ReadInt32();
						break;
					// Each occurrence of field 3 appends one element. A list that already holds
					// items is extended, not replaced, so reusing an instance for a second decode
					// accumulates entries.
					case 3:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(3, "Items");
						}
						if (identifier376 == null)
						{
							identifier376 = new System.Collections.Generic.List<identifier377>();
						}
						identifier376.Add(reader.ReadMessage(new identifier377()));
						break;
					// Unknown fields are skipped rather than rejected. This lets newer peers add
					// fields without breaking this decoder.
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier374 != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(identifier374);
				}
				// The size check mirrors the Serialize condition exactly. If either side changes,
				// the other must change with it.
				if (identifier375 != 0)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(identifier375);
				}
				if (identifier376 != null && identifier376.Count > 0)
				{
					foreach (identifier377 current in identifier376)
					{
						if (current != null)
						{
							num += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// A single item holds an id, an item key, a purchase date and a list of PlayerIOChannel.ObjectProperty
		/// properties. Null or zero fields are omitted.
		/// </summary>
		public class identifier377 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private string id;

			private string itemKey;

			private long purchaseDate;

			private System.Collections.Generic.List<PlayerIOChannel.ObjectProperty> properties;

			public string identifier378
			{
				get
				{
					return id;
				}
				set
				{
					id = value;
				}
			}

			public string identifier379
			{
				get
				{
					return itemKey;
				}
				set
				{
					itemKey = value;
				}
			}

			public long identifier380
			{
				get
				{
					return purchaseDate;
				}
				set
				{
					purchaseDate = value;
				}
			}

			public System.Collections.Generic.List<PlayerIOChannel.ObjectProperty> identifier381
			{
				get
				{
					return properties;
				}
				set
				{
					properties = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (identifier378 != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(identifier378);
				}
				if (identifier379 != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier379);
				}
				// Only a non-zero date is written. 0 round-trips as absent, and GetInt64Size
				// counts the varint length, for example 1 byte for 1 and 10 bytes for any negative
				// value.
				if (identifier380 != 0L)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt64(identifier380);
				}
				if (identifier381 != null && identifier381.Count > 0)
				{
					foreach (PlayerIOChannel.ObjectProperty current in identifier381)
					{
						if (current != null)
						{
							writer.WriteTag(4, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "Id");
						}
						identifier378 = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "ItemKey");
						}
						identifier379 = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.Varint)
						{
							throw new ProtobufException.InvalidWireType(3, "PurchaseDate");
						}
						identifier380 = reader.ReadInt64();
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(4, "Properties");
						}
						// Properties accumulate across repeated field-4 entries, as Items do in
						// identifier373.
						if (identifier381 == null)
						{
							identifier381 = new System.Collections.Generic.List<PlayerIOChannel.ObjectProperty>();
						}
						identifier381.Add(reader.ReadMessage(new PlayerIOChannel.ObjectProperty()));
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier378 != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(identifier378);
				}
				if (identifier379 != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(identifier379);
				}
				if (identifier380 != 0L)
				{
					num += ProtoSize.GetTagSize(3) + ProtoSize.GetInt64Size(identifier380);
				}
				if (identifier381 != null && identifier381.Count > 0)
				{
					foreach (PlayerIOChannel.ObjectProperty current in identifier381)
					{
						if (current != null)
						{
							num += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(current, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request 163. It builds an identifier368 from LastVersion and TargetUserId and
		/// hands the identifier371 reply to Convert. The request object is built at call time, so
		/// changing the fields afterwards does not affect a call already sent.
		/// </summary>
		public abstract class identifier382<T>
		{
			public identifier142 Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public string LastVersion;

			public string TargetUserId;

			public abstract T Convert(identifier371 output);

			public T Call()
			{
				return Convert(Channel.Call<identifier368, identifier371, PlayerIOError>(163, new identifier368
				{
					identifier369 = LastVersion,
					identifier370 = TargetUserId
				}));
			}

			/// <summary>
			/// An instance accepts one CallAsync over its whole life. inUse is set here and nothing
			/// in this class clears it, so a second call throws even after the first one has
			/// finished. Call does not check or set inUse.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier368, identifier371, PlayerIOError>(163, new identifier368
				{
					identifier369 = LastVersion,
					identifier370 = TargetUserId
				}, new Callback<identifier371>(success), onError);
			}

			/// <summary>
			/// Convert runs even when onSuccess is null, so its side effects still happen. An
			/// exception thrown by Convert propagates into the channel's callback path and does not
			/// reach onError.
			/// </summary>
			private void success(identifier371 output)
			{
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		public class identifier383 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private System.Collections.Generic.List<string> ids;

			private string targetUserId;

			public System.Collections.Generic.List<string> identifier384
			{
				get
				{
					return ids;
				}
				set
				{
					ids = value;
				}
			}

			public string identifier385
			{
				get
				{
					return targetUserId;
				}
				set
				{
					targetUserId = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				// Each id is written as its own field-1 entry, so 3 ids produce 3 tagged strings.
				// Null ids are dropped, which means a decoded list can be shorter than the one
				// sent.
				if (identifier384 != null && identifier384.Count > 0)
				{
					foreach (string current in identifier384)
					{
						if (current != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(current);
						}
					}
				}
				if (identifier385 != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier385);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "Ids");
						}
						// The list is created lazily. An empty or absent Ids field leaves the
						// property null, not empty.
						if (identifier384 == null)
						{
							identifier384 = new System.Collections.Generic.List<string>();
						}
						identifier384.Add(reader.ReadString());
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "TargetUserId");
						}
						identifier385 = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier384 != null && identifier384.Count > 0)
				{
					foreach (string current in identifier384)
					{
						if (current != null)
						{
							num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(current);
						}
					}
				}
				if (identifier385 != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(identifier385);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Reply wrapper holding vault contents after request 166; it carries one optional nested
		/// message.
		/// </summary>
		public class identifier386 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private identifier373 vaultContents;

			public identifier373 identifier387
			{
				get
				{
					return vaultContents;
				}
				set
				{
					vaultContents = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (identifier387 != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(identifier387, sizeCacheId);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "VaultContents");
						}
						identifier387 = reader.ReadMessage(new identifier373());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier387 != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(identifier387, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request 166. It sends Ids and TargetUserId and converts the identifier386
		/// reply. The same single-use rule on CallAsync applies.
		/// </summary>
		public abstract class identifier388<T>
		{
			public identifier142 Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public System.Collections.Generic.List<string> Ids;

			public string TargetUserId;

			public abstract T Convert(identifier386 output);

			public T Call()
			{
				return Convert(Channel.Call<identifier383, identifier386, PlayerIOError>(166, new identifier383
				{
					identifier384 = Ids,
					identifier385 = TargetUserId
				}));
			}

			/// <summary>
			/// Throws on a second use of the same instance, because inUse is never reset in the
			/// shown code.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier383, identifier386, PlayerIOError>(166, new identifier383
				{
					identifier384 = Ids,
					identifier385 = TargetUserId
				}, new Callback<identifier386>(success), onError);
			}

			private void success(identifier386 output)
			{
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Request body for 169. Fields are written in the order 1, 2, 3, each only when
		/// non-default.
		/// </summary>
		public class identifier389 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private uint amount;

			private string reason;

			private string targetUserId;

			public uint identifier390
			{
				get
				{
					return amount;
				}
				set
				{
					amount = value;
				}
			}

			public string identifier391
			{
				get
				{
					return reason;
				}
				set
				{
					reason = value;
				}
			}

			public string identifier392
			{
				get
				{
					return targetUserId;
				}
				set
				{
					targetUserId = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				// Amount is unsigned, so only 0 is omitted. Under protobuf varint rules 300 costs
				// 2 bytes and 127 costs 1, each plus the tag.
				if (identifier390 != 0u)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(identifier390);
				}
				if (identifier391 != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier391);
				}
				if (identifier392 != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(identifier392);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.Varint)
						{
							throw new ProtobufException.InvalidWireType(1, "Amount");
						}
						identifier390 = reader.ReadUInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "Reason");
						}
						identifier391 = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(3, "TargetUserId");
						}
						identifier392 = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				// Must match Serialize: a 0 amount adds nothing to the size.
				if (identifier390 != 0u)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(identifier390);
				}
				if (identifier391 != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(identifier391);
				}
				if (identifier392 != null)
				{
					num += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(identifier392);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Reply wrapper holding vault contents after request 169.
		/// </summary>
		public class identifier393 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private identifier373 vaultContents;

			public identifier373 identifier394
			{
				get
				{
					return vaultContents;
				}
				set
				{
					vaultContents = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (identifier394 != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(identifier394, sizeCacheId);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "VaultContents");
						}
						identifier394 = reader.ReadMessage(new identifier373());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier394 != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(identifier394, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request 169. It copies Amount, Reason and TargetUserId into an identifier389
		/// when the call is made. Null strings are simply not sent.
		/// </summary>
		public abstract class identifier395<T>
		{
			public identifier142 Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public uint Amount;

			public string Reason;

			public string TargetUserId;

			public abstract T Convert(identifier393 output);

			public T Call()
			{
				return Convert(Channel.Call<identifier389, identifier393, PlayerIOError>(169, new identifier389
				{
					identifier390 = Amount,
					identifier391 = Reason,
					identifier392 = TargetUserId
				}));
			}

			/// <summary>
			/// Single-use per instance, as with the other callers in this file.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier389, identifier393, PlayerIOError>(169, new identifier389
				{
					identifier390 = Amount,
					identifier391 = Reason,
					identifier392 = TargetUserId
				}, new Callback<identifier393>(success), onError);
			}

			private void success(identifier393 output)
			{
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		public class identifier396 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private uint amount;

			private string reason;

			private string targetUserId;

			public uint identifier397
			{
				get
				{
					return amount;
				}
				set
				{
					amount = value;
				}
			}

			public string identifier398
			{
				get
				{
					return reason;
				}
				set
				{
					reason = value;
				}
			}

			public string identifier399
			{
				get
				{
					return targetUserId;
				}
				set
				{
					targetUserId = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (identifier397 != 0u)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(identifier397);
				}
				if (identifier398 != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(identifier398);
				}
				if (identifier399 != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(identifier399);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.Varint)
						{
							throw new ProtobufException.InvalidWireType(1, "Amount");
						}
						identifier397 = reader.ReadUInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "Reason");
						}
						identifier398 = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(3, "TargetUserId");
						}
						identifier399 = reader.ReadString();
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier397 != 0u)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(identifier397);
				}
				if (identifier398 != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(identifier398);
				}
				if (identifier399 != null)
				{
					num += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(identifier399);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Reply wrapper holding vault contents after request 172.
		/// </summary>
		public class identifier400 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private identifier373 vaultContents;

			public identifier373 identifier401
			{
				get
				{
					return vaultContents;
				}
				set
				{
					vaultContents = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (identifier401 != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(identifier401, sizeCacheId);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "VaultContents");
						}
						identifier401 = reader.ReadMessage(new identifier373());
						break;
					default:
						reader.Skip(fieldNumber, wireType);
						break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (identifier401 != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(identifier401, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request 172. Its request has the same shape as 169's but a separate message
		/// type, so each pairing of request and reply types must stay with its own number.
		/// </summary>
		public abstract class identifier402<T>
		{
			public identifier142 Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public uint Amount;

			public string Reason;

			public string TargetUserId;

			public abstract T Convert(identifier400 output);

			public T Call()
			{
				return Convert(Channel.Call<identifier396, identifier400, PlayerIOError>(172, new identifier396
				{
					identifier397 = Amount,
					identifier398 = Reason,
					identifier399 = TargetUserId
				}));
			}

			/// <summary>
			/// A second CallAsync on the same instance throws.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier396, identifier400, PlayerIOError>(172, new identifier396
				{
					identifier397 = Amount,
					identifier398 = Reason,
					identifier399 = TargetUserId
				}, new Callback<identifier400>(success), onError);
			}

			/// <summary>
			/// The reply's vault contents may be null if the server omitted field 1, and Convert
			/// must cope with that.
			/// </summary>
			private void success(identifier400 output)
			{
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		public partial class identifier403 : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private System.Collections.Generic.List<PlayerIO.IncStoreItem> entries;

			private bool flag;

			private string text;

			public System.Collections.Generic.List<PlayerIO.IncStoreItem> identifier404
			{
				get
				{
					return entries;
				}
				set
				{
					entries = value;
				}
			}

			public bool identifier405
			{
				get
				{
					return flag;
				}
				set
				{
					flag = value;
				}
			}

			public string identifier406
			{
				get
				{
					return text;
				}
				set
				{
					text = value;
				}
			}

			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				// Null entries are skipped, so the count on the wire can be lower than
				// identifier404.Count.
				if (identifier404 != null && identifier404.Count > 0)
				{
					foreach (PlayerIO.IncStoreItem current in identifier404)
					{
						if (current != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
				// A bool is written only when true, so false and absent decode the same.
				if (identifier405)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(identifier405);
				}
				if (identifier406 != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(identifier406);
				}
			}
		}
	}
}
