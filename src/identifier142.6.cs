using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{

    public abstract partial class identifier142
    {
        public partial class identifier537 : IProtoMessage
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
                            if (wireType == WireType.LengthDelimited)
                                this.identifier538 = reader.ReadMessage<identifier142.identifier517>(new identifier142.identifier517());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            // Wire type 0 is the varint type. Any other value cast to uint is
                            // greater than zero, so this one comparison rejects every non-varint
                            // encoding of the flag.
                            if ((uint)wireType > 0U)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.identifier539 = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }
            /// <summary>
            /// Returns the cached size when called again with the same sizeCacheId object. The
            /// comparison is by reference, so a caller must pass a fresh object after changing any
            /// field or it will get the old size back.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier538 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.identifier538, sizeCacheId);
                // A false flag adds nothing because Serialize never writes it. Sizes and written
                // bytes must stay in step, or a parent's length prefix will not match the bytes
                // that follow.
                if (this.identifier539)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.identifier539);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Blocking and async caller for request 277, which sends AchievementId and Progress and
        /// converts the identifier537 reply through Convert. Subclasses decide the result type.
        /// </summary>
        public abstract class identifier540<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
            public int Progress;
            public abstract T Convert(identifier142.identifier537 output);

            public T Call()
            {
                // The blocking path does not check or set inUse, so it can run while an async call
                // on the same instance is pending.
                return this.Convert(this.Channel.Call<identifier142.identifier534, identifier142.identifier537, PlayerIOError>(277, new identifier142.identifier534()
                {
                    identifier535 = this.AchievementId,
                    identifier536 = this.Progress
                }));
            }

            /// <summary>
            /// Each instance serves one async call only, because inUse is set here and never
            /// cleared. A second call throws even after the first has finished, so make a new
            /// instance for every request.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                // The flag is set before the request is sent, so a reentrant call from inside
                // Channel.Call is rejected too.
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<identifier142.identifier534, identifier142.identifier537, PlayerIOError>(277, new identifier142.identifier534()
        {
            identifier535 = this.AchievementId,
            identifier536 = this.Progress
        }, new Callback<identifier142.identifier537>(this.success), onError);
            }

            /// <summary>
            /// Convert runs even when no success callback was given, so any side effects or
            /// exceptions in Convert happen either way.
            /// </summary>
            private void success(identifier142.identifier537 output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 280. Field 1 is the achievement id as a string and field 2 is a signed
        /// progress delta as a varint.
        /// </summary>
        public class identifier541 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId;
            private int progressDelta;

            public string identifier542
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

            public int identifier543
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
            /// A null id and a zero delta are both left out of the output, so the receiver cannot
            /// tell them apart from fields that were never set.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier542 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier542);
                }
                if (this.identifier543 != 0)
                {
                    writer.WriteTag(2, WireType.Varint);
                    // WriteInt32 on a negative delta usually takes ten bytes, because protobuf
                    // sign-extends negative int32 values to 64 bits. CalculateSize must count the
                    // same way through GetInt32Size.
                    writer.WriteInt32(this.identifier543);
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
                            if (wireType == WireType.LengthDelimited)
                                this.identifier542 = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(1, "AchievementId");
                            break;
                        case 2:
                            // Only the varint wire type (0) is accepted for the delta. Anything
                            // else throws rather than being skipped.
                            if ((uint)wireType > 0U)
                                throw new ProtobufException.InvalidWireType(2, "ProgressDelta");
                            else
                                this.identifier543 = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            /// <summary>
            /// Same caching rule as the other messages: a repeated sizeCacheId reference returns
            /// the stored size without recomputing it.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier542 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier542);
                if (this.identifier543 != 0)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(this.identifier543);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 280, with the same layout as identifier537: the achievement as a nested message
        /// in field 1, and field 2 as a flag that is written only when true.
        /// </summary>
        public class identifier544 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private identifier142.identifier517 achievement;
            private bool completedNow;

            public identifier142.identifier517 identifier545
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

            public bool identifier546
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

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier545 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    // The nested message is written with the same sizeCacheId, so its cached size
                    // from CalculateSize can be reused for the length prefix.
                    writer.WriteMessage(this.identifier545, sizeCacheId);
                }
                if (this.identifier546)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.identifier546);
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
                            if (wireType == WireType.LengthDelimited)
                                this.identifier545 = reader.ReadMessage<identifier142.identifier517>(new identifier142.identifier517());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            if ((uint)wireType > 0U)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.identifier546 = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier545 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.identifier545, sizeCacheId);
                if (this.identifier546)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.identifier546);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Blocking and async caller for request 280. It has the same single-use async rule as
        /// identifier540.
        /// </summary>
        public abstract class identifier547<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
            public int ProgressDelta;
            public abstract T Convert(identifier142.identifier544 output);

            public T Call()
            {
                // The request is built fresh from the public fields on every call, so changing
                // AchievementId or ProgressDelta between blocking calls takes effect.
                return this.Convert(this.Channel.Call<identifier142.identifier541, identifier142.identifier544, PlayerIOError>(280, new identifier142.identifier541()
                {
                    identifier542 = this.AchievementId,
                    identifier543 = this.ProgressDelta
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<identifier142.identifier541, identifier142.identifier544, PlayerIOError>(280, new identifier142.identifier541()
        {
            identifier542 = this.AchievementId,
            identifier543 = this.ProgressDelta
        }, new Callback<identifier142.identifier544>(this.success), onError);
            }

            private void success(identifier142.identifier544 output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 283. It has the same wire shape as identifier541, but field 2 is an absolute
        /// progress value, not a delta.
        /// </summary>
        public class identifier548 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId;
            private int progress;

            public string identifier549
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

            public int identifier550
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

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier549 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier549);
                }
                // A progress of zero is not sent at all, so the receiver sees it the same as an
                // unset field.
                if (this.identifier550 != 0)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteInt32(this.identifier550);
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
                            if (wireType == WireType.LengthDelimited)
                                this.identifier549 = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(1, "AchievementId");
                            break;
                        case 2:
                            if ((uint)wireType > 0U)
                                throw new ProtobufException.InvalidWireType(2, "Progress");
                            else
                                this.identifier550 = reader.ReadInt32();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier549 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier549);
                if (this.identifier550 != 0)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetInt32Size(this.identifier550);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 283, with the same layout as the other achievement replies.
        /// </summary>
        public class identifier551 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private identifier142.identifier517 achievement;
            private bool completedNow;

            public identifier142.identifier517 identifier552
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

            public bool identifier553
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

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier552 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(this.identifier552, sizeCacheId);
                }
                if (this.identifier553)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.identifier553);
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
                            if (wireType == WireType.LengthDelimited)
                                this.identifier552 = reader.ReadMessage<identifier142.identifier517>(new identifier142.identifier517());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            if ((uint)wireType > 0U)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.identifier553 = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier552 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.identifier552, sizeCacheId);
                if (this.identifier553)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.identifier553);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for request 283. The async path can be used once per instance, and Convert always
        /// runs on success.
        /// </summary>
        public abstract class identifier554<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
            public int Progress;
            public abstract T Convert(identifier142.identifier551 output);

            public T Call()
            {
                return this.Convert(this.Channel.Call<identifier142.identifier548, identifier142.identifier551, PlayerIOError>(283, new identifier142.identifier548()
                {
                    identifier549 = this.AchievementId,
                    identifier550 = this.Progress
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<identifier142.identifier548, identifier142.identifier551, PlayerIOError>(283, new identifier142.identifier548()
        {
            identifier549 = this.AchievementId,
            identifier550 = this.Progress
        }, new Callback<identifier142.identifier551>(this.success), onError);
            }

            private void success(identifier142.identifier551 output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 286, which carries only the achievement id.
        /// </summary>
        public class identifier555 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId;

            public string identifier556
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

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // With a null id nothing is written, which gives an empty message body.
                // CalculateSize returns 0 to match.
                if (this.identifier556 == null)
                    return;
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteString(this.identifier556);
            }

            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    // Field 1 of any non-length-delimited type throws. Every other field number is
                    // skipped.
                    if (fieldNumber == 1)
                    {
                        if (wireType == WireType.LengthDelimited)
                            this.identifier556 = reader.ReadString();
                        else
                            throw new ProtobufException.InvalidWireType(1, "AchievementId");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier556 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier556);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply to 286, with the same achievement and completed-now layout.
        /// </summary>
        public class identifier557 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private identifier142.identifier517 achievement;
            private bool completedNow;

            public identifier142.identifier517 identifier558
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

            public bool identifier559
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

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier558 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(this.identifier558, sizeCacheId);
                }
                if (this.identifier559)
                {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(this.identifier559);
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
                            if (wireType == WireType.LengthDelimited)
                                this.identifier558 = reader.ReadMessage<identifier142.identifier517>(new identifier142.identifier517());
                            else
                                throw new ProtobufException.InvalidWireType(1, "Achievement");
                            break;
                        case 2:
                            if ((uint)wireType > 0U)
                                throw new ProtobufException.InvalidWireType(2, "CompletedNow");
                            else
                                this.identifier559 = reader.ReadBool();
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier558 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.identifier558, sizeCacheId);
                if (this.identifier559)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(this.identifier559);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for request 286. It has the same single-use async rule as the other callers.
        /// </summary>
        public abstract class identifier560<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string AchievementId;
            public abstract T Convert(identifier142.identifier557 output);

            public T Call()
            {
                return this.Convert(this.Channel.Call<identifier142.identifier555, identifier142.identifier557, PlayerIOError>(286, new identifier142.identifier555()
                {
                    identifier556 = this.AchievementId
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<identifier142.identifier555, identifier142.identifier557, PlayerIOError>(286, new identifier142.identifier555()
        {
            identifier556 = this.AchievementId
        }, new Callback<identifier142.identifier557>(this.success), onError);
            }

            private void success(identifier142.identifier557 output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Empty request message. Serialize writes nothing and CalculateSize is always 0, so the
        /// request body is zero bytes.
        /// </summary>
        public class identifier561 : IProtoMessage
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
                // Any incoming fields are skipped, so extra data from a peer is tolerated.
                while (reader.ReadHeader(out fieldNumber, out wireType))
                    reader.Skip(fieldNumber, wireType);
            }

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
        /// Reply to 301, holding one nested identifier142.PlayerInsightState in field 1.
        /// </summary>
        public class identifier562 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private identifier142.PlayerInsightState state;

            public identifier142.PlayerInsightState identifier563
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
                // A null state means an empty reply body. A reader then leaves identifier563 null,
                // so callers must handle null.
                if (this.identifier563 == null)
                    return;
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteMessage(this.identifier563, sizeCacheId);
            }

            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    if (fieldNumber == 1)
                    {
                        if (wireType == WireType.LengthDelimited)
                            this.identifier563 = reader.ReadMessage<identifier142.PlayerInsightState>(new identifier142.PlayerInsightState());
                        else
                            throw new ProtobufException.InvalidWireType(1, "State");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier563 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.identifier563, sizeCacheId);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for request 301, which sends an empty body and converts the identifier562 reply.
        /// </summary>
        public abstract class identifier564<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public abstract T Convert(identifier142.identifier562 output);

            public T Call()
            {
                return this.Convert(this.Channel.Call<identifier142.identifier561, identifier142.identifier562, PlayerIOError>(301, new identifier142.identifier561()));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<identifier142.identifier561, identifier142.identifier562, PlayerIOError>(301, new identifier142.identifier561(), new Callback<identifier142.identifier562>(this.success), onError);
            }

            private void success(identifier142.identifier562 output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 304. It holds a repeated string in field 1, one tag per element, not packed.
        /// </summary>
        public class identifier565 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private List<string> segments;

            public List<string> identifier566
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

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // A null or empty list writes nothing. Null elements are dropped one by one, so
                // the receiver may get fewer items than Count. For example, ["a", null, "b"] goes
                // out as two entries.
                if (this.identifier566 == null || this.identifier566.Count <= 0)
                    return;
                foreach (string segment in this.identifier566)
                {
                    if (segment != null)
                    {
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteString(segment);
                    }
                }
            }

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
                            // The list is created lazily, so it stays null when no field 1 is
                            // present instead of becoming an empty list. Decoding into an object
                            // that already has items appends to them.
                            if (this.identifier566 == null)
                                this.identifier566 = new List<string>();
                            this.identifier566.Add(reader.ReadString());
                        }
                        else
                            throw new ProtobufException.InvalidWireType(1, "Segments");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                // This must skip the same null elements that Serialize skips, or the computed size
                // will not match the bytes written.
                if (this.identifier566 != null && this.identifier566.Count > 0)
                {
                    foreach (string segment in this.identifier566)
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
        /// Reply to 304, holding one nested identifier142.PlayerInsightState in field 1. It is laid out like
        /// identifier562.
        /// </summary>
        public class identifier567 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private identifier142.PlayerInsightState state;

            public identifier142.PlayerInsightState identifier568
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
                if (this.identifier568 == null)
                    return;
                writer.WriteTag(1, WireType.LengthDelimited);
                writer.WriteMessage(this.identifier568, sizeCacheId);
            }

            public void Deserialize(ProtoReader reader)
            {
                int fieldNumber;
                WireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    if (fieldNumber == 1)
                    {
                        if (wireType == WireType.LengthDelimited)
                            this.identifier568 = reader.ReadMessage<identifier142.PlayerInsightState>(new identifier142.PlayerInsightState());
                        else
                            throw new ProtobufException.InvalidWireType(1, "State");
                    }
                    else
                        reader.Skip(fieldNumber, wireType);
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier568 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(this.identifier568, sizeCacheId);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Caller for request 304. Segments is passed by reference into the request, so changing
        /// the list before the send happens changes what is sent.
        /// </summary>
        public abstract class identifier569<T>
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public List<string> Segments;
            public abstract T Convert(identifier142.identifier567 output);

            public T Call()
            {
                return this.Convert(this.Channel.Call<identifier142.identifier565, identifier142.identifier567, PlayerIOError>(304, new identifier142.identifier565()
                {
                    identifier566 = this.Segments
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<identifier142.identifier565, identifier142.identifier567, PlayerIOError>(304, new identifier142.identifier565()
        {
            identifier566 = this.Segments
        }, new Callback<identifier142.identifier567>(this.success), onError);
            }

            private void success(identifier142.identifier567 output)
            {
                T result = this.Convert(output);
                if (this.onSuccess == null)
                    return;
                this.onSuccess(result);
            }
        }

        /// <summary>
        /// Request for 307. It holds two optional strings in fields 1 and 2, and each is left out
        /// when null.
        /// </summary>
        public class identifier570 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string invitingUserId;
            private string invitationChannel;

            public string identifier571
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

            public string identifier572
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

            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (this.identifier571 != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(this.identifier571);
                }
                // Field 2 is written after field 1 so that fields go out in ascending order.
                // Returning early here is only safe because field 2 is the last field.
                if (this.identifier572 == null)
                    return;
                writer.WriteTag(2, WireType.LengthDelimited);
                writer.WriteString(this.identifier572);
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
                            if (wireType == WireType.LengthDelimited)
                                this.identifier571 = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(1, "InvitingUserId");
                            break;
                        case 2:
                            if (wireType == WireType.LengthDelimited)
                                this.identifier572 = reader.ReadString();
                            else
                                throw new ProtobufException.InvalidWireType(2, "InvitationChannel");
                            break;
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;
                    }
                }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (this.cachedSizeId == sizeCacheId)
                    return this.cachedSize;
                int size = 0;
                if (this.identifier571 != null)
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(this.identifier571);
                if (this.identifier572 != null)
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(this.identifier572);
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Empty reply to 307. Any fields received are skipped.
        /// </summary>
        public class identifier573 : IProtoMessage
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
        /// Caller for request 307, which has no result. Call returns nothing and the success
        /// callback takes no arguments.
        /// </summary>
        public class identifier574
        {
            public identifier142 Channel;
            private bool inUse;
            private Callback onSuccess;
            public string InvitingUserId;
            public string InvitationChannel;

            public void Call()
            {
                // The reply body is empty and is dropped, so a blocking call reports failure only
                // through Channel.Call.
                this.Channel.Call<identifier142.identifier570, identifier142.identifier573, PlayerIOError>(307, new identifier142.identifier570()
                {
                    identifier571 = this.InvitingUserId,
                    identifier572 = this.InvitationChannel
                });
            }

            /// <summary>
            /// Single use, like the other callers: inUse is never reset.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (this.inUse)
                    throw new Exception("Caller already in use");
                this.inUse = true;
                this.onSuccess = onSuccess;
                this.Channel.Call<identifier142.identifier570, identifier142.identifier573, PlayerIOError>(307, new identifier142.identifier570()
        {
            identifier571 = this.InvitingUserId,
            identifier572 = this.InvitationChannel
        }, new Callback<identifier142.identifier573>(this.success), onError);
            }

            /// <summary>
            /// The empty reply object is ignored, and only the optional callback is run.
            /// </summary>
            private void success(identifier142.identifier573 output)
            {
                if (this.onSuccess == null)
                    return;
                this.onSuccess();
            }
        }

        public partial class identifier575 : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// A null list and an empty list are not told apart here. How they are written depends
            /// on this class's serializer.
            /// </summary>
            private List<PlayerIOServer.Event> items;

            public List<PlayerIOServer.Event> identifier576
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
