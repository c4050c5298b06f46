/*
 * Describes one named operation over adventure lists, whose kind is given by the Operation enum,
 * together with two list names and a count. It extends ObjectWithName, so the stream holds the
 * name, then the operation, both list names and the count. Deserialize reads them back in that
 * same order.
 */
using ProtoBuf;
using System;
using System.IO;

[Serializable]
[ProtoContract]
public class AdventureProcessing : ObjectWithName
{
	public enum Operation
	{
		AddLists,
		InFirstButNotInSecond,
		LeaveTopXElements,
		LeaveBottomXElements,
		LeaveRandomXElements
	}

	[ProtoMember(1)]
	public AdventureProcessing.Operation operation;

	[ProtoMember(4)]
	public int count;

	[ProtoMember(2)]
	public string listName1 = string.Empty;

	[ProtoMember(3)]
	public string listName2 = string.Empty;

	public override void Serialize(BinaryWriter stream)
	{
		base.Serialize(stream);
		MHSerializer.SerializeEnum<AdventureProcessing.Operation>(stream, this.operation);
		MHSerializer.Serialize(stream, this.listName1);
		MHSerializer.Serialize(stream, this.listName2);
		MHSerializer.Serialize(stream, this.count);
	}

	public override void Deserialize(BinaryReader stream)
	{
		base.Deserialize(stream);
		MHSerializer.DeserializeEnum<AdventureProcessing.Operation>(stream, out this.operation);
		MHSerializer.Deserialize(stream, out this.listName1);
		MHSerializer.Deserialize(stream, out this.listName2);
		MHSerializer.Deserialize(stream, out this.count);
	}
}
