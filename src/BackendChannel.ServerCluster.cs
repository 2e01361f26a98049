/*
 * Protobuf message classes and typed callers for a set of backend requests: a server heartbeat,
 * fetching game assembly URLs, a development-server login, a web service online test, and a server
 * info lookup. The message classes implement IProtoMessage by writing through ProtoWriter, reading
 * through ProtoReader and measuring with ProtoSize. CalculateSize keeps one cached result keyed by
 * the sizeCacheId object, so sizing the same message again under the same id skips the sum. Each
 * abstract caller copies its public fields into a request message, sends it through Channel.Call
 * with a fixed number, and hands the decoded reply to the subclass's Convert. CallAsync also
 * stores the success callback and an inUse flag, and routes the reply through a private success
 * method before the user's callback sees it.
 */
namespace PlayerIOClient.Internal
{
    using System;
    using System.Collections.Generic;
    
    public abstract partial class BackendChannel
    {
        public partial class UsedResource : IProtoMessage
        {
            /// <summary>
            /// Reads one field per loop pass until ReadHeader reports the end, and assigns each
            /// known field number to its property. The switch lists the numbers out of ascending
            /// order, which is harmless because dispatch is by number alone. A repeated field
            /// number overwrites the earlier value, so the last one wins. Fields absent from the
            /// input keep whatever value the object already held, so decoding into a reused
            /// instance can mix old and new values.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                // ReadHeader returning false ends the loop. Every iteration consumes exactly one
                // field, either by reading its value or by handing it to Skip, so the reader never
                // stalls on the same header.
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            // Every field of this message must arrive as a varint. Any other wire
                            // type for a known number throws InvalidWireType instead of being
                            // skipped, which aborts the whole decode.
                            if (wireType == WireType.Varint)
                            {
                                Type = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "GameId");
                            }
                            break;
                        }
                        case 2:
                        {
                            if (wireType == WireType.Varint)
                            {
                                // AvailableBytes is the only field here read with ReadInt64. The
                                // rest use ReadUInt32, and CalculateSize matches this by sizing
                                // field 2 with GetInt64Size.
                                AvailableBytes = reader.ReadInt64();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(2, "CodeTicks");
                            }
                            break;
                        }
                        case 3:
                        {
                            if (wireType == WireType.Varint)
                            {
                                Available = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(3, "ServerToClientBytesSent");
                            }
                            break;
                        }
                        case 4:
                        {
                            if (wireType == WireType.Varint)
                            {
                                Used = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(4, "ServerToClientBytesReceived");
                            }
                            break;
                        }
                        case 10:
                        {
                            if (wireType == WireType.Varint)
                            {
                                AvailableBytesMax = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(10, "ServerToClientMessagesSent");
                            }
                            break;
                        }
                        case 11:
                        {
                            if (wireType == WireType.Varint)
                            {
                                AvailableMax = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(11, "ServerToClientMessagesReceived");
                            }
                            break;
                        }
                        case 5:
                        {
                            if (wireType == WireType.Varint)
                            {
                                UsedMax = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(5, "ServerToWebserviceBytesSent");
                            }
                            break;
                        }
                        case 6:
                        {
                            if (wireType == WireType.Varint)
                            {
                                AvailableBytesRecorded = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(6, "ServerToWebserviceBytesReceived");
                            }
                            break;
                        }
                        case 14:
                        {
                            if (wireType == WireType.Varint)
                            {
                                AvailableRecorded = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(14, "ServerToWebserviceRequests");
                            }
                            break;
                        }
                        case 15:
                        {
                            if (wireType == WireType.Varint)
                            {
                                UsedRecorded = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(15, "ServerToWebserviceRequestsError");
                            }
                            break;
                        }
                        case 16:
                        {
                            if (wireType == WireType.Varint)
                            {
                                AvailableBytesMaxRecorded = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(16, "ServerToWebserviceRequestsFailed");
                            }
                            break;
                        }
                        case 17:
                        {
                            if (wireType == WireType.Varint)
                            {
                                AvailableMaxRecorded = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(17, "ServerToWebserviceRequestsTime");
                            }
                            break;
                        }
                        case 7:
                        {
                            if (wireType == WireType.Varint)
                            {
                                UsedMaxRecorded = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(7, "ServerToExternalSiteBytesSent");
                            }
                            break;
                        }
                        case 8:
                        {
                            if (wireType == WireType.Varint)
                            {
                                TotalDatabaseSize = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(8, "ServerToExternalSiteBytesReceived");
                            }
                            break;
                        }
                        case 12:
                        {
                            if (wireType == WireType.Varint)
                            {
                                LargestDatabaseSize = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(12, "ServerToExternalSiteRequests");
                            }
                            break;
                        }
                        case 9:
                        {
                            if (wireType == WireType.Varint)
                            {
                                DatabaseCount = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(9, "ServerCPUAborts");
                            }
                            break;
                        }
                        // Unrecognised field numbers are consumed by reader.Skip with their wire
                        // type and otherwise ignored, so extra fields in the input do not stop
                        // parsing.
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Returns the encoded byte length of the message, reusing the cached value when
            /// sizeCacheId is the same object as last time. Fields equal to zero are left out, so
            /// an instance with every field at zero sizes to 0. Each present field adds its tag
            /// size plus its varint size. Under protobuf encoding, field numbers 1 to 15 take a
            /// one-byte tag and 16 and 17 take two. For example, Type = 5 alone gives 1 + 1 = 2,
            /// and AvailableMaxRecorded = 300 alone gives 2 + 2 = 4, since 300 needs two varint
            /// bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The == here compares object references. Only one id is remembered, so a
                // different id recomputes and replaces it. Editing a property and then asking
                // again with the same id returns the old size, so a fresh id is needed after any
                // change.
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                // The zero checks mirror the omission of default values. A field set to zero
                // contributes nothing, the same as if it had never been assigned.
                if (this.Type != 0)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(this.Type);
                }
                if (this.AvailableBytes != 0)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetInt64Size(this.AvailableBytes);
                }
                if (this.Available != 0)
                {
                    result += ProtoSize.GetTagSize(3) + ProtoSize.GetUInt32Size(this.Available);
                }
                if (this.Used != 0)
                {
                    result += ProtoSize.GetTagSize(4) + ProtoSize.GetUInt32Size(this.Used);
                }
                if (this.AvailableBytesMax != 0)
                {
                    result += ProtoSize.GetTagSize(10) + ProtoSize.GetUInt32Size(this.AvailableBytesMax);
                }
                if (this.AvailableMax != 0)
                {
                    result += ProtoSize.GetTagSize(11) + ProtoSize.GetUInt32Size(this.AvailableMax);
                }
                if (this.UsedMax != 0)
                {
                    result += ProtoSize.GetTagSize(5) + ProtoSize.GetUInt32Size(this.UsedMax);
                }
                if (this.AvailableBytesRecorded != 0)
                {
                    result += ProtoSize.GetTagSize(6) + ProtoSize.GetUInt32Size(this.AvailableBytesRecorded);
                }
                if (this.AvailableRecorded != 0)
                {
                    result += ProtoSize.GetTagSize(14) + ProtoSize.GetUInt32Size(this.AvailableRecorded);
                }
                if (this.UsedRecorded != 0)
                {
                    result += ProtoSize.GetTagSize(15) + ProtoSize.GetUInt32Size(this.UsedRecorded);
                }
                if (this.AvailableBytesMaxRecorded != 0)
                {
                    result += ProtoSize.GetTagSize(16) + ProtoSize.GetUInt32Size(this.AvailableBytesMaxRecorded);
                }
                if (this.AvailableMaxRecorded != 0)
                {
                    result += ProtoSize.GetTagSize(17) + ProtoSize.GetUInt32Size(this.AvailableMaxRecorded);
                }
                if (this.UsedMaxRecorded != 0)
                {
                    result += ProtoSize.GetTagSize(7) + ProtoSize.GetUInt32Size(this.UsedMaxRecorded);
                }
                if (this.TotalDatabaseSize != 0)
                {
                    result += ProtoSize.GetTagSize(8) + ProtoSize.GetUInt32Size(this.TotalDatabaseSize);
                }
                if (this.LargestDatabaseSize != 0)
                {
                    result += ProtoSize.GetTagSize(12) + ProtoSize.GetUInt32Size(this.LargestDatabaseSize);
                }
                if (this.DatabaseCount != 0)
                {
                    result += ProtoSize.GetTagSize(9) + ProtoSize.GetUInt32Size(this.DatabaseCount);
                }
                // The id and size are stored only after the whole sum succeeds, so an exception
                // from a ProtoSize call leaves the previous cache untouched.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply to the heartbeat request. It carries a State string as field 1 and a repeated
        /// APIEndpoints string list as field 2, both length-delimited.
        /// </summary>
        public class ServerHeartbeatOutput : IProtoMessage
        {
            /// <summary>
            /// These two hold the last computed size and the object it was computed for. They are
            /// read and written only by CalculateSize.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string state;

            /// <summary>Value of the "State" field.</summary>
            public string State
            {
                get { return state; }
                set
                {
                    state = value;
                }
            }
            private System.Collections.Generic.List<string> apiEndpoints;
            
            /// <summary>Value of the "APIEndpoints" field.</summary>
            public System.Collections.Generic.List<string> APIEndpoints
            {
                get { return apiEndpoints; }
                set
                {
                    apiEndpoints = value;
                }
            }

            /// <summary>
            /// Writes State when it is non-null, then one tag-and-string entry per endpoint in list
            /// order. Null list items are skipped both here and in CalculateSize, so the computed
            /// size matches the bytes actually written. A null list and an empty list both write
            /// nothing, so a reader cannot tell them apart. sizeCacheId is not consulted.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.State != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.State);
                }
                if (this.APIEndpoints != null && this.APIEndpoints.Count > 0)
                {
                    foreach (var item in this.APIEndpoints)
                    {
                        if (item != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
            }

            /// <summary>
            /// State is overwritten by each field-1 entry, so the last one wins. Every field-2
            /// entry is appended to APIEndpoints.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                State = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "State");
                            }
                            break;
                        }
                        case 2:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                // The list is created only when the first endpoint arrives. A
                                // reply with no endpoints leaves APIEndpoints null, or unchanged
                                // if it was already set. Decoding into a reused instance appends
                                // to its existing list rather than replacing it.
                                if(APIEndpoints == null) APIEndpoints = new System.Collections.Generic.List<string>();
                                APIEndpoints.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(2, "APIEndpoints");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Sums tag plus length-prefixed string for State and for each non-null endpoint, with
            /// the same single-entry cache as the other messages. Under protobuf length-delimited
            /// encoding, State "up" with endpoints "a" and "bc" gives (1+1+2) + (1+1+1) + (1+1+2) =
            /// 11 bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.State != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.State);
                }
                if (this.APIEndpoints != null && this.APIEndpoints.Count > 0)
                {
                    foreach (var item in this.APIEndpoints)
                    {
                        if (item != null)
                        {
                            result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(item);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Base for sending the heartbeat. Code fills the public fields, calls Call or CallAsync,
        /// and a subclass supplies Convert to turn ServerHeartbeatOutput into T. The request body
        /// is a ControlChannel.ServerStatus, while the reply is decoded as
        /// BackendChannel.ServerHeartbeatOutput.
        /// </summary>
        public abstract class ServerHeartbeatCaller<T>
        {
            /// <summary>
            /// Must be assigned before Call or CallAsync. Both dereference it directly, so a null
            /// Channel throws NullReferenceException.
            /// </summary>
            public BackendChannel Channel;
            /// <summary>
            /// CallAsync sets this before sending the request. A CallAsync that finds it already
            /// set throws instead of sending. Call neither reads nor changes it.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Stored by CallAsync and read later by success when the reply comes in. A later
            /// CallAsync that passes the guard would replace it.
            /// </summary>
            private Callback<T> onSuccess;

            public string ServerId;
            public int AppDomains;
            public int ServerTypes;
            public int MachineCPU;
            public int ProcessCPU;
            public int MemoryUsage;
            public int AvaliableMemory;
            public int FreeMemory;
            /// <summary>
            /// RunningRooms and UsedResources are assigned into the request as they stand, and a
            /// null list is passed on as null.
            /// </summary>
            public System.Collections.Generic.List<ControlChannel.RunningRooms> RunningRooms;
            public System.Collections.Generic.List<BackendChannel.UsedResource> UsedResources;
            public uint APIRequests;
            public uint APIRequestsError;
            public uint APIRequestsFailed;
            public uint APIRequestsExecuting;
            public uint APIRequestsQueued;
            public uint APIRequestsTime;
            public long ServerUnixTimeUtc;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(BackendChannel.ServerHeartbeatOutput output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // Builds a ServerStatus from the field values as they are at this moment, waits on
                // Channel.Call for the decoded reply, and returns Convert's result. The call
                // number matches the one CallAsync uses, so both paths send the same request.
                // Exceptions from Channel.Call or Convert pass straight out to the caller.
                return Convert(Channel.Call<ControlChannel.ServerStatus, BackendChannel.ServerHeartbeatOutput, PlayerIOError>(510, new ControlChannel.ServerStatus
                {
                    ServerId = this.ServerId,
                    AppDomains = this.AppDomains,
                    ServerTypes = this.ServerTypes,
                    MachineCPU = this.MachineCPU,
                    ProcessCPU = this.ProcessCPU,
                    MemoryUsage = this.MemoryUsage,
                    AvaliableMemory = this.AvaliableMemory,
                    FreeMemory = this.FreeMemory,
                    RunningRooms = this.RunningRooms,
                    UsedResources = this.UsedResources,
                    APIRequests = this.APIRequests,
                    APIRequestsError = this.APIRequestsError,
                    APIRequestsFailed = this.APIRequestsFailed,
                    APIRequestsExecuting = this.APIRequestsExecuting,
                    APIRequestsQueued = this.APIRequestsQueued,
                    APIRequestsTime = this.APIRequestsTime,
                    ServerUnixTimeUtc = this.ServerUnixTimeUtc,
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // The guard runs before anything is stored or sent, so a rejected call leaves
                // onSuccess and the outgoing request unaffected.
                if (!inUse)
                {
                    this.inUse = true;
                    // The callback is kept in a field rather than captured in a closure, so
                    // success invokes whatever this field holds when the reply arrives.
                    this.onSuccess = onSuccess;
                    // Field values are read while the request is built, so changing them after
                    // this point does not affect what is sent. The reply is routed to the private
                    // success method, and onError is passed straight to Channel.Call without
                    // passing through this class.
                    Channel.Call<ControlChannel.ServerStatus, BackendChannel.ServerHeartbeatOutput, PlayerIOError>(510, new ControlChannel.ServerStatus
                    {
                    ServerId = this.ServerId,
                    AppDomains = this.AppDomains,
                    ServerTypes = this.ServerTypes,
                    MachineCPU = this.MachineCPU,
                    ProcessCPU = this.ProcessCPU,
                    MemoryUsage = this.MemoryUsage,
                    AvaliableMemory = this.AvaliableMemory,
                    FreeMemory = this.FreeMemory,
                    RunningRooms = this.RunningRooms,
                    UsedResources = this.UsedResources,
                    APIRequests = this.APIRequests,
                    APIRequestsError = this.APIRequestsError,
                    APIRequestsFailed = this.APIRequestsFailed,
                    APIRequestsExecuting = this.APIRequestsExecuting,
                    APIRequestsQueued = this.APIRequestsQueued,
                    APIRequestsTime = this.APIRequestsTime,
                    ServerUnixTimeUtc = this.ServerUnixTimeUtc,
                    }, new Callback<BackendChannel.ServerHeartbeatOutput>(success), onError);
                }
                else
                {
                    // Throws a plain System.Exception, so code that wants to handle this case has
                    // to catch Exception itself.
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Convert runs even when onSuccess is null, so its side effects and exceptions still
            /// happen. The null check guards only the final invocation of the stored callback.
            /// </summary>
            private void success(BackendChannel.ServerHeartbeatOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Request for assembly file URLs. ClusterAccessKey, GameCodeId and MachineId are sent as
        /// length-delimited string fields 1, 2 and 3.
        /// </summary>
        public class GetGameAssemblyUrlArgs : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey;

            /// <summary>Value of the "ClusterAccessKey" field.</summary>
            public string ClusterAccessKey
            {
                get { return clusterAccessKey; }
                set
                {
                    clusterAccessKey = value;
                }
            }
            private string gameCodeId;

            /// <summary>Value of the "GameCodeId" field.</summary>
            public string GameCodeId
            {
                get { return gameCodeId; }
                set
                {
                    gameCodeId = value;
                }
            }
            private string machineId;

            /// <summary>Value of the "MachineId" field.</summary>
            public string MachineId
            {
                get { return machineId; }
                set
                {
                    machineId = value;
                }
            }

            /// <summary>
            /// Writes the fields in ascending number order. A null property omits its field
            /// entirely, which a reader sees the same as a field that was never set. sizeCacheId is
            /// not used.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.ClusterAccessKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.ClusterAccessKey);
                }
                if(this.GameCodeId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.GameCodeId);
                }
                if(this.MachineId != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(this.MachineId);
                }
            }

            /// <summary>
            /// Reads each of the three strings by field number, and the last value wins when a
            /// number repeats. A non-length-delimited wire type on a known number throws, and
            /// unknown numbers are skipped.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                ClusterAccessKey = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "ClusterAccessKey");
                            }
                            break;
                        }
                        case 2:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                GameCodeId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(2, "GameCodeId");
                            }
                            break;
                        }
                        case 3:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                MachineId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(3, "MachineId");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Adds tag plus length-prefixed string for each non-null field, using the same
            /// single-entry cache. For example, a 10-character ASCII GameCodeId alone gives 1 + 1 +
            /// 10 = 12 bytes under protobuf encoding.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.ClusterAccessKey != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.ClusterAccessKey);
                }
                if(this.GameCodeId != null)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.GameCodeId);
                }
                if(this.MachineId != null)
                {
                    result += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(this.MachineId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply listing assembly file URLs as a repeated string field 1, kept in the order they
        /// appear on the wire.
        /// </summary>
        public class GetGameAssemblyUrlOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> fileUrls;
            
            /// <summary>Value of the "FileUrls" field.</summary>
            public System.Collections.Generic.List<string> FileUrls
            {
                get { return fileUrls; }
                set
                {
                    fileUrls = value;
                }
            }

            /// <summary>
            /// Emits one tag-and-string entry per non-null URL. Null items are dropped, so they
            /// never reach the reader and do not count in CalculateSize.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.FileUrls != null && this.FileUrls.Count > 0)
                {
                    foreach (var item in this.FileUrls)
                    {
                        if (item != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
            }

            /// <summary>
            /// Each field-1 entry is appended to FileUrls. The list is created only when the first
            /// URL arrives.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                // With no URL entries, FileUrls stays null instead of becoming an
                                // empty list, so Convert implementations have to handle null.
                                if(FileUrls == null) FileUrls = new System.Collections.Generic.List<string>();
                                FileUrls.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "FileUrls");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Sums one tag and one length-prefixed string per non-null URL. Two ASCII URLs of 20
            /// and 130 bytes give (1+1+20) + (1+2+130) = 155, because a length above 127 needs a
            /// two-byte varint prefix.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.FileUrls != null && this.FileUrls.Count > 0)
                {
                    foreach (var item in this.FileUrls)
                    {
                        if (item != null)
                        {
                            result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(item);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Caller for the assembly URL request. ClusterAccessKey, GameCodeId and MachineId are
        /// copied into GetGameAssemblyUrlArgs on each call, and a subclass turns the URL list into
        /// T through Convert.
        /// </summary>
        public abstract class GetGameAssemblyUrlCaller<T>
        {
            /// <summary>
            /// Must be set before either call method runs, since both use it without a null check.
            /// </summary>
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            public string ClusterAccessKey;
            public string GameCodeId;
            public string MachineId;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(BackendChannel.GetGameAssemblyUrlOutput output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // Sends the three fields as they stand now, waits on Channel.Call for the reply,
                // and converts the output. The call number is the same one CallAsync sends.
                return Convert(Channel.Call<BackendChannel.GetGameAssemblyUrlArgs, BackendChannel.GetGameAssemblyUrlOutput, PlayerIOError>(513, new BackendChannel.GetGameAssemblyUrlArgs
                {
                    ClusterAccessKey = this.ClusterAccessKey,
                    GameCodeId = this.GameCodeId,
                    MachineId = this.MachineId,
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Checks inUse before storing onSuccess or sending, so a rejected call changes
                // nothing and throws at the end of this method.
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The request is built from the current field values here. The reply goes
                    // through success, while errors go straight to onError from Channel.Call.
                    Channel.Call<BackendChannel.GetGameAssemblyUrlArgs, BackendChannel.GetGameAssemblyUrlOutput, PlayerIOError>(513, new BackendChannel.GetGameAssemblyUrlArgs
                    {
                    ClusterAccessKey = this.ClusterAccessKey,
                    GameCodeId = this.GameCodeId,
                    MachineId = this.MachineId,
                    }, new Callback<BackendChannel.GetGameAssemblyUrlOutput>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Converts first and then invokes the stored callback only if one was given. Convert
            /// runs even when there is no one to receive its result.
            /// </summary>
            private void success(BackendChannel.GetGameAssemblyUrlOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Login request with Username as field 1 and Password as field 2, both plain
        /// length-delimited strings written whenever non-null.
        /// </summary>
        public class DevServerLoginArgs : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string username;

            /// <summary>Value of the "Username" field.</summary>
            public string Username
            {
                get { return username; }
                set
                {
                    username = value;
                }
            }
            private string password;

            /// <summary>Value of the "Password" field.</summary>
            public string Password
            {
                get { return password; }
                set
                {
                    password = value;
                }
            }

            /// <summary>
            /// Writes Username and then Password, skipping either one that is null. A request with
            /// both null serializes to zero bytes.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.Username != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.Username);
                }
                if(this.Password != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.Password);
                }
            }

            /// <summary>
            /// Reads Username and Password by field number, with the last value winning. Other
            /// field numbers are skipped, and a wrong wire type on 1 or 2 throws.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                Username = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "Username");
                            }
                            break;
                        }
                        case 2:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                Password = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(2, "Password");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Tag plus length-prefixed string for each non-null field, cached per sizeCacheId. A
            /// 4-byte Username and an 8-byte Password give (1+1+4) + (1+1+8) = 16.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.Username != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.Username);
                }
                if(this.Password != null)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.Password);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Login reply carrying ClusterAccessKey as field 1 and Username as field 2, both strings.
        /// </summary>
        public class DevServerLoginOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey;

            /// <summary>Value of the "ClusterAccessKey" field.</summary>
            public string ClusterAccessKey
            {
                get { return clusterAccessKey; }
                set
                {
                    clusterAccessKey = value;
                }
            }
            private string username;

            /// <summary>Value of the "Username" field.</summary>
            public string Username
            {
                get { return username; }
                set
                {
                    username = value;
                }
            }

            /// <summary>
            /// Writes each string only when non-null, in field-number order, and ignores
            /// sizeCacheId.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.ClusterAccessKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.ClusterAccessKey);
                }
                if(this.Username != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.Username);
                }
            }

            /// <summary>
            /// Decodes fields 1 and 2 as strings, overwriting any previous value. A known number
            /// with a non-length-delimited wire type throws.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                ClusterAccessKey = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "ClusterAccessKey");
                            }
                            break;
                        }
                        case 2:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                Username = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(2, "Username");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Same per-field sum as Serialize writes, so the size covers exactly the non-null
            /// strings.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.ClusterAccessKey != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.ClusterAccessKey);
                }
                if(this.Username != null)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.Username);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Caller for the development-server login. The Username and Password fields are copied
        /// into DevServerLoginArgs at send time, and Convert maps DevServerLoginOutput to T.
        /// </summary>
        public abstract class DevServerLoginCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            public string Username;
            public string Password;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(BackendChannel.DevServerLoginOutput output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // Sends the credentials as they stand now, waits on Channel.Call for the reply,
                // and returns Convert's result. The call number matches CallAsync.
                return Convert(Channel.Call<BackendChannel.DevServerLoginArgs, BackendChannel.DevServerLoginOutput, PlayerIOError>(524, new BackendChannel.DevServerLoginArgs
                {
                    Username = this.Username,
                    Password = this.Password,
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Same guard as the other callers: the flag is tested and set before onSuccess is
                // stored and the request is sent.
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The reply is routed through success and errors go directly to onError. The
                    // field values are read at this point, not when the reply arrives.
                    Channel.Call<BackendChannel.DevServerLoginArgs, BackendChannel.DevServerLoginOutput, PlayerIOError>(524, new BackendChannel.DevServerLoginArgs
                    {
                    Username = this.Username,
                    Password = this.Password,
                    }, new Callback<BackendChannel.DevServerLoginOutput>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Converts the login output and then hands it to the stored callback if one exists.
            /// </summary>
            private void success(BackendChannel.DevServerLoginOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Request with no fields. Serialize writes nothing, Deserialize consumes and discards
        /// every field it meets, and CalculateSize always yields 0.
        /// </summary>
        public class WebserviceOnlineTestArgs : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Empty on purpose for a message without fields. The encoded request body has zero
            /// bytes, and sizeCacheId is unused.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }

            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        // With no known fields, every header falls through to Skip, so any input
                        // bytes are read and discarded.
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                // The size is always 0, yet it is still cached under the id, matching the pattern
                // used by the other messages.
                int result = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply of the online test, holding one string Message as field 1.
        /// </summary>
        public class WebserviceOnlineTestOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string message;

            /// <summary>Value of the "Message" field.</summary>
            public string Message
            {
                get { return message; }
                set
                {
                    message = value;
                }
            }

            /// <summary>
            /// Writes the Message field only when it is non-null. Otherwise the message encodes to
            /// zero bytes.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.Message != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.Message);
                }
            }

            /// <summary>
            /// Field 1 must be length-delimited or InvalidWireType is thrown. Other numbers are
            /// skipped, and a repeated field 1 keeps the last value.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                Message = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "Message");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// One tag plus a length-prefixed string when Message is set. Under protobuf encoding a
            /// 5-byte ASCII message gives 1 + 1 + 5 = 7.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.Message != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.Message);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Caller for the web service online test. It has no request fields, so only Channel and
        /// the Convert override need to be supplied.
        /// </summary>
        public abstract class WebserviceOnlineTestCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;


            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(BackendChannel.WebserviceOnlineTestOutput output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // Sends an empty WebserviceOnlineTestArgs, waits for the reply, and converts it.
                // The call number is the same one CallAsync uses.
                return Convert(Channel.Call<BackendChannel.WebserviceOnlineTestArgs, BackendChannel.WebserviceOnlineTestOutput, PlayerIOError>(533, new BackendChannel.WebserviceOnlineTestArgs
                {
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Tests and sets inUse before anything else happens, and throws rather than
                // sending when the flag is already set.
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The empty request goes out with success as the reply handler. onError is
                    // handed straight to Channel.Call.
                    Channel.Call<BackendChannel.WebserviceOnlineTestArgs, BackendChannel.WebserviceOnlineTestOutput, PlayerIOError>(533, new BackendChannel.WebserviceOnlineTestArgs
                    {
                    }, new Callback<BackendChannel.WebserviceOnlineTestOutput>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Convert runs before the null check, so an absent onSuccess still lets Convert
            /// execute.
            /// </summary>
            private void success(BackendChannel.WebserviceOnlineTestOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Request for server info carrying only MachineId as length-delimited string field 1.
        /// </summary>
        public class GetServerInfoArgs : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string machineId;

            /// <summary>Value of the "MachineId" field.</summary>
            public string MachineId
            {
                get { return machineId; }
                set
                {
                    machineId = value;
                }
            }

            /// <summary>
            /// Writes MachineId when non-null. A null MachineId gives an empty message body.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.MachineId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.MachineId);
                }
            }

            /// <summary>
            /// Reads field 1 as a string, throws on any other wire type for it, and skips unknown
            /// numbers.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.LengthDelimited)
                            {
                                MachineId = reader.ReadString();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "MachineId");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Sums tag plus length-prefixed string for a non-null MachineId, cached per
            /// sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.MachineId != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.MachineId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply listing the ports to listen on, as repeated int32 field 1 with each port encoded
        /// as its own varint entry.
        /// </summary>
        public class GetServerInfoOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<int> listenPorts;
            
            /// <summary>Value of the "ListenPorts" field.</summary>
            public System.Collections.Generic.List<int> ListenPorts
            {
                get { return listenPorts; }
                set
                {
                    listenPorts = value;
                }
            }

            /// <summary>
            /// Writes a separate tag and varint for every port, in list order. Unlike the string
            /// lists there is no per-item null check, because the items are ints. A null or empty
            /// list writes nothing.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.ListenPorts != null && this.ListenPorts.Count > 0)
                {
                    foreach (var item in this.ListenPorts)
                    {
                        writer.WriteTag(1, WireType.Varint);
                        writer.WriteInt32(item);
                    }
                }
            }

            /// <summary>
            /// Each field-1 varint is appended to ListenPorts. A field-1 entry with any other wire
            /// type, including a length-delimited block, throws InvalidWireType.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            if (wireType == WireType.Varint)
                            {
                                // The list is created on the first port only. A reply with no
                                // ports leaves ListenPorts null, and decoding into a reused
                                // instance appends to the existing list.
                                if(ListenPorts == null) ListenPorts = new System.Collections.Generic.List<int>();
                                ListenPorts.Add(reader.ReadInt32());
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(1, "ListenPorts");
                            }
                            break;
                        }
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// One tag plus one varint per port, matching Serialize. Ports 80 and 8080 give (1+1) +
            /// (1+2) = 5, because 8080 is above 127 and needs two varint bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.ListenPorts != null && this.ListenPorts.Count > 0)
                {
                    foreach (var item in this.ListenPorts)
                    {
                        result += ProtoSize.GetTagSize(1) + ProtoSize.GetInt32Size(item);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Caller for the server info request. MachineId is copied into GetServerInfoArgs on each
        /// call, and Convert maps the port list to T.
        /// </summary>
        public abstract class GetServerInfoCaller<T>
        {
            /// <summary>
            /// Needs to be set before calling. Call and CallAsync both dereference it without
            /// checking.
            /// </summary>
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            public string MachineId;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(BackendChannel.GetServerInfoOutput output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // Sends MachineId as it stands now, waits on Channel.Call for the reply, and
                // converts the output. The call number is shared with CallAsync.
                return Convert(Channel.Call<BackendChannel.GetServerInfoArgs, BackendChannel.GetServerInfoOutput, PlayerIOError>(540, new BackendChannel.GetServerInfoArgs
                {
                    MachineId = this.MachineId,
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // When inUse is already set, this throws before onSuccess is replaced or a request
                // is sent.
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The request is built from MachineId at this moment. The reply passes through
                    // success, and errors go directly to onError.
                    Channel.Call<BackendChannel.GetServerInfoArgs, BackendChannel.GetServerInfoOutput, PlayerIOError>(540, new BackendChannel.GetServerInfoArgs
                    {
                    MachineId = this.MachineId,
                    }, new Callback<BackendChannel.GetServerInfoOutput>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Converts the reply and forwards it to the stored callback when one was provided.
            /// </summary>
            private void success(BackendChannel.GetServerInfoOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        public partial class SocialRefreshArgs : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Writes nothing for this message, and sizeCacheId is not consulted.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }
        }
    }
}
