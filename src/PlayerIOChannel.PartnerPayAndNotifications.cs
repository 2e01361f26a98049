#pragma warning disable 1591, 0612
#region Designer generated code

using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIO
    {
        #region KeyCount
        public partial class UseCoinCaller
        {
            /// <summary>
            /// Sends call 200 with a ConsumeMessage built from Key and Count at the moment of the
            /// call. onError goes straight to the channel, while a successful reply is routed
            /// through the private success method below.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                // The inUse guard makes a second CallAsync on an instance that is already marked
                // in use throw, instead of sending another request.
                if(!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIO.ConsumeMessage, PlayerIO.EmptyMessage, PlayerIOError>(200, new PlayerIO.ConsumeMessage{Key=Key, Count=Count}, success, onError);
                }
                else throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// The EmptyMessage reply carries nothing to pass on, so it is dropped and only the
            /// no-argument callback is raised. A null onSuccess is allowed and just skips the
            /// notification.
            /// </summary>
            private void success(PlayerIO.EmptyMessage output)
            {
                onSuccess?.Invoke();
            }
        }
        #endregion
    }

    public abstract partial class PlayerIOChannel
    {
        #region CreatePlayServicesAccount
        /// <summary>
        /// Request body for call 203, holding only the optional PartnerId as field 1. A null
        /// PartnerId is left off the wire, so a reader of such a message leaves its own PartnerId
        /// unset.
        /// </summary>
        public class CreatePlayServicesAccountInput : IProtoMessage
        {
            /// <summary>
            /// cachedSizeId and cachedSize hold the last CalculateSize result. The token is
            /// compared by reference, so a size is reused only while the very same token object is
            /// supplied.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string partnerId;
            public string PartnerId
            {
                get { return partnerId; }
                set
                {
                    partnerId = value;
                }
            }

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // Presence is decided by the null check alone: an empty string still passes and is
                // written as a field, which differs from leaving the field out.
                if(PartnerId!=null)
                {
                    // Under the protobuf key rule (field << 3) | wire type, field 1 as
                    // LengthDelimited (2) gives key 10, which fits in one byte.
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
            }

            /// <summary>
            /// Fills this instance in place from the reader. Fields that do not appear in the input
            /// keep whatever values the instance already had.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                // ReadHeader returning false ends the loop at the end of input. Each header yields
                // the field number in i and its wire type, and the switch dispatches on the
                // number.
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        // Field 1 arriving with any wire type other than LengthDelimited is
                        // treated as malformed and throws, rather than being skipped.
                        if(wireType==WireType.LengthDelimited)
                        {
                            // If field 1 appears more than once, each read overwrites the previous
                            // value, so the last occurrence wins.
                            PartnerId=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "PartnerId");
                    // Unknown field numbers are skipped using their wire type. A payload that also
                    // carries, say, field 5 still parses, and only PartnerId is kept.
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            /// <summary>
            /// Returns the encoded length of this message's fields, counting exactly what Serialize
            /// would write under the same null checks.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // When the same token object is passed again, the stored size is returned without
                // walking the fields.
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(PartnerId!=null)
                {
                    // Each present string costs its key plus GetStringSize. Field 1 has a one-byte
                    // key, so the total here is one more than what GetStringSize reports for
                    // PartnerId.
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(PartnerId);
                }
                // The token and size are stored only after the sum is complete, so an exception
                // while sizing leaves the previous cache untouched.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Reply to call 203 with no fields: Serialize writes nothing, Deserialize skips every
        /// field it meets, and CalculateSize yields 0.
        /// </summary>
        public class CreatePlayServicesAccountOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }

            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                // Every header falls to the default case, so any fields in the reply are consumed
                // and discarded rather than left unread in the stream.
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        #region Call wrapper
        /// <summary>
        /// Sends call 203 using the PartnerId field. Channel must be assigned before Call or
        /// CallAsync, since both dereference it.
        /// </summary>
        public class CreatePlayServicesAccountCaller
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            public string PartnerId;

            /// <summary>
            /// Synchronous form: the output that Channel.Call returns is discarded here. The inUse
            /// guard is not consulted, so Call can be repeated on the same instance.
            /// </summary>
            public void Call()
            {
                Channel.Call<CreatePlayServicesAccountInput, CreatePlayServicesAccountOutput, PlayerIOError>(203, new CreatePlayServicesAccountInput{PartnerId=PartnerId});
            }
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                // inUse is set before the request goes out and nothing in this class resets it.
                // Each instance therefore serves one CallAsync, and a second one throws.
                if(!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // PartnerId is read when the input is built here, so assigning the field after
                    // CallAsync does not alter this request.
                    Channel.Call<CreatePlayServicesAccountInput, CreatePlayServicesAccountOutput, PlayerIOError>(203, new CreatePlayServicesAccountInput{PartnerId=PartnerId}, success, onError);
                }
                else throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Invoked by the channel with the empty reply. Only the no-argument callback is
            /// raised, and a null callback is skipped.
            /// </summary>
            private void success(CreatePlayServicesAccountOutput output)
            {
                onSuccess?.Invoke();
            }
        }
        #endregion
        #endregion

        #region CheckForUpdateAndGetEndpoints
        /// <summary>
        /// Request body for call 213, carrying only LastVersion as field 1. It is encoded like
        /// PartnerId above: omitted when null, and the last occurrence wins when read.
        /// </summary>
        public class CheckForUpdateAndGetEndpointsInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string lastVersion;
            public string LastVersion
            {
                get { return lastVersion; }
                set
                {
                    lastVersion = value;
                }
            }

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(LastVersion!=null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
            }

            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                // Same header loop as the other messages. Field 1 must be LengthDelimited or
                // InvalidWireType is thrown, and any other number is skipped.
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        if(wireType==WireType.LengthDelimited)
                        {
                            LastVersion=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "LastVersion");
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(LastVersion!=null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(LastVersion);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Reply to call 213: Version as field 1 and a repeated field 2 of nested Endpoint
        /// messages. Each endpoint is written as its own tag-plus-message entry.
        /// </summary>
        public class CheckForUpdateAndGetEndpointsOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string version;
            private List<Endpoint> endpoints;
            public string Version
            {
                get { return version; }
                set
                {
                    version = value;
                }
            }
            public List<Endpoint> Endpoints
            {
                get { return endpoints; }
                set
                {
                    endpoints = value;
                }
            }

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(Version!=null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                // A null list and an empty list both write nothing, so a reader ends up with
                // Endpoints null in either case. Null entries are skipped, so a list [a, null, b]
                // goes out as two entries.
                if(Endpoints!=null && Endpoints.Count>0)
                {
                    foreach(Endpoint i in Endpoints)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            // The nested Endpoint is written with the same sizeCacheId that
                            // CalculateSize below passes to GetMessageSize for it.
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Fields may arrive in any order and interleaved. Each field 1 overwrites Version,
            /// while every field 2 adds one more endpoint.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        if(wireType==WireType.LengthDelimited)
                        {
                            Version=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "Version");
                    case 2:
                        if(wireType==WireType.LengthDelimited)
                        {
                            // The list is created only on the first field 2, so a reply without
                            // endpoints leaves Endpoints null rather than empty. Later entries
                            // append in wire order.
                            if(Endpoints==null) Endpoints = new List<Endpoint>();
                            // Each entry is read into its own new Endpoint, so entries never share
                            // an instance.
                            Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(2, "Endpoints");
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            /// <summary>
            /// Mirrors Serialize entry for entry, so the total equals the number of bytes written
            /// for the same field values.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(Version!=null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Version);
                }
                if(Endpoints!=null && Endpoints.Count>0)
                {
                    foreach(Endpoint i in Endpoints)
                    {
                        if(i!=null)
                        {
                            // Repeated messages are counted one key per entry. For example, three
                            // non-null endpoints add three field 2 keys plus three GetMessageSize
                            // results.
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Nested entry used in the endpoint lists. It holds Type and Identifier strings, a
        /// repeated Configuration of ClientInfoKVPair messages, and an Enabled flag, as fields 1 to
        /// 4.
        /// </summary>
        public class Endpoint : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string type;
            private string identifier;
            private List<BackendChannel.ClientInfoKVPair> configuration;
            private bool enabled;
            public string Type
            {
                get { return type; }
                set
                {
                    type = value;
                }
            }
            public string Identifier
            {
                get { return identifier; }
                set
                {
                    identifier = value;
                }
            }
            public List<BackendChannel.ClientInfoKVPair> Configuration
            {
                get { return configuration; }
                set
                {
                    configuration = value;
                }
            }
            public bool Enabled
            {
                get { return enabled; }
                set
                {
                    enabled = value;
                }
            }

            #region Message methods
            /// <summary>
            /// Writes fields in number order 1 to 4, each only when set: non-null strings, non-null
            /// Configuration entries, and Enabled only when true.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(Type!=null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Type);
                }
                if(Identifier!=null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Identifier);
                }
                if(Configuration!=null && Configuration.Count>0)
                {
                    foreach(BackendChannel.ClientInfoKVPair i in Configuration)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                // Enabled is written only when true, so false and absent look the same on the
                // wire. A fresh Endpoint read from such input keeps the default false.
                if(Enabled!=false) 
                {
                    // Field 4 as Varint (0) gives key (4 << 3) | 0 = 32, one byte.
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteBool(Enabled);
                }
            }

            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        if(wireType==WireType.LengthDelimited)
                        {
                            Type=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "Type");
                    case 2:
                        if(wireType==WireType.LengthDelimited)
                        {
                            Identifier=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(2, "Identifier");
                    case 3:
                        if(wireType==WireType.LengthDelimited)
                        {
                            // Like Endpoints, Configuration stays null until the first field 3
                            // arrives, then collects entries in wire order.
                            if(Configuration==null) Configuration = new List<BackendChannel.ClientInfoKVPair>();
                            Configuration.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(3, "Configuration");
                    case 4:
                        // Enabled must arrive as a Varint; any other wire type for field 4 throws
                        // InvalidWireType.
                        if(wireType==WireType.Varint)
                        {
                            Enabled=reader.ReadBool();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(4, "Enabled");
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            /// <summary>
            /// Adds up exactly the parts Serialize writes under the same conditions. The two
            /// methods must change together, or the size reported for a nested Endpoint would not
            /// match its bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(Type!=null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Type);
                }
                if(Identifier!=null)
                {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(Identifier);
                }
                if(Configuration!=null && Configuration.Count>0)
                {
                    foreach(BackendChannel.ClientInfoKVPair i in Configuration)
                    {
                        if(i!=null)
                        {
                            size += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                if(Enabled!=false)
                {
                    // Counted only for true, matching Serialize. A true flag adds the one-byte
                    // field 4 key plus GetBoolSize.
                    size += ProtoSize.GetTagSize(4) + ProtoSize.GetBoolSize(Enabled);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        #region Call wrapper
        /// <summary>
        /// Abstract caller for call 213. A subclass supplies Convert to turn the raw output into T,
        /// and both the synchronous and asynchronous paths go through it, so users of the caller
        /// receive only T.
        /// </summary>
        public abstract class CheckForUpdateAndGetEndpointsCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string LastVersion;

            /// <summary>
            /// Convert runs on every successful reply, even in the async path when onSuccess is
            /// null. In Call, an exception from Convert propagates to whoever called Call.
            /// </summary>
            public abstract T Convert(CheckForUpdateAndGetEndpointsOutput output);
            public T Call()
            {
                // Sends LastVersion, takes the output that Channel.Call returns, and hands it
                // straight to Convert. The inUse guard plays no part here.
                return Convert(Channel.Call<CheckForUpdateAndGetEndpointsInput, CheckForUpdateAndGetEndpointsOutput, PlayerIOError>(213, new CheckForUpdateAndGetEndpointsInput{LastVersion=LastVersion}));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if(!inUse)
                {
                    // One-shot rule, as in the other non-partial callers: inUse is never cleared
                    // in this class, so a repeat CallAsync throws.
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<CheckForUpdateAndGetEndpointsInput, CheckForUpdateAndGetEndpointsOutput, PlayerIOError>(213, new CheckForUpdateAndGetEndpointsInput{LastVersion=LastVersion}, success, onError);
                }
                else throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Converts before invoking, so the callback receives T and never the output message
            /// itself.
            /// </summary>
            private void success(CheckForUpdateAndGetEndpointsOutput output)
            {
                T res = Convert(output);
                onSuccess?.Invoke(res);
            }
        }
        #endregion
        #endregion

        #region CreateJoinToken
        /// <summary>
        /// Request body for call 216. It uses the same field layout as the 213 reply: a string as
        /// field 1 and repeated Endpoint messages as field 2, here named LastVersion and Endpoints.
        /// </summary>
        public class CreateJoinTokenInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string lastVersion;
            private List<Endpoint> endpoints;
            public string LastVersion
            {
                get { return lastVersion; }
                set
                {
                    lastVersion = value;
                }
            }
            public List<Endpoint> Endpoints
            {
                get { return endpoints; }
                set
                {
                    endpoints = value;
                }
            }

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(LastVersion!=null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
                // Null and empty lists both produce no field 2, so the receiver cannot tell them
                // apart. Null entries are dropped.
                if(Endpoints!=null && Endpoints.Count>0)
                {
                    foreach(Endpoint i in Endpoints)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        if(wireType==WireType.LengthDelimited)
                        {
                            LastVersion=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "LastVersion");
                    case 2:
                        if(wireType==WireType.LengthDelimited)
                        {
                            // Endpoints stays null unless at least one field 2 entry is read.
                            if(Endpoints==null) Endpoints = new List<Endpoint>();
                            Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(2, "Endpoints");
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(LastVersion!=null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(LastVersion);
                }
                if(Endpoints!=null && Endpoints.Count>0)
                {
                    foreach(Endpoint i in Endpoints)
                    {
                        if(i!=null)
                        {
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Reply to call 216, laid out like the 213 reply: Version as field 1 and any number of
        /// Endpoint entries as field 2.
        /// </summary>
        public class CreateJoinTokenOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string version;
            private List<Endpoint> endpoints;
            public string Version
            {
                get { return version; }
                set
                {
                    version = value;
                }
            }
            public List<Endpoint> Endpoints
            {
                get { return endpoints; }
                set
                {
                    endpoints = value;
                }
            }

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(Version!=null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if(Endpoints!=null && Endpoints.Count>0)
                {
                    foreach(Endpoint i in Endpoints)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        if(wireType==WireType.LengthDelimited)
                        {
                            Version=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "Version");
                    case 2:
                        if(wireType==WireType.LengthDelimited)
                        {
                            // The list is created on the first endpoint, and each further field 2
                            // appends a new Endpoint in wire order.
                            if(Endpoints==null) Endpoints = new List<Endpoint>();
                            Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(2, "Endpoints");
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(Version!=null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Version);
                }
                if(Endpoints!=null && Endpoints.Count>0)
                {
                    foreach(Endpoint i in Endpoints)
                    {
                        if(i!=null)
                        {
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        #region Call wrapper
        /// <summary>
        /// Abstract caller for call 216. Like the 213 caller, it needs a subclass Convert and an
        /// assigned Channel, and it sends the Endpoints list as well as LastVersion.
        /// </summary>
        public abstract class CreateJoinTokenCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string LastVersion;
            public List<Endpoint> Endpoints;

            public abstract T Convert(CreateJoinTokenOutput output);
            public T Call()
            {
                // The Endpoints list is assigned by reference into the input, not copied. Changes
                // made to the caller's list before the message is serialized would show up in the
                // request.
                return Convert(Channel.Call<CreateJoinTokenInput, CreateJoinTokenOutput, PlayerIOError>(216, new CreateJoinTokenInput{LastVersion=LastVersion, Endpoints=Endpoints}));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if(!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<CreateJoinTokenInput, CreateJoinTokenOutput, PlayerIOError>(216, new CreateJoinTokenInput{LastVersion=LastVersion, Endpoints=Endpoints}, success, onError);
                }
                else throw new System.Exception("Caller already in use");
            }
            /// <summary>
            /// Converts the reply to T before raising onSuccess. A null onSuccess still lets
            /// Convert run.
            /// </summary>
            private void success(CreateJoinTokenOutput output)
            {
                T res = Convert(output);
                onSuccess?.Invoke(res);
            }
        }
        #endregion
        #endregion

        #region SendServiceNotifications
        /// <summary>
        /// Request body for call 219: a single repeated field 1 of NotificationInstruction
        /// messages, one tag-plus-message entry per non-null instruction.
        /// </summary>
        public class SendServiceNotificationsInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private List<NotificationInstruction> notifications;
            public List<NotificationInstruction> Notifications
            {
                get { return notifications; }
                set
                {
                    notifications = value;
                }
            }

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(Notifications!=null && Notifications.Count>0)
                {
                    foreach(NotificationInstruction i in Notifications)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        if(wireType==WireType.LengthDelimited)
                        {
                            // Created on the first field 1, so a message with no instructions
                            // leaves Notifications null.
                            if(Notifications==null) Notifications = new List<NotificationInstruction>();
                            Notifications.Add(reader.ReadMessage<NotificationInstruction>(new NotificationInstruction()));
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "Notifications");
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(Notifications!=null && Notifications.Count>0)
                {
                    foreach(NotificationInstruction i in Notifications)
                    {
                        if(i!=null)
                        {
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// One instruction in the 219 request. Recipient and EndpointType are strings in fields 1
        /// and 2, followed by two repeated message fields, OldKeyValueData (3) and Data (4), each
        /// of which skips null entries.
        /// </summary>
        public class NotificationInstruction : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string recipient;
            private string endpointType;
            private List<BackendChannel.ClientInfoKVPair> oldKeyValueData;
            private List<PlayerIOChannel.ObjectProperty> data;
            public string Recipient
            {
                get { return recipient; }
                set
                {
                    recipient = value;
                }
            }
            public string EndpointType
            {
                get { return endpointType; }
                set
                {
                    endpointType = value;
                }
            }
            public List<BackendChannel.ClientInfoKVPair> OldKeyValueData
            {
                get { return oldKeyValueData; }
                set
                {
                    oldKeyValueData = value;
                }
            }
            public List<PlayerIOChannel.ObjectProperty> Data
            {
                get { return data; }
                set
                {
                    data = value;
                }
            }

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(Recipient!=null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Recipient);
                }
                if(EndpointType!=null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(EndpointType);
                }
                // Fields are written in number order 1 to 4. Deserialize accepts them in any
                // order, since it dispatches per header.
                if(OldKeyValueData!=null && OldKeyValueData.Count>0)
                {
                    foreach(BackendChannel.ClientInfoKVPair i in OldKeyValueData)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                if(Data!=null && Data.Count>0)
                {
                    foreach(PlayerIOChannel.ObjectProperty i in Data)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Fields 1 and 2 overwrite on each occurrence, while fields 3 and 4 append to lists
            /// created on first use. A wrong wire type on any known field throws.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    case 1:
                        if(wireType==WireType.LengthDelimited)
                        {
                            Recipient=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(1, "Recipient");
                    case 2:
                        if(wireType==WireType.LengthDelimited)
                        {
                            EndpointType=reader.ReadString();
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(2, "EndpointType");
                    case 3:
                        if(wireType==WireType.LengthDelimited)
                        {
                            if(OldKeyValueData==null) OldKeyValueData = new List<BackendChannel.ClientInfoKVPair>();
                            OldKeyValueData.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(3, "OldKeyValueData");
                    case 4:
                        if(wireType==WireType.LengthDelimited)
                        {
                            if(Data==null) Data = new List<PlayerIOChannel.ObjectProperty>();
                            // Each Data entry is read into a new PlayerIOChannel.ObjectProperty
                            // and appended.
                            Data.Add(reader.ReadMessage<PlayerIOChannel.ObjectProperty>(new PlayerIOChannel.ObjectProperty()));
                            break;
                        }
                        throw new ProtobufException.InvalidWireType(4, "Data");
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            /// <summary>
            /// Sums the same four parts Serialize writes, skipping null strings, empty or null
            /// lists, and null list entries.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                if(Recipient!=null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Recipient);
                }
                if(EndpointType!=null)
                {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(EndpointType);
                }
                if(OldKeyValueData!=null && OldKeyValueData.Count>0)
                {
                    foreach(BackendChannel.ClientInfoKVPair i in OldKeyValueData)
                    {
                        if(i!=null)
                        {
                            size += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                if(Data!=null && Data.Count>0)
                {
                    foreach(PlayerIOChannel.ObjectProperty i in Data)
                    {
                        if(i!=null)
                        {
                            // Field 4 as LengthDelimited gives key (4 << 3) | 2 = 34, one byte,
                            // added once for each non-null Data entry.
                            size += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Reply to call 219, empty like the 203 reply: nothing is written and every incoming field
        /// is skipped.
        /// </summary>
        public class SendServiceNotificationsOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Message methods
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }

            public void Deserialize(ProtoReader reader)
            {
                int i;
                WireType wireType;
                while(reader.ReadHeader(out i, out wireType)) switch(i)
                {
                    default:
                        reader.Skip(i, wireType);
                        break;
                }
            }
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId==sizeCacheId) return cachedSize;
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        #region Call wrapper
        /// <summary>
        /// Sends call 219 with the Notifications list. The reply carries no data, so the success
        /// callback takes no arguments.
        /// </summary>
        public class SendServiceNotificationsCaller
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            public List<NotificationInstruction> Notifications;

            /// <summary>
            /// The empty output from Channel.Call is discarded, and the inUse guard is not checked,
            /// so this form may be repeated.
            /// </summary>
            public void Call()
            {
                Channel.Call<SendServiceNotificationsInput, SendServiceNotificationsOutput, PlayerIOError>(219, new SendServiceNotificationsInput{Notifications=Notifications});
            }
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                // inUse is only ever set in this class, so an instance accepts one CallAsync and
                // throws on the next.
                if(!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // The list reference is passed into the input as is, without copying.
                    Channel.Call<SendServiceNotificationsInput, SendServiceNotificationsOutput, PlayerIOError>(219, new SendServiceNotificationsInput{Notifications=Notifications}, success, onError);
                }
                else throw new System.Exception("Caller already in use");
            }
            private void success(SendServiceNotificationsOutput output)
            {
                onSuccess?.Invoke();
            }
        }
        #endregion
        #endregion

        #region CreatePayVault
    }

    public abstract partial class BackendChannel
    {
        public partial class NotificationsToggleEndpointsInput : IProtoMessage
        {
            /// <summary>
            /// Size-cache fields of the same shape as in the other messages, keyed by a token
            /// compared by reference.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// key, items and flag back the properties LastVersion, Endpoints and Enabled
            /// respectively. Serialize reads through those properties.
            /// </summary>
            private string key;
            private List<BackendChannel.PushNotificationEndpointRef> items;
            private bool flag;
            public string LastVersion
            {
                get { return key; }
                set
                {
                    key = value;
                }
            }
            public List<BackendChannel.PushNotificationEndpointRef> Endpoints
            {
                get { return items; }
                set
                {
                    items = value;
                }
            }
            public bool Enabled
            {
                get { return flag; }
                set
                {
                    flag = value;
                }
            }

            #region Message methods
            /// <summary>
            /// Writes LastVersion as field 1 and each non-null PushNotificationEndpointRef as a
            /// field 2 entry. Enabled goes out as Varint field 3 only when true, and null values or
            /// an empty list write nothing.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if(LastVersion!=null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
                if(Endpoints!=null && Endpoints.Count>0)
                {
                    foreach(BackendChannel.PushNotificationEndpointRef i in Endpoints)
                    {
                        if(i!=null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                if(Enabled!=false)
                {
                    // Field 3 as Varint gives key (3 << 3) | 0 = 24, one byte.
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(Enabled);
                }
            }
            #endregion
        }
        #endregion
    }
}

#endregion Designer generated code
