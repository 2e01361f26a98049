/*
 * Nested enums on PlayerIOChannel name the HTTPS choices, value kinds and lock modes, and
 * ServerDatabaseObject builds a DatabaseObject either from a property list or from an existing
 * core.
 */
namespace PlayerIOClient.Internal {
	using System.Collections.Generic;
	using StringDatabaseObjectCore = PlayerIOClient.Internal.DBObject;

	public abstract partial class PlayerIOChannel {
		public enum HttpsSetting {
			RespectClientSetting = 0,
			UseHttp = 1,
			UseHttps = 2,
		}

		public enum ObjectValueType {
			String = 0,
			Int = 1,
			UInt = 2,
			Long = 3,
			Bool = 4,
			Float = 5,
			Double = 6,
			ByteArray = 7,
			DateTime = 8,
			Array = 9,
			Obj = 10,
		}

		public enum LockType {
			NoLocks = 0,
			LockIndividual = 1,
			LockAll = 2,
		}
	}

	internal class ServerDatabaseObject : DatabaseObject {
		public ServerDatabaseObject(BigDB owner, string table, string key, string version, List<PlayerIOChannel.ObjectProperty> properties, bool createIfMissingSave)
			: base(owner, table, key, version, new StringDatabaseObjectCore(properties), createIfMissingSave) {
			// After the base constructor has run, the same property list is also recorded as
			// server state on the core that GetCore returns for this object.
			DBStructure<string>.GetCore(this).ServerState = properties;
		}

		public ServerDatabaseObject(DBStructure<string> core)
			: base(null, null, null, null, core, false) {
		}
	}
}
