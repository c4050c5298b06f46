/*
 * Computes, for each row of the ItemCargos table, the list of items a cargo may hold. It starts
 * from Item.list filtered by rarity and exclusion tags, then adds items matched by resource source
 * tags and by required and optional attribute tags. Initialize expects Tag.list and Item.list to
 * be loaded already. Finished cargos are looked up by enum, by string or through the implicit
 * conversion.
 */
using System;
using System.Collections.Generic;
using TheAwakening;
using GoogleFu;

public class ItemCargo : DBExport
{
	public ItemCargos.rowIds OID;
	public List<TagAdvanced> resourceAtributes;
	public List<TagAdvanced> requiredTags;
	public List<TagAdvanced> optionalTags;
	public List<TagAdvanced> excludeTags;
	public int minRarity;
	public int maxRarity;
	public List<Item> possibleItems;
	
	
	ItemCargo(ItemCargosRow data)
	{
		resourceAtributes = new List<TagAdvanced>();
		requiredTags = new List<TagAdvanced>();
		optionalTags = new List<TagAdvanced>();
		excludeTags = new List<TagAdvanced>();
		possibleItems = new List<Item>();
		
		// The row index becomes the OID, so enum order must follow table row order.
		int i = ItemCargos.Instance.Rows.IndexOf(data);
		OID = (ItemCargos.rowIds)i;
		OIDstring = OID.ToString();

		foreach (string s in data._requiredtags)
		{
			requiredTags.Add(TagAdvanced.CreateInstance(s));
		}
		foreach (string s in data._optionaltags)
		{
			optionalTags.Add(TagAdvanced.CreateInstance(s));
		}
		foreach (string s in data._optionalresourcetags)
		{
			resourceAtributes.Add(TagAdvanced.CreateInstance(s));
		}
		foreach (string s in data._excludetag)
		{
			excludeTags.Add (TagAdvanced.CreateInstance(s));
		}
		
		List<Item> final = new List<Item>();

		minRarity = (int)data._minrarity;
		maxRarity = (int)data._maxrarity;
		// Both rarity bounds are inclusive.
		List<Item> rarity = Item.list.FindAll(o => o.rarity >= minRarity && o.rarity <= maxRarity);
		foreach (TagAdvanced excl in excludeTags)
		{
			// Each exclude tag removes every item whose attributes contain that tag at the given
			// count.
			rarity = rarity.FindAll(o => !o.attributes.Contains(excl.tag, excl.count));
		}
		if (resourceAtributes.Count > 0)
		{
			// When rarity and exclusions leave nothing, each resource tag is matched to exactly
			// one item by its source tag from the full Item.list, ignoring rarity.
			if (rarity.Count == 0)
			{
				foreach (TagAdvanced tagA in resourceAtributes)
				{
					Item item = Item.list.Find(o => o.sourceTag == tagA.tag);
					if (item == null) { UnityEngine.Debug.LogError("Cargo expect exact resource in cargo ignoring rarity, but still it wasn't found! Missing item for resource : " + tagA.tag.ToString() + " for " + OIDstring); }
					final.Add(item);
				}
			}
			else
			{
				foreach (TagAdvanced tagA in resourceAtributes)
				{
					// An item is taken when its source tag equals the resource tag or descends
					// from it, and items already collected are skipped so a parent and a child tag
					// don't add duplicates.
					List<Item> resItems = rarity.FindAll (o => o.sourceTag != null && !final.Contains(o) && o.sourceTag.IsTypeOfOrChildOf(tagA.tag));
					final.AddRange(resItems);
				}
			}
		}

		if (final.Count == 0 && rarity.Count == 0)
		{
			UnityEngine.Debug.LogError("Item cargo empty! " + OIDstring + " Failed on RARITY");
		}
		
		// With no required or optional tags, only resource matches reach the final list.
		if (requiredTags.Count > 0 || optionalTags.Count > 0)
		{
			foreach (TagAdvanced req in requiredTags)
			{
				// Required tags intersect: each one narrows the pool further and drops items
				// already taken as resources.
				rarity = rarity.FindAll(o => !final.Contains(o) && o.attributes.Contains(req.tag, req.count));
				if (rarity.Count < 1)
				{
					UnityEngine.Debug.LogError("Item cargo empty! " + OIDstring + " Failed on REQUIRED TAG: " + req.tag + "(" + req.count + ")");
				}
			}
			if (optionalTags.Count > 0)
			{
				foreach (TagAdvanced req in optionalTags)
				{
					// Optional tags form a union over the narrowed pool. The final list grows
					// after each tag, so an item matching two optional tags is added once.
					List<Item> optional = rarity.FindAll(o => !final.Contains(o) && o.attributes.Contains(req.tag, req.count));
					if (optional.Count > 0) { final.AddRange(optional); }
					else { UnityEngine.Debug.LogError("Optional criteria " + req.tag.OIDstring + " cleared list! for " + OIDstring); }
				}
			}
			else { final.AddRange(rarity); }
		}
		if (final.Count < 1)
		{
			UnityEngine.Debug.LogError("Item cargo empty! " + OIDstring);
		}
		possibleItems = final;
	}
	
	public static List<ItemCargo> list = new List<ItemCargo>();
	
	public static void Initialize()
	{
		if (Tag.list.Count <= 0 || Item.list.Count <= 0)
		{
			UnityEngine.Debug.LogError("Missing Tags or Items at recipe stage");
		}
		
		list.Clear();
		
		foreach (ItemCargosRow row in ItemCargos.Instance.Rows)
		{
			list.Add (new ItemCargo(row));
		}
	}
	
	public static ItemCargo Get(ItemCargos.rowIds OID)
	{
		return list.Find(o => o.OID == OID);
	}
	
	public static ItemCargo Get(string s)
	{
		return list.Find(o => o.OIDstring == s);
	}
	
	/// <summary>
	/// The conversion does a list lookup, so it yields null until Initialize has built the matching
	/// cargo.
	/// </summary>
	public static implicit operator ItemCargo(ItemCargos.rowIds OID)
	{
		return Get(OID);
	}
}
