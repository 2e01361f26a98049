/*
 * Defines the request and status messages a server exchanges over a backend channel. A generic
 * caller copies its public machine and hardware fields into a register request, sends it under
 * method id 504 either blocking or with callbacks, and turns the reply into a caller-chosen type.
 * ServerStatus, RunningRooms and UsedResource write themselves as numbered protobuf fields,
 * omitting any scalar that holds its type default. ServerStatus and RunningRooms also read those
 * fields back and compute their encoded size, caching it per size token. ServerStatus nests
 * RunningRooms and UsedResource entries, so one token flows down through the nested writes and
 * size calculations.
 */
using System;
using System.Collections.Generic;

using ISerializable = PlayerIOClient.Internal.IProtoMessage;
using ICodedOutputStream = PlayerIOClient.Internal.ProtoWriter;
using ICodedInputStream = PlayerIOClient.Internal.ProtoReader;
using Sizer = PlayerIOClient.Internal.ProtoSize;
using RoomDataEntry = PlayerIOClient.Internal.BackendChannel.ClientInfoKVPair;
using ControlChannelVirtual_RegisterServerCall = PlayerIOClient.Internal.BackendChannel.JoinClusterArgs;
using ControlChannelVirtual_RegisterServerReturn = PlayerIOClient.Internal.BackendChannel.JoinClusterOutput;
namespace PlayerIOClient.Internal {
	public abstract partial class ControlChannel {
		#region VirtualMethods, VirtualMethodCallers
		
		/// <summary>
		/// Base for callers that send a register request and adapt the reply. Subclasses supply
		/// Convert; the public fields are read only when the request object is built inside Call or
		/// CallAsync, so they must be set before either is invoked. Call blocks and returns the
		/// converted reply. CallAsync hands the reply to the success callback and errors to the
		/// error callback, and it can run only once per instance.
		/// </summary>
		public abstract class VirtualMethodCallers<T> {
			public BackendChannel Channel;
			/// <summary>
			/// Set by the first CallAsync and never cleared in this class, so every later CallAsync
			/// on the same instance throws. Call does not read or set it.
			/// </summary>
			private volatile bool inUse = false;
			/// <summary>
			/// Success callback from the one CallAsync, kept so success can reach it when the
			/// channel reports the reply.
			/// </summary>
			private PlayerIOClient.Callback<T> onSuccess;
			
			/// <summary>
			/// Request fields are copied one to one into the request object. Ports is passed as the
			/// same list reference, not a copy.
			/// </summary>
			public string ClusterAccessKey;
			public bool IsDevelopmentServer;
			public List<int> Ports;
			public string MachineName;
			public string Version;
			public string MachineId;
			public string os;
			public string cpu;
			public uint cpuCores;
			public uint cpuLogicalCores;
			public uint cpuAddressWidth;
			public uint cpuMaxClockSpeed;
			public uint ramMegabytes;
			public uint ramSpeed;
			/// <summary>
			/// Turns the raw register reply into the result type; used on both the blocking and the
			/// callback path.
			/// </summary>
			public abstract T Convert(ControlChannelVirtual_RegisterServerReturn output);
			/// <summary>
			/// Sends the request through Channel and converts the reply before returning it. Any
			/// failure surfaces as whatever Channel.Call throws; this method does not catch it.
			/// </summary>
			public T Call() {
				// The method id and the field mapping here match CallAsync exactly; a change to
				// one has to be made in the other as well.
				return Convert(Channel.Call<ControlChannelVirtual_RegisterServerCall, ControlChannelVirtual_RegisterServerReturn, PlayerIOError>(504, new ControlChannelVirtual_RegisterServerCall {
					ClusterAccessKey = this.ClusterAccessKey, IsDevelopmentServer = this.IsDevelopmentServer, Ports = this.Ports, MachineName = this.MachineName, Version = this.Version, MachineId = this.MachineId, Os = os, Cpu = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed
				}));				
			}
			/// <summary>
			/// Starts a non-blocking register call. The reply goes to success, which converts it
			/// before passing it on, and errors go straight to onError without conversion.
			/// </summary>
			public void CallAsync(PlayerIOClient.Callback<T> onSuccess, PlayerIOClient.Callback<PlayerIOError> onError) {
				// The flag is set before the request is sent, so a second CallAsync fails even
				// while the first call is still running.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					// success is passed instead of onSuccess so the reply gets converted to T
					// before the caller sees it.
					this.Channel.Call<ControlChannelVirtual_RegisterServerCall, ControlChannelVirtual_RegisterServerReturn, PlayerIOError>(504, new ControlChannelVirtual_RegisterServerCall {
						ClusterAccessKey = this.ClusterAccessKey, IsDevelopmentServer = this.IsDevelopmentServer, Ports = this.Ports, MachineName = this.MachineName, Version = this.Version, MachineId = this.MachineId, Os = os, Cpu = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed
					}, success, onError);					
					return;
				}
				// Reached only when this instance has already started an asynchronous call.
				throw new Exception("Caller already in use");
			}
			/// <summary>
			/// Convert always runs, even when no success callback was given, so any exception it
			/// throws escapes here instead of reaching onError.
			/// </summary>
			private void success(ControlChannelVirtual_RegisterServerReturn output) {
				var ret = Convert(output);
				if (onSuccess != null) {
					onSuccess(ret);
				}
			}
		}
		
		#endregion
	}
	public partial class ControlChannel {
		#region Serializable Classes
		
		#region Object: ServerStatus
		
		/// <summary>
		/// Server status snapshot encoded as protobuf fields 2 to 9 and 11 to 19; field numbers 1
		/// and 10 are not read or written here. Scalars equal to their default, and null strings or
		/// lists, are left off the wire, so after a round trip they come back as the same default.
		/// Lists come back as null rather than empty when the message has none of their entries.
		/// </summary>
		public class ServerStatus : ISerializable {
			/// <summary>
			/// Token object from the last CalculateSize call, compared by reference; together with
			/// cachedSize it lets repeated size requests in one pass skip the recount.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string serverId = default(string);
			private int appDomains = default(int);
			private int serverTypes = default(int);
			private int machineCPU = default(int);
			private int processCPU = default(int);
			private int memoryUsage = default(int);
			private int avaliableMemory = default(int);
			private int freeMemory = default(int);
			/// <summary>
			/// Both lists start as null; Deserialize creates them only when their first entry
			/// arrives.
			/// </summary>
			private List<RunningRooms> runningRooms = null;
			private List<BackendChannel.UsedResource> usedResources = null;
			private uint apiRequests = default(uint);
			private uint apiRequestsError = default(uint);
			private uint apiRequestsFailed = default(uint);
			private uint apiRequestsExecuting = default(uint);
			private uint apiRequestsQueued = default(uint);
			private uint apiRequestsTime = default(uint);
			private long serverUnixTimeUtc = default(long);
			
			public string ServerId {
				get {
					return this.serverId;
				}
				set {
					this.serverId = value;
				}
			}
			public int AppDomains {
				get {
					return this.appDomains;
				}
				set {
					this.appDomains = value;
				}
			}
			public int ServerTypes {
				get {
					return this.serverTypes;
				}
				set {
					this.serverTypes = value;
				}
			}
			public int MachineCPU {
				get {
					return this.machineCPU;
				}
				set {
					this.machineCPU = value;
				}
			}
			public int ProcessCPU {
				get {
					return this.processCPU;
				}
				set {
					this.processCPU = value;
				}
			}
			public int MemoryUsage {
				get {
					return this.memoryUsage;
				}
				set {
					this.memoryUsage = value;
				}
			}
			public int AvaliableMemory {
				get {
					return this.avaliableMemory;
				}
				set {
					this.avaliableMemory = value;
				}
			}
			public int FreeMemory {
				get {
					return this.freeMemory;
				}
				set {
					this.freeMemory = value;
				}
			}
			public List<RunningRooms> RunningRooms {
				get {
					return this.runningRooms;
				}
				set {
					this.runningRooms = value;
				}
			}
			public List<BackendChannel.UsedResource> UsedResources {
				get {
					return this.usedResources;
				}
				set {
					this.usedResources = value;
				}
			}
			public uint APIRequests {
				get {
					return this.apiRequests;
				}
				set {
					this.apiRequests = value;
				}
			}
			public uint APIRequestsError {
				get {
					return this.apiRequestsError;
				}
				set {
					this.apiRequestsError = value;
				}
			}
			public uint APIRequestsFailed {
				get {
					return this.apiRequestsFailed;
				}
				set {
					this.apiRequestsFailed = value;
				}
			}
			public uint APIRequestsExecuting {
				get {
					return this.apiRequestsExecuting;
				}
				set {
					this.apiRequestsExecuting = value;
				}
			}
			public uint APIRequestsQueued {
				get {
					return this.apiRequestsQueued;
				}
				set {
					this.apiRequestsQueued = value;
				}
			}
			public uint APIRequestsTime {
				get {
					return this.apiRequestsTime;
				}
				set {
					this.apiRequestsTime = value;
				}
			}
			public long ServerUnixTimeUtc {
				get {
					return this.serverUnixTimeUtc;
				}
				set {
					this.serverUnixTimeUtc = value;
				}
			}
			
			/// <summary>
			/// Writes fields in ascending tag order. The writer is expected to use sizeCacheId to
			/// look up nested message sizes, so CalculateSize should have run with the same token
			/// first.
			/// </summary>
			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				// An empty string is still written, because only null is skipped; a round trip
				// therefore keeps the difference between "" and null.
				if (ServerId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(ServerId);
				}
				// A zero value is not written, so a reader cannot tell an explicit 0 from an
				// absent field.
				if (AppDomains != default(int)) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(AppDomains);
				}
				if (ServerTypes != default(int)) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt32(ServerTypes);
				}
				if (MachineCPU != default(int)) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt32(MachineCPU);
				}
				if (ProcessCPU != default(int)) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteInt32(ProcessCPU);
				}
				if (MemoryUsage != default(int)) {
					writer.WriteTag(7, WireType.Varint);
					writer.WriteInt32(MemoryUsage);
				}
				if (AvaliableMemory != default(int)) {
					writer.WriteTag(8, WireType.Varint);
					writer.WriteInt32(AvaliableMemory);
				}
				if (FreeMemory != default(int)) {
					writer.WriteTag(9, WireType.Varint);
					writer.WriteInt32(FreeMemory);
				}
				// Each non-null room becomes its own tag-11 entry. Null entries are dropped, so a
				// list such as [a, null, b] is written as two entries and reads back as a
				// two-element list.
				if (RunningRooms != null && RunningRooms.Count > 0) {
					foreach (var resolve in RunningRooms) {
						if (resolve != null) {
							writer.WriteTag(11, WireType.LengthDelimited);
							writer.WriteMessage(resolve, sizeCacheId);
						}
					}
				}
				// Resource entries follow the same rule under tag 12, with null entries dropped.
				if (UsedResources != null && UsedResources.Count > 0) {
					foreach (var resolve in UsedResources) {
						if (resolve != null) {
							writer.WriteTag(12, WireType.LengthDelimited);
							writer.WriteMessage(resolve, sizeCacheId);
						}
					}
				}
				// The request counters are unsigned and use varint encoding under tags 13 to 18.
				if (APIRequests != default(uint)) {
					writer.WriteTag(13, WireType.Varint);
					writer.WriteUInt32(APIRequests);
				}
				if (APIRequestsError != default(uint)) {
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(APIRequestsError);
				}
				if (APIRequestsFailed != default(uint)) {
					writer.WriteTag(15, WireType.Varint);
					writer.WriteUInt32(APIRequestsFailed);
				}
				if (APIRequestsExecuting != default(uint)) {
					writer.WriteTag(16, WireType.Varint);
					writer.WriteUInt32(APIRequestsExecuting);
				}
				if (APIRequestsQueued != default(uint)) {
					writer.WriteTag(17, WireType.Varint);
					writer.WriteUInt32(APIRequestsQueued);
				}
				if (APIRequestsTime != default(uint)) {
					writer.WriteTag(18, WireType.Varint);
					writer.WriteUInt32(APIRequestsTime);
				}
				// A negative time value is still non-default and gets written.
				if (ServerUnixTimeUtc != default(long)) {
					writer.WriteTag(19, WireType.Varint);
					writer.WriteInt64(ServerUnixTimeUtc);
				}
			}
			
			/// <summary>
			/// Reads headers until the reader reports no more. Each known tag must arrive with its
			/// expected wire type, or an InvalidWireType naming the tag and property is thrown.
			/// Unknown tags are skipped, so fields added later by a sender do not break this
			/// reader.
			/// </summary>
			public void Deserialize(ICodedInputStream reader) {
				int tag = default(int);
				WireType wireType = default(WireType);
				while (reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						case 2: 
							if (wireType == WireType.LengthDelimited) {
								// If a scalar tag appears more than once, each read overwrites the
								// last, so the final occurrence wins.
								this.serverId = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(2, "ServerId");
							}
							break;
						case 3: 
							if (wireType == WireType.Varint) {
								this.appDomains = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(3, "AppDomains");
							}
							break;
						case 4: 
							if (wireType == WireType.Varint) {
								this.serverTypes = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(4, "ServerTypes");
							}
							break;
						case 5: 
							if (wireType == WireType.Varint) {
								this.machineCPU = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(5, "MachineCPU");
							}
							break;
						case 6: 
							if (wireType == WireType.Varint) {
								this.processCPU = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(6, "ProcessCPU");
							}
							break;
						case 7: 
							if (wireType == WireType.Varint) {
								this.memoryUsage = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(7, "MemoryUsage");
							}
							break;
						case 8: 
							if (wireType == WireType.Varint) {
								this.avaliableMemory = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(8, "AvaliableMemory");
							}
							break;
						case 9: 
							if (wireType == WireType.Varint) {
								this.freeMemory = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(9, "FreeMemory");
							}
							break;
						case 11: 
							if (wireType == WireType.LengthDelimited) {
								// The list is created on the first entry and then appended to, so
								// any list assigned before Deserialize keeps its earlier items and
								// gains the new ones.
								if (this.runningRooms == null) {
									this.runningRooms = new List<RunningRooms>();
								}
								// A fresh RunningRooms is filled from the length-delimited
								// sub-message and added in wire order.
								this.runningRooms.Add(reader.ReadMessage<RunningRooms>(new RunningRooms()));
							} else {
								throw new ProtobufException.InvalidWireType(11, "RunningRooms");
							}
							break;
						case 12: 
							if (wireType == WireType.LengthDelimited) {
								if (this.usedResources == null) {
									this.usedResources = new List<BackendChannel.UsedResource>();
								}
								this.usedResources.Add(reader.ReadMessage<BackendChannel.UsedResource>(new BackendChannel.UsedResource()));
							} else {
								throw new ProtobufException.InvalidWireType(12, "UsedResources");
							}
							break;
						case 13: 
							if (wireType == WireType.Varint) {
								this.apiRequests = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(13, "APIRequests");
							}
							break;
						case 14: 
							if (wireType == WireType.Varint) {
								this.apiRequestsError = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(14, "APIRequestsError");
							}
							break;
						case 15: 
							if (wireType == WireType.Varint) {
								this.apiRequestsFailed = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(15, "APIRequestsFailed");
							}
							break;
						case 16: 
							if (wireType == WireType.Varint) {
								this.apiRequestsExecuting = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(16, "APIRequestsExecuting");
							}
							break;
						case 17: 
							if (wireType == WireType.Varint) {
								this.apiRequestsQueued = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(17, "APIRequestsQueued");
							}
							break;
						case 18: 
							if (wireType == WireType.Varint) {
								this.apiRequestsTime = reader.ReadUInt32();
							} else {
								throw new ProtobufException.InvalidWireType(18, "APIRequestsTime");
							}
							break;
						case 19: 
							if (wireType == WireType.Varint) {
								this.serverUnixTimeUtc = reader.ReadInt64();
							} else {
								throw new ProtobufException.InvalidWireType(19, "ServerUnixTimeUtc");
							}
							break;
						// Unrecognised tags, including 1 and 10, are consumed and dropped through
						// Skip.
						default: 
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			
			/// <summary>
			/// Sums the key size and value size of every field that Serialize would write, using
			/// the same default and null checks so the total matches the bytes written. With
			/// standard protobuf sizing, ServerId "ab" costs 1 key byte, 1 length byte and 2 data
			/// bytes, 4 in all, and tags 16 to 19 each take a two-byte key.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// Reference match on the token returns the stored size without recounting, so
				// fields changed between two calls that share a token give a stale size. A null
				// token matches the initial null id and returns the stored value, which is 0 on a
				// new instance, so callers need a non-null token.
				if (this.cachedSizeId == sizeCacheId) {
					return this.cachedSize;
				}
				int size = 0;
				if (ServerId != null) {
					size += Sizer.GetTagSize(2) + Sizer.GetStringSize(ServerId);
				}
				if (AppDomains != default(int)) {
					size += Sizer.GetTagSize(3) + Sizer.GetInt32Size(AppDomains);
				}
				if (ServerTypes != default(int)) {
					size += Sizer.GetTagSize(4) + Sizer.GetInt32Size(ServerTypes);
				}
				if (MachineCPU != default(int)) {
					size += Sizer.GetTagSize(5) + Sizer.GetInt32Size(MachineCPU);
				}
				if (ProcessCPU != default(int)) {
					size += Sizer.GetTagSize(6) + Sizer.GetInt32Size(ProcessCPU);
				}
				if (MemoryUsage != default(int)) {
					size += Sizer.GetTagSize(7) + Sizer.GetInt32Size(MemoryUsage);
				}
				if (AvaliableMemory != default(int)) {
					size += Sizer.GetTagSize(8) + Sizer.GetInt32Size(AvaliableMemory);
				}
				if (FreeMemory != default(int)) {
					size += Sizer.GetTagSize(9) + Sizer.GetInt32Size(FreeMemory);
				}
				// Nested sizes are requested with the same token, so each room's cached size is
				// reused when Serialize writes it.
				if (RunningRooms != null && RunningRooms.Count > 0) {
					foreach (var resolve in RunningRooms) {
						if (resolve != null) {
							size += Sizer.GetTagSize(11) + Sizer.GetMessageSize(resolve, sizeCacheId);
						}
					}
				}
				if (UsedResources != null && UsedResources.Count > 0) {
					foreach (var resolve in UsedResources) {
						if (resolve != null) {
							size += Sizer.GetTagSize(12) + Sizer.GetMessageSize(resolve, sizeCacheId);
						}
					}
				}
				if (APIRequests != default(uint)) {
					size += Sizer.GetTagSize(13) + Sizer.GetUInt32Size(APIRequests);
				}
				if (APIRequestsError != default(uint)) {
					size += Sizer.GetTagSize(14) + Sizer.GetUInt32Size(APIRequestsError);
				}
				if (APIRequestsFailed != default(uint)) {
					size += Sizer.GetTagSize(15) + Sizer.GetUInt32Size(APIRequestsFailed);
				}
				if (APIRequestsExecuting != default(uint)) {
					size += Sizer.GetTagSize(16) + Sizer.GetUInt32Size(APIRequestsExecuting);
				}
				if (APIRequestsQueued != default(uint)) {
					size += Sizer.GetTagSize(17) + Sizer.GetUInt32Size(APIRequestsQueued);
				}
				if (APIRequestsTime != default(uint)) {
					size += Sizer.GetTagSize(18) + Sizer.GetUInt32Size(APIRequestsTime);
				}
				if (ServerUnixTimeUtc != default(long)) {
					size += Sizer.GetTagSize(19) + Sizer.GetInt64Size(ServerUnixTimeUtc);
				}
				// Storing the token and size together is what makes the shortcut at the top valid
				// for later calls in the same pass.
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		#endregion
		#region Object: RunningRooms
		/// <summary>
		/// One hosted room: id, online count, key-value room data, and repeated user ids and player
		/// tokens under tags 1 to 5. The defaults and lazy list creation follow the same rules as
		/// ServerStatus.
		/// </summary>
		public class RunningRooms : ISerializable {
			private object cachedSizeId;
			private int cachedSize;
			private string extendedRoomId = default(string);
			private int onlineCount = default(int);
			private List<RoomDataEntry> roomData = null;
			private List<uint> onlineUserIds = null;
			private List<string> onlinePlayerTokens = null;
			
			public string ExtendedRoomId {
				get {
					return this.extendedRoomId;
				}
				set {
					this.extendedRoomId = value;
				}
			}
			public int OnlineCount {
				get {
					return this.onlineCount;
				}
				set {
					this.onlineCount = value;
				}
			}
			public List<RoomDataEntry> RoomData {
				get {
					return this.roomData;
				}
				set {
					this.roomData = value;
				}
			}
			public List<uint> OnlineUserIds {
				get {
					return this.onlineUserIds;
				}
				set {
					this.onlineUserIds = value;
				}
			}
			public List<string> OnlinePlayerTokens {
				get {
					return this.onlinePlayerTokens;
				}
				set {
					this.onlinePlayerTokens = value;
				}
			}
			
			/// <summary>
			/// Writes tags 1 to 5 in order, with each list element as its own tagged entry.
			/// </summary>
			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (ExtendedRoomId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(ExtendedRoomId);
				}
				if (OnlineCount != default(int)) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(OnlineCount);
				}
				if (RoomData != null && RoomData.Count > 0) {
					foreach (var resolve in RoomData) {
						if (resolve != null) {
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(resolve, sizeCacheId);
						}
					}
				}
				// Ids are written one varint per element, each with its own tag 4 (unpacked).
				// Elements are not checked against the default, so an id of 0 is still written,
				// unlike the scalar fields.
				if (OnlineUserIds != null && OnlineUserIds.Count > 0) {
					foreach (var resolve in OnlineUserIds) {
						writer.WriteTag(4, WireType.Varint);
						writer.WriteUInt32(resolve);
					}
				}
				// Null tokens are skipped, but empty strings are kept.
				if (OnlinePlayerTokens != null && OnlinePlayerTokens.Count > 0) {
					foreach (var resolve in OnlinePlayerTokens) {
						if (resolve != null) {
							writer.WriteTag(5, WireType.LengthDelimited);
							writer.WriteString(resolve);
						}
					}
				}
			}
			
			/// <summary>
			/// Same loop as ServerStatus: wrong wire types throw and unknown tags are skipped.
			/// </summary>
			public void Deserialize(ICodedInputStream reader) {
				int tag = default(int);
				WireType wireType = default(WireType);
				while (reader.ReadHeader(out tag, out wireType)) {
					switch(tag) {
						case 1: 
							if (wireType == WireType.LengthDelimited) {
								this.extendedRoomId = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "ExtendedRoomId");
							}
							break;
						case 2: 
							if (wireType == WireType.Varint) {
								this.onlineCount = reader.ReadInt32();
							} else {
								throw new ProtobufException.InvalidWireType(2, "OnlineCount");
							}
							break;
						case 3: 
							if (wireType == WireType.LengthDelimited) {
								if (this.roomData == null) {
									this.roomData = new List<RoomDataEntry>();
								}
								this.roomData.Add(reader.ReadMessage<RoomDataEntry>(new RoomDataEntry()));
							} else {
								throw new ProtobufException.InvalidWireType(3, "RoomData");
							}
							break;
						// Only the varint form is accepted for tag 4, so user ids sent as one
						// packed length-delimited block would throw InvalidWireType.
						case 4: 
							if (wireType == WireType.Varint) {
								if (this.onlineUserIds == null) {
									this.onlineUserIds = new List<uint>();
								}
								this.onlineUserIds.Add(reader.ReadUInt32());
							} else {
								throw new ProtobufException.InvalidWireType(4, "OnlineUserIds");
							}
							break;
						case 5: 
							if (wireType == WireType.LengthDelimited) {
								if (this.onlinePlayerTokens == null) {
									this.onlinePlayerTokens = new List<string>();
								}
								this.onlinePlayerTokens.Add(reader.ReadString());
							} else {
								throw new ProtobufException.InvalidWireType(5, "OnlinePlayerTokens");
							}
							break;
						default: 
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			
			/// <summary>
			/// Mirrors Serialize field by field, and the totals are cached per token as in
			/// ServerStatus.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (this.cachedSizeId == sizeCacheId) {
					return this.cachedSize;
				}
				int size = 0;
				if (ExtendedRoomId != null) {
					size += Sizer.GetTagSize(1) + Sizer.GetStringSize(ExtendedRoomId);
				}
				if (OnlineCount != default(int)) {
					size += Sizer.GetTagSize(2) + Sizer.GetInt32Size(OnlineCount);
				}
				if (RoomData != null && RoomData.Count > 0) {
					foreach (var resolve in RoomData) {
						if (resolve != null) {
							size += Sizer.GetTagSize(3) + Sizer.GetMessageSize(resolve, sizeCacheId);
						}
					}
				}
				// Every id adds its own key plus varint size. Under standard protobuf sizing,
				// three ids of value 5 add 3 × (1 + 1) = 6 bytes.
				if (OnlineUserIds != null && OnlineUserIds.Count > 0) {
					foreach (var resolve in OnlineUserIds) {
						size += Sizer.GetTagSize(4) + Sizer.GetUInt32Size(resolve);
					}
				}
				if (OnlinePlayerTokens != null && OnlinePlayerTokens.Count > 0) {
					foreach (var resolve in OnlinePlayerTokens) {
						if (resolve != null) {
							size += Sizer.GetTagSize(5) + Sizer.GetStringSize(resolve);
						}
					}
				}
				this.cachedSizeId = sizeCacheId;
				this.cachedSize = size;
				return size;
			}
		}
		#endregion
		#region Object: UsedResource
	}

	public abstract partial class BackendChannel {
		public partial class UsedResource : ISerializable {
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Tag numbers do not follow property order: Type is 1, AvailableBytes 2, Available 3
			/// and Used 4, but the Max, Recorded and database fields go to 5 to 12 and 14 to 17 in
			/// a mixed order. Check Serialize before giving a number to a new field.
			/// </summary>
			private uint type = default(uint);
			/// <summary>
			/// Unlike the other counters, this one is a signed 64-bit value and is written with
			/// WriteInt64.
			/// </summary>
			private long availableBytes = default(long);
			private uint available = default(uint);
			private uint used = default(uint);
			private uint availableBytesMax = default(uint);
			private uint availableMax = default(uint);
			private uint usedMax = default(uint);
			private uint availableBytesRecorded = default(uint);
			private uint availableRecorded = default(uint);
			private uint usedRecorded = default(uint);
			private uint availableBytesMaxRecorded = default(uint);
			private uint availableMaxRecorded = default(uint);
			private uint usedMaxRecorded = default(uint);
			private uint totalDatabaseSize = default(uint);
			private uint largestDatabaseSize = default(uint);
			private uint databaseCount = default(uint);
			
			public uint Type {
				get {
					return this.type;
				}
				set {
					this.type = value;
				}
			}
			public long AvailableBytes {
				get {
					return this.availableBytes;
				}
				set {
					this.availableBytes = value;
				}
			}
			public uint Available {
				get {
					return this.available;
				}
				set {
					this.available = value;
				}
			}
			public uint Used {
				get {
					return this.used;
				}
				set {
					this.used = value;
				}
			}
			public uint AvailableBytesMax {
				get {
					return this.availableBytesMax;
				}
				set {
					this.availableBytesMax = value;
				}
			}
			public uint AvailableMax {
				get {
					return this.availableMax;
				}
				set {
					this.availableMax = value;
				}
			}
			public uint UsedMax {
				get {
					return this.usedMax;
				}
				set {
					this.usedMax = value;
				}
			}
			public uint AvailableBytesRecorded {
				get {
					return this.availableBytesRecorded;
				}
				set {
					this.availableBytesRecorded = value;
				}
			}
			public uint AvailableRecorded {
				get {
					return this.availableRecorded;
				}
				set {
					this.availableRecorded = value;
				}
			}
			public uint UsedRecorded {
				get {
					return this.usedRecorded;
				}
				set {
					this.usedRecorded = value;
				}
			}
			public uint AvailableBytesMaxRecorded {
				get {
					return this.availableBytesMaxRecorded;
				}
				set {
					this.availableBytesMaxRecorded = value;
				}
			}
			public uint AvailableMaxRecorded {
				get {
					return this.availableMaxRecorded;
				}
				set {
					this.availableMaxRecorded = value;
				}
			}
			public uint UsedMaxRecorded {
				get {
					return this.usedMaxRecorded;
				}
				set {
					this.usedMaxRecorded = value;
				}
			}
			public uint TotalDatabaseSize {
				get {
					return this.totalDatabaseSize;
				}
				set {
					this.totalDatabaseSize = value;
				}
			}
			public uint LargestDatabaseSize {
				get {
					return this.largestDatabaseSize;
				}
				set {
					this.largestDatabaseSize = value;
				}
			}
			public uint DatabaseCount {
				get {
					return this.databaseCount;
				}
				set {
					this.databaseCount = value;
				}
			}
			
			/// <summary>
			/// Writes only non-default values, each as a varint, in property order rather than tag
			/// order. So the bytes are not sorted by tag, and a reader has to accept any tag order.
			/// </summary>
			public void Serialize(ICodedOutputStream writer, object sizeCacheId) {
				if (Type != default(uint)) {
					writer.WriteTag(1, WireType.Varint);
					writer.WriteUInt32(Type);
				}
				if (AvailableBytes != default(long)) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt64(AvailableBytes);
				}
				if (Available != default(uint)) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteUInt32(Available);
				}
				if (Used != default(uint)) {
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(Used);
				}
				// AvailableBytesMax and AvailableMax use tags 10 and 11, which come before
				// UsedMax's tag 5 in the output.
				if (AvailableBytesMax != default(uint)) {
					writer.WriteTag(10, WireType.Varint);
					writer.WriteUInt32(AvailableBytesMax);
				}
				if (AvailableMax != default(uint)) {
					writer.WriteTag(11, WireType.Varint);
					writer.WriteUInt32(AvailableMax);
				}
				if (UsedMax != default(uint)) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteUInt32(UsedMax);
				}
				if (AvailableBytesRecorded != default(uint)) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteUInt32(AvailableBytesRecorded);
				}
				// Recorded available and used counts use tags 14 and 15, while
				// AvailableBytesRecorded uses 6 and UsedMaxRecorded uses 7.
				if (AvailableRecorded != default(uint)) {
					writer.WriteTag(14, WireType.Varint);
					writer.WriteUInt32(AvailableRecorded);
				}
				if (UsedRecorded != default(uint)) {
					writer.WriteTag(15, WireType.Varint);
					writer.WriteUInt32(UsedRecorded);
				}
				if (AvailableBytesMaxRecorded != default(uint)) {
					writer.WriteTag(16, WireType.Varint);
					writer.WriteUInt32(AvailableBytesMaxRecorded);
				}
				if (AvailableMaxRecorded != default(uint)) {
					writer.WriteTag(17, WireType.Varint);
					writer.WriteUInt32(AvailableMaxRecorded);
				}
				if (UsedMaxRecorded != default(uint)) {
					writer.WriteTag(7, WireType.Varint);
					writer.WriteUInt32(UsedMaxRecorded);
				}
				// The database counters use tags 8, 12 and 9; tag 13 is not used by any field in
				// this method.
				if (TotalDatabaseSize != default(uint)) {
					writer.WriteTag(8, WireType.Varint);
					writer.WriteUInt32(TotalDatabaseSize);
				}
				if (LargestDatabaseSize != default(uint)) {
					writer.WriteTag(12, WireType.Varint);
					writer.WriteUInt32(LargestDatabaseSize);
				}
				if (DatabaseCount != default(uint)) {
					writer.WriteTag(9, WireType.Varint);
					writer.WriteUInt32(DatabaseCount);
				}
			}
		}
		#endregion
		#endregion
	}
}
