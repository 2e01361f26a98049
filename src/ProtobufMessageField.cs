/*
 * Describes a nested message field, carried length-delimited and flagged as nullable.
 */
namespace PlayerIOClient.Internal{
	internal class ProtobufMessageField : ProtoFieldDefinition{
		public ProtobufMessageField(string name, string cSharpType, int tag, ProtobufFieldOption option) : base(name, cSharpType, WireType.LengthDelimited, tag, option, true) {}
	}
}
