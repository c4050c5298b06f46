/*
 * Pairs an entity with a quantity so that stacks of items or characters can be stored, sorted and
 * totalled. Three static sorters reorder a list in place by different keys, and each puts a
 * character before an item when the two are compared. CountAllInstances adds up the quantities. A
 * pair is saved either through its protobuf member tags or through the hand-written
 * Serialize/Deserialize pair, which must read fields in the order they were written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace TheAwakening
{
	[ProtoContract]
	public class CountEntityBase : IMHSerializer
	{
		public CountEntityBase()
		{
		}

		/// <summary>
		/// A single entity counts as a stack of one.
		/// </summary>
		public CountEntityBase(EntityBase eb)
		{
			entity = eb;
			count = 1;
		}

		public CountEntityBase(EntityBase eb, int count)
		{
			this.entity = eb;
			this.count = count;
		}

		/// <summary>
		/// Protobuf tag numbers identify fields in stored data, so changing 1 or 2 would stop older
		/// saves from loading into these fields.
		/// </summary>
		[ProtoMember(1)]
		public EntityBase entity;

		[ProtoMember(2)]
		public int count;

        /// <summary>
        /// Characters sort by level, highest first. Items sort by rarity, highest first, and ties
        /// go by markID, lowest first. For example, items with rarity 3 and 1 compare as
        /// 1.CompareTo(3) = -1, so the rarity-3 item comes first.
        /// </summary>
        public static void Sort(List<CountEntityBase> list)
        {
            list.Sort(delegate(CountEntityBase p1, CountEntityBase p2)
            {
                if (p1.entity is Character && p2.entity is Character)
                {
                    Character first = p1.entity as Character;
                    Character second = p2.entity as Character;
                    return second.level.CompareTo(first.level);
                }
                else if (p1.entity is Item && p2.entity is Item)
                {
                    Item first = p1.entity as Item;
                    Item second = p2.entity as Item;
                    int diff = second.rarity.CompareTo(first.rarity);
                    if (diff == 0)
                        return -second.markID.CompareTo(first.markID);
                    else
                        return diff;
                }
                else if (p1.entity is Character)
                {
                    return -1;  // karakterek els≈ëk legyenek
                }
                else
                {
                    return 1;
                }
            });
        }

        /// <summary>
        /// Characters are ordered by the final value of the given skill, highest first, and then by
        /// level. Items are ordered exactly as in Sort.
        /// </summary>
        public static void SortBySkill(List<CountEntityBase> list, Tag skill)
        {
            list.Sort(delegate(CountEntityBase p1, CountEntityBase p2)
            {
                if (p1.entity is Character && p2.entity is Character)
                {
                    Character first = p1.entity as Character;
                    Character second = p2.entity as Character;

                    // The NotNull lookup lets a character without the skill still yield a count to
                    // compare, so the comparison does not fail on a missing attribute.
                    TagAdvanced skillLevel1 = first.GetAttributes().GetFinalAttributeNotNull(skill);
                    TagAdvanced skillLevel2 = second.GetAttributes().GetFinalAttributeNotNull(skill);

                    int diff = skillLevel2.count.CompareTo(skillLevel1.count);

                    if (diff == 0)
                    {
                        diff = second.level.CompareTo(first.level);
                    }

                    return diff;
                }
                else if (p1.entity is Item && p2.entity is Item)
                {
                    Item first = p1.entity as Item;
                    Item second = p2.entity as Item;

                    int diff = second.rarity.CompareTo(first.rarity);
                    if (diff == 0)
                        return -second.markID.CompareTo(first.markID);
                    else
                        return diff;
                }
                else if (p1.entity is Character)
                {
                    return -1;  // karakterek els≈ëk legyenek
                }
                else
                {
                    return 1;
                }
            });
        }

        /// <summary>
        /// Gives a stable browsing order rather than a ranking. Characters go by subrace OID and
        /// then by name, and items go by markID, all ascending.
        /// </summary>
        public static void SortInventory(List<CountEntityBase> list)
        {
            list.Sort(delegate(CountEntityBase p1, CountEntityBase p2)
            {
                if (p1.entity is Character && p2.entity is Character)
                {
                    Character first = (Character)p1.entity;
                    Character second = (Character)p2.entity;

                    int diff = first.subrace.OID.CompareTo(second.subrace.OID);
                    if (diff == 0)
                    {
                        diff = first.GetName().CompareTo(second.GetName());
                    }
                    return diff;
                }
                else if (p1.entity is Item && p2.entity is Item)
                {
                    Item first = (Item)p1.entity;
                    Item second = (Item)p2.entity;
                    int diff = first.markID.CompareTo(second.markID);
                    return diff;
                }
                else if (p1.entity is Character)
                {
                    return -1;  // karakterek els≈ëk legyenek
                }
                else
                {
                    return 1;
                }
            });
        }

        /// <summary>
        /// Returns the total number of units across all stacks, not the number of list entries; an
        /// empty list gives 0.
        /// </summary>
        public static int CountAllInstances(List<CountEntityBase> list)
        {
	        int res = 0;
            list.ForEach(delegate(CountEntityBase ceb)
            {
                res += ceb.count;
			});
        	return res;
        }

        /// <summary>
        /// A shallow copy: the new pair refers to the same entity object, so changes to that entity
        /// show through both pairs.
        /// </summary>
        public CountEntityBase Clone()
        {
            return new CountEntityBase(this.entity, this.count);
        }
        
        public override void Serialize(BinaryWriter stream)
        {
            MHSerializer.Serialize<EntityBase>(stream, entity);
            MHSerializer.Serialize(stream, count);
        }

        /// <summary>
        /// Reads in the same order that Serialize writes, entity and then count; reordering either
        /// method breaks existing data.
        /// </summary>
        public override void Deserialize(BinaryReader stream)
        {
            MHSerializer.Deserialize<EntityBase>(stream, out entity);
            MHSerializer.Deserialize(stream, out count);
        }
    }
}
