/*
 * Describes a scalar protobuf field by translating its ProtobufScalarType into the C# type name,
 * wire type and nullability that the base class stores. The three static mappers run as
 * base-constructor arguments, so an unknown type throws before Type is set. Type itself is kept
 * because the generator builds method names from it, such as ReadInt32 or GetStringSize.
 */
namespace PlayerIOClient.Internal{
	
	internal class ProtobufScalarField : ProtoFieldDefinition{
		
		public readonly ProtobufScalarType Type;
		public ProtobufScalarField(string name, ProtobufScalarType type, int tag, ProtobufFieldOption option) : base(name, getCSharpType(type), getWireType(type), tag, option, getCanBeNull(type)){
			Type = type;
		}
		
		/// <summary>
		/// Several protobuf types share one C# type: Int32, SInt32 and SFixed32 all give int, so
		/// only Type, not CSharpType, tells their encodings apart.
		/// </summary>
		public static string getCSharpType(ProtobufScalarType type){
			switch(type){
			case ProtobufScalarType.Double:
				return "double";
			case ProtobufScalarType.Float:
				return "float";
			case ProtobufScalarType.Int32:
				return "int";
			case ProtobufScalarType.Int64:
				return "long";
			case ProtobufScalarType.UInt32:
				return "uint";
			case ProtobufScalarType.UInt64:
				return "ulong";
			case ProtobufScalarType.SInt32:
				return "int";
			case ProtobufScalarType.SInt64:
				return "long";
			case ProtobufScalarType.Fixed32:
				return "uint";
			case ProtobufScalarType.Fixed64:
				return "ulong";
			case ProtobufScalarType.SFixed32:
				return "int";
			case ProtobufScalarType.SFixed64:
				return "long";
			case ProtobufScalarType.Bool:
				return "bool";
			case ProtobufScalarType.String:
				return "string";
			case ProtobufScalarType.Bytes:
				return "byte[]";
			default:
				throw new ProtobufException("unknown type:"+type);
			}
		}
		
		/// <summary>
		/// Example: Double maps to Fixed64 and Float to Fixed32, while every variable-length
		/// integer kind and Bool map to Varint.
		/// </summary>
		public static WireType getWireType(ProtobufScalarType type){
			switch(type){
			case ProtobufScalarType.Double:
				return  WireType.Fixed64;
			case ProtobufScalarType.Float:
				return WireType.Fixed32;
			case ProtobufScalarType.Int32:
				return WireType.Varint;
			case ProtobufScalarType.Int64:
				return WireType.Varint;
			case ProtobufScalarType.UInt32:
				return WireType.Varint;
			case ProtobufScalarType.UInt64:
				return WireType.Varint;
			case ProtobufScalarType.SInt32:
				return WireType.Varint;
			case ProtobufScalarType.SInt64:
				return WireType.Varint;
			case ProtobufScalarType.Fixed32:
				return WireType.Fixed32;
			case ProtobufScalarType.Fixed64:
				return WireType.Fixed64;
			case ProtobufScalarType.SFixed32:
				return WireType.Fixed32;
			case ProtobufScalarType.SFixed64:
				return WireType.Fixed64;
			case ProtobufScalarType.Bool:
				return WireType.Varint;
			case ProtobufScalarType.String:
				return WireType.LengthDelimited;
			case ProtobufScalarType.Bytes:
				return WireType.LengthDelimited;
			default:
				throw new ProtobufException("unknown type:"+type);
			}
		}
		
		/// <summary>
		/// Only String and Bytes map to reference types here; the generator uses this to add null
		/// checks for required and repeated fields.
		/// </summary>
		public static bool getCanBeNull(ProtobufScalarType type){
			switch(type){
			case ProtobufScalarType.String:
			case ProtobufScalarType.Bytes:
				return true;
			default:
				return false;
			}
		}
	}
}
