/*
 * Holds a named message's fields, keyed by field number, for the class generator to enumerate.
 */
namespace PlayerIOClient.Internal{
	using System.Collections.Generic;
	
	internal class ProtobufMessageDefinition{
		private Dictionary<int, ProtoFieldDefinition> fields = new Dictionary<int, ProtoFieldDefinition>();
		public readonly string Name;
		public IEnumerable<ProtoFieldDefinition> Fields {get{
				return this.fields.Values;
			}}
		
		public ProtobufMessageDefinition(string name){
			this.Name = name;
		}
		
		/// <summary>
		/// Adding a field whose number already exists replaces it; returns this so calls can chain.
		/// </summary>
		public ProtobufMessageDefinition Add(ProtoFieldDefinition field){
			this.fields[field.FieldNumber] = field;
			return this;
		}
	}
}
