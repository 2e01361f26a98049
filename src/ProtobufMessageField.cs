namespace PlayerIOClient.Internal{
	/// <summary>
	/// Nested messages are length-delimited and nullable, with the C# type supplied by the caller.
	/// </summary>
	internal class ProtobufMessageField : ProtoFieldDefinition{
		public ProtobufMessageField(string name, string cSharpType, int tag, identifier1024 option) : base(name, cSharpType, identifier1026.LengthDelimited, tag, option, true) {}
	}
}
