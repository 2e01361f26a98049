/*
 * Holds the keyed values of a database object (string keys) or a database array (int keys) and
 * enforces the rules for changing them. Values are built on first access from the subclass's
 * initial data, and all reads and writes then go through that dictionary. Set checks each value
 * and keeps nested objects and arrays in a tree: it refuses any structure that is already attached
 * or that would contain its own parent, and Remove detaches a structure again. Dotted paths such
 * as "a.b.c" are split and walked one level at a time by deepAction, which DeepGet and DeepSet
 * drive, and ToString renders the tree as indented text.
 */
using System;
using System.Text;
using System.Collections.Generic;
using DBValueType = PlayerIOClient.Internal.PlayerIOChannel.ObjectValueType;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// K is the key type: DBObject uses string and DBArray uses int. MakeKey turns one path segment
    /// into a K.
    /// </summary>
    public abstract class DBStructure<K> {
        private SynchronizedDictionary<K, DBValue> values;

        public abstract void AddInitialValues(IDictionary<K, DBValue> dict);        
        public abstract K MakeKey(string value);

        public IDictionary<K, DBValue> Values {
            get {
                // AddInitialValues fills the dictionary only on the first access, and the result
                // is then wrapped. Later accesses reuse it, so subclass data is read just once.
                if(values == null) {
                    var dict = new Dictionary<K, DBValue>();
                    AddInitialValues(dict);
                    values = new SynchronizedDictionary<K, DBValue>(dict);
                }
                return values;
            }
        }        

        public object ServerState;

        public bool IsSaving;

        public static string GetVersion(DatabaseObject obj) {
            return obj.Version;
        }

        public static void SetVersion(DatabaseObject obj, string newVersion) {            
            obj.Version = newVersion;           
        }

        public static DBStructure<string> GetCore(BuyItemInfo obj) {
            return obj.Core;
        }

        public static DBStructure<string> GetCore(DatabaseObject obj) {
            return obj.Core;
        }

        public static DBStructure<int> GetCore(DatabaseArray arr) {
            return arr.Core;
        }
        
        /// <summary>
        /// True while this structure is a value inside another structure; the DBObject and DBArray
        /// constructors also set it at creation. Set refuses any structure with this flag set, and
        /// Remove clears it.
        /// </summary>
        protected bool InObjectGraph = false;

        /// <summary>
        /// Searches every nested object and array, depth first, for the same instance as core. Set
        /// calls it with this, so a child whose subtree already holds the would-be parent is
        /// refused. Message values are wrapped along the way through their GetObject or GetArray
        /// caches.
        /// </summary>
        bool deepExists(object core) {
            if (Values.Count == 0)
                return false;

            foreach(var kv in Values) {
                if(kv.Value.Type == DBValueType.Obj) {
                    var dbobj = kv.Value.GetObject();
                    if (dbobj != null) {
                        if (ReferenceEquals(dbobj.Core, core) || dbobj.Core.deepExists(core)) {
                            return true;
                        }
                    }                    
                } else if(kv.Value.Type == DBValueType.Array) {
                    var arr = kv.Value.GetArray();
                    if (arr != null) {
                        if (ReferenceEquals(arr.Core, core) || arr.Core.deepExists(core)) {
                            return true;
                        }
                    }                    
                }
            }

            return false;
        }

        /// <summary>
        /// Does nothing if the key is absent. A removed object or array has InObjectGraph cleared,
        /// so it can then be set under another parent.
        /// </summary>
        internal void Remove(K key) {
            DBValue val;

            if (Values.TryGetValue(key, out val)) {                
                Values.Remove(key);
                if (val.Type == DBValueType.Obj) {
                    GetCore(val.GetObject()).InObjectGraph = false;
                } else if (val.Type == DBValueType.Array) {
                    GetCore(val.GetArray()).InObjectGraph = false;
                }
            }
        }

        /// <summary>
        /// Checks the value by type before storing it. Strings, byte arrays, objects and arrays may
        /// not be null, and dates may not be either DateTime extreme; other types are stored
        /// unchecked. On failure the error is thrown and the dictionary is unchanged. On success
        /// any entry under key is replaced and the same value is returned.
        /// </summary>
        internal DBValue Set(K key, DBValue value) {
            switch (value.Type) {
                case DBValueType.String:
                    if (value.GetString() == null)
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on strings. Use the Remove() method to remove entries.");
                    break;
                case DBValueType.ByteArray:
                    if (value.GetBytes() == null)
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on bytearrays. Use the Remove() method to remove entries.");
                    break;
                case DBValueType.Obj:
                    var dbobj = value.GetObject();
                    if (dbobj == null)
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on database objects. Use the Remove() method to remove entries.");
                    
                    // Three cases are refused: the value is this structure, it is already attached
                    // somewhere, or this structure lies inside it. For example, setting b under a
                    // when a already sits inside b is caught by deepExists.
                    if (ReferenceEquals(dbobj.Core, this) || dbobj.Core.InObjectGraph || dbobj.Core.deepExists(this)) {
                        throw new PlayerIOError(ErrorCode.CircularReference, "Cannot create circular references inside database objects");
                    }
                    // The flag is set only after every check passes, so a refused value stays
                    // free.
                    dbobj.Core.InObjectGraph = true;

                    break;
                case DBValueType.Array:
                    var arr = value.GetArray();
                    if (arr == null)
                        throw new PlayerIOError(ErrorCode.GeneralError, "You cannot set null values on database arrays. Use the Remove() method to remove entries.");

                    if (ReferenceEquals(arr.Core, this) || arr.Core.InObjectGraph || arr.Core.deepExists(this)) {
                        throw new PlayerIOError(ErrorCode.CircularReference, "Cannot create circular references inside database objects");
                    }
                    arr.Core.InObjectGraph = true;

                    break;
                case DBValueType.DateTime:
                    DateTime dt = value.GetDateTime();
                    // Only DateTime.MinValue and DateTime.MaxValue themselves are rejected; every
                    // date in between passes.
                    if (dt >= DateTime.MaxValue || dt <= DateTime.MinValue)
                        throw new PlayerIOError(ErrorCode.ArgumentOutOfRange, "The Date must be a reasonable value!");
                    break;
                default:
                    break;
            }

            Values[key] = value;
            return value;
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            ToString("", sb);
            return sb.ToString();
        }

        /// <summary>
        /// Arrays print every index from 0 up to the largest key, and objects print key: value
        /// pairs. Nested values recurse with one more tab of indentation.
        /// </summary>
        internal void ToString(string indention, StringBuilder sb) {
            if (typeof(K) == typeof(int)) {                
                List<K> ks = new List<K>(Values.Keys);
                ks.Sort();
                
                // With keys 0 and 2, max is 3, so indexes 0, 1 and 2 are printed and index 1 shows
                // as <null>. Negative keys never fall inside the loop.
                int max = ks.Count == 0 ? 0 : (((int)(object)ks[ks.Count - 1])  + 1);                
                sb.AppendLine("[");
                for (int i = 0; i != max; i++) {
                    sb.Append(indention).Append("\t").Append(i).Append(": ");                    
                    DBValue v;
                    if(Values.TryGetValue(MakeKey(i.ToString()), out v)) {
                        v.ToString(indention + "\t", sb);
                    } else {
                        sb.Append("<null>");
                    }                    
                    // A comma follows every index except the last.
                    sb.AppendLine(i < max - 1 ? ", " : "");
                }
                sb.Append(indention).Append("]");
            } else {
                sb.AppendLine("{");
                // This flag is true after the first entry; it puts a separator before every entry
                // except the first.
                bool pastFirst = false;
                foreach (var kv in Values) {
                    if (pastFirst) {
                        sb.Append(", ");
                        sb.AppendLine();
                    }
                    sb.Append(indention).Append("\t").Append(kv.Key).Append(": ");
                    kv.Value.ToString(indention + "\t", sb);
                    pastFirst = true;
                }
                sb.AppendLine();
                sb.Append(indention).Append("}");
            }
        }

        internal DBValue PerformDeepAction(string property, DeepAction action, DBValue setValue) {
            // Empty segments are dropped, so "a..b" acts like "a.b". An empty or dots-only path
            // gives no segments and throws below.
            var chain = property.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            if (chain.Length > 0) {                
                return deepAction(chain, 0, action, setValue);
            } else {
                throw new Exception("A bad thing happend: You didn't specify a property.");
            }
        }

        /// <summary>
        /// Handles one segment per call and recurses into the child structure for the next one, so
        /// each level applies its own MakeKey. Only the last segment receives the action itself.
        /// </summary>
        DBValue deepAction(string[] propertyChain, int chainIndex, DeepAction action, DBValue setValue) {                        
            // For arrays, a segment that is not an integer becomes key -1, which Set refuses, so it
            // never matches a stored entry on Get.
            K key = MakeKey(propertyChain[chainIndex]);
            // For arrays, this check is what refuses a non-integer segment on Set, at every array
            // level of the path including intermediate ones. Get and Remove carry on with key -1.
            if (action == DeepAction.Set && key is int && !int.TryParse(propertyChain[chainIndex], out _)) {
                throw new Exception("Cannot set " + string.Join(".", propertyChain) + " because " + propertyChain[chainIndex] + " is not an array index");
            }

            bool last = chainIndex == (propertyChain.Length - 1);

            if (!last) {
                DBValue val;
                if (Values.TryGetValue(key, out val)) {
                    if (val.Type == DBValueType.Obj) {
                        return val.GetObject().Core.deepAction(propertyChain, chainIndex + 1, action, setValue);
                    } else if (val.Type == DBValueType.Array) {
                        return val.GetArray().Core.deepAction(propertyChain, chainIndex + 1, action, setValue);
                    } else {
                        // Rebuilds the path up to the failing segment; for "a.b.c" where b holds a
                        // string, prefix is "a.b".
                        string prefix = "";
                        for (int i = 0; i != chainIndex + 1; i++) {
                            prefix += (i == 0 ? "" : ".") + propertyChain[i];
                        }
                        throw new Exception("Cannot access " + string.Join(".", propertyChain) + " because " + prefix + " is not an object, but rather of type: " + val.Type);
                    }
                } else {
                    // Set creates any missing intermediate level as a new object, so "a.b.c" on an
                    // empty structure makes objects a and b. The new object goes through Set, which
                    // gives it its InObjectGraph flag.
                    if (action == DeepAction.Set) {
                        var obj = new DatabaseObject();
                        Set(key, new DBValue.DBValObj(obj));
                        return obj.Core.deepAction(propertyChain, chainIndex + 1, action, setValue);
                    } else {
                        // Get and Remove stop quietly at a missing intermediate level. The null
                        // reaches DeepGet as "not found".
                        return null;
                    }
                }
            } else {
                switch (action) {
                    case DeepAction.Get:
                        //Get and return thing
                        DBValue val;

                        // A missing final key also yields null, the same result as a missing
                        // intermediate level.
                        if (Values.TryGetValue(key, out val))
                            return val;
                        else
                            return null;
                    case DeepAction.Set:
                        //Set thing
                        Set(key, setValue);
                        // Set and Remove always return null, and DeepSet passes that on to its
                        // caller.
                        return null;
                    case DeepAction.Remove:
                        Remove(key);
                        return null;
                    default:
                        throw new Exception("Unknown deep action:" + action);
                }
            }
        }

        /// <summary>
        /// Null means the path did not resolve at some level. throwOnMissing chooses between
        /// throwing an exception that names the path and returning null.
        /// </summary>
        internal DBValue DeepGet(string property, bool throwOnMissing) {
            DBValue res = PerformDeepAction(property, DeepAction.Get, null);
            if(res != null) {
                return res;
            } else {
                if(throwOnMissing)
                    throw new Exception("Property does not exist: " + property);
                return null;
            }            
        }

        /// <summary>
        /// Creates any missing intermediate objects on the way. The path needs at least one
        /// non-empty segment, or PerformDeepAction throws.
        /// </summary>
        internal DBValue DeepSet(string property, DBValue value) {
            return PerformDeepAction(property, DeepAction.Set, value);
        }
    }

    /// <summary>
    /// String-keyed structure filled from the object properties of a channel message.
    /// </summary>
    class DBObject : DBStructure<string> {
        List<PlayerIOChannel.ObjectProperty> properties;

        public DBObject(List<PlayerIOChannel.ObjectProperty> properties) {
            InObjectGraph = true;
            this.properties = properties;
        }

        public override void AddInitialValues(IDictionary<string, DBValue> dict) {
            if (properties != null) {
                foreach (var p in properties) {
                    // A property with a null name gets a fresh unique key, so it cannot collide
                    // with any other. When names repeat, the later property replaces the earlier
                    // one.
                    string k = p.Name ?? "property_key_not_found_" + Guid.NewGuid().ToString();
                    dict[k] = new DBValueMessage(p.Value);
                }
            }
        }

        public override string MakeKey(string value) {
            return value;
        }
    }

    class DBArray : DBStructure<int> {
        private List<PlayerIOChannel.ArrayProperty> properties;

        public DBArray(List<PlayerIOChannel.ArrayProperty> properties) {
            InObjectGraph = true;
            this.properties = properties;
        }

        public override void AddInitialValues(IDictionary<int, DBValue> dict) {
            if (properties != null) {
                foreach (var p in properties) {
                    // Entries are keyed by their own Index, so the array can be sparse. A repeated
                    // index keeps the later value.
                    dict[p.Index] = new DBValueMessage(p.Value);
                }
            } 
        }

        /// <summary>
        /// Any text that does not parse maps to -1, and the text "-1" also maps to -1.
        /// </summary>
        public override int MakeKey(string value) {
            int result;
            if(!int.TryParse(value, out result)) { 
                return -1;
            }
            return result;
        }
    }
}
