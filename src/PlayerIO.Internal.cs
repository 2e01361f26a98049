/*
 * Request and response messages for registration, ping, login and matchmaking stats, plus the
 * caller objects that send them over a BackendChannel. Each message writes its set fields in
 * ascending tag order and leaves out default values. It reads fields back by tag, checking each
 * field's wire type and skipping unknown tags. It works out its encoded size with a cache keyed by
 * the identity of a sizeCacheId object. Each caller copies its public fields into a request when a
 * call starts and passes that request with a fixed number to Channel.Call. It then either returns
 * the converted response or, for the async form, routes the response through a private success
 * handler to the user's callback.
 */
using ISerializable = PlayerIOClient.Internal.IProtoMessage;
using IWriter = PlayerIOClient.Internal.ProtoWriter;
using IReader = PlayerIOClient.Internal.ProtoReader;
using WireSize = PlayerIOClient.Internal.ProtoSize;
using PlayerInsightState = PlayerIOClient.Internal.BackendChannel.PlayerInsightState;
using RegisterRequest = PlayerIOClient.Internal.Protocol.UserRegisterInput;
namespace PlayerIOClient.Internal
{
		public abstract partial class TestClient
		{
				public partial class RegisterResponse : ISerializable
				{
						/// <summary>
						/// Reads field headers until ReadHeader returns false and assigns each
						/// known tag to its property. A known tag that arrives with an unexpected
						/// wire type throws InvalidWireType, naming the tag and the property. Any
						/// unknown tag is skipped, so extra fields added by the sender do not stop
						/// parsing. If a tag appears twice, the later value overwrites the earlier
						/// one.
						/// </summary>
						public void Deserialize(IReader reader)
						{
								int tag;
								WireType wt;
								while (reader.ReadHeader(out tag, out wt)) {
										switch (tag) {
										case 1:
												if (wt == WireType.LengthDelimited) {
														Token = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(1, "Token");
												}
												break;

										case 2:
												if (wt == WireType.LengthDelimited) {
														UserId = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(2, "UserId");
												}
												break;

										case 3:
												// ShowBranding is the only varint field in this
												// message, so tag 3 must arrive as a varint. A
												// length-delimited value at tag 3 throws instead of
												// being read.
												if (wt == WireType.Varint) {
														ShowBranding = reader.ReadBool();
												} else {
														throw new ProtobufException.InvalidWireType(3, "ShowBranding");
												}
												break;

										case 4:
												if (wt == WireType.LengthDelimited) {
														GameFSRedirectMap = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(4, "GameFSRedirectMap");
												}
												break;

										case 5:
												if (wt == WireType.LengthDelimited) {
														PartnerId = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(5, "PartnerId");
												}
												break;

										case 6:
												if (wt == WireType.LengthDelimited) {
														// A fresh PlayerInsightState is filled by
														// ReadMessage, so a repeated tag 6 replaces the
														// earlier state rather than merging into it.
														PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
												} else {
														throw new ProtobufException.InvalidWireType(6, "PlayerInsightState");
												}
												break;

										default:
												reader.Skip(tag, wt);
												break;
										}
								}
						}
						/// <summary>
						/// If called again with the same sizeCacheId object (compared by
						/// reference), this returns the cached total. Otherwise it adds the tag
						/// size and payload size of each field that would be written, then caches
						/// the sum under the new id. Changing a property does not clear the cache,
						/// so callers must pass a new id after any change.
						/// </summary>
						public int CalculateSize(object sizeCacheId)
						{
								if (cachedSizeId == sizeCacheId) {
										return cachedSize;
								}
								int size = 0;
								// Worked example under standard protobuf encoding: a Token of
								// "abc" costs one tag byte for field 1, one length byte and three
								// data bytes, 5 bytes in all.
								if (Token != null) {
										size += WireSize.GetTagSize(1) + WireSize.GetStringSize(Token);
								}

								if (UserId != null) {
										size += WireSize.GetTagSize(2) + WireSize.GetStringSize(UserId);
								}

								// A false ShowBranding adds nothing, the same as an omitted field.
								if (ShowBranding) {
										size += WireSize.GetTagSize(3) + WireSize.GetBoolSize(ShowBranding);
								}

								if (GameFSRedirectMap != null) {
										size += WireSize.GetTagSize(4) + WireSize.GetStringSize(GameFSRedirectMap);
								}

								if (PartnerId != null) {
										size += WireSize.GetTagSize(5) + WireSize.GetStringSize(PartnerId);
								}

								if (PlayerInsightState != null) {
										// sizeCacheId is passed down so the nested state caches
										// its own size under the same id.
										size += WireSize.GetTagSize(6) + WireSize.GetMessageSize(PlayerInsightState, sizeCacheId);
								}

								// The cache is updated only after the whole sum completes, so an
								// exception part-way through leaves the previous cached pair
								// unchanged.
								cachedSizeId = sizeCacheId;
								cachedSize = size;
								return size;
						}
				}
				public partial class RegisterError : ISerializable
				{
						/// <summary>
						/// These two fields memoise CalculateSize. cachedSize is only valid while
						/// callers keep passing the same sizeCacheId object, and setting a property
						/// below does not reset either field.
						/// </summary>
						private object cachedSizeId;
						private int cachedSize;
						private int errorCode;
						private string message;
						private string usernameError;
						private string passwordError;
						private string emailError;
						private string captchaError;

						public int ErrorCode  {
								get { return errorCode; }
								set { errorCode = value; }
						}

						public string Message  {
								get { return message; }
								set { message = value; }
						}

						public string UsernameError  {
								get { return usernameError; }
								set { usernameError = value; }
						}

						public string PasswordError  {
								get { return passwordError; }
								set { passwordError = value; }
						}

						public string EmailError  {
								get { return emailError; }
								set { emailError = value; }
						}

						public string CaptchaError  {
								get { return captchaError; }
								set { captchaError = value; }
						}

						/// <summary>
						/// Writes fields in ascending tag order. A zero ErrorCode and any null
						/// string are left out, while an empty string is still written with a zero
						/// length. CalculateSize must skip exactly the same cases, or the computed
						/// size will not match the bytes written here.
						/// </summary>
						public void Serialize(IWriter writer, object sizeCacheId)
						{
								// ErrorCode goes out as an Int32 varint. Under standard protobuf
								// encoding, 5 takes one byte, but any negative code such as -1
								// takes ten.
								if (ErrorCode != 0) {
										writer.WriteTag(1, WireType.Varint);
										writer.WriteInt32(ErrorCode);
								}

								if (Message != null) {
										writer.WriteTag(2, WireType.LengthDelimited);
										writer.WriteString(Message);
								}

								if (UsernameError != null) {
										writer.WriteTag(3, WireType.LengthDelimited);
										writer.WriteString(UsernameError);
								}

								if (PasswordError != null) {
										writer.WriteTag(4, WireType.LengthDelimited);
										writer.WriteString(PasswordError);
								}

								if (EmailError != null) {
										writer.WriteTag(5, WireType.LengthDelimited);
										writer.WriteString(EmailError);
								}

								if (CaptchaError != null) {
										writer.WriteTag(6, WireType.LengthDelimited);
										writer.WriteString(CaptchaError);
								}

						}

						/// <summary>
						/// The same header loop as the other messages. ErrorCode must arrive as a
						/// varint and each of the five strings as length-delimited, or
						/// InvalidWireType is thrown; unknown tags are skipped.
						/// </summary>
						public void Deserialize(IReader reader)
						{
								int tag;
								WireType wt;
								while (reader.ReadHeader(out tag, out wt)) {
										switch (tag) {
										case 1:
												if (wt == WireType.Varint) {
														ErrorCode = reader.ReadInt32();
												} else {
														throw new ProtobufException.InvalidWireType(1, "ErrorCode");
												}
												break;

										case 2:
												if (wt == WireType.LengthDelimited) {
														Message = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(2, "Message");
												}
												break;

										case 3:
												if (wt == WireType.LengthDelimited) {
														UsernameError = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(3, "UsernameError");
												}
												break;

										case 4:
												if (wt == WireType.LengthDelimited) {
														PasswordError = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(4, "PasswordError");
												}
												break;

										case 5:
												if (wt == WireType.LengthDelimited) {
														EmailError = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(5, "EmailError");
												}
												break;

										case 6:
												if (wt == WireType.LengthDelimited) {
														CaptchaError = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(6, "CaptchaError");
												}
												break;

										default:
												reader.Skip(tag, wt);
												break;
										}
								}
						}
						/// <summary>
						/// Mirrors Serialize field by field. For example, ErrorCode 5 and Message
						/// "bad" give 1+1 bytes for field 1 and 1+1+3 bytes for field 2, 7 bytes in
						/// all under standard encoding.
						/// </summary>
						public int CalculateSize(object sizeCacheId)
						{
								if (cachedSizeId == sizeCacheId) {
										return cachedSize;
								}
								int size = 0;
								if (ErrorCode != 0) {
										size += WireSize.GetTagSize(1) + WireSize.GetInt32Size(ErrorCode);
								}

								if (Message != null) {
										size += WireSize.GetTagSize(2) + WireSize.GetStringSize(Message);
								}

								if (UsernameError != null) {
										size += WireSize.GetTagSize(3) + WireSize.GetStringSize(UsernameError);
								}

								if (PasswordError != null) {
										size += WireSize.GetTagSize(4) + WireSize.GetStringSize(PasswordError);
								}

								if (EmailError != null) {
										size += WireSize.GetTagSize(5) + WireSize.GetStringSize(EmailError);
								}

								if (CaptchaError != null) {
										size += WireSize.GetTagSize(6) + WireSize.GetStringSize(CaptchaError);
								}

								cachedSizeId = sizeCacheId;
								cachedSize = size;
								return size;
						}
				}
				/// <summary>
				/// The public fields are read only when Call or CallAsync builds the request, so
				/// they must be set before either call. A subclass supplies Convert to turn the
				/// RegisterResponse into its own result type T. Failures from this caller are typed
				/// as PlayerIORegistrationError, not PlayerIOError.
				/// </summary>
				public abstract class StandardRegisterCaller<T>

				{
						public BackendChannel Channel;
						/// <summary>
						/// CallAsync sets this and nothing in this class clears it, so an instance
						/// can start at most one async call. Call does not check it.
						/// </summary>
						private bool inUse;
						/// <summary>
						/// Holds the user's callback from CallAsync until the channel invokes
						/// success.
						/// </summary>
						private Callback<T> onSuccess;

						public string GameId;

						public string Username;

						public string Password;

						public string Email;

						public string CaptchaKey;

						public string CaptchaValue;

						public System.Collections.Generic.Dictionary<string, string> ExtraData;

						public string PartnerId;

						public System.Collections.Generic.List<string> PlayerInsightSegments;

						public string ClientAPI;

						public System.Collections.Generic.Dictionary<string, string> ClientInfo;
						/// <summary>
						/// Convert runs on both the synchronous path and the async path, and its
						/// result is what the user receives.
						/// </summary>
						public abstract T Convert(RegisterResponse output);

						public T Call()
						{
								// Channel.Call returns the RegisterResponse, which is converted
								// and returned. The number 403 must match the one used in
								// CallAsync. ExtraData and ClientInfo are dictionaries, so they
								// pass through Converter.Convert before being placed in the
								// request.
								return Convert(Channel.Call<RegisterRequest, RegisterResponse, PlayerIORegistrationError>(403, new RegisterRequest {
										GameId = GameId,
										Username = Username,
										Password = Password,
										Email = Email,
										CaptchaKey = CaptchaKey,
										CaptchaValue = CaptchaValue,
										ExtraData = Converter.Convert(ExtraData),
										PartnerId = PartnerId,
										PlayerInsightSegments = PlayerInsightSegments,
										ClientAPI = ClientAPI,
										ClientInfo = Converter.Convert(ClientInfo)
								}));

						}

						/// <summary>
						/// Throws "Caller already in use" if CallAsync has already run on this
						/// instance. Otherwise it stores onSuccess and gives the channel the
						/// private success method as the success handler. onError is passed
						/// straight through, so errors reach the user without going through
						/// Convert.
						/// </summary>
						public void CallAsync(Callback<T> onSuccess, Callback<PlayerIORegistrationError> onError)
						{
								if (!inUse) {
										inUse = true;
										// Stored before Channel.Call, so success finds the
										// callback even if the channel invokes it before the call
										// returns.
										this.onSuccess = onSuccess;
										Channel.Call<RegisterRequest, RegisterResponse, PlayerIORegistrationError>(
												403, 
												new RegisterRequest {
														GameId = GameId,
														Username = Username,
														Password = Password,
														Email = Email,
														CaptchaKey = CaptchaKey,
														CaptchaValue = CaptchaValue,
														ExtraData = Converter.Convert(ExtraData),
														PartnerId = PartnerId,
														PlayerInsightSegments = PlayerInsightSegments,
														ClientAPI = ClientAPI,
														ClientInfo = Converter.Convert(ClientInfo)
												}, 
												success, 
												onError
										);

								} else {
										throw new System.Exception("Caller already in use");
								}
						}

						/// <summary>
						/// Convert runs even when no onSuccess was given, so any side effects of
						/// Convert still happen. The result then goes to the callback only if one
						/// exists.
						/// </summary>
						private void success(RegisterResponse output)
						{
								T result = Convert(output);
								if (this.onSuccess != null) 
										onSuccess(result);
						}
				}
				public partial class PingRequest : ISerializable
				{
						private object cachedSizeId;
						private int cachedSize;
						private string gameId;
						private string usernameOrEmail;

						public string GameId  {
								get { return gameId; }
								set { gameId = value; }
						}

						/// Either a username or an e-mail
						public string UsernameOrEmail  {
								get { return usernameOrEmail; }
								set { usernameOrEmail = value; }
						}

						/// <summary>
						/// Writes GameId at tag 1 and UsernameOrEmail at tag 2, leaving out either
						/// one if it is null.
						/// </summary>
						public void Serialize(IWriter writer, object sizeCacheId)
						{
								if (GameId != null) {
										writer.WriteTag(1, WireType.LengthDelimited);
										writer.WriteString(GameId);
								}

								if (UsernameOrEmail != null) {
										writer.WriteTag(2, WireType.LengthDelimited);
										writer.WriteString(UsernameOrEmail);
								}

						}

						/// <summary>
						/// Both fields must be length-delimited; any other tag is skipped, and a
						/// repeated tag keeps the last value.
						/// </summary>
						public void Deserialize(IReader reader)
						{
								int tag;
								WireType wt;
								while (reader.ReadHeader(out tag, out wt)) {
										switch (tag) {
										case 1:
												if (wt == WireType.LengthDelimited) {
														GameId = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(1, "GameId");
												}
												break;

										case 2:
												if (wt == WireType.LengthDelimited) {
														UsernameOrEmail = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(2, "UsernameOrEmail");
												}
												break;

										default:
												reader.Skip(tag, wt);
												break;
										}
								}
						}
						/// <summary>
						/// For example, under standard encoding a GameId of "g1" with a null
						/// UsernameOrEmail gives 1+1+2 = 4 bytes.
						/// </summary>
						public int CalculateSize(object sizeCacheId)
						{
								if (cachedSizeId == sizeCacheId) {
										return cachedSize;
								}
								int size = 0;
								if (GameId != null) {
										size += WireSize.GetTagSize(1) + WireSize.GetStringSize(GameId);
								}

								if (UsernameOrEmail != null) {
										size += WireSize.GetTagSize(2) + WireSize.GetStringSize(UsernameOrEmail);
								}

								cachedSizeId = sizeCacheId;
								cachedSize = size;
								return size;
						}
				}
				public partial class EmptyResponse : ISerializable
				{
						private object cachedSizeId;
						private int cachedSize;

						/// <summary>
						/// Writes nothing, so an EmptyResponse encodes as zero bytes.
						/// </summary>
						public void Serialize(IWriter writer, object sizeCacheId)
						{
						}

						/// <summary>
						/// Every tag falls to the default case and is skipped. Any payload is
						/// therefore accepted and thrown away, while the loop still reads through
						/// it to the end of the message.
						/// </summary>
						public void Deserialize(IReader reader)
						{
								int tag;
								WireType wt;
								while (reader.ReadHeader(out tag, out wt)) {
										switch (tag) {

										default:
												reader.Skip(tag, wt);
												break;
										}
								}
						}
						/// <summary>
						/// The id is still recorded, even though the result is always 0.
						/// </summary>
						public int CalculateSize(object sizeCacheId)
						{
								if (cachedSizeId == sizeCacheId) {
										return cachedSize;
								}
								int size = 0;
								cachedSizeId = sizeCacheId;
								cachedSize = size;
								return size;
						}
				}
				/// <summary>
				/// The same shape as the register caller, but with no result type. Call returns
				/// nothing, success ignores the EmptyResponse, and failures are typed as
				/// PlayerIOError. The number 406 is used in both methods and must stay the same in
				/// each.
				/// </summary>
				public class PingCaller

				{
						public BackendChannel Channel;
						private bool inUse;
						/// <summary>
						/// A parameterless Callback, because there is no converted result to hand
						/// over.
						/// </summary>
						private Callback onSuccess;

						public string GameId;

						///  Either a username or an e-mail
						public string UsernameOrEmail;

						public void Call()
						{
								// The EmptyResponse returned by Channel.Call is discarded, so only
								// completion or failure matters to the caller.
								Channel.Call<PingRequest, EmptyResponse, PlayerIOError>(406, new PingRequest {
										GameId = GameId,
										UsernameOrEmail = UsernameOrEmail
								});

						}

						/// <summary>
						/// Uses the same one-shot guard as the other callers: a second CallAsync on
						/// the same instance throws.
						/// </summary>
						public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
						{
								if (!inUse) {
										inUse = true;
										this.onSuccess = onSuccess;
										Channel.Call<PingRequest, EmptyResponse, PlayerIOError>(
												406, 
												new PingRequest {
														GameId = GameId,
														UsernameOrEmail = UsernameOrEmail
												}, 
												success, 
												onError
										);

								} else {
										throw new System.Exception("Caller already in use");
								}
						}

						/// <summary>
						/// The response carries no fields, so it is ignored and onSuccess is called
						/// with no arguments if it was given.
						/// </summary>
						private void success(EmptyResponse output)
						{
								if (this.onSuccess != null) 
										onSuccess();
						}
				}
				public partial class LoginRequest : ISerializable
				{
						private object cachedSizeId;
						private int cachedSize;
						private string gameId;
						private string userId;
						private string gameAuthToken;
						private System.Collections.Generic.List<string> playerInsightSegments;
						private string clientAPI;
						private System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> clientInfo;

						public string GameId  {
								get { return gameId; }
								set { gameId = value; }
						}

						public string UserId  {
								get { return userId; }
								set { userId = value; }
						}

						public string GameAuthToken  {
								get { return gameAuthToken; }
								set { gameAuthToken = value; }
						}

						public System.Collections.Generic.List<string> PlayerInsightSegments  {
								get { return playerInsightSegments; }
								set { playerInsightSegments = value; }
						}

						public string ClientAPI  {
								get { return clientAPI; }
								set { clientAPI = value; }
						}

						public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> ClientInfo  {
								get { return clientInfo; }
								set { clientInfo = value; }
						}

						/// <summary>
						/// Each non-null element of a list field is written with its own tag. Null
						/// elements are dropped, and a null or empty list writes nothing, so the
						/// receiver cannot tell a null list from an empty one.
						/// </summary>
						public void Serialize(IWriter writer, object sizeCacheId)
						{
								if (GameId != null) {
										writer.WriteTag(1, WireType.LengthDelimited);
										writer.WriteString(GameId);
								}

								if (UserId != null) {
										writer.WriteTag(2, WireType.LengthDelimited);
										writer.WriteString(UserId);
								}

								if (GameAuthToken != null) {
										writer.WriteTag(3, WireType.LengthDelimited);
										writer.WriteString(GameAuthToken);
								}

								// Example: segments ["a", null, "bc"] produce two tag-4 entries,
								// "a" and "bc".
								if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
										foreach (var s in PlayerInsightSegments) {
												if (s != null) {
														writer.WriteTag(4, WireType.LengthDelimited);
														writer.WriteString(s);
												}
										}
								}

								if (ClientAPI != null) {
										writer.WriteTag(5, WireType.LengthDelimited);
										writer.WriteString(ClientAPI);
								}

								// Each ClientInfoKVPair is written as a nested length-delimited
								// message at tag 6. sizeCacheId is passed along so the nested
								// write uses the same cache id as CalculateSize.
								if (ClientInfo != null && ClientInfo.Count > 0) {
										foreach (var e in ClientInfo) {
												if (e != null) {
														writer.WriteTag(6, WireType.LengthDelimited);
														writer.WriteMessage(e, sizeCacheId);
												}
										}
								}

						}

						/// <summary>
						/// Scalar tags overwrite earlier values, while tags 4 and 6 append one
						/// element per occurrence.
						/// </summary>
						public void Deserialize(IReader reader)
						{
								int tag;
								WireType wt;
								while (reader.ReadHeader(out tag, out wt)) {
										switch (tag) {
										case 1:
												if (wt == WireType.LengthDelimited) {
														GameId = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(1, "GameId");
												}
												break;

										case 2:
												if (wt == WireType.LengthDelimited) {
														UserId = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(2, "UserId");
												}
												break;

										case 3:
												if (wt == WireType.LengthDelimited) {
														GameAuthToken = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(3, "GameAuthToken");
												}
												break;

										case 4:
												if (wt == WireType.LengthDelimited) {
														// The list is created on the first tag 4 and reused
														// afterwards. If the object already holds a list,
														// new elements are added to it, so deserializing
														// into a reused object accumulates entries.
														PlayerInsightSegments = PlayerInsightSegments ?? new System.Collections.Generic.List<string>();
														PlayerInsightSegments.Add(reader.ReadString());
												} else {
														throw new ProtobufException.InvalidWireType(4, "PlayerInsightSegments");
												}
												break;

										case 5:
												if (wt == WireType.LengthDelimited) {
														ClientAPI = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(5, "ClientAPI");
												}
												break;

										case 6:
												if (wt == WireType.LengthDelimited) {
														// Each tag 6 is parsed into a new ClientInfoKVPair,
														// which is appended to the same lazily created list.
														ClientInfo = ClientInfo ?? new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
														ClientInfo.Add(reader.ReadMessage(new BackendChannel.ClientInfoKVPair()));
												} else {
														throw new ProtobufException.InvalidWireType(6, "ClientInfo");
												}
												break;

										default:
												reader.Skip(tag, wt);
												break;
										}
								}
						}
						/// <summary>
						/// List fields add one tag plus one payload per non-null element, which
						/// matches Serialize.
						/// </summary>
						public int CalculateSize(object sizeCacheId)
						{
								if (cachedSizeId == sizeCacheId) {
										return cachedSize;
								}
								int size = 0;
								if (GameId != null) {
										size += WireSize.GetTagSize(1) + WireSize.GetStringSize(GameId);
								}

								if (UserId != null) {
										size += WireSize.GetTagSize(2) + WireSize.GetStringSize(UserId);
								}

								if (GameAuthToken != null) {
										size += WireSize.GetTagSize(3) + WireSize.GetStringSize(GameAuthToken);
								}

								// Example under standard encoding: ["a", "bc"] adds (1+1+1) +
								// (1+1+2) = 7 bytes.
								if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
										foreach (var s in PlayerInsightSegments) {
												if (s != null) {
														size += WireSize.GetTagSize(4) + WireSize.GetStringSize(s);
												}
										}
								}

								if (ClientAPI != null) {
										size += WireSize.GetTagSize(5) + WireSize.GetStringSize(ClientAPI);
								}

								if (ClientInfo != null && ClientInfo.Count > 0) {
										foreach (var e in ClientInfo) {
												if (e != null) {
														size += WireSize.GetTagSize(6) + WireSize.GetMessageSize(e, sizeCacheId);
												}
										}
								}

								cachedSizeId = sizeCacheId;
								cachedSize = size;
								return size;
						}
				}
				public partial class LoginResponse : ISerializable
				{
						private object cachedSizeId;
						private int cachedSize;
						private string token;
						private string userId;
						private bool showBranding;
						private string gameFSRedirectMap;
						private PlayerInsightState playerInsightState;

						public string Token  {
								get { return token; }
								set { token = value; }
						}

						public string UserId  {
								get { return userId; }
								set { userId = value; }
						}

						public bool ShowBranding  {
								get { return showBranding; }
								set { showBranding = value; }
						}

						public string GameFSRedirectMap  {
								get { return gameFSRedirectMap; }
								set { gameFSRedirectMap = value; }
						}

						public PlayerInsightState PlayerInsightState  {
								get { return playerInsightState; }
								set { playerInsightState = value; }
						}

						/// <summary>
						/// Here PlayerInsightState uses tag 5 and there is no PartnerId field. Tag
						/// numbers must not be copied from RegisterResponse, which reads the state
						/// at tag 6.
						/// </summary>
						public void Serialize(IWriter writer, object sizeCacheId)
						{
								if (Token != null) {
										writer.WriteTag(1, WireType.LengthDelimited);
										writer.WriteString(Token);
								}

								if (UserId != null) {
										writer.WriteTag(2, WireType.LengthDelimited);
										writer.WriteString(UserId);
								}

								// Only a true value is written, as a one-byte varint; false is
								// left out.
								if (ShowBranding  != false) {
										writer.WriteTag(3, WireType.Varint);
										writer.WriteBool(ShowBranding);
								}

								if (GameFSRedirectMap != null) {
										writer.WriteTag(4, WireType.LengthDelimited);
										writer.WriteString(GameFSRedirectMap);
								}

								if (PlayerInsightState != null) {
										writer.WriteTag(5, WireType.LengthDelimited);
										writer.WriteMessage(PlayerInsightState, sizeCacheId);
								}

						}

						/// <summary>
						/// Tag 3 must be a varint and the others length-delimited. A repeated tag 5
						/// replaces the nested state with a freshly read one.
						/// </summary>
						public void Deserialize(IReader reader)
						{
								int tag;
								WireType wt;
								while (reader.ReadHeader(out tag, out wt)) {
										switch (tag) {
										case 1:
												if (wt == WireType.LengthDelimited) {
														Token = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(1, "Token");
												}
												break;

										case 2:
												if (wt == WireType.LengthDelimited) {
														UserId = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(2, "UserId");
												}
												break;

										case 3:
												if (wt == WireType.Varint) {
														ShowBranding = reader.ReadBool();
												} else {
														throw new ProtobufException.InvalidWireType(3, "ShowBranding");
												}
												break;

										case 4:
												if (wt == WireType.LengthDelimited) {
														GameFSRedirectMap = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(4, "GameFSRedirectMap");
												}
												break;

										case 5:
												if (wt == WireType.LengthDelimited) {
														PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
												} else {
														throw new ProtobufException.InvalidWireType(5, "PlayerInsightState");
												}
												break;

										default:
												reader.Skip(tag, wt);
												break;
										}
								}
						}
						/// <summary>
						/// The skip conditions match Serialize. For example, a true ShowBranding
						/// alone gives 1 tag byte plus 1 value byte, 2 bytes.
						/// </summary>
						public int CalculateSize(object sizeCacheId)
						{
								if (cachedSizeId == sizeCacheId) {
										return cachedSize;
								}
								int size = 0;
								if (Token != null) {
										size += WireSize.GetTagSize(1) + WireSize.GetStringSize(Token);
								}

								if (UserId != null) {
										size += WireSize.GetTagSize(2) + WireSize.GetStringSize(UserId);
								}

								if (ShowBranding  != false) {
										size += WireSize.GetTagSize(3) + WireSize.GetBoolSize(ShowBranding);
								}

								if (GameFSRedirectMap != null) {
										size += WireSize.GetTagSize(4) + WireSize.GetStringSize(GameFSRedirectMap);
								}

								if (PlayerInsightState != null) {
										size += WireSize.GetTagSize(5) + WireSize.GetMessageSize(PlayerInsightState, sizeCacheId);
								}

								cachedSizeId = sizeCacheId;
								cachedSize = size;
								return size;
						}
				}
				/// <summary>
				/// The same pattern as the register caller, using the number 412 and PlayerIOError.
				/// ClientInfo is a dictionary converted through Converter.Convert when the request
				/// is built.
				/// </summary>
				public abstract class StandardLoginCaller<T>

				{
						public BackendChannel Channel;
						private bool inUse;
						private Callback<T> onSuccess;

						public string GameId;

						public string UserId;

						public string GameAuthToken;

						public System.Collections.Generic.List<string> PlayerInsightSegments;

						public string ClientAPI;

						public System.Collections.Generic.Dictionary<string, string> ClientInfo;
						public abstract T Convert(LoginResponse output);

						/// <summary>
						/// Converts and returns the LoginResponse. This path ignores inUse, so it
						/// can run even after CallAsync has been used.
						/// </summary>
						public T Call()
						{
								return Convert(Channel.Call<LoginRequest, LoginResponse, PlayerIOError>(412, new LoginRequest {
										GameId = GameId,
										UserId = UserId,
										GameAuthToken = GameAuthToken,
										PlayerInsightSegments = PlayerInsightSegments,
										ClientAPI = ClientAPI,
										ClientInfo = Converter.Convert(ClientInfo)
								}));

						}

						/// <summary>
						/// Throws if this instance has already started an async call. Otherwise it
						/// stores onSuccess before handing the request, success and onError to the
						/// channel.
						/// </summary>
						public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
						{
								if (!inUse) {
										inUse = true;
										this.onSuccess = onSuccess;
										Channel.Call<LoginRequest, LoginResponse, PlayerIOError>(
												412, 
												new LoginRequest {
														GameId = GameId,
														UserId = UserId,
														GameAuthToken = GameAuthToken,
														PlayerInsightSegments = PlayerInsightSegments,
														ClientAPI = ClientAPI,
														ClientInfo = Converter.Convert(ClientInfo)
												}, 
												success, 
												onError
										);

								} else {
										throw new System.Exception("Caller already in use");
								}
						}

						/// <summary>
						/// Convert always runs, and the result is passed to onSuccess only when a
						/// callback was given.
						/// </summary>
						private void success(LoginResponse output)
						{
								T result = Convert(output);
								if (this.onSuccess != null) 
										onSuccess(result);
						}
				}
				public partial class LoadMatchmakingStatsRequest : ISerializable
				{
						private object cachedSizeId;
						private int cachedSize;
						private string gameId;
						private int width;
						private int height;

						public string GameId  {
								get { return gameId; }
								set { gameId = value; }
						}

						public int Width  {
								get { return width; }
								set { width = value; }
						}

						public int Height  {
								get { return height; }
								set { height = value; }
						}

						/// <summary>
						/// Width and Height are int32 varints left out when zero, so a zero
						/// dimension and an unset one encode the same way.
						/// </summary>
						public void Serialize(IWriter writer, object sizeCacheId)
						{
								if (GameId != null) {
										writer.WriteTag(1, WireType.LengthDelimited);
										writer.WriteString(GameId);
								}

								if (Width != 0) {
										writer.WriteTag(2, WireType.Varint);
										writer.WriteInt32(Width);
								}

								if (Height != 0) {
										writer.WriteTag(3, WireType.Varint);
										writer.WriteInt32(Height);
								}

						}

						public void Deserialize(IReader reader)
						{
								int tag;
								WireType wt;
								while (reader.ReadHeader(out tag, out wt)) {
										switch (tag) {
										case 1:
												if (wt == WireType.LengthDelimited) {
														GameId = reader.ReadString();
												} else {
														throw new ProtobufException.InvalidWireType(1, "GameId");
												}
												break;

										case 2:
												if (wt == WireType.Varint) {
														Width = reader.ReadInt32();
												} else {
														throw new ProtobufException.InvalidWireType(2, "Width");
												}
												break;

										case 3:
												if (wt == WireType.Varint) {
														Height = reader.ReadInt32();
												} else {
														throw new ProtobufException.InvalidWireType(3, "Height");
												}
												break;

										default:
												reader.Skip(tag, wt);
												break;
										}
								}
						}
						/// <summary>
						/// Example under standard encoding: Width 100 fits in one varint byte, so
						/// it adds 1+1 = 2 bytes. Width 200 is above 127 and needs two varint
						/// bytes, so it adds 1+2 = 3 bytes.
						/// </summary>
						public int CalculateSize(object sizeCacheId)
						{
								if (cachedSizeId == sizeCacheId) {
										return cachedSize;
								}
								int size = 0;
								if (GameId != null) {
										size += WireSize.GetTagSize(1) + WireSize.GetStringSize(GameId);
								}

								if (Width != 0) {
										size += WireSize.GetTagSize(2) + WireSize.GetInt32Size(Width);
								}

								if (Height != 0) {
										size += WireSize.GetTagSize(3) + WireSize.GetInt32Size(Height);
								}

								cachedSizeId = sizeCacheId;
								cachedSize = size;
								return size;
						}
				}
		}

		public abstract partial class Serializer
		{
				public partial class CaptchaOutput : ISerializable
				{
						/// <summary>
						/// Holds a captcha key and an image URL as plain string properties,
						/// alongside the same pair of size-cache fields that the other messages
						/// use.
						/// </summary>
						private object cachedSizeId;
						private int cachedSize;
						private string captchaKey;
						private string captchaImageUrl;

						public string CaptchaKey  {
								get { return captchaKey; }
								set { captchaKey = value; }
						}

						public string CaptchaImageUrl  {
								get { return captchaImageUrl; }
								set { captchaImageUrl = value; }
						}
				}
		}


}
