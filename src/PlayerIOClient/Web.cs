/*
 * BuyItemInfo pairs an item key, fixed at construction, with a property bag. Every read, write and
 * removal goes through Core, which is addressed by property expressions. Values are wrapped in
 * typed DBValue instances on the way in and unwrapped by typed accessors on the way out. Most
 * typed getters come in pairs: one passes true to DeepGet and reads the result directly, and the
 * other passes false and falls back to a caller-given default. HttpResponse holds a status code
 * and a response stream, and caches the stream's text the first time it is read.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace PlayerIOClient {
    /// <summary>
    /// Generic enumeration yields each entry of Core.Values with its value converted by
    /// GetAsObject, so callers see plain objects rather than DBValue wrappers.
    /// </summary>
    public class BuyItemInfo : IEnumerable<KeyValuePair<string, object>> {
        public string ItemKey { get; private set; }
        
        /// <summary>
        /// Core holds all of this object's state. It is typed as DBStructure&lt;string&gt; but
        /// created as a StringPropertyContainer, and every member below works only through it.
        /// </summary>
        internal Internal.DBStructure<string> Core = new Internal.StringPropertyContainer();

        public BuyItemInfo(string itemKey) {
            this.ItemKey = itemKey;
        }

        public override string ToString()
        {
            return Core.ToString();
        }

        /// <summary>
        /// Counts the entries in Core.Values, the same collection whose keys Properties exposes.
        /// </summary>
        public int Count
        {
            get
            {
                return Core.Values.Count;
            }
        }

        /// <summary>
        /// The indexer is read-only and behaves like GetValue, so a null result here means DeepGet
        /// returned null.
        /// </summary>
        public object this[string propertyExpression]
        {
            get
            {
                return this.GetValue(propertyExpression);
            }
        }

        public ICollection<string> Properties
        {
            get { return Core.Values.Keys; }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            foreach (KeyValuePair<string, Internal.DBValue> kv in Core.Values)
            {
                yield return new KeyValuePair<string, object>(kv.Key, kv.Value.GetAsObject());
            }
        }

        /// <summary>
        /// The non-generic enumerator hands out Core.Values' own enumerator, so its items carry
        /// DBValue values rather than the GetAsObject conversions that the generic enumerator
        /// yields.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Core.Values.GetEnumerator();
        }

        public void Clear()
        {
            // The keys are copied into an array first so that Remove, which changes Core.Values,
            // is never called while that same collection is being enumerated.
            string[] keys = new string[Core.Values.Keys.Count];
            Core.Values.Keys.CopyTo(keys, 0);
            Array.ForEach(keys, delegate(string k) { this.Remove(k); });
        }

        /// <summary>
        /// Returns this so that removals chain like the Set calls.
        /// </summary>
        public BuyItemInfo Remove(string propertyExpression)
        {
            Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Remove, null);
            return this;
        }

        public bool Contains(string propertyExpression)
        {
            // Contains and TryGetValue use PerformDeepAction with DeepAction.Get rather than
            // DeepGet, and treat a null result as a missing property.
            return Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Get, null) != null;
        }

        public bool TryGetValue(string propertyExpression, out object value)
        {
            Internal.DBValue val = Core.PerformDeepAction(propertyExpression, Internal.DeepAction.Get, null);
            if (val == null)
            {
                value = null;
                return false;
            }

            value = val.GetAsObject();
            return true;
        }

        public object GetValue(string propertyExpression)
        {
            // With false passed to DeepGet, a null from it becomes a null result instead of
            // reaching GetAsObject.
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? null : val.GetAsObject();
        }

        public string GetString(string propertyExpression)
        {
            // Passes true to DeepGet and calls GetString on the result with no null check. The
            // overload below passes false and returns defaultValue when DeepGet gives null. The
            // int, uint, long, bool, float, double and DateTime getters follow the same pattern.
            return Core.DeepGet(propertyExpression, true).GetString();
        }

        public string GetString(string propertyExpression, string defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetString();
        }

        public int GetInt(string propertyExpression)
        {
            return Core.DeepGet(propertyExpression, true).GetInt();
        }

        public int GetInt(string propertyExpression, int defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetInt();
        }

        public uint GetUInt(string propertyExpression)
        {
            return Core.DeepGet(propertyExpression, true).GetUInt();
        }

        public uint GetUInt(string propertyExpression, uint defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetUInt();
        }

        public long GetLong(string propertyExpression)
        {
            return Core.DeepGet(propertyExpression, true).GetLong();
        }

        public long GetLong(string propertyExpression, long defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetLong();
        }

        public bool GetBool(string propertyExpression)
        {
            return Core.DeepGet(propertyExpression, true).GetBool();
        }

        public bool GetBool(string propertyExpression, bool defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetBool();
        }

        public float GetFloat(string propertyExpression)
        {
            return Core.DeepGet(propertyExpression, true).GetFloat();
        }

        public float GetFloat(string propertyExpression, float defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetFloat();
        }

        public double GetDouble(string propertyExpression)
        {
            return Core.DeepGet(propertyExpression, true).GetDouble();
        }

        public double GetDouble(string propertyExpression, double defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetDouble();
        }

        public byte[] GetBytes(string propertyExpression)
        {
            // Unlike the other single-argument getters, GetBytes passes false and returns null
            // when DeepGet gives null, as GetObject and GetArray below also do.
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? null : val.GetBytes();
        }

        public byte[] GetBytes(string propertyExpression, byte[] defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetBytes();
        }

        public DateTime GetDateTime(string propertyExpression)
        {
            return Core.DeepGet(propertyExpression, true).GetDateTime();
        }

        public DateTime GetDateTime(string propertyExpression, DateTime defaultValue)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? defaultValue : val.GetDateTime();
        }

        /// <summary>
        /// GetObject and GetArray have no overload with a default, so a null result is the only
        /// sign that DeepGet found nothing.
        /// </summary>
        public DatabaseObject GetObject(string propertyExpression)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? null : val.GetObject();
        }

        public DatabaseArray GetArray(string propertyExpression)
        {
            Internal.DBValue val = Core.DeepGet(propertyExpression, false);
            return val == null ? null : val.GetArray();
        }

        /// <summary>
        /// Every Set wraps the value in its typed DBValue and returns this, so calls chain,
        /// e.g. info.Set("a", 1).Set("b", "x").
        /// </summary>
        public BuyItemInfo Set(string propertyExpression, string value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValString(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, int value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValInt(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, uint value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValUInt(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, long value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValLong(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, bool value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValBool(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, float value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValFloat(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, double value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValDouble(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, byte[] value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValBytes(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, DateTime value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValDateTime(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, DatabaseObject value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValObj(value));
            return this;
        }

        public BuyItemInfo Set(string propertyExpression, DatabaseArray value)
        {
            Core.DeepSet(propertyExpression, new Internal.DBValue.DBValArray(value));
            return this;
        }
    }

    /// <summary>
    /// Stores the status code and the stream exactly as given; the stream is kept by reference, not
    /// copied.
    /// </summary>
    public class HttpResponse {
        public int StatusCode { get; private set; }
        public Stream ResponseStream { get; private set; }
        string _text;
        public string Text {
            get {
                if (_text == null) {
                    // Reads from the stream's current position to its end, then rewinds to 0 so
                    // ResponseStream can be read again; setting Position needs a seekable stream.
                    // The reader is not disposed, because disposing it would close the stream. The
                    // text is cached after the first read, so later changes to the stream do not
                    // show up in Text. An empty body caches as an empty string and is not read
                    // again.
                    _text = new StreamReader(ResponseStream).ReadToEnd();
                    ResponseStream.Position = 0;
                }
                return _text;
            }
        }
        public HttpResponse(int statusCode, Stream responseStream) {
            StatusCode = statusCode;
            ResponseStream = responseStream;
        }
    }
}
