/*
 * Wraps backend requests (Steam login, secure login info, cluster join, server heartbeat, game
 * assembly URLs, dev server login, an online test, server info and social calls) and defines
 * protobuf message classes used on that channel. Every operation except SteamConnect comes as a
 * pair. The blocking overload returns what Call gives back, and the callback overload hands the
 * result to onSuccess or the error to onError. Both overloads of a pair build their arguments the
 * same way and pass the same numeric id to Call. The message classes write, read and size
 * themselves in protobuf wire format. Serialize and CalculateSize share a per-class size cache
 * keyed by a caller-supplied token, and that token is handed down to nested messages.
 */
using System;
using System.Collections.Generic;

using ISmartObject = PlayerIOClient.Internal.IProtoMessage;
using PbWriter = PlayerIOClient.Internal.ProtoWriter;
using PbDeserializer = PlayerIOClient.Internal.ProtoReader;
using PbSizeCalculator = PlayerIOClient.Internal.ProtoSize;
using PbFieldType = PlayerIOClient.Internal.WireType;
using DictionaryConverter = PlayerIOClient.Internal.Converter;
using SteamConnectArgs = PlayerIOClient.Internal.Serializer.SteamConnectArgs;
using SteamConnectOutput = PlayerIOClient.Internal.Serializer.SteamConnectOutput;
using ServerHeartbeatArgs = PlayerIOClient.Internal.ControlChannel.ServerStatus;
using ResourceInfo = PlayerIOClient.Internal.BackendChannel.UsedResource;
namespace PlayerIOClient.Internal
{
public abstract partial class BackendChannel
{
    /// <summary>
    /// Has only a callback form; the result reaches the caller solely through onSuccess or onError.
    /// </summary>
    public void SteamConnect(string gameId, string steamAppId, string steamSessionTicket, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<SteamConnectOutput> onSuccess, Callback<PlayerIOError> onError)
    {
        // The string dictionary is not stored as given: ClientInfo receives whatever
        // DictionaryConverter.Convert produces from it.
        SteamConnectArgs args = new SteamConnectArgs { GameId = gameId, SteamAppId = steamAppId, SteamSessionTicket = steamSessionTicket, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = DictionaryConverter.Convert(clientInfo) };
        // A null onSuccess is passed on as null rather than wrapped, so Call sees that no success
        // handler exists. Otherwise the lambda forwards the output object unchanged.
        Call<SteamConnectArgs, SteamConnectOutput, PlayerIOError>(421, args, onSuccess == null ? null : new Callback<SteamConnectOutput>(result => onSuccess(result)), onError);
    }
    
    /// <summary>
    /// Blocking form: sends an argument object with no fields set and returns the whole output
    /// object from Call.
    /// </summary>
    public SimpleUserGetSecureLoginInfoOutput SimpleUserGetSecureLoginInfo()
    {
        return Call<SimpleUserGetSecureLoginInfoArgs, SimpleUserGetSecureLoginInfoOutput, PlayerIOError>(424, new SimpleUserGetSecureLoginInfoArgs());
    }
    
    /// <summary>
    /// Callback form of the same request; it uses the same id, 424, as the blocking overload above,
    /// and the two must stay in step.
    /// </summary>
    public void SimpleUserGetSecureLoginInfo(Callback<SimpleUserGetSecureLoginInfoOutput> onSuccess, Callback<PlayerIOError> onError)
    {
        Call<SimpleUserGetSecureLoginInfoArgs, SimpleUserGetSecureLoginInfoOutput, PlayerIOError>(424, new SimpleUserGetSecureLoginInfoArgs(), onSuccess == null ? null : new Callback<SimpleUserGetSecureLoginInfoOutput>(result => onSuccess(result)), onError);
    }
    
    /// <summary>
    /// Blocking cluster join. All fourteen inputs are copied one-to-one into JoinClusterArgs, so
    /// adding a field means changing both overloads.
    /// </summary>
    public JoinClusterOutput JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed)
    {
        // Ports is assigned by reference, so changes the caller makes to the list before Call
        // reads it would be seen in the request.
        JoinClusterArgs args = new JoinClusterArgs { ClusterAccessKey = clusterAccessKey, IsDevelopmentServer = isDevelopmentServer, Ports = ports, MachineName = machineName, Version = version, MachineId = machineId, Os = os, Cpu = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed };
        return Call<JoinClusterArgs, JoinClusterOutput, PlayerIOError>(504, args);
    }
    
    /// <summary>
    /// Callback form of JoinCluster; the argument construction must match the blocking overload
    /// field for field, and the id is again 504.
    /// </summary>
    public void JoinCluster(string clusterAccessKey, bool isDevelopmentServer, List<int> ports, string machineName, string version, string machineId, string os, string cpu, uint cpuCores, uint cpuLogicalCores, uint cpuAddressWidth, uint cpuMaxClockSpeed, uint ramMegabytes, uint ramSpeed, Callback<JoinClusterOutput> onSuccess, Callback<PlayerIOError> onError)
    {
        JoinClusterArgs args = new JoinClusterArgs { ClusterAccessKey = clusterAccessKey, IsDevelopmentServer = isDevelopmentServer, Ports = ports, MachineName = machineName, Version = version, MachineId = machineId, Os = os, Cpu = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed };
        Call<JoinClusterArgs, JoinClusterOutput, PlayerIOError>(504, args, onSuccess == null ? null : new Callback<JoinClusterOutput>(result => onSuccess(result)), onError);
    }
    
    /// <summary>
    /// Sends a heartbeat built as ServerHeartbeatArgs, which is an alias of
    /// ControlChannel.ServerStatus, and returns the full output.
    /// </summary>
    public ServerHeartbeatOutput ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<ControlChannel.RunningRooms> runningRooms, List<ResourceInfo> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc)
    {
        // Every parameter maps to the property of the same name, including avaliableMemory to
        // AvaliableMemory. The two room and resource lists go in by reference.
        ServerHeartbeatArgs args = new ServerHeartbeatArgs { ServerId = serverId, AppDomains = appDomains, ServerTypes = serverTypes, MachineCPU = machineCPU, ProcessCPU = processCPU, MemoryUsage = memoryUsage, AvaliableMemory = avaliableMemory, FreeMemory = freeMemory, RunningRooms = runningRooms, UsedResources = usedResources, APIRequests = aPIRequests, APIRequestsError = aPIRequestsError, APIRequestsFailed = aPIRequestsFailed, APIRequestsExecuting = aPIRequestsExecuting, APIRequestsQueued = aPIRequestsQueued, APIRequestsTime = aPIRequestsTime, ServerUnixTimeUtc = serverUnixTimeUtc };
        return Call<ServerHeartbeatArgs, ServerHeartbeatOutput, PlayerIOError>(510, args);
    }
    
    /// <summary>
    /// Callback twin of the heartbeat; it uses id 510 and the same seventeen-field construction as
    /// the blocking form.
    /// </summary>
    public void ServerHeartbeat(string serverId, int appDomains, int serverTypes, int machineCPU, int processCPU, int memoryUsage, int avaliableMemory, int freeMemory, List<ControlChannel.RunningRooms> runningRooms, List<ResourceInfo> usedResources, uint aPIRequests, uint aPIRequestsError, uint aPIRequestsFailed, uint aPIRequestsExecuting, uint aPIRequestsQueued, uint aPIRequestsTime, long serverUnixTimeUtc, Callback<ServerHeartbeatOutput> onSuccess, Callback<PlayerIOError> onError)
    {
        ServerHeartbeatArgs args = new ServerHeartbeatArgs { ServerId = serverId, AppDomains = appDomains, ServerTypes = serverTypes, MachineCPU = machineCPU, ProcessCPU = processCPU, MemoryUsage = memoryUsage, AvaliableMemory = avaliableMemory, FreeMemory = freeMemory, RunningRooms = runningRooms, UsedResources = usedResources, APIRequests = aPIRequests, APIRequestsError = aPIRequestsError, APIRequestsFailed = aPIRequestsFailed, APIRequestsExecuting = aPIRequestsExecuting, APIRequestsQueued = aPIRequestsQueued, APIRequestsTime = aPIRequestsTime, ServerUnixTimeUtc = serverUnixTimeUtc };
        Call<ServerHeartbeatArgs, ServerHeartbeatOutput, PlayerIOError>(510, args, onSuccess == null ? null : new Callback<ServerHeartbeatOutput>(result => onSuccess(result)), onError);
    }
    
    /// <summary>
    /// Returns only FileUrls from the output; any other data in GetGameAssemblyUrlOutput is dropped
    /// here.
    /// </summary>
    public List<string> GetGameAssemblyUrl(string clusterAccessKey, string gameCodeId, string machineId)
    {
        GetGameAssemblyUrlArgs args = new GetGameAssemblyUrlArgs { ClusterAccessKey = clusterAccessKey, GameCodeId = gameCodeId, MachineId = machineId };
        // The property is read straight off Call's return value, so this line dereferences
        // whatever Call gives back.
        return Call<GetGameAssemblyUrlArgs, GetGameAssemblyUrlOutput, PlayerIOError>(513, args).FileUrls;
    }
    
    /// <summary>
    /// Callback form; the success callback is typed for the URL list, not the output message.
    /// </summary>
    public void GetGameAssemblyUrl(string clusterAccessKey, string gameCodeId, string machineId, Callback<List<string>> onSuccess, Callback<PlayerIOError> onError)
    {
        GetGameAssemblyUrlArgs args = new GetGameAssemblyUrlArgs { ClusterAccessKey = clusterAccessKey, GameCodeId = gameCodeId, MachineId = machineId };
        // The lambda adapts the types: Call delivers a GetGameAssemblyUrlOutput and only its
        // FileUrls list is passed to onSuccess.
        Call<GetGameAssemblyUrlArgs, GetGameAssemblyUrlOutput, PlayerIOError>(513, args, onSuccess == null ? null : new Callback<GetGameAssemblyUrlOutput>(result => onSuccess(result.FileUrls)), onError);
    }
    
    /// <summary>
    /// Puts username and password into DevServerLoginArgs unchanged and returns the full login
    /// output.
    /// </summary>
    public DevServerLoginOutput DevServerLogin(string username, string password)
    {
        DevServerLoginArgs args = new DevServerLoginArgs { Username = username, Password = password };
        return Call<DevServerLoginArgs, DevServerLoginOutput, PlayerIOError>(524, args);
    }
    
    /// <summary>
    /// Callback form of the dev server login, sharing id 524 with the blocking overload.
    /// </summary>
    public void DevServerLogin(string username, string password, Callback<DevServerLoginOutput> onSuccess, Callback<PlayerIOError> onError)
    {
        DevServerLoginArgs args = new DevServerLoginArgs { Username = username, Password = password };
        Call<DevServerLoginArgs, DevServerLoginOutput, PlayerIOError>(524, args, onSuccess == null ? null : new Callback<DevServerLoginOutput>(result => onSuccess(result)), onError);
    }
    
    /// <summary>
    /// Sends an empty argument object and returns just the Message string from the output.
    /// </summary>
    public string WebserviceOnlineTest()
    {
        return Call<WebserviceOnlineTestArgs, WebserviceOnlineTestOutput, PlayerIOError>(533, new WebserviceOnlineTestArgs()).Message;
    }
    
    /// <summary>
    /// As with GetGameAssemblyUrl, the wrapper unpacks result.Message so the caller's callback
    /// receives a plain string.
    /// </summary>
    public void WebserviceOnlineTest(Callback<string> onSuccess, Callback<PlayerIOError> onError)
    {
        Call<WebserviceOnlineTestArgs, WebserviceOnlineTestOutput, PlayerIOError>(533, new WebserviceOnlineTestArgs(), onSuccess == null ? null : new Callback<WebserviceOnlineTestOutput>(result => onSuccess(result.Message)), onError);
    }
    
    /// <summary>
    /// Looks up a machine by id and returns only its ListenPorts list.
    /// </summary>
    public List<int> GetServerInfo(string machineId)
    {
        GetServerInfoArgs args = new GetServerInfoArgs { MachineId = machineId };
        return Call<GetServerInfoArgs, GetServerInfoOutput, PlayerIOError>(540, args).ListenPorts;
    }
    
    /// <summary>
    /// Callback form; onSuccess receives the port list extracted from GetServerInfoOutput.
    /// </summary>
    public void GetServerInfo(string machineId, Callback<List<int>> onSuccess, Callback<PlayerIOError> onError)
    {
        GetServerInfoArgs args = new GetServerInfoArgs { MachineId = machineId };
        Call<GetServerInfoArgs, GetServerInfoOutput, PlayerIOError>(540, args, onSuccess == null ? null : new Callback<GetServerInfoOutput>(result => onSuccess(result.ListenPorts)), onError);
    }
    
    /// <summary>
    /// Sends an empty SocialRefreshArgs and returns the whole output object.
    /// </summary>
    public SocialRefreshOutput SocialRefresh()
    {
        return Call<SocialRefreshArgs, SocialRefreshOutput, PlayerIOError>(601, new SocialRefreshArgs());
    }
    
    public void SocialRefresh(Callback<SocialRefreshOutput> onSuccess, Callback<PlayerIOError> onError)
    {
        Call<SocialRefreshArgs, SocialRefreshOutput, PlayerIOError>(601, new SocialRefreshArgs(), onSuccess == null ? null : new Callback<SocialRefreshOutput>(result => onSuccess(result)), onError);
    }
    
    /// <summary>
    /// Requests profiles for the given user ids and returns just the Profiles list from the output.
    /// </summary>
    public List<SocialProfile> SocialLoadProfiles(List<string> userIds)
    {
        SocialLoadProfilesArgs args = new SocialLoadProfilesArgs { UserIds = userIds };
        return Call<SocialLoadProfilesArgs, SocialLoadProfilesOutput, PlayerIOError>(604, args).Profiles;
    }
    
    /// <summary>
    /// Callback form; the lambda passes result.Profiles, not the output message, to onSuccess.
    /// </summary>
    public void SocialLoadProfiles(List<string> userIds, Callback<List<SocialProfile>> onSuccess, Callback<PlayerIOError> onError)
    {
        SocialLoadProfilesArgs args = new SocialLoadProfilesArgs { UserIds = userIds };
        Call<SocialLoadProfilesArgs, SocialLoadProfilesOutput, PlayerIOError>(604, args, onSuccess == null ? null : new Callback<SocialLoadProfilesOutput>(result => onSuccess(result.Profiles)), onError);
    }
    
    /// <summary>
    /// Protobuf message holding identity and client-context fields: five single strings, repeated
    /// segment strings, a client API string and repeated key/value pairs. Field numbers 1 to 8
    /// follow declaration order and must match the peer's schema.
    /// </summary>
    public class PublicKeyMessage : ISmartObject
    {
        /// <summary>
        /// Token of the last CalculateSize call. It is compared by reference, so only the identical
        /// object counts as a cache hit.
        /// </summary>
        private object cachedSizeId;
        /// <summary>
        /// Size computed under cachedSizeId. It is not recomputed when a property changes, so
        /// fields must not be modified between sizing and writing under the same token.
        /// </summary>
        private int cachedSize = 0;
        
        private string _GameId;
        private string _ConnectionId;
        private string _UserId;
        private string _Auth;
        private string _PartnerId;
        
        private List<string> _PlayerInsightSegments;
        private string _ClientAPI;
        private List<ClientInfoKVPair> _ClientInfo;
        
        public string GameId { get { return _GameId; } set { _GameId = value; } }
        public string ConnectionId { get { return _ConnectionId; } set { _ConnectionId = value; } }
        public string UserId { get { return _UserId; } set { _UserId = value; } }
        public string Auth { get { return _Auth; } set { _Auth = value; } }
        public string PartnerId { get { return _PartnerId; } set { _PartnerId = value; } }
        
        public List<string> PlayerInsightSegments { get { return _PlayerInsightSegments; } set { _PlayerInsightSegments = value; } }
        public string ClientAPI { get { return _ClientAPI; } set { _ClientAPI = value; } }
        public List<ClientInfoKVPair> ClientInfo { get { return _ClientInfo; } set { _ClientInfo = value; } }
        
        /// <summary>
        /// Writes each set field as tag plus value, in field-number order. A null string is omitted
        /// entirely, while an empty string is still written with a zero length.
        /// </summary>
        public void Serialize(PbWriter writer, object sizeCacheId)
        {
			// Length-delimited is the protobuf wire type for strings. The tag and wire type here
			// must agree with the check in Deserialize and the term in CalculateSize, or the other
			// side rejects or mis-sizes the field.
			if (_GameId != null) { writer.WriteTag(1, PbFieldType.LengthDelimited); writer.WriteString(_GameId); }
if (_ConnectionId != null) { writer.WriteTag(2, PbFieldType.LengthDelimited); writer.WriteString(_ConnectionId); }
if (_UserId != null) { writer.WriteTag(3, PbFieldType.LengthDelimited); writer.WriteString(_UserId); }
if (_Auth != null) { writer.WriteTag(4, PbFieldType.LengthDelimited); writer.WriteString(_Auth); }
if (_PartnerId != null) { writer.WriteTag(5, PbFieldType.LengthDelimited); writer.WriteString(_PartnerId); }

// Repeated strings are written as one tag-and-value pair per element. Null elements are skipped,
// and CalculateSize skips them the same way so the totals agree.
if (_PlayerInsightSegments != null && _PlayerInsightSegments.Count > 0) { foreach (string item in _PlayerInsightSegments) { if (item != null) { writer.WriteTag(6, PbFieldType.LengthDelimited); writer.WriteString(item); } } }
if (_ClientAPI != null) { writer.WriteTag(7, PbFieldType.LengthDelimited); writer.WriteString(_ClientAPI); }
// Each key/value pair is written as a nested message. sizeCacheId is passed down so the pair's own
// size cache is keyed by the same token as this message.
if (_ClientInfo != null && _ClientInfo.Count > 0) { foreach (ClientInfoKVPair item in _ClientInfo) { if (item != null) { writer.WriteTag(8, PbFieldType.LengthDelimited); writer.WriteMessage(item, sizeCacheId); } } }

        }
        
        /// <summary>
        /// Reads tag headers until the reader reports no more. Single fields overwrite earlier
        /// values, so the last occurrence wins. Repeated fields append, a wrong wire type throws,
        /// and unknown field numbers are skipped.
        /// </summary>
        public void Deserialize(PbDeserializer reader)
        {
            int _fieldId;
			PbFieldType _type;
			// ReadHeader supplies both the field number and the wire type, and the switch below
			// dispatches on the number.
			while (reader.ReadHeader(out _fieldId, out _type)) {
				switch (_fieldId) {
					case 1: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _GameId = reader.ReadString();
                        }
                        else
                        {
                            // A known field number arriving with the wrong wire type is treated as
                            // malformed input rather than skipped.
                            throw new ProtobufException.InvalidWireType(1, "GameId");
                        }
						break; 
					case 2: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _ConnectionId = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(2, "ConnectionId");
                        }
						break; 
					case 3: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _UserId = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(3, "UserId");
                        }
						break; 
					case 4: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _Auth = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(4, "Auth");
                        }
						break; 
					case 5: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _PartnerId = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(5, "PartnerId");
                        }
						break; 
					case 6: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            // The list is created only when the first element arrives. An instance
                            // that already holds a list keeps it, so decoding into a reused object
                            // adds to the existing entries.
                            if (_PlayerInsightSegments == null) _PlayerInsightSegments = new List<string>();
                            _PlayerInsightSegments.Add(reader.ReadString());
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(6, "PlayerInsightSegments");
                        }
						break; 
					case 7: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _ClientAPI = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(7, "ClientAPI");
                        }
						break; 
					case 8: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            // Each occurrence of field 8 decodes into a fresh ClientInfoKVPair and
                            // is appended, preserving wire order.
                            if (_ClientInfo == null) _ClientInfo = new List<ClientInfoKVPair>();
                            _ClientInfo.Add(reader.ReadMessage(new ClientInfoKVPair()));
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(8, "ClientInfo");
                        }
						break; 

					// Unknown fields are skipped, so messages from a peer with extra fields still
					// decode.
					default: 
						reader.Skip(_fieldId, _type); 
						break; 
				}
			}
        }
        
        /// <summary>
        /// Returns the encoded byte count, mirroring Serialize term by term. If the same token was
        /// used last time, the stored value is returned without walking the fields.
        /// </summary>
        public int CalculateSize(object sizeCacheId)
        {
            if (cachedSizeId == sizeCacheId) { return cachedSize; }
			
			int size = 0;
			// Example: a GameId of "abc" costs one byte of tag (field numbers up to 15 fit in one
			// byte), one length byte and three data bytes on the wire, five in all.
			if (_GameId != null) { size += PbSizeCalculator.GetTagSize(1) + PbSizeCalculator.GetStringSize(_GameId); }
if (_ConnectionId != null) { size += PbSizeCalculator.GetTagSize(2) + PbSizeCalculator.GetStringSize(_ConnectionId); }
if (_UserId != null) { size += PbSizeCalculator.GetTagSize(3) + PbSizeCalculator.GetStringSize(_UserId); }
if (_Auth != null) { size += PbSizeCalculator.GetTagSize(4) + PbSizeCalculator.GetStringSize(_Auth); }
if (_PartnerId != null) { size += PbSizeCalculator.GetTagSize(5) + PbSizeCalculator.GetStringSize(_PartnerId); }

if (_PlayerInsightSegments != null && _PlayerInsightSegments.Count > 0) { foreach (string item in _PlayerInsightSegments) { if (item != null) { size += PbSizeCalculator.GetTagSize(6) + PbSizeCalculator.GetStringSize(item); } } }
if (_ClientAPI != null) { size += PbSizeCalculator.GetTagSize(7) + PbSizeCalculator.GetStringSize(_ClientAPI); }
if (_ClientInfo != null && _ClientInfo.Count > 0) { foreach (ClientInfoKVPair item in _ClientInfo) { if (item != null) { size += PbSizeCalculator.GetTagSize(8) + PbSizeCalculator.GetMessageSize(item, sizeCacheId); } } }

			// The token and size are stored together, so a later call with a different token
			// always recomputes.
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;

        }
    }
    
    /// <summary>
    /// Protobuf message with an optional string key (field 1) and an optional string value (field
    /// 2). It is used as the element type of several repeated fields here.
    /// </summary>
    public class ClientInfoKVPair : ISmartObject
    {
        private object cachedSizeId;
        private int cachedSize = 0;
        
        private string _Key;
        private string _Value;
        
        public string Key { get { return _Key; } set { _Key = value; } }
        public string Value { get { return _Value; } set { _Value = value; } }
        
        /// <summary>
        /// Either field may be absent. A pair with both null serializes to zero bytes but is still
        /// written by its parent with a tag and a zero length.
        /// </summary>
        public void Serialize(PbWriter writer, object sizeCacheId)
        {
			if (_Key != null) { writer.WriteTag(1, PbFieldType.LengthDelimited); writer.WriteString(_Key); }
if (_Value != null) { writer.WriteTag(2, PbFieldType.LengthDelimited); writer.WriteString(_Value); }
        }
        
        /// <summary>
        /// A duplicated Key or Value on the wire overwrites the earlier one; unknown fields are
        /// skipped.
        /// </summary>
        public void Deserialize(PbDeserializer reader)
        {
            int _fieldId;
			PbFieldType _type;
			while (reader.ReadHeader(out _fieldId, out _type)) {
				switch (_fieldId) {
					case 1: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _Key = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(1, "Key");
                        }
						break; 
					case 2: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _Value = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(2, "Value");
                        }
						break; 

					default: 
						reader.Skip(_fieldId, _type); 
						break; 
				}
			}
        }
        
        /// <summary>
        /// Example: with Key "ab" and Value "xyz" the pair encodes as 1+1+2 bytes for the key and
        /// 1+1+3 for the value, nine bytes in total.
        /// </summary>
        public int CalculateSize(object sizeCacheId)
        {
            if (cachedSizeId == sizeCacheId) { return cachedSize; }
			
			int size = 0;
			// Must stay in step with Serialize: same null checks and same field numbers.
			if (_Key != null) { size += PbSizeCalculator.GetTagSize(1) + PbSizeCalculator.GetStringSize(_Key); }
if (_Value != null) { size += PbSizeCalculator.GetTagSize(2) + PbSizeCalculator.GetStringSize(_Value); }

			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;

        }
    }
    
    /// <summary>
    /// Protobuf message combining four strings, a flag and a nested PlayerInsightState. Field
    /// numbers run 1 to 6 in declaration order.
    /// </summary>
    public class UserInfoMessage : ISmartObject
    {
        private object cachedSizeId;
        private int cachedSize = 0;
        
        private string _Token;
        private string _UserId;
        /// <summary>
        /// Starts false, which matches the protobuf default, so an absent field 3 decodes to false.
        /// </summary>
        private bool _ShowBranding = false;
        private string _GameFSRedirectMap;
        private string _PartnerId;
        
        /// <summary>
        /// Nested message; when it is null, field 6 is neither written nor counted.
        /// </summary>
        private PlayerInsightState _PlayerInsightState = null;
        
        public string Token { get { return _Token; } set { _Token = value; } }
        public string UserId { get { return _UserId; } set { _UserId = value; } }
        public bool ShowBranding { get { return _ShowBranding; } set { _ShowBranding = value; } }
        public string GameFSRedirectMap { get { return _GameFSRedirectMap; } set { _GameFSRedirectMap = value; } }
        public string PartnerId { get { return _PartnerId; } set { _PartnerId = value; } }
        
        public PlayerInsightState PlayerInsightState { get { return _PlayerInsightState; } set { _PlayerInsightState = value; } }
        
        /// <summary>
        /// Scalars at their default value and null references are left out, which keeps the
        /// encoding minimal.
        /// </summary>
        public void Serialize(PbWriter writer, object sizeCacheId)
        {
			if (_Token != null) { writer.WriteTag(1, PbFieldType.LengthDelimited); writer.WriteString(_Token); }
if (_UserId != null) { writer.WriteTag(2, PbFieldType.LengthDelimited); writer.WriteString(_UserId); }
// The flag is written only when true. False is never sent, and the receiver falls back to the
// default.
if (_ShowBranding) { writer.WriteTag(3, PbFieldType.Varint); writer.WriteBool(_ShowBranding); }
if (_GameFSRedirectMap != null) { writer.WriteTag(4, PbFieldType.LengthDelimited); writer.WriteString(_GameFSRedirectMap); }
if (_PartnerId != null) { writer.WriteTag(5, PbFieldType.LengthDelimited); writer.WriteString(_PartnerId); }

// The nested state is written length-delimited; its size is taken under the same sizeCacheId as
// this message.
if (_PlayerInsightState != null) { writer.WriteTag(6, PbFieldType.LengthDelimited); writer.WriteMessage(_PlayerInsightState, sizeCacheId); }

        }
        
        /// <summary>
        /// Booleans are accepted only as varints; strings and the nested state only as
        /// length-delimited. Anything else for a known field throws.
        /// </summary>
        public void Deserialize(PbDeserializer reader)
        {
            int _fieldId;
			PbFieldType _type;
			while (reader.ReadHeader(out _fieldId, out _type)) {
				switch (_fieldId) {
					case 1: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _Token = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(1, "Token");
                        }
						break; 
					case 2: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _UserId = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(2, "UserId");
                        }
						break; 
					// Field 3 is the only varint field in this message, so its wire-type check
					// differs from the others.
					case 3: 
                        if (_type == PbFieldType.Varint)
                        {
                            _ShowBranding = reader.ReadBool();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(3, "ShowBranding");
                        }
						break; 
					case 4: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _GameFSRedirectMap = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(4, "GameFSRedirectMap");
                        }
						break; 
					case 5: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            _PartnerId = reader.ReadString();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(5, "PartnerId");
                        }
						break; 
					case 6: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            // A repeated field 6 replaces the previously decoded state instead of
                            // merging into it.
                            _PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(6, "PlayerInsightState");
                        }
						break; 

					default: 
						reader.Skip(_fieldId, _type); 
						break; 
				}
			}
        }
        
        /// <summary>
        /// Mirrors Serialize exactly, including counting ShowBranding only when it is true. A
        /// mismatch would corrupt the length prefix a parent writes for this message.
        /// </summary>
        public int CalculateSize(object sizeCacheId)
        {
            if (cachedSizeId == sizeCacheId) { return cachedSize; }
			
			int size = 0;
			if (_Token != null) { size += PbSizeCalculator.GetTagSize(1) + PbSizeCalculator.GetStringSize(_Token); }
if (_UserId != null) { size += PbSizeCalculator.GetTagSize(2) + PbSizeCalculator.GetStringSize(_UserId); }
// A true boolean takes one tag byte and one value byte, so this term adds 2.
if (_ShowBranding) { size += PbSizeCalculator.GetTagSize(3) + PbSizeCalculator.GetBoolSize(_ShowBranding); }
if (_GameFSRedirectMap != null) { size += PbSizeCalculator.GetTagSize(4) + PbSizeCalculator.GetStringSize(_GameFSRedirectMap); }
if (_PartnerId != null) { size += PbSizeCalculator.GetTagSize(5) + PbSizeCalculator.GetStringSize(_PartnerId); }

if (_PlayerInsightState != null) { size += PbSizeCalculator.GetTagSize(6) + PbSizeCalculator.GetMessageSize(_PlayerInsightState, sizeCacheId); }

			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;

        }
    }
    
    /// <summary>
    /// Protobuf message with an online-player count (field 1) and repeated key/value segments
    /// (field 2).
    /// </summary>
    public class PlayerInsightState : ISmartObject
    {
        private object cachedSizeId;
        private int cachedSize = 0;
        
        /// <summary>
        /// Zero is treated as unset: it is neither written nor counted, and an absent field 1
        /// decodes back to zero.
        /// </summary>
        private int _PlayersOnline = 0;
        
        private List<ClientInfoKVPair> _Segments;
        
        public int PlayersOnline { get { return _PlayersOnline; } set { _PlayersOnline = value; } }
        
        public List<ClientInfoKVPair> Segments { get { return _Segments; } set { _Segments = value; } }
        
        /// <summary>
        /// Writes the count only if it is nonzero, then one nested message per non-null segment.
        /// </summary>
        public void Serialize(PbWriter writer, object sizeCacheId)
        {
			// The count uses varint wire type; Deserialize accepts field 1 only with that type.
			if (_PlayersOnline != 0) { writer.WriteTag(1, PbFieldType.Varint); writer.WriteInt32(_PlayersOnline); }

// Segments are written as separate field-2 entries in list order, and null entries are dropped.
if (_Segments != null && _Segments.Count > 0) { foreach (ClientInfoKVPair item in _Segments) { if (item != null) { writer.WriteTag(2, PbFieldType.LengthDelimited); writer.WriteMessage(item, sizeCacheId); } } }

        }
        
        /// <summary>
        /// Segments found on the wire append to any list already present; the count overwrites.
        /// </summary>
        public void Deserialize(PbDeserializer reader)
        {
            int _fieldId;
			PbFieldType _type;
			while (reader.ReadHeader(out _fieldId, out _type)) {
				switch (_fieldId) {
					case 1: 
                        if (_type == PbFieldType.Varint)
                        {
                            _PlayersOnline = reader.ReadInt32();
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(1, "PlayersOnline");
                        }
						break; 
					case 2: 
                        if (_type == PbFieldType.LengthDelimited)
                        {
                            // The list is created lazily, so a message with no segments decodes
                            // with Segments left null rather than empty.
                            if (_Segments == null) _Segments = new List<ClientInfoKVPair>();
                            _Segments.Add(reader.ReadMessage(new ClientInfoKVPair()));
                        }
                        else
                        {
                            throw new ProtobufException.InvalidWireType(2, "Segments");
                        }
						break; 

					default: 
						reader.Skip(_fieldId, _type); 
						break; 
				}
			}
        }
        
        /// <summary>
        /// Returns the encoded length, cached per token like the other messages. Nested segment
        /// sizes are requested under the same token.
        /// </summary>
        public int CalculateSize(object sizeCacheId)
        {
            if (cachedSizeId == sizeCacheId) { return cachedSize; }
			
			int size = 0;
			// Example: PlayersOnline = 300 costs one tag byte plus a two-byte varint, since 300
			// needs more than seven bits, giving 3.
			if (_PlayersOnline != 0) { size += PbSizeCalculator.GetTagSize(1) + PbSizeCalculator.GetInt32Size(_PlayersOnline); }

if (_Segments != null && _Segments.Count > 0) { foreach (ClientInfoKVPair item in _Segments) { if (item != null) { size += PbSizeCalculator.GetTagSize(2) + PbSizeCalculator.GetMessageSize(item, sizeCacheId); } } }

			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;

        }
    }
    
    public partial class CodeMessage : ISmartObject
    {
        /// <summary>
        /// Same size-cache pair as the other messages in this class.
        /// </summary>
        private object cachedSizeId;
        private int cachedSize = 0;
        
        private int _Code;
        private string _Message;
        
        /// <summary>
        /// The public name is ErrorCode, but it reads and writes _Code, which is serialized as
        /// field 1.
        /// </summary>
        public int ErrorCode { get { return _Code; } set { _Code = value; } }
        public string Message { get { return _Message; } set { _Message = value; } }
        
        /// <summary>
        /// Writes the code only when nonzero and the message only when non-null, in field order.
        /// </summary>
        public void Serialize(PbWriter writer, object sizeCacheId)
        {
			// A code of zero is omitted, so the receiver sees the default zero.
			if (_Code != 0) { writer.WriteTag(1, PbFieldType.Varint); writer.WriteInt32(_Code); }
if (_Message != null) { writer.WriteTag(2, PbFieldType.LengthDelimited); writer.WriteString(_Message); }
        }
    }
}

}
