/*
 * Holds a single shared table of item and building sprite variants, built the first time Instance
 * is read. rowNames and Rows are parallel lists of 29 entries. Each row ties a sprite id to a
 * recipe id from Recipes and to one material tag, and may also carry DES_ keys. GetGenRow turns a
 * sprite name into its row through the shared index, and returns null for names not listed.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class ItemSprites : IGoogleFuDB
	{
		/// <summary>
		/// Names are grouped by recipe, one per material variant. Their order must match the Add
		/// calls below, because lookup relies on the shared index.
		/// </summary>
		public string[] rowNames = new string[] {
			"SPR_2H_AXE_IRON",
			"SPR_BLESSED_PASSAGES_STRING",
			"SPR_BLESSED_PASSAGES_SPIDERWEB",
			"SPR_CLOTHES_STRING",
			"SPR_CLOTHES_LEATHER",
			"SPR_CLOTHES_SPIDERWEB",
			"SPR_CROSSBOW_WOOD",
			"SPR_CROSSBOW_DARK_WOOD",
			"SPR_CROSSBOW_IRON",
			"SPR_CROSSBOW_MITHRILL",
			"SPR_PALISADE_WOOD",
			"SPR_PALISADE_DARK_WOOD",
			"SPR_PIKE_WOOD",
			"SPR_PIKE_DARK_WOOD",
			"SPR_SMITHY_WOOD",
			"SPR_SMITHY_DARK_WOOD",
			"SPR_STAFF_WOOD",
			"SPR_STAFF_DARK_WOOD",
			"SPR_2H_SWORD_IRON",
			"SPR_2H_SWORD_MITHRILL",
			"SPR_2H_HAMMER_IRON",
			"SPR_WATCHTOWER_WOOD",
			"SPR_WATCHTOWER_DARK_WOOD",
			"SPR_SHIELD_WOOD",
			"SPR_SHIELD_DARK_WOOD",
			"SPR_SHIELD_IRON",
			"SPR_CRAFT_TOOLS_IRON",
			"SPR_PASTURE_WOOD",
			"SPR_PASTURE_DARK_WOOD",
		};

		/// <summary>
		/// Filled only by the private constructor, one entry per name in rowNames.
		/// </summary>
		public List<ItemSpritesRow> Rows = new List<ItemSpritesRow>();

		private static ItemSprites instance;

		/// <summary>
		/// The positional arguments are: a DES_ key and its _DES partner, the sprite id, the recipe
		/// id, a material tag and two empty cells. Each row's sprite id repeats that row's own
		/// entry in rowNames.
		/// </summary>
		private ItemSprites()
		{
			Rows.Add(new ItemSpritesRow("DES_WAR_AXE", "DES_WAR_AXE_DES", "SPR_2H_AXE_IRON", "REC_AXE_2H", "TAG_IRON", "", ""));
			// Rows whose first two cells are empty, such as both blessed passages variants, carry
			// only a sprite, a recipe and a material.
			Rows.Add(new ItemSpritesRow("", "", "SPR_BLESSED_PASSAGES_STRING", "REC_BLESSED_PASSAGES", "TAG_STRING", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_BLESSED_PASSAGES_SPIDERWEB", "REC_BLESSED_PASSAGES", "TAG_SPIDERWEB", "", ""));
			Rows.Add(new ItemSpritesRow("DES_PLAIN_SHIRT", "DES_PLAIN_SHIRT_DES", "SPR_CLOTHES_STRING", "REC_CLOTHES", "TAG_STRING", "", ""));
			Rows.Add(new ItemSpritesRow("DES_LEATHER_SHIRT", "DES_LEATHER_SHIRT_DES", "SPR_CLOTHES_LEATHER", "REC_CLOTHES", "TAG_LEATHER", "", ""));
			Rows.Add(new ItemSpritesRow("DES_SILK_TUNIC", "DES_SILK_TUNIC_DES", "SPR_CLOTHES_SPIDERWEB", "REC_CLOTHES", "TAG_SPIDERWEB", "", ""));
			// Four crossbow variants share REC_CROSSBOW and differ only by material: wood, dark
			// wood, iron and mithrill.
			Rows.Add(new ItemSpritesRow("DES_LIGHT_CROSSBOW", "DES_LIGHT_CROSSBOW_DES", "SPR_CROSSBOW_WOOD", "REC_CROSSBOW", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("DES_DART_OF_DARKNESS", "DES_DART_OF_DARKNESS_DES", "SPR_CROSSBOW_DARK_WOOD", "REC_CROSSBOW", "TAG_DARK_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("DES_CROSSBOW", "DES_CROSSBOW_DES", "SPR_CROSSBOW_IRON", "REC_CROSSBOW", "TAG_IRON", "", ""));
			Rows.Add(new ItemSpritesRow("DES_PERUNS_ARROWBEARER", "DES_PERUNS_ARROWBEARER_DES", "SPR_CROSSBOW_MITHRILL", "REC_CROSSBOW", "TAG_MITHRILL", "", ""));
			// Palisade, smithy, watchtower and pasture have only wood and dark wood variants, and
			// none of them has DES_ keys.
			Rows.Add(new ItemSpritesRow("", "", "SPR_PALISADE_WOOD", "REC_PALISADE", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_PALISADE_DARK_WOOD", "REC_PALISADE", "TAG_DARK_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("DES_SHORT_PIKE", "DES_SHORT_PIKE_DES", "SPR_PIKE_WOOD", "REC_PIKE", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_PIKE_DARK_WOOD", "REC_PIKE", "TAG_DARK_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_SMITHY_WOOD", "REC_SMITHY", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_SMITHY_DARK_WOOD", "REC_SMITHY", "TAG_DARK_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("DES_SHORT_STAFF", "DES_SHORT_STAFF_DES", "SPR_STAFF_WOOD", "REC_STAFF", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_STAFF_DARK_WOOD", "REC_STAFF", "TAG_DARK_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("DES_GREAT_SWORD", "DES_GREAT_SWORD_DES", "SPR_2H_SWORD_IRON", "REC_SWORD_2H", "TAG_IRON", "", ""));
			Rows.Add(new ItemSpritesRow("DES_GREAT_MITHRILLDUS", "DES_GREAT_MITHRILLDUS_DES", "SPR_2H_SWORD_MITHRILL", "REC_SWORD_2H", "TAG_MITHRILL", "", ""));
			Rows.Add(new ItemSpritesRow("DES_WARHAMMER", "DES_WARHAMMER_DES", "SPR_2H_HAMMER_IRON", "REC_WAR_HAMMER", "TAG_IRON", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_WATCHTOWER_WOOD", "REC_WATCHTOWER", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_WATCHTOWER_DARK_WOOD", "REC_WATCHTOWER", "TAG_DARK_WOOD", "", ""));
			// Shields come in three variants; only the wood and iron ones carry DES_ keys.
			Rows.Add(new ItemSpritesRow("DES_ROUND_SHIELD", "DES_ROUND_SHIELD_DES", "SPR_SHIELD_WOOD", "REC_SHIELD", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_SHIELD_DARK_WOOD", "REC_SHIELD", "TAG_DARK_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("DES_SHIELD", "DES_SHIELD_DES", "SPR_SHIELD_IRON", "REC_SHIELD", "TAG_IRON", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_CRAFT_TOOLS_IRON", "REC_CRAFT_TOOLS", "TAG_IRON", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_PASTURE_WOOD", "REC_PASTURE", "TAG_WOOD", "", ""));
			Rows.Add(new ItemSpritesRow("", "", "SPR_PASTURE_DARK_WOOD", "REC_PASTURE", "TAG_DARK_WOOD", "", ""));
		}

		/// <summary>
		/// The constructor runs on the first read only; every later read returns the same table.
		/// </summary>
		public static ItemSprites Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ItemSprites();
				}
				return instance;
			}
		}

		/// <summary>
		/// For example, "SPR_CROSSBOW_IRON" sits at index 8, so the row with DES_CROSSBOW,
		/// REC_CROSSBOW and TAG_IRON is returned. Names that are not listed give null.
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
