/*
 * Keeps a base map of tag counts and derives from it a cached map of final counts, rebuilt lazily
 * whenever it is dirty. SetAttributeTo and the AddAttribute overloads edit the base map, bump
 * iteration and set dirty. Every final-value reader, including the Contains checks and the
 * material and property filters, goes through GetFinalAttributes, which runs Recalculate when
 * needed. Recalculate copies the base counts, adds per-category tag bonuses scaled by a multiply
 * tag, applies the good or bad quality scaling and, if enabled, custom effects. Only
 * useCusomEffects and the base map are saved, through protobuf or Serialize; the final map is
 * always rebuilt.
 */
using System;
using System.IO;
using System.Collections.Generic;

using TheAwakening;
using GoogleFu;
using UnityEngine;
using ProtoBuf;
using rowIds = GoogleFu.Tags.rowIds;

namespace TheAwakening
{
	[ProtoContract]	
	public	class	Attributes: IMHSerializer
	{
		/// <summary>
		/// Base counts. Most accessors create it as empty on first use, so it is null only before
		/// that or after loading a null map.
		/// </summary>
		Dictionary<Tag, int>	attributes;

		/// <summary>
		/// GetFinalAttributes passes this flag to Recalculate. It turns on the static modifiers
		/// from ApplyCustomEffects and the stat derivations at the end of Recalculate.
		/// </summary>
		[ProtoMember(1)]
		public	bool		useCusomEffects	= false;
		
		/// <summary>
		/// String-keyed view of the base map used for saving. The getter returns null while the map
		/// was never created. The setter replaces the map without touching dirty or iteration.
		/// </summary>
		[ProtoMember(2)] 	
		public	Dictionary<string, int> Attributes_s {
			get 
			{
				if (attributes == null)
					return null;
				return SaveUtils.SaveDictionary(attributes);
			}
			set 
			{
				attributes = SaveUtils.LoadDictionary<Tag, int>(value);
			}
		}

		
		/// <summary>
		/// Cache of derived counts. Recalculate replaces it with a new dictionary, so a reference a
		/// caller got earlier keeps the old values. Writing into a returned reference changes this
		/// cache directly.
		/// </summary>
		Dictionary<Tag, int>	finalAttributes	= new Dictionary<Tag, int>();
		
		/// <summary>
		/// Set by every mutator and cleared only at the end of Recalculate.
		/// </summary>
		public	bool			dirty			= true;
		/// <summary>
		/// Raised once per accepted SetAttributeTo or AddAttribute call, even when the call leaves
		/// the map unchanged. Clone copies it.
		/// </summary>
		public	int				iteration;


		public	Attributes()
		{

		}	
		
		/// <summary>
		/// Returns the live dictionary. Editing it directly skips dirty, so final values can stay
		/// stale.
		/// </summary>
		public	Dictionary<Tag, int>		GetBaseAttributes()
		{
			if(attributes == null)
				attributes = new Dictionary<Tag, int>();
			
			return attributes;
		}
		
		public	List<TagAdvanced>			GetBaseAttributesAsList()
		{
			if(attributes == null)
				attributes = new Dictionary<Tag, int>();
			
			List<TagAdvanced> 		attributesList	= new List<TagAdvanced>();
			
			foreach(KeyValuePair<Tag, int> pair in attributes)
				attributesList.Add(new TagAdvanced(pair.Value, pair.Key));
			
			return attributesList;
		}
		
		public Dictionary<Tag, int>		GetFinalAttributes()
		{
			if(dirty)
				Recalculate(useCusomEffects);
			
			return finalAttributes;
		}
		
		public List<TagAdvanced>		GetFinalAttributesAsList()
		{
			List<TagAdvanced> 		attributesList	= new List<TagAdvanced>();
			
			foreach(KeyValuePair<Tag, int> pair in GetFinalAttributes())
				attributesList.Add(new TagAdvanced(pair.Value, pair.Key));
			
			return attributesList;
		}

		
		/// <summary>
		/// Reads the base map, not the final one, and returns null when the tag is absent.
		/// </summary>
		public TagAdvanced	GetAttribute(Tag t)
		{
			if(attributes == null)
				attributes = new Dictionary<Tag, int>();
			
			if(attributes.ContainsKey(t) == true)
				return	new TagAdvanced(attributes[t], t);
			return	null;
		}
		
		/// <summary>
		/// The second GetFinalAttributes call is cheap because the first one clears dirty.
		/// </summary>
		public TagAdvanced	GetFianlAttribute(Tag t)
		{
			if(GetFinalAttributes().ContainsKey(t) == true)
				return	new TagAdvanced(GetFinalAttributes()[t], t);
			return	null;
		}

		
		public TagAdvanced	GetAttributeNotNull(Tag t)
		{
			TagAdvanced	ta = GetAttribute(t);
			if(ta == null)
				return	new TagAdvanced(0, t);
			
			return	ta;
		}
		
		public TagAdvanced	GetFinalAttributeNotNull(Tag t)
		{
			if(GetFinalAttributes().ContainsKey(t) == true)
				return	new TagAdvanced(GetFinalAttributes()[t], t);
			
			return	new TagAdvanced(0, t);
		}
		
		/// <summary>
		/// Returns the final count clamped at zero, or a zero-count entry when the tag is absent.
		/// </summary>
		public TagAdvanced	GetFinalAttributeMinZero(Tag t)
		{
			TagAdvanced	ta = null;
			if(GetFinalAttributes().ContainsKey(t) == true)
				ta	=  new TagAdvanced(GetFinalAttributes()[t], t);
			else
				ta	= new TagAdvanced(0, t);
			
			if(ta.count < 0)
				ta.count = 0;
			return	ta;
		}

		
		/// <summary>
		/// A zero count removes the tag. For a tag without useCount, any other count, including a
		/// negative one, is stored as 1. canGoBelowZero is not checked here.
		/// </summary>
		public	void	SetAttributeTo(Tag tag, int count)
		{
			if (tag == null)
				return;
			
			if(attributes == null)
				attributes 	= new Dictionary<Tag, int>();
			
			iteration++;
			dirty	= true;
			
			if(count == 0)
			{
				if(attributes.ContainsKey(tag) == true)
					attributes.Remove(tag);
			}
			else
			{
				if( tag.useCount == true)
					attributes[tag]	= count;
				else
					attributes[tag]	= 1;
			}
		}


		/// <summary>
		/// Count tags sum their values. On a flag tag, a positive count stores 1 and a negative
		/// count stores 0, which the cleanup below then removes. For example, a count tag at 2 plus
		/// -5 gives -3 and is removed unless canGoBelowZero.
		/// </summary>
		public	void	AddAttribute(Tag tag, int count)
		{
			if (tag == null || count == 0)
				return;

			if(attributes == null)
				attributes 	= new Dictionary<Tag, int>();

			iteration++;
			dirty	= true;

			if(attributes.ContainsKey(tag) == true)
			{
				if(tag.useCount == true)
					attributes[tag]	+= count;
				else if (count > 0)
					attributes[tag]	= 1;
				else
					attributes[tag]	= 0;
			}
			else if(tag.useCount == true)
				attributes[tag]	= count;
			else if (count > 0)
				attributes[tag]	= 1;
			else
				attributes[tag]	= 0;

			if(attributes.ContainsKey(tag))
			{
				if(attributes[tag] == 0 || (tag.canGoBelowZero == false && attributes[tag] < 0))
				{
					attributes.Remove(tag);
				}
			}
		}
		
		public	void	AddAttribute(TagAdvanced tAdv)
		{
			if(tAdv == null)
				return;
			
			AddAttribute(tAdv.tag, tAdv.count);
		}
		
		public	void	AddAttribute(Dictionary<Tag, int> dict)
		{
			if(dict == null)
				return;
			
			foreach(KeyValuePair<Tag, int> pair in dict)
			{
				AddAttribute(pair.Key, pair.Value);
			}
		}
		
		/// <summary>
		/// Merges the other object's base counts, not its final ones.
		/// </summary>
		public	void	AddAttribute(Attributes att)
		{
			if(att == null)
				return;
			
			AddAttribute(att.GetBaseAttributes());
		}
		
		public 	void	Recalculate(bool customEffects)
		{
			finalAttributes	= new Dictionary<Tag, int>();
			
			if(attributes == null)
			{
				attributes = new Dictionary<Tag, int>();
			}
			
			// Starts the final map from the base counts. RecalculateSpecialCasesAdd never inserts
			// a value of zero or less, so a negative base count can only lower or remove an entry
			// that an earlier custom effect already added.
			foreach(KeyValuePair<Tag, int> pair in attributes)
			{
				RecalculateSpecialCasesAdd(pair.Key, pair.Value);
				
				if(customEffects == true)
					ApplyCustomEffects(pair.Key, pair.Value);
			}
			
			// The category flags come from the base map, so bonuses from custom effects never
			// change which bonus lists apply.
			bool			isWeapon		= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_WEAPON));
			bool			isRangedWeapon	= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_RANGED_WEAPON));
			
			bool			isBuilding		= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_BUILDING));
			
			bool			isArmour		= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_EQUIPMENT_ARMOUR));
			bool			isShield		= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_SHIELD));
			bool			isArtifact		= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_ARTIFACT));
			bool			isJewellery		= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_JEWELLERY));
			
			bool			isTool			= attributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_TOOL));
			
			Tag				mp				= Tag.Get(GoogleFu.Tags.rowIds.TAG_MULTIPLY);
			
			
			// Sums bonuses per target tag, each one multiplied by the owning tag's base count. For
			// example, a weapon bonus of 50 on a tag with count 3 adds 150.
			List<TagAdvanced>	ifHaveList	= new List<TagAdvanced>();
			
			
			foreach(KeyValuePair<Tag, int> pair in attributes)
			{
				if(isWeapon)
				{
					foreach(TagAdvanced t in pair.Key.weaponbonus)
					{
						TagAdvanced ta = ifHaveList.Find(o => o.tag == t.tag);
						
						if(ta == null)
						{
							TagAdvanced	ta2 = t.Copy();
							ta2.count *= pair.Value;
							ifHaveList.Add(ta2);
						}
						else
							ta.count += t.count * pair.Value;
					}
				}
				
				
				if(isShield)
				{
					foreach(TagAdvanced t in pair.Key.shieldbonus)
					{
						TagAdvanced ta = ifHaveList.Find(o => o.tag == t.tag);
						
						if(ta == null)
						{
							TagAdvanced	ta2 = t.Copy();
							ta2.count *= pair.Value;
							ifHaveList.Add(ta2);
						}
						else
							ta.count += t.count * pair.Value;
					}
				}
				
				if(isArmour)
				{
					foreach(TagAdvanced t in pair.Key.armourbonus)
					{
						TagAdvanced ta = ifHaveList.Find(o => o.tag == t.tag);
						
						if(ta == null)
						{
							TagAdvanced	ta2 = t.Copy();
							ta2.count *= pair.Value;
							ifHaveList.Add(ta2);
						}
						else
							ta.count += t.count * pair.Value;
					}
				}
				
				if(isBuilding)
				{
					foreach(TagAdvanced t in pair.Key.buildingbonus)
					{
						TagAdvanced ta = ifHaveList.Find(o => o.tag == t.tag);
						
						if(ta == null)
						{
							TagAdvanced	ta2 = t.Copy();
							ta2.count *= pair.Value;
							ifHaveList.Add(ta2);
						}
						else
							ta.count += t.count * pair.Value;
					}
				}
				
				if(isArtifact)
				{
					foreach(TagAdvanced t in pair.Key.artifactbonus)
					{
						TagAdvanced ta = ifHaveList.Find(o => o.tag == t.tag);
						
						if(ta == null)
						{
							TagAdvanced	ta2 = t.Copy();
							ta2.count *= pair.Value;
							ifHaveList.Add(ta2);
						}
						else
							ta.count += t.count * pair.Value;
					}
				}
				
				if(isJewellery)
				{
					foreach(TagAdvanced t in pair.Key.jewlerybonus)
					{
						TagAdvanced ta = ifHaveList.Find(o => o.tag == t.tag);
						
						if(ta == null)
						{
							TagAdvanced	ta2 = t.Copy();
							ta2.count *= pair.Value;
							ifHaveList.Add(ta2);
						}
						else
							ta.count += t.count * pair.Value;
					}
				}
				
				// These bonuses apply only when the item is neither an artifact nor jewellery.
				// They apply only if their target tag is already in the base map and matches the
				// item's category, for example damage or defense on a weapon.
				if(isArtifact == false && isJewellery == false)
				{
					foreach(TagAdvanced t in pair.Key.ifHavebonus)
					{
						if(attributes.ContainsKey(t.tag))
						{
							if( (isWeapon 		&& (t.tag.OID == rowIds.TAG_DAMAGE || t.tag.OID == rowIds.TAG_DEFENSE)) 			||
							   (isRangedWeapon 	&& (t.tag.OID == rowIds.TAG_RANGED_DAMAGE)) 										||
								((isArmour || isShield) && (t.tag.OID == rowIds.TAG_ARMOUR || t.tag.OID == rowIds.TAG_DEFENSE))		||
								(isTool && (t.tag.OID == rowIds.TAG_CRAFT || t.tag.OID == rowIds.TAG_GATHERING))
							   )
							{
								TagAdvanced ta = ifHaveList.Find(o => o.tag == t.tag);
								
								if(ta == null)
								{
									TagAdvanced	ta2 = t.Copy();
									ta2.count *= pair.Value;
									ifHaveList.Add(ta2);
								}
								else
									ta.count += t.count * pair.Value;
							}
						}
					}
				}
			}
			
			// The multiplier is the base multiply count plus any multiply bonus summed above.
			TagAdvanced	taMutiply		= GetAttributeNotNull(mp);
			
			TagAdvanced ta3				= ifHaveList.Find(o => o.tag == mp);
			if(ta3 != null)
				taMutiply.count			+= ta3.count;
			
			if(taMutiply != null && taMutiply.count != 0)
			{
				// Buildings, jewellery and artifacts instead add a scaled copy of every counted
				// non-resource base tag except the multiply tag. For example, a multiplier of 50
				// on a value of 4 adds 200, which becomes 2 after the division below. The bonus
				// entries already in the list are left unscaled.
				if(GetAttribute(Tag.Get(GoogleFu.Tags.rowIds.TAG_BUILDING)) != null
				   || GetAttribute(Tag.Get(GoogleFu.Tags.rowIds.TAG_JEWELLERY)) != null
				   || GetAttribute(Tag.Get(GoogleFu.Tags.rowIds.TAG_ARTIFACT)) != null)
				{
					foreach(KeyValuePair<Tag, int> pair in attributes)
					{
						if(System.Object.ReferenceEquals(pair.Key, mp) == false && pair.Key.resourceTag == false && pair.Key.useCount == true)
						{
							int	newCount		= Mathf.RoundToInt(pair.Value * (float)taMutiply.count);
							ifHaveList.Add(new TagAdvanced(newCount ,pair.Key));
						}
					}
				}
				else
				{
					// Otherwise every summed bonus grows by the multiplier as a percentage. For
					// example, a multiplier of 20 turns 150 into 180.
					foreach(TagAdvanced ta in ifHaveList)
					{
						float	toDo	= (100f + taMutiply.count)/100f;
						ta.count		= Mathf.RoundToInt(ta.count*toDo);
					}
				}
			}
			
			
			// Bonus counts are kept a hundred times too large and divided by 100 here, so a summed
			// bonus of 250 adds 2 (RoundToInt rounds 2.5 to even) and anything under 50 adds
			// nothing.
			foreach(TagAdvanced ta in ifHaveList)
			{
				int newValue = Mathf.RoundToInt(ta.count / 100f);
				
				if(newValue != 0)
					RecalculateSpecialCasesAdd(ta.tag, newValue);
			}
			
			
			
			// Good quality scales each counted character tag by 1.2, so 7 becomes 8 (8.4 rounded).
			// Looping over a copy lets the loop write back into finalAttributes.
			Tag		tg				= Tag.Get(GoogleFu.Tags.rowIds.TAG_GOOD_QUALITY);
			if(attributes.ContainsKey(tg) == true)
			{
				float	baseMul		= 1.2f;
				
				Dictionary<Tag, int>	copyDict	= new Dictionary<Tag, int>(finalAttributes);
				foreach(KeyValuePair<Tag, int> pair in copyDict)
				{
					if(pair.Key.characterTag == true && pair.Key.useCount == true && System.Object.ReferenceEquals(pair.Key, tg) == false)
						finalAttributes[pair.Key] = Mathf.RoundToInt(pair.Value * baseMul);
				}
			}
			
			// Bad quality scales by 0.7, so 7 becomes 5 (4.9 rounded). If both quality tags are
			// present, both scalings apply in this order.
			tg	= Tag.Get(GoogleFu.Tags.rowIds.TAG_BAD_QUALITY);
			if(attributes.ContainsKey(tg) == true)
			{
				float	baseMul		= 0.7f;
				
				Dictionary<Tag, int>	copyDict	= new Dictionary<Tag, int>(finalAttributes);
				foreach(KeyValuePair<Tag, int> pair in copyDict)
				{
					if(pair.Key.characterTag == true && pair.Key.useCount == true && System.Object.ReferenceEquals(pair.Key, tg) == false)
						finalAttributes[pair.Key] = Mathf.RoundToInt(pair.Value * baseMul);
				}
			}
			
			
			// These derivations use the final values after quality scaling: health feeds armour,
			// strength feeds damage and dexterity feeds stealth.
			if(customEffects == true)
			{
				if(finalAttributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_HEALTH)))
					RecalculateSpecialCasesAdd(Tag.Get(GoogleFu.Tags.rowIds.TAG_ARMOUR), finalAttributes[Tag.Get(GoogleFu.Tags.rowIds.TAG_HEALTH)]);
				
				if(finalAttributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_STRENGTH)))
					RecalculateSpecialCasesAdd(Tag.Get(GoogleFu.Tags.rowIds.TAG_DAMAGE), finalAttributes[Tag.Get(GoogleFu.Tags.rowIds.TAG_STRENGTH)]);
				
				
				if(finalAttributes.ContainsKey(Tag.Get(GoogleFu.Tags.rowIds.TAG_DEXTERITY)))
					RecalculateSpecialCasesAdd(Tag.Get(GoogleFu.Tags.rowIds.TAG_STEALTH), finalAttributes[Tag.Get(GoogleFu.Tags.rowIds.TAG_DEXTERITY)]);
			}
			
			dirty	= false;
		}
		
		
		private	void	RecalculateSpecialCasesAdd(TagAdvanced ta)
		{
			RecalculateSpecialCasesAdd(ta.tag, ta.count);
		}
		
		/// <summary>
		/// Adds a value to the final map without ever leaving an entry at zero or below. From 5,
		/// adding -3 gives 2, but adding -5 removes the entry. A non-positive value for an absent
		/// tag is ignored.
		/// </summary>
		private	void	RecalculateSpecialCasesAdd(Tag tag, int value)
		{
			if(finalAttributes.ContainsKey(tag))
			{
				if(value > 0 || -value < finalAttributes[tag])
					finalAttributes[tag] += value;
				else
					finalAttributes.Remove(tag);
			}
			else if(value > 0)
				finalAttributes[tag] = value;
		}
		
		/// <summary>
		/// Each string in the tag's static modifier list is turned into a TagAdvanced by
		/// CreateInstance and added to the final map.
		/// </summary>
		private	void	ApplyCustomEffects(Tag tag, int value)
		{
			
			if(tag.customEffect != null)
			{
				
				foreach(string s in tag.customEffect._staticmodifier)
				{
					RecalculateSpecialCasesAdd(TagAdvanced.CreateInstance(s));
				}
			}
			
		}

		
		public	bool	Contains(rowIds tag, int level = 1)
		{
			return	Contains(tag, level, true);
		}
		
		public	bool	Contains(rowIds tag, int level, bool checkChildren)
		{
			return	Contains(Tag.Get(tag), level, checkChildren);
		}
		
		public	bool	Contains(Tag tag, int level = 1)
		{
			return	Contains(tag, level, true);
		}
		
		/// <summary>
		/// True when the final count reaches the level. Otherwise, when allowed, each child is
		/// checked recursively, and those recursive calls always check their own children too. An
		/// absent tag never passes, even with a level of 0.
		/// </summary>
		public	bool	Contains(Tag tag, int level, bool checkChildren)
		{
			if(GetFinalAttributes().ContainsKey(tag) == true && GetFinalAttributes()[tag] >= level)
				return	true;
			
			if(checkChildren == false)
				return	false;
			
			foreach(Tag t in tag.GetChildren())
			{
				if(Contains(t, level))
					return	true;
			}
			
			return	false;
		}
		
		/// <summary>
		/// Each entry's count is the minimum level. An empty list returns true.
		/// </summary>
		public	bool	ContainsAll(List<TagAdvanced> list, bool checkChildren = true)
		{
			foreach(TagAdvanced ta in list)
			{
				if(Contains(ta.tag, ta.count, checkChildren) == false)
					return	false;
			}
			
			return	true;
		}
		
		/// <summary>
		/// Always checks children. An empty list returns true.
		/// </summary>
		public	bool	ContainsNone(List<TagAdvanced> list)
		{
			foreach(TagAdvanced ta in list)
			{
				if(Contains(ta.tag, ta.count) == true)
					return	false;
			}
			
			return	true;
		}
		
		/// <summary>
		/// Copies both maps, so Tag keys are shared, along with iteration and dirty.
		/// useCusomEffects is not copied, so a later recalculation of the clone runs without custom
		/// effects.
		/// </summary>
		public	Attributes	Clone()
		{
			if(attributes == null)
				attributes = new Dictionary<Tag, int>();
			
			return	new Attributes()
			{
				iteration		= iteration,
				dirty			= dirty,
				attributes		= new Dictionary<Tag, int>(attributes),
				finalAttributes	= new Dictionary<Tag, int>(finalAttributes)
			};
		}
		
		/// <summary>
		/// Compares only the base maps, by key and value. other must not be null.
		/// </summary>
		public	bool	Equals(Attributes other)
		{
			if(attributes == null)
				attributes = new Dictionary<Tag, int>();
			
			Dictionary<Tag, int>	otherDict = other.GetBaseAttributes();
			if(attributes.Count != otherDict.Count)
				return	false;
			
			foreach(KeyValuePair<Tag, int> pair in attributes)
			{
				if(otherDict.ContainsKey(pair.Key) == false || otherDict[pair.Key] != pair.Value)
					return	false;
			}
			
			return	true;
		}
		
		/// <summary>
		/// Visible resource tags from the final map.
		/// </summary>
		public	List<TagAdvanced>	GetFinalMaterials()
		{
			List<TagAdvanced>	list = GetFinalAttributesAsList();
			return	list.FindAll(o=> o.tag.resourceTag == true && o.tag.visibleTag == true);
		}
		/// <summary>
		/// Visible non-resource tags from the final map.
		/// </summary>
		public	List<TagAdvanced>	GetFinalProperties()
		{
			List<TagAdvanced>	list = GetFinalAttributesAsList();
			return	list.FindAll(o=> o.tag.resourceTag == false && o.tag.visibleTag == true);
		}
		
		/// <summary>
		/// Each entry is prefixed by a space, so a non-empty result starts with one. With no final
		/// attributes the result is empty.
		/// </summary>
		public override string ToString()
		{
			string str = string.Empty;
			
			foreach(TagAdvanced	ta in GetFinalAttributesAsList())
				str += (" " + ta.ToString());
			
			return str;
		}

		/// <summary>
		/// The write order, flag then map, must match Deserialize.
		/// </summary>
		public override void Serialize(BinaryWriter stream)
		{
			MHSerializer.Serialize(stream, useCusomEffects);
			MHSerializer.Serialize(stream, Attributes_s);
		}

		/// <summary>
		/// Goes through the Attributes_s setter, which rebuilds the Tag-keyed base map.
		/// </summary>
		public override void Deserialize(BinaryReader stream)
		{
			MHSerializer.Deserialize(stream, out useCusomEffects);

			Dictionary<string, int> _attributes;
			MHSerializer.Deserialize(stream, out _attributes);
			Attributes_s = _attributes;
		}
	}
}
