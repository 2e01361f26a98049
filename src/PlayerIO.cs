/*
 * Request and response messages for the store, vault, purchase and consume calls, each writing
 * itself in the protobuf wire format through ProtoWriter, reading itself back through ProtoReader
 * and reporting its encoded byte count through CalculateSize. The caller classes copy their public
 * fields into a fresh request message, send it with Channel.Call under a fixed number, and turn
 * the decoded response into T through an abstract Convert. Call returns that result directly,
 * while CallAsync hands it to a success callback. Serialize and CalculateSize pass one sizeCacheId
 * object down into nested messages, and each message keeps the last total it computed keyed by
 * that object. The KeyValueConverter alias names the converter the purchase callers use to turn a
 * string dictionary into a list of ClientInfoKVPair messages.
 */
using KeyValueConverter = PlayerIOClient.Internal.Converter;
namespace PlayerIOClient.Internal
{
    public abstract partial class BackendChannel
    {
        public partial class AddToStoreMessage : IProtoMessage
        {
            /// <summary>
            /// Reads fields until ReadHeader reports none are left, dispatching on the field
            /// number: 1 appends an IncStoreItem to Items, 2 sets StoreItems and 3 sets
            /// TargetUserId. A known number with the wrong wire type throws InvalidWireType, and
            /// any fields read before it stay applied to this object.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                // ReadHeader yields the number and wire type of the next field; fields may arrive
                // in any order and the same number may appear more than once.
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    // The list is created on first use, so Items stays null when
                                    // no field 1 arrives. If Items was already set before
                                    // Deserialize, new entries are appended to it rather than
                                    // replacing it.
                                    if (Items == null) {
                                        Items = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem>();
                                    }
                                    // Each field-1 occurrence is decoded into its own fresh
                                    // IncStoreItem, so the list order follows the order on the
                                    // wire.
                                    Items.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIO.IncStoreItem>(new PlayerIOClient.Internal.PlayerIO.IncStoreItem()));
                                } else {
                                    // A field-1 value that isn't length-delimited can't hold a
                                    // nested message, so parsing stops here, reporting the field's
                                    // number and name.
                                    throw new ProtobufException.InvalidWireType(1, "Items");
                                }
                                break;
                            }
                        case 2: {
                                if (wireType == WireType.Varint) {
                                    // Booleans travel as varints; a later field 2 overwrites an
                                    // earlier one, so the last value wins.
                                    StoreItems = reader.ReadBool();
                                } else {
                                    throw new ProtobufException.InvalidWireType(2, "StoreItems");
                                }
                                break;
                            }
                        case 3: {
                                if (wireType == WireType.LengthDelimited) {
                                    // Like StoreItems, a repeated field 3 replaces the earlier
                                    // string instead of accumulating.
                                    TargetUserId = reader.ReadString();
                                } else {
                                    throw new ProtobufException.InvalidWireType(3, "TargetUserId");
                                }
                                break;
                            }
                        default: {
                                // Skip consumes the value of a field this class doesn't know,
                                // keeping the reader aligned on the next header; the skipped data
                                // isn't kept anywhere, so it can't be written back out.
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// Returns the encoded byte count of the fields that would be written, adding a tag
            /// size plus a value size for each present field and passing the same sizeCacheId into
            /// each nested item.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // Object == here compares references, so the stored total is reused only when the
                // very same id object is passed again; a field changed after sizing under that id
                // isn't reflected until a different id is used.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                // A null or empty list contributes nothing, and null entries are passed over, so a
                // list of three items with one null adds two tag-plus-message sizes.
                if (Items != null && Items.Count > 0) {
                    foreach (PlayerIOClient.Internal.PlayerIO.IncStoreItem i in Items) {
                        if (i != null) {
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize<PlayerIOClient.Internal.PlayerIO.IncStoreItem>(i, sizeCacheId);
                        }
                    }
                }
                // False is the default and is left off the wire, so only true adds bytes: the tag
                // for field 2 plus the bool's varint size.
                if (StoreItems) {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetBoolSize(StoreItems);
                }
                // Null means the field is absent and adds nothing.
                if (TargetUserId != null) {
                    size += ProtoSize.GetTagSize(3) + ProtoSize.GetStringSize(TargetUserId);
                }
                // The id and total are stored together, so a later call with the same id, whether
                // direct or from a parent message sizing this one, returns without walking the
                // fields again.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }

    public abstract partial class PlayerIO
    {
        /// <summary>
        /// Item entry carried in the Items lists of the store, vault and purchase requests: field 1
        /// is the ItemKey string and field 2 a repeated list of BigDBObject messages. Serialize,
        /// Deserialize and CalculateSize visit the fields in the same order with the same null
        /// rules, so the bytes written match the size reported.
        /// </summary>
        public class IncStoreItem : IProtoMessage
        {
            /// <summary>
            /// Identity of the last sizeCacheId seen by CalculateSize; null until the first sizing.
            /// </summary>
            private object cachedSizeId;
            /// <summary>
            /// Byte count computed under cachedSizeId; it only describes the current fields if they
            /// haven't changed since that sizing.
            /// </summary>
            private int cachedSize;
            private string _ItemKey;
            /// <summary>
            /// Null and empty are treated alike: neither writes nor sizes any field 2.
            /// </summary>
            private System.Collections.Generic.List<PlayerIOChannel.BigDBObject> _Payload;
            public string ItemKey {
                get {
                    return _ItemKey;
                }
                set {
                    _ItemKey = value;
                }
            }
            public System.Collections.Generic.List<PlayerIOChannel.BigDBObject> Payload {
                get {
                    return _Payload;
                }
                set {
                    _Payload = value;
                }
            }
            /// <summary>
            /// Writes ItemKey as field 1, then each non-null Payload entry as its own field 2 in
            /// list order; sizeCacheId is handed to WriteMessage with each entry, the same id
            /// CalculateSize caches against.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // A null ItemKey writes nothing, so a reader sees the key as absent and leaves its
                // own ItemKey unchanged.
                if (ItemKey != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(ItemKey);
                }
                if (Payload != null && Payload.Count > 0) {
                    foreach (PlayerIOChannel.BigDBObject i in Payload) {
                        // Null entries are dropped here exactly as in CalculateSize, keeping the
                        // written length equal to the reported size; a list holding only nulls
                        // writes no field 2 at all.
                        if (i != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Same reading loop as the other messages: field 1 overwrites ItemKey, each field 2
            /// appends a new BigDBObject, unknown numbers are skipped and a mismatched wire type
            /// throws.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    ItemKey = reader.ReadString();
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "ItemKey");
                                }
                                break;
                            }
                        case 2: {
                                if (wireType == WireType.LengthDelimited) {
                                    // Created lazily, so a message without payload entries leaves
                                    // Payload null rather than an empty list.
                                    if (Payload == null) {
                                        Payload = new System.Collections.Generic.List<PlayerIOChannel.BigDBObject>();
                                    }
                                    Payload.Add(reader.ReadMessage<PlayerIOChannel.BigDBObject>(new PlayerIOChannel.BigDBObject()));
                                } else {
                                    throw new ProtobufException.InvalidWireType(2, "Payload");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// Adds tag 1 plus the key's string size when ItemKey is set, then tag 2 plus nested
            /// message size for each non-null payload entry; a key with two payload objects gives
            /// GetTagSize(1) + GetStringSize(key) + 2 × GetTagSize(2) + both objects' sizes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The same id object returns the stored total even if ItemKey or Payload changed
                // in the meantime.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (ItemKey != null) {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(ItemKey);
                }
                if (Payload != null && Payload.Count > 0) {
                    foreach (PlayerIOChannel.BigDBObject i in Payload) {
                        if (i != null) {
                            // The same id is handed to each nested message's sizing, so the whole
                            // tree is sized under one id.
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize<PlayerIOChannel.BigDBObject>(i, sizeCacheId);
                        }
                    }
                }
                // Stored only after the full sum, so an exception while sizing a nested entry
                // leaves the previous cache untouched.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response decoded by AddToStoreCaller: a single optional VaultContents message in field
        /// 1.
        /// </summary>
        public class AddToStoreOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private BackendChannel.VaultContents _VaultContents;
            public BackendChannel.VaultContents VaultContents {
                get {
                    return _VaultContents;
                }
                set {
                    _VaultContents = value;
                }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                // A null VaultContents writes zero bytes.
                if (VaultContents != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(VaultContents, sizeCacheId);
                }
            }
            /// <summary>
            /// A repeated field 1 replaces VaultContents with a freshly read instance; the two
            /// occurrences are not merged.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    VaultContents = reader.ReadMessage<BackendChannel.VaultContents>(new BackendChannel.VaultContents());
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "VaultContents");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// Zero when VaultContents is null, otherwise tag 1 plus the nested message size under
            /// the same id.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (VaultContents != null) {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize<BackendChannel.VaultContents>(VaultContents, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Base for invoking the store operation: set Channel and the request fields, then either
        /// use Call, which returns the converted result directly, or CallAsync once for a callback;
        /// a subclass supplies Convert to shape AddToStoreOutput into T.
        /// </summary>
        public abstract class AddToStoreCaller<T>
        {
            /// <summary>
            /// Must be set before Call or CallAsync; both dereference it without a check.
            /// </summary>
            public BackendChannel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared in this class, so each instance starts
            /// at most one asynchronous call.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Held between CallAsync and success; if null, the result is still converted and then
            /// dropped.
            /// </summary>
            private Callback<T> onSuccess;
            /// <summary>
            /// Copied by reference into the request, not duplicated, so the message and the caller
            /// share one list.
            /// </summary>
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem> Items;
            public bool StoreItems;
            public string TargetUserId;
            /// <summary>
            /// Used on both the synchronous and the asynchronous path to build the caller's result
            /// from the decoded output.
            /// </summary>
            public abstract T Convert(PlayerIOClient.Internal.PlayerIO.AddToStoreOutput output);
            /// <summary>
            /// Builds a new AddToStoreMessage from the current field values on each call and
            /// returns Convert of the channel's response; it doesn't check or set inUse, so it can
            /// run repeatedly and alongside CallAsync.
            /// </summary>
            public T Call()
            {
                // The same 175 appears in CallAsync; changing one without the other makes the two
                // paths send different requests.
                return Convert(Channel.Call<BackendChannel.AddToStoreMessage, PlayerIOClient.Internal.PlayerIO.AddToStoreOutput, PlayerIOError>(175, new BackendChannel.AddToStoreMessage {
                    Items = Items,
                    StoreItems = StoreItems,
                    TargetUserId = TargetUserId,
                }));
            }
            /// <summary>
            /// Starts one asynchronous request; the channel reports the output to success, which
            /// converts it and forwards it to onSuccess, while onError is given to the channel
            /// unchanged so errors reach the caller's handler without passing through Convert.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // A second CallAsync on the same instance takes the else branch and throws instead
                // of sending, even after the first call has completed.
                if (!inUse) {
                    inUse = true;
                    // Stored before the request is sent, so it is already in place when success
                    // runs.
                    this.onSuccess = onSuccess;
                    Channel.Call<BackendChannel.AddToStoreMessage, PlayerIOClient.Internal.PlayerIO.AddToStoreOutput, PlayerIOError>(175, new BackendChannel.AddToStoreMessage {
                        Items = Items,
                        StoreItems = StoreItems,
                        TargetUserId = TargetUserId,
                    }, new Callback<PlayerIOClient.Internal.PlayerIO.AddToStoreOutput>(success), onError);
                } else {
                    // Thrown synchronously to the code calling CallAsync, not delivered through
                    // onError.
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Handler given to the channel: Convert runs first, so an exception it raises happens
            /// before onSuccess is reached.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIO.AddToStoreOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        /// <summary>
        /// Request for the vault call, shaped like the store request without the StoreItems flag:
        /// field 1 holds repeated IncStoreItem entries and field 2 the optional TargetUserId
        /// string.
        /// </summary>
        public class AddToVaultInput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem> _Items;
            private string _TargetUserId;
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem> Items {
                get {
                    return _Items;
                }
                set {
                    _Items = value;
                }
            }
            public string TargetUserId {
                get {
                    return _TargetUserId;
                }
                set {
                    _TargetUserId = value;
                }
            }
            /// <summary>
            /// Writes each non-null item as its own field 1 in list order, then TargetUserId as
            /// field 2 when it isn't null.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (Items != null && Items.Count > 0) {
                    foreach (PlayerIOClient.Internal.PlayerIO.IncStoreItem i in Items) {
                        if (i != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                if (TargetUserId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(TargetUserId);
                }
            }
            /// <summary>
            /// Field-1 entries accumulate into Items and field 2 replaces TargetUserId; unknown
            /// numbers are skipped and a wrong wire type throws.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    if (Items == null) {
                                        Items = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem>();
                                    }
                                    Items.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIO.IncStoreItem>(new PlayerIOClient.Internal.PlayerIO.IncStoreItem()));
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "Items");
                                }
                                break;
                            }
                        case 2: {
                                if (wireType == WireType.LengthDelimited) {
                                    TargetUserId = reader.ReadString();
                                } else {
                                    throw new ProtobufException.InvalidWireType(2, "TargetUserId");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// Two non-null items and a TargetUserId give 2 × GetTagSize(1) plus both item sizes
            /// plus GetTagSize(2) + GetStringSize(TargetUserId); with Items null and TargetUserId
            /// null the result is 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Items != null && Items.Count > 0) {
                    foreach (PlayerIOClient.Internal.PlayerIO.IncStoreItem i in Items) {
                        if (i != null) {
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize<PlayerIOClient.Internal.PlayerIO.IncStoreItem>(i, sizeCacheId);
                        }
                    }
                }
                if (TargetUserId != null) {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetStringSize(TargetUserId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response decoded by AddToVaultCaller, laid out like AddToStoreOutput: an optional
        /// VaultContents in field 1.
        /// </summary>
        public class AddToVaultOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private BackendChannel.VaultContents _VaultContents;
            public BackendChannel.VaultContents VaultContents {
                get {
                    return _VaultContents;
                }
                set {
                    _VaultContents = value;
                }
            }
            /// <summary>
            /// Writes field 1 only when VaultContents is set; otherwise the message is empty on the
            /// wire.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (VaultContents != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteMessage(VaultContents, sizeCacheId);
                }
            }
            /// <summary>
            /// A later field 1 replaces the earlier VaultContents; unknown numbers are skipped.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    VaultContents = reader.ReadMessage<BackendChannel.VaultContents>(new BackendChannel.VaultContents());
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "VaultContents");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// Zero for a null VaultContents, else tag 1 plus the nested size computed under the
            /// same id.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (VaultContents != null) {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize<BackendChannel.VaultContents>(VaultContents, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Vault counterpart of AddToStoreCaller with the same inUse rule and callback flow, but it
        /// sends AddToVaultInput under 178 and carries only Items and TargetUserId.
        /// </summary>
        public abstract class AddToVaultCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem> Items;
            public string TargetUserId;
            public abstract T Convert(PlayerIOClient.Internal.PlayerIO.AddToVaultOutput output);
            /// <summary>
            /// Each call puts the current field references into a new AddToVaultInput, so
            /// reassigning Items or TargetUserId afterwards doesn't affect a request already built.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<PlayerIOClient.Internal.PlayerIO.AddToVaultInput, PlayerIOClient.Internal.PlayerIO.AddToVaultOutput, PlayerIOError>(178, new PlayerIOClient.Internal.PlayerIO.AddToVaultInput {
                    Items = Items,
                    TargetUserId = TargetUserId,
                }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // One-shot guard: once true it stays true for this instance.
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<PlayerIOClient.Internal.PlayerIO.AddToVaultInput, PlayerIOClient.Internal.PlayerIO.AddToVaultOutput, PlayerIOError>(178, new PlayerIOClient.Internal.PlayerIO.AddToVaultInput {
                        Items = Items,
                        TargetUserId = TargetUserId,
                    }, new Callback<PlayerIOClient.Internal.PlayerIO.AddToVaultOutput>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Converts even when onSuccess is null, so anything Convert does still happens.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIO.AddToVaultOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        /// <summary>
        /// Purchase start request: field 1 the Provider string, field 2 repeated ClientInfoKVPair
        /// arguments, field 3 repeated IncStoreItem entries; all three are optional and null or
        /// empty lists write nothing.
        /// </summary>
        public class BeginPurchaseMessage : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string _Provider;
            /// <summary>
            /// Wire form of the caller's dictionary, filled through KeyValueConverter.Convert in
            /// BeginPurchaseCaller.
            /// </summary>
            private System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> _PurchaseArguments;
            private System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem> _Items;
            public string Provider {
                get {
                    return _Provider;
                }
                set {
                    _Provider = value;
                }
            }
            public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> PurchaseArguments {
                get {
                    return _PurchaseArguments;
                }
                set {
                    _PurchaseArguments = value;
                }
            }
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem> Items {
                get {
                    return _Items;
                }
                set {
                    _Items = value;
                }
            }
            /// <summary>
            /// Fields are written in number order 1, 2, 3, each list in its own order, skipping
            /// null entries.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (Provider != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Provider);
                }
                if (PurchaseArguments != null && PurchaseArguments.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in PurchaseArguments) {
                        if (i != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                if (Items != null && Items.Count > 0) {
                    foreach (PlayerIOClient.Internal.PlayerIO.IncStoreItem i in Items) {
                        if (i != null) {
                            writer.WriteTag(3, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Fields 2 and 3 each append to their own list, creating it on first entry; if they
            /// interleave on the wire, each list still keeps its own arrival order.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    Provider = reader.ReadString();
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "Provider");
                                }
                                break;
                            }
                        case 2: {
                                if (wireType == WireType.LengthDelimited) {
                                    if (PurchaseArguments == null) {
                                        PurchaseArguments = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
                                    }
                                    PurchaseArguments.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                                } else {
                                    throw new ProtobufException.InvalidWireType(2, "PurchaseArguments");
                                }
                                break;
                            }
                        case 3: {
                                if (wireType == WireType.LengthDelimited) {
                                    if (Items == null) {
                                        Items = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem>();
                                    }
                                    Items.Add(reader.ReadMessage<PlayerIOClient.Internal.PlayerIO.IncStoreItem>(new PlayerIOClient.Internal.PlayerIO.IncStoreItem()));
                                } else {
                                    throw new ProtobufException.InvalidWireType(3, "Items");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// Adds each present part the same way Serialize writes it; a Provider plus one
            /// argument pair and no items gives GetTagSize(1) + GetStringSize(Provider) +
            /// GetTagSize(2) + that pair's message size.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Provider != null) {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Provider);
                }
                if (PurchaseArguments != null && PurchaseArguments.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in PurchaseArguments) {
                        if (i != null) {
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize<BackendChannel.ClientInfoKVPair>(i, sizeCacheId);
                        }
                    }
                }
                if (Items != null && Items.Count > 0) {
                    foreach (PlayerIOClient.Internal.PlayerIO.IncStoreItem i in Items) {
                        if (i != null) {
                            size += ProtoSize.GetTagSize(3) + ProtoSize.GetMessageSize<PlayerIOClient.Internal.PlayerIO.IncStoreItem>(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response to the purchase start: repeated ClientInfoKVPair entries in field 1 and nothing
        /// else.
        /// </summary>
        public class BeginPurchaseOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> _ProviderArguments;
            public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> ProviderArguments {
                get {
                    return _ProviderArguments;
                }
                set {
                    _ProviderArguments = value;
                }
            }
            /// <summary>
            /// Writes each non-null pair as its own field 1; a null or empty list writes nothing.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (ProviderArguments != null && ProviderArguments.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in ProviderArguments) {
                        if (i != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Each field 1 appends a new pair, so Deserialize on an object that already holds
            /// pairs extends that list.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    if (ProviderArguments == null) {
                                        ProviderArguments = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
                                    }
                                    ProviderArguments.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "ProviderArguments");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// One tag-plus-message size per non-null pair; three pairs give 3 × GetTagSize(1) plus
            /// the three message sizes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (ProviderArguments != null && ProviderArguments.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in ProviderArguments) {
                        if (i != null) {
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize<BackendChannel.ClientInfoKVPair>(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Starts a purchase: sends BeginPurchaseMessage under 181 and converts BeginPurchaseOutput
        /// into T, with the same Call and CallAsync rules as the store and vault callers.
        /// </summary>
        public abstract class BeginPurchaseCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string Provider;
            /// <summary>
            /// Kept as a dictionary here and turned into the message's list of pairs on every call,
            /// so edits to the dictionary between calls are picked up by the next call.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> PurchaseArguments;
            public System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIO.IncStoreItem> Items;
            public abstract T Convert(PlayerIOClient.Internal.PlayerIO.BeginPurchaseOutput output);
            /// <summary>
            /// The conversion runs inside the initializer, so whatever KeyValueConverter.Convert
            /// returns for a null or empty dictionary is what PurchaseArguments holds.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<PlayerIOClient.Internal.PlayerIO.BeginPurchaseMessage, PlayerIOClient.Internal.PlayerIO.BeginPurchaseOutput, PlayerIOError>(181, new PlayerIOClient.Internal.PlayerIO.BeginPurchaseMessage {
                    Provider = Provider,
                    PurchaseArguments = KeyValueConverter.Convert(PurchaseArguments),
                    Items = Items,
                }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // Fills the message with separate assignments instead of an initializer; it
                    // carries the same fields as the one built in Call.
                    PlayerIOClient.Internal.PlayerIO.BeginPurchaseMessage msg = new PlayerIOClient.Internal.PlayerIO.BeginPurchaseMessage();
                    msg.Provider = Provider;
                    // Converted after inUse is set, so an exception here still leaves the caller
                    // marked as in use and unable to retry through CallAsync.
                    msg.PurchaseArguments = KeyValueConverter.Convert(PurchaseArguments);
                    msg.Items = Items;
                    Channel.Call<PlayerIOClient.Internal.PlayerIO.BeginPurchaseMessage, PlayerIOClient.Internal.PlayerIO.BeginPurchaseOutput, PlayerIOError>(181, msg, new Callback<PlayerIOClient.Internal.PlayerIO.BeginPurchaseOutput>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Converts the output and forwards it to onSuccess only if one was given.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIO.BeginPurchaseOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        /// <summary>
        /// Purchase completion request: Provider in field 1 and repeated ClientInfoKVPair provider
        /// arguments in field 2.
        /// </summary>
        public class FinishPurchaseMessage : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string _Provider;
            private System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> _ProviderArguments;
            public string Provider {
                get {
                    return _Provider;
                }
                set {
                    _Provider = value;
                }
            }
            public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> ProviderArguments {
                get {
                    return _ProviderArguments;
                }
                set {
                    _ProviderArguments = value;
                }
            }
            /// <summary>
            /// Provider is written first, then each non-null pair as its own field 2.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (Provider != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Provider);
                }
                if (ProviderArguments != null && ProviderArguments.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in ProviderArguments) {
                        if (i != null) {
                            writer.WriteTag(2, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }
            /// <summary>
            /// Field 1 replaces Provider, field 2 appends a pair; unknown numbers are skipped.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    Provider = reader.ReadString();
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "Provider");
                                }
                                break;
                            }
                        case 2: {
                                if (wireType == WireType.LengthDelimited) {
                                    if (ProviderArguments == null) {
                                        ProviderArguments = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
                                    }
                                    ProviderArguments.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                                } else {
                                    throw new ProtobufException.InvalidWireType(2, "ProviderArguments");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// A Provider with no arguments sizes as GetTagSize(1) + GetStringSize(Provider); each
            /// non-null pair adds GetTagSize(2) plus its message size.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Provider != null) {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Provider);
                }
                if (ProviderArguments != null && ProviderArguments.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in ProviderArguments) {
                        if (i != null) {
                            size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize<BackendChannel.ClientInfoKVPair>(i, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Purchase completion response carrying repeated ClientInfoKVPair results in field 1 and
        /// an optional VaultContents in field 2.
        /// </summary>
        public class FinishPurchaseOutput : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> _ProviderResults;
            private BackendChannel.VaultContents _VaultContents;
            public System.Collections.Generic.List<BackendChannel.ClientInfoKVPair> ProviderResults {
                get {
                    return _ProviderResults;
                }
                set {
                    _ProviderResults = value;
                }
            }
            public BackendChannel.VaultContents VaultContents {
                get {
                    return _VaultContents;
                }
                set {
                    _VaultContents = value;
                }
            }
            /// <summary>
            /// Results are written before VaultContents, following the field numbers.
            /// </summary>
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (ProviderResults != null && ProviderResults.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in ProviderResults) {
                        if (i != null) {
                            writer.WriteTag(1, WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                if (VaultContents != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteMessage(VaultContents, sizeCacheId);
                }
            }
            /// <summary>
            /// Field 1 accumulates result pairs, while field 2 replaces VaultContents with a new
            /// instance each time it appears.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    if (ProviderResults == null) {
                                        ProviderResults = new System.Collections.Generic.List<BackendChannel.ClientInfoKVPair>();
                                    }
                                    ProviderResults.Add(reader.ReadMessage<BackendChannel.ClientInfoKVPair>(new BackendChannel.ClientInfoKVPair()));
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "ProviderResults");
                                }
                                break;
                            }
                        case 2: {
                                if (wireType == WireType.LengthDelimited) {
                                    VaultContents = reader.ReadMessage<BackendChannel.VaultContents>(new BackendChannel.VaultContents());
                                } else {
                                    throw new ProtobufException.InvalidWireType(2, "VaultContents");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// Two result pairs and a VaultContents give 2 × GetTagSize(1) plus both pair sizes
            /// plus GetTagSize(2) plus the vault message size.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (ProviderResults != null && ProviderResults.Count > 0) {
                    foreach (BackendChannel.ClientInfoKVPair i in ProviderResults) {
                        if (i != null) {
                            size += ProtoSize.GetTagSize(1) + ProtoSize.GetMessageSize<BackendChannel.ClientInfoKVPair>(i, sizeCacheId);
                        }
                    }
                }
                if (VaultContents != null) {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetMessageSize<BackendChannel.VaultContents>(VaultContents, sizeCacheId);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Completes a purchase: sends FinishPurchaseMessage under 184 and converts
        /// FinishPurchaseOutput into T; Provider and the provider-argument dictionary are read at
        /// call time.
        /// </summary>
        public abstract class FinishPurchaseCaller<T>
        {
            public BackendChannel Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string Provider;
            public System.Collections.Generic.Dictionary<string, string> ProviderArguments;
            public abstract T Convert(PlayerIOClient.Internal.PlayerIO.FinishPurchaseOutput output);
            /// <summary>
            /// Builds and sends a fresh message each time without touching inUse, returning Convert
            /// of the response.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<PlayerIOClient.Internal.PlayerIO.FinishPurchaseMessage, PlayerIOClient.Internal.PlayerIO.FinishPurchaseOutput, PlayerIOError>(184, new PlayerIOClient.Internal.PlayerIO.FinishPurchaseMessage {
                    Provider = Provider,
                    ProviderArguments = KeyValueConverter.Convert(ProviderArguments),
                }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    PlayerIOClient.Internal.PlayerIO.FinishPurchaseMessage msg = new PlayerIOClient.Internal.PlayerIO.FinishPurchaseMessage();
                    msg.Provider = Provider;
                    // Same conversion as in Call; it runs after inUse is set, so a failure here
                    // blocks later CallAsync calls on this instance.
                    msg.ProviderArguments = KeyValueConverter.Convert(ProviderArguments);
                    Channel.Call<PlayerIOClient.Internal.PlayerIO.FinishPurchaseMessage, PlayerIOClient.Internal.PlayerIO.FinishPurchaseOutput, PlayerIOError>(184, msg, new Callback<PlayerIOClient.Internal.PlayerIO.FinishPurchaseOutput>(success), onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            /// <summary>
            /// Converts first, then calls onSuccess if one was supplied.
            /// </summary>
            private void success(PlayerIOClient.Internal.PlayerIO.FinishPurchaseOutput output)
            {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
        /// <summary>
        /// Request sent by UseCoinCaller: Key in field 1 as a string, Count in field 2 as an
        /// unsigned varint.
        /// </summary>
        public class ConsumeMessage : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            private string _Key;
            /// <summary>
            /// Zero is the default and is never written, so a reader can't tell a count of 0 from a
            /// missing one.
            /// </summary>
            private uint _Count;
            public string Key {
                get {
                    return _Key;
                }
                set {
                    _Key = value;
                }
            }
            public uint Count {
                get {
                    return _Count;
                }
                set {
                    _Count = value;
                }
            }
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
                if (Key != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Key);
                }
                // Count 0 is omitted; any non-zero value is written as a varint.
                if (Count != 0) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteUInt32(Count);
                }
            }
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    switch (num) {
                        case 1: {
                                if (wireType == WireType.LengthDelimited) {
                                    Key = reader.ReadString();
                                } else {
                                    throw new ProtobufException.InvalidWireType(1, "Key");
                                }
                                break;
                            }
                        case 2: {
                                // Count must arrive as a varint; any other wire type throws.
                                if (wireType == WireType.Varint) {
                                    Count = reader.ReadUInt32();
                                } else {
                                    throw new ProtobufException.InvalidWireType(2, "Count");
                                }
                                break;
                            }
                        default: {
                                reader.Skip(num, wireType);
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// In protobuf varint encoding 5 fits in one byte and 300 needs two, so with the same
            /// Key a Count of 300 sizes one byte larger than a Count of 5.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                if (Key != null) {
                    size += ProtoSize.GetTagSize(1) + ProtoSize.GetStringSize(Key);
                }
                if (Count != 0) {
                    size += ProtoSize.GetTagSize(2) + ProtoSize.GetUInt32Size(Count);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Message with no fields: writes nothing, reads past any fields it receives and always
        /// sizes as 0.
        /// </summary>
        public class EmptyMessage : IProtoMessage
        {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(ProtoWriter writer, object sizeCacheId)
            {
            }
            /// <summary>
            /// Every field is skipped without a wire-type check, so any payload is accepted and
            /// discarded.
            /// </summary>
            public void Deserialize(ProtoReader reader)
            {
                int num;
                WireType wireType;
                while (reader.ReadHeader(out num, out wireType)) {
                    reader.Skip(num, wireType);
                }
            }
            /// <summary>
            /// Still records the id, so a repeat call under it returns the stored 0 at once.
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
        public partial class UseCoinCaller
        {
            /// <summary>
            /// Must be set before Call, which dereferences it without a check.
            /// </summary>
            public BackendChannel Channel;
            private bool inUse;
            private Callback onSuccess;
            public string Key;
            /// <summary>
            /// Sent as ConsumeMessage.Count, so 0 leaves field 2 off the wire.
            /// </summary>
            public uint Count;
            /// <summary>
            /// Sends Key and Count under 200 with EmptyMessage as the expected response type, and
            /// discards whatever Channel.Call returns.
            /// </summary>
            public void Call()
            {
                // Unlike the generic callers, no Convert step follows and nothing is returned to
                // the code that called it.
                Channel.Call<PlayerIOClient.Internal.PlayerIO.ConsumeMessage, PlayerIOClient.Internal.PlayerIO.EmptyMessage, PlayerIOError>(200, new PlayerIOClient.Internal.PlayerIO.ConsumeMessage {
                    Key = Key,
                    Count = Count,
                });
            }
        }
    }
}
