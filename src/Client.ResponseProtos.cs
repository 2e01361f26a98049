/*
 * Defines request and reply messages for several backend calls, plus small caller classes that
 * send them. Each message writes its fields in ascending tag order and leaves out null strings,
 * empty lists, zero integers and false booleans. Deserialize reads tags until the reader reports
 * the end, checks the wire type of each known field, and skips unknown tags. CalculateSize caches
 * its result against the identity of a caller-supplied token object, so one serialization pass can
 * ask for nested sizes repeatedly without recounting them. The caller classes copy their public
 * fields into an args message and send it through Channel.Call with a fixed call number;
 * asynchronous replies pass through a private Success method before reaching the stored callback.
 */
using System;
using System.Collections.Generic;

using IRespBase = PlayerIOClient.Internal.IProtoMessage;
namespace PlayerIOClient.Internal {
	public abstract partial class Channel {
		public partial class GetRoomsArgs : IRespBase {
			/// <summary>
			/// Fills this instance field by field. ReadHeader yields the next tag and wire type,
			/// and it returns false once the message is used up. A field absent from the input
			/// keeps whatever value it had, so a fresh instance ends with ResultLimit and
			/// ResultOffset at 0 and OnlyDevRooms false. A known tag with the wrong wire type
			/// throws instead of being skipped.
			/// </summary>
			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								RoomType = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(1, "RoomType");
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								// The list is created when the first criterion arrives, so input
								// without field 2 leaves SearchCriteria untouched, which is null
								// on a new instance. Reading into an instance that already holds a
								// list appends to that list rather than replacing it.
								if (SearchCriteria == null) SearchCriteria = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
								SearchCriteria.Add(reader.ReadMessage(new BackendChannel.ClientInfoKVPair()));
							} else throw new ProtobufException.InvalidWireType(2, "SearchCriteria");
							break;
						case 3:
							// ResultLimit and ResultOffset share the int32 varint reader, so a
							// sender that omits a zero and one that writes it explicitly give the
							// same result here.
							if (wireType == WireType.Varint) {
								ResultLimit = reader.ReadInt32();
							} else throw new ProtobufException.InvalidWireType(3, "ResultLimit");
							break;
						case 4:
							if (wireType == WireType.Varint) {
								ResultOffset = reader.ReadInt32();
							} else throw new ProtobufException.InvalidWireType(4, "ResultOffset");
							break;
						case 5:
							if (wireType == WireType.Varint) {
								OnlyDevRooms = reader.ReadBool();
							} else throw new ProtobufException.InvalidWireType(5, "OnlyDevRooms");
							break;
						// Unknown field numbers are skipped according to their wire type, so extra
						// fields in the input do not stop the read.
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Returns the encoded byte count, reusing the cached total when sizeCacheId is the
			/// very same object as on the last call, because == on object compares references. A
			/// new token forces a recount. Reusing a token after changing a field returns the old
			/// size.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}

				// Each present field costs its tag plus its payload. Under protobuf rules,
				// RoomType "abc" takes a one-byte key, a one-byte length and three bytes, 5 in
				// all. A ResultLimit of 20 then adds a one-byte key and a one-byte varint, giving
				// 7.
				int size = 0;
				if (this.RoomType != null) {
					size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.RoomType);
				}

				// Each non-null criterion counts as its own tag-2 entry, and null entries add
				// nothing. Nested sizes use the same token, so within one pass each entry's own
				// cache is shared.
				if (this.SearchCriteria != null && this.SearchCriteria.Count > 0) {
					foreach (var resource in this.SearchCriteria) {
						if (resource != null) {
							size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(resource, sizeCacheId);
						}
					}
				}

				// Zero counts as absent, so a limit or offset of 0 adds no bytes. This matches the
				// wire convention that a missing varint field reads back as 0.
				if (this.ResultLimit != 0) {
					size += ProtoSize.GetTagSize(3) + ProtoSize.GetInt32Size(this.ResultLimit);
				}

				if (this.ResultOffset != 0) {
					size += ProtoSize.GetTagSize(4) + ProtoSize.GetInt32Size(this.ResultOffset);
				}

				if (this.OnlyDevRooms != false) {
					size += ProtoSize.GetTagSize(5) + ProtoSize.GetBoolSize(this.OnlyDevRooms);
				}

				// The token and the total are stored together and only mean something as a pair.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Reply to the room-listing call: a repeated field 1 holding one RoomInfo per room,
		/// exposed through rooms_.
		/// </summary>
		public class GetRoomsOutput : IRespBase {
			private List<global::PlayerIOClient.Internal.Channel.RoomInfo> rooms;

			public List<global::PlayerIOClient.Internal.Channel.RoomInfo> rooms_ {
				get { return this.rooms; }
				set { this.rooms = value; }
			}

			#region IProtoBufBase Members
			/// <summary>
			/// Writes each non-null room as its own field-1 entry. A null or empty list produces
			/// zero bytes and reads back as a null list, not an empty one.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
				if (this.rooms_ != null && this.rooms_.Count > 0) {
					foreach (var resource in this.rooms_) {
						if (resource != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(resource, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								// The list is created only when the first room arrives. A reply
								// with no rooms therefore leaves rooms_ null, so readers must
								// handle null as well as empty.
								if (this.rooms_ == null) this.rooms_ = new System.Collections.Generic.List<global::PlayerIOClient.Internal.Channel.RoomInfo>();
								this.rooms_.Add(reader.ReadMessage(new global::PlayerIOClient.Internal.Channel.RoomInfo()));
							} else throw new ProtobufException.InvalidWireType(1, "Rooms");
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			#endregion

			/// <summary>
			/// Counts exactly the entries Serialize writes, which are the non-null rooms only, so
			/// the total matches the bytes produced for a given token. The two methods must change
			/// together.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (this._CachedSizeId == sizeCacheId)
					return this._CachedSize;

				int size = 0;
				if (this.rooms_ != null && this.rooms_.Count > 0) {
					foreach (var resource in this.rooms_) {
						if (resource != null) {
							size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(resource, sizeCacheId);
						}
					}
				}

				this._CachedSizeId = sizeCacheId;
				this._CachedSize = size;
				return size;
			}

			private object _CachedSizeId;
			private int _CachedSize;
		}

		/// <summary>
		/// One room in a listing, carried on tags 1 to 4: Id and RoomType as strings, OnlineUsers
		/// as an int32, and RoomData as repeated key/value messages.
		/// </summary>
		public class RoomInfo : IRespBase {
			private object _CachedSizeId;
			private int _CachedSize;
			private string _Id;
			private string _RoomType;
			private int _OnlineUsers = 0;
			private List<BackendChannel.ClientInfoKVPair> _RoomData = null;

			/// <summary>
			/// Id of the room
			/// </summary>
			public string Id {
				get { return this._Id; }
				set { this._Id = value; }
			}

			/// <summary>
			/// Room type of the room
			/// </summary>
			public string RoomType {
				get { return this._RoomType; }
				set { this._RoomType = value; }
			}

			/// <summary>
			/// Amount of online users (optional)
			/// </summary>
			public int OnlineUsers {
				get { return this._OnlineUsers; }
				set { this._OnlineUsers = value; }
			}

			/// <summary>
			/// Visable room data (optional)
			/// </summary>
			public List<BackendChannel.ClientInfoKVPair> RoomData {
				get { return this._RoomData; }
				set { this._RoomData = value; }
			}

			/// <summary>
			/// Fields go out in tag order 1 to 4. A null string, an OnlineUsers of 0 or an empty
			/// RoomData list writes nothing for that field. After a round trip, a room with zero
			/// users looks the same as one whose count was never set.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
				if (this.Id != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Id);
				}

				if (this.RoomType != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.RoomType);
				}

				if (this.OnlineUsers != 0) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(this.OnlineUsers);
				}

				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (var resource in this.RoomData) {
						if (resource != null) {
							writer.WriteTag(4, WireType.LengthDelimited);
							writer.WriteMessage(resource, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Mirrors Serialize tag for tag. RoomData entries are added to the existing list if
			/// this instance already has one. A repeated string tag overwrites the earlier value,
			/// so the last one wins.
			/// </summary>
			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								this.Id = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(1, "Id");
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								this.RoomType = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(2, "RoomType");
							break;
						case 3:
							if (wireType == WireType.Varint) {
								this.OnlineUsers = reader.ReadInt32();
							} else throw new ProtobufException.InvalidWireType(3, "OnlineUsers");
							break;
						case 4:
							if (wireType == WireType.LengthDelimited) {
								if (this.RoomData == null) this.RoomData = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
								this.RoomData.Add(reader.ReadMessage(new BackendChannel.ClientInfoKVPair()));
							} else throw new ProtobufException.InvalidWireType(4, "RoomData");
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Must apply the same presence tests as Serialize. When a RoomInfo is nested in
			/// GetRoomsOutput, the length-delimited encoding writes this total before the room's
			/// bytes, so an extra or missing term would misplace every field that follows.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (_CachedSizeId == sizeCacheId) {
					return _CachedSize;
				}

				int size = 0;
				if (this.Id != null) {
					size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.Id);
				}

				if (this.RoomType != null) {
					size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.RoomType);
				}

				if (this.OnlineUsers != 0) {
					size += ProtoSize.GetTagSize(3) + ProtoSize.GetInt32Size(this.OnlineUsers);
				}

				// Each pair is a separate tag-4 entry, so the tag is counted once per pair, not
				// once per list.
				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (var resource in this.RoomData) {
						if (resource != null) {
							size += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(resource, sizeCacheId);
						}
					}
				}

				_CachedSizeId = sizeCacheId;
				_CachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Caller for the room listing. Set the public fields first; Call or CallAsync then copies
		/// them into a GetRoomsArgs. Subclasses decide through Convert how the raw GetRoomsOutput
		/// becomes the T handed back.
		/// </summary>
		public abstract class GetRoomsCall<T> {
			public BackendChannel Channel;
			/// <summary>
			/// CallAsync sets this flag and nothing in this class clears it, so one instance serves
			/// at most one asynchronous call.
			/// </summary>
			private bool inUse;
			private Callback<T> onSuccess;
			public string RoomType;
			public Dictionary<string, string> SearchCriteria;
			public int ResultLimit;
			public int ResultOffset;
			public bool OnlyDevRooms;

			public abstract T Convert(GetRoomsOutput output);

			/// <summary>
			/// Synchronous path: the channel's reply goes straight to Convert. No inUse check
			/// applies, so Call can be repeated on the same instance.
			/// </summary>
			public T Call() {
				// Call number 30 and the argument mapping are repeated in CallAsync below, and the
				// two copies must stay in step.
				return this.Convert(this.Channel.Call<GetRoomsArgs, GetRoomsOutput, PlayerIOError>(30, new GetRoomsArgs {
					RoomType = this.RoomType,
					SearchCriteria = Converter.Convert(this.SearchCriteria),
					ResultLimit = this.ResultLimit,
					ResultOffset = this.ResultOffset,
					OnlyDevRooms = this.OnlyDevRooms
				}));
			}

			/// <summary>
			/// The error callback goes straight to the channel. Success is routed through Success
			/// so the output can be converted before the caller's callback runs.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// A second CallAsync on the same instance throws before anything is sent, even
				// after the first call has finished.
				if (this.inUse) {
					throw new Exception("Caller already in use");
				}

				this.inUse = true;
				// onSuccess is stored before the request goes out, so it is already in place
				// whenever Success runs.
				this.onSuccess = onSuccess;
				this.Channel.Call<GetRoomsArgs, GetRoomsOutput, PlayerIOError>(30, new GetRoomsArgs {
					RoomType = this.RoomType,
					SearchCriteria = Converter.Convert(this.SearchCriteria),
					ResultLimit = this.ResultLimit,
					ResultOffset = this.ResultOffset,
					OnlyDevRooms = this.OnlyDevRooms
				}, new Callback<GetRoomsOutput>(this.Success), onError);
			}

			/// <summary>
			/// Convert runs even when no success callback was given, so anything a subclass's
			/// Convert does still happens.
			/// </summary>
			private void Success(GetRoomsOutput output) {
				T result = this.Convert(output);
				if (this.onSuccess != null) {
					this.onSuccess(result);
				}
			}
		}

		/// <summary>
		/// Request for call 40: the extended room id on tag 1, a new player count on tag 2 and a
		/// closed flag on tag 3.
		/// </summary>
		public class joinRoomArgs : IRespBase {
			private object _CachedSizeId;
			private int _CachedSize;
			private string _ExtendedRoomId;
			private int _NewPlayerCount = 0;
			private bool _Closed = false;

			/// <summary>
			/// The ExtendedRoomId of the room
			/// </summary>
			public string extendedRoomId {
				get { return this._ExtendedRoomId; }
				set { this._ExtendedRoomId = value; }
			}

			/// <summary>
			/// Set the amount of online users on the room
			/// </summary>
			public int newPlayerCount {
				get { return this._NewPlayerCount; }
				set { this._NewPlayerCount = value; }
			}

			/// <summary>
			/// Set if room is closed
			/// </summary>
			public bool closed {
				get { return this._Closed; }
				set { this._Closed = value; }
			}

			/// <summary>
			/// A player count of 0 and a closed flag of false are not written. On the wire, a count
			/// of 0 therefore cannot be told apart from no count at all.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
				if (this.extendedRoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.extendedRoomId);
				}

				if (this.newPlayerCount != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(this.newPlayerCount);
				}

				if (this.closed != false) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(this.closed);
				}
			}

			/// <summary>
			/// A wire-type mismatch throws with the field's number and name. For example, a
			/// length-delimited field 2 raises InvalidWireType(2, "NewPlayerCount").
			/// </summary>
			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								this.extendedRoomId = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(1, "ExtendedRoomId");
							break;
						case 2:
							if (wireType == WireType.Varint) {
								this.newPlayerCount = reader.ReadInt32();
							} else throw new ProtobufException.InvalidWireType(2, "NewPlayerCount");
							break;
						case 3:
							if (wireType == WireType.Varint) {
								this.closed = reader.ReadBool();
							} else throw new ProtobufException.InvalidWireType(3, "Closed");
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Example under protobuf rules: id "room1", count 0 and closed true. Field 1 takes a
			/// tag, a length and five bytes, 7 in all. Field 3 adds a tag and a bool byte, 2 more,
			/// giving 9 in total.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (_CachedSizeId == sizeCacheId) {
					return _CachedSize;
				}

				int size = 0;
				if (this.extendedRoomId != null) {
					size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.extendedRoomId);
				}

				if (this.newPlayerCount != 0) {
					size += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(this.newPlayerCount);
				}

				if (this.closed != false) {
					size += ProtoSize.GetTagSize(3) + ProtoSize.GetBoolSize(this.closed);
				}

				_CachedSizeId = sizeCacheId;
				_CachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Empty reply with no fields: Serialize writes nothing, Deserialize reads and discards
		/// every field, and the size is always 0.
		/// </summary>
		public class joinRoomOutput : IRespBase {
			#region IProtoBufBase Members
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
			}

			/// <summary>
			/// Reading every header through to the end is what consumes this message's body, even
			/// though nothing is kept.
			/// </summary>
			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			#endregion

			public int CalculateSize(object sizeCacheId) {
				if (this._CachedSizeId == sizeCacheId)
					return this._CachedSize;

				int size = 0;
				this._CachedSizeId = sizeCacheId;
				this._CachedSize = size;
				return size;
			}

			private object _CachedSizeId;
			private int _CachedSize;
		}

		/// <summary>
		/// Caller for call 40, whose reply carries no data. Call returns nothing, and the
		/// asynchronous success callback takes no arguments.
		/// </summary>
		public class joinRoomCall {
			public BackendChannel Channel;
			private bool inUse;
			private Callback onSuccess;
			public string ExtendedRoomId;
			public int NewPlayerCount;
			public bool Closed;

			/// <summary>
			/// The joinRoomOutput returned by the channel is discarded, since it holds no fields.
			/// </summary>
			public void Call() {
				this.Channel.Call<joinRoomArgs, joinRoomOutput, PlayerIOError>(40, new joinRoomArgs {
					extendedRoomId = this.ExtendedRoomId,
					newPlayerCount = this.NewPlayerCount,
					closed = this.Closed
				});
			}

			/// <summary>
			/// Same single-use guard as the room-listing caller: once inUse is set, any further
			/// CallAsync on this instance throws.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (this.inUse) {
					throw new Exception("Caller already in use");
				}

				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<joinRoomArgs, joinRoomOutput, PlayerIOError>(40, new joinRoomArgs {
					extendedRoomId = this.ExtendedRoomId,
					newPlayerCount = this.NewPlayerCount,
					closed = this.Closed
				}, new Callback<joinRoomOutput>(this.Success), onError);
			}

			/// <summary>
			/// The output is ignored. Success is signalled only by invoking the parameterless
			/// callback, if one was given.
			/// </summary>
			private void Success(joinRoomOutput output) {
				if (this.onSuccess != null) {
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Error report for call 50: four optional strings on tags 1 to 4 and repeated key/value
		/// extra data on tag 5.
		/// </summary>
		public class PlayerInsightEventArgs : IRespBase {
			private object _CachedSizeId;
			private int _CachedSize;
			private string _Source;
			private string _Error;
			private string _Details;
			private string _Stacktrace;
			private List<BackendChannel.ClientInfoKVPair> _ExtraData;

			/// <summary>
			/// Source of the error
			/// </summary>
			public string Source {
				get { return this._Source; }
				set { this._Source = value; }
			}

			/// <summary>
			/// The error
			/// </summary>
			public string Error {
				get { return this._Error; }
				set { this._Error = value; }
			}

			/// <summary>
			/// Details
			/// </summary>
			public string Details {
				get { return this._Details; }
				set { this._Details = value; }
			}

			/// <summary>
			/// Stacktrace
			/// </summary>
			public string Stacktrace {
				get { return this._Stacktrace; }
				set { this._Stacktrace = value; }
			}

			/// <summary>
			/// Extra data (optional)
			/// </summary>
			public List<BackendChannel.ClientInfoKVPair> ExtraData {
				get { return this._ExtraData; }
				set { this._ExtraData = value; }
			}

			/// <summary>
			/// Each null string is left out, so a report with only Error set costs just that field.
			/// Extra data goes out after all the strings, one tag-5 entry per non-null pair.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
				if (this.Source != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.Source);
				}

				if (this.Error != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(this.Error);
				}

				if (this.Details != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(this.Details);
				}

				if (this.Stacktrace != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(this.Stacktrace);
				}

				if (this.ExtraData != null && this.ExtraData.Count > 0) {
					foreach (var resource in this.ExtraData) {
						if (resource != null) {
							writer.WriteTag(5, WireType.LengthDelimited);
							writer.WriteMessage(resource, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Strings are read straight into the properties, and a later duplicate of a string tag
			/// overwrites the earlier value. ExtraData grows across repeated tag-5 entries.
			/// </summary>
			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								this.Source = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(1, "Source");
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								this.Error = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(2, "Error");
							break;
						case 3:
							if (wireType == WireType.LengthDelimited) {
								this.Details = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(3, "Details");
							break;
						case 4:
							if (wireType == WireType.LengthDelimited) {
								this.Stacktrace = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(4, "Stacktrace");
							break;
						case 5:
							if (wireType == WireType.LengthDelimited) {
								if (ExtraData == null) this.ExtraData = new List<BackendChannel.ClientInfoKVPair>();
								this.ExtraData.Add(reader.ReadMessage(new BackendChannel.ClientInfoKVPair()));
							} else throw new ProtobufException.InvalidWireType(5, "ExtraData");
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Uses the same null and empty-list tests as Serialize. Example: Error "x" alone takes
			/// a one-byte tag, a one-byte length and one byte of text, 3 bytes in total.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (_CachedSizeId == sizeCacheId) {
					return _CachedSize;
				}

				int size = 0;
				if (this.Source != null) {
					size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.Source);
				}

				if (this.Error != null) {
					size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.Error);
				}

				if (this.Details != null) {
					size += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(this.Details);
				}

				if (this.Stacktrace != null) {
					size += ProtoSize.GetTagSize(4) + ProtoSize.GetStringSize(this.Stacktrace);
				}

				if (this.ExtraData != null && this.ExtraData.Count > 0) {
					foreach (BackendChannel.ClientInfoKVPair resource in this.ExtraData) {
						if (resource != null) {
							size += ProtoSize.GetTagSize(5) + ProtoSize.GetMessageSize(resource, sizeCacheId);
						}
					}
				}

				_CachedSizeId = sizeCacheId;
				_CachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Empty reply to call 50, handled the same way as joinRoomOutput.
		/// </summary>
		public class PlayerInsightEventOutput : IRespBase {
			#region IProtoBufBase Members
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
			}

			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			#endregion

			public int CalculateSize(object sizeCacheId) {
				if (this._CachedSizeId == sizeCacheId)
					return this._CachedSize;

				int size = 0;
				this._CachedSizeId = sizeCacheId;
				this._CachedSize = size;
				return size;
			}

			private object _CachedSizeId;
			private int _CachedSize;
		}

		/// <summary>
		/// Caller that sends a PlayerInsightEventArgs built from its public fields. ExtraData is
		/// given as a dictionary and turned into key/value pairs by Converter.Convert before
		/// sending.
		/// </summary>
		public class PlayerInsightEventCall {
			public BackendChannel Channel;
			private bool inUse;
			private Callback onSuccess;
			public string Source;
			public string Error;
			public string Details;
			public string Stacktrace;
			public Dictionary<string, string> ExtraData;

			/// <summary>
			/// The reply has no content and is dropped; only the send matters.
			/// </summary>
			public void Call() {
				this.Channel.Call<PlayerInsightEventArgs, PlayerInsightEventOutput, PlayerIOError>(50, new PlayerInsightEventArgs {
					Source = this.Source,
					Error = this.Error,
					Details = this.Details,
					Stacktrace = this.Stacktrace,
					ExtraData = Converter.Convert(this.ExtraData)
				});
			}

			/// <summary>
			/// Only one asynchronous send is allowed per instance, because the inUse flag set here
			/// stays set.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (this.inUse) {
					throw new Exception("Caller already in use");
				}

				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<PlayerInsightEventArgs, PlayerInsightEventOutput, PlayerIOError>(50, new PlayerInsightEventArgs {
					Source = this.Source,
					Error = this.Error,
					Details = this.Details,
					Stacktrace = this.Stacktrace,
					ExtraData = Converter.Convert(this.ExtraData)
				}, new Callback<PlayerInsightEventOutput>(this.Success), onError);
			}

			private void Success(PlayerInsightEventOutput output) {
				if (this.onSuccess != null) {
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Request for call 53: the extended room id, a Visible value carried as an int32 rather
		/// than a bool, and room data pairs on tag 3.
		/// </summary>
		public class updateRoomArgs : IRespBase {
			private object _CachedSizeId;
			private int _CachedSize;
			private string _ExtendedRoomId;
			private int _Visible;
			private List<BackendChannel.ClientInfoKVPair> _RoomData;

			/// <summary>
			/// The ExtendedRoomId of the room
			/// </summary>
			public string ExtendedRoomId {
				get { return this._ExtendedRoomId; }
				set { this._ExtendedRoomId = value; }
			}

			/// <summary>
			/// Visibility of the room
			/// </summary>
			public int Visible {
				get { return this._Visible; }
				set { this._Visible = value; }
			}

			/// <summary>
			/// Room data
			/// </summary>
			public List<BackendChannel.ClientInfoKVPair> RoomData {
				get { return this._RoomData; }
				set { this._RoomData = value; }
			}

			/// <summary>
			/// A Visible of 0 is omitted like any other zero varint, so a reader sees 0 whether it
			/// was set to 0 or never set.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
				if (this.ExtendedRoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(this.ExtendedRoomId);
				}

				if (this.Visible != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(this.Visible);
				}

				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (var resource in this.RoomData) {
						if (resource != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(resource, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Field 2 accepts only varint encoding. Any other wire type throws rather than being
			/// skipped, so a sender that changes how Visible is encoded breaks this reader.
			/// </summary>
			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								this.ExtendedRoomId = reader.ReadString();
							} else throw new ProtobufException.InvalidWireType(1, "ExtendedRoomId");
							break;
						case 2:
							if (wireType == WireType.Varint) {
								this.Visible = reader.ReadInt32();
							} else throw new ProtobufException.InvalidWireType(2, "Visible");
							break;
						case 3:
							if (wireType == WireType.LengthDelimited) {
								if (this.RoomData == null) this.RoomData = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
								this.RoomData.Add(reader.ReadMessage(new BackendChannel.ClientInfoKVPair()));
							} else throw new ProtobufException.InvalidWireType(3, "RoomData");
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Mirrors the three presence tests in Serialize. For example, Visible 1 with no id and
			/// no data costs a one-byte tag plus a one-byte varint, 2 bytes.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (_CachedSizeId == sizeCacheId) {
					return _CachedSize;
				}

				int size = 0;
				if (this.ExtendedRoomId != null) {
					size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.ExtendedRoomId);
				}

				if (this.Visible != 0) {
					size += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(this.Visible);
				}

				if (this.RoomData != null && this.RoomData.Count > 0) {
					foreach (var resource in this.RoomData) {
						if (resource != null) {
							size += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(resource, sizeCacheId);
						}
					}
				}

				_CachedSizeId = sizeCacheId;
				_CachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Empty reply to call 53, with no fields.
		/// </summary>
		public class updateRoomOutput : IRespBase {
			#region IProtoBufBase Members
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
			}

			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}
			#endregion

			public int CalculateSize(object sizeCacheId) {
				if (this._CachedSizeId == sizeCacheId)
					return this._CachedSize;

				int size = 0;
				this._CachedSizeId = sizeCacheId;
				this._CachedSize = size;
				return size;
			}

			private object _CachedSizeId;
			private int _CachedSize;
		}

		/// <summary>
		/// Caller for call 53. RoomData is converted from the dictionary on every send, so changes
		/// made to the dictionary between sends are picked up.
		/// </summary>
		public class updateRoomCall {
			public BackendChannel Channel;
			private bool inUse;
			private Callback onSuccess;
			public string ExtendedRoomId;
			public int Visible;
			public Dictionary<string, string> RoomData;

			/// <summary>
			/// The reply carries no fields and is discarded.
			/// </summary>
			public void Call() {
				this.Channel.Call<updateRoomArgs, updateRoomOutput, PlayerIOError>(53, new updateRoomArgs {
					ExtendedRoomId = this.ExtendedRoomId,
					Visible = this.Visible,
					RoomData = Converter.Convert(this.RoomData)
				});
			}

			/// <summary>
			/// Same single-use guard as the other callers. Success reaches the caller through the
			/// parameterless callback in Success.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (this.inUse) {
					throw new Exception("Caller already in use");
				}

				this.inUse = true;
				this.onSuccess = onSuccess;
				this.Channel.Call<updateRoomArgs, updateRoomOutput, PlayerIOError>(53, new updateRoomArgs {
					ExtendedRoomId = this.ExtendedRoomId,
					Visible = this.Visible,
					RoomData = Converter.Convert(this.RoomData)
				}, new Callback<updateRoomOutput>(this.Success), onError);
			}

			private void Success(updateRoomOutput output) {
				if (this.onSuccess != null) {
					this.onSuccess();
				}
			}
		}

		/// <summary>
		/// Request that carries objects on repeated tag 1, each as a nested NewBigDBObject message,
		/// and a LoadExisting flag on tag 2.
		/// </summary>
		public class liveQueryArgs : IRespBase {
			private object _CachedSizeId;
			private int _CachedSize;
			private List<PlayerIOChannel.NewBigDBObject> _Objects = null;
			private bool _LoadExisting = false;

			/// <summary>
			/// The LiveQueryObjects to add, replace or remove.
			/// </summary>
			public List<PlayerIOChannel.NewBigDBObject> Objects {
				get { return this._Objects; }
				set { this._Objects = value; }
			}

			/// <summary>
			/// Whether existing objects are loaded.
			/// </summary>
			public bool LoadExisting {
				get { return this._LoadExisting; }
				set { this._LoadExisting = value; }
			}

			/// <summary>
			/// Objects are written before LoadExisting, in tag order. A null object in the list is
			/// skipped rather than written as an empty entry.
			/// </summary>
			public void Serialize(ProtoWriter writer, object sizeCacheId) {
				if (this.Objects != null && this.Objects.Count > 0) {
					foreach (var resource in this.Objects) {
						if (resource != null) {
							writer.WriteTag(1, WireType.LengthDelimited);
							writer.WriteMessage(resource, sizeCacheId);
						}
					}
				}

				if (this.LoadExisting != false) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(this.LoadExisting);
				}
			}

			/// <summary>
			/// Each tag-1 entry becomes a new NewBigDBObject read from its own length-delimited
			/// slice and is added in arrival order.
			/// </summary>
			public void Deserialize(ProtoReader reader) {
				int fieldNumber;

				WireType wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType)) {
					switch (fieldNumber) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								if (this.Objects == null) this.Objects = new System.Collections.Generic.List<PlayerIOChannel.NewBigDBObject>();
								this.Objects.Add(reader.ReadMessage(new PlayerIOChannel.NewBigDBObject()));
							} else throw new ProtobufException.InvalidWireType(1, "Objects");
							break;
						case 2:
							if (wireType == WireType.Varint) {
								this.LoadExisting = reader.ReadBool();
							} else throw new ProtobufException.InvalidWireType(2, "LoadExisting");
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Nested object sizes use the same token, so calling this again in the same pass
			/// reuses each object's cached size instead of recounting it.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (_CachedSizeId == sizeCacheId) {
					return _CachedSize;
				}

				int size = 0;
				if (this.Objects != null && this.Objects.Count > 0) {
					foreach (var resource in this.Objects) {
						if (resource != null) {
							size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(resource, sizeCacheId);
						}
					}
				}

				// LoadExisting true adds a one-byte tag and a one-byte bool value, 2 bytes; false
				// adds nothing.
				if (this.LoadExisting != false) {
					size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.LoadExisting);
				}

				_CachedSizeId = sizeCacheId;
				_CachedSize = size;
				return size;
			}
		}
	}
}
