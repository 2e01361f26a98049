/*
 * Defines protocol-buffer message classes and caller classes for backend calls that send events,
 * add to or clear a pay vault, make an empty call and look up leaderboard scores. Each message
 * implements IProtoMessage with three cooperating methods. CalculateSize totals the encoded
 * length, Serialize writes the same fields in the same order under the same null and zero checks,
 * and Deserialize reads fields by number and skips unknown ones. Each caller copies its public
 * fields into a new request, passes it with a fixed number to BackendChannel.Call, and either
 * returns the response directly or routes it to a success callback. Sizes are memoised per
 * sizeCacheId object, so after any field changes, a new id object is needed to get a fresh count.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
    public abstract partial class BackendChannel {

        public partial class SendEventRequest : IProtoMessage {

            /// <summary>
            /// Writes each non-null Event as its own field-1 length-delimited entry, the standard
            /// protobuf encoding of a repeated message. Null entries are skipped here and in
            /// CalculateSize alike, so the bytes written match the computed size. A null or empty
            /// list writes nothing, and on a fresh instance that reads back as a null Events rather
            /// than an empty list.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (Events != null && Events.Count > 0) {
                    foreach (PlayerIOServer.Event o in Events) {
                        if (o != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            // The nested Event gets the same sizeCacheId that CalculateSize used
                            // for this pass.
                            writer.WriteMessage(o, sizeCacheId);
                        }
                    }
                }
            }

            /// <summary>
            /// Reads headers until ReadHeader returns false. Each field-1 entry appends one Event,
            /// so entries accumulate onto any list already present rather than replacing it. Field
            /// 1 with any wire type other than LengthDelimited throws InvalidWireType, and other
            /// field numbers are skipped so unknown fields don't stop parsing.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //Events
                            if (wireType == WireType.LengthDelimited) {
                                if (this.Events == null) {
                                    // The list is created only on the first entry, so a payload
                                    // with no field 1 leaves Events null.
                                    this.Events = new List<PlayerIOServer.Event>();
                                }
                                // A new Event is filled for each entry, so two entries never share
                                // one object.
                                this.Events.Add(reader.ReadMessage<PlayerIOServer.Event>(new PlayerIOServer.Event()));
                            } else { throw new ProtobufException.InvalidWireType(1, "Events"); }
                            break;
                        // Unknown fields are consumed by Skip, which keeps the reader aligned on
                        // the next header.
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                // Returns the stored size when called again with the same sizeCacheId object; the
                // comparison is by reference because both sides are typed object. Reusing an id
                // after changing Events returns the old total, while a new id object forces a
                // recount.
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (Events != null && Events.Count > 0) {
                    foreach (PlayerIOServer.Event o in Events) {
                        if (o != null) {
                            // Each non-null element adds one field-1 tag term plus its nested
                            // message size. Three non-null Events and one null therefore give
                            // three tag-plus-message terms.
                            size += ProtoSize.GetTagSize(1);
                            size += ProtoSize.GetMessageSize(o, sizeCacheId);
                        }
                    }
                }
                // The id and the size are stored together after the loop, so the cached pair
                // always describes one completed count.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }

    public abstract partial class PlayerIOServer {
        
        /// <summary>
        /// Represents one event entry, with a string Type in field 1 and an int Value in field 2. A
        /// null Type or a Value of 0 is neither sized nor written. Deserialize leaves a property
        /// untouched when its field is absent, so a fresh instance reads those back as null and 0.
        /// </summary>
        public class Event : IProtoMessage {
            /// <summary>
            /// cachedSizeId and cachedSize memoise CalculateSize for one sizeCacheId object. They
            /// start as null and 0, so a first call with a null id matches and returns 0 without
            /// counting.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
    
            public string Type { set; get; }
    
            public int Value { set; get; }

            /// <summary>
            /// Field order here, 1 then 2, matches CalculateSize. For example, Type null with Value
            /// 5 writes only the field-2 tag and the varint 5.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (Type != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Type);
                }
                // Zero is the protobuf default for int32, so leaving it out loses nothing:
                // Deserialize on a fresh Event leaves Value at 0.
                if (Value != 0) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(Value);
                }
            }

            /// <summary>
            /// A field that appears twice is assigned twice, so the last value wins. A wrong wire
            /// type on field 1 or 2 throws; the exception label for field 1 is the text EventType.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //Type
                            if (wireType == WireType.LengthDelimited) {
                                Type = reader.ReadString();
                            } else { throw new ProtobufException.InvalidWireType(1, "EventType"); }
                            break;
                        case 2: //Value
                            if (wireType == WireType.Varint) {
                                Value = reader.ReadInt32();
                            } else { throw new ProtobufException.InvalidWireType(2, "Value"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Mirrors Serialize term for term. Type null with Value 0 gives size 0. An
            /// empty-string Type still adds its tag and string-size terms, because only null is
            /// skipped.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (Type != null) {
                    size += ProtoSize.GetTagSize(1);
                    size += ProtoSize.GetStringSize(Type);
                }
                if (Value != 0) {
                    size += ProtoSize.GetTagSize(2);
                    size += ProtoSize.GetInt32Size(Value);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Has no fields. Serialize writes nothing, CalculateSize always stores and returns 0, and
        /// Deserialize discards every field it meets, so any payload that reads cleanly parses into
        /// an empty object.
        /// </summary>
        public class SendEventResponse : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
        
            public void Serialize(ProtoWriter writer, object sizeCacheId) {}

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        default: reader.Skip(field, wireType);break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Sends the Events list through Channel with the number 311 on both the direct and the
        /// callback path. Channel must be assigned before either call, since both dereference it.
        /// </summary>
        public class SendEventCaller {
            public BackendChannel Channel;
            private bool inUse;
            private Callback onSuccess;

            public List<Event> Events;
            
            public void Call() {
                // Uses the Channel.Call overload without callbacks and ignores its return value.
                // This path neither checks nor sets inUse.
                Channel.Call<BackendChannel.SendEventRequest, PlayerIOServer.SendEventResponse, PlayerIOError>(311, new BackendChannel.SendEventRequest() {Events = Events});
            }
            /// <summary>
            /// inUse is set here and never cleared in this class, so a second CallAsync on the same
            /// instance throws "Caller already in use" even after the first has finished; use one
            /// caller per asynchronous send. onError goes straight to Channel.Call, while success
            /// is wrapped.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    // The flag is set before Channel.Call, so a CallAsync made from inside one of
                    // its own callbacks also throws.
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<BackendChannel.SendEventRequest,
                    PlayerIOServer.SendEventResponse, PlayerIOError>(311, new BackendChannel.SendEventRequest() {Events = Events}, success, onError);
                } else { throw new Exception("Caller already in use"); }
            }
            
            /// <summary>
            /// Adapts the typed response to the argument-less Callback by dropping the response. A
            /// null onSuccess makes this a no-op.
            /// </summary>
            private void success(PlayerIOServer.SendEventResponse output) {
                if (onSuccess != null) {
                    onSuccess();
                }
            }
        }
        
        /// <summary>
        /// Carries a Currency string in field 1 and an int Amount in field 2, using the same
        /// default-skipping as Event, so Currency null or Amount 0 is left out. Amount goes out as
        /// a varint through WriteInt32, and nothing here checks its sign, so a negative amount is
        /// sent as given.
        /// </summary>
        public class AddPayVaultCurrencyRequest : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public string Currency { set; get; }
    
            public int Amount { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (Currency != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Currency);
                }
                if (Amount != 0) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(Amount);
                }
            }

            /// <summary>
            /// For each field the last value read wins, and absent fields keep whatever the
            /// instance already held.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //Currency
                            if (wireType == WireType.LengthDelimited) {
                                Currency = reader.ReadString();
                            } else { throw new ProtobufException.InvalidWireType(1, "Currency"); }
                            break;
                        case 2: //Amount
                            if (wireType == WireType.Varint) {
                                Amount = reader.ReadInt32();
                            } else { throw new ProtobufException.InvalidWireType(2, "Amount"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            /// <summary>
            /// With Currency set and Amount 0, only the field-1 terms are counted. The result is
            /// cached against sizeCacheId like every message here.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (Currency != null) {
                    size += ProtoSize.GetTagSize(1);
                    size += ProtoSize.GetStringSize(Currency);
                }
                if (Amount != 0) {
                    size += ProtoSize.GetTagSize(2);
                    size += ProtoSize.GetInt32Size(Amount);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Has the same empty shape as SendEventResponse; AddPayVaultCurrencyCaller below never
        /// reads it.
        /// </summary>
        public class AddPayVaultCurrencyResponse : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
        
            public void Serialize(ProtoWriter writer, object sizeCacheId) {}

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        default: reader.Skip(field, wireType);break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Copies Currency and Amount into a new request at the moment Call or CallAsync runs, so
        /// changing these fields later does not alter a request already built. Both paths use the
        /// number 314.
        /// </summary>
        public class AddPayVaultCurrencyCaller {
            public BackendChannel Channel;
            private bool inUse;
            private Callback onSuccess;

            public string Currency;
            public int Amount;
            
            public void Call() {
                Channel.Call<PlayerIOServer.AddPayVaultCurrencyRequest, PlayerIOServer.AddPayVaultCurrencyResponse, PlayerIOError>(314, new PlayerIOServer.AddPayVaultCurrencyRequest() {Currency = Currency,Amount = Amount});
            }
            /// <summary>
            /// Follows the same single-use rule as the other callers: the first CallAsync sets
            /// inUse, and any later one throws.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIOServer.AddPayVaultCurrencyRequest,
                    PlayerIOServer.AddPayVaultCurrencyResponse, PlayerIOError>(314, new PlayerIOServer.AddPayVaultCurrencyRequest() {Currency = Currency,Amount = Amount}, success, onError);
                } else { throw new Exception("Caller already in use"); }
            }
            
            /// <summary>
            /// Drops the empty response, so only the fact of success reaches onSuccess.
            /// </summary>
            private void success(PlayerIOServer.AddPayVaultCurrencyResponse output) {
                if (onSuccess != null) {
                    onSuccess();
                }
            }
        }
        
        /// <summary>
        /// Has no fields, so it always encodes to zero bytes: CalculateSize returns 0 and Serialize
        /// writes nothing.
        /// </summary>
        public class ClearPayVaultRequest : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
        
            public void Serialize(ProtoWriter writer, object sizeCacheId) {}

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        default: reader.Skip(field, wireType);break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Empty response whose Deserialize skips every field, so fields it does not know cause no
        /// error.
        /// </summary>
        public class ClearPayVaultResponse : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
        
            public void Serialize(ProtoWriter writer, object sizeCacheId) {}

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        default: reader.Skip(field, wireType);break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Has no input fields; each call builds a new empty ClearPayVaultRequest and passes 317.
        /// Channel must be assigned first.
        /// </summary>
        public class ClearPayVaultCaller {
            public BackendChannel Channel;
            private bool inUse;
            private Callback onSuccess;

            
            public void Call() {
                Channel.Call<PlayerIOServer.ClearPayVaultRequest, PlayerIOServer.ClearPayVaultResponse, PlayerIOError>(317, new PlayerIOServer.ClearPayVaultRequest());
            }
            /// <summary>
            /// Same single-use guard as the other callers; the response is discarded in success.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIOServer.ClearPayVaultRequest,
                    PlayerIOServer.ClearPayVaultResponse, PlayerIOError>(317, new PlayerIOServer.ClearPayVaultRequest(), success, onError);
                } else { throw new Exception("Caller already in use"); }
            }
            
            private void success(PlayerIOServer.ClearPayVaultResponse output) {
                if (onSuccess != null) {
                    onSuccess();
                }
            }
        }

        /// <summary>
        /// Fieldless request with a size of 0 and no output, used by EmptyCallCaller.
        /// </summary>
        public class EmptyCallRequest : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
        
            public void Serialize(ProtoWriter writer, object sizeCacheId) {}

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        default: reader.Skip(field, wireType);break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Fieldless response; any incoming fields are skipped.
        /// </summary>
        public class EmptyCallResponse : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
        
            public void Serialize(ProtoWriter writer, object sizeCacheId) {}

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        default: reader.Skip(field, wireType);break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Sends an EmptyCallRequest with 320 on both paths. As with every caller here, CallAsync
        /// works once per instance and Call ignores inUse.
        /// </summary>
        public class EmptyCallCaller {
            public BackendChannel Channel;
            private bool inUse;
            private Callback onSuccess;

            public void Call() {
                Channel.Call<PlayerIOServer.EmptyCallRequest, PlayerIOServer.EmptyCallResponse, PlayerIOError>(320, new PlayerIOServer.EmptyCallRequest());
            }
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIOServer.EmptyCallRequest,
                    PlayerIOServer.EmptyCallResponse, PlayerIOError>(320, new PlayerIOServer.EmptyCallRequest(), success, onError);
                } else { throw new Exception("Caller already in use"); }
            }
            
            private void success(PlayerIOServer.EmptyCallResponse output) {
                if (onSuccess != null) {
                    onSuccess();
                }
            }
        }
        
        /// <summary>
        /// Sends UserIds as repeated field 1, with one length-delimited string per non-null id. A
        /// null id is skipped in both Serialize and CalculateSize, so the list ["a", null, "b"]
        /// encodes two entries and reads back as a two-element list. An empty list and a null list
        /// both encode to nothing.
        /// </summary>
        public class LeaderboardGetByUsersRequest : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public List<string> UserIds { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (string o in UserIds) {
                        if (o != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(o);
                        }
                    }
                }
            }

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //UserIds
                            if (wireType == WireType.LengthDelimited) {
                                // Created on first use, so a payload without field 1 leaves
                                // UserIds null rather than empty.
                                if (this.UserIds == null) {
                                    this.UserIds = new List<string>();
                                }
                                this.UserIds.Add(reader.ReadString());
                            } else { throw new ProtobufException.InvalidWireType(1, "UserIds"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            /// <summary>
            /// Two non-null ids give two tag terms plus two string-size terms.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (string o in UserIds) {
                        if (o != null) {
                            size += ProtoSize.GetTagSize(1);
                            size += ProtoSize.GetStringSize(o);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Holds LeaderboardOneScore messages in repeated field 1. Serialize emits them in list
        /// order, and Deserialize appends them in the order read, so the order is preserved both
        /// ways.
        /// </summary>
        public class LeaderboardGetByUsersResponse : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public List<LeaderboardOneScore> OneScores { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (OneScores != null && OneScores.Count > 0) {
                    foreach (LeaderboardOneScore o in OneScores) {
                        if (o != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(o, sizeCacheId);
                        }
                    }
                }
            }

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //OneScores
                            if (wireType == WireType.LengthDelimited) {
                                if (this.OneScores == null) {
                                    this.OneScores = new List<LeaderboardOneScore>();
                                }
                                // Each entry gets its own new LeaderboardOneScore, and entries are
                                // appended onto any existing list.
                                this.OneScores.Add(reader.ReadMessage<LeaderboardOneScore>(new LeaderboardOneScore()));
                            } else { throw new ProtobufException.InvalidWireType(1, "OneScores"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (OneScores != null && OneScores.Count > 0) {
                    foreach (LeaderboardOneScore o in OneScores) {
                        if (o != null) {
                            size += ProtoSize.GetTagSize(1);
                            size += ProtoSize.GetMessageSize(o, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Holds one leaderboard row: UserId in field 1 as a string, Score in field 2 as a varint,
        /// Percentile in field 3 as a Fixed32 float and TopRank in field 4 as a varint. Each field
        /// is skipped at its default, so Score 0, TopRank 0 or Percentile 0 is not sent and reads
        /// back as 0 on a fresh instance.
        /// </summary>
        public class LeaderboardOneScore : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public string UserId { set; get; }
    
            public int Score { set; get; }
    
            public float Percentile { set; get; }
    
            public int TopRank { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (UserId != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if (Score != 0) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(Score);
                }
                // The test is float equality, so -0f compares equal to 0f, is dropped, and reads
                // back as +0. NaN compares unequal to 0f and is written.
                if (Percentile != 0f) {
                    // Fixed32 takes four bytes on the wire whatever the value, unlike the varint
                    // fields.
                    writer.WriteTag(3, WireType.Fixed32);
                    writer.WriteFloat(Percentile);
                }
                if (TopRank != 0) {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteInt32(TopRank);
                }
            }

            /// <summary>
            /// Checks each field's wire type against the one Serialize uses. For example, a float
            /// sent as a varint throws InvalidWireType for field 3.
            /// </summary>
            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //UserId
                            if (wireType == WireType.LengthDelimited) {
                                UserId = reader.ReadString();
                            } else { throw new ProtobufException.InvalidWireType(1, "UserId"); }
                            break;
                        case 2: //Score
                            if (wireType == WireType.Varint) {
                                Score = reader.ReadInt32();
                            } else { throw new ProtobufException.InvalidWireType(2, "Score"); }
                            break;
                        case 3: //Percentile
                            if (wireType == WireType.Fixed32) {
                                Percentile = reader.ReadFloat();
                            } else { throw new ProtobufException.InvalidWireType(3, "Percentile"); }
                            break;
                        case 4: //TopRank
                            if (wireType == WireType.Varint) {
                                TopRank = reader.ReadInt32();
                            } else { throw new ProtobufException.InvalidWireType(4, "TopRank"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            /// <summary>
            /// With UserId set, Score 120, Percentile 0 and TopRank 7, terms are added for fields
            /// 1, 2 and 4 only. The float term appears only when Percentile is non-zero.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (UserId != null) {
                    size += ProtoSize.GetTagSize(1);
                    size += ProtoSize.GetStringSize(UserId);
                }
                if (Score != 0) {
                    size += ProtoSize.GetTagSize(2);
                    size += ProtoSize.GetInt32Size(Score);
                }
                if (Percentile != 0f) {
                    size += ProtoSize.GetTagSize(3);
                    size += ProtoSize.GetFloatSize(Percentile);
                }
                if (TopRank != 0) {
                    size += ProtoSize.GetTagSize(4);
                    size += ProtoSize.GetInt32Size(TopRank);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Abstract caller that maps the raw response to a type O through Convert, which a subclass
        /// supplies. It sends UserIds with the number 351 on both paths.
        /// </summary>
        public abstract class LeaderboardGetByUsersCaller<O> {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<O> onSuccess;

            public List<string> UserIds;

            /// <summary>
            /// Convert runs on both paths, so it must accept any response Deserialize can produce,
            /// including a null OneScores when the server sent no entries.
            /// </summary>
            public abstract O Convert(PlayerIOServer.LeaderboardGetByUsersResponse output);

            public O Call() {
                // The callback-free Channel.Call returns the response object, and Convert turns it
                // into the value returned here.
                return Convert(Channel.Call<PlayerIOServer.LeaderboardGetByUsersRequest, PlayerIOServer.LeaderboardGetByUsersResponse, PlayerIOError>(351, new PlayerIOServer.LeaderboardGetByUsersRequest() {UserIds = UserIds}));
            }
            /// <summary>
            /// Single use per instance: a second CallAsync throws because inUse stays set.
            /// </summary>
            public void CallAsync(Callback<O> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIOServer.LeaderboardGetByUsersRequest,
                    PlayerIOServer.LeaderboardGetByUsersResponse, PlayerIOError>(351, new PlayerIOServer.LeaderboardGetByUsersRequest() {UserIds = UserIds}, success, onError);
                } else { throw new Exception("Caller already in use"); }
            }
            /// <summary>
            /// Convert runs even when onSuccess is null, so its work and any exception it throws
            /// happen whether or not a callback was given.
            /// </summary>
            private void success(PlayerIOServer.LeaderboardGetByUsersResponse output) {
                O converted = Convert(output);
                if (onSuccess != null) {
                    onSuccess(converted);
                }
            }
        }
        
        /// <summary>
        /// Has a single varint Score in field 1. A score of 0 is left out but decodes to 0, so 0
        /// can still be sent.
        /// </summary>
        public class LeaderboardGetScoreRequest : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public int Score { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (Score != 0) {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(Score);
                }
            }

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //Score
                            if (wireType == WireType.Varint) {
                                Score = reader.ReadInt32();
                            } else { throw new ProtobufException.InvalidWireType(1, "Score"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (Score != 0) {
                    size += ProtoSize.GetTagSize(1);
                    size += ProtoSize.GetInt32Size(Score);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Wraps at most one LeaderboardOneScore in field 1. If the field is absent, OneScore stays
        /// null, so Convert must handle null. If the field appears twice, the second message
        /// replaces the first instead of merging with it.
        /// </summary>
        public class LeaderboardGetScoreResponse : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public LeaderboardOneScore OneScore { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (OneScore != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(OneScore, sizeCacheId);
                }
            }

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //OneScore
                            if (wireType == WireType.LengthDelimited) {
                                OneScore = reader.ReadMessage<LeaderboardOneScore>(new LeaderboardOneScore());
                            } else { throw new ProtobufException.InvalidWireType(1, "OneScore"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (OneScore != null) {
                    size += ProtoSize.GetTagSize(1);
                    size += ProtoSize.GetMessageSize(OneScore, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Follows the same flow as LeaderboardGetScoreRequest's sibling callers: it sends Score
        /// with 354 and passes the response through Convert on both the direct and the callback
        /// path.
        /// </summary>
        public abstract class LeaderboardGetScoreCaller<O> {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<O> onSuccess;

            public int Score;

            /// <summary>
            /// Receives the response exactly as Deserialize left it, with OneScore possibly null.
            /// </summary>
            public abstract O Convert(PlayerIOServer.LeaderboardGetScoreResponse output);

            public O Call() {
                return Convert(Channel.Call<PlayerIOServer.LeaderboardGetScoreRequest, PlayerIOServer.LeaderboardGetScoreResponse, PlayerIOError>(354, new PlayerIOServer.LeaderboardGetScoreRequest() {Score = Score}));
            }
            public void CallAsync(Callback<O> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIOServer.LeaderboardGetScoreRequest,
                    PlayerIOServer.LeaderboardGetScoreResponse, PlayerIOError>(354, new PlayerIOServer.LeaderboardGetScoreRequest() {Score = Score}, success, onError);
                } else { throw new Exception("Caller already in use"); }
            }
            private void success(PlayerIOServer.LeaderboardGetScoreResponse output) {
                O converted = Convert(output);
                if (onSuccess != null) {
                    onSuccess(converted);
                }
            }
        }
        
        /// <summary>
        /// Encodes exactly like LeaderboardGetScoreRequest: field 1 is a varint Score, left out at
        /// 0.
        /// </summary>
        public class LeaderboardRankForScoreRequest : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public int Score { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (Score != 0) {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32(Score);
                }
            }

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //Score
                            if (wireType == WireType.Varint) {
                                Score = reader.ReadInt32();
                            } else { throw new ProtobufException.InvalidWireType(1, "Score"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (Score != 0) {
                    size += ProtoSize.GetTagSize(1);
                    size += ProtoSize.GetInt32Size(Score);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Same layout as LeaderboardGetScoreResponse; an absent field 1 leaves OneScore null.
        /// </summary>
        public class LeaderboardRankForScoreResponse : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
    
            public LeaderboardOneScore OneScore { set; get; }

            public void Serialize(ProtoWriter writer, object sizeCacheId) {
                if (OneScore != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(OneScore, sizeCacheId);
                }
            }

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        case 1: //OneScore
                            if (wireType == WireType.LengthDelimited) {
                                OneScore = reader.ReadMessage<LeaderboardOneScore>(new LeaderboardOneScore());
                            } else { throw new ProtobufException.InvalidWireType(1, "OneScore"); }
                            break;
                        default: reader.Skip(field, wireType); break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                if (OneScore != null) {
                    size += ProtoSize.GetTagSize(1);
                    size += ProtoSize.GetMessageSize(OneScore, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Sends Score with 357 and otherwise follows LeaderboardGetScoreCaller, including the
        /// single-use CallAsync and Convert running before onSuccess.
        /// </summary>
        public abstract class LeaderboardRankForScoreCaller<O> {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<O> onSuccess;

            public int Score;

            public abstract O Convert(PlayerIOServer.LeaderboardRankForScoreResponse output);

            public O Call() {
                return Convert(Channel.Call<PlayerIOServer.LeaderboardRankForScoreRequest, PlayerIOServer.LeaderboardRankForScoreResponse, PlayerIOError>(357, new PlayerIOServer.LeaderboardRankForScoreRequest() {Score = Score}));
            }
            public void CallAsync(Callback<O> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIOServer.LeaderboardRankForScoreRequest,
                    PlayerIOServer.LeaderboardRankForScoreResponse, PlayerIOError>(357, new PlayerIOServer.LeaderboardRankForScoreRequest() {Score = Score}, success, onError);
                } else { throw new Exception("Caller already in use"); }
            }
            private void success(PlayerIOServer.LeaderboardRankForScoreResponse output) {
                O converted = Convert(output);
                if (onSuccess != null) {
                    onSuccess(converted);
                }
            }
        }

        /// <summary>
        /// Fieldless message: it writes zero bytes, skips every incoming field and always has size
        /// 0.
        /// </summary>
        public class EmptyMessage : IProtoMessage {
            private object cachedSizeId;
            private int cachedSize;
        
            public void Serialize(ProtoWriter writer, object sizeCacheId) {}

            public void Deserialize(ProtoReader reader) {
                int field; WireType wireType;
                while (reader.ReadHeader(out field, out wireType)) {
                    switch (field) {
                        default: reader.Skip(field, wireType);break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

    }

    public abstract partial class Protocol {
        public partial class OneScoreRefreshOutput : IProtoMessage {
            /// <summary>
            /// Holds this part's state: the same cachedSizeId and cachedSize pair as the other
            /// messages, starting at null and 0, plus a LeaderboardOneScore reference that is null
            /// until assigned.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private PlayerIOServer.LeaderboardOneScore oneScore;
        }
    }
}
