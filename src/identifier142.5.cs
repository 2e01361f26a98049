using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PlayerIOClient.Internal {
  #region Achievement Messages
	public abstract partial class identifier142 {
		#region Caller
		public partial class identifier499 : IProtoMessage {
			#region Non-Inspected Deserialization Garbage
			/// <summary>
			/// The result is cached per sizeCacheId, so a second call with the same id returns the
			/// stored size even if fields changed in between. Callers must pass a fresh id after
			/// any edit.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (null != Id)
					size += 1 + ProtoSize.GetStringSize (Id);

				if (null != Type)
					size += 1 + ProtoSize.GetStringSize (Type);

				if (null != SenderUserId)
					size += 1 + ProtoSize.GetStringSize (SenderUserId);

				if (0L != Created)
					size += 1 + ProtoSize.GetInt64Size (Created);

				// Null entries in the list are skipped here and also when writing, so the computed
				// size still matches the bytes that are written.
				if (null != Data && 0 < Data.Count) {
					foreach (var value in Data) {
						if (null != value)
							size += 1 + ProtoSize.GetMessageSize (value, sizeCacheId);
					}
				}

				// The id and the size are stored together. A later call with the same id reuses
				// this size, and nested messages are sized with the same id.
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Wraps remote call 244. It sends PlayCodes in an identifier493 request and passes the
		/// identifier495 reply to Convert, which each subclass supplies.
		/// </summary>
		public abstract class identifier505<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.identifier142 Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			/// <summary>
			/// This holds the application's callback between CallAsync and the reply, because
			/// success only receives the decoded message.
			/// </summary>
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.identifier142.identifier495 output);

			#endregion

			#region Methods for synchronous call
			public List<String> PlayCodes;

			// Execution method:
			public T Call () {
				// The synchronous path runs the channel call and converts the reply in one step,
				// and it does not check or set inUse.
				return (Convert (this.Channel.Call <identifier142.identifier493, identifier142.identifier495, PlayerIOError> (244, new identifier142.identifier493 {
					  PlayCodes = PlayCodes
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.identifier142.identifier495 output) {
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Once inUse is set, this code never clears it, so each instance accepts only one
				// asynchronous call. A second call throws.
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					// The private success method is passed instead of onSuccess so that the reply
					// goes through Convert first. onError goes straight to the channel.
					this.Channel.Call <identifier142.identifier493, identifier142.identifier495, PlayerIOError> (244, new identifier142.identifier493 {
					  PlayCodes = PlayCodes
					}, success, onError);
				} else {
					// Callers must create a new instance for each asynchronous call.
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected identifier505 () {}
		}
		/// <summary>
		/// Request for call 247: the list of request ids to send. The list is written as repeated
		/// field 1, with one tag per string.
		/// </summary>
		public class identifier506 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private List<String> _RequestIds;
			public List<String> identifier507 {
				get {return (this._RequestIds); }
				set {this._RequestIds = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			/// <summary>
			/// Nothing is written for a null or empty list, so on the wire it looks the same as an
			/// omitted field.
			/// </summary>
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != identifier507 && 0 < identifier507.Count) {
					foreach (var value in identifier507) {
						if (null != value) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteString (value);
						}
					}
				}
			}
			/// <summary>
			/// Unknown field numbers are skipped so that newer replies still decode. A known field
			/// with the wrong wire type throws instead.
			/// </summary>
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
							throw (new ProtobufException.InvalidWireType (1, "RequestIds"));
						case WireType.LengthDelimited:
							// The list is created on the first occurrence, so a message without
							// field 1 leaves the property null rather than an empty list.
							if (null == this.identifier507)
								this.identifier507 = new List<String> ();
							identifier507.Add (reader.ReadString ());
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// Each string costs its tag size plus GetStringSize. For example, 3 ids add 3 tag
			/// sizes on top of the string sizes.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (null != identifier507 && 0 < identifier507.Count) {
					foreach (var value in identifier507) {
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
		/// Reply for call 247: repeated nested identifier499 messages in field 1, and a boolean in
		/// field 2.
		/// </summary>
		public class identifier508 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier142.identifier499> _Requests;
			private Boolean _MoreRequestsWaiting;
			public List<identifier142.identifier499> identifier509 {
				get {return (this._Requests); }
				set {this._Requests = value; }
			}
			public Boolean identifier510 {
				get {return (this._MoreRequestsWaiting); }
				set {this._MoreRequestsWaiting = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			/// <summary>
			/// Nested messages are written with the same sizeCacheId, so they can reuse the sizes
			/// cached while sizing this message.
			/// </summary>
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != identifier509 && 0 < identifier509.Count) {
					foreach (var value in identifier509) {
						if (null != value) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteMessage (value, sizeCacheId);
						}
					}
				}
				// False is not written, and a decoder reading no field 2 leaves the default, which
				// is also false.
				if (false != identifier510) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteBool (identifier510);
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
							if (null == this.identifier509)
								this.identifier509 = new List<identifier142.identifier499> ();
							// Each repeated field 1 entry is decoded into a new identifier499 and
							// appended, so entries keep their wire order.
							identifier509.Add (reader.ReadMessage <identifier499> (new identifier142.identifier499 ()));
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "MoreRequestsWaiting"));
						case WireType.Varint:
							// If field 2 occurs more than once, the last value read wins.
							identifier510 = reader.ReadBool ();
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
				if (null != identifier509 && 0 < identifier509.Count) {
					foreach (var value in identifier509) {
						if (null != value)
							size += ProtoSize.GetTagSize (1) + ProtoSize.GetMessageSize (value, sizeCacheId);
					}
				}
				// This matches the write condition in Serialize, so a false value adds nothing to
				// the size.
				if (false != identifier510)
					size += ProtoSize.GetTagSize (2) + ProtoSize.GetBoolSize (identifier510);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Wraps remote call 247. It sends RequestIds in an identifier506 request and converts the
		/// identifier508 reply.
		/// </summary>
		public abstract class identifier511<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.identifier142 Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.identifier142.identifier508 output);

			#endregion

			#region Methods for synchronous call
			public List<String> RequestIds;

			// Execution method:
			public T Call () {
				return (Convert (this.Channel.Call <identifier142.identifier506, identifier142.identifier508, PlayerIOError> (247, new identifier142.identifier506 {
					  identifier507 = RequestIds
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.identifier142.identifier508 output) {
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// inUse is set before the channel call and never reset here, so one instance
				// serves one asynchronous call.
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call <identifier142.identifier506, identifier142.identifier508, PlayerIOError> (247, new identifier142.identifier506 {
					  identifier507 = RequestIds
					}, success, onError);
				} else {
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected identifier511 () {}
		}
		/// <summary>
		/// Request for call 271. It holds one optional string in field 1, and a null string is left
		/// out of the message.
		/// </summary>
		public class identifier512 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _LastVersion;
			public String identifier513 {
				get {return (this._LastVersion); }
				set {this._LastVersion = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (identifier513 != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (identifier513);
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
							identifier513 = reader.ReadString ();
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// Counting 1 byte for the tag holds because field numbers below 16 encode their tag in
			/// a single byte.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (identifier513 != null)
					size += 1 + ProtoSize.GetStringSize (identifier513);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Reply for call 271: a string in field 1 and repeated identifier517 entries in field 2.
		/// </summary>
		public class identifier514 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _Version;
			private List<identifier142.identifier517> _Achievements;
			public String identifier515 {
				get {return (this._Version); }
				set {this._Version = value; }
			}
			public List<identifier142.identifier517> identifier516 {
				get {return (this._Achievements); }
				set {this._Achievements = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (identifier515 != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (identifier515);
				}
				// Null list entries are skipped, which matches CalculateSize, so the nested length
				// prefixes stay consistent.
				if (null != identifier516 && 0 < identifier516.Count) {
					foreach (var value in identifier516) {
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
							identifier515 = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Achievements"));
						case WireType.LengthDelimited:
							if (null == this.identifier516)
								this.identifier516 = new List<identifier142.identifier517> ();
							identifier516.Add (reader.ReadMessage <identifier517> (new identifier142.identifier517 ()));
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// Every field number here is below 16, so the 1-byte tag is exact.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (identifier515 != null)
					size += 1 + ProtoSize.GetStringSize (identifier515);

				if (null != identifier516 && 0 < identifier516.Count) {
					foreach (var value in identifier516) {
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
		/// One achievement entry, with four optional strings and three numeric fields. The numeric
		/// fields are varints and are left out when they are zero.
		/// </summary>
		public class identifier517 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _Identifier;
			private String _Title;
			private String _Description;
			private String _ImageUrl;
			private UInt32 _ProgressGoal;
			private UInt32 _Progress;
			private Int64 _LastUpdated;
			public String identifier518 {
				get {return (this._Identifier); }
				set {this._Identifier = value; }
			}
			public String identifier519 {
				get {return (this._Title); }
				set {this._Title = value; }
			}
			public String identifier520 {
				get {return (this._Description); }
				set {this._Description = value; }
			}
			public String identifier521 {
				get {return (this._ImageUrl); }
				set {this._ImageUrl = value; }
			}
			public UInt32 identifier522 {
				get {return (this._ProgressGoal); }
				set {this._ProgressGoal = value; }
			}
			public UInt32 identifier523 {
				get {return (this._Progress); }
				set {this._Progress = value; }
			}
			public Int64 identifier524 {
				get {return (this._LastUpdated); }
				set {this._LastUpdated = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (identifier518 != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (identifier518);
				}
				if (identifier519 != null) {
					writer.WriteTag (2, WireType.LengthDelimited);
					writer.WriteString (identifier519);
				}
				if (null != identifier520) {
					writer.WriteTag (3, WireType.LengthDelimited);
					writer.WriteString (identifier520);
				}
				if (null != identifier521) {
					writer.WriteTag (4, WireType.LengthDelimited);
					writer.WriteString (identifier521);
				}
				// A zero value is not written, and decoding a message without field 5 leaves it at
				// 0, so zero survives a round trip.
				if (0U != identifier522) {
					writer.WriteTag (5, WireType.Varint);
					writer.WriteUInt32 (identifier522);
				}
				if (0U != identifier523) {
					writer.WriteTag (6, WireType.Varint);
					writer.WriteUInt32 (identifier523);
				}
				// Field 7 is written as a signed 64-bit varint. A negative value takes the longest
				// varint form.
				if (0L != identifier524) {
					writer.WriteTag (7, WireType.Varint);
					writer.WriteInt64 (identifier524);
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
							throw (new ProtobufException.InvalidWireType (1, "Identifier"));
						case WireType.LengthDelimited:
							identifier518 = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Title"));
						case WireType.LengthDelimited:
							identifier519 = reader.ReadString ();
							break;
						}
						break;
					case 3:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (3, "Description"));
						case WireType.LengthDelimited:
							identifier520 = reader.ReadString ();
							break;
						}
						break;
					case 4:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (4, "ImageUrl"));
						case WireType.LengthDelimited:
							identifier521 = reader.ReadString ();
							break;
						}
						break;
					case 5:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (5, "ProgressGoal"));
						case WireType.Varint:
							identifier522 = reader.ReadUInt32 ();
							break;
						}
						break;
					case 6:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (6, "Progress"));
						case WireType.Varint:
							identifier523 = reader.ReadUInt32 ();
							break;
						}
						break;
					case 7:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (7, "LastUpdated"));
						case WireType.Varint:
							identifier524 = reader.ReadInt64 ();
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// The write conditions in Serialize and the add conditions here must stay identical,
			/// or the length prefix of any parent message will be wrong.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (identifier518 != null)
					size += 1 + ProtoSize.GetStringSize (identifier518);

				if (identifier519 != null)
					size += 1 + ProtoSize.GetStringSize (identifier519);

				if (null != identifier520)
					size += 1 + ProtoSize.GetStringSize (identifier520);

				if (null != identifier521)
					size += 1 + ProtoSize.GetStringSize (identifier521);

				if (0U != identifier522)
					size += 1 + ProtoSize.GetUInt32Size (identifier522);

				if (0U != identifier523)
					size += 1 + ProtoSize.GetUInt32Size (identifier523);

				if (0L != identifier524)
					size += 1 + ProtoSize.GetInt64Size (identifier524);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		/// <summary>
		/// Wraps remote call 271. It sends LastVersion in an identifier512 request and converts the
		/// identifier514 reply.
		/// </summary>
		public abstract class identifier525<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.identifier142 Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.identifier142.identifier514 output);

			#endregion

			#region Methods for synchronous call
			public String LastVersion;

			// Execution method:
			public T Call () {
				return (Convert (this.Channel.Call <identifier142.identifier512, identifier142.identifier514, PlayerIOError> (271, new identifier142.identifier512 {
					  identifier513 = LastVersion
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.identifier142.identifier514 output) {
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// A second CallAsync on the same instance throws, even after the first call has
				// completed.
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call <identifier142.identifier512, identifier142.identifier514, PlayerIOError> (271, new identifier142.identifier512 {
					  identifier513 = LastVersion
					}, success, onError);
				} else {
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected identifier525 () {}
		}
		/// <summary>
		/// Request for call 274: the user ids, written as repeated string field 1.
		/// </summary>
		public class identifier526 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private List<String> _UserIds;
			public List<String> identifier527 {
				get {return (this._UserIds); }
				set {this._UserIds = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != identifier527 && 0 < identifier527.Count) {
					foreach (var value in identifier527) {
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
							if (null == this.identifier527)
								this.identifier527 = new List<String> ();
							identifier527.Add (reader.ReadString ());
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// A null or empty list contributes 0 bytes, so the message can be empty.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (null != identifier527 && 0 < identifier527.Count) {
					foreach (var value in identifier527) {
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
		/// Reply for call 274: one nested identifier530 per entry, in repeated field 1.
		/// </summary>
		public class identifier528 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private List<identifier142.identifier530> _UserAchievements;
			public List<identifier142.identifier530> identifier529 {
				get {return (this._UserAchievements); }
				set {this._UserAchievements = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (null != identifier529 && 0 < identifier529.Count) {
					foreach (var value in identifier529) {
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
							if (null == this.identifier529)
								this.identifier529 = new List<identifier142.identifier530> ();
							identifier529.Add (reader.ReadMessage <identifier530> (new identifier142.identifier530 ()));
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
				if (null != identifier529 && 0 < identifier529.Count) {
					foreach (var value in identifier529) {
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
		/// One user's entry: the user id in field 1 and repeated identifier517 achievements in
		/// field 2.
		/// </summary>
		public class identifier530 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _UserId;
			private List<identifier142.identifier517> _Achievements;
			public String identifier531 {
				get {return (this._UserId); }
				set {this._UserId = value; }
			}
			public List<identifier142.identifier517> identifier532 {
				get {return (this._Achievements); }
				set {this._Achievements = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (identifier531 != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (identifier531);
				}
				if (null != identifier532 && 0 < identifier532.Count) {
					foreach (var value in identifier532) {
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
							identifier531 = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Achievements"));
						case WireType.LengthDelimited:
							if (null == this.identifier532)
								this.identifier532 = new List<identifier142.identifier517> ();
							identifier532.Add (reader.ReadMessage <identifier517> (new identifier142.identifier517 ()));
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// Nested sizes use the same sizeCacheId, so each identifier517 is measured only once
			/// for each id.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (identifier531 != null)
					size += 1 + ProtoSize.GetStringSize (identifier531);

				if (null != identifier532 && 0 < identifier532.Count) {
					foreach (var value in identifier532) {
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
		/// Wraps remote call 274. It sends UserIds in an identifier526 request and converts the
		/// identifier528 reply.
		/// </summary>
		public abstract class identifier533<T> {
			#region Support Methods and Data for Generic Code
			// Channel information:
			public global::PlayerIOClient.Internal.identifier142 Channel;

			// State and temporaries being used to simulate the call context:
			private Boolean inUse;
			private Callback<T> onSuccess;

			#endregion

			#region Support Methods for Native Generated Code
			// Return the value of the message:
			public abstract T Convert (global::PlayerIOClient.Internal.identifier142.identifier528 output);

			#endregion

			#region Methods for synchronous call
			public List<String> UserIds;

			// Execution method:
			public T Call () {
				return (Convert (this.Channel.Call <identifier142.identifier526, identifier142.identifier528, PlayerIOError> (274, new identifier142.identifier526 {
					  identifier527 = UserIds
					})));
			}
			#endregion

			#region Support Methods for Asynchronous Call
			// onSuccess handler
			private void success (global::PlayerIOClient.Internal.identifier142.identifier528 output) {
				var result = Convert (output);

				// Call-back to the application:
				if (null != this.onSuccess)
					this.onSuccess (result);
			}
			#endregion

			#region Methods for Asynchronous Call
			// Execution method:
			public void CallAsync (Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Each instance allows one asynchronous call, because inUse is set here and never
				// cleared.
				if (!this.inUse) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call <identifier142.identifier526, identifier142.identifier528, PlayerIOError> (274, new identifier142.identifier526 {
					  identifier527 = UserIds
					}, success, onError);
				} else {
					throw (new System.Exception ("Caller already in use"));
				}
			}
			#endregion

			// Protected constructor prevents this from begin used:
			protected identifier533 () {}
		}
		/// <summary>
		/// A two-field message: a string in field 1 and a signed 32-bit varint in field 2. Zero
		/// progress is left out.
		/// </summary>
		public class identifier534 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private String _AchievementId;
			private Int32 _Progress;
			public String identifier535 {
				get {return (this._AchievementId); }
				set {this._AchievementId = value; }
			}
			public Int32 identifier536 {
				get {return (this._Progress); }
				set {this._Progress = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (identifier535 != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteString (identifier535);
				}
				// WriteInt32 is used for a signed value, so a negative value encodes as a
				// full-width varint.
				if (0 != identifier536) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteInt32 (identifier536);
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
							identifier535 = reader.ReadString ();
							break;
						}
						break;
					case 2:
						switch (fieldType) {
						default:
							throw (new ProtobufException.InvalidWireType (2, "Progress"));
						case WireType.Varint:
							identifier536 = reader.ReadInt32 ();
							break;
						}
						break;
					}
				}
			}
			/// <summary>
			/// The zero and null checks here must match Serialize for the cached size to equal the
			/// written length.
			/// </summary>
			public int CalculateSize (object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId)
					return this.cachedSize;

				// Message Fields:
				var size = 0;
				if (identifier535 != null)
					size += 1 + ProtoSize.GetStringSize (identifier535);

				if (0 != identifier536)
					size += 1 + ProtoSize.GetInt32Size (identifier536);

				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;

				return (size);
			}
			#endregion
		}
		public partial class identifier537 : IProtoMessage {
			#region Attributes
			private object cachedSizeId;
			private int cachedSize;
			private identifier142.identifier517 _Achievement;
			private Boolean _Unlock;
			public identifier142.identifier517 identifier538 {
				get {return (this._Achievement); }
				set {this._Achievement = value; }
			}
			public Boolean identifier539 {
				get {return (this._Unlock); }
				set {this._Unlock = value; }
			}
			#endregion
			#region Non-Inpected Serialization Garbage
			/// <summary>
			/// The nested achievement is written with the same sizeCacheId, so it can reuse a size
			/// cached earlier under that id.
			/// </summary>
			public void Serialize (ProtoWriter writer, object sizeCacheId) {
				// Message Fields:
				if (identifier538 != null) {
					writer.WriteTag (1, WireType.LengthDelimited);
					writer.WriteMessage (identifier538, sizeCacheId);
				}
				// False is left out, just as false is left out in identifier508.
				if (false != identifier539) {
					writer.WriteTag (2, WireType.Varint);
					writer.WriteBool (identifier539);
				}
			}
			#endregion
		}
		#endregion
	}
  #endregion
}
