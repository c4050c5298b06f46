/*
 * Defines a single shared table of crafting recipes keyed by REC_ names, built the first time
 * Instance is read. The rowIds enum, rowNames and the constructor's rows share one order, so a
 * name's index in rowNames selects its row. GetGenRow returns that row, or null for an unknown
 * name. Each recipe names a default sprite from ItemSprites, whose rows point back to these REC_
 * ids, one per material variant.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class Recipes : IGoogleFuDB
	{
		/// <summary>
		/// REC_SHIELD is 11 and REC_PASTURE is 13. Adding a recipe means appending it to the enum,
		/// rowNames and the constructor at the same position.
		/// </summary>
		public enum rowIds : int
		{
			REC_AXE_2H,
			REC_BLESSED_PASSAGES,
			REC_CLOTHES,
			REC_CROSSBOW,
			REC_PALISADE,
			REC_PIKE,
			REC_SMITHY,
			REC_STAFF,
			REC_SWORD_2H,
			REC_WAR_HAMMER,
			REC_WATCHTOWER,
			REC_SHIELD,
			REC_CRAFT_TOOLS,
			REC_PASTURE,
		}

		/// <summary>
		/// Each name's position here is the index GetGenRow uses to pick a row from Rows.
		/// </summary>
		public string[] rowNames = new string[] {
			"REC_AXE_2H",
			"REC_BLESSED_PASSAGES",
			"REC_CLOTHES",
			"REC_CROSSBOW",
			"REC_PALISADE",
			"REC_PIKE",
			"REC_SMITHY",
			"REC_STAFF",
			"REC_SWORD_2H",
			"REC_WAR_HAMMER",
			"REC_WATCHTOWER",
			"REC_SHIELD",
			"REC_CRAFT_TOOLS",
			"REC_PASTURE",
		};

		public List<RecipesRow> Rows = new List<RecipesRow>();

		private static Recipes instance;

		/// <summary>
		/// Each row passes eighteen strings, in order: a DES_ key and its _DES partner, a default
		/// sprite, an empty cell, product tags, material choices, and two further tag lists. These
		/// are followed by "1", a number that is 0, 2 or 3, and eight "True"/"False" flags.
		/// </summary>
		private Recipes()
		{
			// Weapon rows (axe, pikes, staves, swords and war hammers) set the first two flags and
			// the last one.
			Rows.Add(new RecipesRow("DES_2H_AXES", "DES_2H_AXES_DES", "SPR_2H_AXE_IRON", "", "1xTAG_WEAPON 1xTAG_AXE 1xTAG_SLASHING_DMG", "4xTAG_IRON", "2xTAG_WOOD", "1xTAG_WOOD", "1", "2", "True", "True", "False", "False", "False", "False", "False", "True"));
			// Rows tagged TAG_BUILDING, like this one, leave all eight flags False.
			Rows.Add(new RecipesRow("DES_BLESSED_PASSAGES", "DES_BLESSED_PASSAGES_DES", "SPR_BLESSED_PASSAGES_STRING", "", "1xTAG_BUILDING", "3xTAG_STRING 3xTAG_SPIDERWEB", "1xTAG_BONE", "1xTAG_WOOD", "1", "3", "False", "False", "False", "False", "False", "False", "False", "False"));
			// The three material choices in this cell match the three clothes sprites in
			// ItemSprites. Clothes set only the third flag and the last.
			Rows.Add(new RecipesRow("DES_CLOTHES", "DES_CLOTHES_DES", "SPR_CLOTHES_STRING", "", "1xTAG_EQUIPMENT_ARMOUR", "3xTAG_STRING 3xTAG_LEATHER 3xTAG_SPIDERWEB", "1xTAG_LEATHER", "1xTAG_STRING", "1", "0", "False", "False", "True", "False", "False", "False", "False", "True"));
			// The crossbow sets the fourth flag and the last. Its product tags hold
			// TAG_RANGED_DAMAGE as a single entry with a count of 3.
			Rows.Add(new RecipesRow("DES_CROSSBOWS", "DES_CROSSBOWS_DES", "SPR_CROSSBOW_WOOD", "", "1xTAG_RANGED_WEAPON 1xTAG_POINT_DMG 3xTAG_RANGED_DAMAGE", "3xTAG_WOOD 3xTAG_IRON 3xTAG_MITHRILL", "2xTAG_STRING", "1xTAG_LEATHER", "1", "3", "False", "False", "False", "True", "False", "False", "False", "True"));
			Rows.Add(new RecipesRow("DES_PALISADE", "DES_PALISADE_DES", "SPR_PALISADE_WOOD", "", "1xTAG_BUILDING 2xTAG_DEFENSE_BUILDING", "5xTAG_WOOD", "2xTAG_STRING", "1xTAG_LEATHER", "1", "0", "False", "False", "False", "False", "False", "False", "False", "False"));
			Rows.Add(new RecipesRow("DES_PIKES", "DES_PIKES_DES", "SPR_PIKE_WOOD", "", "1xTAG_WEAPON 1xTAG_POINT_DMG", "3xTAG_WOOD", "1xTAG_IRON", "1xTAG_STRING", "1", "0", "True", "True", "False", "False", "False", "False", "False", "True"));
			Rows.Add(new RecipesRow("DES_SMITHY", "DES_SMITHY_DES", "SPR_SMITHY_WOOD", "", "1xTAG_BUILDING 1xTAG_BUILDING_SMITHY 2xTAG_CRAFTING_BUILDING", "5xTAG_WOOD", "3xTAG_IRON", "1xTAG_LEATHER", "1", "2", "False", "False", "False", "False", "False", "False", "False", "False"));
			Rows.Add(new RecipesRow("DES_STAVES", "DES_STAVES_DES", "SPR_STAFF_WOOD", "", "1xTAG_WEAPON 1xTAG_CLUB 1xTAG_BLUNT_DMG", "3xTAG_WOOD", "1xTAG_LEATHER", "1xTAG_STRING", "1", "0", "True", "True", "False", "False", "False", "False", "False", "True"));
			Rows.Add(new RecipesRow("DES_2H_SWORDS", "DES_2H_SWORDS_DES", "SPR_2H_SWORD_IRON", "", "1xTAG_WEAPON 1xTAG_SLASHING_DMG", "4xTAG_IRON 4xTAG_MITHRILL", "1xTAG_LEATHER", "1xTAG_WOOD", "1", "3", "True", "True", "False", "False", "False", "False", "False", "True"));
			Rows.Add(new RecipesRow("DES_WAR_HAMMERS", "DES_WAR_HAMMERS_DES", "SPR_2H_HAMMER_IRON", "", "1xTAG_WEAPON 1xTAG_BLUNT_DMG", "4xTAG_IRON", "2xTAG_WOOD", "1xTAG_LEATHER", "1", "2", "True", "True", "False", "False", "False", "False", "False", "True"));
			Rows.Add(new RecipesRow("DES_WATCHTOWER", "DES_WATCHTOWER_DES", "SPR_WATCHTOWER_WOOD", "", "1xTAG_BUILDING 1xTAG_VISION", "5xTAG_WOOD", "2xTAG_STRING", "1xTAG_LEATHER", "1", "2", "False", "False", "False", "False", "False", "False", "False", "False"));
			// The shield sets only the second flag and the last, unlike weapons, which also set
			// the first.
			Rows.Add(new RecipesRow("DES_SHIELDS", "DES_SHIELDS_DES", "SPR_SHIELD_WOOD", "", "1xTAG_SHIELD", "3xTAG_WOOD 3xTAG_IRON", "1xTAG_LEATHER", "1xTAG_STRING", "1", "0", "False", "True", "False", "False", "False", "False", "False", "True"));
			// Craft tools set the fifth flag and the last; no row sets the sixth or seventh flag.
			Rows.Add(new RecipesRow("DES_CRAFT_TOOLS", "DES_CRAFT_TOOLS_DES", "SPR_CRAFT_TOOLS_IRON", "", "1xTAG_TOOL 1xTAG_CRAFT", "2xTAG_IRON", "1xTAG_WOOD", "1xTAG_LEATHER", "1", "0", "False", "False", "False", "False", "True", "False", "False", "True"));
			Rows.Add(new RecipesRow("DES_PASTURE", "DES_PASTURE_DES", "SPR_PASTURE_WOOD", "", "1xTAG_BUILDING 1xTAG_BUILDING_PASTURE 2xTAG_ADD_FOOD", "5xTAG_WOOD", "2xTAG_STRING", "1xTAG_LEATHER", "1", "2", "False", "False", "False", "False", "False", "False", "False", "False"));
		}

		/// <summary>
		/// Instance builds the fourteen rows once and returns that same object on every later read.
		/// </summary>
		public static Recipes Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Recipes();
				}
				return instance;
			}
		}

		/// <summary>
		/// For example, "REC_PIKE" is found at index 5 and returns the DES_PIKES row.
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
