namespace PlayerIOClient.Internal{
	
	/// <summary>
	/// Maps each scalar type to a C# type, a wire type and nullability for the base field.
	/// </summary>
	internal class ProtobufScalarField : ProtoFieldDefinition{
		
		public readonly identifier1023 Type;
		public ProtobufScalarField(string name, identifier1023 type, int tag, identifier1024 option) : base(name, getCSharpType(type), getWireType(type), tag, option, getCanBeNull(type)){
			Type = type;
		}
		
		public static string getCSharpType(identifier1023 type){
			switch(type){
			case identifier1023.Double:
				return "double";
			case identifier1023.Float:
				return "float";
			case identifier1023.Int32:
				return "int";
			case identifier1023.Int64:
				return "long";
			case identifier1023.UInt32:
				return "uint";
			case identifier1023.UInt64:
				return "ulong";
			// The signed variants share C# types with the plain ones. The difference lies only in
			// the reader, writer and size method chosen by Type.
			case identifier1023.SInt32:
				return "int";
			case identifier1023.SInt64:
				return "long";
			case identifier1023.Fixed32:
				return "uint";
			case identifier1023.Fixed64:
				return "ulong";
			case identifier1023.SFixed32:
				return "int";
			case identifier1023.SFixed64:
				return "long";
			case identifier1023.Bool:
				return "bool";
			case identifier1023.String:
				return "string";
			case identifier1023.Bytes:
				return "byte[]";
			default:
				throw new identifier1041("unknown type:"+type);
			}
		}
		
		/// <summary>
		/// Eight-byte types use Fixed64 and four-byte types use Fixed32. Integers and bool use
		/// Varint, and string and bytes are length-delimited.
		/// </summary>
		public static identifier1026 getWireType(identifier1023 type){
			switch(type){
			case identifier1023.Double:
				return  identifier1026.Fixed64;
			case identifier1023.Float:
				return identifier1026.Fixed32;
			case identifier1023.Int32:
				return identifier1026.Varint;
			case identifier1023.Int64:
				return identifier1026.Varint;
			case identifier1023.UInt32:
				return identifier1026.Varint;
			case identifier1023.UInt64:
				return identifier1026.Varint;
			case identifier1023.SInt32:
				return identifier1026.Varint;
			case identifier1023.SInt64:
				return identifier1026.Varint;
			case identifier1023.Fixed32:
				return identifier1026.Fixed32;
			case identifier1023.Fixed64:
				return identifier1026.Fixed64;
			case identifier1023.SFixed32:
				return identifier1026.Fixed32;
			case identifier1023.SFixed64:
				return identifier1026.Fixed64;
			case identifier1023.Bool:
				return identifier1026.Varint;
			case identifier1023.String:
				return identifier1026.LengthDelimited;
			case identifier1023.Bytes:
				return identifier1026.LengthDelimited;
			default:
				throw new identifier1041("unknown type:"+type);
			}
		}
		
		/// <summary>
		/// Only string and bytes map to reference types. All others are value types, so required
		/// ones get no null check.
		/// </summary>
		public static bool getCanBeNull(identifier1023 type){
			switch(type){
			case identifier1023.String:
			case identifier1023.Bytes:
				return true;
			default:
				return false;
			}
		}
	}
}
