/*
 * Defines the typed values held in database objects and arrays. The base class reports a Type and
 * offers one getter per type, each of which throws a wrong-type error unless a subclass overrides
 * it. Each nested subclass stores a value and overrides only the getter for its own type.
 * GetAsObject and ToString switch on Type and call the matching getter, so Type and the overridden
 * getter must agree or those calls throw.
 */
using System;
using DBValueType = PlayerIOClient.Internal.PlayerIOChannel.ObjectValueType;

namespace PlayerIOClient.Internal {
    public abstract class DBValue {
        public abstract DBValueType Type { get; }

        /// <summary>
        /// Returns the error instead of throwing it, so each getter can write throw WrongType(...).
        /// For example, GetInt on a string value gives "The value is not an integer, it's type is:
        /// String".
        /// </summary>
        protected PlayerIOError WrongType(string type) {
            return new PlayerIOError(ErrorCode.GeneralError, "The value is not " + type + ", it's type is: " + Type);
        }

        public virtual string GetString() {
            throw WrongType("a string");
        }

        public virtual int GetInt() {
            throw WrongType("an integer");
        }

        public virtual uint GetUInt() {
            throw WrongType("an uint");
        }

        public virtual long GetLong() {
            throw WrongType("a long");
        }

        public virtual bool GetBool() {
            throw WrongType("a boolean");
        }
        
        public virtual float GetFloat() {
            throw WrongType("a float");
        }

        public virtual double GetDouble() {
            throw WrongType("a double");
        }

        public virtual byte[] GetBytes() {
            throw WrongType("a byte array (byte[])");
        }

        public virtual DateTime GetDateTime() {
            throw WrongType("a datetime");
        }

        public virtual DatabaseObject GetObject() {
            throw WrongType("an object");
        }

        public virtual DatabaseArray GetArray() {
            throw WrongType("an array");
        }

        /// <summary>
        /// Value types come back boxed. Only a Type outside the eleven listed members reaches the
        /// default case.
        /// </summary>
        public object GetAsObject() {
            switch (Type) {
                case DBValueType.String:
                    return GetString();
                case DBValueType.Int:
                    return GetInt();
                case DBValueType.UInt:
                    return GetUInt();
                case DBValueType.Long:
                    return GetLong();
                case DBValueType.Bool:
                    return GetBool();
                case DBValueType.Float:
                    return GetFloat();
                case DBValueType.Double:
                    return GetDouble();
                case DBValueType.ByteArray:
                    return GetBytes();
                case DBValueType.DateTime:
                    return GetDateTime();
                case DBValueType.Obj:
                    return GetObject();
                case DBValueType.Array:
                    return GetArray();
                default:
                    throw new PlayerIOError(ErrorCode.GeneralError, "Unknown DbValueType:" + Type);
            }
        }

        /// <summary>
        /// Strings are wrapped in double quotes as they are, numbers use StringBuilder's default
        /// formatting, and byte arrays show only a placeholder. Objects and arrays pass the same
        /// indentation to their structure, which adds its own tab per level. A Type outside the
        /// listed members appends nothing.
        /// </summary>
        internal void ToString(string indention, System.Text.StringBuilder sb) {
            switch(Type) {
                case DBValueType.String:
                    sb.Append("\"").Append(GetString()).Append("\"");
                    break;

                case DBValueType.Int:
                    sb.Append(GetInt());                    
                    break;

                case DBValueType.UInt:
                    sb.Append(GetUInt());
                    break;

                case DBValueType.Long:
                    sb.Append(GetLong());
                    break;

                case DBValueType.Bool:
                    sb.Append(GetBool());
                    break;

                case DBValueType.Float:
                    sb.Append(GetFloat());
                    break;

                case DBValueType.Double:
                    sb.Append(GetDouble());
                    break;

                case DBValueType.ByteArray:
                    sb.Append("(byte array)");
                    break;

                case DBValueType.DateTime:
                    sb.Append(GetDateTime().ToString());
                    break;
                
                case DBValueType.Obj:
                    GetObject().Core.ToString(indention, sb);
                    break;

                case DBValueType.Array:
                    GetArray().Core.ToString(indention, sb);
                    break;
            }
        }

        /// <summary>
        /// Stores a type tag and a value but overrides no getter. A bare DBVal&lt;T&gt; therefore
        /// reports its type but throws on every getter; the subclasses below fill in the matching
        /// getter.
        /// </summary>
        public class DBVal<T> : DBValue {
            protected T Value;
            protected DBValueType type;

            public override DBValueType Type {
                get { return type; }
            }

            public DBVal(DBValueType type, T value) {
                this.type = type;
                Value = value;
            }
        }

        public class DBValString : DBVal<string> {
            public DBValString(string value) : base(DBValueType.String, value) { }
            public override string GetString() { return Value; }
        }

        public class DBValInt : DBVal<int> {
            public DBValInt(int value) : base(DBValueType.Int, value) { }
            public override int GetInt() { return Value; }
        }

        public class DBValUInt : DBVal<uint> {
            public DBValUInt(uint value) : base(DBValueType.UInt, value) { }
            public override uint GetUInt() { return Value; }
        }

        public class DBValLong : DBVal<long> {
            public DBValLong(long value) : base(DBValueType.Long, value) { }
            public override long GetLong() { return Value; }
        }

        public class DBValBool : DBVal<bool> {
            public DBValBool(bool value) : base(DBValueType.Bool, value) { }
            public override bool GetBool() { return Value; }
        }

        public class DBValFloat : DBVal<float> {
            public DBValFloat(float value) : base(DBValueType.Float, value) { }
            public override float GetFloat() { return Value; }
        }

        public class DBValDouble : DBVal<double> {
            public DBValDouble(double value) : base(DBValueType.Double, value) { }
            public override double GetDouble() { return Value; }
        }

        /// <summary>
        /// The DateTime is kept exactly as given, with no epoch conversion.
        /// </summary>
        public class DBValDateTime : DBVal<DateTime> {
            public DBValDateTime(DateTime value) : base(DBValueType.DateTime, value) { }
            public override DateTime GetDateTime() { return Value; }
        }

        /// <summary>
        /// GetBytes returns the stored array itself, so any change a caller makes shows in this
        /// value.
        /// </summary>
        public class DBValBytes : DBVal<byte[]> {
            public DBValBytes(byte[] value) : base(DBValueType.ByteArray, value) { }
            public override byte[] GetBytes() { return Value; }
        }

        /// <summary>
        /// Holds a reference to the object, and GetObject returns that same instance each time.
        /// </summary>
        public class DBValObj : DBVal<DatabaseObject> {
            public DBValObj(DatabaseObject value) : base(DBValueType.Obj, value) { }
            public override DatabaseObject GetObject() { return Value; }
        }

        public class DBValArray : DBVal<DatabaseArray> {
            public DBValArray(DatabaseArray value) : base(DBValueType.Array, value) { }
            public override DatabaseArray GetArray() { return Value; }
        }
    }
}
