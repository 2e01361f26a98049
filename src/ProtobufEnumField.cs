namespace PlayerIOClient.Internal {
	internal class ProtobufEnumField : ProtoFieldDefinition {
		/// <summary>
		/// Enum values travel as varints and are passed to the base as nullable.
		/// </summary>
		public ProtobufEnumField(string name, string enumCSharpType, int tag, identifier1024 option) : base(name, enumCSharpType, identifier1026.Varint, tag, option, true){
		}
	}
}
