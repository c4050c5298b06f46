/*
 * Serves as the shared base for items and characters, holding the group, graphic, name,
 * description and library flag that both kinds carry. Subtypes are registered for protobuf through
 * ProtoInclude tags, and a parallel hand-written Serialize/Deserialize pair writes the same fields
 * after the base class's own. Virtual hooks for icons, atlas, attributes and dismantling return
 * neutral defaults for subclasses to override. Type-aware helpers compare, cast and sort mixed
 * lists of items and characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace TheAwakening
{
    /// <summary>
    /// The ProtoInclude tags 100 and 101 identify the subtype in stored protobuf data and must not
    /// be reused or renumbered.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(Item))]
    [ProtoInclude(101, typeof(Character))]
    public class EntityBase : EntityID
    {
            [ProtoMember(1)] public RefWrapper<GroupBase> group;
            [ProtoMember(2)] public string graphic;

            [ProtoMember(3)] public string name = string.Empty;
            public virtual string GetName()
            {
                return name;
            }
            public virtual void SetName(string name)
            {
                this.name = name;
            }

            [ProtoMember(4)] public string description = String.Empty;
            [ProtoMember(5)] public bool libraryItem;

            /// <summary>
            /// Each new instance takes the next value of a shared static counter that starts at 10,
            /// so the first entity gets 10 and the next 11. This field is written by neither
            /// serialization path.
            /// </summary>
            public int random = someInt++;
            private static int someInt = 10;

            public EntityBase()
            {
            }

	        /// <summary>
	        /// This is an overload taking EntityBase, not an override of object.Equals. Items defer
	        /// to Item.Equals, and characters use the == operator. Any other pairing, including a
	        /// null argument, gives false.
	        /// </summary>
	        public virtual bool Equals(EntityBase eb)
            {
                if (this is Item && eb is Item)
                {
                    Item item = this as Item;
                    Item itemOther = eb as Item;
                    return item.Equals(itemOther);
                }
                else if (this is Character && eb is Character)
                {
		            Character char1 = this as Character;
		            Character char2 = eb as Character;
		            return char1 == char2;
                }
                else
                {
                    return false;
                }
            }

            public virtual void PostLoadingProcess()
            {
            }

            /// <summary>
            /// Subclasses must override this; the default only logs an error and returns a
            /// placeholder string.
            /// </summary>
            public virtual String GetAtlas()
            {
                Debug.LogError("Missing atlas Name. Inheriting class need to override this to get atlas name!");
                return "Missing atlas Name";
            }

                    public virtual void UpdateAfterGroupChange()
                    {
                    }

                /// <summary>
                /// The base returns null, so the display helpers below need a subclass that
                /// supplies attributes.
                /// </summary>
                public virtual Attributes GetAttributes()
                {
                        return null;
                }

                public virtual Attributes GetBaseAttributes()
                {
                        return null;
                }

            /// <summary>
            /// Uses the same keys as CountEntityBase.SortInventory, for plain entity lists:
            /// characters by subrace OID and then by name, items by markID, with characters before
            /// items.
            /// </summary>
            public static void Sort(List<EntityBase> list)
            {
                list.Sort(delegate(EntityBase p1, EntityBase p2)
                {
                    if (p1 is Character && p2 is Character)
                    {
                        Character first = p1 as Character;
                        Character second = p2 as Character;

                        int diff = first.subrace.OID.CompareTo(second.subrace.OID);

                        if (diff == 0)
                        {
                            diff = first.GetName().CompareTo(second.GetName());
                        }

                        return diff;
                    }
                    else if (p1 is Item && p2 is Item)
                    {
		                Item first = p1 as Item;
                        Item second = p2 as Item;

                        int diff = first.markID.CompareTo(second.markID);
                        return diff;
                    }
                    else if (p1 is Character)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                });
            }

                        public virtual Sprite GetIcon(){
                return null;
            }
            public virtual Sprite GetBigIcon(){
                return null;
            }

                    public virtual String GetIconPath()
                    {
                        return String.Empty;
                    }

		public Item GetAsItem()
		{
			return this as Item;
		}
		/// <summary>
		/// Gives the source tag of an item, or null for anything that is not an item.
		/// </summary>
		public Tag GetAsTagResource()
		{
			Item item = this as Item;
			if(item != null)
			{
				return item.sourceTag;
			}

			return null;
		}

        public Character GetAsCharacter()
        {
            return this as Character;
        }

        public virtual bool CanBeDismantled()
        {
			return false;
        }

        public virtual bool CanBeDestroyed()
        {
			return false;
        }

        /// <summary>
        /// Keeps only the visible, non-resource final attributes. GetMaterialsForDisplay keeps the
        /// visible resource ones, so together the two split the visible attributes into two groups.
        /// </summary>
        public List<TagAdvanced> GetPropertiesForDisplay()
        {
            return GetAttributes().GetFinalAttributesAsList().FindAll(o => !o.tag.resourceTag && o.tag.visibleTag == true);
        }

        public List<TagAdvanced> GetMaterialsForDisplay()
        {
            return GetAttributes().GetFinalAttributesAsList().FindAll(o => o.tag.resourceTag && o.tag.visibleTag == true);
        }
        
        /// <summary>
        /// The base class's fields come first, then these five in a fixed order that Deserialize
        /// must mirror exactly.
        /// </summary>
        public override void Serialize(BinaryWriter stream)
        {
            base.Serialize(stream);
            MHSerializer.Serialize<GroupBase>(stream, group);
            MHSerializer.Serialize(stream, graphic);
            MHSerializer.Serialize(stream, name);
            MHSerializer.Serialize(stream, description);
            MHSerializer.Serialize(stream, libraryItem);
        }

        /// <summary>
        /// Reads fields in the same order Serialize writes them; adding a field means adding it at
        /// the same position in both methods.
        /// </summary>
        public override void Deserialize(BinaryReader stream)
        {
            base.Deserialize(stream);
            MHSerializer.Deserialize<GroupBase>(stream, out group);
            MHSerializer.Deserialize(stream, out graphic);
            MHSerializer.Deserialize(stream, out name);
            MHSerializer.Deserialize(stream, out description);
            MHSerializer.Deserialize(stream, out libraryItem);
        }
    }
}
