/*
 * Checks the C# source that the protobuf class generator emits for one message with a required
 * string, an optional int and a repeated message field. It also checks that field numbers outside
 * the allowed range are refused when a field is built.
 */
using System;
using PlayerIOClient.Internal;
using Xunit;

public class GeneratorTests {
    [Fact]
    public void EmitsClassForOptionalRequiredAndRepeatedFields() {
        var message = new ProtobufMessageDefinition("Player")
            .Add(new ProtobufScalarField("Name", ProtobufScalarType.String, 1, ProtobufFieldOption.Required))
            .Add(new ProtobufScalarField("Score", ProtobufScalarType.Int32, 2, ProtobufFieldOption.Optional))
            .Add(new ProtobufMessageField("Friends", "Player", 3, ProtobufFieldOption.Repeated));

        string source = new ProtobufClassGenerator().GetComplete("Game", message, "");

        Assert.Contains("namespace Game{", source);
        Assert.Contains("public class Player : IProtobufMessage{", source);
        Assert.Contains("public string Name {get;set;} //FieldNumber=1", source);
        Assert.Contains("public List<Player> Friends{get;set;} //FieldNumber=3", source);
        // A required field that is null makes the writer throw instead of silently sending
        // nothing.
        Assert.Contains("if( Name != null ){ writer.WriteTag(1,WireType.LengthDelimited); writer.WriteString(Name); }else{throw new ProtobufException.RequiredField(", source);
        // An optional scalar is written only when it differs from its default, so a score of 0 is
        // never sent.
        Assert.Contains("if( Score != default(int) ){ writer.WriteTag(2,WireType.Varint); writer.WriteInt32(Score); }", source);
        Assert.Contains("foreach(var x in Friends ){ if(x!=null){ writer.WriteTag(3,WireType.LengthDelimited); writer.WriteMessage(x, sizeCacheId);; } }", source);
        // On reading, the repeated list is created on the first element, so a message without
        // friends leaves Friends null.
        Assert.Contains("case 3: if(wireType==WireType.LengthDelimited){  if(Friends==null){Friends=new List<Player>();}; Friends.Add(reader.ReadMessage(new Player())); }", source);
        Assert.EndsWith("}", source);
    }

    [Fact]
    public void RefusesReservedFieldNumbers() {
        // Protobuf reserves field numbers 19000 to 19999 for itself, and 0 is not a valid field
        // number.
        Assert.Throws<ArgumentOutOfRangeException>(() => new ProtobufScalarField("Bad", ProtobufScalarType.Int32, 19000, ProtobufFieldOption.Optional));
        Assert.Throws<ArgumentOutOfRangeException>(() => new ProtobufScalarField("Bad", ProtobufScalarType.Int32, 0, ProtobufFieldOption.Optional));
    }
}
