/*
 * Defines protobuf messages for database object requests and replies, and writer classes that send
 * them over a BackendChannel. Each message writes its fields in ascending tag order and leaves out
 * null, zero, false and empty values. Deserialize reads tags until the reader runs out, and
 * CalculateSize adds up the same fields that Serialize writes. Serialize and CalculateSize share a
 * sizeCacheId token, and Serialize passes that token to WriteMessage for nested messages, so sizes
 * cached under it can be reused. Each writer copies its public fields into an Inputs message,
 * hands it to Channel.Call with a fixed numeric id, and passes the typed Outputs to Convert or to
 * a callback.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class PlayerIOChannel
    {
        public partial class BigDBObjectId : IProtoMessage
        {
            /// <summary>
            /// Adds the encoded size of Table under tag 1 and of each Keys entry under tag 2, then
            /// caches the total under the caller's token.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The token is compared by reference, so only the very same object counts as a
                // hit. cachedSizeId starts out null, so a null token on the first call matches and
                // returns the initial 0; callers must pass a non-null token. Changes made to the
                // properties after a size is cached are not seen until a different token is
                // passed.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Table != null)
                {
                    // In protobuf, field numbers 1 to 15 fit in a one-byte tag, so this adds 1
                    // plus the length-prefixed size of the string.
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Table);
                }
                // Keys is a repeated field: each non-null key adds its own tag and string size, so
                // with keys "a" and "b" the tag cost is paid twice.
                if ((Keys != null) && (Keys.Count > 0))
                {
                    foreach (var element in Keys)
                    {
                        // Null entries are skipped here, and Serialize must skip the same entries,
                        // or the computed size would not match the bytes written.
                        if (element != null)
                        {
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(element);
                        }
                    }
                }
                // The size is cached only after the whole sum is done, so a throwing size call
                // leaves the previous cache unchanged.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }

    public abstract partial class Messages
    {
        /// <summary>
        /// Reply to the object-set load call: a repeated list of BigDBObject values under tag 1.
        /// </summary>
        public class LoadObjectSetPartsOutputs : IProtoMessage
        {
            /// <summary>
            /// Per-instance size cache. It holds the last token passed to CalculateSize and the
            /// size worked out under it.
            /// </summary>
            private object cachedSizeId;
            int cachedSize;
            List<PlayerIOChannel.BigDBObject> objectsField;
            public List<PlayerIOChannel.BigDBObject> Objects {
                get { return objectsField; }
                set { objectsField = value; }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // A null list and an empty list both write nothing, so after a round trip both
                // come back as a null Objects.
                if ((Objects != null) && (Objects.Count > 0))
                {
                    foreach (var element in Objects)
                    {
                        // Null elements are dropped rather than written, so the receiver sees
                        // fewer entries than Count reports.
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            // Forwards the caller's token so the nested object's size, needed for
                            // its length prefix, can come from CalculateSize's cache.
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Reads field headers until ReadHeader returns false. Each tag-1 record appends one
            /// object, and other tags are skipped.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag)
                    {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                // The list is created only when the first object arrives, so a
                                // reply with no objects leaves Objects null. Objects already in
                                // the list before the call are kept, and new ones are appended
                                // after them.
                                if (Objects == null) Objects = new List<PlayerIOChannel.BigDBObject>();
                                Objects.Add(reader.ReadMessage(new PlayerIOChannel.BigDBObject()));
                            } else {
                                // A tag-1 field with any wire type other than length-delimited
                                // cannot hold a message, so reading stops with an exception naming
                                // the tag and the field.
                                throw new ProtobufException.InvalidWireType(1, "Objects");
                            }
                            break;
                        default:
                            // Unknown tags are skipped using their wire type, so newer senders
                            // with extra fields can still be read.
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Sums a tag plus the length-prefixed message size for each non-null object, the same
            /// elements that Serialize writes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if ((Objects != null) && (Objects.Count > 0))
                {
                    foreach (var element in Objects)
                    {
                        if (element != null)
                        {
                            // The nested size is worked out under the same token, so each
                            // BigDBObject caches its own size for that pass.
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for loading a set of objects by id. A subclass supplies Convert to turn the raw
        /// reply into T. Set Channel and ObjectIds before calling.
        /// </summary>
        public abstract class LoadObjectSetWriter<T>
        {
            public BackendChannel Channel;
            /// <summary>
            /// Set by CallAsync and never cleared in this class, so each instance accepts only one
            /// asynchronous call. A second CallAsync throws. The blocking Call does not check this
            /// flag.
            /// </summary>
            bool inUse;
            private Callback<T> onSuccess;
            public List<PlayerIOChannel.BigDBObjectId> ObjectIds;

            /// <summary>
            /// Blocking form: sends the ids with call id 85 and returns Convert's result.
            /// </summary>
            public T Call()
            {
                // The initializer stores the same ObjectIds list reference, so changing that list
                // before the request is encoded changes what is sent.
                return Convert(Channel.Call<PlayerIOChannel.LoadObjectsArgs,LoadObjectSetPartsOutputs,PlayerIOError>(85, new PlayerIOChannel.LoadObjectsArgs() { ObjectIds = ObjectIds }));
            }
            
            /// <summary>
            /// Stores onSuccess and starts the call. The reply reaches the private success method,
            /// and errors go straight to onError.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Checked before any state changes, so a rejected second call leaves the stored
                // callback of the first call in place.
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Passes success, not the caller's callback, so that Convert runs before the user
                // sees the result.
                Channel.Call<PlayerIOChannel.LoadObjectsArgs,LoadObjectSetPartsOutputs,PlayerIOError>(85, new PlayerIOChannel.LoadObjectsArgs() { ObjectIds = ObjectIds }, success, onError);
            }
            
            /// <summary>
            /// Runs Convert even when onSuccess is null, so any side effects of conversion still
            /// happen.
            /// </summary>
            private void success(LoadObjectSetPartsOutputs output)
            {
                var conv = Convert(output);
                if (onSuccess != null) onSuccess(conv);
            }
            
            /// <summary>
            /// Maps the decoded reply to the caller's result type. Both Call and the async success
            /// path use it.
            /// </summary>
            public abstract T Convert(LoadObjectSetPartsOutputs output);
        }
        /// <summary>
        /// One change to a single object, addressed by Table and Key. It carries an optional
        /// version guard, repeated property changes, and a flag for whole-object overwrite.
        /// </summary>
        public class Changeset : IProtoMessage
        {
            private object cachedSizeId;
            int cachedSize;
            private string tableField;
            private string keyField;
            private string onlyIfVersionField;
            List<PlayerIOChannel.ObjectProperty> changesField;
            private bool fullOverwriteField;
            public string Table {
                get { return tableField; }
                set { tableField = value; }
            }
            public string Key {
                get { return keyField; }
                set { keyField = value; }
            }
            public string OnlyIfVersion {
                get { return onlyIfVersionField; }
                set { onlyIfVersionField = value; }
            }
            public List<PlayerIOChannel.ObjectProperty> Changes {
                get { return changesField; }
                set { changesField = value; }
            }
            public bool FullOverwrite {
                get { return fullOverwriteField; }
                set { fullOverwriteField = value; }
            }
            /// <summary>
            /// Fields go out in tag order from 1 to 5. Each null string, empty list and false flag
            /// is omitted entirely.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if (Key != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Key);
                }
                // A null OnlyIfVersion omits tag 3, but an empty string is still written, so the
                // two stay distinct on the wire.
                if (OnlyIfVersion != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(OnlyIfVersion);
                }
                // Each non-null change is written as its own tag-4 record. The order of the list
                // is the order on the wire.
                if ((Changes != null) && (Changes.Count > 0))
                {
                    foreach (var element in Changes)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                // FullOverwrite false is never written. Since a missing field reads back as false,
                // the round trip is the same.
                if (FullOverwrite)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteBool(FullOverwrite);
                }
            }
            
            /// <summary>
            /// For the single-value fields Table, Key, OnlyIfVersion and FullOverwrite, a repeated
            /// tag overwrites the earlier value, so the last one wins. Changes accumulates across
            /// every tag-4 record.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag)
                    {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                Table = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "Table");
                            }
                            break;
                        case 2:
                            if (wire == WireType.LengthDelimited) {
                                Key = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(2, "Key");
                            }
                            break;
                        case 3:
                            if (wire == WireType.LengthDelimited) {
                                OnlyIfVersion = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(3, "OnlyIfVersion");
                            }
                            break;
                        case 4:
                            if (wire == WireType.LengthDelimited) {
                                // The list is created lazily and appended to, so Changes stays
                                // null when no tag-4 record is present.
                                if (Changes == null) Changes = new List<PlayerIOChannel.ObjectProperty>();
                                Changes.Add(reader.ReadMessage(new PlayerIOChannel.ObjectProperty()));
                            } else {
                                throw new ProtobufException.InvalidWireType(4, "Changes");
                            }
                            break;
                        case 5:
                            if (wire == WireType.Varint) {
                                // FullOverwrite is decoded from a varint; the exact mapping to
                                // true or false is left to ReadBool.
                                FullOverwrite = reader.ReadBool();
                            } else {
                                throw new ProtobufException.InvalidWireType(5, "FullOverwrite");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Mirrors Serialize field by field. For example, Table "ab" with FullOverwrite true
            /// and nothing else gives 1 + (1 + 2) + 1 + 1 = 6 bytes under protobuf varint sizing.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Table != null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Table);
                }
                if (Key != null)
                {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(Key);
                }
                if (OnlyIfVersion != null)
                {
                    size += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(OnlyIfVersion);
                }
                if ((Changes != null) && (Changes.Count > 0))
                {
                    foreach (var element in Changes)
                    {
                        if (element != null)
                        {
                            // Each change costs its tag plus its length-prefixed message size,
                            // computed under the same token as this message.
                            size += ProtoSize.GetTagSize(4) + ProtoSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (FullOverwrite)
                {
                    // Only reached when the flag is true, so a false flag adds nothing, matching
                    // Serialize.
                    size += ProtoSize.GetTagSize(5) + ProtoSize.GetBoolSize(FullOverwrite);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Request for the lock call: a LockType, the changesets to apply, and a CreateIfMissing
        /// flag.
        /// </summary>
        public class LockObjectSetPartsInputs : IProtoMessage
        {
            private object cachedSizeId;
            int cachedSize;
            PlayerIOChannel.LockType lockTypeField;
            List<Changeset> changesetsField;
            private bool createIfMissingField;
            public PlayerIOChannel.LockType LockType {
                get { return lockTypeField; }
                set { lockTypeField = value; }
            }
            public List<Changeset> Changesets {
                get { return changesetsField; }
                set { changesetsField = value; }
            }
            public bool CreateIfMissing {
                get { return createIfMissingField; }
                set { createIfMissingField = value; }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // LockType value 0 is treated as the default and not sent. A reader that gets no
                // tag 1 leaves the enum at 0.
                if (LockType != 0)
                {
                    writer.WriteTag(1, WireType.Varint);
                    writer.WriteInt32((int)LockType);
                }
                // Changesets are written as nested messages under tag 2, one record per non-null
                // entry, in list order.
                if ((Changesets != null) && (Changesets.Count > 0))
                {
                    foreach (var element in Changesets)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                // CreateIfMissing is sent only when true, just as FullOverwrite is in Changeset.
                if (CreateIfMissing)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(CreateIfMissing);
                }
            }
            
            /// <summary>
            /// Tag 1 must be a varint, tag 2 length-delimited and tag 3 a varint. Any other wire
            /// type on these tags throws, and unknown tags are skipped.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag)
                    {
                        case 1:
                            if (wire == WireType.Varint) {
                                // Any int read is cast to LockType without range checking, so
                                // unknown values from the wire are kept as undefined enum values.
                                LockType = (PlayerIOChannel.LockType)reader.ReadInt32();
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "LockType");
                            }
                            break;
                        case 2:
                            if (wire == WireType.LengthDelimited) {
                                // Nested Changeset messages are decoded into fresh instances and
                                // appended, so a null list means none were sent.
                                if (Changesets == null) Changesets = new List<Changeset>();
                                Changesets.Add(reader.ReadMessage(new Changeset()));
                            } else {
                                throw new ProtobufException.InvalidWireType(2, "Changesets");
                            }
                            break;
                        case 3:
                            if (wire == WireType.Varint) {
                                CreateIfMissing = reader.ReadBool();
                            } else {
                                throw new ProtobufException.InvalidWireType(3, "CreateIfMissing");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Adds the same three fields that Serialize writes, under the same conditions.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (LockType != 0)
                {
                    // The enum is sized as its int value. Under protobuf int32 encoding, values 1
                    // to 127 take one byte, while a negative value takes ten.
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetInt32Size((int)LockType);
                }
                if ((Changesets != null) && (Changesets.Count > 0))
                {
                    foreach (var element in Changesets)
                    {
                        if (element != null)
                        {
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (CreateIfMissing)
                {
                    size += ProtoSize.GetTagSize(3) + ProtoSize.GetBoolSize(CreateIfMissing);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Reply to the lock call: a repeated list of version strings under tag 1.
        /// </summary>
        public class LockObjectSetPartsOutputs : IProtoMessage
        {
            private object cachedSizeId;
            int cachedSize;
            List<string> versionsField;
            public List<string> Versions {
                get { return versionsField; }
                set { versionsField = value; }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if ((Versions != null) && (Versions.Count > 0))
                {
                    foreach (var element in Versions)
                    {
                        // Null strings are skipped, so positions in the list on the receiving side
                        // can shift compared with the sender's list.
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
            }
            
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag)
                    {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                // Each tag-1 string is appended in arrival order. The list stays
                                // null when none arrive.
                                if (Versions == null) Versions = new List<string>();
                                Versions.Add(reader.ReadString());
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "Versions");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }
            
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if ((Versions != null) && (Versions.Count > 0))
                {
                    foreach (var element in Versions)
                    {
                        if (element != null)
                        {
                            // Each version costs a one-byte tag plus its length-prefixed string
                            // size, the same entries Serialize writes.
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(element);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for the lock call. Set Channel, LockType, Changesets and CreateIfMissing, then call
        /// once. A subclass turns the version list into T.
        /// </summary>
        public abstract class LockObjectSetWriter<T>
        {
            public BackendChannel Channel;
            bool inUse;
            private Callback<T> onSuccess;
            public PlayerIOChannel.LockType LockType;
            public List<Changeset> Changesets;
            public bool CreateIfMissing;
            /// <summary>
            /// Blocking form: builds the request from the current field values, sends it with call
            /// id 88, and converts the reply.
            /// </summary>
            public T Call()
            {
                // Changesets is passed by reference, so the request encodes the list as it is at
                // the time of encoding.
                return Convert(Channel.Call<LockObjectSetPartsInputs,LockObjectSetPartsOutputs,PlayerIOError>(88, new LockObjectSetPartsInputs() { LockType = LockType, Changesets = Changesets, CreateIfMissing = CreateIfMissing }));
            }
            
            /// <summary>
            /// Same one-shot rule as the other writers: inUse is set here and never cleared, so a
            /// second CallAsync on the instance throws.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<LockObjectSetPartsInputs,LockObjectSetPartsOutputs,PlayerIOError>(88, new LockObjectSetPartsInputs() { LockType = LockType, Changesets = Changesets, CreateIfMissing = CreateIfMissing }, success, onError);
            }
            
            /// <summary>
            /// Converts the reply first and then calls onSuccess when one was given; a null
            /// onSuccess skips the call.
            /// </summary>
            private void success(LockObjectSetPartsOutputs output)
            {
                var conv = Convert(output);
                if (onSuccess != null) onSuccess(conv);
            }
            
            public abstract T Convert(LockObjectSetPartsOutputs output);
        }
        /// <summary>
        /// Request for the unlock call: the ids of the objects to release, each one a nested
        /// BigDBObjectId under tag 1.
        /// </summary>
        public class UnlockObjectSetPartsInputs : IProtoMessage
        {
            private object cachedSizeId;
            int cachedSize;
            List<PlayerIOChannel.BigDBObjectId> objectIdsField;
            public List<PlayerIOChannel.BigDBObjectId> ObjectIds {
                get { return objectIdsField; }
                set { objectIdsField = value; }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if ((ObjectIds != null) && (ObjectIds.Count > 0))
                {
                    foreach (var element in ObjectIds)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            // Each id is length-prefixed, and its size comes from
                            // BigDBObjectId.CalculateSize under the same token.
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }
            
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag)
                    {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                // The list is created on the first id and then appended to. Ids
                                // that were present before Deserialize are kept.
                                if (ObjectIds == null) ObjectIds = new List<PlayerIOChannel.BigDBObjectId>();
                                ObjectIds.Add(reader.ReadMessage(new PlayerIOChannel.BigDBObjectId()));
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "ObjectIds");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }
            
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if ((ObjectIds != null) && (ObjectIds.Count > 0))
                {
                    foreach (var element in ObjectIds)
                    {
                        if (element != null)
                        {
                            // Sums a one-byte tag and the message size for each non-null id,
                            // matching Serialize.
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Reply with no fields. It writes nothing and discards whatever it reads, and its size is
        /// always 0.
        /// </summary>
        public class UnlockObjectSetPartsOutputs : IProtoMessage
        {
            private object cachedSizeId;
            int cachedSize;
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }
            
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    // Every field is skipped regardless of tag, so any reply body decodes without
                    // error unless Skip itself fails.
                    reader.Skip(tag, wire);
                }
            }
            
            /// <summary>
            /// The cache adds nothing here beyond recording the token, because the computed size is
            /// 0 either way.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Writer for the unlock call. It has no Convert step because the reply carries no data, so
        /// success takes no argument.
        /// </summary>
        public class UnlockObjectSetWriter
        {
            public BackendChannel Channel;
            bool inUse;
            private Callback onSuccess;
            public List<PlayerIOChannel.BigDBObjectId> ObjectIds;
            public void Call()
            {
                // The reply from call id 91 is decoded and then dropped. The method returns once
                // Channel.Call returns.
                Channel.Call<UnlockObjectSetPartsInputs,UnlockObjectSetPartsOutputs,PlayerIOError>(91, new UnlockObjectSetPartsInputs() { ObjectIds = ObjectIds });
            }
            
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                // Same one-shot guard as the generic writers. The flag is never reset in this
                // class.
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<UnlockObjectSetPartsInputs,UnlockObjectSetPartsOutputs,PlayerIOError>(91, new UnlockObjectSetPartsInputs() { ObjectIds = ObjectIds }, success, onError);
            }
            
            /// <summary>
            /// The reply is ignored, and only the plain onSuccess is called when present.
            /// </summary>
            private void success(UnlockObjectSetPartsOutputs output)
            {
                if (onSuccess != null) onSuccess();
            }
            
        }
        /// <summary>
        /// Request for loading objects by index. It carries the table, the index name, the index
        /// values to match, and a result limit.
        /// </summary>
        public class LoadObjectsPartsInputs : IProtoMessage
        {
            private object cachedSizeId;
            int cachedSize;
            private string tableField;
            private string indexField;
            List<PlayerIOChannel.ValueObject> indexValueField;
            private int limitField;
            public string Table {
                get { return tableField; }
                set { tableField = value; }
            }
            public string Index {
                get { return indexField; }
                set { indexField = value; }
            }
            public List<PlayerIOChannel.ValueObject> IndexValue {
                get { return indexValueField; }
                set { indexValueField = value; }
            }
            public int Limit {
                get { return limitField; }
                set { limitField = value; }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if (Index != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }
                // IndexValue can hold several values, written as separate tag-3 records in list
                // order. The receiver rebuilds the list in that same order.
                if ((IndexValue != null) && (IndexValue.Count > 0))
                {
                    foreach (var element in IndexValue)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                // A Limit of 0 is not sent and reads back as 0. A negative Limit is still written,
                // since only zero is skipped.
                if (Limit != 0)
                {
                    writer.WriteTag(4, WireType.Varint);
                    writer.WriteInt32(Limit);
                }
            }
            
            /// <summary>
            /// Table, Index and Limit keep the last value seen for their tags. IndexValue appends
            /// one ValueObject for each tag-3 record.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag)
                    {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                Table = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "Table");
                            }
                            break;
                        case 2:
                            if (wire == WireType.LengthDelimited) {
                                Index = reader.ReadString();
                            } else {
                                throw new ProtobufException.InvalidWireType(2, "Index");
                            }
                            break;
                        case 3:
                            if (wire == WireType.LengthDelimited) {
                                // Created lazily, so a request with no index values leaves
                                // IndexValue null, not empty.
                                if (IndexValue == null) IndexValue = new List<PlayerIOChannel.ValueObject>();
                                IndexValue.Add(reader.ReadMessage(new PlayerIOChannel.ValueObject()));
                            } else {
                                throw new ProtobufException.InvalidWireType(3, "IndexValue");
                            }
                            break;
                        case 4:
                            if (wire == WireType.Varint) {
                                Limit = reader.ReadInt32();
                            } else {
                                throw new ProtobufException.InvalidWireType(4, "Limit");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }
            
            /// <summary>
            /// Mirrors Serialize field by field, so the cached size equals the bytes that Serialize
            /// produces for the same token.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Table != null)
                {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Table);
                }
                if (Index != null)
                {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(Index);
                }
                if ((IndexValue != null) && (IndexValue.Count > 0))
                {
                    foreach (var element in IndexValue)
                    {
                        if (element != null)
                        {
                            size += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                if (Limit != 0)
                {
                    size += ProtoSize.GetTagSize(4) + ProtoSize.GetInt32Size(Limit);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Reply to the index load: matching objects as repeated BigDBObject messages under tag 1,
        /// in the order received.
        /// </summary>
        public class LoadObjectsPartsOutputs : IProtoMessage
        {
            private object cachedSizeId;
            int cachedSize;
            List<PlayerIOChannel.BigDBObject> objectsField;
            public List<PlayerIOChannel.BigDBObject> Objects {
                get { return objectsField; }
                set { objectsField = value; }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if ((Objects != null) && (Objects.Count > 0))
                {
                    foreach (var element in Objects)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Appends every tag-1 object and skips other tags. A wrong wire type on tag 1 throws.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int tag;
                WireType wire;
                while (reader.ReadHeader(out tag, out wire)) {
                    switch (tag)
                    {
                        case 1:
                            if (wire == WireType.LengthDelimited) {
                                if (Objects == null) Objects = new List<PlayerIOChannel.BigDBObject>();
                                Objects.Add(reader.ReadMessage(new PlayerIOChannel.BigDBObject()));
                            } else {
                                throw new ProtobufException.InvalidWireType(1, "Objects");
                            }
                            break;
                        default:
                            reader.Skip(tag, wire);
                            break;
                    }
                }
            }
            
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if ((Objects != null) && (Objects.Count > 0))
                {
                    foreach (var element in Objects)
                    {
                        if (element != null)
                        {
                            // The tag and message size are summed only for non-null objects, the
                            // same set that Serialize writes.
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        
        /// <summary>
        /// Base for the index-based load. Fill in Table, Index, IndexValue and Limit, then call. A
        /// subclass maps the object list to T.
        /// </summary>
        public abstract class LoadObjectsWriter<T>
        {
            public BackendChannel Channel;
            bool inUse;
            private Callback<T> onSuccess;
            public string Table;
            public string Index;
            public List<PlayerIOChannel.ValueObject> IndexValue;
            public int Limit;
            /// <summary>
            /// Blocking form using call id 94. Limit is copied by value, while IndexValue shares
            /// the caller's list.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<LoadObjectsPartsInputs,LoadObjectsPartsOutputs,PlayerIOError>(94, new LoadObjectsPartsInputs() { Table = Table, Index = Index, IndexValue = IndexValue, Limit = Limit }));
            }
            
            /// <summary>
            /// Stores onSuccess and sends the same request as Call. After this, the instance
            /// rejects any further CallAsync.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<LoadObjectsPartsInputs,LoadObjectsPartsOutputs,PlayerIOError>(94, new LoadObjectsPartsInputs() { Table = Table, Index = Index, IndexValue = IndexValue, Limit = Limit }, success, onError);
            }
            
            /// <summary>
            /// Convert always runs before the optional callback, matching the other generic
            /// writers.
            /// </summary>
            private void success(LoadObjectsPartsOutputs output)
            {
                var conv = Convert(output);
                if (onSuccess != null) onSuccess(conv);
            }
            
            public abstract T Convert(LoadObjectsPartsOutputs output);
        }

    }

    public abstract partial class BackendChannel
    {
        public partial class LoadIndexRangePartsInputs : IProtoMessage
        {
            /// <summary>
            /// Range-query request: the table, the index name, the start and stop index values, and
            /// a result limit.
            /// </summary>
            private object cachedSizeId;
            int cachedSize;
            private string tableField;
            private string indexField;
            List<PlayerIOChannel.ValueObject> startIndexValueField;
            List<PlayerIOChannel.ValueObject> stopIndexValueField;
            private int limitField;
            public string Table {
                get { return tableField; }
                set { tableField = value; }
            }
            public string Index {
                get { return indexField; }
                set { indexField = value; }
            }
            public List<PlayerIOChannel.ValueObject> StartIndexValue {
                get { return startIndexValueField; }
                set { startIndexValueField = value; }
            }
            public List<PlayerIOChannel.ValueObject> StopIndexValue {
                get { return stopIndexValueField; }
                set { stopIndexValueField = value; }
            }
            public int Limit {
                get { return limitField; }
                set { limitField = value; }
            }
            /// <summary>
            /// Writes fields in tag order from 1 to 5. Each null string, empty list and zero Limit
            /// is left out.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (Table != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Table);
                }
                if (Index != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Index);
                }
                // Start values go under tag 3 and stop values under tag 4. Both are lists of
                // ValueObject, so only the tag number tells a reader which bound a value belongs
                // to.
                if ((StartIndexValue != null) && (StartIndexValue.Count > 0))
                {
                    foreach (var element in StartIndexValue)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                // An empty or null StopIndexValue writes nothing, so the reader cannot tell a
                // missing stop bound from an empty one.
                if ((StopIndexValue != null) && (StopIndexValue.Count > 0))
                {
                    foreach (var element in StopIndexValue)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(4, WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
                // As in LoadObjectsPartsInputs, only a Limit of zero is omitted. Any nonzero
                // value, negative ones included, is sent as an int32 varint.
                if (Limit != 0)
                {
                    writer.WriteTag(5, WireType.Varint);
                    writer.WriteInt32(Limit);
                }
            }
        }

    }
}
