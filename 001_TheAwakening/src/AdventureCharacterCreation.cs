using GoogleFu;
using ProtoBuf;
using System;
using System.IO;
using TheAwakening;

/// <summary>
/// Settings of an Add result that creates characters: a count from minCount to maxCount of the
/// subrace, each with extraPointsValue extra advancement points.
/// </summary>
[Serializable]
[ProtoContract]
public class AdventureCharacterCreation : IMHSerializer
{
	[ProtoMember(2)]
	public int minCount;

	[ProtoMember(3)]
	public int maxCount;

	[ProtoMember(4)]
	public int extraPointsValue;

	[ProtoMember(5)]
	public bool addDefaultEquipment;

	public SubRaces.rowIds subrace;

	/// <summary>
	/// The subrace is saved by name through this wrapper; the plain field is not a protobuf member.
	/// </summary>
	[ProtoMember(1)]
	public RefEnumWrapper<SubRaces.rowIds> Subrace
	{
		get
		{
			return this.subrace;
		}
		set
		{
			this.subrace = value.Get();
		}
	}

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize<SubRaces.rowIds>(stream, this.Subrace);
		MHSerializer.Serialize(stream, this.minCount);
		MHSerializer.Serialize(stream, this.maxCount);
		MHSerializer.Serialize(stream, this.extraPointsValue);
		MHSerializer.Serialize(stream, this.addDefaultEquipment);
	}

	public override void Deserialize(BinaryReader stream)
	{
		RefEnumWrapper<SubRaces.rowIds> value;
		MHSerializer.Deserialize<SubRaces.rowIds>(stream, out value);
		MHSerializer.Deserialize(stream, out this.minCount);
		MHSerializer.Deserialize(stream, out this.maxCount);
		MHSerializer.Deserialize(stream, out this.extraPointsValue);
		MHSerializer.Deserialize(stream, out this.addDefaultEquipment);
		this.Subrace = value;
	}
}
