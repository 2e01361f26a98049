namespace PlayerIOClient {
    /// <summary>
    /// An object of the database: its properties live in Core. A new object starts with an empty
    /// core that has no parent yet, so it can be set into a BuyItemInfo, object or array.
    /// </summary>
    public class DatabaseObject {
        internal Internal.DBStructure<string> Core;
        internal string Version;

        public DatabaseObject() {
            Core = new Internal.StringPropertyContainer();
        }

        internal DatabaseObject(BigDB owner, string table, string key, string version, Internal.DBStructure<string> core, bool createIfMissingSave) {
            Version = version;
            Core = core;
        }
    }

    /// <summary>
    /// An array of the database: its entries live in Core, keyed by index.
    /// </summary>
    public class DatabaseArray {
        internal Internal.DBStructure<int> Core;

        public DatabaseArray() {
            Core = new Internal.IntPropertyContainer();
        }

        internal DatabaseArray(Internal.DBStructure<int> core) {
            Core = core;
        }
    }

    public class BigDB {
    }
}
