/*
 * Bundles an adventure's filters, list operations and result checks as three lists, which both
 * serializers handle in that order. Any reports whether there is something to evaluate. It is true
 * when a result exists, or when at least one filter is of the Chance, TerrainLocation or Player
 * kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[Serializable]
[ProtoBuf.ProtoContract]
public class AdventureLogic : IMHSerializer
{
	[ProtoBuf.ProtoMember(1)]
	public List<AdventureFilter> filters = new List<AdventureFilter>();

	[ProtoBuf.ProtoMember(2)]
	public List<AdventureProcessing> operations = new List<AdventureProcessing>();

	[ProtoBuf.ProtoMember(3)]
	public List<AdventureLogicResult> results = new List<AdventureLogicResult>();

	public bool Any()
	{
		// Filters of any other kind do not count here. For example, two filters of neither kind
		// with an empty results list give false.
		List<AdventureFilter> list = this.filters.FindAll((AdventureFilter o) => o.what == AdventureFilter.What.Chance || o.what == AdventureFilter.What.TerrainLocation || o.what == AdventureFilter.What.Player);
		return list.Count > 0 || this.results.Count > 0;
	}

	public bool EntityBasedFilters()
	{
		return this.results.Count > 0;
	}

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize<AdventureFilter>(stream, this.filters);
		MHSerializer.Serialize<AdventureProcessing>(stream, this.operations);
		MHSerializer.Serialize<AdventureLogicResult>(stream, this.results);
	}

	public override void Deserialize(BinaryReader stream)
	{
		MHSerializer.Deserialize<AdventureFilter>(stream, out this.filters);
		MHSerializer.Deserialize<AdventureProcessing>(stream, out this.operations);
		MHSerializer.Deserialize<AdventureLogicResult>(stream, out this.results);
	}
}
