/*
 * Defines protobuf-style message classes that turn request and response objects into tagged fields
 * and back, plus an abstract caller that sends one of them over a BackendChannel. Each message
 * class follows the same contract: Serialize writes each set field as a tag followed by its value,
 * Deserialize reads tags until the reader reports none and fills the matching properties, and
 * CalculateSize adds up the bytes Serialize would write. CalculateSize caches its result against
 * the object passed as sizeCacheId, so a size worked out under one id is reused until a different
 * id arrives. The caller builds an empty args message, sends it with request number 424 through
 * Channel.Call, and hands the decoded output to the subclass's Convert, either returning the
 * result or delivering it through a callback.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class BackendChannel
    {
        public partial class SimpleUserGetSecureLoginInfoArgs : IProtoMessage
        {
            /// <summary>
            /// The args message declares no fields of its own, so every field found in the input is
            /// passed to Skip. Unknown data is consumed without error and without changing the
            /// object. The loop ends when ReadHeader returns false.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    reader.Skip(fieldNumber, wireType);
                }
            }

            /// <summary>
            /// Nothing is counted, so a fresh computation yields 0. That 0 is then cached under the
            /// given id like every other message's size, which keeps this class on the same caching
            /// contract as the others.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The comparison is reference equality on object, so only the very same id
                // instance hits the cache. An equal-looking but distinct object forces a recount.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                // The id is stored only after the size is known. If a caller changes fields and
                // passes the same id again, the old cached value is returned, so every pass after
                // a change needs a new id object.
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Response message with two optional fields: field 1 holds raw bytes and field 2 holds a
        /// string. A null property means the field was absent on the wire or was never set.
        /// </summary>
        public class SimpleUserGetSecureLoginInfoOutput : IProtoMessage
        {
            /// <summary>
            /// Size cache shared by CalculateSize: cachedSize is valid only while the caller keeps
            /// passing the same cachedSizeId object.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            private byte[] publicKey;
            private string nonce;

            public byte[] PublicKey
            {
                set { publicKey = value; }
                get { return publicKey; }
            }

            public string Nonce
            {
                set { nonce = value; }
                get { return nonce; }
            }

            /// <summary>
            /// Fields are written in ascending field-number order, and null properties are left out
            /// entirely. An empty array or empty string is not null, so it is still written as a
            /// tag followed by a zero length. The sizeCacheId parameter is unused here because
            /// neither field is a nested message.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // This null test must stay identical to the one in CalculateSize; otherwise the
                // computed size and the written bytes disagree.
                if (PublicKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteBytes(PublicKey);
                }
                if (Nonce != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Nonce);
                }
            }

            /// <summary>
            /// Deserialize does not clear the properties first. A field missing from the input
            /// keeps whatever value the object already held, and a field that appears twice ends
            /// with the last value read.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            {
                                // A field 1 arriving with any wire type other than LengthDelimited
                                // is rejected with InvalidWireType instead of being read under a
                                // mismatched layout, which would misalign every following read.
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            1, "PublicKey");
                                    }
                                }
                                // ReadBytes returns the length-prefixed payload. A second
                                // occurrence of field 1 replaces the earlier array rather than
                                // appending to it.
                                PublicKey = reader.ReadBytes();

                                break;
                            }
                        case 2:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            2, "Nonce");
                                    }
                                }
                                Nonce = reader.ReadString();

                                break;
                            }
                        default:
                            {
                                // Unknown field numbers are skipped using their wire type, so
                                // newer senders can add fields without breaking this reader.
                                reader.Skip(fieldNumber, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Mirrors Serialize field by field. With standard protobuf sizes, a 32-byte PublicKey
            /// costs 1 tag byte + 1 length byte + 32 = 34 bytes, and Nonce "abc" costs 1 + 1 + 3 =
            /// 5, giving a total of 39.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                // Uses the same null test as Serialize, so an absent key adds nothing to the
                // count.
                if (PublicKey != null)
                {
                    result += ProtoSize.GetTagSize(1) +
                        ProtoSize.GetBytesSize(PublicKey);
                }
                if (Nonce != null)
                {
                    result += ProtoSize.GetTagSize(2) +
                        ProtoSize.GetStringSize(Nonce);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Base class for issuing the secure login info request. A subclass supplies Convert to
        /// turn the raw output into T, and users choose either the blocking Call or the
        /// callback-based CallAsync.
        /// </summary>
        public abstract class SimpleUserGetSecureLoginInfoCaller<T>
        {
            /// <summary>
            /// Must be assigned before Call or CallAsync is invoked; both methods dereference it
            /// directly, so a null Channel throws NullReferenceException.
            /// </summary>
            public BackendChannel Channel;

            /// <summary>
            /// Set to true when CallAsync starts. While it is true, any further CallAsync on this
            /// instance throws instead of overwriting the stored callback.
            /// </summary>
            private bool inUse;

            /// <summary>
            /// Holds the success callback between CallAsync and the channel's reply, so that
            /// success can find it when the reply arrives.
            /// </summary>
            private Callback<T> onSuccess;

            /// <summary>
            /// Subclasses map the decoded output to the caller's result type. Both Call and the
            /// async success path pass their output through this method.
            /// </summary>
            public abstract T Convert(SimpleUserGetSecureLoginInfoOutput output);

            /// <summary>
            /// Synchronous path: sends an empty args message and converts whatever output
            /// Channel.Call returns. It does not check or touch inUse.
            /// </summary>
            public T Call()
            {
                SimpleUserGetSecureLoginInfoArgs input =
                    new SimpleUserGetSecureLoginInfoArgs();
                // Request number 424 is shared with CallAsync below, so the two values must be
                // changed together.
                SimpleUserGetSecureLoginInfoOutput output =
                    Channel.Call<SimpleUserGetSecureLoginInfoArgs, SimpleUserGetSecureLoginInfoOutput, PlayerIOError>(424, input);
                return Convert(output);
            }

            /// <summary>
            /// Asynchronous path: on success the output is converted and passed to onSuccess, and
            /// errors go straight to onError. An instance accepts only one CallAsync while inUse is
            /// set.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess,
                Callback<PlayerIOError> onError)
            {
                // Guards the shared onSuccess field, since a second overlapping request would
                // replace the callback the first reply expects.
                if (!inUse)
                {
                    inUse = true;
                    // Stored before Channel.Call runs, so the callback is already in place even if
                    // the channel replies before Call returns.
                    this.onSuccess = onSuccess;
                    SimpleUserGetSecureLoginInfoArgs input =
                        new SimpleUserGetSecureLoginInfoArgs();
                    // The private success method is passed instead of onSuccess itself, so Convert
                    // runs before the user's callback. onError is forwarded unchanged.
                    Channel.Call<SimpleUserGetSecureLoginInfoArgs, SimpleUserGetSecureLoginInfoOutput, PlayerIOError>(
                        424, input, success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Receives the decoded output from the channel. Convert runs even when onSuccess is
            /// null, so its side effects happen whether or not a callback was given.
            /// </summary>
            private void success(SimpleUserGetSecureLoginInfoOutput output)
            {
                var result = Convert(output);
                if (onSuccess != null)
                {
                    onSuccess(result);
                }
            }
        }

        /// <summary>
        /// Request message carrying a cluster access key, a development-server flag, a list of
        /// ports, and descriptive machine fields. Field numbers run 1–5 and then 10–18; any number
        /// in between is treated as unknown and skipped when read.
        /// </summary>
        public class JoinClusterArgs : IProtoMessage
        {
            /// <summary>
            /// Per-instance size cache used by CalculateSize, keyed on the identity of the
            /// sizeCacheId object.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            private string clusterAccessKey;
            private bool isDevelopmentServer;
            /// <summary>
            /// Repeated field 3. Null and empty both serialize to nothing, and Deserialize creates
            /// the list lazily on the first port it reads.
            /// </summary>
            private List<int> ports;
            private string machineName;
            private string version;
            private string machineId;
            private string os;
            private string cpu;
            /// <summary>
            /// The uint fields use 0 to mean "not set": Serialize omits them at 0, and a reader
            /// that never sees them leaves them at 0.
            /// </summary>
            private uint cpuCores;
            private uint cpuLogicalCores;
            private uint cpuAddressWidth;
            private uint cpuMaxClockSpeed;
            private uint ramMegabytes;
            private uint ramSpeed;

            public string ClusterAccessKey
            {
                set { clusterAccessKey = value; }
                get { return clusterAccessKey; }
            }

            public bool IsDevelopmentServer
            {
                set { isDevelopmentServer = value; }
                get { return isDevelopmentServer; }
            }

            public List<int> Ports
            {
                set { ports = value; }
                get { return ports; }
            }

            public string MachineName
            {
                set { machineName = value; }
                get { return machineName; }
            }

            public string Version
            {
                set { version = value; }
                get { return version; }
            }

            public string MachineId
            {
                set { machineId = value; }
                get { return machineId; }
            }

            public string Os
            {
                set { os = value; }
                get { return os; }
            }

            public string Cpu
            {
                set { cpu = value; }
                get { return cpu; }
            }

            public uint CpuCores
            {
                set { cpuCores = value; }
                get { return cpuCores; }
            }

            public uint CpuLogicalCores
            {
                set { cpuLogicalCores = value; }
                get { return cpuLogicalCores; }
            }

            public uint CpuAddressWidth
            {
                set { cpuAddressWidth = value; }
                get { return cpuAddressWidth; }
            }

            public uint CpuMaxClockSpeed
            {
                set { cpuMaxClockSpeed = value; }
                get { return cpuMaxClockSpeed; }
            }

            public uint RamMegabytes
            {
                set { ramMegabytes = value; }
                get { return ramMegabytes; }
            }

            public uint RamSpeed
            {
                set { ramSpeed = value; }
                get { return ramSpeed; }
            }

            /// <summary>
            /// Writes fields in ascending field-number order. Strings are skipped when null, uints
            /// when 0, and the list when null or empty, while the bool is written on every call.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (ClusterAccessKey != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(ClusterAccessKey);
                }
                {
                    // Unlike the other fields, IsDevelopmentServer has no guard, so the tag for
                    // field 2 and its value appear in every serialized message, even when the
                    // value is false.
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(IsDevelopmentServer);
                }
                // A null list and an empty list produce the same output, so a reader cannot tell
                // them apart; both come back as a null Ports after Deserialize.
                if (Ports != null &&
                    Ports.Count > 0)
                {
                    // Each port gets its own tag and varint rather than one packed block. A list
                    // [7, 8] becomes tag 3, 7, tag 3, 8.
                    foreach (var port in Ports)
                    {
                        writer.WriteTag(3, WireType.Varint);
                        // Negative ints are written by WriteInt32; what that costs in bytes is
                        // decided by ProtoWriter, and CalculateSize must use the matching
                        // GetInt32Size.
                        writer.WriteInt32(port);
                    }
                }
                if (MachineName != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(MachineName);
                }
                if (Version != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(Version);
                }
                if (MachineId != null)
                {
                    // The jump from field 5 to field 10 is deliberate in the numbering. A
                    // renumbering here must be matched in Deserialize and CalculateSize.
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(MachineId);
                }
                if (Os != null)
                {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(Os);
                }
                if (Cpu != null)
                {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(Cpu);
                }
                // The zero test means a real value of 0 cannot be sent; the receiver sees "absent"
                // and reads the default 0 either way.
                if (CpuCores != 0)
                {
                    writer.WriteTag(13, WireType.Varint);
                    writer.WriteUInt32(CpuCores);
                }
                if (CpuLogicalCores != 0)
                {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(CpuLogicalCores);
                }
                if (CpuAddressWidth != 0)
                {
                    writer.WriteTag(15, WireType.Varint);
                    writer.WriteUInt32(CpuAddressWidth);
                }
                if (CpuMaxClockSpeed != 0)
                {
                    writer.WriteTag(16, WireType.Varint);
                    writer.WriteUInt32(CpuMaxClockSpeed);
                }
                if (RamMegabytes != 0)
                {
                    writer.WriteTag(17, WireType.Varint);
                    writer.WriteUInt32(RamMegabytes);
                }
                if (RamSpeed != 0)
                {
                    writer.WriteTag(18, WireType.Varint);
                    writer.WriteUInt32(RamSpeed);
                }
            }

            /// <summary>
            /// Like the other messages, this does not reset the object first. Scalar fields take
            /// the last value seen, and Ports appends to any list already present.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            1, "ClusterAccessKey");
                                    }
                                }
                                ClusterAccessKey = reader.ReadString();

                                break;
                            }
                        case 2:
                            {
                                // The bool is accepted only as a varint. Any other wire type for
                                // field 2 throws.
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            2, "IsDevelopmentServer");
                                    }
                                }
                                IsDevelopmentServer = reader.ReadBool();

                                break;
                            }
                        case 3:
                            {
                                // Ports are accepted only one value per tag as Varint. A packed
                                // LengthDelimited encoding of field 3 is rejected with
                                // InvalidWireType.
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            3, "Ports");
                                    }
                                }
                                // The list is created only when the first port arrives. With no
                                // field 3 in the input, Ports stays as it was, which may be null.
                                if (Ports == null)
                                {
                                    Ports = new List<int>();
                                }
                                // Each occurrence adds one entry, so reading the bytes for [7, 8]
                                // yields a two-element list in wire order.
                                Ports.Add(reader.ReadInt32());

                                break;
                            }
                        case 4:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            4, "MachineName");
                                    }
                                }
                                MachineName = reader.ReadString();

                                break;
                            }
                        case 5:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            5, "Version");
                                    }
                                }
                                Version = reader.ReadString();

                                break;
                            }
                        case 10:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            10, "MachineId");
                                    }
                                }
                                MachineId = reader.ReadString();

                                break;
                            }
                        case 11:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        // The name passed to the exception is only text for the
                                        // error message; it has no effect on matching, which is
                                        // done by field number alone.
                                        throw new ProtobufException.InvalidWireType(
                                            11, "os");
                                    }
                                }
                                Os = reader.ReadString();

                                break;
                            }
                        case 12:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            12, "cpu");
                                    }
                                }
                                Cpu = reader.ReadString();

                                break;
                            }
                        case 13:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            13, "cpuCores");
                                    }
                                }
                                CpuCores = reader.ReadUInt32();

                                break;
                            }
                        case 14:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            14, "cpuLogicalCores");
                                    }
                                }
                                CpuLogicalCores = reader.ReadUInt32();

                                break;
                            }
                        case 15:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            15, "cpuAddressWidth");
                                    }
                                }
                                CpuAddressWidth = reader.ReadUInt32();

                                break;
                            }
                        case 16:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            16, "cpuMaxClockSpeed");
                                    }
                                }
                                CpuMaxClockSpeed = reader.ReadUInt32();

                                break;
                            }
                        case 17:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            17, "ramMegabytes");
                                    }
                                }
                                RamMegabytes = reader.ReadUInt32();

                                break;
                            }
                        case 18:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            18, "ramSpeed");
                                    }
                                }
                                RamSpeed = reader.ReadUInt32();

                                break;
                            }
                        // Covers field numbers 6–9 and any other number not listed, consuming the
                        // value according to its wire type.
                        default:
                            {
                                reader.Skip(fieldNumber, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Must apply exactly the same presence rules as Serialize, because any byte count it
            /// returns that differs from what Serialize writes corrupts the framing of whatever
            /// encloses this message.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                if (ClusterAccessKey != null)
                {
                    result += ProtoSize.GetTagSize(1) +
                        ProtoSize.GetStringSize(ClusterAccessKey);
                }
                {
                    // Counted on every call to match the unconditional write. Under standard
                    // protobuf sizes this adds 1 tag byte + 1 value byte = 2 bytes, even for
                    // false.
                    result += ProtoSize.GetTagSize(2) +
                        ProtoSize.GetBoolSize(IsDevelopmentServer);
                }
                if (Ports != null &&
                    Ports.Count > 0)
                {
                    // One tag per element. For Ports [7, 8], standard sizes give (1 + 1) + (1 + 1)
                    // = 4 bytes, and a negative port costs whatever GetInt32Size reports for it.
                    foreach (var port in Ports)
                    {
                        result += ProtoSize.GetTagSize(3) +
                            ProtoSize.GetInt32Size(port);
                    }
                }
                if (MachineName != null)
                {
                    result += ProtoSize.GetTagSize(4) +
                        ProtoSize.GetStringSize(MachineName);
                }
                if (Version != null)
                {
                    result += ProtoSize.GetTagSize(5) +
                        ProtoSize.GetStringSize(Version);
                }
                if (MachineId != null)
                {
                    result += ProtoSize.GetTagSize(10) +
                        ProtoSize.GetStringSize(MachineId);
                }
                if (Os != null)
                {
                    result += ProtoSize.GetTagSize(11) +
                        ProtoSize.GetStringSize(Os);
                }
                if (Cpu != null)
                {
                    result += ProtoSize.GetTagSize(12) +
                        ProtoSize.GetStringSize(Cpu);
                }
                // In standard protobuf a tag is the varint of (field << 3) | wire type, so fields
                // 1–15 take one tag byte while 16, 17 and 18 take two.
                if (CpuCores != 0)
                {
                    result += ProtoSize.GetTagSize(13) +
                        ProtoSize.GetUInt32Size(CpuCores);
                }
                if (CpuLogicalCores != 0)
                {
                    result += ProtoSize.GetTagSize(14) +
                        ProtoSize.GetUInt32Size(CpuLogicalCores);
                }
                if (CpuAddressWidth != 0)
                {
                    result += ProtoSize.GetTagSize(15) +
                        ProtoSize.GetUInt32Size(CpuAddressWidth);
                }
                if (CpuMaxClockSpeed != 0)
                {
                    // Field 16 is the first whose tag needs two bytes: (16 << 3) | 0 = 128, which
                    // exceeds one varint byte. With CpuMaxClockSpeed = 3000, which needs a 2-byte
                    // varint, this field costs 2 + 2 = 4 bytes.
                    result += ProtoSize.GetTagSize(16) +
                        ProtoSize.GetUInt32Size(CpuMaxClockSpeed);
                }
                if (RamMegabytes != 0)
                {
                    result += ProtoSize.GetTagSize(17) +
                        ProtoSize.GetUInt32Size(RamMegabytes);
                }
                if (RamSpeed != 0)
                {
                    result += ProtoSize.GetTagSize(18) +
                        ProtoSize.GetUInt32Size(RamSpeed);
                }
                // The total is cached only after all fields are counted, so an exception partway
                // through leaves the previous cache entry unchanged.
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Response message for the cluster join, with fields 1–17: strings, uint limits, a bool, a
        /// byte array, and two repeated fields. ValidEndpoints nests RPC.Endpoint messages, so its
        /// size and write depend on sizeCacheId.
        /// </summary>
        public class JoinClusterOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private string instanceId;
            private string joinedClusterName;
            private uint maxPlayersPerRoom;
            private uint maxCpuWatchTime;
            private uint maxRoomMB;
            /// <summary>
            /// Written on every Serialize, like IsDevelopmentServer in the args, so field 6 is
            /// always present in the output.
            /// </summary>
            private bool codescanGameCode;
            /// <summary>
            /// Carried as an opaque length-prefixed byte array. A null value omits field 7, while
            /// an empty array still writes a tag and a zero length.
            /// </summary>
            private byte[] encryptionKey;
            /// <summary>
            /// Repeated nested messages on field 8. Null entries are skipped on write and in the
            /// size count.
            /// </summary>
            private List<RPC.Endpoint> validEndpoints;
            private string developmentServerRequiredVersion;
            private string developmentServerLatestVersion;
            private string developmentServerDownloadUrl;
            private string developmentServerReleaseNotes;
            /// <summary>
            /// Repeated strings on field 13, handled one tag per entry, with null entries skipped.
            /// </summary>
            private List<string> apiEndpoints;
            private uint maxRoomCloseApiRequests;
            private string apiServerName;
            private string apiServerVersion;
            private string activityLog;

            public string InstanceId
            {
                set { instanceId = value; }
                get { return instanceId; }
            }

            public string JoinedClusterName
            {
                set { joinedClusterName = value; }
                get { return joinedClusterName; }
            }

            public uint MaxPlayersPerRoom
            {
                set { maxPlayersPerRoom = value; }
                get { return maxPlayersPerRoom; }
            }

            public uint MaxCPUWatchTime
            {
                set { maxCpuWatchTime = value; }
                get { return maxCpuWatchTime; }
            }

            public uint MaxRoomMB
            {
                set { maxRoomMB = value; }
                get { return maxRoomMB; }
            }

            public bool CodescanGameCode
            {
                set { codescanGameCode = value; }
                get { return codescanGameCode; }
            }

            public byte[] EncryptionKey
            {
                set { encryptionKey = value; }
                get { return encryptionKey; }
            }

            public List<RPC.Endpoint> ValidEndpoints
            {
                set { validEndpoints = value; }
                get { return validEndpoints; }
            }

            public string DevelopmentServerRequiredVersion
            {
                set { developmentServerRequiredVersion = value; }
                get { return developmentServerRequiredVersion; }
            }

            public string DevelopmentServerLatestVersion
            {
                set { developmentServerLatestVersion = value; }
                get { return developmentServerLatestVersion; }
            }

            public string DevelopmentServerDownloadUrl
            {
                set { developmentServerDownloadUrl = value; }
                get { return developmentServerDownloadUrl; }
            }

            public string DevelopmentServerReleaseNotes
            {
                set { developmentServerReleaseNotes = value; }
                get { return developmentServerReleaseNotes; }
            }

            public List<string> APIEndpoints
            {
                set { apiEndpoints = value; }
                get { return apiEndpoints; }
            }

            public uint MaxRoomCloseAPIRequests
            {
                set { maxRoomCloseApiRequests = value; }
                get { return maxRoomCloseApiRequests; }
            }

            public string ApiServerName
            {
                set { apiServerName = value; }
                get { return apiServerName; }
            }

            public string ApiServerVersion
            {
                set { apiServerVersion = value; }
                get { return apiServerVersion; }
            }

            public string ActivityLog
            {
                set { activityLog = value; }
                get { return activityLog; }
            }

            /// <summary>
            /// Writes fields 1–17 in ascending order. Reference fields are skipped when null, uints
            /// when 0, and repeated fields when null or empty, while CodescanGameCode is written on
            /// every call.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (InstanceId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(InstanceId);
                }
                if (JoinedClusterName != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(JoinedClusterName);
                }
                if (MaxPlayersPerRoom != 0)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteUInt32(MaxPlayersPerRoom);
                }
                if (MaxCPUWatchTime != 0)
                {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteUInt32(MaxCPUWatchTime);
                }
                if (MaxRoomMB != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteUInt32(MaxRoomMB);
                }
                {
                    // The unconditional write here has a matching unconditional count in
                    // CalculateSize; the two must be changed together.
                    writer.WriteTag(6, WireType.Varint);
                    writer.WriteBool(CodescanGameCode);
                }
                if (EncryptionKey != null)
                {
                    writer.WriteTag(7, WireType.LengthDelimited);
                    writer.WriteBytes(EncryptionKey);
                }
                // An empty or null list writes nothing. Within the list, only non-null endpoints
                // produce a field 8 entry.
                if (ValidEndpoints != null &&
                    ValidEndpoints.Count > 0)
                {
                    foreach (var endpoint in ValidEndpoints)
                    {
                        // Skipping nulls here and in CalculateSize keeps the computed size equal
                        // to the written bytes. If only one side skipped them, the two would
                        // disagree.
                        if (endpoint != null)
                        {
                            writer.WriteTag(8, WireType.LengthDelimited);
                            // The nested message is written with the same sizeCacheId that
                            // CalculateSize passes to GetMessageSize, so both passes work from one
                            // id for each endpoint.
                            writer.WriteMessage(endpoint, sizeCacheId);
                        }
                    }
                }
                if (DevelopmentServerRequiredVersion != null)
                {
                    writer.WriteTag(9, WireType.LengthDelimited);
                    writer.WriteString(DevelopmentServerRequiredVersion);
                }
                if (DevelopmentServerLatestVersion != null)
                {
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(DevelopmentServerLatestVersion);
                }
                if (DevelopmentServerDownloadUrl != null)
                {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(DevelopmentServerDownloadUrl);
                }
                if (DevelopmentServerReleaseNotes != null)
                {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(DevelopmentServerReleaseNotes);
                }
                if (APIEndpoints != null &&
                    APIEndpoints.Count > 0)
                {
                    // Each non-null string gets its own tag 13. A list ["a", null, "b"] writes two
                    // entries, and reading them back yields ["a", "b"].
                    foreach (var apiEndpoint in APIEndpoints)
                    {
                        if (apiEndpoint != null)
                        {
                            writer.WriteTag(13, WireType.LengthDelimited);
                            writer.WriteString(apiEndpoint);
                        }
                    }
                }
                if (MaxRoomCloseAPIRequests != 0)
                {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(MaxRoomCloseAPIRequests);
                }
                if (ApiServerName != null)
                {
                    writer.WriteTag(15, WireType.LengthDelimited);
                    writer.WriteString(ApiServerName);
                }
                if (ApiServerVersion != null)
                {
                    writer.WriteTag(16, WireType.LengthDelimited);
                    writer.WriteString(ApiServerVersion);
                }
                if (ActivityLog != null)
                {
                    writer.WriteTag(17, WireType.LengthDelimited);
                    writer.WriteString(ActivityLog);
                }
            }

            /// <summary>
            /// Reads fields 1–17 and skips any other number. Nothing is cleared beforehand, so
            /// repeated fields append to existing lists and scalars keep their prior values when
            /// absent.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            1, "InstanceId");
                                    }
                                }
                                InstanceId = reader.ReadString();

                                break;
                            }
                        case 2:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            2, "JoinedClusterName");
                                    }
                                }
                                JoinedClusterName = reader.ReadString();

                                break;
                            }
                        case 3:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            3, "MaxPlayersPerRoom");
                                    }
                                }
                                MaxPlayersPerRoom = reader.ReadUInt32();

                                break;
                            }
                        case 4:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            4, "MaxCPUWatchTime");
                                    }
                                }
                                MaxCPUWatchTime = reader.ReadUInt32();

                                break;
                            }
                        case 5:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            5, "MaxRoomMB");
                                    }
                                }
                                MaxRoomMB = reader.ReadUInt32();

                                break;
                            }
                        case 6:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            6, "CodescanGameCode");
                                    }
                                }
                                CodescanGameCode = reader.ReadBool();

                                break;
                            }
                        case 7:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            7, "EncryptionKey");
                                    }
                                }
                                EncryptionKey = reader.ReadBytes();

                                break;
                            }
                        case 8:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            8, "ValidEndpoints");
                                    }
                                }
                                // Created lazily on the first field 8, so a message with no
                                // endpoints leaves ValidEndpoints as it was, possibly null.
                                if (ValidEndpoints == null)
                                {
                                    ValidEndpoints = new List<RPC.Endpoint>();
                                }
                                // A new Endpoint is created for each occurrence and filled by
                                // ReadMessage from the length-delimited payload. The endpoints
                                // keep their wire order.
                                ValidEndpoints.Add(reader.ReadMessage<RPC.Endpoint>(new RPC.Endpoint()));

                                break;
                            }
                        case 9:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            9, "DevelopmentServerRequiredVersion");
                                    }
                                }
                                DevelopmentServerRequiredVersion = reader.ReadString();

                                break;
                            }
                        case 10:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            10, "DevelopmentServerLatestVersion");
                                    }
                                }
                                DevelopmentServerLatestVersion = reader.ReadString();

                                break;
                            }
                        case 11:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            11, "DevelopmentServerDownloadUrl");
                                    }
                                }
                                DevelopmentServerDownloadUrl = reader.ReadString();

                                break;
                            }
                        case 12:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            12, "DevelopmentServerReleaseNotes");
                                    }
                                }
                                DevelopmentServerReleaseNotes = reader.ReadString();

                                break;
                            }
                        case 13:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            13, "APIEndpoints");
                                    }
                                }
                                // Same lazy creation as ValidEndpoints; each field 13 adds one
                                // string in wire order.
                                if (APIEndpoints == null)
                                {
                                    APIEndpoints = new List<string>();
                                }
                                APIEndpoints.Add(reader.ReadString());

                                break;
                            }
                        case 14:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            14, "MaxRoomCloseAPIRequests");
                                    }
                                }
                                // A value of 0 on the wire reads as 0, which matches the result
                                // when the field is absent.
                                MaxRoomCloseAPIRequests = reader.ReadUInt32();

                                break;
                            }
                        case 15:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            15, "ApiServerName");
                                    }
                                }
                                ApiServerName = reader.ReadString();

                                break;
                            }
                        case 16:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            16, "ApiServerVersion");
                                    }
                                }
                                ApiServerVersion = reader.ReadString();

                                break;
                            }
                        case 17:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            17, "ActivityLog");
                                    }
                                }
                                ActivityLog = reader.ReadString();

                                break;
                            }
                        default:
                            {
                                // Anything not in 1–17, including fields added by newer senders,
                                // is consumed and discarded here.
                                reader.Skip(fieldNumber, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Adds up tag plus value sizes for exactly the fields Serialize writes. For example,
            /// InstanceId "ab" adds 1 + 1 + 2 = 4 bytes under standard sizes, and CodescanGameCode
            /// always adds 2.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                if (InstanceId != null)
                {
                    result += ProtoSize.GetTagSize(1) +
                        ProtoSize.GetStringSize(InstanceId);
                }
                if (JoinedClusterName != null)
                {
                    result += ProtoSize.GetTagSize(2) +
                        ProtoSize.GetStringSize(JoinedClusterName);
                }
                if (MaxPlayersPerRoom != 0)
                {
                    result += ProtoSize.GetTagSize(3) +
                        ProtoSize.GetUInt32Size(MaxPlayersPerRoom);
                }
                if (MaxCPUWatchTime != 0)
                {
                    result += ProtoSize.GetTagSize(4) +
                        ProtoSize.GetUInt32Size(MaxCPUWatchTime);
                }
                if (MaxRoomMB != 0)
                {
                    result += ProtoSize.GetTagSize(5) +
                        ProtoSize.GetUInt32Size(MaxRoomMB);
                }
                {
                    // Counted without a guard to match the unconditional write of field 6.
                    result += ProtoSize.GetTagSize(6) +
                        ProtoSize.GetBoolSize(CodescanGameCode);
                }
                if (EncryptionKey != null)
                {
                    result += ProtoSize.GetTagSize(7) +
                        ProtoSize.GetBytesSize(EncryptionKey);
                }
                if (ValidEndpoints != null &&
                    ValidEndpoints.Count > 0)
                {
                    foreach (var endpoint in ValidEndpoints)
                    {
                        if (endpoint != null)
                        {
                            // Each nested endpoint's size comes from GetMessageSize with the same
                            // id, so an endpoint's own cache is reused for a repeated pass under
                            // that id.
                            result += ProtoSize.GetTagSize(8) +
                                ProtoSize.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                if (DevelopmentServerRequiredVersion != null)
                {
                    result += ProtoSize.GetTagSize(9) +
                        ProtoSize.GetStringSize(DevelopmentServerRequiredVersion);
                }
                if (DevelopmentServerLatestVersion != null)
                {
                    result += ProtoSize.GetTagSize(10) +
                        ProtoSize.GetStringSize(DevelopmentServerLatestVersion);
                }
                if (DevelopmentServerDownloadUrl != null)
                {
                    result += ProtoSize.GetTagSize(11) +
                        ProtoSize.GetStringSize(DevelopmentServerDownloadUrl);
                }
                if (DevelopmentServerReleaseNotes != null)
                {
                    result += ProtoSize.GetTagSize(12) +
                        ProtoSize.GetStringSize(DevelopmentServerReleaseNotes);
                }
                if (APIEndpoints != null &&
                    APIEndpoints.Count > 0)
                {
                    foreach (var apiEndpoint in APIEndpoints)
                    {
                        // Must keep the same null test as the write loop, or the total and the
                        // written bytes will differ.
                        if (apiEndpoint != null)
                        {
                            result += ProtoSize.GetTagSize(13) +
                                ProtoSize.GetStringSize(apiEndpoint);
                        }
                    }
                }
                if (MaxRoomCloseAPIRequests != 0)
                {
                    result += ProtoSize.GetTagSize(14) +
                        ProtoSize.GetUInt32Size(MaxRoomCloseAPIRequests);
                }
                if (ApiServerName != null)
                {
                    result += ProtoSize.GetTagSize(15) +
                        ProtoSize.GetStringSize(ApiServerName);
                }
                if (ApiServerVersion != null)
                {
                    result += ProtoSize.GetTagSize(16) +
                        ProtoSize.GetStringSize(ApiServerVersion);
                }
                if (ActivityLog != null)
                {
                    result += ProtoSize.GetTagSize(17) +
                        ProtoSize.GetStringSize(ActivityLog);
                }
                // Stored only after the full count, so the next call with this id returns this
                // total without recounting, even if a field has changed in the meantime.
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }
    }
}
