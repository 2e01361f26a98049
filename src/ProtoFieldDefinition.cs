/*
 * Holds the fixed description of one protobuf field: its name, C# type, wire type, field number,
 * option, and whether the C# type can be null, checked once when the object is built.
 */
using System;

namespace PlayerIOClient.Internal
{
    abstract class ProtoFieldDefinition
    {
        public readonly string Name;
        public readonly string CSharpType;
        public readonly WireType WireType;
        public readonly int FieldNumber;
        public readonly ProtobufFieldOption Option;
        public readonly bool CSharpTypeCanBeNull;

        public ProtoFieldDefinition(string name, string cSharpType, WireType wireType, int fieldNumber, ProtobufFieldOption option, bool cSharpTypeCanBeNull)
        {
            // Rejects zero, negative numbers and 19000 to 19999, the range protobuf reserves; for
            // example, 19500 throws while 20000 passes.
            if (fieldNumber < 1 || (fieldNumber >= 19000 && fieldNumber <= 19999)) throw new ArgumentOutOfRangeException("Invalid protobuf field number: " + fieldNumber);

            Name = name;
            CSharpType = cSharpType;
            CSharpTypeCanBeNull = cSharpTypeCanBeNull;
            WireType = wireType;
            FieldNumber = fieldNumber;
            Option = option;
        }
    }
}
