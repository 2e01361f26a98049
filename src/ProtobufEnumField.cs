/*
 * Describes an enum-typed field, carried on the wire as a varint and flagged nullable.
 */
namespace PlayerIOClient.Internal {
	internal class ProtobufEnumField : ProtoFieldDefinition {
		public ProtobufEnumField(string name, string enumCSharpType, int tag, ProtobufFieldOption option) : base(name, enumCSharpType, WireType.Varint, tag, option, true){
		}
	}
}
