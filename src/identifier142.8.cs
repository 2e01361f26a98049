namespace PlayerIOClient.Internal
{
    using System;
    using System.Collections.Generic;
    
    public abstract partial class identifier142
    {
        public partial class identifier780 : IProtoMessage
        {
            /// <summary>
            /// Fields can arrive in any order and may repeat. A repeated scalar field overwrites
            /// the earlier value, so the last occurrence wins. The case order below follows the
            /// field list rather than the field numbers, so 10 and 11 come between 4 and 5. Cases
            /// can be reordered freely, but a field number must never be reused for another field.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                // Reads until the reader reports no more headers. Fields that never arrive keep
                // their current values, so reading into a used instance mixes old and new data.
                while(reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            // A known field number with the wrong wire type is treated as a hard
                            // error, not skipped. The exception names the field number and field
                            // so the mismatch can be traced.
                            if (wireType == WireType.Varint)
                            {
                                identifier781 = reader.ReadUInt32();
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
                                // This is the only 64-bit field in this message. Its size in
                                // CalculateSize must use the Int64 helper so it stays in step with
                                // this read.
                                identifier782 = reader.ReadInt64();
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
                                identifier783 = reader.ReadUInt32();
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
                                identifier784 = reader.ReadUInt32();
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
                                identifier785 = reader.ReadUInt32();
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
                                identifier786 = reader.ReadUInt32();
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
                                identifier787 = reader.ReadUInt32();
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
                                identifier788 = reader.ReadUInt32();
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
                                identifier789 = reader.ReadUInt32();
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
                                identifier790 = reader.ReadUInt32();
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
                                identifier791 = reader.ReadUInt32();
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
                                identifier792 = reader.ReadUInt32();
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
                                identifier793 = reader.ReadUInt32();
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
                                identifier794 = reader.ReadUInt32();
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
                                identifier795 = reader.ReadUInt32();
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
                                identifier796 = reader.ReadUInt32();
                            }
                            else
                            {
                                throw new ProtobufException.InvalidWireType(9, "ServerCPUAborts");
                            }
                            break;
                        }
                        // Unknown field numbers are skipped rather than rejected, so a peer can
                        // add fields without breaking this reader.
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Returns the byte count of the fields that are set, and caches it against the given
            /// id object. Calling again with the same id returns the cached count, even if fields
            /// changed in between. A fresh id object is needed after any change. The id is compared
            /// by reference.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                // A zero value adds nothing. Zero is treated as absent, so a zero counter costs no
                // bytes.
                if (this.identifier781 != 0)
                {
                    // Each set field adds its tag size plus its value size. The tag number must
                    // match the number used when reading and writing that field.
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetUInt32Size(this.identifier781);
                }
                if (this.identifier782 != 0)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetInt64Size(this.identifier782);
                }
                if (this.identifier783 != 0)
                {
                    result += ProtoSize.GetTagSize(3) + ProtoSize.GetUInt32Size(this.identifier783);
                }
                if (this.identifier784 != 0)
                {
                    result += ProtoSize.GetTagSize(4) + ProtoSize.GetUInt32Size(this.identifier784);
                }
                if (this.identifier785 != 0)
                {
                    result += ProtoSize.GetTagSize(10) + ProtoSize.GetUInt32Size(this.identifier785);
                }
                if (this.identifier786 != 0)
                {
                    result += ProtoSize.GetTagSize(11) + ProtoSize.GetUInt32Size(this.identifier786);
                }
                if (this.identifier787 != 0)
                {
                    result += ProtoSize.GetTagSize(5) + ProtoSize.GetUInt32Size(this.identifier787);
                }
                if (this.identifier788 != 0)
                {
                    result += ProtoSize.GetTagSize(6) + ProtoSize.GetUInt32Size(this.identifier788);
                }
                if (this.identifier789 != 0)
                {
                    result += ProtoSize.GetTagSize(14) + ProtoSize.GetUInt32Size(this.identifier789);
                }
                if (this.identifier790 != 0)
                {
                    result += ProtoSize.GetTagSize(15) + ProtoSize.GetUInt32Size(this.identifier790);
                }
                if (this.identifier791 != 0)
                {
                    result += ProtoSize.GetTagSize(16) + ProtoSize.GetUInt32Size(this.identifier791);
                }
                if (this.identifier792 != 0)
                {
                    result += ProtoSize.GetTagSize(17) + ProtoSize.GetUInt32Size(this.identifier792);
                }
                if (this.identifier793 != 0)
                {
                    result += ProtoSize.GetTagSize(7) + ProtoSize.GetUInt32Size(this.identifier793);
                }
                if (this.identifier794 != 0)
                {
                    result += ProtoSize.GetTagSize(8) + ProtoSize.GetUInt32Size(this.identifier794);
                }
                if (this.identifier795 != 0)
                {
                    result += ProtoSize.GetTagSize(12) + ProtoSize.GetUInt32Size(this.identifier795);
                }
                if (this.identifier796 != 0)
                {
                    result += ProtoSize.GetTagSize(9) + ProtoSize.GetUInt32Size(this.identifier796);
                }
                // The cache is stored only after a full computation. The early return above never
                // updates it.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply message with a single "State" string and a repeated "APIEndpoints" string list.
        /// </summary>
        public class identifier797 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string state;

            /// <summary>Value of the "State" field.</summary>
            public string identifier798
            {
                get { return state; }
                set
                {
                    state = value;
                }
            }
            private System.Collections.Generic.List<string> apiEndpoints;
            
            /// <summary>Value of the "APIEndpoints" field.</summary>
            public System.Collections.Generic.List<string> identifier799
            {
                get { return apiEndpoints; }
                set
                {
                    apiEndpoints = value;
                }
            }

            /// <summary>
            /// The sizeCacheId parameter is not used here. It only keeps the signature in line with
            /// CalculateSize.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // A null string is not written, while an empty string is written as a present
                // field. A reader can therefore tell the two apart only as set versus unset.
                if (this.identifier798 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier798);
                }
                // Each list entry becomes its own tag-2 field. Null entries are dropped, so the
                // receiver sees a shorter list and entry positions can shift.
                if (this.identifier799 != null && this.identifier799.Count > 0)
                {
                    foreach (var item in this.identifier799)
                    {
                        // This null check must match the one in CalculateSize, or the computed
                        // size will differ from the bytes written.
                        if (item != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
            }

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
                                identifier798 = reader.ReadString();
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
                                // The list is created only when the first entry arrives. With no
                                // entries it stays null rather than empty, so callers must check
                                // for null.
                                if(identifier799 == null) identifier799 = new System.Collections.Generic.List<string>();
                                // Each tag-2 field appends. Entries are kept in wire order, and
                                // duplicates are kept.
                                identifier799.Add(reader.ReadString());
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

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier798 != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier798);
                }
                // Counts the entries exactly as Serialize writes them: one tag plus one string per
                // non-null item. For example, two non-null URLs and one null add two tags plus the
                // two string sizes.
                if (this.identifier799 != null && this.identifier799.Count > 0)
                {
                    foreach (var item in this.identifier799)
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
        /// Caller for the status-report request. The public fields are copied into a new request
        /// message on every call, so they can be changed between calls.
        /// </summary>
        public abstract class identifier800<T>
        {
            public identifier142 Channel;
            /// <summary>
            /// Set when an asynchronous call starts. While it is set, a further CallAsync on the
            /// same instance throws. Call does not look at this flag.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;

            public string ServerId;
            public int AppDomains;
            public int ServerTypes;
            public int MachineCPU;
            public int ProcessCPU;
            public int MemoryUsage;
            public int AvaliableMemory;
            public int FreeMemory;
            public System.Collections.Generic.List<ControlChannel.RunningRooms> RunningRooms;
            public System.Collections.Generic.List<identifier142.identifier780> UsedResources;
            public uint APIRequests;
            public uint APIRequestsError;
            public uint APIRequestsFailed;
            public uint APIRequestsExecuting;
            public uint APIRequestsQueued;
            public uint APIRequestsTime;
            /// <summary>
            /// Sent as a 64-bit value alongside 32-bit counters.
            /// </summary>
            public long ServerUnixTimeUtc;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(identifier142.identifier797 output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // The number passed first selects the remote method. Call and CallAsync must pass
                // the same number, or the two paths reach different methods.
                return Convert(Channel.Call<ControlChannel.ServerStatus, identifier142.identifier797, PlayerIOError>(510, new ControlChannel.ServerStatus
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
                // The in-use check happens before anything is sent, so a rejected second call
                // never reaches the channel.
                if (!inUse)
                {
                    // The flag and the success callback are stored before the channel call. If the
                    // channel reports success straight away, success then already sees the
                    // callback.
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // Errors go directly to onError. Only successful replies pass through success
                    // and Convert.
                    Channel.Call<ControlChannel.ServerStatus, identifier142.identifier797, PlayerIOError>(510, new ControlChannel.ServerStatus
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
                    }, new Callback<identifier142.identifier797>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Convert runs even when no success callback was given, so any side effects of Convert
            /// still happen.
            /// </summary>
            private void success(identifier142.identifier797 output)
            {
                T result = Convert(output);
                // A null success callback is allowed. The converted result is then discarded.
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Request message with three optional strings: "ClusterAccessKey", "GameCodeId" and
        /// "MachineId".
        /// </summary>
        public class identifier801 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey;

            /// <summary>Value of the "ClusterAccessKey" field.</summary>
            public string identifier802
            {
                get { return clusterAccessKey; }
                set
                {
                    clusterAccessKey = value;
                }
            }
            private string gameCodeId;

            /// <summary>Value of the "GameCodeId" field.</summary>
            public string identifier803
            {
                get { return gameCodeId; }
                set
                {
                    gameCodeId = value;
                }
            }
            private string machineId;

            /// <summary>Value of the "MachineId" field.</summary>
            public string identifier804
            {
                get { return machineId; }
                set
                {
                    machineId = value;
                }
            }

            /// <summary>
            /// Fields are written in ascending tag order. Null fields are left out, and
            /// CalculateSize leaves out the same fields.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier802 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier802);
                }
                if(this.identifier803 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.identifier803);
                }
                if(this.identifier804 != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(this.identifier804);
                }
            }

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
                                identifier802 = reader.ReadString();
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
                                identifier803 = reader.ReadString();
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
                                identifier804 = reader.ReadString();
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
            /// The same reference-identity size cache applies here. Change any field only together
            /// with a new id object.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier802 != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier802);
                }
                if(this.identifier803 != null)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.identifier803);
                }
                if(this.identifier804 != null)
                {
                    result += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(this.identifier804);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply message holding a repeated "FileUrls" string list.
        /// </summary>
        public class identifier805 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> fileUrls;
            
            /// <summary>Value of the "FileUrls" field.</summary>
            public System.Collections.Generic.List<string> identifier806
            {
                get { return fileUrls; }
                set
                {
                    fileUrls = value;
                }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // Both a null list and an empty list write nothing, so the receiver cannot tell
                // them apart.
                if (this.identifier806 != null && this.identifier806.Count > 0)
                {
                    foreach (var item in this.identifier806)
                    {
                        if (item != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(item);
                        }
                    }
                }
            }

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
                                // A reply with no URLs leaves this list null, not empty.
                                if(identifier806 == null) identifier806 = new System.Collections.Generic.List<string>();
                                identifier806.Add(reader.ReadString());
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

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier806 != null && this.identifier806.Count > 0)
                {
                    foreach (var item in this.identifier806)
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
        /// Caller for the game-code file request. It sends the three public strings and hands the
        /// reply to Convert.
        /// </summary>
        public abstract class identifier807<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            public string ClusterAccessKey;
            public string GameCodeId;
            public string MachineId;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(identifier142.identifier805 output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // The request is built fresh from the public fields on each call. A null field is
                // simply omitted from the request.
                return Convert(Channel.Call<identifier142.identifier801, identifier142.identifier805, PlayerIOError>(513, new identifier142.identifier801
                {
                    identifier802 = this.ClusterAccessKey,
                    identifier803 = this.GameCodeId,
                    identifier804 = this.MachineId,
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier142.identifier801, identifier142.identifier805, PlayerIOError>(513, new identifier142.identifier801
                    {
                    identifier802 = this.ClusterAccessKey,
                    identifier803 = this.GameCodeId,
                    identifier804 = this.MachineId,
                    }, new Callback<identifier142.identifier805>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            private void success(identifier142.identifier805 output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Login request message carrying "Username" and "Password" strings.
        /// </summary>
        public class identifier808 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string username;

            /// <summary>Value of the "Username" field.</summary>
            public string identifier809
            {
                get { return username; }
                set
                {
                    username = value;
                }
            }
            private string password;

            /// <summary>Value of the "Password" field.</summary>
            public string identifier810
            {
                get { return password; }
                set
                {
                    password = value;
                }
            }

            /// <summary>
            /// The password is written as a plain length-delimited string, just like the user name.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier809 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier809);
                }
                if(this.identifier810 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.identifier810);
                }
            }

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
                                identifier809 = reader.ReadString();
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
                                identifier810 = reader.ReadString();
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

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier809 != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier809);
                }
                if(this.identifier810 != null)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.identifier810);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Login reply message with "ClusterAccessKey" and "Username" strings.
        /// </summary>
        public class identifier811 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey;

            /// <summary>Value of the "ClusterAccessKey" field.</summary>
            public string identifier812
            {
                get { return clusterAccessKey; }
                set
                {
                    clusterAccessKey = value;
                }
            }
            private string username;

            /// <summary>Value of the "Username" field.</summary>
            public string identifier813
            {
                get { return username; }
                set
                {
                    username = value;
                }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier812 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier812);
                }
                if(this.identifier813 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.identifier813);
                }
            }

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
                                identifier812 = reader.ReadString();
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
                                identifier813 = reader.ReadString();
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

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier812 != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier812);
                }
                if(this.identifier813 != null)
                {
                    result += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.identifier813);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Caller for the login request. It takes a user name and password and converts the reply.
        /// </summary>
        public abstract class identifier814<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            public string Username;
            public string Password;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(identifier142.identifier811 output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // The Password field is copied into the request. The caller object keeps its own
                // reference to it afterwards.
                return Convert(Channel.Call<identifier142.identifier808, identifier142.identifier811, PlayerIOError>(524, new identifier142.identifier808
                {
                    identifier809 = this.Username,
                    identifier810 = this.Password,
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier142.identifier808, identifier142.identifier811, PlayerIOError>(524, new identifier142.identifier808
                    {
                    identifier809 = this.Username,
                    identifier810 = this.Password,
                    }, new Callback<identifier142.identifier811>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            private void success(identifier142.identifier811 output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Empty request message: it writes no bytes and its size is always 0.
        /// </summary>
        public class identifier815 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Nothing is written, which fits a message with no fields.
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
                        // With no known fields, every incoming field is skipped.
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
                // The size is always 0, but it is still cached so that all messages behave the
                // same way.
                int result = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply message with a single "Message" string.
        /// </summary>
        public class identifier816 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string message;

            /// <summary>Value of the "Message" field.</summary>
            public string identifier817
            {
                get { return message; }
                set
                {
                    message = value;
                }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier817 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier817);
                }
            }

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
                                identifier817 = reader.ReadString();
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

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier817 != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier817);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Caller for a request that takes no input. Only the reply's message string comes back,
        /// passed to Convert.
        /// </summary>
        public abstract class identifier818<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;


            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(identifier142.identifier816 output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                // An empty request object is still sent, because the channel call needs a message
                // instance.
                return Convert(Channel.Call<identifier142.identifier815, identifier142.identifier816, PlayerIOError>(533, new identifier142.identifier815
                {
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier142.identifier815, identifier142.identifier816, PlayerIOError>(533, new identifier142.identifier815
                    {
                    }, new Callback<identifier142.identifier816>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            private void success(identifier142.identifier816 output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        /// <summary>
        /// Request message with a single "MachineId" string.
        /// </summary>
        public class identifier819 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string machineId;

            /// <summary>Value of the "MachineId" field.</summary>
            public string identifier820
            {
                get { return machineId; }
                set
                {
                    machineId = value;
                }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier820 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier820);
                }
            }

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
                                identifier820 = reader.ReadString();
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

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier820 != null)
                {
                    result += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier820);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply message holding a repeated "ListenPorts" integer list.
        /// </summary>
        public class identifier821 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<int> listenPorts;
            
            /// <summary>Value of the "ListenPorts" field.</summary>
            public System.Collections.Generic.List<int> identifier822
            {
                get { return listenPorts; }
                set
                {
                    listenPorts = value;
                }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // Each port is written as its own tag-1 varint, not as one length-delimited block.
                if (this.identifier822 != null && this.identifier822.Count > 0)
                {
                    foreach (var item in this.identifier822)
                    {
                        // No null check is needed here, because the list holds value-type ints.
                        writer.WriteTag(1, WireType.Varint);
                        writer.WriteInt32(item);
                    }
                }
            }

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
                            // Only unpacked varint entries are accepted. A length-delimited
                            // (packed) block for field 1 throws instead of being read.
                            if (wireType == WireType.Varint)
                            {
                                // With no ports in the reply, this list stays null.
                                if(identifier822 == null) identifier822 = new System.Collections.Generic.List<int>();
                                // Ports are appended in wire order, and duplicates are kept.
                                identifier822.Add(reader.ReadInt32());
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

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                {
                    return this.cachedSize;
                }
                int result = 0;
                if (this.identifier822 != null && this.identifier822.Count > 0)
                {
                    foreach (var item in this.identifier822)
                    {
                        // Each entry costs one tag plus the size of its varint. This must match
                        // the per-item writes in Serialize.
                        result += ProtoSize.GetTagSize(1) + ProtoSize.GetInt32Size(item);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Caller for the listen-port request. It sends the machine id and converts the returned
        /// port list.
        /// </summary>
        public abstract class identifier823<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;

            public string MachineId;

            /// <summary>Konverterer intern output-message til den ønskede returtype.</summary>
            public abstract T Convert(identifier142.identifier821 output);

            /// <summary>Kalder servicen synkront og returner resultatet.</summary>
            /// <returns>Response fra Playerio-serveren.</returns>
            public T Call()
            {
                return Convert(Channel.Call<identifier142.identifier819, identifier142.identifier821, PlayerIOError>(540, new identifier142.identifier819
                {
                    identifier820 = this.MachineId,
                }));
            }

            /// <summary>Kalder servicen asynkront.</summary>
            /// <param name="onSuccess">Response fra Playerio-serveren.</param>
            /// <param name="onError">Kaldes hvis der opstår en fejl.</param>
            /// <exception cref="System.Exception">Hvis kalderen allerede er i brug.</exception>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier142.identifier819, identifier142.identifier821, PlayerIOError>(540, new identifier142.identifier819
                    {
                    identifier820 = this.MachineId,
                    }, new Callback<identifier142.identifier821>(success), onError);
                }
                else
                {
                    throw new System.Exception("Caller already in use");
                }
            }

            private void success(identifier142.identifier821 output)
            {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }

        public partial class identifier824 : IProtoMessage
        {
            /// <summary>
            /// These cache fields are kept for the size calculation, which follows the same
            /// reference-identity rule as the other messages.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// The empty body writes no bytes, and the sizeCacheId parameter is ignored.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }
        }
    }
}
