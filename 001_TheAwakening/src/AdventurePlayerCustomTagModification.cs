/*
 * Holds one change to a player's custom string tag: an Add, Remove or SetTo logic, the tag name
 * and an integer value. The binary stream carries logic, tag name and value in that order,
 * matching the protobuf member numbers, and reading must follow the same order.
 */
using ProtoBuf;
using System;
using System.IO;

[Serializable]
[ProtoContract]
public class AdventurePlayerCustomTagModification : IMHSerializer
{
	public enum Logic
	{
		Add,
		Remove,
		SetTo
	}

	[ProtoMember(1)]
	public AdventurePlayerCustomTagModification.Logic logic;

	[ProtoMember(2)]
	public string customTag;

	[ProtoMember(3)]
	public int value;

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.SerializeEnum<AdventurePlayerCustomTagModification.Logic>(stream, this.logic);
		MHSerializer.Serialize(stream, this.customTag);
		MHSerializer.Serialize(stream, this.value);
	}

	public override void Deserialize(BinaryReader stream)
	{
		MHSerializer.DeserializeEnum<AdventurePlayerCustomTagModification.Logic>(stream, out this.logic);
		MHSerializer.Deserialize(stream, out this.customTag);
		MHSerializer.Deserialize(stream, out this.value);
	}
}
