/*
 * Saves a snapshot of a group's characters and items as a VirtualGroup, then later moves the
 * matching ones from a source group into a target group. ProduceRecoverPack records character
 * references and cloned item base attributes with their counts. LoadRecoverPack matches that
 * record against what the source currently holds. ItemData is one recorded item stack. Both
 * classes read their fields in the same order they write them.
 */
using UnityEngine;
using System.Collections.Generic;

using HoneyFramework;
namespace TheAwakening
{
	using ProtoBuf;

	[ProtoContract]
	public class ItemData : IMHSerializer
	{
		[ProtoMember(1)]
		public Attributes itemAttributes;
		[ProtoMember(2)]
		public int count;
		
		public ItemData(){}

		public override void Serialize(System.IO.BinaryWriter stream)
		{
			MHSerializer.Serialize(stream, itemAttributes);
			MHSerializer.Serialize(stream, count);
		}
		
		public override void Deserialize(System.IO.BinaryReader stream)
		{
			MHSerializer.Deserialize(stream, out itemAttributes);
			MHSerializer.Deserialize(stream, out count);
		}
	}

	[ProtoContract]
	public class VirtualGroup : IMHSerializer
	{
		[ProtoMember(1)]
		List<RefWrapper<Character>> characters;
		[ProtoMember(2)]
		List<ItemData> cargo;

		public VirtualGroup() { }

		public static VirtualGroup ProduceRecoverPack(GroupBase dataSource, bool rememberCharacters, bool rememberUnusedEquipment, bool rememberCargo)
		{
			VirtualGroup vg = null;

			// A null dataSource returns a null pack instead of an empty one.
			if (dataSource != null)
			{
				Tag equip = (Tag)GoogleFu.Tags.rowIds.TAG_EQUIPMENT;
				Tag building = (Tag)GoogleFu.Tags.rowIds.TAG_BUILDING;

				vg = new VirtualGroup();
				vg.characters = new List<RefWrapper<Character>>();
				vg.cargo = new List<ItemData>();

				if (rememberCharacters)
				{
					List<CountEntityBase> charsRaw = dataSource.GetCharacters();
					foreach (var c in charsRaw)
					{
						vg.characters.Add(c.entity as Character);
					}
				}
				if (rememberUnusedEquipment)
				{
					// Unused equipment means items with no owner that carry the equipment tag.
					List<CountEntityBase> eqRaw = dataSource.GetItems().FindAll(o => { return o.entity is Item && o.entity.GetAsItem().owner == null && o.entity.GetAsItem().GetBaseAttributes().Contains(equip, 1); });
					foreach (var e in eqRaw)
					{
						ItemData id = new ItemData();
						
						Item i = e.entity as Item;
						// The attributes are cloned so the pack keeps them as they were when
						// captured.
						id.itemAttributes = i.GetBaseAttributes().Clone();
						id.count = e.count;
						
						vg.cargo.Add(id);
					}
				}
				if (rememberCargo)
				{
					// Cargo excludes anything tagged as equipment or building, so equipment is
					// never recorded twice when both flags are set.
					List<CountEntityBase> cargoRaw = dataSource.GetItems().FindAll(o => { return 
                                o.entity is Item
                                && !o.entity.GetAsItem().GetBaseAttributes().Contains(equip, 1)
                                && !o.entity.GetAsItem().GetBaseAttributes().Contains(building, 1);
							}
						);
					foreach (var c in cargoRaw)
					{
						ItemData id = new ItemData();
						
						Item i = c.entity as Item;
						id.itemAttributes = i.GetBaseAttributes().Clone();
						id.count = c.count;
						
						vg.cargo.Add(id);
						
					}
				}
			}
			return vg;
		}
		
		public static void LoadRecoverPack(GroupBase target, GroupBase source, VirtualGroup vg)
		{
			// A null target does nothing.
			if (target != null)
			{
				foreach (var w in vg.characters)
				{
					Character c = w.Get();
					//ne želimo da se karakteri vraćaju u frakcije i enemies
					if (c != null && c.group.Get() != null && (c.group.Get().Owner == GroupBase.GroupOwner.Player) && (c.group.Get() == source || c.group.Get().GetPosition() == source.GetPosition() && GroupBase.GetGroups(GroupBase.GroupOwner.Player).Contains(c.group.Get())))
						target.AddEntity(c);	
				}
				
				// Only unowned items still in the source can be matched.
				List<CountEntityBase> qq = source.GetItems().FindAll(o => { return o.entity.GetAsItem().owner == null; });
				foreach (var item in vg.cargo)
				{
					// Each recorded stack matches the first candidate with equal base attributes.
					CountEntityBase cce = qq.Find
						(o =>
							 o.entity.GetBaseAttributes().Equals(item.itemAttributes));
					
					// Items move only if that stack still belongs to the source and holds at least
					// the recorded count. A smaller stack moves nothing.
					if (cce != null && cce.entity != null && cce.entity.group.Get() == source && cce.count >= item.count)
					{
						target.AddEntity(cce.entity, item.count);
					}
				}
			}
		}

		/// <summary>
		/// The order characters then cargo must match Deserialize.
		/// </summary>
		public override void Serialize(System.IO.BinaryWriter stream)
		{
			MHSerializer.Serialize(stream, characters);
			MHSerializer.Serialize(stream, cargo);
		}
		
		public override void Deserialize(System.IO.BinaryReader stream)
		{
			MHSerializer.Deserialize(stream, out characters);
			MHSerializer.Deserialize(stream, out cargo);
		}
	}
}
