/*
 * Holds one filter test made of a logic mode, a tag id, an integer value and a custom player tag
 * string. The hand-written binary form writes these in the same order as their protobuf member
 * numbers, and Deserialize reads them back in that order. The tag id is kept in a plain enum
 * field, and the wrapper property is the form both serializers handle. GetTag looks the tag up on
 * its first call and returns that same result afterwards.
 */
using GoogleFu;
using ProtoBuf;
using System;
using System.IO;
using TheAwakening;
using UnityEngine;

[Serializable]
[ProtoContract]
public class AdventureFilterCase : IMHSerializer
{
	public enum Logic
	{
		Have,
		DoesNotHave,
		Obsolete_Chance
	}

	[ProtoMember(1)]
	public AdventureFilterCase.Logic logic;

	[ProtoMember(3)]
	public int value;

	[ProtoMember(4)]
	public string customPlayerTag;

	public Tags.rowIds tagID;

	private Tag tagReference;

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

	public Tag GetTag()
	{
		if (this.tagReference == null)
		{
			this.tagReference = Tag.Get(this.tagID);
		}
		return this.tagReference;
	}

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.SerializeEnum<AdventureFilterCase.Logic>(stream, this.logic);
		MHSerializer.Serialize<Tags.rowIds>(stream, this.TagID);
		MHSerializer.Serialize(stream, this.value);
		MHSerializer.Serialize(stream, this.customPlayerTag);
	}

	public override void Deserialize(BinaryReader stream)
	{
		MHSerializer.DeserializeEnum<AdventureFilterCase.Logic>(stream, out this.logic);
		RefEnumWrapper<Tags.rowIds> value;
		MHSerializer.Deserialize<Tags.rowIds>(stream, out value);
		MHSerializer.Deserialize(stream, out this.value);
		MHSerializer.Deserialize(stream, out this.customPlayerTag);
		// Assigned last through the property, which unwraps the wrapper into tagID.
		this.TagID = value;
	}
}
