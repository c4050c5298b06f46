/*
 * Defines tag-based changes to the entries of an adventure list. Each detail pairs an Add, Remove
 * or SetTo logic with a tag id and an integer value. The modifier groups a list of such details
 * with a list of player custom tag changes. Both classes write their fields to the binary stream
 * in member-number order and read them back in the same order, so the two methods must change
 * together.
 */
using GoogleFu;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using TheAwakening;

[Serializable]
[ProtoContract]
public class AdventureListInstanceModificationDetail : IMHSerializer
{
	public enum Logic
	{
		Add,
		Remove,
		SetTo
	}

	[ProtoMember(1)]
	public AdventureListInstanceModificationDetail.Logic logic;

	[ProtoMember(3)]
	public int value;

	public Tags.rowIds tagID;

	[ProtoMember(2)]
	public RefEnumWrapper<Tags.rowIds> TagID
	{
		get
		{
			return this.tagID;
		}
		set
		{
			this.tagID = value.Get();
		}
	}

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.SerializeEnum<AdventureListInstanceModificationDetail.Logic>(stream, this.logic);
		MHSerializer.Serialize<Tags.rowIds>(stream, this.TagID);
		MHSerializer.Serialize(stream, this.value);
	}

	public override void Deserialize(BinaryReader stream)
	{
		// Reading mirrors Serialize exactly, in the order logic, tag, value. Changing only one
		// side misaligns every field after the change.
		MHSerializer.DeserializeEnum<AdventureListInstanceModificationDetail.Logic>(stream, out this.logic);
		RefEnumWrapper<Tags.rowIds> value;
		MHSerializer.Deserialize<Tags.rowIds>(stream, out value);
		MHSerializer.Deserialize(stream, out this.value);
		this.TagID = value;
	}
}

[Serializable]
[ProtoContract]
public class AdventureListInstanceModifier : IMHSerializer
{
	[ProtoMember(1)]
	public List<AdventureListInstanceModificationDetail> modifications = new List<AdventureListInstanceModificationDetail>();

	[ProtoMember(2)]
	public List<AdventurePlayerCustomTagModification> cusomTagModifiers = new List<AdventurePlayerCustomTagModification>();

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize<AdventureListInstanceModificationDetail>(stream, this.modifications);
		MHSerializer.Serialize<AdventurePlayerCustomTagModification>(stream, this.cusomTagModifiers);
	}

	public override void Deserialize(BinaryReader stream)
	{
		// Details are read before custom tag changes, the same order Serialize writes them.
		MHSerializer.Deserialize<AdventureListInstanceModificationDetail>(stream, out this.modifications);
		MHSerializer.Deserialize<AdventurePlayerCustomTagModification>(stream, out this.cusomTagModifiers);
	}
}
