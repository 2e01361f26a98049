/*
 * Builds, encodes, decodes and sends messages for four achievement progress requests and three
 * player insight requests over BackendChannel. Each operation pairs an Input message, an Output
 * message and a Caller. The caller copies its public fields into a fresh Input, passes it with a
 * fixed request number to Channel.Call, and feeds the decoded Output through Convert. The messages
 * use a protobuf-style layout: Serialize writes only non-default fields, Deserialize skips field
 * numbers it does not know, and CalculateSize caches its result per sizeCacheId object. A caller
 * instance accepts one CallAsync, while Call can be repeated.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{

    public abstract partial class BackendChannel
    {
        public partial class AchievementsProgressSetOutput : IProtoMessage
        {
            /// <summary>
            /// Reads fields until the reader reports no further header. Field 1 must be
            /// length-delimited and field 2 must be a varint, or an InvalidWireType exception naming
            /// the field is thrown. Unknown field numbers are skipped, so a reply that gains new
            /// fields still decodes.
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
                            // Each field 1 occurrence builds a new Achievement and replaces the
                            // previous one, so the last one wins and no merge happens.
                            if (wireType == WireType.LengthDelimited)
                                this.Achievement = reader.ReadMessage<BackendChannel.Achievement>(new BackendChannel.Achievement());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            // Every encoding of the flag other than a varint is rejected.
                            if (wireType != WireType.Varint)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.CompletedNow = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            /// <summary>
            /// Returns the stored size when called again with the same sizeCacheId object. The ==
            /// here compares object references. Changes made to Achievement or CompletedNow after
            /// sizing with an id are not seen by later calls with that id.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                // A null Achievement and a false CompletedNow add nothing, matching what is
                // written. Under the protobuf encoding, a reply with an achievement and the flag
                // set costs one tag byte for each of fields 1 and 2, plus the nested message with
                // its length, plus one byte for the true varint.
                if (this.Achievement != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.Achievement, sizeCacheId);
                if (this.CompletedNow)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.CompletedNow);
                // The id is stored only after the sum is complete, so an exception from the nested
                // size call leaves the previous cache pair as it was.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Blocking and async caller for request 277, which sends AchievementId and Progress and
        /// converts the AchievementsProgressSetOutput reply through Convert. Subclasses decide the result type.
        /// </summary>
        public abstract class AchievementsProgressSetCaller<T>
        {
            /// <summary>
            /// Must be assigned before Call or CallAsync, because both dereference it directly.
            /// </summary>
            public BackendChannel Channel;
            /// <summary>
            /// Set by the first CallAsync, and nothing in this class clears it, so one instance
            /// serves one async request. Call does not look at it.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Held so that success can forward the converted result once the channel reports the
            /// reply.
            /// </summary>
            private Callback<T> onSuccess;
            public string AchievementId;
            public int Progress;
            /// <summary>
            /// Turns the decoded reply into the subclass's result type. It runs on the reply in
            /// both the blocking and the async path.
            /// </summary>
            public abstract T Convert(BackendChannel.AchievementsProgressSetOutput output);

            /// <summary>
            /// Blocking form: builds a new input from the current AchievementId and Progress, sends
            /// request 277 and converts the returned output. Because it ignores inUse, the same
            /// instance can call it many times.
            /// </summary>
            public T Call()
            {
                return this.Convert(this.Channel.Call<BackendChannel.AchievementsProgressSetInput, BackendChannel.AchievementsProgressSetOutput, PlayerIOError>(277, new BackendChannel.AchievementsProgressSetInput()
                {
                    AchievementId = this.AchievementId,
                    Progress = this.Progress
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // The flag is checked and set before the request goes out, so a second CallAsync
                // on this instance throws even after the first has finished.
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                // onError is handed straight to the channel. Only the success path is wrapped, so
                // the reply passes through Convert before the caller's callback sees it.
                this.Channel.Call<BackendChannel.AchievementsProgressSetInput, BackendChannel.AchievementsProgressSetOutput, PlayerIOError>(277, new BackendChannel.AchievementsProgressSetInput()
        {
            AchievementId = this.AchievementId,
            Progress = this.Progress
        }, new Callback<BackendChannel.AchievementsProgressSetOutput>(this.success), onError);
            }

            private void success(BackendChannel.AchievementsProgressSetOutput output)
            {
                // Convert runs even when no success callback was supplied, so its work and any
                // exception it raises happen either way.
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request body for 280: the achievement id as a string in field 1 and a signed int in
        /// field 2.
        /// </summary>
        public class AchievementsProgressAddInput : IProtoMessage
        {
            /// <summary>
            /// Identity of the sizing pass that produced cachedSize. CalculateSize compares against
            /// it to skip recomputing.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId;
            private int progressDelta;

            public string AchievementId
            {
                get
                {
                    return this.achievementId;
                }
                set
                {
                    this.achievementId = value;
                }
            }

            public int ProgressDelta
            {
                get
                {
                    return this.progressDelta;
                }
                set
                {
                    this.progressDelta = value;
                }
            }

            /// <summary>
            /// Writes field 1 before field 2 and leaves out defaults. A null id and a zero
            /// ProgressDelta are not sent, and a reader then sees null and 0, so both round-trip.
            /// For example, id "a1" with delta 0 produces only the field 1 tag and the string.
            /// sizeCacheId is not used because nothing here is nested.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.AchievementId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.AchievementId);
                }
                if (this.ProgressDelta != 0)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(this.ProgressDelta);
                }
            }

            /// <summary>
            /// Reads until ReadHeader reports no more input. A wrong wire type on field 1 or 2
            /// throws InvalidWireType naming the field. A repeated field overwrites the earlier
            /// value, and other fields are skipped.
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
                            if (wireType == WireType.LengthDelimited)
                                this.AchievementId = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(1, "AchievementId");
                            break;
                        case 2:
                            if (wireType != WireType.Varint)
                                throw new ProtobufException.InvalidWireType(2, "ProgressDelta");
                            else
                                this.ProgressDelta = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Each condition mirrors one in Serialize. The two must stay in step, or the size
            /// reported for this message will not match the bytes written.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.AchievementId != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.AchievementId);
                if (this.ProgressDelta != 0)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(this.ProgressDelta);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 280, with the same layout as AchievementsProgressSetOutput: the achievement as a nested message
        /// in field 1, and field 2 as a flag that is written only when true.
        /// </summary>
        public class AchievementsProgressAddOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private BackendChannel.Achievement achievement;
            private bool completedNow;

            public BackendChannel.Achievement Achievement
            {
                get
                {
                    return this.achievement;
                }
                set
                {
                    this.achievement = value;
                }
            }

            public bool CompletedNow
            {
                get
                {
                    return this.completedNow;
                }
                set
                {
                    this.completedNow = value;
                }
            }

            /// <summary>
            /// The same sizeCacheId is passed to WriteMessage with the nested Achievement, the id
            /// that CalculateSize uses when it sizes that message.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.Achievement != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(this.Achievement, sizeCacheId);
                }
                // A false flag is not written. On read, its absence leaves CompletedNow false, so
                // false round-trips without any bytes.
                if (this.CompletedNow)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.CompletedNow);
                }
            }

            /// <summary>
            /// Same dispatch as the other progress replies. Field 1 must be length-delimited and
            /// field 2 a varint, otherwise InvalidWireType is thrown, and unknown fields are
            /// skipped.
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
                            if (wireType == WireType.LengthDelimited)
                                this.Achievement = reader.ReadMessage<BackendChannel.Achievement>(new BackendChannel.Achievement());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            if (wireType != WireType.Varint)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.CompletedNow = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Cached by sizeCacheId reference like the other messages. The nested Achievement is
            /// sized with the same id, so it can answer from its own cache within one pass.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.Achievement != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.Achievement, sizeCacheId);
                if (this.CompletedNow)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.CompletedNow);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Blocking and async caller for request 280. It has the same single-use async rule as
        /// AchievementsProgressSetCaller.
        /// </summary>
        public abstract class AchievementsProgressAddCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
            public int ProgressDelta;
            public abstract T Convert(BackendChannel.AchievementsProgressAddOutput output);

            /// <summary>
            /// Sends request 280 with the current AchievementId and ProgressDelta and converts the
            /// reply. Unlike CallAsync, it neither checks nor sets inUse.
            /// </summary>
            public T Call()
            {
                return this.Convert(this.Channel.Call<BackendChannel.AchievementsProgressAddInput, BackendChannel.AchievementsProgressAddOutput, PlayerIOError>(280, new BackendChannel.AchievementsProgressAddInput()
                {
                    AchievementId = this.AchievementId,
                    ProgressDelta = this.ProgressDelta
                }));
            }

            /// <summary>
            /// Stores the callback before issuing the request, so success finds it even if the
            /// channel replies right away.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<BackendChannel.AchievementsProgressAddInput, BackendChannel.AchievementsProgressAddOutput, PlayerIOError>(280, new BackendChannel.AchievementsProgressAddInput()
        {
            AchievementId = this.AchievementId,
            ProgressDelta = this.ProgressDelta
        }, new Callback<BackendChannel.AchievementsProgressAddOutput>(this.success), onError);
            }

            /// <summary>
            /// Converts first and then calls the stored callback only when one was given. A null
            /// onSuccess makes the async call fire-and-forget apart from onError.
            /// </summary>
            private void success(BackendChannel.AchievementsProgressAddOutput output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 283. It has the same wire shape as AchievementsProgressAddInput, but field 2 is an absolute
        /// progress value, not a delta.
        /// </summary>
        public class AchievementsProgressMaxInput : IProtoMessage
        {
            /// <summary>
            /// Cache pair for CalculateSize. It is valid only while the same sizeCacheId object is
            /// passed in.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId;
            private int progress;

            public string AchievementId
            {
                get
                {
                    return this.achievementId;
                }
                set
                {
                    this.achievementId = value;
                }
            }

            public int Progress
            {
                get
                {
                    return this.progress;
                }
                set
                {
                    this.progress = value;
                }
            }

            /// <summary>
            /// A Progress of 0 is omitted. On the wire, sending 0 therefore looks exactly like not
            /// setting Progress, and a reader ends with 0 in both cases.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.AchievementId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.AchievementId);
                }
                if (this.Progress != 0)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(this.Progress);
                }
            }

            /// <summary>
            /// Reads AchievementId and Progress with the same wire-type checks as the add request.
            /// Unknown field numbers are skipped, not rejected.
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
                            if (wireType == WireType.LengthDelimited)
                                this.AchievementId = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(1, "AchievementId");
                            break;
                        case 2:
                            if (wireType != WireType.Varint)
                                throw new ProtobufException.InvalidWireType(2, "Progress");
                            else
                                this.Progress = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Counts the tag and value only for a non-null id and a non-zero Progress, matching
            /// the omissions in Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.AchievementId != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.AchievementId);
                if (this.Progress != 0)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(this.Progress);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 283, laid out like the other progress replies: the nested achievement in field
        /// 1 and a flag in field 2 that is written only when true.
        /// </summary>
        public class AchievementsProgressMaxOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private BackendChannel.Achievement achievement;
            private bool completedNow;

            public BackendChannel.Achievement Achievement
            {
                get
                {
                    return this.achievement;
                }
                set
                {
                    this.achievement = value;
                }
            }

            public bool CompletedNow
            {
                get
                {
                    return this.completedNow;
                }
                set
                {
                    this.completedNow = value;
                }
            }

            /// <summary>
            /// The nested message is written with the caller's sizeCacheId so that its size lines
            /// up with the value CalculateSize produced for the same pass.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.Achievement != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(this.Achievement, sizeCacheId);
                }
                if (this.CompletedNow)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.CompletedNow);
                }
            }

            /// <summary>
            /// Every field 1 occurrence decodes into a newly created Achievement, so an earlier
            /// value is replaced, not merged.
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
                            if (wireType == WireType.LengthDelimited)
                                this.Achievement = reader.ReadMessage<BackendChannel.Achievement>(new BackendChannel.Achievement());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            if (wireType != WireType.Varint)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.CompletedNow = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns the cached value for a repeated id. Otherwise it sums the tag and payload
            /// for each present field and stores the result under that id.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.Achievement != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.Achievement, sizeCacheId);
                if (this.CompletedNow)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.CompletedNow);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for request 283. It copies AchievementId and Progress into a new request on each
        /// call and has the same single-use async rule as the other callers.
        /// </summary>
        public abstract class AchievementsProgressMaxCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
            public int Progress;
            public abstract T Convert(BackendChannel.AchievementsProgressMaxOutput output);

            /// <summary>
            /// Blocking form for 283. It converts whatever output the channel returns.
            /// </summary>
            public T Call()
            {
                return this.Convert(this.Channel.Call<BackendChannel.AchievementsProgressMaxInput, BackendChannel.AchievementsProgressMaxOutput, PlayerIOError>(283, new BackendChannel.AchievementsProgressMaxInput()
                {
                    AchievementId = this.AchievementId,
                    Progress = this.Progress
                }));
            }

            /// <summary>
            /// The inUse check comes first, so a rejected second call sends nothing and leaves the
            /// stored callback unchanged.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<BackendChannel.AchievementsProgressMaxInput, BackendChannel.AchievementsProgressMaxOutput, PlayerIOError>(283, new BackendChannel.AchievementsProgressMaxInput()
        {
            AchievementId = this.AchievementId,
            Progress = this.Progress
        }, new Callback<BackendChannel.AchievementsProgressMaxOutput>(this.success), onError);
            }

            /// <summary>
            /// Convert runs before the null check on the callback, so it runs on every successful
            /// reply.
            /// </summary>
            private void success(BackendChannel.AchievementsProgressMaxOutput output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 286, holding only the achievement id in field 1. With a null id the body is
        /// empty.
        /// </summary>
        public class AchievementsProgressCompleteInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId;

            public string AchievementId
            {
                get
                {
                    return this.achievementId;
                }
                set
                {
                    this.achievementId = value;
                }
            }

            /// <summary>
            /// With one field, an early return does the null check. A null id writes nothing and an
            /// empty string is still written.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.AchievementId == null)
                    return;
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteString(this.AchievementId);
            }

            /// <summary>
            /// If-form of the usual dispatch: field 1 must be length-delimited or InvalidWireType
            /// is thrown, and any other field number is skipped.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    if (fieldNumber == 1)
                    {
                        if (wireType == WireType.LengthDelimited)
                            this.AchievementId = reader.ReadString();
                        else
                            throw new ProtobufException.InvalidWireType(1, "AchievementId");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            /// <summary>
            /// The size is 0 for a null id, otherwise the tag plus the string size, and it is
            /// cached under sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.AchievementId != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.AchievementId);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 286, with the same achievement-plus-flag layout as the other progress replies.
        /// </summary>
        public class AchievementsProgressCompleteOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private BackendChannel.Achievement achievement;
            private bool completedNow;

            public BackendChannel.Achievement Achievement
            {
                get
                {
                    return this.achievement;
                }
                set
                {
                    this.achievement = value;
                }
            }

            public bool CompletedNow
            {
                get
                {
                    return this.completedNow;
                }
                set
                {
                    this.completedNow = value;
                }
            }

            /// <summary>
            /// Each field is written only when set, so an empty reply carries no bytes and decodes
            /// to a null Achievement and a false flag.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.Achievement != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(this.Achievement, sizeCacheId);
                }
                if (this.CompletedNow)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.CompletedNow);
                }
            }

            /// <summary>
            /// Field 2 must arrive as a varint. Any other wire type throws, not skips, because the
            /// field number is known.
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
                            if (wireType == WireType.LengthDelimited)
                                this.Achievement = reader.ReadMessage<BackendChannel.Achievement>(new BackendChannel.Achievement());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            if (wireType != WireType.Varint)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.CompletedNow = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Mirrors Serialize: the nested message counts only when non-null, and the flag only
            /// when true.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.Achievement != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.Achievement, sizeCacheId);
                if (this.CompletedNow)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.CompletedNow);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for request 286. It sends AchievementId alone and converts the reply through
        /// Convert.
        /// </summary>
        public abstract class AchievementsProgressCompleteCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
            public abstract T Convert(BackendChannel.AchievementsProgressCompleteOutput output);

            /// <summary>
            /// Blocking form. It builds a fresh request from AchievementId each time, so it can be
            /// called repeatedly on one instance.
            /// </summary>
            public T Call()
            {
                return this.Convert(this.Channel.Call<BackendChannel.AchievementsProgressCompleteInput, BackendChannel.AchievementsProgressCompleteOutput, PlayerIOError>(286, new BackendChannel.AchievementsProgressCompleteInput()
                {
                    AchievementId = this.AchievementId
                }));
            }

            /// <summary>
            /// Each instance can issue only one async request. A second call throws before anything
            /// is sent.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<BackendChannel.AchievementsProgressCompleteInput, BackendChannel.AchievementsProgressCompleteOutput, PlayerIOError>(286, new BackendChannel.AchievementsProgressCompleteInput()
        {
            AchievementId = this.AchievementId
        }, new Callback<BackendChannel.AchievementsProgressCompleteOutput>(this.success), onError);
            }

            /// <summary>
            /// Converts the reply and forwards it when a success callback was provided.
            /// </summary>
            private void success(BackendChannel.AchievementsProgressCompleteOutput output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Empty body for 301: Serialize writes nothing, Deserialize discards every field, and the
        /// size is always 0.
        /// </summary>
        public class PlayerInsightRefreshInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }

            /// <summary>
            /// Loops until the input is exhausted, skipping each field, so any content in the body
            /// is consumed and ignored.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                    reader.Skip(fieldNumber, wireType);
            }

            /// <summary>
            /// Even with nothing to count, the 0 is cached against sizeCacheId in the same way as
            /// the other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 301, holding one nested BackendChannel.PlayerInsightState in field 1.
        /// </summary>
        public class PlayerInsightRefreshOutput : IProtoMessage
        {
            /// <summary>
            /// Cache pair used by CalculateSize, keyed by the reference of the last sizeCacheId.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private BackendChannel.PlayerInsightState state;

            public BackendChannel.PlayerInsightState State
            {
                get
                {
                    return this.state;
                }
                set
                {
                    this.state = value;
                }
            }

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // A null state means an empty reply body. A reader then leaves State null,
                // so callers must handle null.
                if (this.State == null)
                    return;
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteMessage(this.State, sizeCacheId);
            }

            /// <summary>
            /// Each field 1 builds a new PlayerInsightState and replaces any earlier one. A body
            /// without field 1 leaves State null.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    if (fieldNumber == 1)
                    {
                        if (wireType == WireType.LengthDelimited)
                            this.State = reader.ReadMessage<BackendChannel.PlayerInsightState>(new BackendChannel.PlayerInsightState());
                        else
                            throw new ProtobufException.InvalidWireType(1, "State");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            /// <summary>
            /// The size is 0 when State is null, otherwise the tag plus the nested message size for
            /// this sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.State != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.State, sizeCacheId);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for request 301, which sends an empty body and converts the PlayerInsightRefreshOutput reply.
        /// </summary>
        public abstract class PlayerInsightRefreshCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public abstract T Convert(BackendChannel.PlayerInsightRefreshOutput output);

            /// <summary>
            /// Sends request 301 with an empty input and converts the reply. State in that reply
            /// may be null, and Convert receives it as is.
            /// </summary>
            public T Call()
            {
                return this.Convert(this.Channel.Call<BackendChannel.PlayerInsightRefreshInput, BackendChannel.PlayerInsightRefreshOutput, PlayerIOError>(301, new BackendChannel.PlayerInsightRefreshInput()));
            }

            /// <summary>
            /// Same single-use async rule as the other callers. The error callback passes through
            /// to the channel unchanged.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<BackendChannel.PlayerInsightRefreshInput, BackendChannel.PlayerInsightRefreshOutput, PlayerIOError>(301, new BackendChannel.PlayerInsightRefreshInput(), new Callback<BackendChannel.PlayerInsightRefreshOutput>(this.success), onError);
            }

            /// <summary>
            /// Convert always runs on the reply. The result is delivered only if a success callback
            /// was set.
            /// </summary>
            private void success(BackendChannel.PlayerInsightRefreshOutput output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 304, carrying segment strings as repeated field 1 with one tag per string.
        /// </summary>
        public class PlayerInsightSetSegmentsInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// May be null. Serialize treats null and empty the same way, and Deserialize creates
            /// it lazily.
            /// </summary>
            private List<string> segments;

            public List<string> Segments
            {
                get
                {
                    return this.segments;
                }
                set
                {
                    this.segments = value;
                }
            }

            /// <summary>
            /// Each non-null string becomes its own field 1 entry, and nulls are dropped. For
            /// example, ["a", null, "b"] writes two entries, and decoding them gives ["a", "b"]. A
            /// null or empty list writes nothing.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.Segments == null || this.Segments.Count <= 0)
                    return;
                foreach (string segment in this.Segments)
                {
                    if (segment != null)
                    {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteString(segment);
                    }
                }
            }

            /// <summary>
            /// Appends each field 1 value, creating the list on first use. A body with no segments
            /// leaves Segments null, not empty. Decoding into an instance that already holds a list
            /// adds to that list.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    if (fieldNumber == 1)
                    {
                        if (wireType == WireType.LengthDelimited)
                        {
                            if (this.Segments == null)
                                this.Segments = new List<string>();
                            this.Segments.Add(reader.ReadString());
                        }
                        else
                            throw new ProtobufException.InvalidWireType(1, "Segments");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            /// <summary>
            /// Sums the tag and string size over the same non-null entries that Serialize writes.
            /// For the example ["a", null, "b"], only two entries are counted.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.Segments != null && this.Segments.Count > 0)
                {
                    foreach (string segment in this.Segments)
                    {
                        if (segment != null)
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(segment);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 304, holding one nested BackendChannel.PlayerInsightState in field 1. It is laid out like
        /// PlayerInsightRefreshOutput.
        /// </summary>
        public class PlayerInsightSetSegmentsOutput : IProtoMessage
        {
            /// <summary>
            /// Cache pair for CalculateSize. It holds the size last computed under the stored
            /// sizeCacheId.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private BackendChannel.PlayerInsightState state;

            public BackendChannel.PlayerInsightState State
            {
                get
                {
                    return this.state;
                }
                set
                {
                    this.state = value;
                }
            }

            /// <summary>
            /// A null State writes an empty body, and reading that body back leaves State null.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.State == null)
                    return;
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteMessage(this.State, sizeCacheId);
            }

            /// <summary>
            /// Only field 1 is understood. It must be length-delimited, and each occurrence
            /// replaces State with a newly decoded instance.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    if (fieldNumber == 1)
                    {
                        if (wireType == WireType.LengthDelimited)
                            this.State = reader.ReadMessage<BackendChannel.PlayerInsightState>(new BackendChannel.PlayerInsightState());
                        else
                            throw new ProtobufException.InvalidWireType(1, "State");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            /// <summary>
            /// Counts field 1 only when State is present. The nested size is computed with the same
            /// sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.State != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.State, sizeCacheId);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        public abstract class PlayerInsightSetSegmentsCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            /// <summary>
            /// The list object itself is assigned to the request, not a copy, so the request sees
            /// any change made to that list later.
            /// </summary>
            public List<string> Segments;
            public abstract T Convert(BackendChannel.PlayerInsightSetSegmentsOutput output);

            /// <summary>
            /// Blocking form of 304. It sends the current Segments list and converts the reply,
            /// which holds the resulting State.
            /// </summary>
            public T Call()
            {
                return this.Convert(this.Channel.Call<BackendChannel.PlayerInsightSetSegmentsInput, BackendChannel.PlayerInsightSetSegmentsOutput, PlayerIOError>(304, new BackendChannel.PlayerInsightSetSegmentsInput()
                {
                    Segments = this.Segments
                }));
            }

            /// <summary>
            /// The callback is stored only after the in-use check passes, so a rejected call does
            /// not overwrite the first call's callback.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<BackendChannel.PlayerInsightSetSegmentsInput, BackendChannel.PlayerInsightSetSegmentsOutput, PlayerIOError>(304, new BackendChannel.PlayerInsightSetSegmentsInput()
        {
            Segments = this.Segments
        }, new Callback<BackendChannel.PlayerInsightSetSegmentsOutput>(this.success), onError);
            }

            /// <summary>
            /// Converts the reply and invokes the stored callback when one exists.
            /// </summary>
            private void success(BackendChannel.PlayerInsightSetSegmentsOutput output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 307 with two optional strings: InvitingUserId in field 1 and
        /// InvitationChannel in field 2.
        /// </summary>
        public class PlayerInsightTrackInvitedByInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string invitingUserId;
            private string invitationChannel;

            public string InvitingUserId
            {
                get
                {
                    return this.invitingUserId;
                }
                set
                {
                    this.invitingUserId = value;
                }
            }

            public string InvitationChannel
            {
                get
                {
                    return this.invitationChannel;
                }
                set
                {
                    this.invitationChannel = value;
                }
            }

            /// <summary>
            /// Each string is written only when non-null, and the second check uses an early
            /// return. An empty string is non-null and so is still sent.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.InvitingUserId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.InvitingUserId);
                }
                if (this.InvitationChannel == null)
                    return;
                writer.WriteTag(2, WireType.LengthDelimited);
                writer.WriteString(this.InvitationChannel);
            }

            /// <summary>
            /// Both fields must be length-delimited, otherwise InvalidWireType names the field.
            /// Other field numbers are skipped.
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
                            if (wireType == WireType.LengthDelimited)
                                this.InvitingUserId = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(1, "InvitingUserId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                this.InvitationChannel = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(2, "InvitationChannel");
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Adds each present string's tag and size. Two nulls give a size of 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.InvitingUserId != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.InvitingUserId);
                if (this.InvitationChannel != null)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.InvitationChannel);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Empty reply for 307. Deserialize consumes and discards every field, and the size is
        /// always 0.
        /// </summary>
        public class PlayerInsightTrackInvitedByOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }

            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                    reader.Skip(fieldNumber, wireType);
            }

            /// <summary>
            /// Caches the constant 0 under sizeCacheId, keeping the same call pattern as the other
            /// messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Unlike the other callers, it has no type parameter and no Convert. Success only reports
        /// that the request completed.
        /// </summary>
        public class PlayerInsightTrackInvitedByCaller
        {
            public BackendChannel Channel;
            private bool inUse;
            /// <summary>
            /// A callback with no arguments, because there is no converted result to pass on.
            /// </summary>
            private Callback onSuccess;
            public string InvitingUserId;
            public string InvitationChannel;

            /// <summary>
            /// Sends 307 and discards the returned reply. Nothing is returned to the caller.
            /// </summary>
            public void Call()
            {
                this.Channel.Call<BackendChannel.PlayerInsightTrackInvitedByInput, BackendChannel.PlayerInsightTrackInvitedByOutput, PlayerIOError>(307, new BackendChannel.PlayerInsightTrackInvitedByInput()
                {
                    InvitingUserId = this.InvitingUserId,
                    InvitationChannel = this.InvitationChannel
                });
            }

            /// <summary>
            /// Same single-use rule: inUse is checked and set before the request is sent.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<BackendChannel.PlayerInsightTrackInvitedByInput, BackendChannel.PlayerInsightTrackInvitedByOutput, PlayerIOError>(307, new BackendChannel.PlayerInsightTrackInvitedByInput()
        {
            InvitingUserId = this.InvitingUserId,
            InvitationChannel = this.InvitationChannel
        }, new Callback<BackendChannel.PlayerInsightTrackInvitedByOutput>(this.success), onError);
            }

            /// <summary>
            /// Ignores the decoded output, which has no fields, and invokes the parameterless
            /// callback when one was given.
            /// </summary>
            private void success(BackendChannel.PlayerInsightTrackInvitedByOutput output)
            {
                if (this.onSuccess == null)
                    return;
                this.onSuccess();
            }
        }

        public partial class SendEventRequest : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Backing list for Events. It is stored and returned as given, and may be null.
            /// </summary>
            private List<PlayerIOServer.Event> items;

            /// <summary>
            /// The setter keeps the caller's list reference without copying, so later edits to that
            /// list show through Events.
            /// </summary>
            public List<PlayerIOServer.Event> Events
            {
                get
                {
                    return this.items;
                }
                set
                {
                    this.items = value;
                }
            }
        }
    }

}
