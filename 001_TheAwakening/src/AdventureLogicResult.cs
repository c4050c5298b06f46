/*
 * Describes one named result check of an adventure logic. It holds a list-size condition, a list
 * name, a listSize threshold, a chance value and a terrain tag. It extends ObjectWithName, so the
 * inherited name is written before its own fields and is read back first.
 */
using GoogleFu;
using ProtoBuf;
using System;
using System.IO;
using TheAwakening;

[Serializable]
[ProtoContract]
public class AdventureLogicResult : ObjectWithName
{
	public enum Condition
	{
		ListSizeEqualOrBigger,
		ListSizeEqualOrSmaller
	}

	[ProtoMember(1)]
	public AdventureLogicResult.Condition condition;

	[ProtoMember(4)]
	public int chance;

	public Tags.rowIds terrainTag;

	[ProtoMember(2)]
	public string listName = string.Empty;

	[ProtoMember(3)]
	public int listSize = 1;

	[ProtoMember(5)]
	public RefEnumWrapper<Tags.rowIds> TerrainTag
	{
		get
		{
			return this.terrainTag;
		}
		set
		{
			this.terrainTag = value.Get();
		}
	}

	public override void Serialize(BinaryWriter stream)
	{
		base.Serialize(stream);
		MHSerializer.SerializeEnum<AdventureLogicResult.Condition>(stream, this.condition);
		MHSerializer.Serialize(stream, this.listName);
		MHSerializer.Serialize(stream, this.listSize);
		MHSerializer.Serialize(stream, this.chance);
		MHSerializer.Serialize<Tags.rowIds>(stream, this.TerrainTag);
	}

	public override void Deserialize(BinaryReader stream)
	{
		base.Deserialize(stream);
		MHSerializer.DeserializeEnum<AdventureLogicResult.Condition>(stream, out this.condition);
		MHSerializer.Deserialize(stream, out this.listName);
		MHSerializer.Deserialize(stream, out this.listSize);
		MHSerializer.Deserialize(stream, out this.chance);
		// The terrain tag comes last in the stream, after chance. Once read, it is unwrapped into
		// terrainTag through the property.
		RefEnumWrapper<Tags.rowIds> value;
		MHSerializer.Deserialize<Tags.rowIds>(stream, out value);
		this.TerrainTag = value;
	}
}
