/*
 * Generates C# source text for protobuf message classes from ProtobufMessageDefinition objects.
 * GetStart emits the using lines and opens a namespace, Get emits one class per message, and
 * GetEnd closes it, so GetComplete is those three strings joined in that order. write builds each
 * class (properties, Serialize, Deserialize and a cached CalculateSize), with getWriteValue,
 * getReadValue and getCalculateSize supplying the per-field code. Unsupported options or field
 * kinds throw ProtobufException during generation, not in the generated code.
 */
using System;

namespace PlayerIOClient.Internal{
	
	internal class ProtobufClassGenerator{
		public string GetStart(string @namespace){
			System.Text.StringBuilder output = new System.Text.StringBuilder();
			output.AppendLine("using System;");
			output.AppendLine("using MicroProtobuf;");
			output.AppendLine("using System.Collections.Generic;");
			output.AppendLine("");
			// The namespace text is inserted as is and the brace is left open, so GetEnd must be
			// appended after the classes.
			output.AppendLine("namespace "+@namespace+"{");
			return output.ToString();
		}
		
		public string GetComplete(string @namespace, ProtobufMessageDefinition message, string indention){
			return GetComplete(@namespace, new ProtobufMessageDefinition[]{ message }, indention);
		}
		
		public string GetComplete(string @namespace, System.Collections.Generic.IEnumerable<ProtobufMessageDefinition> messages, string indention){
			return GetStart(@namespace)+Get(messages, indention)+GetEnd();
		}
		
		public string Get(ProtobufMessageDefinition message, string indention){
			return Get(new ProtobufMessageDefinition[]{ message }, indention);
		}
		
		public string Get(System.Collections.Generic.IEnumerable<ProtobufMessageDefinition> messages, string indention){
			System.Text.StringBuilder output = new System.Text.StringBuilder();
			// first starts false and is set after the first message, so a blank line goes before
			// every message except the first.
			bool first = false;
			foreach(ProtobufMessageDefinition msg in messages){
				if(first){
					output.AppendLine("");
				}else{
					first = true;
				}
				write(msg, output, indention);
			}
			return output.ToString();
		}
		
		public string GetEnd(){
			return "}";
		}
		
		/// <summary>
		/// Appends one complete class for msg; the indent string prefixes every non-blank emitted
		/// line, and members add tabs after it.
		/// </summary>
		private void write(ProtobufMessageDefinition msg, System.Text.StringBuilder output, string indention){
			var indent = indention;
			
			output.AppendLine(indent+"#region Protobuf: "+msg.Name);
			
			//class declaration and fields list
			output.AppendLine(indent+"public class "+msg.Name+" : IProtobufMessage{");
			foreach(var field in msg.Fields){
				if (field.Option == ProtobufFieldOption.Repeated) {
					output.AppendLine(indent+"	public List<"+field.CSharpType+"> "+field.Name+"{get;set;} //FieldNumber="+field.FieldNumber);
				}else{
					output.AppendLine(indent+"	public "+field.CSharpType+" "+field.Name+" {get;set;} //FieldNumber="+field.FieldNumber);
				}
			}
			output.AppendLine("");
			output.AppendLine(indent+"	#region IProtobufMessage Members");
			
			//serialize
			output.AppendLine(indent+"	public void Serialize(ProtobufWriter writer, object sizeCacheId) {");
			foreach(var field in msg.Fields){
				switch(field.Option){
				// Optional fields are written only when unequal to default(T), so an optional int
				// holding 0 or a null string writes no bytes and reads back as the default.
				case ProtobufFieldOption.Optional:
					output.AppendLine(indent+"		if( "+field.Name+" != default(" + field.CSharpType + ") ){ "+getWriteValue(field, field.Name)+" }");
					break;
				case ProtobufFieldOption.Required:
					// A null reference-typed required field makes the generated Serialize throw
					// RequiredField; value-typed required fields are always written, even when
					// zero.
					if (field.CSharpTypeCanBeNull) {
						output.AppendLine(indent+"		if( "+field.Name+" != null ){ "+getWriteValue(field, field.Name)+" }else{throw new ProtobufException.RequiredField(\"Required protobuf field was null: "+field.Name+"\"); }");
					} else {
						output.AppendLine(indent+"		"+getWriteValue(field, field.Name));
					}
					break;
				case ProtobufFieldOption.Repeated:
					// Each list element gets its own tag, and for nullable element types a null
					// item is skipped; a null or empty list writes nothing.
					string repFinal = getWriteValue(field, "x")+";";
					if(field.CSharpTypeCanBeNull){
						repFinal = "if(x!=null){ "+repFinal+" }";
					}
					output.AppendLine(indent+"		if( "+field.Name+"!=null && "+field.Name+".Count>0 ){ foreach(var x in "+field.Name+" ){ "+repFinal+" } }");
					break;
				default:
					throw new ProtobufException("Unknown option: "+field.Option);
				}
			}
			output.AppendLine(indent+"	}");
			output.AppendLine("");
			
			//Deserialize
			output.AppendLine(indent+"	public void Deserialize(ProtobufReader reader) {");
			output.AppendLine(indent+"		int fieldNumber; WireType wireType;");
			// The generated loop reads headers until ReadHeader returns false; a known field
			// number with a different wire type throws InvalidProtobufStream, and unknown numbers
			// go to reader.Skip.
			output.AppendLine(indent+"		while(reader.ReadHeader(out fieldNumber, out wireType)) {");
			output.AppendLine(indent+"			switch(fieldNumber) {");
			foreach(var field in msg.Fields){
				// Lists are created on first use, so if the stream lacks a repeated field its
				// property stays null rather than becoming an empty list.
				string initRep = field.Option == ProtobufFieldOption.Repeated ? " if("+field.Name+"==null){"+field.Name+"=new List<"+field.CSharpType+">();}; " : "";
				output.AppendLine(indent+"				case "+field.FieldNumber+": if(wireType==WireType."+field.WireType+"){ "+initRep+getReadValue(field)+" }else{throw new ProtobufException.InvalidProtobufStream("+field.FieldNumber+",\""+field.Name+"\");};break;");
			}
			output.AppendLine(indent+"				default:");
			output.AppendLine(indent+"					reader.Skip(fieldNumber, wireType);break;//skip field");
			output.AppendLine(indent+"			}");
			output.AppendLine(indent+"		}");
			output.AppendLine(indent+"	}");
			output.AppendLine("");
			
			//CalculateSize
			output.AppendLine(indent+"	private object cachedSizeId = null;");
			output.AppendLine(indent+"	private int cachedSize = 0;");
			output.AppendLine(indent+"	public int CalculateSize(object sizeCacheId) {");
			output.AppendLine(indent+"		if(cachedSizeId == sizeCacheId) { return cachedSize; }");
			output.AppendLine(indent+"		int size = 0;");
			foreach(var field in msg.Fields){
				switch(field.Option){
				case ProtobufFieldOption.Optional:
					output.AppendLine(indent+"		if( "+field.Name+" != default(" + field.CSharpType + ") ){ size += "+getCalculateSize(field, field.Name)+"; }");
					break;
				case ProtobufFieldOption.Required:
					if (field.CSharpTypeCanBeNull) {
						output.AppendLine(indent+"		if( "+field.Name+" != null ){ size += "+getCalculateSize(field, field.Name)+"; }else{throw new ProtobufException.RequiredField(\"Required protobuf field was null: "+field.Name+"\"); }");
					} else {
						output.AppendLine(indent+"		size += "+getCalculateSize(field, field.Name)+";");
					}
					break;
				case ProtobufFieldOption.Repeated:
					string repFinal = "size += "+getCalculateSize(field, "x")+";";
					if(field.CSharpTypeCanBeNull){
						repFinal = "if(x!=null){ "+repFinal+" }";
					}
					output.AppendLine(indent+"		if( "+field.Name+"!=null && "+field.Name+".Count>0 ){ foreach(var x in "+field.Name+" ){ "+repFinal+" } }");
					break;
				default:
					throw new ProtobufException("Unknown option: "+field.Option);
				}
			}
			// The cache is updated only after every field is summed, so a RequiredField exception
			// leaves the previous entry in place.
			output.AppendLine(indent+"		cachedSizeId = sizeCacheId;");
			output.AppendLine(indent+"		cachedSize = size;");
			output.AppendLine(indent+"		return size;");
			output.AppendLine(indent+"	}");
			output.AppendLine(indent+"	#endregion");
			output.AppendLine(indent+"}");
			output.AppendLine(indent+"#endregion");
		}
		
		/// <summary>
		/// Builds the statement storing one decoded value, an assignment or List.Add. Example:
		/// repeated String field Tags gives Tags.Add(reader.ReadString()); enums are read as Int32
		/// and cast.
		/// </summary>
		private string getReadValue(ProtoFieldDefinition field){
			string prefix = field.Option == ProtobufFieldOption.Repeated ? field.Name+".Add(" : field.Name+" = ";
			string postfix = field.Option == ProtobufFieldOption.Repeated ? ");" : ";";
			
			if(field is ProtobufScalarField){
				var ef = (ProtobufScalarField)field;
				return prefix+"reader.Read"+ef.Type+"()"+postfix;
			}else if(field is ProtobufMessageField){
				return prefix+"reader.ReadMessage(new "+field.CSharpType+"())"+postfix;
			}else if(field is ProtobufEnumField){
				return prefix+"("+field.CSharpType+")reader.ReadInt32()"+postfix;
			}else{
				throw new ProtobufException("Unexpected field:"+field.GetType().FullName);
			}
		}
		
		/// <summary>
		/// variableName is the property name or the loop variable x for repeated fields; message
		/// fields pass sizeCacheId on so nested messages share the caller's cache id.
		/// </summary>
		private string getWriteValue(ProtoFieldDefinition field, string variableName){
			if(field is ProtobufScalarField){
				var ef = (ProtobufScalarField)field;
				return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.Write"+ef.Type+"("+variableName+");";
			}else if(field is ProtobufMessageField){
				return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.WriteMessage("+variableName+", sizeCacheId);";
			}else if(field is ProtobufEnumField){
				return "writer.WriteTag("+field.FieldNumber+",WireType."+field.WireType+"); writer.WriteInt32((int)"+variableName+");";
			}else{
				throw new ProtobufException("Unexpected field:"+field.GetType().FullName);
			}
		}
		
		/// <summary>
		/// Builds a parenthesized tag-plus-value size expression. Example: field 3, Int32, variable
		/// Count gives
		/// (ProtobufSizeCalculator.GetTagSize(3)+ProtobufSizeCalculator.GetInt32Size(Count)).
		/// </summary>
		private string getCalculateSize(ProtoFieldDefinition field, string variableName){
			string final = "(ProtobufSizeCalculator.GetTagSize("+field.FieldNumber+")+";
			if(field is ProtobufScalarField){
				var ef = (ProtobufScalarField)field;
				final += "ProtobufSizeCalculator.Get"+ef.Type+"Size("+variableName+")";
			}else if(field is ProtobufMessageField){
				final += "ProtobufSizeCalculator.GetMessageSize("+variableName+", sizeCacheId)";
			}else if(field is ProtobufEnumField){
				final += "ProtobufSizeCalculator.GetInt32Size((int)"+variableName+")";
			}else{
				throw new ProtobufException("Unexpected field:"+field.GetType().FullName);
			}
			return final+")";
		}
	}
}
