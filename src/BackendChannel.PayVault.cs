/*
 * Defines the request and reply messages and the caller classes for vault requests sent over
 * BackendChannel. Each abstract caller copies its public fields into a new Args object and passes
 * it, with a request number, to Channel.Call. It then turns the matching Output object into T
 * through Convert. All four Output classes carry a single VaultContents in field 1, and
 * VaultContents holds VaultItem entries. Writers leave out null, zero and false fields, and
 * readers skip unknown field numbers but throw InvalidWireType when a known field arrives with the
 * wrong wire type. CalculateSize stores its total under the sizeCacheId token and passes that
 * token down to nested messages and list entries.
 */
using System;

namespace PlayerIOClient.Internal
{
	public abstract partial class BackendChannel
	{
		public partial class PayVaultRefreshArgs : IProtoMessage
		{
			/// <summary>
			/// Adds a tag plus string size for each non-null field, so with LastVersion and
			/// TargetUserId both null the result is 0, and that 0 is still cached under the token.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The token is compared by reference, because == on object does not call Equals.
				// Asking again with the same token after changing a field returns the old size.
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int num = 0;
				if (LastVersion != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(LastVersion);
				}
				if (TargetUserId != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(TargetUserId);
				}
				// Token and size are stored together so that the next call with this token takes
				// the early return above.
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Reply to the refresh request. It holds nothing but the VaultContents message in field 1.
		/// </summary>
		public class PayVaultRefreshOutput : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private VaultContents vaultContents;

			public VaultContents VaultContents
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
			/// When VaultContents is null nothing is written, which gives an empty message whose
			/// CalculateSize result is 0.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId)
			{
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					// The same token is passed on, so the nested message is sized under the same
					// cache key as this one.
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			public void Deserialize(ProtoReader reader)
			{
				int fieldNumber;
				WireType wireType;
				// ReadHeader returning false ends the loop. Fields are matched by number, so they
				// may arrive in any order.
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
					case 1:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "VaultContents");
						}
						// A second field 1 replaces the earlier VaultContents instead of merging
						// into it.
						VaultContents = reader.ReadMessage(new VaultContents());
						break;
					default:
						// Unknown field numbers are skipped according to their wire type, so a
						// reply carrying extra fields still parses.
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
				if (VaultContents != null)
				{
					// Computing the nested size with the same token also fills that message's own
					// cache for this token.
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Vault contents holds a version string, a coin count and a list of VaultItem items.
		/// Every field is optional on the wire.
		/// </summary>
		public class VaultContents : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private string version;

			/// <summary>
			/// Zero is both the default and the value that is never sent, so a reply without field
			/// 2 reads as 0 coins.
			/// </summary>
			private int coins;

			private System.Collections.Generic.List<VaultItem> items;

			public string Version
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

			public int Coins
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

			public System.Collections.Generic.List<VaultItem> Items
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
				// Fields are written in number order 1, 2, 3. Deserialize does not rely on that
				// order.
				if (Version != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Version);
				}
				// Coins equal to 0 are left out, and the reader then keeps its default of 0, so
				// the value still comes back the same.
				if (Coins != 0)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Coins);
				}
				// Each non-null item gets its own field-3 tag. With three entries of which one is
				// null, two tagged items are written and the null does not come back on reading.
				if (Items != null && Items.Count > 0)
				{
					foreach (VaultItem current in Items)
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
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(1, "Version");
						}
						Version = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.Varint)
						{
							throw new ProtobufException.InvalidWireType(2, "Coins");
						}
						Coins = reader.ReadInt32();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(3, "Items");
						}
						// The list is created on the first field-3 entry, so a message without any
						// items leaves Items null rather than empty. If Items was already set
						// before Deserialize, new items are appended to that list.
						if (Items == null)
						{
							Items = new System.Collections.Generic.List<VaultItem>();
						}
						// Each field-3 entry is parsed into a new VaultItem and added in the order
						// received.
						Items.Add(reader.ReadMessage(new VaultItem()));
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
				if (Version != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Version);
				}
				if (Coins != 0)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(Coins);
				}
				// Uses the same conditions as Serialize, including skipping null entries, so the
				// size counts exactly the fields that get written.
				if (Items != null && Items.Count > 0)
				{
					foreach (VaultItem current in Items)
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
		public class VaultItem : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private string id;

			private string itemKey;

			/// <summary>
			/// Written as a 64-bit varint, and 0 stands for absent.
			/// </summary>
			private long purchaseDate;

			private System.Collections.Generic.List<PlayerIOChannel.ObjectProperty> properties;

			public string Id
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

			public string ItemKey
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

			public long PurchaseDate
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

			public System.Collections.Generic.List<PlayerIOChannel.ObjectProperty> Properties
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
				if (Id != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Id);
				}
				if (ItemKey != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(ItemKey);
				}
				// A PurchaseDate of 0 is not sent, so after reading it cannot be told apart from a
				// date that was never set.
				if (PurchaseDate != 0L)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt64(PurchaseDate);
				}
				// As with Items in VaultContents, each non-null property is a separate field-4
				// entry, and null entries are dropped.
				if (Properties != null && Properties.Count > 0)
				{
					foreach (PlayerIOChannel.ObjectProperty current in Properties)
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
						Id = reader.ReadString();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "ItemKey");
						}
						ItemKey = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.Varint)
						{
							throw new ProtobufException.InvalidWireType(3, "PurchaseDate");
						}
						PurchaseDate = reader.ReadInt64();
						break;
					case 4:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(4, "Properties");
						}
						// Properties accumulate across repeated field-4 entries, as Items do in
						// VaultContents.
						if (Properties == null)
						{
							Properties = new System.Collections.Generic.List<PlayerIOChannel.ObjectProperty>();
						}
						Properties.Add(reader.ReadMessage(new PlayerIOChannel.ObjectProperty()));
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
				if (Id != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Id);
				}
				if (ItemKey != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(ItemKey);
				}
				// Uses the Int64 size to match the WriteInt64 call in Serialize.
				if (PurchaseDate != 0L)
				{
					num += ProtoSize.GetTagSize(3) + ProtoSize.GetInt64Size(PurchaseDate);
				}
				if (Properties != null && Properties.Count > 0)
				{
					foreach (PlayerIOChannel.ObjectProperty current in Properties)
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
		/// Caller for request 163. It builds an PayVaultRefreshArgs from LastVersion and TargetUserId and
		/// hands the PayVaultRefreshOutput reply to Convert. The request object is built at call time, so
		/// changing the fields afterwards does not affect a call already sent.
		/// </summary>
		public abstract class PayVaultRefreshCaller<T>
		{
			/// <summary>
			/// Must be set before Call or CallAsync, since both use it without a null check.
			/// </summary>
			public BackendChannel Channel;

			/// <summary>
			/// CallAsync sets this and nothing in this class clears it, so an instance accepts one
			/// CallAsync. Call neither checks nor sets it.
			/// </summary>
			private bool inUse;

			/// <summary>
			/// Stored by CallAsync so that success can hand the converted reply on when it arrives.
			/// </summary>
			private Callback<T> onSuccess;

			public string LastVersion;

			public string TargetUserId;

			/// <summary>
			/// Turns the raw reply into the result type. Both the blocking path and the async path
			/// go through it.
			/// </summary>
			public abstract T Convert(PayVaultRefreshOutput output);

			/// <summary>
			/// Blocking path: the reply from Channel.Call goes straight into Convert, using the
			/// same request number, 163, as CallAsync.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, new PayVaultRefreshArgs
				{
					LastVersion = LastVersion,
					TargetUserId = TargetUserId
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// A second CallAsync on the same instance throws before anything is sent, even if
				// the first call has already finished.
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				// The flag is set before Channel.Call, so a callback that calls CallAsync again on
				// this instance also throws.
				inUse = true;
				this.onSuccess = onSuccess;
				// Errors go straight to onError without passing through Convert. Only the success
				// path is wrapped by this class.
				Channel.Call<PayVaultRefreshArgs, PayVaultRefreshOutput, PlayerIOError>(163, new PayVaultRefreshArgs
				{
					LastVersion = LastVersion,
					TargetUserId = TargetUserId
				}, new Callback<PayVaultRefreshOutput>(success), onError);
			}

			/// <summary>
			/// Convert runs even when onSuccess is null, so its side effects still happen. An
			/// exception thrown by Convert means onSuccess is never called.
			/// </summary>
			private void success(PayVaultRefreshOutput output)
			{
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Request for consuming items: a repeated string Ids in field 1 and TargetUserId in field
		/// 2.
		/// </summary>
		public class PayVaultConsumeArgs : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private System.Collections.Generic.List<string> ids;

			private string targetUserId;

			public System.Collections.Generic.List<string> Ids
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

			public string TargetUserId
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
				// Each non-null id goes out under its own field-1 tag. Given two ids where one is
				// null, a single entry is written.
				if (Ids != null && Ids.Count > 0)
				{
					foreach (string current in Ids)
					{
						if (current != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteString(current);
						}
					}
				}
				if (TargetUserId != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(TargetUserId);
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
						// The list is created on the first id read, so a message without field 1
						// leaves Ids null, and ids read into an existing list are appended to it.
						if (Ids == null)
						{
							Ids = new System.Collections.Generic.List<string>();
						}
						Ids.Add(reader.ReadString());
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "TargetUserId");
						}
						TargetUserId = reader.ReadString();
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
				// Follows the Serialize rules, so null ids add nothing to the size.
				if (Ids != null && Ids.Count > 0)
				{
					foreach (string current in Ids)
					{
						if (current != null)
						{
							num += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(current);
						}
					}
				}
				if (TargetUserId != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(TargetUserId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Reply to the consume request, built exactly like PayVaultRefreshOutput with
		/// VaultContents in field 1.
		/// </summary>
		public class PayVaultConsumeOutput : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private VaultContents vaultContents;

			public VaultContents VaultContents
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
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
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
						VaultContents = reader.ReadMessage(new VaultContents());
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
				if (VaultContents != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request 166. It sends Ids and TargetUserId and converts the PayVaultConsumeOutput
		/// reply. The same single-use rule on CallAsync applies.
		/// </summary>
		public abstract class PayVaultConsumeCaller<T>
		{
			public BackendChannel Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			/// <summary>
			/// The args object receives this same list reference, not a copy, so it sees any change
			/// made to the list through this field.
			/// </summary>
			public System.Collections.Generic.List<string> Ids;

			public string TargetUserId;

			public abstract T Convert(PayVaultConsumeOutput output);

			public T Call()
			{
				// Sends request number 166, building a new args object on every call.
				return Convert(Channel.Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, new PayVaultConsumeArgs
				{
					Ids = Ids,
					TargetUserId = TargetUserId
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				// The success callback is wrapped so that the reply goes through Convert, while
				// onError is passed through unchanged.
				Channel.Call<PayVaultConsumeArgs, PayVaultConsumeOutput, PlayerIOError>(166, new PayVaultConsumeArgs
				{
					Ids = Ids,
					TargetUserId = TargetUserId
				}, new Callback<PayVaultConsumeOutput>(success), onError);
			}

			private void success(PayVaultConsumeOutput output)
			{
				// Converts first and then hands the result to onSuccess only if one was given.
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Credit request: an unsigned Amount as a varint in field 1, then Reason and TargetUserId
		/// as strings in fields 2 and 3.
		/// </summary>
		public class PayVaultCreditArgs : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private uint amount;

			private string reason;

			private string targetUserId;

			public uint Amount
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

			public string Reason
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

			public string TargetUserId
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
				// An Amount of 0 is not written, so a credit of 0 reaches the reader as a missing
				// field, which reads back as 0.
				if (Amount != 0u)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(Amount);
				}
				if (Reason != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Reason);
				}
				if (TargetUserId != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(TargetUserId);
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
						// Read as unsigned 32-bit to match WriteUInt32 in Serialize.
						Amount = reader.ReadUInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "Reason");
						}
						Reason = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(3, "TargetUserId");
						}
						TargetUserId = reader.ReadString();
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
				if (Amount != 0u)
				{
					// Uses the UInt32 size to match the write above.
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(Amount);
				}
				if (Reason != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(Reason);
				}
				if (TargetUserId != null)
				{
					num += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(TargetUserId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Reply to the credit request, again a single VaultContents in field 1.
		/// </summary>
		public class PayVaultCreditOutput : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private VaultContents vaultContents;

			public VaultContents VaultContents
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
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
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
						// A repeated field 1 overwrites the previous VaultContents.
						VaultContents = reader.ReadMessage(new VaultContents());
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
				if (VaultContents != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request 169. It copies Amount, Reason and TargetUserId into an PayVaultCreditArgs
		/// when the call is made. Null strings are simply not sent.
		/// </summary>
		public abstract class PayVaultCreditCaller<T>
		{
			public BackendChannel Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			/// <summary>
			/// Unsigned, so no negative amount can be expressed here, and 0 is not sent.
			/// </summary>
			public uint Amount;

			public string Reason;

			public string TargetUserId;

			public abstract T Convert(PayVaultCreditOutput output);

			public T Call()
			{
				// Request number 169. The three fields are copied into a new PayVaultCreditArgs
				// each time Call runs.
				return Convert(Channel.Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, new PayVaultCreditArgs
				{
					Amount = Amount,
					Reason = Reason,
					TargetUserId = TargetUserId
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// Same single-use check as the other callers: the flag is set below and never
				// reset in this class.
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<PayVaultCreditArgs, PayVaultCreditOutput, PlayerIOError>(169, new PayVaultCreditArgs
				{
					Amount = Amount,
					Reason = Reason,
					TargetUserId = TargetUserId
				}, new Callback<PayVaultCreditOutput>(success), onError);
			}

			private void success(PayVaultCreditOutput output)
			{
				// Convert runs before the null check on onSuccess, so it runs even when onSuccess
				// is null.
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		/// <summary>
		/// Same field numbers, wire types and null or zero rules as PayVaultCreditArgs.
		/// </summary>
		public class PayVaultDebitArgs : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private uint amount;

			private string reason;

			private string targetUserId;

			public uint Amount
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

			public string Reason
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

			public string TargetUserId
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
				// A zero Amount is left out here too, so the reader sees 0 only through its
				// default value.
				if (Amount != 0u)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(Amount);
				}
				if (Reason != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Reason);
				}
				if (TargetUserId != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(TargetUserId);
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
						// Read as unsigned 32-bit to match the varint written by Serialize.
						Amount = reader.ReadUInt32();
						break;
					case 2:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(2, "Reason");
						}
						Reason = reader.ReadString();
						break;
					case 3:
						if (wireType != WireType.LengthDelimited)
						{
							throw new ProtobufException.InvalidWireType(3, "TargetUserId");
						}
						TargetUserId = reader.ReadString();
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
				if (Amount != 0u)
				{
					// Sized with the UInt32 rule, matching WriteUInt32.
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(Amount);
				}
				if (Reason != null)
				{
					num += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(Reason);
				}
				if (TargetUserId != null)
				{
					num += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(TargetUserId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Reply to the debit request, with VaultContents in field 1.
		/// </summary>
		public class PayVaultDebitOutput : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			private VaultContents vaultContents;

			public VaultContents VaultContents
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
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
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
						// A later field 1 replaces an earlier one.
						VaultContents = reader.ReadMessage(new VaultContents());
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
				if (VaultContents != null)
				{
					num += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = num;
				return num;
			}
		}

		/// <summary>
		/// Caller for request 172, shaped like PayVaultCreditCaller. Amount, Reason and
		/// TargetUserId are copied into a new PayVaultDebitArgs on each call, and CallAsync can be
		/// used once per instance.
		/// </summary>
		public abstract class PayVaultDebitCaller<T>
		{
			public BackendChannel Channel;

			private bool inUse;

			private Callback<T> onSuccess;

			public uint Amount;

			public string Reason;

			public string TargetUserId;

			public abstract T Convert(PayVaultDebitOutput output);

			public T Call()
			{
				// Blocking path with request number 172, converting the reply directly.
				return Convert(Channel.Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, new PayVaultDebitArgs
				{
					Amount = Amount,
					Reason = Reason,
					TargetUserId = TargetUserId
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				// Set before the request goes out, so a re-entrant CallAsync on this instance also
				// throws.
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<PayVaultDebitArgs, PayVaultDebitOutput, PlayerIOError>(172, new PayVaultDebitArgs
				{
					Amount = Amount,
					Reason = Reason,
					TargetUserId = TargetUserId
				}, new Callback<PayVaultDebitOutput>(success), onError);
			}

			private void success(PayVaultDebitOutput output)
			{
				// The result of Convert goes to onSuccess when one was given.
				T t = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(t);
				}
			}
		}

		public partial class AddToStoreMessage : IProtoMessage
		{
			private object cachedSizeId;

			private int cachedSize;

			/// <summary>
			/// Backs the Items property. Entries are written as repeated field-1 messages.
			/// </summary>
			private System.Collections.Generic.List<PlayerIO.IncStoreItem> entries;

			/// <summary>
			/// Backs StoreItems, which is written only when true.
			/// </summary>
			private bool flag;

			/// <summary>
			/// Backs TargetUserId, which is written as field 3 when not null.
			/// </summary>
			private string text;

			public System.Collections.Generic.List<PlayerIO.IncStoreItem> Items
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

			public bool StoreItems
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

			public string TargetUserId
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
				// Items.Count.
				if (Items != null && Items.Count > 0)
				{
					foreach (PlayerIO.IncStoreItem current in Items)
					{
						if (current != null)
						{
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(current, sizeCacheId);
						}
					}
				}
				// False is the default and is left out, so only a true StoreItems adds a field-2
				// varint.
				if (StoreItems)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(StoreItems);
				}
				// A null TargetUserId writes nothing. With all three fields unset or false the
				// message is empty.
				if (TargetUserId != null)
				{
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(TargetUserId);
				}
			}
		}
	}
}
