/*
 * Defines protocol-buffer style messages and the request helpers that send them over a backend
 * channel. Each message class writes its set fields as tagged records, computes its encoded byte
 * size with a cache keyed by a caller-supplied token, and reads records back by tag while skipping
 * tags it does not know. The two generic method classes collect request values in public fields
 * and build an argument message from them. They send it through BackendChannel.Call under a
 * numeric method id (10 for the connect request, 13 for authenticate) and pass the reply to an
 * abstract Convert that a subclass supplies. CalculateSize must agree with Serialize byte for
 * byte, so a field added to one must be added to the other with the same tag, wire type and
 * omission rule.
 */
using System;
using System.Collections.Generic;
using System.Text;

#pragma warning disable 1591 // Ignore "Missing XML comment for publicly visible type or member"

using IMessage = PlayerIOClient.Internal.IProtoMessage;
using ProtocolWriter = PlayerIOClient.Internal.ProtoWriter;
using ProtocolReader = PlayerIOClient.Internal.ProtoReader;
using ProtocolSize = PlayerIOClient.Internal.ProtoSize;
using KeyValueConverter = PlayerIOClient.Internal.Converter;
namespace PlayerIOClient.Internal {
    public abstract partial class BackendChannel {
        public partial class CodeMessage : IMessage {
            /// <summary>
            /// Reads records until ReadHeader reports no more. Tag 1 fills ErrorCode and tag 2
            /// fills Message. A tag that appears twice overwrites the earlier value, so the last
            /// record wins. Any other tag is handed to Skip, so unknown records do not stop
            /// parsing.
            /// </summary>
            public void Deserialize(ProtocolReader reader) {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag) {
                        case 1:
                            if (wire == WireType.Varint) {
                                ErrorCode = reader.ReadInt32();
                            } else {
                                // A known tag with the wrong wire type is treated as malformed
                                // input and aborts parsing with an exception instead of being
                                // skipped. Fields already read before that record stay set on the
                                // instance.
                                throw new ProtobufException.InvalidWireType(1, "ErrorCode");
                            }
                            break;
                        case 2:
                            if (wire == WireType.LengthDelimited) {
                                Message = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(2, "Message");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }

            /// <summary>
            /// The size is cached per token by reference: the same sizeCacheId object returns
            /// cachedSize without walking the fields, and any other object forces a recount. A null
            /// token matches the initial null in cachedSizeId, so it returns the stored cachedSize,
            /// which is 0 until a count has been stored.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                var size = 0;
                // Default values add nothing. A message with ErrorCode 0 and a null Message
                // therefore has size 0.
                if (ErrorCode != 0) {
                    // The leading 1 is the record key. Field 1 with varint wire type encodes as (1
                    // << 3) | 0 = 8, a single byte. Every field number up to 15 keeps the key
                    // below 128 and so within one byte, which is why each field in these classes
                    // counts exactly 1 for its key.
                    size += (1) + ProtocolSize.GetInt32Size(ErrorCode);
                }
                if (Message != null) {
                    size += (1) + ProtocolSize.GetStringSize(Message);
                }
                // The token is stored together with the size, so a later call with the same token
                // returns this result even if fields have changed since.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
    }

    public abstract partial class PlayerIOChannel {

        /// <summary>
        /// Base for a connect request whose result type T the subclass chooses. Callers fill the
        /// public fields first, then call Call or CallAsync. Either one packs the fields into a
        /// PublicKeyMessage sent as method 10, and Convert turns the UserInfoMessage reply into T.
        /// </summary>
        public abstract class ConnectMethod<T> {
            /// <summary>
            /// Must be assigned before either call, because both dereference it without a check.
            /// </summary>
            public BackendChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared in this class, so an instance serves at
            /// most one asynchronous call. Call neither reads nor sets it.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Saved by CallAsync so that success can deliver the converted result when the reply
            /// arrives.
            /// </summary>
            private Callback<T> onSuccess;
            public string GameId;
            public string ConnectionId;
            public string UserId;
            public string Auth;
            public string PartnerId;
            /// <summary>
            /// Assigned to the request message as the same list reference, not a copy.
            /// </summary>
            public List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Turned into the message's key/value form by KeyValueConverter.Convert each time a
            /// request is built.
            /// </summary>
            public Dictionary<string, string> ClientInfo;

            /// <summary>
            /// Subclass hook that maps the raw reply to T. Both the blocking path and the
            /// asynchronous success path run it.
            /// </summary>
            public abstract T Convert(BackendChannel.UserInfoMessage output);

            /// <summary>
            /// Blocking path: the reply returned by Channel.Call goes straight into Convert.
            /// Nothing is caught here, so an exception from the channel call or from Convert
            /// reaches the caller.
            /// </summary>
            public T Call() {
                return Convert(this.Channel.Call<BackendChannel.PublicKeyMessage, BackendChannel.UserInfoMessage, PlayerIOError>(10, new BackendChannel.PublicKeyMessage {
                    GameId = this.GameId,
                    ConnectionId = this.ConnectionId,
                    UserId = this.UserId,
                    Auth = this.Auth,
                    PartnerId = this.PartnerId,
                    PlayerInsightSegments = this.PlayerInsightSegments,
                    ClientAPI = this.ClientAPI,
                    ClientInfo = KeyValueConverter.Convert(this.ClientInfo)
                }));
            }

            /// <summary>
            /// Asynchronous path, usable once per instance. The first call marks the instance busy,
            /// remembers onSuccess and starts the request. Any later call throws before sending
            /// anything.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!this.inUse) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // The reply is routed through success instead of straight to onSuccess, so
                    // that Convert runs first. onError is passed to the channel unchanged and
                    // never goes through Convert.
                    this.Channel.Call<BackendChannel.PublicKeyMessage, BackendChannel.UserInfoMessage, PlayerIOError>(10, new BackendChannel.PublicKeyMessage {
                    GameId = this.GameId,
                    ConnectionId = this.ConnectionId,
                    UserId = this.UserId,
                    Auth = this.Auth,
                    PartnerId = this.PartnerId,
                    PlayerInsightSegments = this.PlayerInsightSegments,
                    ClientAPI = this.ClientAPI,
                    ClientInfo = KeyValueConverter.Convert(this.ClientInfo)
                }, new Callback<BackendChannel.UserInfoMessage>(this.success), onError);
                // Returning here keeps the first call from reaching the throw below.
                return;
                }

                // Reached only when inUse was already true, that is, on every CallAsync after the
                // first on this instance.
                throw new System.Exception("Caller already in use");
            }

            /// <summary>
            /// Runs Convert even when no success callback was supplied, then invokes onSuccess only
            /// if it is non-null.
            /// </summary>
            private void success(BackendChannel.UserInfoMessage output) {
                var result = this.Convert(output);
                if (onSuccess != null)
                    onSuccess(result);
            }
        }

        /// <summary>
        /// Base for an authenticate request with a subclass-chosen result type T. It works like the
        /// connect helper above, but it sends an AuthenticateArgs as method 13 and converts an
        /// AuthenticateOutput reply.
        /// </summary>
        public abstract class AuthenticateMethod<T> {
            /// <summary>
            /// Must be set before Call or CallAsync, because both dereference it directly.
            /// </summary>
            public BackendChannel Channel;
            /// <summary>
            /// Set on the first CallAsync and not reset in this class, which limits each instance
            /// to one asynchronous request.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string GameId;
            public string ConnectionId;
            /// <summary>
            /// Converted to the ClientInfoKVPair list that AuthenticateArgs holds at tag 3 when a
            /// request is built.
            /// </summary>
            public Dictionary<string, string> AuthenticationArguments;
            public List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Converted to the ClientInfoKVPair list stored at tag 6 of the request.
            /// </summary>
            public Dictionary<string, string> ClientInfo;
            /// <summary>
            /// Passed to the request as the same list reference. Null elements in it are dropped
            /// when the request is serialized.
            /// </summary>
            public List<string> PlayCodes;

            /// <summary>
            /// Subclass hook turning the reply into T, shared by both call paths.
            /// </summary>
            public abstract T Convert(PlayerIOChannel.AuthenticateOutput output);

            /// <summary>
            /// Builds the request from the current field values and blocks on the channel.
            /// Exceptions from the call or from Convert are not caught here.
            /// </summary>
            public T Call() {
                return Convert(this.Channel.Call<PlayerIOChannel.AuthenticateArgs, PlayerIOChannel.AuthenticateOutput, PlayerIOError>(13, new PlayerIOChannel.AuthenticateArgs {
                GameId = this.GameId,
                ConnectionId = this.ConnectionId,
                AuthenticationArguments = KeyValueConverter.Convert(this.AuthenticationArguments),
                PlayerInsightSegments = this.PlayerInsightSegments,
                ClientAPI = this.ClientAPI,
                ClientInfo = KeyValueConverter.Convert(this.ClientInfo),
                PlayCodes = this.PlayCodes
            }));
            }

            /// <summary>
            /// One-shot asynchronous variant: a second CallAsync on the same instance throws
            /// instead of sending.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!this.inUse) {
                    this.inUse = true;
                    this.onSuccess = onSuccess;
                    // success is registered as the reply handler so that Convert runs before the
                    // caller's callback. onError is forwarded untouched.
                    this.Channel.Call<PlayerIOChannel.AuthenticateArgs, PlayerIOChannel.AuthenticateOutput, PlayerIOError>(13, new PlayerIOChannel.AuthenticateArgs {
                GameId = this.GameId,
                ConnectionId = this.ConnectionId,
                AuthenticationArguments = KeyValueConverter.Convert(this.AuthenticationArguments),
                PlayerInsightSegments = this.PlayerInsightSegments,
                ClientAPI = this.ClientAPI,
                ClientInfo = KeyValueConverter.Convert(this.ClientInfo),
                PlayCodes = this.PlayCodes
            }, new Callback<PlayerIOChannel.AuthenticateOutput>(this.success), onError);
                    return;
                }

                // Only reached when a previous CallAsync already marked this instance as in use.
                throw new System.Exception("Caller already in use");
            }

            /// <summary>
            /// Converts the reply first, then calls onSuccess only if one was given.
            /// </summary>
            private void success(PlayerIOChannel.AuthenticateOutput output) {
                var result = this.Convert(output);
                if (onSuccess != null)
                    onSuccess(result);
            }
        }

        /// <summary>
        /// Reply message for method 13, with thirteen fields at tags 1 to 13. cachedSizeId and
        /// cachedSize hold the last CalculateSize result, and every property simply wraps its
        /// backing field.
        /// </summary>
        public class AuthenticateOutput : IMessage {
            /// <summary>
            /// The token object whose size count is stored in cachedSize. CalculateSize compares it
            /// by reference.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string token;
            private string userId;
            private bool showBranding;
            private string gameFSRedirectMap;
            private BackendChannel.PlayerInsightState playerInsightState;
            /// <summary>
            /// Repeated field at tag 6. After Deserialize it stays null, not empty, when no tag 6
            /// record was read.
            /// </summary>
            private List<PlayerIOChannel.AuthenticateStartDialog> startDialogs;
            private bool isSocialNetworkUser;
            private List<string> newPlayCodes;
            private string notificationClickPayload;
            private bool isInstalledByYahoo;
            private List<string> deprecated1;
            /// <summary>
            /// Stored as an enum and written on the wire as a varint int32 at tag 12.
            /// </summary>
            private PlayerIOChannel.HttpsSetting apiSecurity;
            private List<string> apiServerHosts;
            public string Token { get { return this.token; } set { this.token = value; } }
            public string UserId { get { return this.userId; } set { this.userId = value; } }
            public bool ShowBranding { get { return this.showBranding; } set { this.showBranding = value; } }
            public string GameFSRedirectMap { get { return this.gameFSRedirectMap; } set { this.gameFSRedirectMap = value; } }
            public BackendChannel.PlayerInsightState PlayerInsightState { get { return this.playerInsightState; } set { this.playerInsightState = value; } }
            public List<PlayerIOChannel.AuthenticateStartDialog> StartDialogs { get { return this.startDialogs; } set { this.startDialogs = value; } }
            public bool IsSocialNetworkUser { get { return this.isSocialNetworkUser; } set { this.isSocialNetworkUser = value; } }
            public List<string> NewPlayCodes { get { return this.newPlayCodes; } set { this.newPlayCodes = value; } }
            public string NotificationClickPayload { get { return this.notificationClickPayload; } set { this.notificationClickPayload = value; } }
            public bool IsInstalledByYahoo { get { return this.isInstalledByYahoo; } set { this.isInstalledByYahoo = value; } }
            public List<string> Deprecated1 { get { return this.deprecated1; } set { this.deprecated1 = value; } }
            public PlayerIOChannel.HttpsSetting ApiSecurity { get { return this.apiSecurity; } set { this.apiSecurity = value; } }
            public List<string> ApiServerHosts { get { return this.apiServerHosts; } set { this.apiServerHosts = value; } }

            /// <summary>
            /// Writes fields in ascending tag order and omits null strings, false bools, an
            /// ApiSecurity of 0, and null or empty lists, plus any null element inside a list.
            /// sizeCacheId is passed to the nested WriteMessage calls, the same token CalculateSize
            /// uses, so the two should be called with one token per pass.
            /// </summary>
            public void Serialize(ProtocolWriter writer, object sizeCacheId) {
                if (Token != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.Token);
                }
                if (UserId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.UserId);
                }
                // A false bool is not written. A reader that finds no tag 3 leaves ShowBranding at
                // its default false, so the value still survives a round trip.
                if (ShowBranding != false) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(this.ShowBranding);
                }
                if (GameFSRedirectMap != null) {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(this.GameFSRedirectMap);
                }
                // Nested messages are written as length-delimited records at tag 5, one record for
                // the whole PlayerInsightState.
                if (PlayerInsightState != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
                // Each list element becomes its own tag 6 record. For example, StartDialogs
                // holding [a, null, b] writes two records, and reading them back yields a list of
                // two.
                if ((StartDialogs != null) && (StartDialogs.Count > 0)) {
                    foreach (var element in this.StartDialogs) {
                        if (element != null) {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                if (IsSocialNetworkUser != false) {
                    writer.WriteTag(7, WireType.Varint);
                    writer.WriteBool(this.IsSocialNetworkUser);
                }
                // Strings at tag 8 are written one record per element. An empty string is written,
                // since only null elements are skipped.
                if ((NewPlayCodes != null) && (NewPlayCodes.Count > 0)) {
                    foreach (var element in this.NewPlayCodes) {
                        if (element != null) {
                            writer.WriteTag(8, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
                if (NotificationClickPayload != null) {
                    writer.WriteTag(9, WireType.LengthDelimited);
                    writer.WriteString(this.NotificationClickPayload);
                }
                if (IsInstalledByYahoo != false) {
                    writer.WriteTag(10, WireType.Varint);
                    writer.WriteBool(this.IsInstalledByYahoo);
                }
                // Tag 11 follows the same per-element rule as the other string lists.
                if ((Deprecated1 != null) && (Deprecated1.Count > 0)) {
                    foreach (var element in this.Deprecated1) {
                        if (element != null) {
                            writer.WriteTag(11, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
                // ApiSecurity is compared as its underlying int, so whichever HttpsSetting member
                // has value 0 is never written and reads back as 0 by default.
                if ((int)ApiSecurity != 0) {
                    writer.WriteTag(12, WireType.Varint);
                    writer.WriteInt32((int)ApiSecurity);
                }
                // Tag 13 is the last field. Its key (13 << 3) | 2 = 106 still fits in one byte.
                if ((ApiServerHosts != null) && (ApiServerHosts.Count > 0)) {
                    foreach (var element in this.ApiServerHosts) {
                        if (element != null) {
                            writer.WriteTag(13, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
            }

            /// <summary>
            /// Reads records until the reader is exhausted. Scalar tags overwrite, repeated tags
            /// append, unknown tags are skipped, and a wrong wire type on a known tag throws. Lists
            /// already present on the instance are not cleared, so deserializing into a used
            /// instance appends to them.
            /// </summary>
            public void Deserialize(ProtocolReader reader) {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag) {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                Token = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "Token");
                            }
                            break;
                        case 2:
                            if (wire == WireType.LengthDelimited) {
                                UserId = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(2, "UserId");
                            }
                            break;
                        case 3:
                            if (wire == WireType.Varint) {
                                ShowBranding = reader.ReadBool();
                            } else {
                                throw new ProtobufException.InvalidWireType(3, "ShowBranding");
                            }
                            break;
                        case 4:
                            if (wire == WireType.LengthDelimited) {
                                GameFSRedirectMap = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(4, "GameFSRedirectMap");
                            }
                            break;
                        case 5:
                            if (wire == WireType.LengthDelimited) {
                                // A fresh PlayerInsightState is read for each tag 5 record. A
                                // second record replaces the first rather than merging into it.
                                PlayerInsightState = reader.ReadMessage<BackendChannel.PlayerInsightState>(new BackendChannel.PlayerInsightState());
                            } else {
                                throw new ProtobufException.InvalidWireType(5, "PlayerInsightState");
                            }
                            break;
                        case 6:
                            if (wire == WireType.LengthDelimited) {
                                // The list is created on the first tag 6 record only, so a message
                                // without any StartDialogs leaves the property null.
                                if (StartDialogs == null) {
                                    StartDialogs = new List<PlayerIOChannel.AuthenticateStartDialog>();
                                }
                                // Each record is parsed into its own new AuthenticateStartDialog
                                // and appended in wire order.
                                StartDialogs.Add(reader.ReadMessage<PlayerIOChannel.AuthenticateStartDialog>(new PlayerIOChannel.AuthenticateStartDialog()));
                            } else {
                                throw new ProtobufException.InvalidWireType(6, "StartDialogs");
                            }
                            break;
                        case 7:
                            if (wire == WireType.Varint) {
                                IsSocialNetworkUser = reader.ReadBool();
                            } else {
                                throw new ProtobufException.InvalidWireType(7, "IsSocialNetworkUser");
                            }
                            break;
                        case 8:
                            if (wire == WireType.LengthDelimited) {
                                // The tag 8 list is created lazily, like the other repeated
                                // fields.
                                if (NewPlayCodes == null) {
                                    NewPlayCodes = new List<string>();
                                }
                                NewPlayCodes.Add(reader.ReadString());
                            } else {
                                throw new ProtobufException.InvalidWireType(8, "NewPlayCodes");
                            }
                            break;
                        case 9:
                            if (wire == WireType.LengthDelimited) {
                                NotificationClickPayload = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(9, "NotificationClickPayload");
                            }
                            break;
                        case 10:
                            if (wire == WireType.Varint) {
                                IsInstalledByYahoo = reader.ReadBool();
                            } else {
                                throw new ProtobufException.InvalidWireType(10, "IsInstalledByYahoo");
                            }
                            break;
                        case 11:
                            if (wire == WireType.LengthDelimited) {
                                if (Deprecated1 == null) {
                                    Deprecated1 = new List<string>();
                                }
                                Deprecated1.Add(reader.ReadString());
                            } else {
                                throw new ProtobufException.InvalidWireType(11, "Deprecated1");
                            }
                            break;
                        case 12:
                            if (wire == WireType.Varint) {
                                // The int is cast to HttpsSetting without validation, so values
                                // that name no enum member are kept as they are.
                                ApiSecurity = (PlayerIOChannel.HttpsSetting)reader.ReadInt32();
                            } else {
                                throw new ProtobufException.InvalidWireType(12, "ApiSecurity");
                            }
                            break;
                        case 13:
                            if (wire == WireType.LengthDelimited) {
                                if (ApiServerHosts == null) {
                                    ApiServerHosts = new List<string>();
                                }
                                ApiServerHosts.Add(reader.ReadString());
                            } else {
                                throw new ProtobufException.InvalidWireType(13, "ApiServerHosts");
                            }
                            break;
                        default:
                            // Unknown tags are skipped with their wire type, so extra records in
                            // the reply do not fail parsing.
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }

            /// <summary>
            /// The byte count Serialize would produce, cached per sizeCacheId token. It walks the
            /// same fields in the same order with the same omission rules.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                var size = 0;
                if (Token != null) {
                    size += (1) + ProtocolSize.GetStringSize(Token);
                }
                if (UserId != null) {
                    size += (1) + ProtocolSize.GetStringSize(UserId);
                }
                if (ShowBranding != false) {
                    // A true bool costs two bytes: one key byte and a one-byte varint. For
                    // example, a reply with only Token set and ShowBranding true is 1 +
                    // GetStringSize(Token) + 2.
                    size += (1) + 1;
                }
                if (GameFSRedirectMap != null) {
                    size += (1) + ProtocolSize.GetStringSize(GameFSRedirectMap);
                }
                if (PlayerInsightState != null) {
                    // The nested size comes from GetMessageSize with the same token, so a nested
                    // message counted once in a pass is not recounted.
                    size += (1) + ProtocolSize.GetMessageSize(PlayerInsightState, sizeCacheId);
                }
                // Counted per non-null element, mirroring Serialize's per-element records. Null
                // elements add nothing.
                if ((StartDialogs != null) && (StartDialogs.Count > 0)) {
                    foreach (var element in StartDialogs) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (IsSocialNetworkUser != false) {
                    size += (1) + 1;
                }
                if ((NewPlayCodes != null) && (NewPlayCodes.Count > 0)) {
                    foreach (var element in NewPlayCodes) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetStringSize(element);
                        }
                    }
                }
                if (NotificationClickPayload != null) {
                    size += (1) + ProtocolSize.GetStringSize(NotificationClickPayload);
                }
                if (IsInstalledByYahoo != false) {
                    size += (1) + 1;
                }
                if ((Deprecated1 != null) && (Deprecated1.Count > 0)) {
                    foreach (var element in Deprecated1) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetStringSize(element);
                        }
                    }
                }
                if ((int)ApiSecurity != 0) {
                    // The enum is sized as an int32 varint through its underlying value.
                    size += (1) + ProtocolSize.GetInt32Size((int)ApiSecurity);
                }
                if ((ApiServerHosts != null) && (ApiServerHosts.Count > 0)) {
                    foreach (var element in ApiServerHosts) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetStringSize(element);
                        }
                    }
                }
                // The cache is updated only after the whole count, so an exception part way
                // through leaves the previous cached value.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Nested message used in the reply's tag 6 list: a Name string at tag 1 and a repeated
        /// ClientInfoKVPair list at tag 2. It keeps its own size cache like the other messages.
        /// </summary>
        public class AuthenticateStartDialog : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string name;
            private List<BackendChannel.ClientInfoKVPair> arguments;
            public string Name { get { return this.name; } set { this.name = value; } }
            public List<BackendChannel.ClientInfoKVPair> Arguments { get { return this.arguments; } set { this.arguments = value; } }

            /// <summary>
            /// Writes Name if non-null, then one tag 2 record for each non-null argument. A null or
            /// empty Arguments list writes nothing for tag 2.
            /// </summary>
            public void Serialize(ProtocolWriter writer, object sizeCacheId) {
                if (Name != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.Name);
                }
                if ((Arguments != null) && (Arguments.Count > 0)) {
                    foreach (var element in this.Arguments) {
                        if (element != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Tag 1 overwrites Name, and each tag 2 record appends a freshly parsed pair. Unknown
            /// tags are skipped, and a wrong wire type throws.
            /// </summary>
            public void Deserialize(ProtocolReader reader) {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag) {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                Name = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "Name");
                            }
                            break;
                        case 2:
                            if (wire == WireType.LengthDelimited) {
                                // Created only when the first tag 2 record arrives, so a dialog
                                // without arguments keeps Arguments null.
                                if (Arguments == null) {
                                    Arguments = new List<BackendChannel.ClientInfoKVPair>();
                                }
                                Arguments.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                            } else {
                                throw new ProtobufException.InvalidWireType(2, "Arguments");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }

            /// <summary>
            /// Adds one key byte plus the nested size for each non-null argument, using the same
            /// token, and stores the result for that token.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                var size = 0;
                if (Name != null) {
                    size += (1) + ProtocolSize.GetStringSize(Name);
                }
                if ((Arguments != null) && (Arguments.Count > 0)) {
                    foreach (var element in Arguments) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Request message for method 13, with seven fields at tags 1 to 7. AuthenticateMethod
        /// fills it from its public fields and dictionaries.
        /// </summary>
        public class AuthenticateArgs : IMessage {
            /// <summary>
            /// Size-cache pair compared and updated by CalculateSize.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string _gameId;
            private string connectionId;
            /// <summary>
            /// Tag 3 in the encoding, filled from a dictionary by KeyValueConverter.Convert.
            /// </summary>
            private List<BackendChannel.ClientInfoKVPair> authenticationArguments;
            private List<string> playerInsightSegments;
            private string clientAPI;
            private List<BackendChannel.ClientInfoKVPair> clientInfo;
            private List<string> playCodes;
            public string GameId { get { return this._gameId; } set { this._gameId = value; } }
            public string ConnectionId { get { return this.connectionId; } set { this.connectionId = value; } }
            public List<BackendChannel.ClientInfoKVPair> AuthenticationArguments { get { return this.authenticationArguments; } set { this.authenticationArguments = value; } }
            public List<string> PlayerInsightSegments { get { return this.playerInsightSegments; } set { this.playerInsightSegments = value; } }
            public string ClientAPI { get { return this.clientAPI; } set { this.clientAPI = value; } }
            public List<BackendChannel.ClientInfoKVPair> ClientInfo { get { return this.clientInfo; } set { this.clientInfo = value; } }
            public List<string> PlayCodes { get { return this.playCodes; } set { this.playCodes = value; } }

            /// <summary>
            /// Writes tags 1 to 7 in order. Null strings, null or empty lists and null list
            /// elements are omitted, and the token is passed to the nested pair messages.
            /// </summary>
            public void Serialize(ProtocolWriter writer, object sizeCacheId) {
                if (GameId != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.GameId);
                }
                if (ConnectionId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(this.ConnectionId);
                }
                // Each non-null key/value pair is its own length-delimited record at tag 3.
                if ((AuthenticationArguments != null) && (AuthenticationArguments.Count > 0)) {
                    foreach (var element in this.AuthenticationArguments) {
                        if (element != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                // Each non-null segment string is a separate tag 4 record.
                if ((PlayerInsightSegments != null) && (PlayerInsightSegments.Count > 0)) {
                    foreach (var element in this.PlayerInsightSegments) {
                        if (element != null) {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
                if (ClientAPI != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(this.ClientAPI);
                }
                // Client info pairs go out as separate tag 6 records in list order.
                if ((ClientInfo != null) && (ClientInfo.Count > 0)) {
                    foreach (var element in this.ClientInfo) {
                        if (element != null) {
                            writer.WriteTag(6, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                // Play codes become repeated tag 7 strings. Null elements are skipped.
                if ((PlayCodes != null) && (PlayCodes.Count > 0)) {
                    foreach (var element in this.PlayCodes) {
                        if (element != null) {
                            writer.WriteTag(7, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
            }

            /// <summary>
            /// Mirrors Serialize: scalars overwrite, repeated fields append to lists created on
            /// first use, and unknown tags are skipped. A wrong wire type on tags 1 to 7 throws.
            /// </summary>
            public void Deserialize(ProtocolReader reader) {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag) {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                GameId = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "GameId");
                            }
                            break;
                        case 2:
                            if (wire == WireType.LengthDelimited) {
                                ConnectionId = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(2, "ConnectionId");
                            }
                            break;
                        case 3:
                            if (wire == WireType.LengthDelimited) {
                                // Lazily created, so absent pairs leave AuthenticationArguments
                                // null after parsing.
                                if (AuthenticationArguments == null) {
                                    AuthenticationArguments = new List<BackendChannel.ClientInfoKVPair>();
                                }
                                AuthenticationArguments.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                            } else {
                                throw new ProtobufException.InvalidWireType(3, "AuthenticationArguments");
                            }
                            break;
                        case 4:
                            if (wire == WireType.LengthDelimited) {
                                // Created on the first tag 4 record. Later records append in wire
                                // order.
                                if (PlayerInsightSegments == null) {
                                    PlayerInsightSegments = new List<string>();
                                }
                                PlayerInsightSegments.Add(reader.ReadString());
                            } else {
                                throw new ProtobufException.InvalidWireType(4, "PlayerInsightSegments");
                            }
                            break;
                        case 5:
                            if (wire == WireType.LengthDelimited) {
                                ClientAPI = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(5, "ClientAPI");
                            }
                            break;
                        case 6:
                            if (wire == WireType.LengthDelimited) {
                                // Tag 6 pairs are parsed into new ClientInfoKVPair instances and
                                // appended.
                                if (ClientInfo == null) {
                                    ClientInfo = new List<BackendChannel.ClientInfoKVPair>();
                                }
                                ClientInfo.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                            } else {
                                throw new ProtobufException.InvalidWireType(6, "ClientInfo");
                            }
                            break;
                        case 7:
                            if (wire == WireType.LengthDelimited) {
                                // Created on the first tag 7 record.
                                if (PlayCodes == null) {
                                    PlayCodes = new List<string>();
                                }
                                PlayCodes.Add(reader.ReadString());
                            } else {
                                throw new ProtobufException.InvalidWireType(7, "PlayCodes");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }

            /// <summary>
            /// Sums one key byte plus the payload size for each written field and element, matching
            /// Serialize's omissions. The total is cached under sizeCacheId by reference.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                var size = 0;
                if (GameId != null) {
                    size += (1) + ProtocolSize.GetStringSize(GameId);
                }
                if (ConnectionId != null) {
                    size += (1) + ProtocolSize.GetStringSize(ConnectionId);
                }
                // Nested pairs are sized with the same token, so their own caches serve later
                // calls in the same pass.
                if ((AuthenticationArguments != null) && (AuthenticationArguments.Count > 0)) {
                    foreach (var element in AuthenticationArguments) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if ((PlayerInsightSegments != null) && (PlayerInsightSegments.Count > 0)) {
                    foreach (var element in PlayerInsightSegments) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetStringSize(element);
                        }
                    }
                }
                if (ClientAPI != null) {
                    size += (1) + ProtocolSize.GetStringSize(ClientAPI);
                }
                if ((ClientInfo != null) && (ClientInfo.Count > 0)) {
                    foreach (var element in ClientInfo) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if ((PlayCodes != null) && (PlayCodes.Count > 0)) {
                    foreach (var element in PlayCodes) {
                        if (element != null) {
                            size += (1) + ProtocolSize.GetStringSize(element);
                        }
                    }
                }
                // The token and total are stored together, so a repeat call with this token skips
                // the walk.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

    }

    public abstract partial class RPC {
        public partial class CallRoomFunctionMessage : IMessage {
            /// <summary>
            /// Backing fields for the room request properties below. RoomData holds its entries in
            /// the same ClientInfoKVPair list form used by the authenticate messages.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string roomId;
            private string roomType;
            private bool visible;
            private List<BackendChannel.ClientInfoKVPair> roomData;
            private bool isDevRoom;
            public string RoomId { get { return this.roomId; } set { this.roomId = value; } }
            public string RoomType { get { return this.roomType; } set { this.roomType = value; } }
            /// <summary>
            /// Plain bool, false by default.
            /// </summary>
            public bool Visible { get { return this.visible; } set { this.visible = value; } }
            /// <summary>
            /// The list reference is stored as given, with no copy made.
            /// </summary>
            public List<BackendChannel.ClientInfoKVPair> RoomData { get { return this.roomData; } set { this.roomData = value; } }
            /// <summary>
            /// Plain bool, false by default, wrapped by IsDevRoom.
            /// </summary>
            public bool IsDevRoom { get { return this.isDevRoom; } set { this.isDevRoom = value; } }
        }
    }
}
