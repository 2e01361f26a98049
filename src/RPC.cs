/*
 * Encodes and decodes room-related request and response messages in protocol buffer wire format,
 * and provides generic caller classes that send them. Each caller copies its public fields into a
 * request message, sends it through BackendChannel.Call with a fixed numeric method id, and hands
 * the response message to an abstract Convert that produces the caller's result type. Each message
 * class has three steps that must agree. CalculateSize computes the encoded byte count and caches
 * it per token object. Serialize writes set fields in ascending tag order and skips default
 * values, and Deserialize reads tagged fields back until the input ends. Response messages for
 * joining carry repeated Endpoint sub-messages.
 */
using IBufferMessage = PlayerIOClient.Internal.IProtoMessage;
using Writer = PlayerIOClient.Internal.ProtoWriter;
using Reader = PlayerIOClient.Internal.ProtoReader;
using SizeCalculator = PlayerIOClient.Internal.ProtoSize;
using Util = PlayerIOClient.Internal.Converter;
namespace PlayerIOClient.Internal
{
	public abstract partial class RPC
	{
		public partial class CallRoomFunctionMessage : IBufferMessage 
		{
			/// <summary>
			/// Writes each set field as a tag followed by its value, in ascending field number.
			/// Null strings, false bools and empty or null lists are left out entirely, so the
			/// receiver sees them as absent. The conditions here must match CalculateSize field for
			/// field, or the size computed for this message will not match the bytes written.
			/// </summary>
			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (RoomId != null)
				{
					// Under the protobuf key encoding, the key is (field << 3) | wire type. Here
					// that is (1 << 3) | 2 = 10, which fits in one byte.
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RoomId);
				}
				if (RoomType != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(RoomType);
				}
				// False is the default for a bool, so it is not sent. A receiver that reads
				// nothing for tag 3 keeps Visible as false.
				if (Visible != false)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(Visible);
				}
				// RoomData is a repeated field: every non-null pair becomes its own tag-4 entry.
				// Null entries are skipped here and in CalculateSize alike, so the size and the
				// written bytes stay equal.
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in RoomData)
					{
						if (value != null)
						{
							writer.WriteTag(4, WireType.LengthDelimited);
							// The token is passed on unchanged, the same token CalculateSize gives
							// GetMessageSize for each nested pair.
							writer.WriteMessage(value, sizeCacheId);
						}
					}
				}
				if (IsDevRoom != false)
				{
					writer.WriteTag(5, WireType.Varint);
					writer.WriteBool(IsDevRoom);
				}
			}

			/// <summary>
			/// Reads field headers until ReadHeader reports no more and fills this instance in
			/// place without clearing it first. A scalar that appears twice keeps its last value,
			/// repeated entries are appended, and fields absent from the input keep whatever value
			/// the instance already held.
			/// </summary>
			public void Deserialize(Reader reader)
			{
				int fieldId;
				WireType wireType;
				while (reader.ReadHeader(out fieldId, out wireType))
				{
					switch (fieldId)
					{
						case 1:
							// The wire type must match the field's declared type. A mismatch
							// throws InvalidWireType with the field number and name, which stops
							// the whole read partway through.
							if (wireType == WireType.LengthDelimited)
							{
								RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(1, "RoomId");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								RoomType = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(2, "RoomType");
							}
							break;
						case 3:
							if (wireType == WireType.Varint)
							{
								Visible = reader.ReadBool();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(3, "Visible");
							}
							break;
						case 4:
							if (wireType == WireType.LengthDelimited)
							{
								// The list is created on the first tag-4 entry only, so input with
								// no such entries leaves RoomData null rather than empty.
								if (RoomData == null)
								{
									RoomData = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
								}
								// Each entry is read into a fresh pair instance, so entries do not
								// share state.
								RoomData.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
							}
							else
							{
								throw new ProtobufException.InvalidWireType(4, "RoomData");
							}
							break;
						case 5:
							if (wireType == WireType.Varint)
							{
								IsDevRoom = reader.ReadBool();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(5, "IsDevRoom");
							}
							break;
						default:
							// Unknown field numbers are skipped using their wire type, so input
							// with fields this class does not define still decodes.
							reader.Skip(fieldId, wireType);
							break;
					}
				}
			}
		
			/// <summary>
			/// The cache is keyed on the token's reference identity. A call with the same token
			/// returns the stored size without recomputing, even if properties changed since, while
			/// a new token forces a full recount. Example: with RoomId set, Visible true and all
			/// else default, size = (1 + GetStringSize(RoomId)) + (1 + GetBoolSize(true)).
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (RoomId != null)
				{
					// The leading 1 counts the key byte. Every field number in this class is at
					// most 15, so the key fits in one byte. For example, field 5 as varint gives
					// (5 << 3) | 0 = 40, which is below 128.
					size += 1 + SizeCalculator.GetStringSize(RoomId);
				}
				if (RoomType != null)
				{
					size += 1 + SizeCalculator.GetStringSize(RoomType);
				}
				if (Visible != false)
				{
					size += 1 + SizeCalculator.GetBoolSize(Visible);
				}
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in RoomData)
					{
						if (value != null)
						{
							// The nested pair receives the same token, so its size is worked out
							// and cached in the same pass as this message.
							size += 1 + SizeCalculator.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				if (IsDevRoom != false)
				{
					size += 1 + SizeCalculator.GetBoolSize(IsDevRoom);
				}

				// Storing the token after the sum means the next call with this token returns the
				// stored size without recounting.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The response holds just one string under tag 1. CalculateSize counts it as 1 +
		/// GetStringSize when set and 0 when null.
		/// </summary>
		public class CallRoomFunctionOutputMessage : IBufferMessage 
		{
			private object cachedSizeId;
			private int cachedSize;

			public string RoomId { get; set; }

			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (RoomId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RoomId);
				}
			}

			public void Deserialize(Reader reader)
			{
				int fieldId;
				WireType wireType;
				while (reader.ReadHeader(out fieldId, out wireType))
				{
					switch (fieldId)
					{
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(1, "RoomId");
							}
							break;
						default:
							reader.Skip(fieldId, wireType);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (RoomId != null)
				{
					size += 1 + SizeCalculator.GetStringSize(RoomId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Holds the request parameters as public fields, and a subclass supplies Convert to turn
		/// the response into T. Both Call and CallAsync build a new message from the field values
		/// current at that moment. Changing a field afterwards does not alter a request already
		/// built.
		/// </summary>
		public abstract class CallRoomFunctionCaller<T>
		{
			public BackendChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string RoomId;
			public string RoomType;
			public bool Visible;
			public System.Collections.Generic.Dictionary<string, string> RoomData;
			public bool IsDevRoom;
			
			public abstract T Convert(CallRoomFunctionOutputMessage output);
			
			public T Call()
			{
				// Blocks on Channel.Call and applies Convert to the returned response. Method id
				// 21 is used by both Call and CallAsync, so the two paths must keep the same id.
				// Util.Convert turns the string dictionary into the pair list the message carries.
				return Convert(Channel.Call<CallRoomFunctionMessage, CallRoomFunctionOutputMessage, PlayerIOError>(
					21,
					new CallRoomFunctionMessage { RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Util.Convert(RoomData), IsDevRoom = IsDevRoom }
				));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// The first CallAsync sets inUse and nothing in this class clears it, so any later
				// CallAsync on the same instance throws before sending. Call does not check this
				// flag.
				if (!inUse)
				{
					inUse = true;
					// The user callback is stored for success to use. The channel is given success
					// rather than onSuccess, so Convert runs before the user sees a result.
					this.onSuccess = onSuccess;
					Channel.Call<CallRoomFunctionMessage, CallRoomFunctionOutputMessage, PlayerIOError>(
						21,
						new CallRoomFunctionMessage { RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Util.Convert(RoomData), IsDevRoom = IsDevRoom },
						success,
						onError
					);
				}
				else
				{
					throw new System.Exception("Caller already in use");
				}
			}

			/// <summary>
			/// Converts the response and then invokes the stored callback if there is one. Convert
			/// runs even when onSuccess is null, and its result is then dropped.
			/// </summary>
			private void success(CallRoomFunctionOutputMessage output)
			{
				T result = Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}
		/// <summary>
		/// The request names a room and carries join key/value pairs as repeated tag 2 plus a bool
		/// under tag 3, with the same default-skipping rules as the other requests.
		/// </summary>
		public class GetRoomJoinDataMessage : IBufferMessage 
		{
			private object cachedSizeId;
			private int cachedSize;

			public string RoomId { get; set; }
			public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> JoinData { get; set; }
			public bool IsDevRoom { get; set; }

			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (RoomId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RoomId);
				}
				// A null or empty JoinData writes nothing. Null entries inside the list are
				// skipped here and in CalculateSize alike.
				if (JoinData != null && JoinData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in JoinData)
					{
						if (value != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(value, sizeCacheId);
						}
					}
				}
				if (IsDevRoom != false)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(IsDevRoom);
				}
			}

			public void Deserialize(Reader reader)
			{
				int fieldId;
				WireType wireType;
				while (reader.ReadHeader(out fieldId, out wireType))
				{
					switch (fieldId)
					{
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(1, "RoomId");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								// The list is created only on the first tag-2 entry, so it stays
								// null when none arrive.
								if (JoinData == null)
								{
									JoinData = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
								}
								JoinData.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
							}
							else
							{
								throw new ProtobufException.InvalidWireType(2, "JoinData");
							}
							break;
						case 3:
							if (wireType == WireType.Varint)
							{
								IsDevRoom = reader.ReadBool();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(3, "IsDevRoom");
							}
							break;
						default:
							reader.Skip(fieldId, wireType);
							break;
					}
				}
			}
		
			/// <summary>
			/// Uses the same token cache and one-byte-key counting as the other messages. Every tag
			/// in this class is 15 or less.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (RoomId != null)
				{
					size += 1 + SizeCalculator.GetStringSize(RoomId);
				}
				if (JoinData != null && JoinData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in JoinData)
					{
						if (value != null)
						{
							size += 1 + SizeCalculator.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				if (IsDevRoom != false)
				{
					size += 1 + SizeCalculator.GetBoolSize(IsDevRoom);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The response carries a join key under tag 1 and any number of Endpoint sub-messages
		/// under tag 2, each read into its own Endpoint instance.
		/// </summary>
		public class GetRoomJoinDataOutputMessage : IBufferMessage 
		{
			private object cachedSizeId;
			private int cachedSize;

			public string JoinKey { get; set; }
			public System.Collections.Generic.List<global::PlayerIOClient.Internal.RPC.Endpoint> Endpoints { get; set; }

			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (JoinKey != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(JoinKey);
				}
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (Endpoint value in Endpoints)
					{
						if (value != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(value, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(Reader reader)
			{
				int fieldId;
				WireType wireType;
				while (reader.ReadHeader(out fieldId, out wireType))
				{
					switch (fieldId)
					{
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								JoinKey = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(1, "JoinKey");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								if (Endpoints == null)
								{
									Endpoints = new System.Collections.Generic.List<global::PlayerIOClient.Internal.RPC.Endpoint>();
								}
								// Endpoints are appended in the order received, so list order
								// follows the input order.
								Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
							}
							else
							{
								throw new ProtobufException.InvalidWireType(2, "Endpoints");
							}
							break;
						default:
							reader.Skip(fieldId, wireType);
							break;
					}
				}
			}
		
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (JoinKey != null)
				{
					size += 1 + SizeCalculator.GetStringSize(JoinKey);
				}
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (Endpoint value in Endpoints)
					{
						if (value != null)
						{
							size += 1 + SizeCalculator.GetMessageSize(value, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// A nested message with an address string under tag 1 and an int port under tag 2 as
		/// varint.
		/// </summary>
		public class Endpoint : IBufferMessage 
		{
			private object cachedSizeId;
			private int cachedSize;

			public string Address { get; set; }
			public int Port { get; set; }

			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (Address != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Address);
				}
				// Port 0 is the default and is not written, so a decoded Endpoint without tag 2
				// keeps Port as 0.
				if (Port != 0)
				{
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Port);
				}
			}

			public void Deserialize(Reader reader)
			{
				int fieldId;
				WireType wireType;
				while (reader.ReadHeader(out fieldId, out wireType))
				{
					switch (fieldId)
					{
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								Address = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(1, "Address");
							}
							break;
						case 2:
							if (wireType == WireType.Varint)
							{
								Port = reader.ReadInt32();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(2, "Port");
							}
							break;
						default:
							reader.Skip(fieldId, wireType);
							break;
					}
				}
			}
		
			/// <summary>
			/// Example: Address set and Port 0 gives 1 + GetStringSize(Address), with nothing added
			/// for the port.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (Address != null)
				{
					size += 1 + SizeCalculator.GetStringSize(Address);
				}
				if (Port != 0)
				{
					size += 1 + SizeCalculator.GetInt32Size(Port);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Follows the same pattern as the room-function caller but uses method id 24 on both paths
		/// and converts only JoinData from a dictionary.
		/// </summary>
		public abstract class GetRoomJoinDataCaller<T>
		{
			public BackendChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string RoomId;
			public System.Collections.Generic.Dictionary<string, string> JoinData;
			public bool IsDevRoom;
			
			public abstract T Convert(GetRoomJoinDataOutputMessage output);
			
			public T Call()
			{
				// Call blocks on the channel and returns Convert of the response. It does not look
				// at inUse.
				return Convert(Channel.Call<GetRoomJoinDataMessage, GetRoomJoinDataOutputMessage, PlayerIOError>(
					24,
					new GetRoomJoinDataMessage { RoomId = RoomId, JoinData = Util.Convert(JoinData), IsDevRoom = IsDevRoom }
				));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// The first CallAsync marks this instance in use, and a second CallAsync on it
				// throws before any request is sent.
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<GetRoomJoinDataMessage, GetRoomJoinDataOutputMessage, PlayerIOError>(
						24,
						new GetRoomJoinDataMessage { RoomId = RoomId, JoinData = Util.Convert(JoinData), IsDevRoom = IsDevRoom },
						success,
						onError
					);
				}
				else
				{
					throw new System.Exception("Caller already in use");
				}
			}

			private void success(GetRoomJoinDataOutputMessage output)
			{
				T result = Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}

		/// <summary>
		/// Sends method id 27 on both paths and converts RoomData and JoinData into two separate
		/// pair lists. Those lists end up under different tags in the request.
		/// </summary>
		public abstract class CreateJoinRoomCaller<T>
		{
			public BackendChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string RoomId;
			public string RoomType;
			public bool Visible;
			public System.Collections.Generic.Dictionary<string, string> RoomData;
			public System.Collections.Generic.Dictionary<string, string> JoinData;
			public bool IsDevRoom;

			public abstract T Convert(CreateJoinRoomOutputMessage output);

			public T Call()
			{
				// Each Util.Convert call produces its own list, so the two dictionaries never
				// share entries in the message.
				return Convert(Channel.Call<CreateJoinRoomMessage, CreateJoinRoomOutputMessage, PlayerIOError>(
					27,
					new CreateJoinRoomMessage { RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Util.Convert(RoomData), JoinData = Util.Convert(JoinData), IsDevRoom = IsDevRoom }
				));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<CreateJoinRoomMessage, CreateJoinRoomOutputMessage, PlayerIOError>(
						27,
						new CreateJoinRoomMessage { RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Util.Convert(RoomData), JoinData = Util.Convert(JoinData), IsDevRoom = IsDevRoom },
						success,
						onError
					);
				}
				else
				{
					throw new System.Exception("Caller already in use");
				}
			}

			private void success(CreateJoinRoomOutputMessage output)
			{
				T result = Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}
		/// <summary>
		/// Field numbers 1 to 6 are fixed by this layout; RoomData and JoinData are both repeated
		/// BackendChannel.ClientInfoKVPair fields told apart only by tag 4 versus tag 5.
		/// </summary>
		public class CreateJoinRoomMessage : IBufferMessage 
		{
			private object cachedSizeId;
			private int cachedSize;

			public string RoomId { get; set; }
			public string RoomType { get; set; }
			public bool Visible { get; set; }
			public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> RoomData { get; set; }
			public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> JoinData { get; set; }
			public bool IsDevRoom { get; set; }

			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (RoomId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RoomId);
				}
				if (RoomType != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(RoomType);
				}
				if (Visible != false)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(Visible);
				}
				// Room pairs go under tag 4, and join pairs under tag 5 follow them. Both are
				// repeated, so each non-null pair is written as its own entry.
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in RoomData)
					{
						if (value != null)
						{
							writer.WriteTag(4, WireType.LengthDelimited);
							writer.WriteMessage(value, sizeCacheId);
						}
					}
				}
				if (JoinData != null && JoinData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in JoinData)
					{
						if (value != null)
						{
							writer.WriteTag(5, WireType.LengthDelimited);
							writer.WriteMessage(value, sizeCacheId);
						}
					}
				}
				// IsDevRoom uses tag 6 here, while in CallRoomFunctionMessage it is tag 5 and in
				// GetRoomJoinDataMessage tag 3. Tags belong to each message type and cannot be
				// copied between them.
				if (IsDevRoom != false)
				{
					writer.WriteTag(6, WireType.Varint);
					writer.WriteBool(IsDevRoom);
				}
			}

			public void Deserialize(Reader reader)
			{
				int fieldId;
				WireType wireType;
				while (reader.ReadHeader(out fieldId, out wireType))
				{
					switch (fieldId)
					{
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(1, "RoomId");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								RoomType = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(2, "RoomType");
							}
							break;
						case 3:
							if (wireType == WireType.Varint)
							{
								Visible = reader.ReadBool();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(3, "Visible");
							}
							break;
						case 4:
							if (wireType == WireType.LengthDelimited)
							{
								if (RoomData == null)
								{
									RoomData = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
								}
								// Each entry is appended to the list selected by its tag. A pair
								// arriving under tag 4 always lands in RoomData, whatever its
								// contents.
								RoomData.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
							}
							else
							{
								throw new ProtobufException.InvalidWireType(4, "RoomData");
							}
							break;
						case 5:
							if (wireType == WireType.LengthDelimited)
							{
								if (JoinData == null)
								{
									JoinData = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
								}
								JoinData.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
							}
							else
							{
								throw new ProtobufException.InvalidWireType(5, "JoinData");
							}
							break;
						case 6:
							if (wireType == WireType.Varint)
							{
								IsDevRoom = reader.ReadBool();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(6, "IsDevRoom");
							}
							break;
						default:
							reader.Skip(fieldId, wireType);
							break;
					}
				}
			}
		
			/// <summary>
			/// Sums both repeated lists separately with the same token. For example, two room pairs
			/// and one join pair add three key bytes plus three GetMessageSize results.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (RoomId != null)
				{
					size += 1 + SizeCalculator.GetStringSize(RoomId);
				}
				if (RoomType != null)
				{
					size += 1 + SizeCalculator.GetStringSize(RoomType);
				}
				if (Visible != false)
				{
					size += 1 + SizeCalculator.GetBoolSize(Visible);
				}
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in RoomData)
					{
						if (value != null)
						{
							size += 1 + SizeCalculator.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				if (JoinData != null && JoinData.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in JoinData)
					{
						if (value != null)
						{
							size += 1 + SizeCalculator.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				if (IsDevRoom != false)
				{
					size += 1 + SizeCalculator.GetBoolSize(IsDevRoom);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// The response holds the room id, a join key and Endpoint entries under tag 3. In
		/// GetRoomJoinDataOutputMessage the same kind of list uses tag 2, so the two response
		/// layouts differ.
		/// </summary>
		public class CreateJoinRoomOutputMessage : IBufferMessage 
		{
			private object cachedSizeId;
			private int cachedSize;

			public string RoomId { get; set; }
			public string JoinKey { get; set; }
			public System.Collections.Generic.List<global::PlayerIOClient.Internal.RPC.Endpoint> Endpoints { get; set; }

			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (RoomId != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RoomId);
				}
				if (JoinKey != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(JoinKey);
				}
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (Endpoint value in Endpoints)
					{
						if (value != null)
						{
							// Each non-null Endpoint becomes its own tag-3 entry, and its size
							// comes from the same token used in CalculateSize.
							writer.WriteTag(3, WireType.LengthDelimited);
							writer.WriteMessage(value, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(Reader reader)
			{
				int fieldId;
				WireType wireType;
				while (reader.ReadHeader(out fieldId, out wireType))
				{
					switch (fieldId)
					{
						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(1, "RoomId");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								JoinKey = reader.ReadString();
							}
							else
							{
								throw new ProtobufException.InvalidWireType(2, "JoinKey");
							}
							break;
						case 3:
							if (wireType == WireType.LengthDelimited)
							{
								if (Endpoints == null)
								{
									Endpoints = new System.Collections.Generic.List<global::PlayerIOClient.Internal.RPC.Endpoint>();
								}
								// A fresh Endpoint is read for each entry and appended after the
								// earlier ones.
								Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
							}
							else
							{
								throw new ProtobufException.InvalidWireType(3, "Endpoints");
							}
							break;
						default:
							reader.Skip(fieldId, wireType);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (RoomId != null)
				{
					size += 1 + SizeCalculator.GetStringSize(RoomId);
				}
				if (JoinKey != null)
				{
					size += 1 + SizeCalculator.GetStringSize(JoinKey);
				}
				if (Endpoints != null && Endpoints.Count > 0)
				{
					foreach (Endpoint value in Endpoints)
					{
						if (value != null)
						{
							size += 1 + SizeCalculator.GetMessageSize(value, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}

	public abstract partial class Channel
	{
		public partial class GetRoomsArgs : IBufferMessage
		{
			/// <summary>
			/// Holds room search arguments: a room type, repeated search pairs under tag 2, a
			/// result limit and offset as varints, and a dev-room flag.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			public string RoomType { get; set; }
			public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> SearchCriteria { get; set; }
			public int ResultLimit { get; set; }
			public int ResultOffset { get; set; }
			public bool OnlyDevRooms { get; set; }

			public void Serialize(Writer writer, object sizeCacheId)
			{
				if (RoomType != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(RoomType);
				}
				if (SearchCriteria != null && SearchCriteria.Count > 0)
				{
					foreach (BackendChannel.ClientInfoKVPair value in SearchCriteria)
					{
						if (value != null)
						{
							writer.WriteTag(2, WireType.LengthDelimited);
							writer.WriteMessage(value, sizeCacheId);
						}
					}
				}
				// Zero is left out, so an explicit limit of 0 and an unset limit look the same to
				// the receiver. The same holds for ResultOffset.
				if (ResultLimit != 0)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(ResultLimit);
				}
				if (ResultOffset != 0)
				{
					writer.WriteTag(4, WireType.Varint);
					writer.WriteInt32(ResultOffset);
				}
				// Only true is written. False is the default and is omitted under tag 5.
				if (OnlyDevRooms != false)
				{
					writer.WriteTag(5, WireType.Varint);
					writer.WriteBool(OnlyDevRooms);
				}
			}
		}
	}
}
