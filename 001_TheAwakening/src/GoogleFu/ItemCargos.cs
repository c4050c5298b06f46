/*
 * Defines a single shared table of loot cargos keyed by IC_ names, built the first time Instance
 * is read. The rowIds enum, rowNames and the rows added in the constructor share one order. As a
 * result, an enum value cast to int, a name's index in rowNames and a position in Rows all select
 * the same row. GetGenRow maps a name to its row by that index and returns null for names not in
 * the list.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class ItemCargos : IGoogleFuDB
	{
		/// <summary>
		/// Member order must stay in step with rowNames and the Add calls. Inserting a member in
		/// only one of those places shifts every later id onto the wrong row.
		/// </summary>
		public enum rowIds : int
		{
			IC_ADV_ARMOUR,
			IC_ADV_GADGET,
			IC_ADV_RANGED_WEAPON,
			IC_ADV_SHIELD,
			IC_ADV_WEAPON,
			IC_FOOD,
			IC_RANDOM_LOOT_1,
			IC_RANDOM_LOOT_2,
			IC_RANDOM_LOOT_3,
			IC_RANDOM_LOOT_4,
			IC_RANDOM_LOOT_5,
			IC_BASIC_RESOURCES,
			IC_CHILD,
		}

		public string[] rowNames = new string[] {
			"IC_ADV_ARMOUR",
			"IC_ADV_GADGET",
			"IC_ADV_RANGED_WEAPON",
			"IC_ADV_SHIELD",
			"IC_ADV_WEAPON",
			"IC_FOOD",
			"IC_RANDOM_LOOT_1",
			"IC_RANDOM_LOOT_2",
			"IC_RANDOM_LOOT_3",
			"IC_RANDOM_LOOT_4",
			"IC_RANDOM_LOOT_5",
			"IC_BASIC_RESOURCES",
			"IC_CHILD",
		};

		public List<ItemCargosRow> Rows = new List<ItemCargosRow>();

		private static ItemCargos instance;

		/// <summary>
		/// Each row's arguments are, in order: required tags, optional tags, optional resource
		/// tags, excluded tags, minimum rarity and maximum rarity. ItemCargosRow splits the tag
		/// strings and parses the rarity strings.
		/// </summary>
		private ItemCargos()
		{
			Rows.Add(new ItemCargosRow("1xTAG_EQUIPMENT_ARMOUR", "", "", "", "0", "100"));
			Rows.Add(new ItemCargosRow("1xTAG_TOOL", "", "", "", "0", "100"));
			Rows.Add(new ItemCargosRow("1xTAG_RANGED_WEAPON", "", "", "", "0", "100"));
			Rows.Add(new ItemCargosRow("1xTAG_SHIELD", "", "", "", "0", "100"));
			Rows.Add(new ItemCargosRow("1xTAG_WEAPON", "", "", "", "0", "100"));
			Rows.Add(new ItemCargosRow("", "", "1xTAG_FOOD", "", "0", "100"));
			// The five random loot rows share one optional tag and differ only in their rarity
			// window. The window slides down from 80–100 at IC_RANDOM_LOOT_1 to 0–60 at
			// IC_RANDOM_LOOT_5.
			Rows.Add(new ItemCargosRow("", "1xTAG_EQUIPMENT", "", "", "80", "100"));
			Rows.Add(new ItemCargosRow("", "1xTAG_EQUIPMENT", "", "", "60", "100"));
			Rows.Add(new ItemCargosRow("", "1xTAG_EQUIPMENT", "", "", "40", "90"));
			Rows.Add(new ItemCargosRow("", "1xTAG_EQUIPMENT", "", "", "20", "70"));
			Rows.Add(new ItemCargosRow("", "1xTAG_EQUIPMENT", "", "", "0", "60"));
			// Four resource tags in one cell become four list entries once the cell is split on
			// spaces.
			Rows.Add(new ItemCargosRow("", "", "1xTAG_WOOD 1xTAG_STRING 1xTAG_LEATHER 1xTAG_BONE", "", "80", "100"));
			Rows.Add(new ItemCargosRow("", "", "1xTAG_CHILD", "", "0", "100"));
		}

		public static ItemCargos Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ItemCargos();
				}
				return instance;
			}
		}

		/// <summary>
		/// Array.IndexOf compares strings with ordinal equality, so "ic_food" is not found and null
		/// is returned. A null name also yields null, since no entry in rowNames is null.
		/// </summary>
		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
