using System;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
    /// <summary>
    /// A value read from a server message. Object, array and byte-array wrappers are created on
    /// first access and then cached.
    /// </summary>
    class DBValueMessage : DBValue {
        private PlayerIOChannel.Value value;
        byte[] clone;
        DatabaseObject obj;
        DatabaseArray array;

        public DBValueMessage(PlayerIOChannel.Value value) {
            this.value = value;            
        }

        public override DBValueType Type {
            get {
                switch(value.type) {
                    case PlayerIOChannel.ValueTypes.String: return DBValueType.String;                
                    case PlayerIOChannel.ValueTypes.Int: return DBValueType.Int;                
                    case PlayerIOChannel.ValueTypes.UInt: return DBValueType.UInt;                
                    case PlayerIOChannel.ValueTypes.Long: return DBValueType.Long;                
                    case PlayerIOChannel.ValueTypes.Bool: return DBValueType.Bool;                
                    case PlayerIOChannel.ValueTypes.Float: return DBValueType.Float;                
                    case PlayerIOChannel.ValueTypes.Double: return DBValueType.Double;                
                    case PlayerIOChannel.ValueTypes.ByteArray: return DBValueType.ByteArray;                
                    case PlayerIOChannel.ValueTypes.DateTime: return DBValueType.DateTime;                
                    case PlayerIOChannel.ValueTypes.Obj: return DBValueType.Obj;                
                    case PlayerIOChannel.ValueTypes.Array: return DBValueType.Array;                
                };

                // Reached only for a wire type that has no counterpart in DBValueType.
                throw new Exception("Unexpected PlayerIOChannel.ValueType:" + value.type);
            }
        }

        public override string GetString() {
            if (value.type != PlayerIOChannel.ValueTypes.String)
                throw WrongType("a string");            
            return value.str;
        }

        public override int GetInt() {
            if (value.type != PlayerIOChannel.ValueTypes.Int)
                throw WrongType("an integer");            
            return value.i32;
        }

        public override uint GetUInt() {
            if (value.type != PlayerIOChannel.ValueTypes.UInt)
                throw WrongType("an uint");            
            return value.u32;
        }

        public override long GetLong() {
            if (value.type != PlayerIOChannel.ValueTypes.Long)
                throw WrongType("a long");            
            return value.i64;
        }

        public override bool GetBool() {
            if (value.type != PlayerIOChannel.ValueTypes.Bool)
                throw WrongType("a boolean");            
            return value.bol;
        }

        public override float GetFloat() {
            if (value.type != PlayerIOChannel.ValueTypes.Float)
                throw WrongType("a float");            
            return value.f32;
        }

        public override double GetDouble() {
            if (value.type != PlayerIOChannel.ValueTypes.Double)
                throw WrongType("a double");            
            return value.d64;
        }

        public override byte[] GetBytes() {
            if (value.type != PlayerIOChannel.ValueTypes.ByteArray)
                throw WrongType("a byte array (byte[])");
            // The server's bytes are copied once and the same copy is returned on every later
            // call, so changes made by a caller do not reach the message but are seen by later
            // callers.
            if (clone == null) {
                
                byte[] org = value.byteArray;
                clone = new byte[org.Length];
                Array.Copy(org, clone, org.Length);
            }
            return clone;
        }

        public override DateTime GetDateTime() {
            if (value.type != PlayerIOChannel.ValueTypes.DateTime)
                throw WrongType("a datetime");                        
            // The wire value is a count of milliseconds since 1970-01-01. A value of 86400000, for
            // example, gives 1970-01-02.
            return new DateTime(1970, 1, 1).AddMilliseconds(value.dateTime);
        }

        public override DatabaseObject GetObject() {
            if (value.type != PlayerIOChannel.ValueTypes.Obj)
                throw WrongType("an object");

            // Caching the object means repeated reads return the same instance, so changes made to
            // it persist.
            return obj ?? (obj = new InternalDatabaseObject(new DBObject(value.obj)));
        }

        public override DatabaseArray GetArray() {
            if (value.type != PlayerIOChannel.ValueTypes.Array)
                throw WrongType("an array");

            return array ?? (array = new InternalDatabaseArray(new DBArray(value.arr)));
        }
    }
}
