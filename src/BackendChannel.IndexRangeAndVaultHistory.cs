using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
  public abstract partial class BackendChannel {
    public partial class LoadIndexRangePartsInputs : IProtoMessage {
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
              this.Table = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Table");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.Index = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(2, "Index");
            }
            break;
            case 3:
            if (type == WireType.LengthDelimited) {
              // The list is created on the first element only. When no start values arrive the
              // property stays null, not an empty list.
              if (this.StartIndexValue == null) {
                this.StartIndexValue = new List<PlayerIOChannel.ValueObject>();
              }
              // Repeated tags append, so calling Deserialize twice on the same instance
              // accumulates elements from both inputs.
              this.StartIndexValue.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
            } else {
              throw new ProtobufException.InvalidWireType(3, "StartIndexValue");
            }
            break;
            case 4:
            if (type == WireType.LengthDelimited) {
              if (this.StopIndexValue == null) {
                this.StopIndexValue = new List<PlayerIOChannel.ValueObject>();
              }
              this.StopIndexValue.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
            } else {
              throw new ProtobufException.InvalidWireType(4, "StopIndexValue");
            }
            break;
            case 5:
            if (type == WireType.Varint) {
              this.Limit = reader.ReadInt32();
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
        if(this.Table != null) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.Table);
        }
        if(this.Index != null) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.Index);
        }
        // Null entries inside the list are skipped here. The size therefore only matches the
        // written bytes if serialization skips the same entries.
        if(this.StartIndexValue != null && this.StartIndexValue.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.StartIndexValue) {
            if(message != null) {
              // Each list element carries its own tag, so three elements add three tags plus three
              // message sizes.
              result += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        if(this.StopIndexValue != null && this.StopIndexValue.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.StopIndexValue) {
            if(message != null) {
              result += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        // A Limit of zero adds nothing to the size. A zero limit and an unset limit therefore look
        // the same on the wire.
        if(this.Limit != 0) {
          result += ProtoSize.GetTagSize(5) + ProtoSize.GetInt32Size(this.Limit);
        }
        // The cache is stored only after the full sum, so an exception thrown part way leaves the
        // previous cache in place.
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class LoadIndexRangeOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public List<PlayerIOChannel.BigDBObject> Objects { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // An empty or null list writes nothing. A reader then sees a null list, not an empty one.
        if(this.Objects != null && this.Objects.Count > 0) {
          foreach(PlayerIOChannel.BigDBObject message in this.Objects) {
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
              if(this.Objects == null) {
                this.Objects = new List<PlayerIOChannel.BigDBObject>();
              }
              // Elements are appended in wire order, which preserves the order the sender wrote
              // them.
              this.Objects.Add(reader.ReadMessage(new PlayerIOChannel.BigDBObject()));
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
        if(this.Objects != null && this.Objects.Count > 0) {
          foreach(PlayerIOChannel.BigDBObject message in this.Objects) {
            if(message != null) {
              result += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public abstract class LoadIndexRangeCaller<T> {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public BackendChannel Channel;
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
      public abstract T Convert(BackendChannel.LoadIndexRangeOutput output);
      /// <summary>
      /// Call the server function on the current channel.
      /// </summary>
      /// <returns>An instance of the deserialized message.</returns>
      public T Call() {
        // Blocking form. Convert runs on the response before returning, and any exception from the
        // channel or from Convert reaches the caller.
        return Convert(Channel.Call<LoadIndexRangePartsInputs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangePartsInputs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit }));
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
          Channel.Call<LoadIndexRangePartsInputs, LoadIndexRangeOutput, PlayerIOError>(97, new LoadIndexRangePartsInputs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue, Limit = Limit }, success, onError);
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
      private void success(LoadIndexRangeOutput output) {
        // Convert runs even when no success callback was supplied, so its side effects and
        // exceptions happen either way.
        T outputAsType = this.Convert(output);
        if (this.onSuccess != null) {
          this.onSuccess(outputAsType);
        }
      }
    } public class DeleteIndexRangeArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public string Table { get; set; }
      public string Index { get; set; }
      public List<PlayerIOChannel.ValueObject> StartIndexValue { get; set; }
      public List<PlayerIOChannel.ValueObject> StopIndexValue { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if(this.Table != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.Table);
        }
        if(this.Index != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.Index);
        }
        // Both start and stop values are repeated messages. Each non-null element is written with
        // its own tag, in list order.
        if(this.StartIndexValue != null && this.StartIndexValue.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.StartIndexValue) {
            if(message != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteMessage(message, sizeCacheId);
            }
          }
        }
        if(this.StopIndexValue != null && this.StopIndexValue.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.StopIndexValue) {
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
              this.Table = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Table");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.Index = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(2, "Index");
            }
            break;
            case 3:
            if (type == WireType.LengthDelimited) {
              // Created lazily, so a message read with no start values leaves this property null.
              if (this.StartIndexValue == null) {
                this.StartIndexValue = new List<PlayerIOChannel.ValueObject>();
              }
              this.StartIndexValue.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
            } else {
              throw new ProtobufException.InvalidWireType(3, "StartIndexValue");
            }
            break;
            case 4:
            if (type == WireType.LengthDelimited) {
              if (this.StopIndexValue == null) {
                this.StopIndexValue = new List<PlayerIOChannel.ValueObject>();
              }
              this.StopIndexValue.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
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
        if(this.Table != null) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.Table);
        }
        if(this.Index != null) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.Index);
        }
        if(this.StartIndexValue != null && this.StartIndexValue.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.StartIndexValue) {
            if(message != null) {
              result += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        if(this.StopIndexValue != null && this.StopIndexValue.Count > 0) {
          foreach(PlayerIOChannel.ValueObject message in this.StopIndexValue) {
            if(message != null) {
              result += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class DeleteIndexRangeOutput : IProtoMessage {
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
    } public class DeleteIndexRangeCaller {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public BackendChannel Channel;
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
        Channel.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue });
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
          Channel.Call<DeleteIndexRangeArgs, DeleteIndexRangeOutput, PlayerIOError>(100, new DeleteIndexRangeArgs { Table = Table, Index = Index, StartIndexValue = StartIndexValue, StopIndexValue = StopIndexValue }, success, onError);
        } else {
          throw new Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Handler for callback after a successful call to the server function on the current channel.
      /// </summary>
      /// <param name="output">Response message returned from the server.</param>
      private void success(DeleteIndexRangeOutput output) {
        // The empty response is ignored, and only the notification matters. A null callback is
        // allowed.
        if (this.onSuccess != null) {
          this.onSuccess();
        }
      }
    } public class LoadMyPlayerObjectArgs : IProtoMessage {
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
    } public class LoadMyPlayerObjectOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public PlayerIOChannel.BigDBObject PlayerObject { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // When the record is null the field is omitted, and a reader leaves PlayerObject null.
        if(this.PlayerObject != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteMessage(this.PlayerObject, sizeCacheId);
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
              this.PlayerObject = reader.ReadMessage(new PlayerIOChannel.BigDBObject());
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
        if(this.PlayerObject != null) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.PlayerObject, sizeCacheId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public abstract class LoadMyPlayerObjectCaller<T> {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public BackendChannel Channel;
      private Boolean inUse;
      private Callback<T> onSuccess;
      public abstract T Convert(BackendChannel.LoadMyPlayerObjectOutput output);
      /// <summary>
      /// Call the server function on the current channel.
      /// </summary>
      /// <returns>An instance of the deserialized message.</returns>
      public T Call() {
        // A new empty request is built on every call. No request state is kept between calls.
        return Convert(Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs {  }));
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
          Channel.Call<LoadMyPlayerObjectArgs, LoadMyPlayerObjectOutput, PlayerIOError>(103, new LoadMyPlayerObjectArgs {  }, success, onError);
        } else {
          throw new Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Handler for callback after a successful call to the server function on the current channel.
      /// </summary>
      /// <param name="output">Response message returned from the server.</param>
      private void success(LoadMyPlayerObjectOutput output) {
        // Convert receives the response even if PlayerObject is null, so implementations must
        // handle a missing record.
        T outputAsType = this.Convert(output);
        if (this.onSuccess != null) {
          this.onSuccess(outputAsType);
        }
      }
    } public class PayVaultReadHistoryArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public uint Page { get; set; }
      public uint PageSize { get; set; }
      public string TargetUserId { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // Zero values are omitted, so page 0 and page size 0 are sent as absent and the server
        // applies its own handling for a missing value.
        if(this.Page != 0) {
          writer.WriteTag(1, WireType.Varint);
          // Unsigned varint. Values up to 127 take one byte and 128 takes two.
          writer.WriteUInt32(this.Page);
        }
        if(this.PageSize != 0) {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteUInt32(this.PageSize);
        }
        // A null target user is omitted. An empty string is still written as a field with length
        // zero.
        if(this.TargetUserId != null) {
          writer.WriteTag(3, WireType.LengthDelimited);
          writer.WriteString(this.TargetUserId);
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
              this.Page = reader.ReadUInt32();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Page");
            }
            break;
            case 2:
            if (type == WireType.Varint) {
              this.PageSize = reader.ReadUInt32();
            } else {
              throw new ProtobufException.InvalidWireType(2, "PageSize");
            }
            break;
            case 3:
            if (type == WireType.LengthDelimited) {
              this.TargetUserId = reader.ReadString();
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
        if(this.Page != 0) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(this.Page);
        }
        if(this.PageSize != 0) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetUInt32Size(this.PageSize);
        }
        if(this.TargetUserId != null) {
          result += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(this.TargetUserId);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class PayVaultReadHistoryOutput : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public List<BackendChannel.PayVaultHistoryEntry> Entries { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // Null and empty lists both write nothing, and null entries are skipped.
        if(this.Entries != null && this.Entries.Count > 0) {
          foreach(BackendChannel.PayVaultHistoryEntry message in this.Entries) {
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
              if(this.Entries == null) {
                this.Entries = new List<BackendChannel.PayVaultHistoryEntry>();
              }
              // Entries are appended in wire order, which keeps the order the server sent.
              this.Entries.Add(reader.ReadMessage(new BackendChannel.PayVaultHistoryEntry()));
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
        if(this.Entries != null && this.Entries.Count > 0) {
          foreach(BackendChannel.PayVaultHistoryEntry message in this.Entries) {
            if(message != null) {
              result += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(message, sizeCacheId);
            }
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public class PayVaultHistoryEntry : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public int Amount { get; set; }
      public string Type { get; set; }
      public long Timestamp { get; set; }
      public List<string> ItemKeys { get; set; }
      public string Reason { get; set; }
      public string ProviderTransactionId { get; set; }
      public string ProviderPrice { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // Zero is omitted, so an amount of zero reads back as the default, which is also zero.
        if(this.Amount != 0) {
          writer.WriteTag(1, WireType.Varint);
          // A negative Int32 written as a varint is sign-extended to 64 bits and takes ten bytes.
          writer.WriteInt32(this.Amount);
        }
        if(this.Type != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.Type);
        }
        // Written as a plain Int64 varint, with no zigzag. Negative values take ten bytes and a
        // value of 0 is not written.
        if(this.Timestamp != 0L) {
          writer.WriteTag(3, WireType.Varint);
          writer.WriteInt64(this.Timestamp);
        }
        // Each key string gets its own tag. Null keys are dropped, so the list read back may be
        // shorter.
        if(this.ItemKeys != null && this.ItemKeys.Count > 0) {
          foreach(string value in this.ItemKeys) {
            if(value != null) {
              writer.WriteTag(4, WireType.LengthDelimited);
              writer.WriteString(value);
            }
          }
        }
        if(this.Reason != null) {
          writer.WriteTag(5, WireType.LengthDelimited);
          writer.WriteString(this.Reason);
        }
        if(this.ProviderTransactionId != null) {
          writer.WriteTag(6, WireType.LengthDelimited);
          writer.WriteString(this.ProviderTransactionId);
        }
        if(this.ProviderPrice != null) {
          writer.WriteTag(7, WireType.LengthDelimited);
          writer.WriteString(this.ProviderPrice);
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
              this.Amount = reader.ReadInt32();
            } else {
              throw new ProtobufException.InvalidWireType(1, "Amount");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.Type = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(2, "Type");
            }
            break;
            case 3:
            if (type == WireType.Varint) {
              this.Timestamp = reader.ReadInt64();
            } else {
              throw new ProtobufException.InvalidWireType(3, "Timestamp");
            }
            break;
            case 4:
            if (type == WireType.LengthDelimited) {
              // Created on the first key only, so an entry with no keys leaves this list null.
              if(this.ItemKeys == null) {
                this.ItemKeys = new List<string>();
              }
              this.ItemKeys.Add(reader.ReadString());
            } else {
              throw new ProtobufException.InvalidWireType(4, "ItemKeys");
            }
            break;
            case 5:
            if (type == WireType.LengthDelimited) {
              this.Reason = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(5, "Reason");
            }
            break;
            case 6:
            if (type == WireType.LengthDelimited) {
              this.ProviderTransactionId = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(6, "ProviderTransactionId");
            }
            break;
            case 7:
            if (type == WireType.LengthDelimited) {
              this.ProviderPrice = reader.ReadString();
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
        if(this.Amount != 0) {
          result += ProtoSize.GetTagSize(1) + ProtoSize.GetInt32Size(this.Amount);
        }
        if(this.Type != null) {
          result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.Type);
        }
        if(this.Timestamp != 0L) {
          // The size depends on the magnitude. A value below 128 takes one byte and a negative
          // value takes ten.
          result += ProtoSize.GetTagSize(3) + ProtoSize.GetInt64Size(this.Timestamp);
        }
        // Two keys of three characters each add 2 × (tag + 1 length byte + 3) bytes.
        if(this.ItemKeys != null && this.ItemKeys.Count > 0) {
          foreach(string value in this.ItemKeys) {
            if(value != null) {
              result += ProtoSize.GetTagSize(4) + ProtoSize.GetStringSize(value);
            }
          }
        }
        if(this.Reason != null) {
          result += ProtoSize.GetTagSize(5) + ProtoSize.GetStringSize(this.Reason);
        }
        if(this.ProviderTransactionId != null) {
          result += ProtoSize.GetTagSize(6) + ProtoSize.GetStringSize(this.ProviderTransactionId);
        }
        if(this.ProviderPrice != null) {
          result += ProtoSize.GetTagSize(7) + ProtoSize.GetStringSize(this.ProviderPrice);
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = result;
        return result;
      }
    } public abstract class PayVaultReadHistoryCaller<T> {
      /// <summary>
      /// Reference to instance of the message channel this caller sends on.
      /// </summary>
      public BackendChannel Channel;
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
      public abstract T Convert(BackendChannel.PayVaultReadHistoryOutput output);
      /// <summary>
      /// Call the server function on the current channel.
      /// </summary>
      /// <returns>An instance of the deserialized message.</returns>
      public T Call() {
        // Page and PageSize of zero are not sent, as the request serializer omits zeros.
        return Convert(Channel.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs { Page = Page, PageSize = PageSize, TargetUserId = TargetUserId }));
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
          Channel.Call<PayVaultReadHistoryArgs, PayVaultReadHistoryOutput, PlayerIOError>(160, new PayVaultReadHistoryArgs { Page = Page, PageSize = PageSize, TargetUserId = TargetUserId }, success, onError);
        } else {
          throw new Exception("Caller already in use");
        }
      }
      /// <summary>
      /// Handler for callback after a successful call to the server function on the current channel.
      /// </summary>
      /// <param name="output">Response message returned from the server.</param>
      private void success(PayVaultReadHistoryOutput output) {
        // Convert runs even without a success callback and may see a null entry list when the page
        // is empty.
        T outputAsType = this.Convert(output);
        if (this.onSuccess != null) {
          this.onSuccess(outputAsType);
        }
      }
    } public partial class PayVaultRefreshArgs : IProtoMessage {
      private object cachedSizeId;
      private int cachedSize;
      public string LastVersion { get; set; }
      public string TargetUserId { get; set; }
      /// <summary>
      /// Method for serializing the message.
      /// </summary>
      /// <param name="writer">Writer stream to write to.</param>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        // A null value is omitted, while an empty string is written with a zero length.
        if(this.LastVersion != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.LastVersion);
        }
        if(this.TargetUserId != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.TargetUserId);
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
              this.LastVersion = reader.ReadString();
            } else {
              throw new ProtobufException.InvalidWireType(1, "LastVersion");
            }
            break;
            case 2:
            if (type == WireType.LengthDelimited) {
              this.TargetUserId = reader.ReadString();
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
