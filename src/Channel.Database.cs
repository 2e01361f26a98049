/*
 * Adapts one value received over the channel to the DBValue interface that database objects and
 * arrays store. Each getter first checks the message's value type and throws the shared wrong-type
 * error on a mismatch, then returns the matching field. Byte arrays, objects and arrays are built
 * on first request and cached in fields, so later calls on the same instance return the same
 * result.
 */
using System;
using PlayerIOClient.Internal;
using DBValueType = PlayerIOClient.Internal.PlayerIOChannel.ObjectValueType;

namespace PlayerIOClient.Internal {
    class DBValueMessage : DBValue {
        private PlayerIOChannel.ValueObject value;
        /// <summary>
        /// Copy of the message bytes, made on the first GetBytes call and returned by every later
        /// call on this instance.
        /// </summary>
        byte[] clone;
        /// <summary>
        /// Caches for GetObject and GetArray, so edits made through the returned wrapper are still
        /// there on the next call.
        /// </summary>
        DatabaseObject obj;
        DatabaseArray array;

        public DBValueMessage(PlayerIOChannel.ValueObject value) {
            this.value = value;            
        }

        public override DBValueType Type {
            get {
                // DBValueType is an alias of the same enum, so each case returns its input
                // unchanged. Only a value outside the eleven listed members reaches the throw.
                switch(value.ValueType) {
                    case PlayerIOChannel.ObjectValueType.String: return DBValueType.String;                
                    case PlayerIOChannel.ObjectValueType.Int: return DBValueType.Int;                
                    case PlayerIOChannel.ObjectValueType.UInt: return DBValueType.UInt;                
                    case PlayerIOChannel.ObjectValueType.Long: return DBValueType.Long;                
                    case PlayerIOChannel.ObjectValueType.Bool: return DBValueType.Bool;                
                    case PlayerIOChannel.ObjectValueType.Float: return DBValueType.Float;                
                    case PlayerIOChannel.ObjectValueType.Double: return DBValueType.Double;                
                    case PlayerIOChannel.ObjectValueType.ByteArray: return DBValueType.ByteArray;                
                    case PlayerIOChannel.ObjectValueType.DateTime: return DBValueType.DateTime;                
                    case PlayerIOChannel.ObjectValueType.Obj: return DBValueType.Obj;                
                    case PlayerIOChannel.ObjectValueType.Array: return DBValueType.Array;                
                };

                throw new Exception("Unexpected PlayerIOChannel.ValueType:" + value.ValueType);
            }
        }

        public override string GetString() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.String)
                throw WrongType("a string");            
            return value.String;
        }

        public override int GetInt() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.Int)
                throw WrongType("an integer");            
            return value.Int;
        }

        public override uint GetUInt() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.UInt)
                throw WrongType("an uint");            
            return value.UInt;
        }

        public override long GetLong() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.Long)
                throw WrongType("a long");            
            return value.Long;
        }

        public override bool GetBool() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.Bool)
                throw WrongType("a boolean");            
            return value.Bool;
        }

        public override float GetFloat() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.Float)
                throw WrongType("a float");            
            return value.Float;
        }

        public override double GetDouble() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.Double)
                throw WrongType("a double");            
            return value.Double;
        }

        public override byte[] GetBytes() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.ByteArray)
                throw WrongType("a byte array (byte[])");
            // The copy is made once and then shared by all callers. Changing its contents never
            // touches value.ByteArray, but the next GetBytes caller sees the change.
            if (clone == null) {
                
                byte[] original = value.ByteArray;
                clone = new byte[original.Length];
                Array.Copy(original, clone, original.Length);
            }
            return clone;
        }

        public override DateTime GetDateTime() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.DateTime)
                throw WrongType("a datetime");                        
            // The stored number is milliseconds since 1970-01-01, so 86400000 gives 1970-01-02
            // 00:00. The result has DateTimeKind.Unspecified and is rebuilt on every call.
            return new DateTime(1970, 1, 1).AddMilliseconds(value.DateTime);
        }

        public override DatabaseObject GetObject() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.Obj)
                throw WrongType("an object");

            // The DBObject built here starts with InObjectGraph set. Passing this object to Set on
            // another structure is therefore refused, just as for an already attached one.
            return obj ?? (obj = new ServerDatabaseObject(new DBObject(value.ObjectProperties)));
        }

        public override DatabaseArray GetArray() {
            if (value.ValueType != PlayerIOChannel.ObjectValueType.Array)
                throw WrongType("an array");

            // Cached the same way as GetObject. DBArray likewise starts with InObjectGraph set.
            return array ?? (array = new DatabaseArray(new DBArray(value.ArrayProperties)));
        }
    }
}
