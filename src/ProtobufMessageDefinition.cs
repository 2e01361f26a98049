namespace PlayerIOClient.Internal{
	using System.Collections.Generic;
	
	internal class ProtobufMessageDefinition{
		/// <summary>
		/// Keyed by field number, so adding a field whose number already exists replaces the
		/// earlier field.
		/// </summary>
		private Dictionary<int, identifier1025> fields = new Dictionary<int, identifier1025>();
		public readonly string Name;
		public IEnumerable<identifier1025> Fields {get{
				return this.fields.Values;
			}}
		
		public ProtobufMessageDefinition(string name){
			this.Name = name;
		}
		
		public ProtobufMessageDefinition Add(identifier1025 field){
			this.fields[field.FieldNumber] = field;
			return this;
		}
	}
}
