using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// One entry or modifier filter of a phase. Group, Village and Anywhere gather the entities of
/// that source into a list named by the filter; Chance, TerrainLocation and Player are passive
/// checks.
/// </summary>
[Serializable]
[ProtoContract]
public class AdventureFilter : ObjectWithName
{
	public enum What
	{
		Anywhere,
		Chance,
		Group,
		Player,
		TerrainLocation,
		Village
	}

	[ProtoMember(1)]
	public AdventureFilter.What what;

	[ProtoMember(2)]
	public List<AdventureFilterCase> cases = new List<AdventureFilterCase>();

	/// <summary>
	/// Percent chance to pass, read only by Chance filters.
	/// </summary>
	[ProtoMember(3)]
	public int chances;

	/// <summary>
	/// Player filters only: conditions on the player's custom tags, matched by customPlayerTag.
	/// </summary>
	[ProtoMember(4)]
	public List<AdventureFilterCase> customPlayerTags = new List<AdventureFilterCase>();

	public override void Serialize(BinaryWriter stream)
	{
		base.Serialize(stream);
		MHSerializer.SerializeEnum<AdventureFilter.What>(stream, this.what);
		MHSerializer.Serialize<AdventureFilterCase>(stream, this.cases);
		MHSerializer.Serialize(stream, this.chances);
		MHSerializer.Serialize<AdventureFilterCase>(stream, this.customPlayerTags);
	}

	public override void Deserialize(BinaryReader stream)
	{
		base.Deserialize(stream);
		MHSerializer.DeserializeEnum<AdventureFilter.What>(stream, out this.what);
		MHSerializer.Deserialize<AdventureFilterCase>(stream, out this.cases);
		MHSerializer.Deserialize(stream, out this.chances);
		MHSerializer.Deserialize<AdventureFilterCase>(stream, out this.customPlayerTags);
	}
}
