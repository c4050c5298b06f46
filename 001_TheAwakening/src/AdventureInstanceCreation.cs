/*
 * Describes an item cargo row to create with a minimum and a maximum count. The binary form writes
 * item, then minCount, then maxCount, which matches the member numbers. Deserialize reads the item
 * into a local wrapper and assigns it through Item, which unwraps it into item.
 */
using GoogleFu;
using ProtoBuf;
using System;
using System.IO;
using TheAwakening;

[Serializable]
[ProtoContract]
public class AdventureInstanceCreation : IMHSerializer
{
	[ProtoMember(2)]
	public int minCount;

	[ProtoMember(3)]
	public int maxCount;

	public ItemCargos.rowIds item;

	[ProtoMember(1)]
	public RefEnumWrapper<ItemCargos.rowIds> Item
	{
		get
		{
			return this.item;
		}
		set
		{
			this.item = value.Get();
		}
	}

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize<ItemCargos.rowIds>(stream, this.Item);
		MHSerializer.Serialize(stream, this.minCount);
		MHSerializer.Serialize(stream, this.maxCount);
	}

	public override void Deserialize(BinaryReader stream)
	{
		RefEnumWrapper<ItemCargos.rowIds> value;
		MHSerializer.Deserialize<ItemCargos.rowIds>(stream, out value);
		MHSerializer.Deserialize(stream, out this.minCount);
		MHSerializer.Deserialize(stream, out this.maxCount);
		this.Item = value;
	}
}
