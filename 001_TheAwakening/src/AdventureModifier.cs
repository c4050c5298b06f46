/*
 * Bundles filters, list operations and modifier results for one adventure step. Unlike
 * AdventureLogic, Any here is true only when at least one modifier result exists, whatever filters
 * are present. The three lists are written and read in the order filters, operations, results.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;

[Serializable]
[ProtoContract]
public class AdventureModifier : IMHSerializer
{
	[ProtoMember(1)]
	public List<AdventureFilter> filters = new List<AdventureFilter>();

	[ProtoMember(2)]
	public List<AdventureProcessing> operations = new List<AdventureProcessing>();

	[ProtoMember(3)]
	public List<AdventureModifierResult> results = new List<AdventureModifierResult>();

	public bool Any()
	{
		return this.results.Count > 0;
	}

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize<AdventureFilter>(stream, this.filters);
		MHSerializer.Serialize<AdventureProcessing>(stream, this.operations);
		MHSerializer.Serialize<AdventureModifierResult>(stream, this.results);
	}

	public override void Deserialize(BinaryReader stream)
	{
		MHSerializer.Deserialize<AdventureFilter>(stream, out this.filters);
		MHSerializer.Deserialize<AdventureProcessing>(stream, out this.operations);
		MHSerializer.Deserialize<AdventureModifierResult>(stream, out this.results);
	}
}
