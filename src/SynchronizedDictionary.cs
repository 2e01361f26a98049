/*
 * Wraps an existing Dictionary so that each IDictionary operation runs inside lock(dict), using
 * the wrapped dictionary itself as the lock object. Code elsewhere that locks the same instance is
 * excluded as well, while direct use of the dictionary takes no lock. Keys, Values and both
 * enumerators copy the contents under the lock and return that snapshot, so callers iterate
 * without holding the lock and do not see later changes. Dictionary's own rules still apply: Add
 * with a duplicate key throws, and the indexer getter throws for a missing key.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
    class SynchronizedDictionary<Kx, V> : IDictionary<Kx, V>
    {
        private Dictionary<Kx, V> dict;
        /// <summary>
        /// The dictionary is stored by reference; changes made to it directly without lock(dict)
        /// are not serialized with these calls.
        /// </summary>
        public SynchronizedDictionary(Dictionary<Kx, V> dict)
        {
            this.dict = dict;
        }

        public void Add(Kx key, V value) {
            lock (dict) {
                dict.Add(key, value);
            }
        }
        public bool ContainsKey(Kx key) {
            lock (dict) {
                return dict.ContainsKey(key);
            }
        }
        public ICollection<Kx> Keys {
            get {
                lock (dict) {
                    // Returns a fresh array taken under the lock on each call, so it does not
                    // track later adds or removes.
                    Kx[] arr = new Kx[dict.Keys.Count];
                    dict.Keys.CopyTo(arr, 0);
                    return arr;
                }
            }
        }
        public bool Remove(Kx key) {
            lock (dict) {
                return dict.Remove(key);
            }
        }
        public bool TryGetValue(Kx key, out V value) {
            lock (dict) {
                return dict.TryGetValue(key, out value);
            }
        }
        public ICollection<V> Values {
            get {
                lock (dict) {
                    V[] arr = new V[dict.Values.Count];
                    dict.Values.CopyTo(arr, 0);
                    return arr;
                }
            }
        }
        public V this[Kx key] {
            get {
                lock (dict) {
                    return dict[key];
                }
            }
            set {
                lock (dict) {
                    dict[key] = value;
                }
            }
        }
        public void Add(KeyValuePair<Kx, V> item) {
            lock (dict) {
                dict.Add(item.Key, item.Value);
            }
        }
        public void Clear() {
            lock (dict) {
                dict.Clear();
            }
        }
        public bool Contains(KeyValuePair<Kx, V> item) {
            lock (dict) {
                return ((ICollection<KeyValuePair<Kx, V>>)dict).Contains(item);
            }
        }
        public void CopyTo(KeyValuePair<Kx, V>[] array, int arrayIndex) {
            lock (dict) {
                ((ICollection<KeyValuePair<Kx, V>>)dict).CopyTo(array, arrayIndex);
            }
        }
        public int Count {
            get {
                lock (dict) {
                    return dict.Count;
                }
            }
        }
        /// <summary>
        /// Always false, because every mutating member forwards to the wrapped dictionary.
        /// </summary>
        public bool IsReadOnly {
            get { return false; }
        }
        public bool Remove(KeyValuePair<Kx, V> item) {
            lock (dict) {
                return ((ICollection<KeyValuePair<Kx, V>>)dict).Remove(item);
            }
        }
        public IEnumerator<KeyValuePair<Kx, V>> GetEnumerator() {
            lock (dict) {
                // The Enumerator constructor copies every pair while the lock is held, and
                // iteration afterwards runs on that copy without the lock.
                return new Enumerator(dict);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            // Builds a list of boxed KeyValuePair entries under the lock and returns the list's
            // enumerator, giving the same snapshot behaviour as the generic enumerator.
            List<object> list = new List<object>();
            lock (dict) {
                foreach(var kv in dict) {
                    list.Add(kv);
                }
            }
            return list.GetEnumerator();
        }

        public class Enumerator : IEnumerator<KeyValuePair<Kx, V>>
        {
            private KeyValuePair<Kx, V>[] arr;
            /// <summary>
            /// The value -1 means before the first item. Reading Current at -1, or after MoveNext
            /// has returned false, indexes outside arr.
            /// </summary>
            private int location = -1;
            public Enumerator(Dictionary<Kx, V> dict) {
                arr = new KeyValuePair<Kx, V>[dict.Count];
                int i = 0;
                foreach (var kv in dict) {
                    arr[i++] = kv;
                }
            }

            public KeyValuePair<Kx, V> Current {
                get { return arr[location]; }
            }

            object System.Collections.IEnumerator.Current {
                get { return arr[location]; }
            }

            public bool MoveNext() {
                // Advances first and then compares. With 2 pairs, successive calls return true
                // (index 0), true (index 1), then false (index 2).
                return (++location) < arr.Length;
            }
            public void Reset() {
                // Rewinds over the same snapshot; it does not re-read the dictionary.
                location = -1;
            }
            public void Dispose() { }
        }
    }
}
