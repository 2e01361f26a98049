using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class identifier142
    {
        public partial class identifier717 : IProtoMessage
        {
            /// <summary>
            /// An empty request message: every field on the wire is skipped, so any fields a sender
            /// adds are read past and dropped.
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
            /// The body is always empty, so the size is 0; it is still cached per sizeCacheId so
            /// callers that compare tokens see the same behaviour as other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The cache is keyed by object identity: a new sizeCacheId forces a recount, and
                // reusing the same token after changing a field returns the stale size.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Reply to call 424 holding a public key and a nonce; either may be absent and is then
        /// left null.
        /// </summary>
        public class identifier718 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private byte[] publicKey;
            private string nonce;

            public byte[] identifier719
            {
                set { publicKey = value; }
                get { return publicKey; }
            }

            public string identifier720
            {
                set { nonce = value; }
                get { return nonce; }
            }

            /// <summary>
            /// Field order here is ascending by number; the reader accepts any order, but
            /// CalculateSize must cover exactly these same fields.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // Null fields are omitted; an empty array is still written as a zero-length field
                // and reads back as empty, not null.
                if (identifier719 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteBytes(identifier719);
                }
                if (identifier720 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier720);
                }
            }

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
                                // A known field with the wrong wire type throws instead of being
                                // skipped, so a type change on the sender makes the whole read
                                // fail.
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            1, "PublicKey");
                                    }
                                }
                                identifier719 = reader.ReadBytes();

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
                                identifier720 = reader.ReadString();

                                break;
                            }
                        default:
                            {
                                // Unknown field numbers are skipped by wire type, so newer senders
                                // can add fields without breaking this reader.
                                reader.Skip(fieldNumber, wireType);
                                break;
                            }
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Reference comparison on the token; mutate properties only before starting a pass
                // with a fresh token.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                // Each guard must mirror the one in Serialize, or the length written ahead of this
                // message will not match its bytes.
                if (identifier719 != null)
                {
                    result += ProtoSize.GetTagSize(1) +
                        ProtoSize.GetBytesSize(identifier719);
                }
                if (identifier720 != null)
                {
                    result += ProtoSize.GetTagSize(2) +
                        ProtoSize.GetStringSize(identifier720);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Wraps call 424, which sends an empty request and receives the key and nonce message;
        /// subclasses turn that reply into T.
        /// </summary>
        public abstract class identifier721<T>
        {
            public identifier142 Channel;

            private bool inUse;

            private Callback<T> onSuccess;

            /// <summary>
            /// Called on both the blocking and the async path, so any conversion failure surfaces
            /// to whichever caller used it.
            /// </summary>
            public abstract T Convert(identifier718 output);

            /// <summary>
            /// Blocking call; it does not touch inUse, so it can run while an async call is
            /// pending.
            /// </summary>
            public T Call()
            {
                identifier717 input =
                    new identifier717();
                identifier718 output =
                    Channel.Call<identifier717, identifier718, PlayerIOError>(424, input);
                return Convert(output);
            }

            /// <summary>
            /// Only one async call per instance: inUse is set here and never cleared in this class,
            /// so a second CallAsync on the same instance always throws.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess,
                Callback<PlayerIOError> onError)
            {
                // The check and set are not locked, so two threads calling at once can both pass.
                if (!inUse)
                {
                    inUse = true;
                    // Stored before the call starts so success can find it even if the reply comes
                    // back at once.
                    this.onSuccess = onSuccess;
                    identifier717 input =
                        new identifier717();
                    // Errors go straight to onError; success goes through Convert first.
                    Channel.Call<identifier717, identifier718, PlayerIOError>(
                        424, input, success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }

            /// <summary>
            /// A null onSuccess still runs Convert, so its side effects or exceptions happen either
            /// way.
            /// </summary>
            private void success(identifier718 output)
            {
                var result = Convert(output);
                if (onSuccess != null)
                {
                    onSuccess(result);
                }
            }
        }

        /// <summary>
        /// A development server's registration: the access key, a dev flag, the ports it listens
        /// on, and machine and hardware figures that are sent only when non-zero.
        /// </summary>
        public class identifier722 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private string clusterAccessKey;
            private bool isDevelopmentServer;
            private List<int> ports;
            private string machineName;
            private string version;
            private string machineId;
            private string os;
            private string cpu;
            private uint cpuCores;
            private uint cpuLogicalCores;
            private uint cpuAddressWidth;
            private uint cpuMaxClockSpeed;
            private uint ramMegabytes;
            private uint ramSpeed;

            public string identifier723
            {
                set { clusterAccessKey = value; }
                get { return clusterAccessKey; }
            }

            public bool identifier724
            {
                set { isDevelopmentServer = value; }
                get { return isDevelopmentServer; }
            }

            public List<int> identifier725
            {
                set { ports = value; }
                get { return ports; }
            }

            public string identifier726
            {
                set { machineName = value; }
                get { return machineName; }
            }

            public string identifier727
            {
                set { version = value; }
                get { return version; }
            }

            public string identifier728
            {
                set { machineId = value; }
                get { return machineId; }
            }

            public string identifier729
            {
                set { os = value; }
                get { return os; }
            }

            public string identifier730
            {
                set { cpu = value; }
                get { return cpu; }
            }

            public uint identifier731
            {
                set { cpuCores = value; }
                get { return cpuCores; }
            }

            public uint identifier732
            {
                set { cpuLogicalCores = value; }
                get { return cpuLogicalCores; }
            }

            public uint identifier733
            {
                set { cpuAddressWidth = value; }
                get { return cpuAddressWidth; }
            }

            public uint identifier734
            {
                set { cpuMaxClockSpeed = value; }
                get { return cpuMaxClockSpeed; }
            }

            public uint identifier735
            {
                set { ramMegabytes = value; }
                get { return ramMegabytes; }
            }

            public uint identifier736
            {
                set { ramSpeed = value; }
                get { return ramSpeed; }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // Null is omitted; an empty string is written, so null and empty stay distinct
                // over the wire.
                if (identifier723 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier723);
                }
                {
                    // The boolean is written even when false, so this field is always present and
                    // always counts toward the size; keep this in step with CalculateSize.
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(identifier724);
                }
                if (identifier725 != null &&
                    identifier725.Count > 0)
                {
                    // Ports go out unpacked, one tag per value, which is why the reader accepts
                    // only Varint for field 3 and appends each occurrence.
                    foreach (var port in identifier725)
                    {
                        // Each value repeats the tag, so a list of 3 ports costs 3 tags plus 3
                        // varints.
                        writer.WriteTag(3, WireType.Varint);
                        // Negative ints are written by WriteInt32; what that costs in bytes is
                        // decided by ProtoWriter, and CalculateSize must use the matching
                        // GetInt32Size.
                        writer.WriteInt32(port);
                    }
                }
                if (identifier726 != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(identifier726);
                }
                if (identifier727 != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(identifier727);
                }
                if (identifier728 != null)
                {
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(identifier728);
                }
                if (identifier729 != null)
                {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(identifier729);
                }
                if (identifier730 != null)
                {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(identifier730);
                }
                // Zero counts as absent and is not written; a reader leaves the property at its
                // default 0, so zero survives a round trip.
                if (identifier731 != 0)
                {
                    writer.WriteTag(13, WireType.Varint);
                    writer.WriteUInt32(identifier731);
                }
                if (identifier732 != 0)
                {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(identifier732);
                }
                if (identifier733 != 0)
                {
                    writer.WriteTag(15, WireType.Varint);
                    writer.WriteUInt32(identifier733);
                }
                if (identifier734 != 0)
                {
                    writer.WriteTag(16, WireType.Varint);
                    writer.WriteUInt32(identifier734);
                }
                if (identifier735 != 0)
                {
                    writer.WriteTag(17, WireType.Varint);
                    writer.WriteUInt32(identifier735);
                }
                if (identifier736 != 0)
                {
                    writer.WriteTag(18, WireType.Varint);
                    writer.WriteUInt32(identifier736);
                }
            }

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
                                identifier723 = reader.ReadString();

                                break;
                            }
                        case 2:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            2, "IsDevelopmentServer");
                                    }
                                }
                                identifier724 = reader.ReadBool();

                                break;
                            }
                        case 3:
                            {
                                if (wireType != WireType.Varint)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            3, "Ports");
                                    }
                                }
                                // The list is created lazily on the first port, so a message with
                                // no ports leaves it null rather than empty.
                                if (identifier725 == null)
                                {
                                    identifier725 = new List<int>();
                                }
                                // Repeated field: each occurrence is appended, so reading into an
                                // object that already has ports adds to them instead of replacing.
                                identifier725.Add(reader.ReadInt32());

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
                                identifier726 = reader.ReadString();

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
                                identifier727 = reader.ReadString();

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
                                identifier728 = reader.ReadString();

                                break;
                            }
                        case 11:
                            {
                                if (wireType != WireType.LengthDelimited)
                                {
                                    {
                                        throw new ProtobufException.InvalidWireType(
                                            11, "os");
                                    }
                                }
                                identifier729 = reader.ReadString();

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
                                identifier730 = reader.ReadString();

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
                                identifier731 = reader.ReadUInt32();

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
                                identifier732 = reader.ReadUInt32();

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
                                identifier733 = reader.ReadUInt32();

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
                                identifier734 = reader.ReadUInt32();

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
                                identifier735 = reader.ReadUInt32();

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
                                identifier736 = reader.ReadUInt32();

                                break;
                            }
                        default:
                            {
                                // Field numbers 6 to 9 fall here and are skipped, as are any
                                // others not listed.
                                reader.Skip(fieldNumber, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Sum of tag plus payload for each present field; for example a 3-character ASCII
            /// access key in field 1 gives 1 tag byte, 1 length byte and 3 bytes, so 5.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // Returns the cached total if the token matches, even if fields changed since, so
                // a new token is needed after any edit.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                if (identifier723 != null)
                {
                    result += ProtoSize.GetTagSize(1) +
                        ProtoSize.GetStringSize(identifier723);
                }
                {
                    // Counted unconditionally to match Serialize, which always writes field 2;
                    // guarding it here alone would make the declared size too small by the tag and
                    // one byte.
                    result += ProtoSize.GetTagSize(2) +
                        ProtoSize.GetBoolSize(identifier724);
                }
                if (identifier725 != null &&
                    identifier725.Count > 0)
                {
                    foreach (var port in identifier725)
                    {
                        result += ProtoSize.GetTagSize(3) +
                            ProtoSize.GetInt32Size(port);
                    }
                }
                if (identifier726 != null)
                {
                    result += ProtoSize.GetTagSize(4) +
                        ProtoSize.GetStringSize(identifier726);
                }
                if (identifier727 != null)
                {
                    result += ProtoSize.GetTagSize(5) +
                        ProtoSize.GetStringSize(identifier727);
                }
                if (identifier728 != null)
                {
                    result += ProtoSize.GetTagSize(10) +
                        ProtoSize.GetStringSize(identifier728);
                }
                if (identifier729 != null)
                {
                    result += ProtoSize.GetTagSize(11) +
                        ProtoSize.GetStringSize(identifier729);
                }
                if (identifier730 != null)
                {
                    result += ProtoSize.GetTagSize(12) +
                        ProtoSize.GetStringSize(identifier730);
                }
                // Zero-valued uints add nothing, matching Serialize.
                if (identifier731 != 0)
                {
                    result += ProtoSize.GetTagSize(13) +
                        ProtoSize.GetUInt32Size(identifier731);
                }
                if (identifier732 != 0)
                {
                    result += ProtoSize.GetTagSize(14) +
                        ProtoSize.GetUInt32Size(identifier732);
                }
                if (identifier733 != 0)
                {
                    result += ProtoSize.GetTagSize(15) +
                        ProtoSize.GetUInt32Size(identifier733);
                }
                if (identifier734 != 0)
                {
                    result += ProtoSize.GetTagSize(16) +
                        ProtoSize.GetUInt32Size(identifier734);
                }
                if (identifier735 != 0)
                {
                    result += ProtoSize.GetTagSize(17) +
                        ProtoSize.GetUInt32Size(identifier735);
                }
                if (identifier736 != 0)
                {
                    result += ProtoSize.GetTagSize(18) +
                        ProtoSize.GetUInt32Size(identifier736);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }

        /// <summary>
        /// Cluster settings returned to the server: room limits, an encryption key, the lists of
        /// valid and API endpoints, required and latest dev server versions, and server identity.
        /// </summary>
        public class identifier737 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;

            private string instanceId;
            private string joinedClusterName;
            private uint maxPlayersPerRoom;
            private uint maxCpuWatchTime;
            private uint maxRoomMB;
            private bool codescanGameCode;
            private byte[] encryptionKey;
            private List<RPC.Endpoint> validEndpoints;
            private string developmentServerRequiredVersion;
            private string developmentServerLatestVersion;
            private string developmentServerDownloadUrl;
            private string developmentServerReleaseNotes;
            private List<string> apiEndpoints;
            private uint maxRoomCloseApiRequests;
            private string apiServerName;
            private string apiServerVersion;
            private string activityLog;

            public string identifier738
            {
                set { instanceId = value; }
                get { return instanceId; }
            }

            public string identifier739
            {
                set { joinedClusterName = value; }
                get { return joinedClusterName; }
            }

            public uint identifier740
            {
                set { maxPlayersPerRoom = value; }
                get { return maxPlayersPerRoom; }
            }

            public uint identifier741
            {
                set { maxCpuWatchTime = value; }
                get { return maxCpuWatchTime; }
            }

            public uint identifier742
            {
                set { maxRoomMB = value; }
                get { return maxRoomMB; }
            }

            public bool identifier743
            {
                set { codescanGameCode = value; }
                get { return codescanGameCode; }
            }

            public byte[] identifier744
            {
                set { encryptionKey = value; }
                get { return encryptionKey; }
            }

            public List<RPC.Endpoint> identifier745
            {
                set { validEndpoints = value; }
                get { return validEndpoints; }
            }

            public string identifier746
            {
                set { developmentServerRequiredVersion = value; }
                get { return developmentServerRequiredVersion; }
            }

            public string identifier747
            {
                set { developmentServerLatestVersion = value; }
                get { return developmentServerLatestVersion; }
            }

            public string identifier748
            {
                set { developmentServerDownloadUrl = value; }
                get { return developmentServerDownloadUrl; }
            }

            public string identifier749
            {
                set { developmentServerReleaseNotes = value; }
                get { return developmentServerReleaseNotes; }
            }

            public List<string> identifier750
            {
                set { apiEndpoints = value; }
                get { return apiEndpoints; }
            }

            public uint identifier751
            {
                set { maxRoomCloseApiRequests = value; }
                get { return maxRoomCloseApiRequests; }
            }

            public string identifier752
            {
                set { apiServerName = value; }
                get { return apiServerName; }
            }

            public string identifier753
            {
                set { apiServerVersion = value; }
                get { return apiServerVersion; }
            }

            public string identifier754
            {
                set { activityLog = value; }
                get { return activityLog; }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (identifier738 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(identifier738);
                }
                if (identifier739 != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(identifier739);
                }
                // Zero is not sent; reading gives back 0 by default, so the value cannot be told
                // apart from one never set.
                if (identifier740 != 0)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteUInt32(identifier740);
                }
                if (identifier741 != 0)
                {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteUInt32(identifier741);
                }
                if (identifier742 != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteUInt32(identifier742);
                }
                {
                    // Always written, including false, unlike the uint fields that are dropped at
                    // zero; CalculateSize counts it the same way.
                    writer.WriteTag(6, WireType.Varint);
                    writer.WriteBool(identifier743);
                }
                if (identifier744 != null)
                {
                    writer.WriteTag(7, WireType.LengthDelimited);
                    writer.WriteBytes(identifier744);
                }
                if (identifier745 != null &&
                    identifier745.Count > 0)
                {
                    foreach (var endpoint in identifier745)
                    {
                        // Null endpoints are silently dropped; the reader never sees a placeholder
                        // for them, so list positions can shift after a round trip.
                        if (endpoint != null)
                        {
                            writer.WriteTag(8, WireType.LengthDelimited);
                            // The size cache token is passed down so each nested message's length
                            // prefix uses the same pass as this one.
                            writer.WriteMessage(endpoint, sizeCacheId);
                        }
                    }
                }
                if (identifier746 != null)
                {
                    writer.WriteTag(9, WireType.LengthDelimited);
                    writer.WriteString(identifier746);
                }
                if (identifier747 != null)
                {
                    writer.WriteTag(10, WireType.LengthDelimited);
                    writer.WriteString(identifier747);
                }
                if (identifier748 != null)
                {
                    writer.WriteTag(11, WireType.LengthDelimited);
                    writer.WriteString(identifier748);
                }
                if (identifier749 != null)
                {
                    writer.WriteTag(12, WireType.LengthDelimited);
                    writer.WriteString(identifier749);
                }
                if (identifier750 != null &&
                    identifier750.Count > 0)
                {
                    foreach (var apiEndpoint in identifier750)
                    {
                        if (apiEndpoint != null)
                        {
                            writer.WriteTag(13, WireType.LengthDelimited);
                            writer.WriteString(apiEndpoint);
                        }
                    }
                }
                if (identifier751 != 0)
                {
                    writer.WriteTag(14, WireType.Varint);
                    writer.WriteUInt32(identifier751);
                }
                if (identifier752 != null)
                {
                    writer.WriteTag(15, WireType.LengthDelimited);
                    writer.WriteString(identifier752);
                }
                if (identifier753 != null)
                {
                    writer.WriteTag(16, WireType.LengthDelimited);
                    writer.WriteString(identifier753);
                }
                if (identifier754 != null)
                {
                    writer.WriteTag(17, WireType.LengthDelimited);
                    writer.WriteString(identifier754);
                }
            }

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
                                identifier738 = reader.ReadString();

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
                                identifier739 = reader.ReadString();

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
                                identifier740 = reader.ReadUInt32();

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
                                identifier741 = reader.ReadUInt32();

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
                                identifier742 = reader.ReadUInt32();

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
                                identifier743 = reader.ReadBool();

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
                                identifier744 = reader.ReadBytes();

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
                                // Lazily created; with no field 8 on the wire the property stays
                                // null.
                                if (identifier745 == null)
                                {
                                    identifier745 = new List<RPC.Endpoint>();
                                }
                                // A fresh endpoint is made per occurrence, so entries never share
                                // state.
                                identifier745.Add(reader.ReadMessage<RPC.Endpoint>(new RPC.Endpoint()));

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
                                identifier746 = reader.ReadString();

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
                                identifier747 = reader.ReadString();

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
                                identifier748 = reader.ReadString();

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
                                identifier749 = reader.ReadString();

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
                                // Stays null when no field 13 arrives; appends on each occurrence.
                                if (identifier750 == null)
                                {
                                    identifier750 = new List<string>();
                                }
                                // Reading the same object twice keeps the earlier endpoints and
                                // adds the new ones.
                                identifier750.Add(reader.ReadString());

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
                                identifier751 = reader.ReadUInt32();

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
                                identifier752 = reader.ReadString();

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
                                identifier753 = reader.ReadString();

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
                                identifier754 = reader.ReadString();

                                break;
                            }
                        default:
                            {
                                // Unknown fields are skipped, not kept, so re-serializing drops
                                // them.
                                reader.Skip(fieldNumber, wireType);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Walks the same fields and guards as Serialize; a present empty string in field 1
            /// costs 2 bytes, one for the tag and one for the zero length.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // Same identity-keyed cache; nested endpoint messages are sized with this same
                // token, so one token covers a whole serialization pass.
                if (cachedSizeId == sizeCacheId)
                {
                    return cachedSize;
                }
                int result = 0;
                if (identifier738 != null)
                {
                    result += ProtoSize.GetTagSize(1) +
                        ProtoSize.GetStringSize(identifier738);
                }
                if (identifier739 != null)
                {
                    result += ProtoSize.GetTagSize(2) +
                        ProtoSize.GetStringSize(identifier739);
                }
                if (identifier740 != 0)
                {
                    result += ProtoSize.GetTagSize(3) +
                        ProtoSize.GetUInt32Size(identifier740);
                }
                if (identifier741 != 0)
                {
                    result += ProtoSize.GetTagSize(4) +
                        ProtoSize.GetUInt32Size(identifier741);
                }
                if (identifier742 != 0)
                {
                    result += ProtoSize.GetTagSize(5) +
                        ProtoSize.GetUInt32Size(identifier742);
                }
                {
                    // Field 6 is always written by Serialize, so it must always be counted here or
                    // the length prefix would disagree with the bytes written.
                    result += ProtoSize.GetTagSize(6) +
                        ProtoSize.GetBoolSize(identifier743);
                }
                if (identifier744 != null)
                {
                    result += ProtoSize.GetTagSize(7) +
                        ProtoSize.GetBytesSize(identifier744);
                }
                if (identifier745 != null &&
                    identifier745.Count > 0)
                {
                    // Null entries in the list are skipped here and in Serialize alike, so the sum
                    // matches the bytes written; an all-null list adds nothing.
                    foreach (var endpoint in identifier745)
                    {
                        if (endpoint != null)
                        {
                            // Each nested endpoint counts its tag, its length prefix and its own
                            // cached body size.
                            result += ProtoSize.GetTagSize(8) +
                                ProtoSize.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                if (identifier746 != null)
                {
                    result += ProtoSize.GetTagSize(9) +
                        ProtoSize.GetStringSize(identifier746);
                }
                if (identifier747 != null)
                {
                    result += ProtoSize.GetTagSize(10) +
                        ProtoSize.GetStringSize(identifier747);
                }
                if (identifier748 != null)
                {
                    result += ProtoSize.GetTagSize(11) +
                        ProtoSize.GetStringSize(identifier748);
                }
                if (identifier749 != null)
                {
                    result += ProtoSize.GetTagSize(12) +
                        ProtoSize.GetStringSize(identifier749);
                }
                if (identifier750 != null &&
                    identifier750.Count > 0)
                {
                    // Null strings are skipped in both places so the size and the output stay
                    // equal.
                    foreach (var apiEndpoint in identifier750)
                    {
                        if (apiEndpoint != null)
                        {
                            result += ProtoSize.GetTagSize(13) +
                                ProtoSize.GetStringSize(apiEndpoint);
                        }
                    }
                }
                if (identifier751 != 0)
                {
                    result += ProtoSize.GetTagSize(14) +
                        ProtoSize.GetUInt32Size(identifier751);
                }
                if (identifier752 != null)
                {
                    result += ProtoSize.GetTagSize(15) +
                        ProtoSize.GetStringSize(identifier752);
                }
                if (identifier753 != null)
                {
                    result += ProtoSize.GetTagSize(16) +
                        ProtoSize.GetStringSize(identifier753);
                }
                if (identifier754 != null)
                {
                    result += ProtoSize.GetTagSize(17) +
                        ProtoSize.GetStringSize(identifier754);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = result;
                return result;
            }
        }
    }
}
