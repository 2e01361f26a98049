/*
 * Defines the wire messages and call helpers for toggling and deleting push-notification
 * endpoints, and for sending and refreshing game requests, all nested in BackendChannel. Each
 * message encodes in protobuf style: Serialize writes only fields that differ from their default,
 * Deserialize reads field headers until none remain, and CalculateSize predicts the encoded length
 * and caches it per sizeCacheId object. Each caller copies its public fields into an input message
 * and sends it with a fixed method id through Channel.Call, either blocking or through callbacks.
 * Nested messages are sized and written with the same sizeCacheId as their parent.
 */
namespace PlayerIOClient.Internal {

	public abstract partial class BackendChannel
	{

		
		public partial class NotificationsToggleEndpointsInput : IProtoMessage {
		  
		  /// <summary>
		  /// Reads fields until ReadHeader reports no more. Field 1 is a string, field 2 adds one
		  /// nested endpoint per occurrence, and field 3 is a varint bool. A known field with any
		  /// other wire type throws InvalidWireType, while unknown field numbers are skipped so
		  /// they do not stop the read. Scalars keep the last value seen. The endpoint list is
		  /// created on first use and then appended to, so deserializing into an instance that
		  /// already holds endpoints extends that list rather than replacing it.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					LastVersion = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "LastVersion");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.LengthDelimited) {
					// Created lazily, so a message with no field 2 leaves Endpoints null rather
					// than an empty list.
					if(Endpoints == null) {
					  Endpoints = new global::System.Collections.Generic.List<BackendChannel.PushNotificationEndpointRef>();
					}
					Endpoints.Add(reader.ReadMessage<BackendChannel.PushNotificationEndpointRef>(new BackendChannel.PushNotificationEndpointRef()));
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "Endpoints");
			      }
			      break;
			    }
			    case 3: {
			      if (wireType == WireType.Varint) {
					Enabled = reader.ReadBool();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(3, "Enabled");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  /// <summary>
		  /// Returns the stored size when sizeCacheId is the same object as last time (== on object
		  /// compares references), so the size is computed once per id. A field changed after that
		  /// and read again with the same id gives the old size. Otherwise it sums tag plus payload
		  /// for each set field, skipping null strings, null list items and a false Enabled. Under
		  /// protobuf encoding, a LastVersion of "v1" costs 1 tag byte, 1 length byte and 2 data
		  /// bytes, 4 in all.
		  /// </summary>
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (LastVersion != null) {
		      size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(LastVersion);
		    }
		    // The Count check changes nothing for an empty list, which adds 0 either way. Each
		    // non-null item adds its tag plus GetMessageSize, computed under the same sizeCacheId
		    // so nested sizes are cached for the same pass.
		    if (Endpoints != null && Endpoints.Count > 0) {
		      foreach (BackendChannel.PushNotificationEndpointRef item in Endpoints) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(item, sizeCacheId);
		        }
		      }
		    }
		    // False is the default and adds nothing, so only true contributes: 1 tag byte and 1
		    // value byte under protobuf encoding.
		    if (Enabled) {
		      size += ProtoSize.GetTagSize(3) + ProtoSize.GetBoolSize(Enabled);
		    }
		    // Id and size are stored together so the next call with the same id returns at the top
		    // without recomputing.
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Names one push-notification endpoint by two strings and is used as the repeated item of
		/// the endpoint request messages.
		/// </summary>
		public class PushNotificationEndpointRef : IProtoMessage {
		  /// <summary>
		  /// Id of the last CalculateSize call. It starts null and pairs with cachedSize.
		  /// </summary>
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private string _Type;
		  public string Type {
			get {
			  return _Type;
			}
			set {
			  _Type = value;
		    }
		  }
		  
		  private string _Identifier;
		  public string Identifier {
			get {
			  return _Identifier;
			}
			set {
			  _Identifier = value;
		    }
		  }
		
		  /// <summary>
		  /// Writes Type as field 1 and Identifier as field 2, each only when non-null, so an empty
		  /// string is still written. Neither field is a nested message, so nothing here draws on
		  /// the size cache.
		  /// </summary>
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (Type != null) {
		      writer.WriteTag(1, WireType.LengthDelimited);
		      writer.WriteString(Type);
		    }
		    if (Identifier != null) {
		      writer.WriteTag(2, WireType.LengthDelimited);
		      writer.WriteString(Identifier);
		    }
		  }
		
		  /// <summary>
		  /// Both fields must be length-delimited or InvalidWireType is thrown. Other field numbers
		  /// are skipped, and a repeated field keeps its last value.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					Type = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "Type");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.LengthDelimited) {
					Identifier = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "Identifier");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  /// <summary>
		  /// Uses the same null checks as Serialize, so the predicted length matches the bytes
		  /// written. For Type "abc" and an Identifier of 10 ASCII characters, protobuf encoding
		  /// gives (1+1+3) + (1+1+10) = 17 bytes.
		  /// </summary>
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (Type != null) {
		      size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Type);
		    }
		    if (Identifier != null) {
		      size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(Identifier);
		    }
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Reply to the toggle call, holding a version string and an endpoint list decoded from the
		/// response.
		/// </summary>
		public class NotificationsToggleEndpointsOutput : IProtoMessage {
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private string _Version;
		  public string Version {
			get {
			  return _Version;
			}
			set {
			  _Version = value;
		    }
		  }
		
		  private global::System.Collections.Generic.List<PlayerIOChannel.Endpoint> _Endpoints;
		  public global::System.Collections.Generic.List<PlayerIOChannel.Endpoint> Endpoints {
			get {
			  return _Endpoints;
			}
			set {
			  _Endpoints = value;
		    }
		  }
		
		  /// <summary>
		  /// Writes Version as field 1, then one field-2 record per non-null endpoint in list
		  /// order. A null list and an empty list both write nothing for field 2, so the reader
		  /// cannot tell them apart.
		  /// </summary>
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (Version != null) {
		      writer.WriteTag(1, WireType.LengthDelimited);
		      writer.WriteString(Version);
		    }
		    if (Endpoints != null) {
		      foreach (PlayerIOChannel.Endpoint item in Endpoints) {
		        if (item != null) {
		          writer.WriteTag(2, WireType.LengthDelimited);
		          writer.WriteMessage(item, sizeCacheId);
		        }
		      }
		    }
		  }
		
		  /// <summary>
		  /// Each field-1 record replaces Version. Each field-2 record decodes into a fresh
		  /// PlayerIOChannel.Endpoint, which is then appended.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					Version = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "Version");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.LengthDelimited) {
					if(Endpoints == null) {
					  Endpoints = new global::System.Collections.Generic.List<PlayerIOChannel.Endpoint>();
					}
					Endpoints.Add(reader.ReadMessage<PlayerIOChannel.Endpoint>(new PlayerIOChannel.Endpoint()));
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "Endpoints");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  /// <summary>
		  /// Applies the same skips as Serialize. If GetMessageSize returns 8 and 12 for two
		  /// endpoints, field 2 adds (1+8) + (1+12) = 22 with 1-byte tags.
		  /// </summary>
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (Version != null) {
		      size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Version);
		    }
		    if (Endpoints != null && Endpoints.Count > 0) {
		      foreach (PlayerIOChannel.Endpoint item in Endpoints) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(item, sizeCacheId);
		        }
		      }
		    }
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Base for the toggle call, where the subclass picks the result type through Convert. Set
		/// Channel and the input fields, then call Call or CallAsync; the input message is built
		/// from the field values at the moment of the call.
		/// </summary>
		public abstract class NotificationsToggleEndpointsCaller<T> {
			public BackendChannel Channel;
			/// <summary>
			/// Set by CallAsync and never cleared in this class, so one instance can make only a
			/// single asynchronous call. Call neither checks nor sets it.
			/// </summary>
			private bool inUse = false;
			private Callback<T> onSuccess;
		  		public string LastVersion;
  		public global::System.Collections.Generic.List<BackendChannel.PushNotificationEndpointRef> Endpoints;
  		public bool Enabled;

			/// <summary>
			/// Maps the raw reply to T. It runs on every successful call, whether sync or async.
			/// </summary>
			public abstract T Convert(BackendChannel.NotificationsToggleEndpointsOutput output);

			/// <summary>
			/// Sends method id 222 and converts whatever Channel.Call returns. Nothing here catches
			/// a failure from Channel.Call.
			/// </summary>
			public T Call() {
				return Convert (Channel.Call<BackendChannel.NotificationsToggleEndpointsInput, BackendChannel.NotificationsToggleEndpointsOutput, PlayerIOError>(222, new BackendChannel.NotificationsToggleEndpointsInput { LastVersion = this.LastVersion, Endpoints = this.Endpoints, Enabled = this.Enabled } ));
			}

			/// <summary>
			/// Throws if this instance has already started an async call. Otherwise it records
			/// onSuccess and passes the private success method to the channel, so the user callback
			/// runs only after Convert. onError is handed to the channel unchanged.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<BackendChannel.NotificationsToggleEndpointsInput, BackendChannel.NotificationsToggleEndpointsOutput, PlayerIOError>(222, new BackendChannel.NotificationsToggleEndpointsInput { LastVersion = this.LastVersion, Endpoints = this.Endpoints, Enabled = this.Enabled }, success, onError);
				} else {
					throw new global::System.Exception("Caller already in use");
				}
			}

			/// <summary>
			/// Convert runs even when onSuccess is null, so any side effects of a subclass Convert
			/// still take place.
			/// </summary>
			private void success(BackendChannel.NotificationsToggleEndpointsOutput output) {
				T newOutput = Convert(output);
				if (onSuccess != null) {
					onSuccess.Invoke(newOutput);
				}
			}
		}
		
		/// <summary>
		/// Request to delete endpoints. It has the same two fields and field numbers as the toggle
		/// input, without Enabled.
		/// </summary>
		public class NotificationsDeleteEndpointsInput : IProtoMessage {
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private string _LastVersion;
		  public string LastVersion {
			get {
			  return _LastVersion;
			}
			set {
			  _LastVersion = value;
		    }
		  }
		
		  private global::System.Collections.Generic.List<BackendChannel.PushNotificationEndpointRef> _Endpoints;
		  public global::System.Collections.Generic.List<BackendChannel.PushNotificationEndpointRef> Endpoints {
			get {
			  return _Endpoints;
			}
			set {
			  _Endpoints = value;
		    }
		  }
		
		  /// <summary>
		  /// Fields go out in field-number order: LastVersion first, then one record per non-null
		  /// endpoint. sizeCacheId is passed to each nested WriteMessage, the same id that
		  /// CalculateSize hands to GetMessageSize for those items.
		  /// </summary>
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (LastVersion != null) {
		      writer.WriteTag(1, WireType.LengthDelimited);
		      writer.WriteString(LastVersion);
		    }
		    if (Endpoints != null) {
		      foreach (BackendChannel.PushNotificationEndpointRef item in Endpoints) {
		        if (item != null) {
		          writer.WriteTag(2, WireType.LengthDelimited);
		          writer.WriteMessage(item, sizeCacheId);
		        }
		      }
		    }
		  }
		
		  /// <summary>
		  /// Decodes the same way as the toggle input, so repeated field 2 appends to any existing
		  /// list.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					LastVersion = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "LastVersion");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.LengthDelimited) {
					if(Endpoints == null) {
					  Endpoints = new global::System.Collections.Generic.List<BackendChannel.PushNotificationEndpointRef>();
					}
					Endpoints.Add(reader.ReadMessage<BackendChannel.PushNotificationEndpointRef>(new BackendChannel.PushNotificationEndpointRef()));
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "Endpoints");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  /// <summary>
		  /// Must agree with Serialize. Both skip a null LastVersion and null endpoints, so the
		  /// length matches the bytes written.
		  /// </summary>
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (LastVersion != null) {
		      size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(LastVersion);
		    }
		    if (Endpoints != null && Endpoints.Count > 0) {
		      foreach (BackendChannel.PushNotificationEndpointRef item in Endpoints) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(item, sizeCacheId);
		        }
		      }
		    }
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Reply to the delete call, with the same shape and field numbers as the toggle reply.
		/// </summary>
		public class NotificationsDeleteEndpointsOutput : IProtoMessage {
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private string _Version;
		  public string Version {
			get {
			  return _Version;
			}
			set {
			  _Version = value;
		    }
		  }
		
		  private global::System.Collections.Generic.List<PlayerIOChannel.Endpoint> _Endpoints;
		  public global::System.Collections.Generic.List<PlayerIOChannel.Endpoint> Endpoints {
			get {
			  return _Endpoints;
			}
			set {
			  _Endpoints = value;
		    }
		  }
		
		  /// <summary>
		  /// A null or empty Endpoints list leaves only the optional Version on the wire.
		  /// </summary>
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (Version != null) {
		      writer.WriteTag(1, WireType.LengthDelimited);
		      writer.WriteString(Version);
		    }
		    if (Endpoints != null) {
		      foreach (PlayerIOChannel.Endpoint item in Endpoints) {
		        if (item != null) {
		          writer.WriteTag(2, WireType.LengthDelimited);
		          writer.WriteMessage(item, sizeCacheId);
		        }
		      }
		    }
		  }
		
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					Version = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "Version");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.LengthDelimited) {
					if(Endpoints == null) {
					  Endpoints = new global::System.Collections.Generic.List<PlayerIOChannel.Endpoint>();
					}
					Endpoints.Add(reader.ReadMessage<PlayerIOChannel.Endpoint>(new PlayerIOChannel.Endpoint()));
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "Endpoints");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  /// <summary>
		  /// A reply with only Version "1.0" sizes to 1+1+3 = 5 bytes under protobuf encoding.
		  /// </summary>
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (Version != null) {
		      size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Version);
		    }
		    if (Endpoints != null && Endpoints.Count > 0) {
		      foreach (PlayerIOChannel.Endpoint item in Endpoints) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(item, sizeCacheId);
		        }
		      }
		    }
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Follows the same pattern as the toggle caller, but uses method id 225 and has no Enabled
		/// field.
		/// </summary>
		public abstract class NotificationsDeleteEndpointsCaller<T> {
			public BackendChannel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
		  		public string LastVersion;
  		public global::System.Collections.Generic.List<BackendChannel.PushNotificationEndpointRef> Endpoints;

			public abstract T Convert(BackendChannel.NotificationsDeleteEndpointsOutput output);

			/// <summary>
			/// Blocking form: sends the current LastVersion and Endpoints, then converts the reply.
			/// </summary>
			public T Call() {
				return Convert (Channel.Call<BackendChannel.NotificationsDeleteEndpointsInput, BackendChannel.NotificationsDeleteEndpointsOutput, PlayerIOError>(225, new BackendChannel.NotificationsDeleteEndpointsInput { LastVersion = this.LastVersion, Endpoints = this.Endpoints } ));
			}

			/// <summary>
			/// Single use per instance, as with the toggle caller; a second CallAsync throws before
			/// anything is sent.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<BackendChannel.NotificationsDeleteEndpointsInput, BackendChannel.NotificationsDeleteEndpointsOutput, PlayerIOError>(225, new BackendChannel.NotificationsDeleteEndpointsInput { LastVersion = this.LastVersion, Endpoints = this.Endpoints }, success, onError);
				} else {
					throw new global::System.Exception("Caller already in use");
				}
			}

			/// <summary>
			/// Converts first, then notifies the caller only if a success callback was given.
			/// </summary>
			private void success(BackendChannel.NotificationsDeleteEndpointsOutput output) {
				T newOutput = Convert(output);
				if (onSuccess != null) {
					onSuccess.Invoke(newOutput);
				}
			}
		}
		
		/// <summary>
		/// Request to send a game request: a type string, repeated key/value pairs and repeated
		/// recipient strings, as fields 1 to 3.
		/// </summary>
		public class GameRequestsSendInput : IProtoMessage {
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private string _RequestType;
		  public string RequestType {
			get {
			  return _RequestType;
			}
			set {
			  _RequestType = value;
		    }
		  }
		
		  private global::System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> _RequestData;
		  public global::System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> RequestData {
			get {
			  return _RequestData;
			}
			set {
			  _RequestData = value;
		    }
		  }
		
		  private global::System.Collections.Generic.List<string> _RequestRecipients;
		  public global::System.Collections.Generic.List<string> RequestRecipients {
			get {
			  return _RequestRecipients;
			}
			set {
			  _RequestRecipients = value;
		    }
		  }
		
		  /// <summary>
		  /// Each list element becomes its own tagged record and null entries are dropped. A
		  /// recipient list of ["a", null, "b"] produces two field-3 records.
		  /// </summary>
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (RequestType != null) {
		      writer.WriteTag(1, WireType.LengthDelimited);
		      writer.WriteString(RequestType);
		    }
		    if (RequestData != null) {
		      foreach (BackendChannel.ClientInfoKVPair item in RequestData) {
		        if (item != null) {
		          writer.WriteTag(2, WireType.LengthDelimited);
		          writer.WriteMessage(item, sizeCacheId);
		        }
		      }
		    }
		    if (RequestRecipients != null) {
		      foreach (string item in RequestRecipients) {
		        if (item != null) {
		          writer.WriteTag(3, WireType.LengthDelimited);
		          writer.WriteString(item);
		        }
		      }
		    }
		  }
		
		  /// <summary>
		  /// Field-3 strings are appended in arrival order, so recipient order survives a round
		  /// trip apart from dropped nulls.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					RequestType = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "RequestType");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.LengthDelimited) {
					if(RequestData == null) {
					  RequestData = new global::System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
					}
					RequestData.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "RequestData");
			      }
			      break;
			    }
			    case 3: {
			      if (wireType == WireType.LengthDelimited) {
					if(RequestRecipients == null) {
					  RequestRecipients = new global::System.Collections.Generic.List<string>();
					}
					RequestRecipients.Add(reader.ReadString());
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(3, "RequestRecipients");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  /// <summary>
		  /// Under protobuf encoding, RequestType "gift" is 1+1+4 = 6 bytes and recipients "a" and
		  /// "bc" are (1+1+1) + (1+1+2) = 7, giving 13 in all before any RequestData.
		  /// </summary>
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (RequestType != null) {
		      size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(RequestType);
		    }
		    if (RequestData != null && RequestData.Count > 0) {
		      foreach (BackendChannel.ClientInfoKVPair item in RequestData) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(item, sizeCacheId);
		        }
		      }
		    }
		    if (RequestRecipients != null && RequestRecipients.Count > 0) {
		      foreach (string item in RequestRecipients) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(item);
		        }
		      }
		    }
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Empty reply: it writes no fields, skips every incoming field, and its size is always 0.
		/// </summary>
		public class GameRequestsSendOutput : IProtoMessage {
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		  }
		
		  /// <summary>
		  /// Skips every field, so a reply that carries data still decodes without error.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
				reader.Skip(fieldNumber, wireType);
			}
		  }
		
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Caller for method id 241. It has no result value, so it has no Convert, and success
		/// passes nothing on.
		/// </summary>
		public class GameRequestsSendCaller {
			public BackendChannel Channel;
			private bool inUse = false;
			private Callback onSuccess;
		  		public string RequestType;
  		/// <summary>
  		/// RequestData is held as a string dictionary and turned into nested entries by
  		/// Converter.Convert at call time. Changes made after the call starts do not reach the
  		/// request.
  		/// </summary>
  		public global::System.Collections.Generic.Dictionary<string, string> RequestData;
  		public global::System.Collections.Generic.List<string> RequestRecipients;

			/// <summary>
			/// Builds the input from the current fields, converting RequestData at this point, and
			/// discards the returned reply.
			/// </summary>
			public void Call() {
				Channel.Call<BackendChannel.GameRequestsSendInput, BackendChannel.GameRequestsSendOutput, PlayerIOError>(241, new BackendChannel.GameRequestsSendInput { RequestType = this.RequestType, RequestData = Internal.Converter.Convert(this.RequestData), RequestRecipients = this.RequestRecipients } );
			}
			/// <summary>
			/// As with the other callers, a second use of the same instance throws. onSuccess is
			/// invoked with no arguments once the empty reply arrives.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<BackendChannel.GameRequestsSendInput, BackendChannel.GameRequestsSendOutput, PlayerIOError>(241, new BackendChannel.GameRequestsSendInput { RequestType = this.RequestType, RequestData = Internal.Converter.Convert(this.RequestData), RequestRecipients = this.RequestRecipients }, success, onError);
				} else {
					throw new global::System.Exception("Caller already in use");
				}
			}

			private void success(BackendChannel.GameRequestsSendOutput output) {
				if (onSuccess != null) {
					onSuccess.Invoke();
				}
			}
		}
		
		/// <summary>
		/// Request that carries a list of play codes as repeated string field 1.
		/// </summary>
		public class GameRequestsRefreshInput : IProtoMessage {
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private global::System.Collections.Generic.List<string> _PlayCodes;
		  public global::System.Collections.Generic.List<string> PlayCodes {
			get {
			  return _PlayCodes;
			}
			set {
			  _PlayCodes = value;
		    }
		  }
		
		  /// <summary>
		  /// Writes one record per non-null code. A null or empty list sends an empty message.
		  /// </summary>
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (PlayCodes != null) {
		      foreach (string item in PlayCodes) {
		        if (item != null) {
		          writer.WriteTag(1, WireType.LengthDelimited);
		          writer.WriteString(item);
		        }
		      }
		    }
		  }
		
		  /// <summary>
		  /// Codes are appended in arrival order. A wire type other than length-delimited throws.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					if(PlayCodes == null) {
					  PlayCodes = new global::System.Collections.Generic.List<string>();
					}
					PlayCodes.Add(reader.ReadString());
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "PlayCodes");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (PlayCodes != null && PlayCodes.Count > 0) {
		      foreach (string item in PlayCodes) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(item);
		        }
		      }
		    }
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		/// <summary>
		/// Refresh reply: the delivered requests, a flag saying more are waiting, and a list of new
		/// play codes.
		/// </summary>
		public class GameRequestsRefreshOutput : IProtoMessage {
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private global::System.Collections.Generic.List<BackendChannel.GameRequestMessage> _Requests;
		  public global::System.Collections.Generic.List<BackendChannel.GameRequestMessage> Requests {
			get {
			  return _Requests;
			}
			set {
			  _Requests = value;
		    }
		  }
		
		  private bool _MoreRequestsWaiting;
		  public bool MoreRequestsWaiting {
			get {
			  return _MoreRequestsWaiting;
			}
			set {
			  _MoreRequestsWaiting = value;
		    }
		  }
		
		  private global::System.Collections.Generic.List<string> _NewPlayCodes;
		  public global::System.Collections.Generic.List<string> NewPlayCodes {
			get {
			  return _NewPlayCodes;
			}
			set {
			  _NewPlayCodes = value;
		    }
		  }
		
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (Requests != null) {
		      foreach (BackendChannel.GameRequestMessage item in Requests) {
		        if (item != null) {
		          writer.WriteTag(1, WireType.LengthDelimited);
		          writer.WriteMessage(item, sizeCacheId);
		        }
		      }
		    }
		    // Only true is written, so a false flag and an absent field decode the same way.
		    if (MoreRequestsWaiting) {
		      writer.WriteTag(2, WireType.Varint);
		      writer.WriteBool(MoreRequestsWaiting);
		    }
		    if (NewPlayCodes != null) {
		      foreach (string item in NewPlayCodes) {
		        if (item != null) {
		          writer.WriteTag(3, WireType.LengthDelimited);
		          writer.WriteString(item);
		        }
		      }
		    }
		  }
		
		  /// <summary>
		  /// Requests and NewPlayCodes accumulate across repeated records. MoreRequestsWaiting
		  /// keeps the last value seen and stays false when the field is absent.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					if(Requests == null) {
					  Requests = new global::System.Collections.Generic.List<BackendChannel.GameRequestMessage>();
					}
					Requests.Add(reader.ReadMessage<BackendChannel.GameRequestMessage>(new BackendChannel.GameRequestMessage()));
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "Requests");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.Varint) {
					MoreRequestsWaiting = reader.ReadBool();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "MoreRequestsWaiting");
			      }
			      break;
			    }
			    case 3: {
			      if (wireType == WireType.LengthDelimited) {
					if(NewPlayCodes == null) {
					  NewPlayCodes = new global::System.Collections.Generic.List<string>();
					}
					NewPlayCodes.Add(reader.ReadString());
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(3, "NewPlayCodes");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		
		  /// <summary>
		  /// With no requests, MoreRequestsWaiting true and one code of 5 ASCII characters,
		  /// protobuf encoding gives (1+1) + (1+1+5) = 9 bytes.
		  /// </summary>
		  public int CalculateSize(object sizeCacheId) {
		    if(cachedSizeId == sizeCacheId) {
		      return cachedSize;
		    }
		    int size = 0;
		    if (Requests != null && Requests.Count > 0) {
		      foreach (BackendChannel.GameRequestMessage item in Requests) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(item, sizeCacheId);
		        }
		      }
		    }
		    if (MoreRequestsWaiting) {
		      size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(MoreRequestsWaiting);
		    }
		    if (NewPlayCodes != null && NewPlayCodes.Count > 0) {
		      foreach (string item in NewPlayCodes) {
		        if (item != null) {
		          size += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(item);
		        }
		      }
		    }
		    this.cachedSizeId = sizeCacheId;
		    this.cachedSize = size;
		    return size;
		  }
		}
		
		
		public partial class GameRequestMessage : IProtoMessage {
		  /// <summary>
		  /// One game request, decoded as an item of the refresh reply's Requests list, with fields
		  /// 1 to 5: id, type, sender id, creation value and key/value data.
		  /// </summary>
		  private object cachedSizeId = null;
		  private int cachedSize = 0;
		
		  private string _Id;
		  public string Id {
			get {
			  return _Id;
			}
			set {
			  _Id = value;
		    }
		  }
		
		  private string _Type;
		  public string Type {
			get {
			  return _Type;
			}
			set {
			  _Type = value;
		    }
		  }
		
		  private string _SenderUserId;
		  public string SenderUserId {
			get {
			  return _SenderUserId;
			}
			set {
			  _SenderUserId = value;
		    }
		  }
		
		  /// <summary>
		  /// Sent as a varint int64 and left out when 0, so a zero value and an absent field read
		  /// back the same.
		  /// </summary>
		  private long _Created;
		  public long Created {
			get {
			  return _Created;
			}
			set {
			  _Created = value;
		    }
		  }
		
		  private global::System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> _Data;
		  public global::System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> Data {
			get {
			  return _Data;
			}
			set {
			  _Data = value;
		    }
		  }
		
		  public void Serialize(ProtoWriter writer, object sizeCacheId) {
		    if (Id != null) {
		      writer.WriteTag(1, WireType.LengthDelimited);
		      writer.WriteString(Id);
		    }
		    if (Type != null) {
		      writer.WriteTag(2, WireType.LengthDelimited);
		      writer.WriteString(Type);
		    }
		    if (SenderUserId != null) {
		      writer.WriteTag(3, WireType.LengthDelimited);
		      writer.WriteString(SenderUserId);
		    }
		    // Under protobuf varint encoding, a negative Created takes 10 bytes, while small
		    // positive values take fewer.
		    if (Created != 0L) {
		      writer.WriteTag(4, WireType.Varint);
		      writer.WriteInt64(Created);
		    }
		    // Each non-null pair becomes its own field-5 record, in list order.
		    if (Data != null) {
		      foreach (BackendChannel.ClientInfoKVPair item in Data) {
		        if (item != null) {
		          writer.WriteTag(5, WireType.LengthDelimited);
		          writer.WriteMessage(item, sizeCacheId);
		        }
		      }
		    }
		  }
		
		  /// <summary>
		  /// Created must arrive as a varint, and each field-5 record appends one key/value pair to
		  /// Data. Strings keep their last value, and unknown fields are skipped.
		  /// </summary>
		  public void Deserialize(ProtoReader reader) {
			int fieldNumber;
			WireType wireType;
			while (reader.ReadHeader(out fieldNumber, out wireType)) {
			  switch (fieldNumber) {
			    case 1: {
			      if (wireType == WireType.LengthDelimited) {
					Id = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(1, "Id");
			      }
			      break;
			    }
			    case 2: {
			      if (wireType == WireType.LengthDelimited) {
					Type = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(2, "Type");
			      }
			      break;
			    }
			    case 3: {
			      if (wireType == WireType.LengthDelimited) {
					SenderUserId = reader.ReadString();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(3, "SenderUserId");
			      }
			      break;
			    }
			    case 4: {
			      if (wireType == WireType.Varint) {
					Created = reader.ReadInt64();
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(4, "Created");
			      }
			      break;
			    }
			    case 5: {
			      if (wireType == WireType.LengthDelimited) {
					if(Data == null) {
					  Data = new global::System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
					}
					Data.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
				  }
			      else {
			        throw new ProtobufException.InvalidWireType(5, "Data");
			      }
			      break;
			    }
			    default: {
					reader.Skip(fieldNumber, wireType);
					break;
				}
			  }
			}
		  }
		}
	}
}
