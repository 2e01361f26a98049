/*
 * Holds the wire messages and call wrappers for the game-request and achievement remote calls on
 * BackendChannel. A caller subclass fills public fields, then Call or CallAsync builds an Input
 * message from them and passes it to Channel.Call with a fixed call number. The reply Output is
 * handed to the subclass's Convert, which produces T. Serialize methods in this file write a field
 * only when it is non-null, non-zero or true, and Deserialize reads until the headers run out,
 * skipping unknown field numbers and throwing on a wrong wire type. CalculateSize caches its
 * result per sizeCacheId object, and the same id is passed down to nested messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PlayerIOClient.Internal {
  #region Achievement Messages
	public abstract partial class BackendChannel {
		#region Caller
		public partial class GameRequestMessage : IProtoMessage {
			#region Non-Inspected Deserialization Garbage
			/// <summary>
			/// Returns the encoded byte count, cached against sizeCacheId. The ids are compared by
			/// reference, so only the very same id object hits the cache. Each field adds a single
			/// tag byte (the "1 +") because field numbers below 16 fit their tag in one varint
			/// byte.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				// A field changed after a measurement is only counted again under a different id
				// object; reusing the old id returns the stale total.
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				// A null Id adds nothing, but an empty non-null string still adds its tag byte
				// plus whatever GetStringSize counts for it.
				if (null != Id)
					size += 1 + ProtoSize.GetStringSize (Id);

				if (null != Type)
					size += 1 + ProtoSize.GetStringSize (Type);

				if (null != SenderUserId)
					size += 1 + ProtoSize.GetStringSize (SenderUserId);

				// A zero Created timestamp adds nothing, following the protobuf habit of not
				// sending default scalars.
				if (0L != Created)
					size += 1 + ProtoSize.GetInt64Size (Created);

				// Data is repeated, so each non-null entry pays its own tag byte plus its nested
				// size. Three entries add three tag bytes, and null entries are passed over.
				if (null != Data && 0 < Data.Count) {
					foreach (var value in Data) {
						// The nested size is measured with the same sizeCacheId, so a message that
						// was measured once under this id is not walked again.
						if (null != value)
							size += 1 + ProtoSize.GetMessageSize (value, sizeCacheId);
					}
				}

				// The cache is written only after the whole sum succeeds, so an exception thrown
				// mid-count leaves the previous id and size untouched.
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Wraps remote call 244. It sends PlayCodes in an GameRequestsRefreshInput request and passes the
		/// GameRequestsRefreshOutput reply to Convert, which each subclass supplies.
		/// </summary>
		public abstract class GameRequestsRefreshCaller<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.BackendChannel Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			/// <summary>
			/// Holds the application's success callback from CallAsync until the channel replies
			/// through success.
			/// </summary>
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.BackendChannel.GameRequestsRefreshOutput output);

			#endregion

			#region Methods for synchronous call
			/// <summary>
			/// Read when Call or CallAsync builds the request, so it must be set beforehand. The
			/// list reference itself is placed in the request, not a copy made here.
			/// </summary>
			public List<String> PlayCodes;

			// Execution method:
			public T Call () {
				// The synchronous path sends call 244 and converts the reply straight away. It
				// does not look at or set inUse, so Call can be repeated on one instance.
				return (Convert (this.Channel.Call <BackendChannel.GameRequestsRefreshInput, BackendChannel.GameRequestsRefreshOutput, PlayerIOError> (244, new BackendChannel.GameRequestsRefreshInput {
					  PlayCodes = PlayCodes
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.BackendChannel.GameRequestsRefreshOutput output) {
				// Convert runs before the null check, so a reply is converted even when CallAsync
				// was given no success callback.
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Nothing in this class sets inUse back to false. Each instance therefore accepts
				// one CallAsync, and any later one throws.
				if (!this.inUse) {
					this.inUse = true;
					// Stored before the channel call because success reads this field when the
					// reply comes back.
					this.onSuccess = onSuccess;
					// onError goes straight to the channel, so failures never pass through
					// Convert. success is the private method above, which converts the reply and
					// forwards it.
					this.Channel.Call <BackendChannel.GameRequestsRefreshInput, BackendChannel.GameRequestsRefreshOutput, PlayerIOError> (244, new BackendChannel.GameRequestsRefreshInput {
					  PlayCodes = PlayCodes
					}, success, onError);
				} else {
					// This exception is thrown to whoever called CallAsync; it is not reported
					// through onError.
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected GameRequestsRefreshCaller () {}
		}
		/// <summary>
		/// Request for call 247. Every non-null string in RequestIds goes out as its own entry of
		/// repeated string field 1.
		/// </summary>
		public class GameRequestsDeleteInput : IProtoMessage {
			#region Attributes
			/// <summary>
			/// The id object that cachedSize belongs to. It starts as null until CalculateSize
			/// first stores one.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private List<String> _RequestIds;
			public List<String> RequestIds {
				get {return (this._RequestIds); }
				set {this._RequestIds = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			/// <summary>
			/// Writes a tag and a string for each non-null id. For example, ["a", null, "b"] yields
			/// two field 1 entries. A null list and an empty list both write nothing, so a reader
			/// cannot tell them apart.
			/// </summary>
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != RequestIds && 0 < RequestIds.Count) {
					foreach (var value in RequestIds) {
						if (null != value) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteString (value);
						}
					}
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				// Loops until ReadHeader reports no more fields. Unknown field numbers are
				// skipped, so they do not stop decoding.
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							// Field 1 must arrive length-delimited; any other wire type is
							// rejected with the field name.
							throw (new ProtobufException.InvalidWireType (1, "RequestIds"));
						case WireType.LengthDelimited:
							// The list is created only when the first id arrives. A message with
							// no field 1 therefore leaves RequestIds null rather than empty, and
							// ids are appended onto a list that was already set.
							if (null == this.RequestIds)
								this.RequestIds = new List<String> ();
							RequestIds.Add (reader.ReadString ());
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// Counts exactly the entries Serialize writes: tag plus string for each non-null id.
			/// The two methods must change together, or the declared size and the written bytes
			/// drift apart.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (null != RequestIds && 0 < RequestIds.Count) {
					foreach (var value in RequestIds) {
						// GetTagSize(1) is one byte here, the same as the literal 1 used in the
						// other classes.
						if (null != value)
							size += ProtoSize.GetTagSize (1) + ProtoSize.GetStringSize (value);
					}
				}

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Reply for call 247: repeated nested GameRequestMessage messages in field 1, and a boolean in
		/// field 2.
		/// </summary>
		public class GameRequestsDeleteOutput : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private List<BackendChannel.GameRequestMessage> _Requests;
			private Boolean _MoreRequestsWaiting;
			public List<BackendChannel.GameRequestMessage> Requests {
				get {return (this._Requests); }
				set {this._Requests = value; }
			}
			public Boolean MoreRequestsWaiting {
				get {return (this._MoreRequestsWaiting); }
				set {this._MoreRequestsWaiting = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			/// <summary>
			/// Nested requests are written with the same sizeCacheId that CalculateSize took, so
			/// WriteMessage gets the id under which their sizes were cached.
			/// </summary>
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != Requests && 0 < Requests.Count) {
					foreach (var value in Requests) {
						if (null != value) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteMessage (value, sizeCacheId);
						}
					}
				}
				// False is not written, so a reader that sees no field 2 keeps the default false.
				// Only true costs bytes: a tag of (2 << 3) | 0 = 16, which is one byte, plus the
				// bool.
				if (false != MoreRequestsWaiting) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteBool (MoreRequestsWaiting);
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "Requests"));
						case WireType.LengthDelimited:
							// Created lazily, so a reply without any field 1 leaves Requests null.
							// Code reading Requests must handle null as well as empty.
							if (null == this.Requests)
								this.Requests = new List<BackendChannel.GameRequestMessage> ();
							// Each repeated field 1 entry is decoded into a new GameRequestMessage and
							// appended, so entries keep their wire order.
							Requests.Add (reader.ReadMessage <GameRequestMessage> (new BackendChannel.GameRequestMessage ()));
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							// A bool sent with any wire type other than Varint is rejected rather
							// than guessed at.
							throw (new ProtobufException.InvalidWireType (2, "MoreRequestsWaiting"));
						case WireType.Varint:
							// If field 2 appears more than once, the last value read wins.
							MoreRequestsWaiting = reader.ReadBool ();
							break;
						}
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				// Sums tag plus nested size for each non-null request, passing the shared id down
				// so each GameRequestMessage uses its own cache.
				if (null != Requests && 0 < Requests.Count) {
					foreach (var value in Requests) {
						if (null != value)
							size += ProtoSize.GetTagSize (1) + ProtoSize.GetMessageSize (value, sizeCacheId);
					}
				}
				// Mirrors the check in Serialize, so a false flag contributes zero bytes to the
				// total.
				if (false != MoreRequestsWaiting)
					size += ProtoSize.GetTagSize (2) + ProtoSize.GetBoolSize (MoreRequestsWaiting);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Wraps remote call 247. It sends RequestIds in an GameRequestsDeleteInput request and converts the
		/// GameRequestsDeleteOutput reply.
		/// </summary>
		public abstract class GameRequestsDeleteCaller<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.BackendChannel Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			/// <summary>
			/// Keeps the success callback from CallAsync until success runs with the reply.
			/// </summary>
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.BackendChannel.GameRequestsDeleteOutput output);

			#endregion

			#region Methods for synchronous call
			/// <summary>
			/// Set before calling. The reference is placed into GameRequestsDeleteInput as is, and
			/// a null list leads to a request with no field 1 entries.
			/// </summary>
			public List<String> RequestIds;

			// Execution method:
			public T Call () {
				// Sends call 247 and returns Convert's result. It does not touch inUse.
				return (Convert (this.Channel.Call <BackendChannel.GameRequestsDeleteInput, BackendChannel.GameRequestsDeleteOutput, PlayerIOError> (247, new BackendChannel.GameRequestsDeleteInput {
					  RequestIds = RequestIds
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.BackendChannel.GameRequestsDeleteOutput output) {
				// The reply is converted even if no success callback was supplied.
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Once inUse is set it stays set, so a second asynchronous call on this instance
				// throws instead of replacing the pending callback.
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					// Errors reach onError directly from the channel; only successful replies go
					// through success and Convert.
					this.Channel.Call <BackendChannel.GameRequestsDeleteInput, BackendChannel.GameRequestsDeleteOutput, PlayerIOError> (247, new BackendChannel.GameRequestsDeleteInput {
					  RequestIds = RequestIds
					}, success, onError);
				} else {
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected GameRequestsDeleteCaller () {}
		}
		/// <summary>
		/// Request for call 271, carrying LastVersion in field 1. A null LastVersion writes
		/// nothing, while an empty string still writes a tag and a zero length, so the two differ
		/// on the wire.
		/// </summary>
		public class AchievementsRefreshInput : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _LastVersion;
			public String LastVersion {
				get {return (this._LastVersion); }
				set {this._LastVersion = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (LastVersion != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (LastVersion);
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "LastVersion"));
						case WireType.LengthDelimited:
							// If field 1 appears more than once, the later string replaces the
							// earlier one.
							LastVersion = reader.ReadString ();
							break;
						}
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				// Counts the tag byte plus the string only when LastVersion is non-null, the same
				// condition Serialize uses.
				if (LastVersion != null)
					size += 1 + ProtoSize.GetStringSize (LastVersion);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Reply for call 271: a string in field 1 and repeated Achievement entries in field 2.
		/// </summary>
		public class AchievementsRefreshOutput : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _Version;
			private List<BackendChannel.Achievement> _Achievements;
			public String Version {
				get {return (this._Version); }
				set {this._Version = value; }
			}
			public List<BackendChannel.Achievement> Achievements {
				get {return (this._Achievements); }
				set {this._Achievements = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (Version != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (Version);
				}
				if (null != Achievements && 0 < Achievements.Count) {
					foreach (var value in Achievements) {
						if (null != value) {
							writer.WriteTag (2, WireType.LengthDelimited);
							writer.WriteMessage (value, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "Version"));
						case WireType.LengthDelimited:
							// A repeated Version field keeps the last value read.
							Version = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Achievements"));
						case WireType.LengthDelimited:
							// The list is made only on the first achievement, so a reply whose
							// Achievements is null simply carried no field 2.
							if (null == this.Achievements)
								this.Achievements = new List<BackendChannel.Achievement> ();
							// Each field 2 entry is decoded into a new Achievement and appended in
							// arrival order.
							Achievements.Add (reader.ReadMessage <Achievement> (new BackendChannel.Achievement ()));
							break;
						}
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (Version != null)
					size += 1 + ProtoSize.GetStringSize (Version);

				// Each non-null achievement adds one tag byte plus its nested size under the
				// shared id.
				if (null != Achievements && 0 < Achievements.Count) {
					foreach (var value in Achievements) {
						if (null != value)
							size += 1 + ProtoSize.GetMessageSize (value, sizeCacheId);
					}
				}

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// One achievement record: four strings in fields 1 to 4, two unsigned progress counters in
		/// fields 5 and 6, and a signed 64-bit LastUpdated in field 7. Null strings and zero
		/// numbers are not sent. For example, ProgressGoal 10 with Progress 0 writes field 5 but
		/// not field 6, and the reader sees Progress as 0.
		/// </summary>
		public class Achievement : IProtoMessage {
			#region Attributes
			/// <summary>
			/// Identifies the measurement that cachedSize belongs to; reference equality is used
			/// when comparing.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private String _Identifier;
			private String _Title;
			private String _Description;
			private String _ImageUrl;
			private UInt32 _ProgressGoal;
			private UInt32 _Progress;
			private Int64 _LastUpdated;
			public String Identifier {
				get {return (this._Identifier); }
				set {this._Identifier = value; }
			}
			public String Title {
				get {return (this._Title); }
				set {this._Title = value; }
			}
			public String Description {
				get {return (this._Description); }
				set {this._Description = value; }
			}
			public String ImageUrl {
				get {return (this._ImageUrl); }
				set {this._ImageUrl = value; }
			}
			public UInt32 ProgressGoal {
				get {return (this._ProgressGoal); }
				set {this._ProgressGoal = value; }
			}
			public UInt32 Progress {
				get {return (this._Progress); }
				set {this._Progress = value; }
			}
			public Int64 LastUpdated {
				get {return (this._LastUpdated); }
				set {this._LastUpdated = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (Identifier != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (Identifier);
				}
				if (Title != null) {
					writer.WriteTag (2, WireType.LengthDelimited);
					writer.WriteString (Title);
				}
				if (null != Description) {
					writer.WriteTag (3, WireType.LengthDelimited);
					writer.WriteString (Description);
				}
				if (null != ImageUrl) {
					writer.WriteTag (4, WireType.LengthDelimited);
					writer.WriteString (ImageUrl);
				}
				// ProgressGoal and Progress are unsigned and go out as UInt32 varints, so a zero
				// goal and an unsent goal read back the same.
				if (0U != ProgressGoal) {
					writer.WriteTag (5, WireType.Varint);
					writer.WriteUInt32 (ProgressGoal);
				}
				if (0U != Progress) {
					writer.WriteTag (6, WireType.Varint);
					writer.WriteUInt32 (Progress);
				}
				// LastUpdated is written as an Int64 varint and skipped only when it is exactly
				// zero.
				if (0L != LastUpdated) {
					writer.WriteTag (7, WireType.Varint);
					writer.WriteInt64 (LastUpdated);
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				// Fields may arrive in any order. Each known number sets its property, and a
				// repeated number overwrites the earlier value.
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "Identifier"));
						case WireType.LengthDelimited:
							Identifier = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Title"));
						case WireType.LengthDelimited:
							Title = reader.ReadString ();
							break;
						}
						break;
					case 3:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (3, "Description"));
						case WireType.LengthDelimited:
							Description = reader.ReadString ();
							break;
						}
						break;
					case 4:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (4, "ImageUrl"));
						case WireType.LengthDelimited:
							ImageUrl = reader.ReadString ();
							break;
						}
						break;
					case 5:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (5, "ProgressGoal"));
						case WireType.Varint:
							// Read as unsigned to match WriteUInt32 on the sending side; a
							// non-varint wire type throws before anything is read.
							ProgressGoal = reader.ReadUInt32 ();
							break;
						}
						break;
					case 6:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (6, "Progress"));
						case WireType.Varint:
							Progress = reader.ReadUInt32 ();
							break;
						}
						break;
					case 7:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (7, "LastUpdated"));
						case WireType.Varint:
							// Read as Int64, the counterpart of WriteInt64 in Serialize.
							LastUpdated = reader.ReadInt64 ();
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// The seven checks mirror Serialize one for one. The tag is always one byte because
			/// fields 1 to 7 fit: for example, field 7 as a varint is (7 &lt;&lt; 3) | 0 = 56, and
			/// field 4 as length-delimited is (4 &lt;&lt; 3) | 2 = 34.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (Identifier != null)
					size += 1 + ProtoSize.GetStringSize (Identifier);

				if (Title != null)
					size += 1 + ProtoSize.GetStringSize (Title);

				if (null != Description)
					size += 1 + ProtoSize.GetStringSize (Description);

				if (null != ImageUrl)
					size += 1 + ProtoSize.GetStringSize (ImageUrl);

				// Zero counters add nothing, matching their omission in Serialize.
				if (0U != ProgressGoal)
					size += 1 + ProtoSize.GetUInt32Size (ProgressGoal);

				if (0U != Progress)
					size += 1 + ProtoSize.GetUInt32Size (Progress);

				if (0L != LastUpdated)
					size += 1 + ProtoSize.GetInt64Size (LastUpdated);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Wraps remote call 271. It sends LastVersion in an AchievementsRefreshInput request and converts the
		/// AchievementsRefreshOutput reply.
		/// </summary>
		public abstract class AchievementsRefreshCaller<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.BackendChannel Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			/// <summary>
			/// Holds the callback passed to CallAsync for use when call 271's reply arrives.
			/// </summary>
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.BackendChannel.AchievementsRefreshOutput output);

			#endregion

			#region Methods for synchronous call
			/// <summary>
			/// Copied into the request's LastVersion. Null leaves field 1 out of the request
			/// entirely.
			/// </summary>
			public String LastVersion;

			// Execution method:
			public T Call () {
				// Sends call 271 synchronously and converts the AchievementsRefreshOutput, without
				// checking or setting inUse.
				return (Convert (this.Channel.Call <BackendChannel.AchievementsRefreshInput, BackendChannel.AchievementsRefreshOutput, PlayerIOError> (271, new BackendChannel.AchievementsRefreshInput {
					  LastVersion = LastVersion
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.BackendChannel.AchievementsRefreshOutput output) {
				// Convert runs on every reply, whether or not a success callback was supplied.
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// The flag stays true after the first call, so this instance handles only one
				// asynchronous refresh.
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					// The error callback is passed through unchanged, and success wraps Convert
					// for the result.
					this.Channel.Call <BackendChannel.AchievementsRefreshInput, BackendChannel.AchievementsRefreshOutput, PlayerIOError> (271, new BackendChannel.AchievementsRefreshInput {
					  LastVersion = LastVersion
					}, success, onError);
				} else {
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected AchievementsRefreshCaller () {}
		}
		/// <summary>
		/// Request for call 274. Each non-null user id becomes one entry of repeated string field
		/// 1, and null ids are dropped before sending.
		/// </summary>
		public class AchievementsLoadInput : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private List<String> _UserIds;
			public List<String> UserIds {
				get {return (this._UserIds); }
				set {this._UserIds = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != UserIds && 0 < UserIds.Count) {
					// Ids are written in list order, one tag each, so n non-null ids produce n
					// field 1 entries.
					foreach (var value in UserIds) {
						if (null != value) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteString (value);
						}
					}
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "UserIds"));
						case WireType.LengthDelimited:
							// Created on the first id, so a message without field 1 leaves UserIds
							// null.
							if (null == this.UserIds)
								this.UserIds = new List<String> ();
							UserIds.Add (reader.ReadString ());
							break;
						}
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				// The tag byte plus the string is counted per non-null id, mirroring Serialize.
				if (null != UserIds && 0 < UserIds.Count) {
					foreach (var value in UserIds) {
						if (null != value)
							size += ProtoSize.GetTagSize (1) + ProtoSize.GetStringSize (value);
					}
				}

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Reply for call 274: one nested PlayerAchievement per entry, in repeated field 1.
		/// </summary>
		public class AchievementsLoadOutput : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private List<BackendChannel.PlayerAchievement> _UserAchievements;
			public List<BackendChannel.PlayerAchievement> UserAchievements {
				get {return (this._UserAchievements); }
				set {this._UserAchievements = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != UserAchievements && 0 < UserAchievements.Count) {
					// Each non-null PlayerAchievement is written as a nested field 1 message under
					// the shared sizeCacheId.
					foreach (var value in UserAchievements) {
						if (null != value) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteMessage (value, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "UserAchievements"));
						case WireType.LengthDelimited:
							// Null until the first entry arrives, so an empty reply leaves
							// UserAchievements null rather than an empty list.
							if (null == this.UserAchievements)
								this.UserAchievements = new List<BackendChannel.PlayerAchievement> ();
							// Each field 1 entry becomes a fresh PlayerAchievement, appended in
							// arrival order, so the results follow the wire order.
							UserAchievements.Add (reader.ReadMessage <PlayerAchievement> (new BackendChannel.PlayerAchievement ()));
							break;
						}
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				// Each non-null entry costs its tag plus its nested size, and each entry keeps its
				// own cache under the shared id.
				if (null != UserAchievements && 0 < UserAchievements.Count) {
					foreach (var value in UserAchievements) {
						if (null != value)
							size += ProtoSize.GetTagSize (1) + ProtoSize.GetMessageSize (value, sizeCacheId);
					}
				}

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// One user's entry: the user id in field 1 and repeated Achievement achievements in
		/// field 2.
		/// </summary>
		public class PlayerAchievement : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _UserId;
			private List<BackendChannel.Achievement> _Achievements;
			public String UserId {
				get {return (this._UserId); }
				set {this._UserId = value; }
			}
			public List<BackendChannel.Achievement> Achievements {
				get {return (this._Achievements); }
				set {this._Achievements = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (UserId != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (UserId);
				}
				// Each non-null achievement becomes one field 2 entry, in list order.
				if (null != Achievements && 0 < Achievements.Count) {
					foreach (var value in Achievements) {
						if (null != value) {
							writer.WriteTag (2, WireType.LengthDelimited);
							writer.WriteMessage (value, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "UserId"));
						case WireType.LengthDelimited:
							// A repeated UserId field keeps the last value.
							UserId = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Achievements"));
						case WireType.LengthDelimited:
							// Created on the first field 2 entry, so a user with no achievements
							// ends with a null list.
							if (null == this.Achievements)
								this.Achievements = new List<BackendChannel.Achievement> ();
							Achievements.Add (reader.ReadMessage <Achievement> (new BackendChannel.Achievement ()));
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// Nested sizes use the same sizeCacheId, so each Achievement is measured only once
			/// for each id.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (UserId != null)
					size += 1 + ProtoSize.GetStringSize (UserId);

				// Each non-null achievement adds one tag byte plus its nested size.
				if (null != Achievements && 0 < Achievements.Count) {
					foreach (var value in Achievements) {
						if (null != value)
							size += 1 + ProtoSize.GetMessageSize (value, sizeCacheId);
					}
				}

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Wraps remote call 274. It sends UserIds in an AchievementsLoadInput request and converts the
		/// AchievementsLoadOutput reply.
		/// </summary>
		public abstract class AchievementsLoadCaller<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.BackendChannel Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			/// <summary>
			/// Holds the success callback for the pending call 274.
			/// </summary>
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.BackendChannel.AchievementsLoadOutput output);

			#endregion

			#region Methods for synchronous call
			/// <summary>
			/// Placed by reference into AchievementsLoadInput when the request is built, so it must
			/// be filled before calling.
			/// </summary>
			public List<String> UserIds;

			// Execution method:
			public T Call () {
				// Sends call 274 synchronously and returns Convert's result, leaving inUse
				// untouched.
				return (Convert (this.Channel.Call <BackendChannel.AchievementsLoadInput, BackendChannel.AchievementsLoadOutput, PlayerIOError> (274, new BackendChannel.AchievementsLoadInput {
					  UserIds = UserIds
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.BackendChannel.AchievementsLoadOutput output) {
				// The reply is converted before the callback check, so Convert runs even without a
				// callback.
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Once inUse is set nothing clears it, so any second CallAsync on this instance
				// throws.
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					// Failures go to onError directly from the channel and skip Convert.
					this.Channel.Call <BackendChannel.AchievementsLoadInput, BackendChannel.AchievementsLoadOutput, PlayerIOError> (274, new BackendChannel.AchievementsLoadInput {
					  UserIds = UserIds
					}, success, onError);
				} else {
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected AchievementsLoadCaller () {}
		}
		/// <summary>
		/// Request pairing AchievementId in field 1 with Progress in field 2. Unlike Achievement,
		/// Progress here is a signed Int32, written with WriteInt32 and read back with ReadInt32. A
		/// zero Progress is not sent, so a reader cannot tell zero from unset.
		/// </summary>
		public class AchievementsProgressSetInput : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _AchievementId;
			private Int32 _Progress;
			public String AchievementId {
				get {return (this._AchievementId); }
				set {this._AchievementId = value; }
			}
			public Int32 Progress {
				get {return (this._Progress); }
				set {this._Progress = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (AchievementId != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (AchievementId);
				}
				// Only a non-zero value is written. Negative values pass this check and are
				// written as well.
				if (0 != Progress) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteInt32 (Progress);
				}
			}
			public void Deserialize (ProtoReader reader) {
				int fieldNumber;
				WireType fieldType;
				while (reader.ReadHeader (out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
					default:
						reader.Skip (fieldNumber, fieldType);
						break;
					case 1:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (1, "AchievementId"));
						case WireType.LengthDelimited:
							AchievementId = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Progress"));
						case WireType.Varint:
							// Read as signed, matching WriteInt32 in Serialize.
							Progress = reader.ReadInt32 ();
							break;
						}
						break;
					}
				}
			}
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				// Size check for AchievementId, using the same non-null condition as Serialize.
				if (AchievementId != null)
					size += 1 + ProtoSize.GetStringSize (AchievementId);

				// A zero Progress adds nothing, exactly as Serialize skips it.
				if (0 != Progress)
					size += 1 + ProtoSize.GetInt32Size (Progress);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		public partial class AchievementsProgressSetOutput : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private BackendChannel.Achievement _Achievement;
			private Boolean _CompletedNow;
			public BackendChannel.Achievement Achievement {
				get {return (this._Achievement); }
				set {this._Achievement = value; }
			}
			public Boolean CompletedNow {
				get {return (this._CompletedNow); }
				set {this._CompletedNow = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			/// <summary>
			/// The nested Achievement is written as field 1 only when present, and sizeCacheId is
			/// passed down so its cached size under this id is used.
			/// </summary>
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (Achievement != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteMessage (Achievement, sizeCacheId);
				}
				// False is left out, just as false is left out in GameRequestsDeleteOutput.
				if (false != CompletedNow) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteBool (CompletedNow);
				}
			}
			#endregion
		}
		#endregion
	}
  #endregion
}
