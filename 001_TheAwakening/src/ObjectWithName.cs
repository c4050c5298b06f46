/*
 * Base for named adventure objects. The ProtoInclude tags let protobuf restore the three listed
 * subclasses, and those subclasses write this name before their own fields.
 */
using ProtoBuf;
using System.IO;

[ProtoContract]
[ProtoInclude(103, typeof(AdventureProcessing))]
[ProtoInclude(101, typeof(AdventureFilter))]
[ProtoInclude(102, typeof(AdventureLogicResult))]
public class ObjectWithName : IMHSerializer
{
	[ProtoMember(1)]
	public string name = "NoName";

	public ObjectWithName()
	{
	}

	public ObjectWithName(string name)
	{
		this.name = name;
	}

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize(stream, this.name);
	}

	public override void Deserialize(BinaryReader stream)
	{
		MHSerializer.Deserialize(stream, out this.name);
	}
}
