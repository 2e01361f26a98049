// Stand-in for the game backend: the object database. Tables of objects are kept in memory; each
// object has a key, a version (a new one on every change) and the number of the user who created
// it. An index is named by the property it orders by, and only the first part of an index value
// counts. LoadMyPlayerObject serves the object in the table "PlayerObjects" whose key is the user's
// id, made empty on its first load.
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient.Internal;
using BigDBObject = PlayerIOClient.Internal.PlayerIOChannel.BigDBObject;
using ObjectProperty = PlayerIOClient.Internal.PlayerIOChannel.ObjectProperty;
using ValueObject = PlayerIOClient.Internal.PlayerIOChannel.ValueObject;
using ObjectValueType = PlayerIOClient.Internal.PlayerIOChannel.ObjectValueType;

namespace PlayerIOStandIn
{
    public partial class StandIn
    {
        public const string PlayerObjects = "PlayerObjects";

        // A stored object is never changed in place: a change stores a new one, so a reply that is
        // written after the lock is left never sees a later change.
        private readonly Dictionary<string, SortedDictionary<string, BigDBObject>> tables = new Dictionary<string, SortedDictionary<string, BigDBObject>>();
        private readonly Dictionary<string, uint> creators = new Dictionary<string, uint>();
        private int lastVersion, lastKey;

        partial void addDatabase()
        {
            on<Channel.liveQueryArgs, PlayerIOChannel.CreateObjectsOutput>(82, (me, r) => {
                List<BigDBObject> created = new List<BigDBObject>();
                foreach (PlayerIOChannel.NewBigDBObject o in r.Objects ?? new List<PlayerIOChannel.NewBigDBObject>()) {
                    string key = string.IsNullOrEmpty(o.Key) ? "key" + ++lastKey : o.Key;
                    BigDBObject existing = find(o.Table, key);
                    if (existing != null && !r.LoadExisting) throw new StandInError(GeneralError, "The object exists: " + o.Table + "/" + key);
                    created.Add(existing ?? store(o.Table, key, o.Properties ?? new List<ObjectProperty>(), creatorOf(require(me))));
                }
                return new PlayerIOChannel.CreateObjectsOutput { Objects = created };
            });
            on<PlayerIOChannel.LoadObjectsArgs, Messages.LoadObjectSetPartsOutputs>(85, (me, r) => {
                require(me);
                List<BigDBObject> found = new List<BigDBObject>();
                foreach (PlayerIOChannel.BigDBObjectId id in r.ObjectIds ?? new List<PlayerIOChannel.BigDBObjectId>()) {
                    foreach (string key in id.Keys ?? new List<string>()) {
                        BigDBObject o = find(id.Table, key);
                        if (o != null) found.Add(o);
                    }
                }
                return new Messages.LoadObjectSetPartsOutputs { Objects = found };
            });
            on<Messages.LockObjectSetPartsInputs, Messages.LockObjectSetPartsOutputs>(88, (me, r) => {
                require(me);
                List<Messages.Changeset> changesets = r.Changesets ?? new List<Messages.Changeset>();
                // LockAll checks every changeset before one is saved, so all are saved or none;
                // the other lock types save them one by one, up to the first that is refused.
                if (r.LockType == PlayerIOChannel.LockType.LockAll) {
                    foreach (Messages.Changeset c in changesets) check(c, r.CreateIfMissing);
                }
                List<string> versions = new List<string>();
                foreach (Messages.Changeset c in changesets) {
                    BigDBObject o = check(c, r.CreateIfMissing);
                    List<ObjectProperty> properties = o == null || c.FullOverwrite ? new List<ObjectProperty>() : new List<ObjectProperty>(o.Properties);
                    // A change without a value removes the property.
                    foreach (ObjectProperty change in c.Changes ?? new List<ObjectProperty>()) {
                        properties.RemoveAll(p => p.Name == change.Name);
                        if (change.Value != null) properties.Add(change);
                    }
                    versions.Add(store(c.Table, c.Key, properties, o == null ? creatorOf(me) : o.Creator).Version);
                }
                return new Messages.LockObjectSetPartsOutputs { Versions = versions };
            });
            on<Messages.UnlockObjectSetPartsInputs, Messages.UnlockObjectSetPartsOutputs>(91, (me, r) => {
                require(me);
                foreach (PlayerIOChannel.BigDBObjectId id in r.ObjectIds ?? new List<PlayerIOChannel.BigDBObjectId>()) {
                    foreach (string key in id.Keys ?? new List<string>()) table(id.Table).Remove(key);
                }
                return new Messages.UnlockObjectSetPartsOutputs();
            });
            on<Messages.LoadObjectsPartsInputs, Messages.LoadObjectsPartsOutputs>(94, (me, r) => {
                require(me);
                return new Messages.LoadObjectsPartsOutputs { Objects = indexRange(r.Table, r.Index, r.IndexValue, r.IndexValue, r.Limit) };
            });
            on<BackendChannel.LoadIndexRangePartsInputs, BackendChannel.LoadIndexRangeOutput>(97, (me, r) => {
                require(me);
                return new BackendChannel.LoadIndexRangeOutput { Objects = indexRange(r.Table, r.Index, r.StartIndexValue, r.StopIndexValue, r.Limit) };
            });
            on<BackendChannel.DeleteIndexRangeArgs, BackendChannel.DeleteIndexRangeOutput>(100, (me, r) => {
                require(me);
                foreach (BigDBObject o in indexRange(r.Table, r.Index, r.StartIndexValue, r.StopIndexValue, 0)) table(r.Table).Remove(o.Key);
                return new BackendChannel.DeleteIndexRangeOutput();
            });
            on<BackendChannel.LoadMyPlayerObjectArgs, BackendChannel.LoadMyPlayerObjectOutput>(103, (me, r) => {
                return new BackendChannel.LoadMyPlayerObjectOutput { PlayerObject = find(PlayerObjects, require(me)) ?? store(PlayerObjects, me, new List<ObjectProperty>(), creatorOf(me)) };
            });
        }

        private SortedDictionary<string, BigDBObject> table(string name)
        {
            SortedDictionary<string, BigDBObject> objects;
            if (!tables.TryGetValue(name ?? "", out objects)) tables[name ?? ""] = objects = new SortedDictionary<string, BigDBObject>();
            return objects;
        }

        private BigDBObject find(string tableName, string key)
        {
            BigDBObject o;
            return key != null && table(tableName).TryGetValue(key, out o) ? o : null;
        }

        private BigDBObject store(string tableName, string key, List<ObjectProperty> properties, uint creator)
        {
            return table(tableName)[key] = new BigDBObject { Key = key, Version = (++lastVersion).ToString(), Properties = properties, Creator = creator };
        }

        private BigDBObject check(Messages.Changeset c, bool createIfMissing)
        {
            BigDBObject o = find(c.Table, c.Key);
            if (o == null && !createIfMissing) throw new StandInError(GeneralError, "No such object: " + c.Table + "/" + c.Key);
            if (o != null && c.OnlyIfVersion != null && c.OnlyIfVersion != o.Version) throw new StandInError(GeneralError, "The object has changed since version " + c.OnlyIfVersion + ": " + c.Table + "/" + c.Key);
            return o;
        }

        private uint creatorOf(string userId)
        {
            uint number;
            if (!creators.TryGetValue(userId, out number)) creators[userId] = number = (uint)creators.Count + 1;
            return number;
        }

        /// <summary>
        /// The objects whose index property lies between start and stop (an empty bound is open),
        /// ordered by that property; a limit above zero keeps that many.
        /// </summary>
        private List<BigDBObject> indexRange(string tableName, string index, List<ValueObject> start, List<ValueObject> stop, int limit)
        {
            IEnumerable<BigDBObject> found = table(tableName).Values
                .Where(o => valueOf(o, index) != null
                    && (start == null || start.Count == 0 || compare(valueOf(o, index), start[0]) >= 0)
                    && (stop == null || stop.Count == 0 || compare(valueOf(o, index), stop[0]) <= 0))
                .OrderBy(o => valueOf(o, index), Comparer<ValueObject>.Create(compare));
            return (limit > 0 ? found.Take(limit) : found).ToList();
        }

        private static ValueObject valueOf(BigDBObject o, string property)
        {
            foreach (ObjectProperty p in o.Properties) {
                if (p.Name == property) return p.Value;
            }
            return null;
        }

        /// <summary>
        /// Values of different types are ordered by their type.
        /// </summary>
        private static int compare(ValueObject a, ValueObject b)
        {
            if (a.ValueType != b.ValueType) return a.ValueType.CompareTo(b.ValueType);
            switch (a.ValueType) {
                case ObjectValueType.String: return string.CompareOrdinal(a.String, b.String);
                case ObjectValueType.Int: return a.Int.CompareTo(b.Int);
                case ObjectValueType.UInt: return a.UInt.CompareTo(b.UInt);
                case ObjectValueType.Long: return a.Long.CompareTo(b.Long);
                case ObjectValueType.Bool: return a.Bool.CompareTo(b.Bool);
                case ObjectValueType.Float: return a.Float.CompareTo(b.Float);
                case ObjectValueType.Double: return a.Double.CompareTo(b.Double);
                case ObjectValueType.DateTime: return a.DateTime.CompareTo(b.DateTime);
                default: return 0;
            }
        }
    }
}
