/*
 * Protocol-buffer message classes for a backend channel, plus caller classes that send them and
 * turn the replies into results. Each message class writes only the fields that are set, each
 * under its own numbered tag, and reads tags back until the input ends. Its CalculateSize keeps
 * the last computed size keyed by a caller-supplied token object. OneScoreRefresh and
 * AccountRegister copy their public values into a new input message and send it through
 * Channel.Call with a numeric method id. They hand the typed output to the subclass's Convert,
 * either directly or through a one-shot success callback. RegisterResponse writes the same tags as
 * AccountRegisterOutput.
 */
using ProtocolTypeSerializer = PlayerIOClient.Internal.IProtoMessage;
using ProtocolWriter = PlayerIOClient.Internal.ProtoWriter;
using ProtocolReader = PlayerIOClient.Internal.ProtoReader;
using ProtocolSize = PlayerIOClient.Internal.ProtoSize;
using TypeConvert = PlayerIOClient.Internal.Converter;
using PlayerInsightState = PlayerIOClient.Internal.BackendChannel.PlayerInsightState;
using EntryPair = PlayerIOClient.Internal.BackendChannel.ClientInfoKVPair;
using OneScoreValue = PlayerIOClient.Internal.PlayerIOServer.LeaderboardOneScore;
using OneScoreRefreshInput = PlayerIOClient.Internal.PlayerIOServer.EmptyMessage;
namespace PlayerIOClient.Internal {
	public abstract partial class Protocol {
		public partial class OneScoreRefreshOutput : ProtocolTypeSerializer {
			/// <summary>
			/// The only field of this message, carried as nested message tag 1; null means the
			/// field is absent from the encoding.
			/// </summary>
			public OneScoreValue OneScore {
				get { return oneScore; }
				set { oneScore = value; }
			}

			/// <summary>
			/// Writes tag 1 and the nested message only when OneScore is set, so a null OneScore
			/// gives an empty body. Decoding that body leaves OneScore null.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId) {
				if (OneScore != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(OneScore, sizeCacheId);
				}
			}
			/// <summary>
			/// Reads field headers until the reader reports the end. Field 1 must be
			/// length-delimited or the method throws InvalidWireType naming the field, and any
			/// other id is skipped rather than failing. If tag 1 appears twice, the later message
			/// replaces the earlier one.
			/// </summary>
			public void Deserialize(ProtocolReader reader) {
				int id;
				WireType wireType;
				while (reader.ReadHeader(out id, out wireType)) {
					if (id == 1) {
						if (wireType == WireType.LengthDelimited) {
							OneScore = reader.ReadMessage(new OneScoreValue());
						} else {
							throw new ProtobufException.InvalidWireType(1, "OneScore");
						}
					} else {
						reader.Skip(id, wireType);
					}
				}
			}
			/// <summary>
			/// The token is compared by reference, so a repeat call with the same token returns the
			/// stored size without walking the fields again. If fields change between calls that
			/// share a token, the stored size no longer matches, so a changed message needs a new
			/// token.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (OneScore != null) {
					// The same token is passed to the nested size calculation, so the nested
					// message's own cache is keyed by the same object.
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetMessageSize(OneScore, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Subclasses supply Convert to shape the raw output into T, and Channel must be assigned
		/// before either call method is used.
		/// </summary>
		public abstract class OneScoreRefresh<T> {
			public BackendChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public abstract T Convert(OneScoreRefreshOutput output);
			/// <summary>
			/// Sends method 360 with an empty request, waits for the typed output, and returns
			/// Convert's result; this path neither checks nor sets inUse.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<OneScoreRefreshInput, OneScoreRefreshOutput, PlayerIOError>(360, new OneScoreRefreshInput()));
			}
			/// <summary>
			/// inUse is set only here and never cleared, so each instance accepts one CallAsync; a
			/// second call on the same instance throws instead of sending.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse == false) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					// Success goes through the private wrapper so Convert runs before the caller's
					// callback, while onError is handed to the channel unchanged.
					Channel.Call<OneScoreRefreshInput, OneScoreRefreshOutput, PlayerIOError>(360, new OneScoreRefreshInput(), new Callback<OneScoreRefreshOutput>(success), onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Convert runs even when no success callback was given; its result is delivered only
			/// if onSuccess is non-null.
			/// </summary>
			private void success(OneScoreRefreshOutput output) {
				var result = Convert(output);
				if (onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		/// <summary>
		/// Request body for method 400, sent by AccountRegister with fields numbered 1 to 6 in
		/// declaration order.
		/// </summary>
		public class AccountRegisterInput : ProtocolTypeSerializer {
			private object cachedSizeId;
			private int cachedSize;
			private string _GameId;
			private string _UsernameOrEmail;
			private string _Password;
			/// <summary>
			/// Repeated string field: a null list and an empty list both produce no entries on the
			/// wire.
			/// </summary>
			private System.Collections.Generic.List<string> _PlayerInsightSegments;
			private string _ClientAPI;
			private System.Collections.Generic.List<EntryPair> _ClientInfo;
			public string GameId {
				get { return _GameId; }
				set { _GameId = value; }
			}
			public string UsernameOrEmail {
				get { return _UsernameOrEmail; }
				set { _UsernameOrEmail = value; }
			}
			public string Password {
				get { return _Password; }
				set { _Password = value; }
			}
			public System.Collections.Generic.List<string> PlayerInsightSegments {
				get { return _PlayerInsightSegments; }
				set { _PlayerInsightSegments = value; }
			}
			public string ClientAPI {
				get { return _ClientAPI; }
				set { _ClientAPI = value; }
			}
			public System.Collections.Generic.List<EntryPair> ClientInfo {
				get { return _ClientInfo; }
				set { _ClientInfo = value; }
			}

			public void Serialize(ProtocolWriter writer, object sizeCacheId) {
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (UsernameOrEmail != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UsernameOrEmail);
				}
				if (Password != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(Password);
				}
				// Each non-null element becomes its own tag-4 entry and null elements are dropped.
				// For example, ["a", null, "b"] writes two entries, which decode as ["a", "b"].
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (string element in PlayerInsightSegments) {
						if (element != null) {
							writer.WriteTag(4, WireType.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				// Each non-null pair is written as a separate nested message under tag 6, and the
				// size token is passed on to the pair.
				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (EntryPair element in ClientInfo) {
						if (element != null) {
							writer.WriteTag(6, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			/// <summary>
			/// Scalar fields keep the last value read for their tag, while repeated fields collect
			/// every occurrence in arrival order. A wrong wire type throws, and an unknown id is
			/// skipped.
			/// </summary>
			public void Deserialize(ProtocolReader reader) {
				int id;
				WireType wireType;
				while (reader.ReadHeader(out id, out wireType)) {
					switch (id) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								GameId = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "GameId");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								UsernameOrEmail = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(2, "UsernameOrEmail");
							}
							break;
						case 3:
							if (wireType == WireType.LengthDelimited) {
								Password = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(3, "Password");
							}
							break;
						case 4:
							if (wireType == WireType.LengthDelimited) {
								// The list is created on the first tag-4 entry, so a message
								// without that tag leaves the property null rather than an empty
								// list. If a list was already assigned before decoding, entries
								// are appended to it.
								if (PlayerInsightSegments == null) {
									PlayerInsightSegments = new System.Collections.Generic.List<string>();
								}
								PlayerInsightSegments.Add(reader.ReadString());
							} else {
								throw new ProtobufException.InvalidWireType(4, "PlayerInsightSegments");
							}
							break;
						case 5:
							if (wireType == WireType.LengthDelimited) {
								ClientAPI = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(5, "ClientAPI");
							}
							break;
						case 6:
							if (wireType == WireType.LengthDelimited) {
								if (ClientInfo == null) {
									ClientInfo = new System.Collections.Generic.List<EntryPair>();
								}
								// Each tag-6 entry is decoded into a new pair instance and
								// appended.
								ClientInfo.Add(reader.ReadMessage(new EntryPair()));
							} else {
								throw new ProtobufException.InvalidWireType(6, "ClientInfo");
							}
							break;
						default:
							reader.Skip(id, wireType);
							break;
					}
				}
			}
			/// <summary>
			/// Mirrors Serialize field by field, with the same tags and the same null, empty and
			/// null-element skips. Any mismatch would make the reported size disagree with the
			/// bytes written.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (GameId != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(GameId);
				}
				if (UsernameOrEmail != null) {
					size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(UsernameOrEmail);
				}
				if (Password != null) {
					size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetStringSize(Password);
				}
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (string element in PlayerInsightSegments) {
						if (element != null) {
							size += ProtocolSize.GetTagSize(4) + ProtocolSize.GetStringSize(element);
						}
					}
				}
				if (ClientAPI != null) {
					size += ProtocolSize.GetTagSize(5) + ProtocolSize.GetStringSize(ClientAPI);
				}
				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (EntryPair element in ClientInfo) {
						if (element != null) {
							size += ProtocolSize.GetTagSize(6) + ProtocolSize.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply to method 400, with six fields numbered 1 to 6; Convert in AccountRegister
		/// receives an instance of this.
		/// </summary>
		public class AccountRegisterOutput : ProtocolTypeSerializer {
			private object cachedSizeId;
			private int cachedSize;
			private string _Token;
			private string _UserId;
			private bool _ShowBranding;
			private string _GameFSRedirectMap;
			private string _PartnerId;
			private PlayerInsightState _PlayerInsightState;
			public string Token {
				get { return _Token; }
				set { _Token = value; }
			}
			public string UserId {
				get { return _UserId; }
				set { _UserId = value; }
			}
			public bool ShowBranding {
				get { return _ShowBranding; }
				set { _ShowBranding = value; }
			}
			public string GameFSRedirectMap {
				get { return _GameFSRedirectMap; }
				set { _GameFSRedirectMap = value; }
			}
			public string PartnerId {
				get { return _PartnerId; }
				set { _PartnerId = value; }
			}
			public PlayerInsightState PlayerInsightState {
				get { return _PlayerInsightState; }
				set { _PlayerInsightState = value; }
			}

			public void Serialize(ProtocolWriter writer, object sizeCacheId) {
				if (Token != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Token);
				}
				if (UserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				// The bool is written only when true, so false is omitted. Decoding a message
				// without tag 3 leaves the default false, so the value still round-trips.
				if (ShowBranding) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(ShowBranding);
				}
				if (GameFSRedirectMap != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(GameFSRedirectMap);
				}
				if (PartnerId != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				if (PlayerInsightState != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteMessage(PlayerInsightState, sizeCacheId);
				}
			}
			public void Deserialize(ProtocolReader reader) {
				int id;
				WireType wireType;
				while (reader.ReadHeader(out id, out wireType)) {
					switch (id) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								Token = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "Token");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								UserId = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(2, "UserId");
							}
							break;
						case 3:
							// Unlike the string fields, tag 3 must arrive as a varint.
							if (wireType == WireType.Varint) {
								ShowBranding = reader.ReadBool();
							} else {
								throw new ProtobufException.InvalidWireType(3, "ShowBranding");
							}
							break;
						case 4:
							if (wireType == WireType.LengthDelimited) {
								GameFSRedirectMap = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(4, "GameFSRedirectMap");
							}
							break;
						case 5:
							if (wireType == WireType.LengthDelimited) {
								PartnerId = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(5, "PartnerId");
							}
							break;
						case 6:
							if (wireType == WireType.LengthDelimited) {
								// Tag 6 is decoded into a new PlayerInsightState, replacing any
								// earlier one.
								PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
							} else {
								throw new ProtobufException.InvalidWireType(6, "PlayerInsightState");
							}
							break;
						default:
							reader.Skip(id, wireType);
							break;
					}
				}
			}
			/// <summary>
			/// Uses the same token cache as the other messages, and the nested PlayerInsightState
			/// is sized under the same token.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Token != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(Token);
				}
				if (UserId != null) {
					size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(UserId);
				}
				// Counts the bool only when true, matching Serialize's omission of false.
				if (ShowBranding) {
					size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetBoolSize(ShowBranding);
				}
				if (GameFSRedirectMap != null) {
					size += ProtocolSize.GetTagSize(4) + ProtocolSize.GetStringSize(GameFSRedirectMap);
				}
				if (PartnerId != null) {
					size += ProtocolSize.GetTagSize(5) + ProtocolSize.GetStringSize(PartnerId);
				}
				if (PlayerInsightState != null) {
					size += ProtocolSize.GetTagSize(6) + ProtocolSize.GetMessageSize(PlayerInsightState, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Holds request values as public fields; every call copies them into a new
		/// AccountRegisterInput, so later edits affect only later calls.
		/// </summary>
		public abstract class AccountRegister<T> {
			public BackendChannel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string GameId;
			public string UsernameOrEmail;
			public string Password;
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public string ClientAPI;
			/// <summary>
			/// Kept as a dictionary here and turned into the pair list the message carries by
			/// TypeConvert.Convert at call time.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, string> ClientInfo;
			public abstract T Convert(AccountRegisterOutput output);
			public T Call() {
				// Sends method 400 synchronously and converts the reply. The segment list is
				// assigned by reference, so the message and this object share the same list
				// instance.
				return Convert(Channel.Call<AccountRegisterInput, AccountRegisterOutput, PlayerIOError>(400, new AccountRegisterInput() {GameId = GameId, UsernameOrEmail = UsernameOrEmail, Password = Password, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = TypeConvert.Convert(ClientInfo)}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// The same single-use guard as OneScoreRefresh: once set, inUse stays true, so the
				// instance cannot start a second async call.
				if (inUse == false) {
					this.inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<AccountRegisterInput, AccountRegisterOutput, PlayerIOError>(400, new AccountRegisterInput() {GameId = GameId, UsernameOrEmail = UsernameOrEmail, Password = Password, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = TypeConvert.Convert(ClientInfo)}, new Callback<AccountRegisterOutput>(success), onError);
				} else {
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Converts before delivering; without a success callback the converted result is
			/// discarded.
			/// </summary>
			private void success(AccountRegisterOutput output) {
				var result = Convert(output);
				if (onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		/// <summary>
		/// Registration request whose tag numbers do not follow declaration order: ExtraData is tag
		/// 5, while CaptchaKey and CaptchaValue are 6 and 7.
		/// </summary>
		public class UserRegisterInput : ProtocolTypeSerializer {
			private object cachedSizeId;
			private int cachedSize;
			private string _GameId;
			private string _Username;
			private string _Password;
			private string _Email;
			private string _CaptchaKey;
			private string _CaptchaValue;
			private System.Collections.Generic.List<EntryPair> _ExtraData;
			private string _PartnerId;
			private System.Collections.Generic.List<string> _PlayerInsightSegments;
			private string _ClientAPI;
			private System.Collections.Generic.List<EntryPair> _ClientInfo;
			public string GameId {
				get { return _GameId; }
				set { _GameId = value; }
			}
			public string Username {
				get { return _Username; }
				set { _Username = value; }
			}
			public string Password {
				get { return _Password; }
				set { _Password = value; }
			}
			public string Email {
				get { return _Email; }
				set { _Email = value; }
			}
			public string CaptchaKey {
				get { return _CaptchaKey; }
				set { _CaptchaKey = value; }
			}
			public string CaptchaValue {
				get { return _CaptchaValue; }
				set { _CaptchaValue = value; }
			}
			public System.Collections.Generic.List<EntryPair> ExtraData {
				get { return _ExtraData; }
				set { _ExtraData = value; }
			}
			public string PartnerId {
				get { return _PartnerId; }
				set { _PartnerId = value; }
			}
			public System.Collections.Generic.List<string> PlayerInsightSegments {
				get { return _PlayerInsightSegments; }
				set { _PlayerInsightSegments = value; }
			}
			public string ClientAPI {
				get { return _ClientAPI; }
				set { _ClientAPI = value; }
			}
			public System.Collections.Generic.List<EntryPair> ClientInfo {
				get { return _ClientInfo; }
				set { _ClientInfo = value; }
			}

			public void Serialize(ProtocolWriter writer, object sizeCacheId) {
				if (GameId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (Username != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Username);
				}
				if (Password != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(Password);
				}
				if (Email != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(Email);
				}
				// CaptchaKey (6) and CaptchaValue (7) are written before ExtraData (5). Decoding
				// dispatches on the tag number, so write order does not affect Deserialize here.
				if (CaptchaKey != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteString(CaptchaKey);
				}
				if (CaptchaValue != null) {
					writer.WriteTag(7, WireType.LengthDelimited);
					writer.WriteString(CaptchaValue);
				}
				// Each non-null ExtraData pair is written as its own tag-5 nested message; null or
				// empty lists write nothing.
				if (ExtraData != null && ExtraData.Count > 0) {
					foreach (EntryPair element in ExtraData) {
						if (element != null) {
							writer.WriteTag(5, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				if (PartnerId != null) {
					writer.WriteTag(8, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				// Segments use tag 9 here, not tag 4 as in AccountRegisterInput, so the two
				// request types cannot be decoded with each other's tags.
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (string element in PlayerInsightSegments) {
						if (element != null) {
							writer.WriteTag(9, WireType.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}
				if (ClientAPI != null) {
					writer.WriteTag(10, WireType.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (EntryPair element in ClientInfo) {
						if (element != null) {
							writer.WriteTag(11, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(ProtocolReader reader) {
				int id;
				WireType wireType;
				while (reader.ReadHeader(out id, out wireType)) {
					switch (id) {
						case 1:
							if (wireType == WireType.LengthDelimited) {
								GameId = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(1, "GameId");
							}
							break;
						case 2:
							if (wireType == WireType.LengthDelimited) {
								Username = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(2, "Username");
							}
							break;
						case 3:
							if (wireType == WireType.LengthDelimited) {
								Password = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(3, "Password");
							}
							break;
						case 4:
							if (wireType == WireType.LengthDelimited) {
								Email = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(4, "Email");
							}
							break;
						// The switch matches by value, so listing case 6 before case 5 changes
						// nothing; each tag still reaches its own field.
						case 6:
							if (wireType == WireType.LengthDelimited) {
								CaptchaKey = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(6, "CaptchaKey");
							}
							break;
						case 7:
							if (wireType == WireType.LengthDelimited) {
								CaptchaValue = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(7, "CaptchaValue");
							}
							break;
						case 5:
							if (wireType == WireType.LengthDelimited) {
								// Like the other repeated fields, ExtraData stays null until its
								// first entry arrives.
								if (ExtraData == null) {
									ExtraData = new System.Collections.Generic.List<EntryPair>();
								}
								ExtraData.Add(reader.ReadMessage(new EntryPair()));
							} else {
								throw new ProtobufException.InvalidWireType(5, "ExtraData");
							}
							break;
						case 8:
							if (wireType == WireType.LengthDelimited) {
								PartnerId = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(8, "PartnerId");
							}
							break;
						case 9:
							if (wireType == WireType.LengthDelimited) {
								if (PlayerInsightSegments == null) {
									PlayerInsightSegments = new System.Collections.Generic.List<string>();
								}
								PlayerInsightSegments.Add(reader.ReadString());
							} else {
								throw new ProtobufException.InvalidWireType(9, "PlayerInsightSegments");
							}
							break;
						case 10:
							if (wireType == WireType.LengthDelimited) {
								ClientAPI = reader.ReadString();
							} else {
								throw new ProtobufException.InvalidWireType(10, "ClientAPI");
							}
							break;
						case 11:
							if (wireType == WireType.LengthDelimited) {
								if (ClientInfo == null) {
									ClientInfo = new System.Collections.Generic.List<EntryPair>();
								}
								ClientInfo.Add(reader.ReadMessage(new EntryPair()));
							} else {
								throw new ProtobufException.InvalidWireType(11, "ClientInfo");
							}
							break;
						default:
							reader.Skip(id, wireType);
							break;
					}
				}
			}
			/// <summary>
			/// Must use the same tag number for each field as Serialize, including ExtraData under
			/// 5. Each tag's encoded size goes into the total, so a wrong number could change the
			/// count.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (GameId != null) {
					size += ProtocolSize.GetTagSize(1) + ProtocolSize.GetStringSize(GameId);
				}
				if (Username != null) {
					size += ProtocolSize.GetTagSize(2) + ProtocolSize.GetStringSize(Username);
				}
				if (Password != null) {
					size += ProtocolSize.GetTagSize(3) + ProtocolSize.GetStringSize(Password);
				}
				if (Email != null) {
					size += ProtocolSize.GetTagSize(4) + ProtocolSize.GetStringSize(Email);
				}
				if (CaptchaKey != null) {
					size += ProtocolSize.GetTagSize(6) + ProtocolSize.GetStringSize(CaptchaKey);
				}
				if (CaptchaValue != null) {
					size += ProtocolSize.GetTagSize(7) + ProtocolSize.GetStringSize(CaptchaValue);
				}
				if (ExtraData != null && ExtraData.Count > 0) {
					foreach (EntryPair element in ExtraData) {
						if (element != null) {
							size += ProtocolSize.GetTagSize(5) + ProtocolSize.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				if (PartnerId != null) {
					size += ProtocolSize.GetTagSize(8) + ProtocolSize.GetStringSize(PartnerId);
				}
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (string element in PlayerInsightSegments) {
						if (element != null) {
							size += ProtocolSize.GetTagSize(9) + ProtocolSize.GetStringSize(element);
						}
					}
				}
				if (ClientAPI != null) {
					size += ProtocolSize.GetTagSize(10) + ProtocolSize.GetStringSize(ClientAPI);
				}
				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (EntryPair element in ClientInfo) {
						if (element != null) {
							size += ProtocolSize.GetTagSize(11) + ProtocolSize.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}

	public abstract partial class TestClient {
		public partial class RegisterResponse : ProtocolTypeSerializer {
			/// <summary>
			/// RegisterResponse uses the same six fields and tag numbers as AccountRegisterOutput,
			/// so bytes it writes decode with AccountRegisterOutput.Deserialize.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string _Token;
			private string _UserId;
			private bool _ShowBranding;
			private string _GameFSRedirectMap;
			private string _PartnerId;
			private PlayerInsightState _PlayerInsightState;
			public string Token {
				get { return _Token; }
				set { _Token = value; }
			}
			public string UserId {
				get { return _UserId; }
				set { _UserId = value; }
			}
			public bool ShowBranding {
				get { return _ShowBranding; }
				set { _ShowBranding = value; }
			}
			public string GameFSRedirectMap {
				get { return _GameFSRedirectMap; }
				set { _GameFSRedirectMap = value; }
			}
			public string PartnerId {
				get { return _PartnerId; }
				set { _PartnerId = value; }
			}
			public PlayerInsightState PlayerInsightState {
				get { return _PlayerInsightState; }
				set { _PlayerInsightState = value; }
			}

			/// <summary>
			/// Writes set fields in tag order 1 to 6. For example, Token "t" with ShowBranding
			/// false and everything else null writes only tag 1.
			/// </summary>
			public void Serialize(ProtocolWriter writer, object sizeCacheId) {
				if (Token != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Token);
				}
				if (UserId != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				if (ShowBranding) {
					writer.WriteTag(3, WireType.Varint);
					writer.WriteBool(ShowBranding);
				}
				if (GameFSRedirectMap != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(GameFSRedirectMap);
				}
				if (PartnerId != null) {
					writer.WriteTag(5, WireType.LengthDelimited);
					writer.WriteString(PartnerId);
				}
				// The nested state is written under tag 6 with the caller's token passed along, as
				// in AccountRegisterOutput.
				if (PlayerInsightState != null) {
					writer.WriteTag(6, WireType.LengthDelimited);
					writer.WriteMessage(PlayerInsightState, sizeCacheId);
				}
			}
		}
	}
}
