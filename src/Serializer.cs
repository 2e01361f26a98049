/*
 * Hand-written protobuf encoders for three requests and their responses: a captcha request, a
 * Facebook OAuth connect and a Steam connect. It also has abstract builders that send them through
 * a BackendChannel. Each message class writes only its set fields, in field-number order, and
 * reads fields back by number. A known field with the wrong wire type throws, and unknown fields
 * are skipped. Each class also computes its encoded size, cached against a token the caller passes
 * in. Each builder copies its public parameter fields into an args message, calls Channel.Call
 * with a fixed numeric id, and passes the decoded output to the subclass's Convert, either
 * returned directly or through a stored callback.
 */
using PlayerInsightState = PlayerIOClient.Internal.BackendChannel.PlayerInsightState;
using KeyValuePair = PlayerIOClient.Internal.BackendChannel.ClientInfoKVPair;
using CaptchaInput = PlayerIOClient.Internal.TestClient.LoadMatchmakingStatsRequest;
namespace PlayerIOClient.Internal {
    public abstract partial class Serializer {
#region -- Messages ------------------------------------------------------------------------------------------------------
#region CaptchaOutput

        public partial class CaptchaOutput : IProtoMessage {
            /// <summary>
            /// Writes tag then value for each string that is set, in field-number order. A null
            /// string is left out entirely rather than written as empty, so a reader sees the
            /// property unchanged.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (CaptchaKey != null) {
                    // In the protobuf encoding this key is (1 << 3) | 2 = 0x0A: field 1 with the
                    // length-delimited wire type, which strings use.
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(CaptchaKey);
                }
                if (CaptchaImageUrl != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(CaptchaImageUrl);
                }
            }
            
            /// <summary>
            /// Reads headers until ReadHeader returns false and dispatches on the field number.
            /// Fields missing from the input keep whatever value the instance already had, and a
            /// field that appears twice ends up with its last value.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int fieldNumber; WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                        case 1:
                            // Only the length-delimited wire type is accepted for a string field.
                            // Any other type for field 1 means the sender and this schema
                            // disagree, so it throws rather than misreading bytes.
                            if (wireType == WireType.LengthDelimited) CaptchaKey = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(1, "CaptchaKey");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) CaptchaImageUrl = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(2, "CaptchaImageUrl");
                            break;
                        // Unknown field numbers are consumed and discarded, so input from a schema
                        // with extra fields still decodes. For example, a field 3 is skipped and
                        // fields 1 and 2 are still read.
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }
            
            /// <summary>
            /// Sums tag size plus value size for each field that Serialize would write, using the
            /// same null checks so the two stay in step. The result is cached under sizeCacheId. If
            /// CaptchaKey is null and CaptchaImageUrl is set, only the field-2 term is counted.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // The comparison is by reference on the token object. A second call with the same
                // token returns the stored number without looking at the fields, so any field
                // change needs a new token to be counted.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (CaptchaKey != null) size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(CaptchaKey);
                if (CaptchaImageUrl != null) size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(CaptchaImageUrl);
                // Records which token this size belongs to, so that later calls with the same
                // token, including ones from a parent message's size pass, hit the cache.
                cachedSizeId = sizeCacheId; cachedSize = size; return size;
            }
        }
#endregion
#endregion
#region -- Abstract Callers ----------------------------------------------------------------------------------------------
#region Generic CaptchaBuilder

        /// <summary>
        /// Base for a captcha request. A subclass supplies Convert to turn the raw CaptchaOutput
        /// into its own result type T. Callers set Channel and the parameter fields, then use
        /// either Call or CallAsync.
        /// </summary>
        public abstract class CaptchaBuilder<T> {
            /// <summary>
            /// Must be set before Call or CallAsync, since both go straight through it with no null
            /// check here.
            /// </summary>
            public BackendChannel Channel;
            
            /// <summary>
            /// Set by the first CallAsync. While it is set, any further CallAsync on this instance
            /// throws instead of starting a second request.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Holds the caller's success callback between CallAsync and the moment success runs,
            /// so the converted result can reach it.
            /// </summary>
            private Callback<T> onSuccess;
            
#region -- Parameters ----------------------------------------------------------------------------------------------------
            /// <summary>
            /// Copied into the request message each time a call is made, so changes take effect on
            /// the next call.
            /// </summary>
            public string GameId;
            public int Width;
            public int Height;
#endregion
            
            /// <summary>
            /// Turns the decoded response into T. It is used by both Call and the async success
            /// path, so one implementation serves both.
            /// </summary>
            public abstract T Convert(CaptchaOutput output);
            
#region -- Call ----------------------------------------------------------------------------------------------------------
            /// <summary>
            /// Synchronous form: builds a fresh CaptchaInput from the current parameter fields,
            /// passes it to Channel.Call with id 415, and returns Convert of the response. No inUse
            /// check is made here.
            /// </summary>
            public T Call() {
                // The type arguments give the request message type, the response message type to
                // decode into, and the error type for a failed call.
                return Convert(Channel.Call<CaptchaInput, CaptchaOutput, PlayerIOError>(415, new CaptchaInput {
                    GameId = GameId,
                    Width = Width,
                    Height = Height
                }));
            }
#endregion
            
#region -- Call Async ----------------------------------------------------------------------------------------------------
            /// <summary>
            /// Asynchronous form: claims the builder, stores onSuccess, and sends the same request
            /// as Call, with success as the response handler. onError goes straight to the channel,
            /// so errors reach the caller without passing through Convert.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    // Set before the request is sent, so a re-entrant CallAsync made while the
                    // send is in progress is already rejected.
                    inUse = true;
                    // Must be stored before the call starts, because success reads this field when
                    // the response arrives.
                    this.onSuccess = onSuccess;
                    Channel.Call<CaptchaInput, CaptchaOutput, PlayerIOError>(415, new CaptchaInput {
                        GameId = GameId,
                        Width = Width,
                        Height = Height,
                    }, new Callback<CaptchaOutput>(success), onError);
                } else {
                    // Thrown on the calling thread. The callbacks are not invoked in this case.
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Runs when the channel delivers a decoded response. Convert always runs, even when
            /// the stored callback is null.
            /// </summary>
            private void success(CaptchaOutput output) {
                T obj = Convert(output);
                // A null onSuccess is allowed. The converted result is then simply dropped.
                if (onSuccess != null) onSuccess(obj);
            }
#endregion
        }
#endregion
#endregion
#region -- Messages ------------------------------------------------------------------------------------------------------
#region FacebookOAuthConnectArgs

        /// <summary>
        /// Request body for a Facebook OAuth connect, with six fields. Fields 4 and 6 are repeated:
        /// one tag per element rather than one packed block.
        /// </summary>
        public class FacebookOAuthConnectArgs : IProtoMessage {
            /// <summary>
            /// Token of the last CalculateSize call. It is compared by reference to decide whether
            /// cachedSize is still usable.
            /// </summary>
            private object cachedSizeId;
            /// <summary>
            /// Encoded size computed under cachedSizeId. It is only meaningful when that token is
            /// passed again.
            /// </summary>
            private int cachedSize;
            
            public string GameId { get; set; }
            public string AccessToken { get; set; }
            public string PartnerId { get; set; }
            /// <summary>
            /// Repeated field 4. An empty or null list writes nothing, and null entries are skipped
            /// one by one.
            /// </summary>
            public System.Collections.Generic.List<string> PlayerInsightSegments { get; set; }
            public string ClientAPI { get; set; }
            /// <summary>
            /// Repeated field 6 of nested messages. Each non-null pair is written as its own
            /// length-delimited sub-message.
            /// </summary>
            public System.Collections.Generic.List<KeyValuePair> ClientInfo { get; set; }
            
            /// <summary>
            /// Writes fields 1 to 6 in order. Strings are left out when null, and lists contribute
            /// one tagged entry per non-null element. The sizeCacheId is passed down to nested
            /// messages so their sizes are looked up under the same token as the enclosing
            /// CalculateSize.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (GameId != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (AccessToken != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(AccessToken);
                }
                if (PartnerId != null) {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                // The Count check only avoids starting the loop. A list of only nulls also writes
                // nothing, because each element is checked below.
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (string segment in PlayerInsightSegments) {
                        // A null segment is skipped instead of written, so reading back gives a
                        // shorter list. For example, {"a", null, "b"} becomes {"a", "b"}.
                        if (segment != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteString(segment);
                        }
                    }
                }
                if (ClientAPI != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                // Same rule as the segments: nothing is written for a null or empty list, and null
                // pairs are dropped from the output.
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (KeyValuePair pair in ClientInfo) {
                        if (pair != null) {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            // WriteMessage is given the same token so the pair's length prefix can
                            // use a size already computed in CalculateSize for this token.
                            writer.WriteMessage(pair, sizeCacheId);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Decodes fields by number. Strings replace the current value. Repeated fields append,
            /// so calling this on an instance that already holds lists adds to them rather than
            /// replacing them.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int fieldNumber; WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) GameId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) AccessToken = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(2, "AccessToken");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) PartnerId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(3, "PartnerId");
                            break;
                        case 4:
                            // Each field-4 entry on the wire carries one string. Two entries give
                            // a list of two, in wire order.
                            if (wireType == WireType.LengthDelimited) {
                                // The list is created only when the first entry arrives. If no
                                // field 4 is present, the property stays null (or keeps an
                                // existing list).
                                if (PlayerInsightSegments == null) PlayerInsightSegments = new System.Collections.Generic.List<string>();
                                PlayerInsightSegments.Add(reader.ReadString());
                            }
                            else throw new ProtobufException.InvalidWireType(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited) ClientAPI = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(5, "ClientAPI");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited) {
                                if (ClientInfo == null) ClientInfo = new System.Collections.Generic.List<KeyValuePair>();
                                // A fresh pair is created and filled from the length-delimited
                                // bytes for each field-6 entry, so list items are never shared.
                                ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else throw new ProtobufException.InvalidWireType(6, "ClientInfo");
                            break;
                        // Any field number other than 1 to 6 is skipped using its wire type, so
                        // newer senders with added fields stay readable.
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }
            
            /// <summary>
            /// Mirrors Serialize field by field so the computed length matches the bytes written.
            /// Example: with GameId set, segments {"a", null, "b"} and an empty ClientInfo, the
            /// size is GetTagSize(1)+GetStringSize(GameId) plus two field-4 terms, one each for "a"
            /// and "b". ClientInfo adds nothing.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (GameId != null) size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(GameId);
                if (AccessToken != null) size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(AccessToken);
                if (PartnerId != null) size += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(PartnerId);
                // Must keep the same null and empty checks as Serialize. If they diverged, a
                // parent's length prefix would not match the bytes written.
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (string segment in PlayerInsightSegments) {
                        if (segment != null) size += ProtoSize.GetTagSize(4) + ProtoSize.GetStringSize(segment);
                    }
                }
                if (ClientAPI != null) size += ProtoSize.GetTagSize(5) + ProtoSize.GetStringSize(ClientAPI);
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (KeyValuePair pair in ClientInfo) {
                        // Nested sizes are computed under the same token, so each pair caches its
                        // own size for the later WriteMessage in Serialize.
                        if (pair != null) size += ProtoSize.GetTagSize(6) + ProtoSize.GetMessageSize(pair, sizeCacheId);
                    }
                }
                // Records the token and size together. A later call with the same token returns
                // early, even if fields changed in between.
                cachedSizeId = sizeCacheId; cachedSize = size; return size;
            }
        }
#endregion
#region FacebookOAuthConnectOutput

        /// <summary>
        /// Response body for a Facebook OAuth connect, with seven fields, including a bool sent as
        /// a varint and a nested PlayerInsightState message.
        /// </summary>
        public class FacebookOAuthConnectOutput : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            
            public string Token { get; set; }
            public string UserId { get; set; }
            /// <summary>
            /// Only written when true. A false value is omitted, and a reader that sees no field 3
            /// keeps the default false.
            /// </summary>
            public bool ShowBranding { get; set; }
            public string GameFSRedirectMap { get; set; }
            public string FacebookUserId { get; set; }
            public string PartnerId { get; set; }
            /// <summary>
            /// Nested message for field 7. When null, nothing is written for it.
            /// </summary>
            public PlayerInsightState PlayerInsightState { get; set; }
            
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (Token != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if (UserId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                // The false case is skipped, matching CalculateSize, which also counts field 3
                // only when true.
                if (ShowBranding) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if (GameFSRedirectMap != null) {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if (FacebookUserId != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(FacebookUserId);
                }
                if (PartnerId != null) {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                // The nested state is length-delimited. WriteMessage receives the token so its
                // size comes from the same CalculateSize pass.
                if (PlayerInsightState != null) {
                    writer.WriteTag(7, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
            }
            
            public void Deserialize(ProtoReader reader) {
                int fieldNumber; WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) Token = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(1, "Token");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) UserId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(2, "UserId");
                            break;
                        case 3:
                            // A bool must arrive as a varint, and a length-delimited field 3
                            // throws. The value read replaces any earlier one.
                            if (wireType == WireType.Varint) ShowBranding = reader.ReadBool();
                            else throw new ProtobufException.InvalidWireType(3, "ShowBranding");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) GameFSRedirectMap = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited) FacebookUserId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(5, "FacebookUserId");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited) PartnerId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(6, "PartnerId");
                            break;
                        case 7:
                            // A new PlayerInsightState is created for each occurrence. If field 7
                            // appears twice, the second one wins.
                            if (wireType == WireType.LengthDelimited) PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
                            else throw new ProtobufException.InvalidWireType(7, "PlayerInsightState");
                            break;
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }
            
            /// <summary>
            /// Counts the same seven fields under the same conditions as Serialize. For example,
            /// with only Token set and ShowBranding true, the size is
            /// GetTagSize(1)+GetStringSize(Token)+GetTagSize(3)+GetBoolSize(true).
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Token != null) size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Token);
                if (UserId != null) size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(UserId);
                // The field-3 term is counted only when true, in step with Serialize leaving false
                // out.
                if (ShowBranding) size += ProtoSize.GetTagSize(3) + ProtoSize.GetBoolSize(ShowBranding);
                if (GameFSRedirectMap != null) size += ProtoSize.GetTagSize(4) + ProtoSize.GetStringSize(GameFSRedirectMap);
                if (FacebookUserId != null) size += ProtoSize.GetTagSize(5) + ProtoSize.GetStringSize(FacebookUserId);
                if (PartnerId != null) size += ProtoSize.GetTagSize(6) + ProtoSize.GetStringSize(PartnerId);
                // The nested message's size is computed, and cached inside it, under this same
                // token.
                if (PlayerInsightState != null) size += ProtoSize.GetTagSize(7) + ProtoSize.GetMessageSize(PlayerInsightState, sizeCacheId);
                cachedSizeId = sizeCacheId; cachedSize = size; return size;
            }
        }
#endregion
#endregion
#region -- Abstract Callers ----------------------------------------------------------------------------------------------
#region Generic FacebookOAuthConnectBuilder

        /// <summary>
        /// Base for a Facebook OAuth connect call. It follows the same Call and CallAsync pattern
        /// as the captcha builder, with id 418 and its own parameter fields.
        /// </summary>
        public abstract class FacebookOAuthConnectBuilder<T> {
            public BackendChannel Channel;
            
            private bool inUse;
            private Callback<T> onSuccess;
            
#region -- Parameters ----------------------------------------------------------------------------------------------------
            public string GameId;
            public string AccessToken;
            public string PartnerId;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Held as a dictionary here. Converter.Convert turns it into the list of key-value
            /// messages the args message carries, on each call.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
#endregion
            
            /// <summary>
            /// Turns the decoded connect response into the subclass's result type. It is shared by
            /// the sync and async paths.
            /// </summary>
            public abstract T Convert(FacebookOAuthConnectOutput output);
            
#region -- Call ----------------------------------------------------------------------------------------------------------
            /// <summary>
            /// Builds a new args message from the current fields and sends it synchronously with id
            /// 418. The converted response is returned, and no inUse check is made.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(418, new FacebookOAuthConnectArgs {
                    GameId = GameId,
                    AccessToken = AccessToken,
                    PartnerId = PartnerId,
                    PlayerInsightSegments = PlayerInsightSegments,
                    ClientAPI = ClientAPI,
                    ClientInfo = Converter.Convert(ClientInfo)
                }));
            }
#endregion
            
#region -- Call Async ----------------------------------------------------------------------------------------------------
            /// <summary>
            /// Rejects use while a call is marked in progress. Otherwise it stores onSuccess and
            /// sends the same args as Call, with success as the handler and onError passed straight
            /// through.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // The args are built at the time of the call. Later changes to the builder's
                    // fields do not affect this request.
                    Channel.Call<FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(418, new FacebookOAuthConnectArgs {
                        GameId = GameId,
                        AccessToken = AccessToken,
                        PartnerId = PartnerId,
                        PlayerInsightSegments = PlayerInsightSegments,
                        ClientAPI = ClientAPI,
                        ClientInfo = Converter.Convert(ClientInfo),
                    }, new Callback<FacebookOAuthConnectOutput>(success), onError);
                } else {
                    // Thrown when inUse is already set. No request is sent, and neither callback
                    // runs.
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Converts the response first and invokes the stored callback only if one was given.
            /// </summary>
            private void success(FacebookOAuthConnectOutput output) {
                T obj = Convert(output);
                if (onSuccess != null) onSuccess(obj);
            }
#endregion
        }
#endregion
#endregion
#region -- Messages ------------------------------------------------------------------------------------------------------
#region SteamConnectArgs

        /// <summary>
        /// Request body for a Steam connect. It has the same shape as the Facebook args, but fields
        /// 2 and 3 carry SteamAppId and SteamSessionTicket.
        /// </summary>
        public class SteamConnectArgs : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            
            public string GameId { get; set; }
            public string SteamAppId { get; set; }
            public string SteamSessionTicket { get; set; }
            public System.Collections.Generic.List<string> PlayerInsightSegments { get; set; }
            public string ClientAPI { get; set; }
            /// <summary>
            /// Repeated field 6. Each non-null pair is written as a separate length-delimited
            /// sub-message.
            /// </summary>
            public System.Collections.Generic.List<KeyValuePair> ClientInfo { get; set; }
            
            /// <summary>
            /// Writes fields 1 to 6 in order. Null strings and null list entries are left out, and
            /// the token is passed to nested pairs so their sizes match the size pass.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (GameId != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (SteamAppId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(SteamAppId);
                }
                if (SteamSessionTicket != null) {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(SteamSessionTicket);
                }
                // An empty or null list adds nothing, and null segments inside are skipped
                // individually.
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (string segment in PlayerInsightSegments) {
                        if (segment != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteString(segment);
                        }
                    }
                }
                if (ClientAPI != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (KeyValuePair pair in ClientInfo) {
                        if (pair != null) {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            writer.WriteMessage(pair, sizeCacheId);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Decodes fields by number. Wrong wire types for known fields throw, and unknown
            /// fields are skipped. The segment and pair lists are created lazily and appended to.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int fieldNumber; WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) GameId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(1, "GameId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) SteamAppId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(2, "SteamAppId");
                            break;
                        case 3:
                            if (wireType == WireType.LengthDelimited) SteamSessionTicket = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(3, "SteamSessionTicket");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) {
                                if (PlayerInsightSegments == null) PlayerInsightSegments = new System.Collections.Generic.List<string>();
                                // Entries are appended in wire order. Existing entries from
                                // earlier use of this instance are kept.
                                PlayerInsightSegments.Add(reader.ReadString());
                            }
                            else throw new ProtobufException.InvalidWireType(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited) ClientAPI = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(5, "ClientAPI");
                            break;
                        case 6:
                            if (wireType == WireType.LengthDelimited) {
                                // Created only when the first field-6 entry is read. If none
                                // arrive, ClientInfo is left as it was.
                                if (ClientInfo == null) ClientInfo = new System.Collections.Generic.List<KeyValuePair>();
                                ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else throw new ProtobufException.InvalidWireType(6, "ClientInfo");
                            break;
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }
            
            /// <summary>
            /// Sums the same terms as Serialize, under matching null and empty checks, and caches
            /// the total against the token.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (GameId != null) size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(GameId);
                if (SteamAppId != null) size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(SteamAppId);
                if (SteamSessionTicket != null) size += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(SteamSessionTicket);
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (string segment in PlayerInsightSegments) {
                        // Null segments add nothing, matching Serialize, which does not write
                        // them.
                        if (segment != null) size += ProtoSize.GetTagSize(4) + ProtoSize.GetStringSize(segment);
                    }
                }
                if (ClientAPI != null) size += ProtoSize.GetTagSize(5) + ProtoSize.GetStringSize(ClientAPI);
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (KeyValuePair pair in ClientInfo) {
                        if (pair != null) size += ProtoSize.GetTagSize(6) + ProtoSize.GetMessageSize(pair, sizeCacheId);
                    }
                }
                // Stores the token and total. Reusing the token after a field change would return
                // this older total.
                cachedSizeId = sizeCacheId; cachedSize = size; return size;
            }
        }
#endregion
#region SteamConnectOutput

        /// <summary>
        /// Response body for a Steam connect: like the Facebook output without a FacebookUserId, so
        /// PartnerId and PlayerInsightState sit at fields 5 and 6.
        /// </summary>
        public class SteamConnectOutput : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
            
            public string Token { get; set; }
            public string UserId { get; set; }
            public bool ShowBranding { get; set; }
            public string GameFSRedirectMap { get; set; }
            public string PartnerId { get; set; }
            /// <summary>
            /// Nested message for field 6. When null, it is omitted.
            /// </summary>
            public PlayerInsightState PlayerInsightState { get; set; }
            
            /// <summary>
            /// Writes fields 1 to 6 in order. Null strings and a null nested state are left out,
            /// and ShowBranding only when true.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (Token != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if (UserId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                // False is the default, so it is not written. Readers that do not see field 3
                // leave ShowBranding false.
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
            
            /// <summary>
            /// Decodes by field number. Field 3 needs a varint, the others need length-delimited
            /// data. Anything unknown is skipped.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int fieldNumber; WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                        case 1:
                            if (wireType == WireType.LengthDelimited) Token = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(1, "Token");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited) UserId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(2, "UserId");
                            break;
                        case 3:
                            if (wireType == WireType.Varint) ShowBranding = reader.ReadBool();
                            else throw new ProtobufException.InvalidWireType(3, "ShowBranding");
                            break;
                        case 4:
                            if (wireType == WireType.LengthDelimited) GameFSRedirectMap = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            if (wireType == WireType.LengthDelimited) PartnerId = reader.ReadString();
                            else throw new ProtobufException.InvalidWireType(5, "PartnerId");
                            break;
                        case 6:
                            // Each field-6 entry replaces PlayerInsightState with a newly created
                            // and filled instance.
                            if (wireType == WireType.LengthDelimited) PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
                            else throw new ProtobufException.InvalidWireType(6, "PlayerInsightState");
                            break;
                        default: reader.Skip(fieldNumber, wireType); break;
                    }
                }
            }
            
            /// <summary>
            /// Mirrors Serialize. For example, with Token and PartnerId set and ShowBranding false,
            /// the size is
            /// GetTagSize(1)+GetStringSize(Token)+GetTagSize(5)+GetStringSize(PartnerId).
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Token != null) size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Token);
                if (UserId != null) size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(UserId);
                if (ShowBranding) size += ProtoSize.GetTagSize(3) + ProtoSize.GetBoolSize(ShowBranding);
                if (GameFSRedirectMap != null) size += ProtoSize.GetTagSize(4) + ProtoSize.GetStringSize(GameFSRedirectMap);
                if (PartnerId != null) size += ProtoSize.GetTagSize(5) + ProtoSize.GetStringSize(PartnerId);
                if (PlayerInsightState != null) size += ProtoSize.GetTagSize(6) + ProtoSize.GetMessageSize(PlayerInsightState, sizeCacheId);
                cachedSizeId = sizeCacheId; cachedSize = size; return size;
            }
        }
#endregion
#endregion
#region -- Abstract Callers ----------------------------------------------------------------------------------------------
#region Generic SteamConnectBuilder

        /// <summary>
        /// Base for a Steam connect call. It uses the same Call and CallAsync pattern, with id 421
        /// and the Steam parameter fields.
        /// </summary>
        public abstract class SteamConnectBuilder<T> {
            public BackendChannel Channel;
            
            private bool inUse;
            private Callback<T> onSuccess;
            
#region -- Parameters ----------------------------------------------------------------------------------------------------
            public string GameId;
            public string SteamAppId;
            public string SteamSessionTicket;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Turned by Converter.Convert into the list of key-value messages for the args on each
            /// call.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;
#endregion
            
            /// <summary>
            /// Turns the decoded Steam response into T, for both Call and the async success path.
            /// </summary>
            public abstract T Convert(SteamConnectOutput output);
            
#region -- Call ----------------------------------------------------------------------------------------------------------
            /// <summary>
            /// Builds fresh args from the current fields, sends them synchronously with id 421, and
            /// returns the converted response. There is no inUse check.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<SteamConnectArgs, SteamConnectOutput, PlayerIOError>(421, new SteamConnectArgs {
                    GameId = GameId,
                    SteamAppId = SteamAppId,
                    SteamSessionTicket = SteamSessionTicket,
                    PlayerInsightSegments = PlayerInsightSegments,
                    ClientAPI = ClientAPI,
                    ClientInfo = Converter.Convert(ClientInfo)
                }));
            }
#endregion
            
#region -- Call Async ----------------------------------------------------------------------------------------------------
            /// <summary>
            /// Refuses to run while inUse is set. Otherwise it marks the builder in use, stores
            /// onSuccess and sends the request with success and onError as handlers.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // The args are built here, so only field values present at this moment are
                    // sent.
                    Channel.Call<SteamConnectArgs, SteamConnectOutput, PlayerIOError>(421, new SteamConnectArgs {
                        GameId = GameId,
                        SteamAppId = SteamAppId,
                        SteamSessionTicket = SteamSessionTicket,
                        PlayerInsightSegments = PlayerInsightSegments,
                        ClientAPI = ClientAPI,
                        ClientInfo = Converter.Convert(ClientInfo),
                    }, new Callback<SteamConnectOutput>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Converts the decoded output, then passes it to onSuccess if one was supplied.
            /// </summary>
            private void success(SteamConnectOutput output) {
                T obj = Convert(output);
                if (onSuccess != null) onSuccess(obj);
            }
#endregion
        }
#endregion
#endregion
#region -- Messages ------------------------------------------------------------------------------------------------------
#region EmptyArgs

    }

    public abstract partial class BackendChannel {
        public partial class SimpleUserGetSecureLoginInfoArgs : IProtoMessage {
            /// <summary>
            /// Size-cache token and value, the same pattern the other message classes use.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            
            /// <summary>
            /// The body writes nothing, so an instance of this message encodes as zero bytes.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
            }
        }
#endregion
#endregion
    }
}
