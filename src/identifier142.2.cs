using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
  public abstract partial class identifier142 {
    public partial class identifier333 : IProtoMessage {
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        // Reads tag headers until the reader reports no more. Fields may arrive in any order, and
        // a repeated scalar field keeps the last value read.
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            // A known field number with an unexpected wire type throws rather than being skipped,
            // so a mismatch aborts the whole message.
            if (type == WireType.LengthDelimited) {
              this.identifier334 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Table");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.identifier335 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(2, "Index");
            }
            break;
            case 3:
            if (type == WireType.LengthDelimited) {
              // The list is created on the first element only. When no start values arrive the
              // property stays null, not an empty list.
              if (this.identifier336 == null) {
                this.identifier336 = new List<PlayerIOChannel.ValueObject>();
              }
              // Repeated tags append, so calling Deserialize twice on the same instance
              // accumulates elements from both inputs.
              this.identifier336.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
            } else {
              throw new ProtobufException.InvalidWireType(3, "StartIndexValue");
            }
            break;
            case 4:
            if (type == WireType.LengthDelimited) {
              if (this.identifier337 == null) {
                this.identifier337 = new List<PlayerIOChannel.ValueObject>();
              }
              this.identifier337.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
            } else {
              throw new ProtobufException.InvalidWireType(4, "StopIndexValue");
            }
            break;
            case 5:
            if (type == WireType.Varint) {
              this.identifier338 = reader.ReadInt32();
            } else {
              throw new ProtobufException.InvalidWireType(5, "Limit");
            }
            break;
            default:
              // Unknown field numbers are skipped, so fields added by a newer sender do not break
              // this reader.
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        // The cache is keyed by reference equality on sizeCacheId, so a repeat call with the same
        // object returns the stored size even if fields changed in between. Pass a new object
        // whenever the message may have been edited since the last sizing.
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        if(this.identifier334 != null) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier334);
        }
        if(this.identifier335 != null) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.identifier335);
        }
        // Null entries inside the list are skipped here. The size therefore only matches the
        // written bytes if serialization skips the same entries.
        if(this.identifier336 != null && this.identifier336.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.identifier336) {
            if(message != null) {
              // Each list element carries its own tag, so three elements add three tags plus three
              // message sizes.
              result += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        if(this.identifier337 != null && this.identifier337.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.identifier337) {
            if(message != null) {
              result += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        // A Limit of zero adds nothing to the size. A zero limit and an unset limit therefore look
        // the same on the wire.
        if(this.identifier338 != 0) {
          result += ProtoSize.GetTagSize(5) + ProtoSize.GetInt32Size(this.identifier338);
        }
        // The cache is stored only after the full sum, so an exception thrown part way leaves the
        // previous cache in place.
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class identifier339 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public List<PlayerIOChannel.BigDBObject> identifier340 { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // An empty or null list writes nothing. A reader then sees a null list, not an empty one.
        if(this.identifier340 != null && this.identifier340.Count > 0) {
          foreach(PlayerIOChannel.BigDBObject message in this.identifier340) {
            // Null elements are dropped silently, so the reader may receive fewer elements than
            // the list held.
            if(message != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(message, sizeCacheId);
            }
          }
        }
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            if (type == WireType.LengthDelimited) {
              if(this.identifier340 == null) {
                this.identifier340 = new List<PlayerIOChannel.BigDBObject>();
              }
              // Elements are appended in wire order, which preserves the order the sender wrote
              // them.
              this.identifier340.Add(reader.ReadMessage(new PlayerIOChannel.BigDBObject()));
            } else {
              throw new ProtobufException.InvalidWireType(1, "Objects");
            }
            break;
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        // Same reference-keyed cache as the other messages. The size goes stale if the list is
        // changed and the same cache id is reused.
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        if(this.identifier340 != null && this.identifier340.Count > 0) {
          foreach(PlayerIOChannel.BigDBObject message in this.identifier340) {
            if(message != null) {
              result += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public abstract class identifier341<T> {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public identifier142 Channel;
      /// <summary>
      /// Once set, this flag is not cleared anywhere in this class, so each instance accepts a
      /// single async call and a second one throws.
      /// </summary>
      private Boolean inUse;
      private Callback<T> onSuccess;
      public string Table;
      public string Index;
      /// <summary>
      /// These lists are handed to the request by reference, not copied. Changing them before the
      /// request is written changes what is sent.
      /// </summary>
      public List<PlayerIOChannel.ValueObject> StartIndexValue;
      public List<PlayerIOChannel.ValueObject> StopIndexValue;
      /// <summary>
      /// Zero is not written by the request serializer, so the server cannot tell Limit 0 from no
      /// limit.
      /// </summary>
      public int Limit;
      public abstract T Convert(identifier142.identifier339 output);
      /// <summary>
      /// Call the server function on the current channel.
      /// </summary>
      /// <returns>An instance of the deserialized message.</returns>
      public T Call() {
        // Blocking form. Convert runs on the response before returning, and any exception from the
        // channel or from Convert reaches the caller.
        return Convert(Channel.Call<identifier333, identifier339, PlayerIOError>(97, new identifier333 { identifier334 = Table, identifier335 = Index, identifier336 = StartIndexValue, identifier337 = StopIndexValue, identifier338 = Limit }));
      }
      /// <summary>
      /// Call the server function asynchronously on the current channel.
      /// </summary>
      /// <param name="onSuccess">Function to call when response message was received.</param>
      /// <param name="onError">Error function to call if something went wrong.</param>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        // The flag is checked and set without locking, so two threads calling at once can both get
        // past this check.
        if(!this.inUse) {
          this.inUse = true;
          // Stored before the request is issued so the callback is already in place if the
          // response arrives quickly.
          this.onSuccess = onSuccess;
          Channel.Call<identifier333, identifier339, PlayerIOError>(97, new identifier333 { identifier334 = Table, identifier335 = Index, identifier336 = StartIndexValue, identifier337 = StopIndexValue, identifier338 = Limit }, success, onError);
        } else {
          // Reuse of a caller that already started an async call is refused. Create a new caller
          // for each async request.
          throw new Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Handler for callback after a successful call to the server function on the current channel.
      /// </summary>
      /// <param name="output">Response message returned from the server.</param>
      private void success(identifier339 output) {
        // Convert runs even when no success callback was supplied, so its side effects and
        // exceptions happen either way.
        T outputAsType = this.Convert(output);
        if (this.onSuccess != null) {
          this.onSuccess(outputAsType);
        }
      }
    } public class identifier342 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public string identifier343 { get; set; }
      public string identifier344 { get; set; }
      public List<PlayerIOChannel.ValueObject> identifier345 { get; set; }
      public List<PlayerIOChannel.ValueObject> identifier346 { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if(this.identifier343 != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.identifier343);
        }
        if(this.identifier344 != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.identifier344);
        }
        // Both start and stop values are repeated messages. Each non-null element is written with
        // its own tag, in list order.
        if(this.identifier345 != null && this.identifier345.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.identifier345) {
            if(message != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteMessage(message, sizeCacheId);
            }
          }
        }
        if(this.identifier346 != null && this.identifier346.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.identifier346) {
            if(message != null) {
              writer.WriteTag(4, WireType.LengthDelimited);
              writer.WriteMessage(message, sizeCacheId);
            }
          }
        }
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            if (type == WireType.LengthDelimited) {
              this.identifier343 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Table");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.identifier344 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(2, "Index");
            }
            break;
            case 3:
            if (type == WireType.LengthDelimited) {
              // Created lazily, so a message read with no start values leaves this property null.
              if (this.identifier345 == null) {
                this.identifier345 = new List<PlayerIOChannel.ValueObject>();
              }
              this.identifier345.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
            } else {
              throw new ProtobufException.InvalidWireType(3, "StartIndexValue");
            }
            break;
            case 4:
            if (type == WireType.LengthDelimited) {
              if (this.identifier346 == null) {
                this.identifier346 = new List<PlayerIOChannel.ValueObject>();
              }
              this.identifier346.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
            } else {
              throw new ProtobufException.InvalidWireType(4, "StopIndexValue");
            }
            break;
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        // Reference-keyed cache. Reusing a cache id after editing the table, index or value lists
        // returns the old size.
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        if(this.identifier343 != null) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier343);
        }
        if(this.identifier344 != null) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.identifier344);
        }
        if(this.identifier345 != null && this.identifier345.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.identifier345) {
            if(message != null) {
              result += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        if(this.identifier346 != null && this.identifier346.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.identifier346) {
            if(message != null) {
              result += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class identifier347 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
    /// <summary>
    /// Method for serializing the message.
    /// </summary>
    /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        // Every field is unknown to this message and is skipped, so any content the server sends
        // is ignored.
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        // The size is always zero. The cache fields still follow the same pattern as the other
        // messages.
        int result = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class identifier348 {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public identifier142 Channel;
      /// <summary>
      /// Set on the first async call and not cleared in this class, so each instance allows one
      /// async call.
      /// </summary>
      private Boolean inUse;
      private Callback onSuccess;
      public string Table;
      public string Index;
      public List<PlayerIOChannel.ValueObject> StartIndexValue;
      public List<PlayerIOChannel.ValueObject> StopIndexValue;
      /// <summary>
      /// Call the server function on the current channel.
      /// </summary>
      public void Call() {
        // The response is discarded. Only an exception from the channel signals failure to the
        // caller.
        Channel.Call<identifier342, identifier347, PlayerIOError>(100, new identifier342 { identifier343 = Table, identifier344 = Index, identifier345 = StartIndexValue, identifier346 = StopIndexValue });
      }
      /// <summary>
      /// Call the server function asynchronously on the current channel.
      /// </summary>
      /// <param name="onSuccess">Function to call when response message was received.</param>
      /// <param name="onError">Error function to call if something went wrong.</param>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
        if(!this.inUse) {
          this.inUse = true;
          // Kept so the response handler can reach it after the channel calls back.
          this.onSuccess = onSuccess;
          Channel.Call<identifier342, identifier347, PlayerIOError>(100, new identifier342 { identifier343 = Table, identifier344 = Index, identifier345 = StartIndexValue, identifier346 = StopIndexValue }, success, onError);
        } else {
          throw new Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Handler for callback after a successful call to the server function on the current channel.
      /// </summary>
      /// <param name="output">Response message returned from the server.</param>
      private void success(identifier347 output) {
        // The empty response is ignored, and only the notification matters. A null callback is
        // allowed.
        if (this.onSuccess != null) {
          this.onSuccess();
        }
      }
    } public class identifier349 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
    /// <summary>
    /// Method for serializing the message.
    /// </summary>
    /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class identifier350 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public PlayerIOChannel.BigDBObject identifier351 { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // When the record is null the field is omitted, and a reader leaves identifier351 null.
        if(this.identifier351 != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(this.identifier351, sizeCacheId);
        }
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            if (type == WireType.LengthDelimited) {
              // A second occurrence of field 1 replaces the first and does not merge with it.
              this.identifier351 = reader.ReadMessage(new PlayerIOChannel.BigDBObject());
            } else {
              throw new ProtobufException.InvalidWireType(1, "PlayerObject");
            }
            break;
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
    /// <summary>
    /// Method to calulate the message size.
    /// </summary>
    /// <param name="sizeCacheId"></param>
    /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        if(this.identifier351 != null) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.identifier351, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public abstract class identifier352<T> {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public identifier142 Channel;
      private Boolean inUse;
      private Callback<T> onSuccess;
      public abstract T Convert(identifier142.identifier350 output);
      /// <summary>
      /// Call the server function on the current channel.
      /// </summary>
      /// <returns>An instance of the deserialized message.</returns>
      public T Call() {
        // A new empty request is built on every call. No request state is kept between calls.
        return Convert(Channel.Call<identifier349, identifier350, PlayerIOError>(103, new identifier349 {  }));
      }
      /// <summary>
      /// Call the server function asynchronously on the current channel.
      /// </summary>
      /// <param name="onSuccess">Function to call when response message was received.</param>
      /// <param name="onError">Error function to call if something went wrong.</param>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if(!this.inUse) {
          this.inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<identifier349, identifier350, PlayerIOError>(103, new identifier349 {  }, success, onError);
        } else {
          throw new Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Handler for callback after a successful call to the server function on the current channel.
      /// </summary>
      /// <param name="output">Response message returned from the server.</param>
      private void success(identifier350 output) {
        // Convert receives the response even if identifier351 is null, so implementations must
        // handle a missing record.
        T outputAsType = this.Convert(output);
        if (this.onSuccess != null) {
          this.onSuccess(outputAsType);
        }
      }
    } public class identifier353 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public uint identifier354 { get; set; }
      public uint identifier355 { get; set; }
      public string identifier356 { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // Zero values are omitted, so page 0 and page size 0 are sent as absent and the server
        // applies its own handling for a missing value.
        if(this.identifier354 != 0) {
          writer.WriteTag(1, WireType.Varint);
          // Unsigned varint. Values up to 127 take one byte and 128 takes two.
          writer.WriteUInt32(this.identifier354);
        }
        if(this.identifier355 != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteUInt32(this.identifier355);
        }
        // A null target user is omitted. An empty string is still written as a field with length
        // zero.
        if(this.identifier356 != null) {
          writer.WriteTag(3, WireType.LengthDelimited);
          writer.WriteString(this.identifier356);
        }
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            if (type == WireType.Varint) {
              this.identifier354 = reader.ReadUInt32();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Page");
            }
            break;
            case 2:
            if (type == WireType.Varint) {
              this.identifier355 = reader.ReadUInt32();
            } else {
              throw new ProtobufException.InvalidWireType(2, "PageSize");
            }
            break;
            case 3:
            if (type == WireType.LengthDelimited) {
              this.identifier356 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(3, "TargetUserId");
            }
            break;
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        // Reference-keyed cache. Changing Page between calls with the same cache id returns the
        // stale size.
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        // Mirrors the serializer's zero check, so the computed size equals the bytes written.
        if(this.identifier354 != 0) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(this.identifier354);
        }
        if(this.identifier355 != 0) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetUInt32Size(this.identifier355);
        }
        if(this.identifier356 != null) {
          result += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(this.identifier356);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class identifier357 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public List<identifier142.identifier359> identifier358 { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // Null and empty lists both write nothing, and null entries are skipped.
        if(this.identifier358 != null && this.identifier358.Count > 0) {
          foreach(identifier142.identifier359 message in this.identifier358) {
            if(message != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(message, sizeCacheId);
            }
          }
        }
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            if (type == WireType.LengthDelimited) {
              if(this.identifier358 == null) {
                this.identifier358 = new List<identifier142.identifier359>();
              }
              // Entries are appended in wire order, which keeps the order the server sent.
              this.identifier358.Add(reader.ReadMessage(new identifier142.identifier359()));
            } else {
              throw new ProtobufException.InvalidWireType(1, "Entries");
            }
            break;
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        if(this.identifier358 != null && this.identifier358.Count > 0) {
          foreach(identifier142.identifier359 message in this.identifier358) {
            if(message != null) {
              result += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class identifier359 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public int identifier360 { get; set; }
      public string identifier361 { get; set; }
      public long identifier362 { get; set; }
      public List<string> identifier363 { get; set; }
      public string identifier364 { get; set; }
      public string identifier365 { get; set; }
      public string identifier366 { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // Zero is omitted, so an amount of zero reads back as the default, which is also zero.
        if(this.identifier360 != 0) {
          writer.WriteTag(1, WireType.Varint);
          // A negative Int32 written as a varint is sign-extended to 64 bits and takes ten bytes.
          writer.WriteInt32(this.identifier360);
        }
        if(this.identifier361 != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.identifier361);
        }
        // Written as a plain Int64 varint, with no zigzag. Negative values take ten bytes and a
        // value of 0 is not written.
        if(this.identifier362 != 0L) {
          writer.WriteTag(3, WireType.Varint);
          writer.WriteInt64(this.identifier362);
        }
        // Each key string gets its own tag. Null keys are dropped, so the list read back may be
        // shorter.
        if(this.identifier363 != null && this.identifier363.Count > 0) {
          foreach(string value in this.identifier363) {
            if(value != null) {
              writer.WriteTag(4, WireType.LengthDelimited);
              writer.WriteString(value);
            }
          }
        }
        if(this.identifier364 != null) {
          writer.WriteTag(5, WireType.LengthDelimited);
          writer.WriteString(this.identifier364);
        }
        if(this.identifier365 != null) {
          writer.WriteTag(6, WireType.LengthDelimited);
          writer.WriteString(this.identifier365);
        }
        if(this.identifier366 != null) {
          writer.WriteTag(7, WireType.LengthDelimited);
          writer.WriteString(this.identifier366);
        }
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            if (type == WireType.Varint) {
              // A repeated field 1 overwrites the earlier value and does not add to it.
              this.identifier360 = reader.ReadInt32();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Amount");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.identifier361 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(2, "Type");
            }
            break;
            case 3:
            if (type == WireType.Varint) {
              this.identifier362 = reader.ReadInt64();
            } else {
              throw new ProtobufException.InvalidWireType(3, "Timestamp");
            }
            break;
            case 4:
            if (type == WireType.LengthDelimited) {
              // Created on the first key only, so an entry with no keys leaves this list null.
              if(this.identifier363 == null) {
                this.identifier363 = new List<string>();
              }
              this.identifier363.Add(reader.ReadString());
            } else {
              throw new ProtobufException.InvalidWireType(4, "ItemKeys");
            }
            break;
            case 5:
            if (type == WireType.LengthDelimited) {
              this.identifier364 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(5, "Reason");
            }
            break;
            case 6:
            if (type == WireType.LengthDelimited) {
              this.identifier365 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(6, "ProviderTransactionId");
            }
            break;
            case 7:
            if (type == WireType.LengthDelimited) {
              this.identifier366 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(7, "ProviderPrice");
            }
            break;
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
      /// <summary>
      /// Method to calulate the message size.
      /// </summary>
      /// <param name="sizeCacheId"></param>
      /// <returns>Message size in number of bytes.</returns>
      public int CalculateSize(object sizeCacheId) {
        // Reference-keyed cache. Reuse the same id only for one unchanged serialization pass.
        if(this.cachedSizeId == sizeCacheId) {
          return this.cachedSize;
        }
        int result = 0;
        // Every check below matches a guard in Serialize. Adding a field in one place only makes
        // the length prefix wrong.
        if(this.identifier360 != 0) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetInt32Size(this.identifier360);
        }
        if(this.identifier361 != null) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.identifier361);
        }
        if(this.identifier362 != 0L) {
          // The size depends on the magnitude. A value below 128 takes one byte and a negative
          // value takes ten.
          result += ProtoSize.GetTagSize(3) + ProtoSize.GetInt64Size(this.identifier362);
        }
        // Two keys of three characters each add 2 × (tag + 1 length byte + 3) bytes.
        if(this.identifier363 != null && this.identifier363.Count > 0) {
          foreach(string value in this.identifier363) {
            if(value != null) {
              result += ProtoSize.GetTagSize(4) + ProtoSize.GetStringSize(value);
            }
          }
        }
        if(this.identifier364 != null) {
          result += ProtoSize.GetTagSize(5) + ProtoSize.GetStringSize(this.identifier364);
        }
        if(this.identifier365 != null) {
          result += ProtoSize.GetTagSize(6) + ProtoSize.GetStringSize(this.identifier365);
        }
        if(this.identifier366 != null) {
          result += ProtoSize.GetTagSize(7) + ProtoSize.GetStringSize(this.identifier366);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public abstract class identifier367<T> {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public identifier142 Channel;
      /// <summary>
      /// Single use for async. This class sets the flag and never clears it, so a second CallAsync
      /// throws.
      /// </summary>
      private Boolean inUse;
      private Callback<T> onSuccess;
      public uint Page;
      public uint PageSize;
      /// <summary>
      /// A null value leaves the field out of the request.
      /// </summary>
      public string TargetUserId;
      public abstract T Convert(identifier142.identifier357 output);
      /// <summary>
      /// Call the server function on the current channel.
      /// </summary>
      /// <returns>An instance of the deserialized message.</returns>
      public T Call() {
        // Page and PageSize of zero are not sent, as the request serializer omits zeros.
        return Convert(Channel.Call<identifier353, identifier357, PlayerIOError>(160, new identifier353 { identifier354 = Page, identifier355 = PageSize, identifier356 = TargetUserId }));
      }
      /// <summary>
      /// Call the server function asynchronously on the current channel.
      /// </summary>
      /// <param name="onSuccess">Function to call when response message was received.</param>
      /// <param name="onError">Error function to call if something went wrong.</param>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if(!this.inUse) {
          this.inUse = true;
          this.onSuccess = onSuccess;
          // Values are copied into the request now, so changing Page after this line does not
          // affect the call in flight.
          Channel.Call<identifier353, identifier357, PlayerIOError>(160, new identifier353 { identifier354 = Page, identifier355 = PageSize, identifier356 = TargetUserId }, success, onError);
        } else {
          throw new Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Handler for callback after a successful call to the server function on the current channel.
      /// </summary>
      /// <param name="output">Response message returned from the server.</param>
      private void success(identifier357 output) {
        // Convert runs even without a success callback and may see a null entry list when the page
        // is empty.
        T outputAsType = this.Convert(output);
        if (this.onSuccess != null) {
          this.onSuccess(outputAsType);
        }
      }
    } public partial class identifier368 : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public string identifier369 { get; set; }
      public string identifier370 { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // A null value is omitted, while an empty string is written with a zero length.
        if(this.identifier369 != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.identifier369);
        }
        if(this.identifier370 != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.identifier370);
        }
      }
      /// <summary>
      /// Method for deserializing the message.
      /// </summary>
      /// <param name="reader">Reader stream to read from.</param>
      public void Deserialize(ProtoReader reader) {
        int number;
        WireType type;
        // A wrong wire type on field 1 or 2 throws, and other field numbers are skipped.
        while(reader.ReadHeader(out number, out type)) {
          switch(number) {
            case 1:
            if (type == WireType.LengthDelimited) {
              this.identifier369 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(1, "LastVersion");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.identifier370 = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(2, "TargetUserId");
            }
            break;
            default:
              reader.Skip(number, type);
            break;
          }
        }
      }
    }
  }
}
