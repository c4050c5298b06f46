/*
 * Builds a fixed in-memory table of tag definitions and hands out its rows by tag name. The
 * private constructor fills Rows with 141 TagsRow objects, each made from 28 literal text cells.
 * The rowIds enum and the rowNames array list the same 141 tags in the same order, so a tag's
 * position is its key in all three. Instance creates the table on first access and returns that
 * same object on every later access. GetGenRow finds a name's position in rowNames and returns the
 * row at that position in Rows, or null when the name is absent; it matches on position and never
 * reads a row's own cells.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// Cells in column order: name, description, icon, parent, the eleven flags (resource, item,
	/// character, terrain, player, usecount, positive, countforlevel, visibletag, specialitem,
	/// cangonegative), requiresresearch, rarity, weight, the eight bonus lists ("NxTAG", counts in
	/// hundredths), terrainmovementcost, gathermultipliyer.
	/// </summary>
	public sealed partial class Tags : IGoogleFuDB
	{
		/// <summary>
		/// Each member's implicit value is its position in this list, from 0 for TAG_FOOD to 140
		/// for TAG_QUEST_ZORYA3. Casting a member to int therefore gives the index of the same tag
		/// in rowNames and in Rows. Inserting, removing or reordering a member without making the
		/// same change in both of those moves every later tag onto the wrong row.
		/// </summary>
		public enum rowIds : int
		{
			TAG_FOOD,
			TAG_FUEL,
			TAG_BRANCH,
			/// <summary>
			/// Value 3. (int)rowIds.TAG_WOOD is 3, rowNames[3] is "TAG_WOOD", and Rows[3] is the
			/// row the constructor builds from the DES_WOOD cells. The three views agree only while
			/// their orders match.
			/// </summary>
			TAG_WOOD,
			TAG_DARK_WOOD,
			TAG_IRON,
			TAG_MITHRILL,
			TAG_LEATHER,
			TAG_STRING,
			TAG_SPIDERWEB,
			TAG_AMBER,
			TAG_BONE,
			TAG_HERBS,
			TAG_MEAT,
			TAG_BIRD_MEAT,
			TAG_GRAIN,
			TAG_NUTS,
			TAG_VEGETABLE,
			TAG_MUSHROOM,
			TAG_CHILD,
			/// <summary>
			/// Values 20 to 22 are the three tags whose rows set the terrain flag and no other
			/// flag. Of the three, only TAG_MOUNTAINS (cost 2) and TAG_SNOW (cost 1) have a nonzero
			/// terrainmovementcost; TAG_LAKE has 0.
			/// </summary>
			TAG_LAKE,
			TAG_MOUNTAINS,
			TAG_SNOW,
			/// <summary>
			/// Values 23 to 40, from TAG_STRENGTH through TAG_RANGED_DAMAGE, all have rows with one
			/// flag pattern: item, character, usecount, positive, countforlevel and visibletag set.
			/// They also share a rarity of 60 and a weight of 0.
			/// </summary>
			TAG_STRENGTH,
			TAG_DEXTERITY,
			TAG_INTELLIGENCE,
			TAG_WILL,
			TAG_SPEECH,
			TAG_STEALTH,
			TAG_TACTICS,
			TAG_FOLKLORE,
			TAG_MAGIC,
			TAG_MEDIC,
			TAG_ANIMAL_KINSHIP,
			TAG_PERCEPTION,
			TAG_ATTRACTIVENESS,
			TAG_CRAFT,
			TAG_GATHERING,
			TAG_DAMAGE,
			TAG_ARMOUR,
			TAG_RANGED_DAMAGE,
			/// <summary>
			/// Value 41. Its row leaves countforlevel unset and uses rarity 40, so it differs from
			/// the group just above it. Its first cell is DES_SHIELDING, which is not built from
			/// the tag's own name.
			/// </summary>
			TAG_DEFENSE,
			TAG_HEALTH,
			TAG_POISON,
			TAG_LEECH,
			TAG_WOUND,
			TAG_CURSED_DARKNESS,
			TAG_BLESS,
			/// <summary>
			/// Values 48 to 54, from TAG_GENDER_FEMALE through TAG_BITE, have rows that set the
			/// character flag and nothing else. They have no description cell and no numeric data.
			/// </summary>
			TAG_GENDER_FEMALE,
			TAG_WARRIOR,
			TAG_WARRIOR_ELITE,
			TAG_DEAD_CHARACTER,
			TAG_FISTS,
			TAG_CLAWS,
			TAG_BITE,
			TAG_BLUNT_DMG,
			TAG_POINT_DMG,
			TAG_SLASHING_DMG,
			TAG_MAGIC_DMG,
			/// <summary>
			/// Value 59. The rows at values 60 to 66, TAG_WEAPON through TAG_ARTIFACT, name this
			/// tag in their parent cell. TAG_AXE and TAG_CLUB, right after them, have no parent.
			/// </summary>
			TAG_EQUIPMENT,
			TAG_WEAPON,
			TAG_RANGED_WEAPON,
			TAG_SHIELD,
			TAG_EQUIPMENT_ARMOUR,
			TAG_TOOL,
			TAG_JEWELLERY,
			TAG_ARTIFACT,
			TAG_AXE,
			TAG_CLUB,
			TAG_BUILDING,
			TAG_BUILDING_PASTURE,
			TAG_BUILDING_SMITHY,
			TAG_CRAFTED_FOOD,
			TAG_MULTIPLY,
			TAG_GOOD_QUALITY,
			TAG_BAD_QUALITY,
			TAG_VISION,
			TAG_ADD_FOOD,
			TAG_ADD_HEALING,
			TAG_ADD_RANDOM_RESOURCE,
			TAG_CRAFTING_BUILDING,
			TAG_DAMAGE_BUILDING,
			TAG_DEFENSE_BUILDING,
			TAG_MAGIC_BUILDING,
			TAG_INTELLIGENCE_BUILDING,
			TAG_ANIMAL_KINSHIP_BUILDING,
			TAG_RANGED_DAMAGE_BUILDING,
			TAG_BLESS_BUILDING,
			TAG_CURSE_REMOVE_BUILDING,
			TAG_INCREASE_GATHERING_RADIUS_1,
			TAG_INCREASE_GATHERING_RADIUS_2,
			TAG_SPAWN_CHILDREN,
			TAG_SPAWN_BEAST,
			TAG_SPAWN_DEMON,
			TAG_SPAWN_DWARF,
			TAG_SPAWN_ELVEN,
			TAG_SPAWN_GOBLIN,
			TAG_SPAWN_HUMAN,
			TAG_SPAWN_ORC,
			/// <summary>
			/// Values 99 to 106 are the TAG_BOG_ tags. Their rows set only the player and positive
			/// flags, and leave usecount unset.
			/// </summary>
			TAG_BOG_VELES,
			TAG_BOG_SVAROG,
			TAG_BOG_ZORYA,
			TAG_BOG_HOROS,
			TAG_BOG_MOKOSH,
			TAG_BOG_MORENA,
			TAG_BOG_LADA,
			TAG_BOG_PERUN,
			/// <summary>
			/// Values 107 to 140, the turn, population and quest tags, have rows that set player,
			/// usecount and positive. Every numeric cell in those rows is 0 and every bonus cell is
			/// empty.
			/// </summary>
			TAG_TURN_DAY,
			TAG_TURN_NIGHT,
			TAG_POPULATION_WIN,
			TAG_QUEST_MAIN1,
			TAG_QUEST_MAIN4,
			TAG_QUEST_MAIN5,
			TAG_QUEST_MAIN6,
			TAG_QUEST_MAIN8,
			TAG_QUEST_MAIN9,
			TAG_QUEST_MAINWIN,
			TAG_QUEST_MAINWIN2,
			TAG_QUEST_MAINWIN3,
			TAG_QUEST_GODWIN,
			TAG_QUEST_FINDSHK,
			TAG_QUEST_FINDSHK2,
			TAG_QUEST_FINDSHK3,
			TAG_QUEST_GIANTOMEN,
			TAG_QUEST_GIANTS4,
			TAG_QUEST_GIANTS5,
			TAG_QUEST_GIANTSINV,
			TAG_QUEST_GIANTSWIN,
			TAG_QUEST_POGHLP1,
			TAG_QUEST_POGHLP2,
			TAG_QUEST_POGODNIK,
			TAG_QUEST_POGSEARCH,
			TAG_QUEST_SHADOWK,
			TAG_QUEST_HOROS3,
			TAG_QUEST_LADA3,
			TAG_QUEST_MOKOSH3,
			TAG_QUEST_MORENA3,
			TAG_QUEST_PERUN3,
			TAG_QUEST_SVAROG3,
			TAG_QUEST_VELES3,
			/// <summary>
			/// Value 140, the last index in rowNames and in Rows. Appending a new tag after it
			/// keeps every earlier value unchanged, as long as rowNames and the constructor gain
			/// their entries at the end too.
			/// </summary>
			TAG_QUEST_ZORYA3,
		}

		/// <summary>
		/// GetGenRow searches this array for a caller's name and reuses the index it finds directly
		/// on Rows. Each entry matches the rowIds member at the same position and the third cell of
		/// the row at that position. It does not always match the first cell, which for many rows
		/// is a DES_ key. A name added to Rows but not here can never be returned by GetGenRow.
		/// </summary>
		public string[] rowNames = new string[] {
			"TAG_FOOD",
			"TAG_FUEL",
			"TAG_BRANCH",
			"TAG_WOOD",
			"TAG_DARK_WOOD",
			"TAG_IRON",
			"TAG_MITHRILL",
			"TAG_LEATHER",
			"TAG_STRING",
			"TAG_SPIDERWEB",
			"TAG_AMBER",
			"TAG_BONE",
			"TAG_HERBS",
			"TAG_MEAT",
			"TAG_BIRD_MEAT",
			"TAG_GRAIN",
			"TAG_NUTS",
			"TAG_VEGETABLE",
			"TAG_MUSHROOM",
			"TAG_CHILD",
			"TAG_LAKE",
			"TAG_MOUNTAINS",
			"TAG_SNOW",
			"TAG_STRENGTH",
			"TAG_DEXTERITY",
			"TAG_INTELLIGENCE",
			"TAG_WILL",
			"TAG_SPEECH",
			"TAG_STEALTH",
			"TAG_TACTICS",
			"TAG_FOLKLORE",
			"TAG_MAGIC",
			"TAG_MEDIC",
			"TAG_ANIMAL_KINSHIP",
			"TAG_PERCEPTION",
			"TAG_ATTRACTIVENESS",
			"TAG_CRAFT",
			"TAG_GATHERING",
			"TAG_DAMAGE",
			"TAG_ARMOUR",
			"TAG_RANGED_DAMAGE",
			"TAG_DEFENSE",
			"TAG_HEALTH",
			"TAG_POISON",
			"TAG_LEECH",
			"TAG_WOUND",
			"TAG_CURSED_DARKNESS",
			"TAG_BLESS",
			"TAG_GENDER_FEMALE",
			"TAG_WARRIOR",
			"TAG_WARRIOR_ELITE",
			"TAG_DEAD_CHARACTER",
			"TAG_FISTS",
			"TAG_CLAWS",
			"TAG_BITE",
			"TAG_BLUNT_DMG",
			"TAG_POINT_DMG",
			"TAG_SLASHING_DMG",
			"TAG_MAGIC_DMG",
			"TAG_EQUIPMENT",
			"TAG_WEAPON",
			"TAG_RANGED_WEAPON",
			"TAG_SHIELD",
			"TAG_EQUIPMENT_ARMOUR",
			"TAG_TOOL",
			"TAG_JEWELLERY",
			"TAG_ARTIFACT",
			"TAG_AXE",
			"TAG_CLUB",
			"TAG_BUILDING",
			"TAG_BUILDING_PASTURE",
			"TAG_BUILDING_SMITHY",
			"TAG_CRAFTED_FOOD",
			"TAG_MULTIPLY",
			"TAG_GOOD_QUALITY",
			"TAG_BAD_QUALITY",
			"TAG_VISION",
			"TAG_ADD_FOOD",
			"TAG_ADD_HEALING",
			"TAG_ADD_RANDOM_RESOURCE",
			"TAG_CRAFTING_BUILDING",
			"TAG_DAMAGE_BUILDING",
			"TAG_DEFENSE_BUILDING",
			"TAG_MAGIC_BUILDING",
			"TAG_INTELLIGENCE_BUILDING",
			"TAG_ANIMAL_KINSHIP_BUILDING",
			"TAG_RANGED_DAMAGE_BUILDING",
			"TAG_BLESS_BUILDING",
			"TAG_CURSE_REMOVE_BUILDING",
			"TAG_INCREASE_GATHERING_RADIUS_1",
			"TAG_INCREASE_GATHERING_RADIUS_2",
			"TAG_SPAWN_CHILDREN",
			"TAG_SPAWN_BEAST",
			"TAG_SPAWN_DEMON",
			"TAG_SPAWN_DWARF",
			"TAG_SPAWN_ELVEN",
			"TAG_SPAWN_GOBLIN",
			"TAG_SPAWN_HUMAN",
			"TAG_SPAWN_ORC",
			"TAG_BOG_VELES",
			"TAG_BOG_SVAROG",
			"TAG_BOG_ZORYA",
			"TAG_BOG_HOROS",
			"TAG_BOG_MOKOSH",
			"TAG_BOG_MORENA",
			"TAG_BOG_LADA",
			"TAG_BOG_PERUN",
			"TAG_TURN_DAY",
			"TAG_TURN_NIGHT",
			"TAG_POPULATION_WIN",
			"TAG_QUEST_MAIN1",
			"TAG_QUEST_MAIN4",
			"TAG_QUEST_MAIN5",
			"TAG_QUEST_MAIN6",
			"TAG_QUEST_MAIN8",
			"TAG_QUEST_MAIN9",
			"TAG_QUEST_MAINWIN",
			"TAG_QUEST_MAINWIN2",
			"TAG_QUEST_MAINWIN3",
			"TAG_QUEST_GODWIN",
			"TAG_QUEST_FINDSHK",
			"TAG_QUEST_FINDSHK2",
			"TAG_QUEST_FINDSHK3",
			"TAG_QUEST_GIANTOMEN",
			"TAG_QUEST_GIANTS4",
			"TAG_QUEST_GIANTS5",
			"TAG_QUEST_GIANTSINV",
			"TAG_QUEST_GIANTSWIN",
			"TAG_QUEST_POGHLP1",
			"TAG_QUEST_POGHLP2",
			"TAG_QUEST_POGODNIK",
			"TAG_QUEST_POGSEARCH",
			"TAG_QUEST_SHADOWK",
			"TAG_QUEST_HOROS3",
			"TAG_QUEST_LADA3",
			"TAG_QUEST_MOKOSH3",
			"TAG_QUEST_MORENA3",
			"TAG_QUEST_PERUN3",
			"TAG_QUEST_SVAROG3",
			"TAG_QUEST_VELES3",
			"TAG_QUEST_ZORYA3",
		};

		/// <summary>
		/// The table itself, filled once by the constructor in rowIds order. It has no name-based
		/// index, so any lookup by tag name depends on rowNames for the position.
		/// </summary>
		public List<TagsRow> Rows = new List<TagsRow>();

		/// <summary>
		/// Holds the one table Instance hands out. It stays null until the first read of Instance.
		/// </summary>
		private static Tags instance;

		/// <summary>
		/// The constructor is private, so only code in this class, through Instance, can build the
		/// table. Each Add call passes 28 text cells in the column order given above. Booleans are
		/// written as "True" or "False", numbers as digit strings, and an empty string marks an
		/// unused cell. The Add calls run in the same order as rowIds and rowNames; that matching
		/// order is what GetGenRow relies on.
		/// </summary>
		private Tags()
		{
			// Index 0. Its cells are grouped as: 4 text cells, 11 flags ("True", "True", "False",
			// "False", "False", "True", "True", "False", "False", "False", "False" sets resource,
			// item, usecount and positive), requiresresearch 0, rarity 100, weight 0, eight empty
			// bonus lists, and terrainmovementcost 0 with gathermultipliyer 0.
			Rows.Add(new TagsRow("TAG_FOOD", "", "TAG_FOOD", "", "True", "True", "False", "False", "False", "True", "True", "False", "False", "False", "False", "0", "100", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_FUEL", "", "TAG_FUEL", "", "True", "True", "False", "False", "False", "True", "True", "False", "False", "False", "False", "0", "100", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// The parent cell names another tag from rowNames, so parents chain: TAG_BRANCH points
			// to TAG_FUEL. Further down, TAG_DARK_WOOD points to TAG_WOOD, which in turn points to
			// TAG_FUEL.
			Rows.Add(new TagsRow("TAG_BRANCH", "", "TAG_BRANCH", "TAG_FUEL", "True", "True", "False", "False", "False", "True", "True", "False", "False", "False", "False", "0", "100", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// The first row with a gathermultipliyer of 100. That value is shared by the
			// gatherable resource rows from here through TAG_MUSHROOM, while TAG_FOOD, TAG_FUEL
			// and TAG_BRANCH keep 0. The first bonus list holds 50xTAG_DAMAGE and the third holds
			// 50xTAG_DEFENSE. Each entry is a count, then x, then a tag name from rowNames.
			Rows.Add(new TagsRow("DES_WOOD", "DES_WOOD_DES", "TAG_WOOD", "TAG_FUEL", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "100", "1", "50xTAG_DAMAGE", "", "50xTAG_DEFENSE", "", "", "", "", "", "0", "100"));
			// Compared with TAG_WOOD, this row sets requiresresearch to 2 and lowers rarity from
			// 100 to 60. It doubles both bonuses from 50 to 100 hundredths, that is, from half a
			// unit to one.
			Rows.Add(new TagsRow("DES_DARK_WOOD", "DES_DARK_WOOD_DES", "TAG_DARK_WOOD", "TAG_WOOD", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "2", "60", "1", "100xTAG_DAMAGE", "", "100xTAG_DEFENSE", "", "", "", "", "", "0", "100"));
			// The eight bonus cells are positional, and empty ones keep their slot. Here the first
			// three lists hold damage, armour and defense, the fourth to sixth are empty, and the
			// seventh holds 100xTAG_CRAFT. Shifting a cell would attach its bonus to a different
			// list.
			Rows.Add(new TagsRow("DES_IRON", "DES_IRON_DES", "TAG_IRON", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "2", "90", "2", "100xTAG_DAMAGE", "100xTAG_ARMOUR", "100xTAG_DEFENSE", "", "", "", "100xTAG_CRAFT", "", "0", "100"));
			// Same bonus layout as TAG_IRON, with every count at 200 hundredths (two units)
			// instead of 100. It has requiresresearch 3, rarity 20 and weight 1.
			Rows.Add(new TagsRow("DES_MITHRILL", "DES_MITHRILL_DES", "TAG_MITHRILL", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "3", "20", "1", "200xTAG_DAMAGE", "200xTAG_ARMOUR", "200xTAG_DEFENSE", "", "", "", "200xTAG_CRAFT", "", "0", "100"));
			Rows.Add(new TagsRow("DES_LEATHER", "DES_LEATHER_DES", "TAG_LEATHER", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "100", "1", "", "50xTAG_ARMOUR", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_STRING", "DES_STRING_DES", "TAG_STRING", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "100", "0", "", "30xTAG_ARMOUR", "", "", "", "", "", "", "0", "100"));
			// The first cell DES_SPIDERSILK does not share a stem with the tag TAG_SPIDERWEB.
			// GetGenRow still finds this row only by "TAG_SPIDERWEB", because lookup goes through
			// rowNames.
			Rows.Add(new TagsRow("DES_SPIDERSILK", "DES_SPIDERSILK_DES", "TAG_SPIDERWEB", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "3", "20", "0", "", "100xTAG_ARMOUR", "", "", "", "", "", "", "0", "100"));
			// requiresresearch 2 and rarity 50, with no bonus lists, even though the resource and
			// visibletag flags are set as on the rows around it.
			Rows.Add(new TagsRow("DES_AMBER", "DES_AMBER_DES", "TAG_AMBER", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "2", "50", "0", "", "", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_BONE", "DES_BONE_DES", "TAG_BONE", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "100", "1", "", "", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_HERBS", "DES_HERBS_DES", "TAG_HERBS", "", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "80", "0", "", "", "", "", "", "", "", "", "0", "100"));
			// TAG_MEAT names TAG_FOOD as its parent. TAG_BIRD_MEAT, on the next row, names
			// TAG_MEAT, which gives a two-step chain back to TAG_FOOD; grain, nuts, vegetable and
			// mushroom point to TAG_FOOD directly.
			Rows.Add(new TagsRow("DES_MEAT", "DES_MEAT_DES", "TAG_MEAT", "TAG_FOOD", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "100", "1", "", "", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_BIRD_MEAT", "DES_BIRD_MEAT_DES", "TAG_BIRD_MEAT", "TAG_MEAT", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "90", "1", "", "", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_GRAIN", "DES_GRAIN_DES", "TAG_GRAIN", "TAG_FOOD", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "100", "1", "", "", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_NUTS", "DES_NUTS_DES", "TAG_NUTS", "TAG_FOOD", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "90", "1", "", "", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_VEGETABLE", "DES_VEGETABLE_DES", "TAG_VEGETABLE", "TAG_FOOD", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "100", "1", "", "", "", "", "", "", "", "", "0", "100"));
			Rows.Add(new TagsRow("DES_MUSHROOM", "DES_MUSHROOM_DES", "TAG_MUSHROOM", "TAG_FOOD", "True", "True", "False", "True", "False", "True", "True", "False", "True", "False", "False", "0", "90", "1", "", "", "", "", "", "", "", "", "0", "100"));
			// Unlike the resources around it, this row sets specialitem and leaves terrain and
			// countforlevel unset. Its gathermultipliyer is 0.
			Rows.Add(new TagsRow("DES_CHILD", "DES_CHILD_DES", "TAG_CHILD", "", "True", "True", "False", "False", "False", "True", "True", "False", "True", "True", "False", "0", "100", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// The terrain rows have no description cell, and all three numeric columns before the
			// bonus lists are 0.
			Rows.Add(new TagsRow("DES_LAKE", "", "TAG_LAKE", "", "False", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// terrainmovementcost is 2 here, against 1 for TAG_SNOW on the next row and 0 for
			// TAG_LAKE above.
			Rows.Add(new TagsRow("DES_MOUNTAIN", "", "TAG_MOUNTAINS", "", "False", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "2", "0"));
			Rows.Add(new TagsRow("DES_FULL_SNOW", "", "TAG_SNOW", "", "False", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "1", "0"));
			// First of the eighteen rows that share one pattern: item, character, usecount,
			// positive, countforlevel and visibletag flags, rarity 60, and every other number 0.
			Rows.Add(new TagsRow("DES_STRENGTH", "DES_STRENGTH_DES", "TAG_STRENGTH", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_DEXTERITY", "DES_DEXTERITY_DES", "TAG_DEXTERITY", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_INTELLIGENCE", "DES_INTELLIGENCE_DES", "TAG_INTELLIGENCE", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_WILL", "DES_WILL_DES", "TAG_WILL", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_SPEECH", "DES_SPEECH_DES", "TAG_SPEECH", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_STEALTH", "DES_STEALTH_DES", "TAG_STEALTH", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_TACTICS", "DES_TACTICS_DES", "TAG_TACTICS", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_FOLKLORE", "DES_FOLKLORE_DES", "TAG_FOLKLORE", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_MAGIC", "DES_MAGIC_DES", "TAG_MAGIC", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_MEDIC", "DES_MEDIC_DES", "TAG_MEDIC", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ANIMAL_KINSHIP", "DES_ANIMAL_KINSHIP_DES", "TAG_ANIMAL_KINSHIP", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_PERCEPTION", "DES_PERCEPTION_DES", "TAG_PERCEPTION", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACTIVENESS", "DES_ATTRACTIVENESS_DES", "TAG_ATTRACTIVENESS", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_CRAFT", "DES_CRAFT_DES", "TAG_CRAFT", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_GATHERING", "DES_GATHERING_DES", "TAG_GATHERING", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_DAMAGE", "DES_DAMAGE_DES", "TAG_DAMAGE", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ARMOUR", "DES_ARMOUR_DES", "TAG_ARMOUR", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_RANGED_DAMAGE", "DES_RANGED_DAMAGE_DES", "TAG_RANGED_DAMAGE", "", "False", "True", "True", "False", "False", "True", "True", "True", "True", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_SHIELDING", "DES_SHIELDING_DES", "TAG_DEFENSE", "", "False", "True", "True", "False", "False", "True", "True", "False", "True", "False", "False", "0", "40", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// Sets neither countforlevel nor visibletag, which sets it apart from the stat rows
			// that share its rarity of 60.
			Rows.Add(new TagsRow("DES_HEALTH", "DES_HEALTH_DES", "TAG_HEALTH", "", "False", "True", "True", "False", "False", "True", "True", "False", "False", "False", "False", "0", "60", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// TAG_POISON and TAG_LEECH, on the next row, have rarity 20 and leave countforlevel
			// unset. Otherwise they follow the stat-row flags.
			Rows.Add(new TagsRow("DES_POISON", "DES_POISON_DES", "TAG_POISON", "", "False", "True", "True", "False", "False", "True", "True", "False", "True", "False", "False", "0", "20", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_LEECH", "DES_LEECH_DES", "TAG_LEECH", "", "False", "True", "True", "False", "False", "True", "True", "False", "True", "False", "False", "0", "20", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// TAG_WOUND and TAG_CURSED_DARKNESS, on the next row, are character tags with usecount
			// and visibletag set but positive unset. They are the only character rows here without
			// positive.
			Rows.Add(new TagsRow("DES_WOUND", "DES_WOUND_DES", "TAG_WOUND", "", "False", "False", "True", "False", "False", "True", "False", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_CURSE_OF_THE_DARKNESS", "DES_CURSE_OF_THE_DARKNESS_DES", "TAG_CURSED_DARKNESS", "", "False", "False", "True", "False", "False", "True", "False", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// Character, usecount and positive are set, but not visibletag, so this tag carries no
			// description cell.
			Rows.Add(new TagsRow("TAG_BLESS", "", "TAG_BLESS", "", "False", "False", "True", "False", "False", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_GENDER_FEMALE", "", "TAG_GENDER_FEMALE", "", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_WARRIOR", "", "TAG_WARRIOR", "", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_WARRIOR_ELITE", "", "TAG_WARRIOR_ELITE", "", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_DEAD_CHARACTER", "", "TAG_DEAD_CHARACTER", "", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_FISTS", "", "TAG_FISTS", "", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_CLAWS", "", "TAG_CLAWS", "", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_BITE", "", "TAG_BITE", "", "False", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// The four damage-kind rows set item, character, positive and visibletag, but not
			// usecount, and all their numbers are 0.
			Rows.Add(new TagsRow("DES_BLUNT_DAMAGE", "DES_BLUNT_DAMAGE_DES", "TAG_BLUNT_DMG", "", "False", "True", "True", "False", "False", "False", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_PIERCING_DAMAGE", "DES_PIERCING_DAMAGE_DES", "TAG_POINT_DMG", "", "False", "True", "True", "False", "False", "False", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_SLASHING_DMG", "", "TAG_SLASHING_DMG", "", "False", "True", "True", "False", "False", "False", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_MAGIC_DMG", "", "TAG_MAGIC_DMG", "", "False", "True", "True", "False", "False", "False", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// Root of the equipment group. Only the item flag is set here and in the seven rows
			// below that name this tag as parent.
			Rows.Add(new TagsRow("TAG_EQUIPMENT", "", "TAG_EQUIPMENT", "", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_WEAPON", "", "TAG_WEAPON", "TAG_EQUIPMENT", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_RANGED_WEAPON", "", "TAG_RANGED_WEAPON", "TAG_EQUIPMENT", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_SHIELDS", "DES_SHIELDS_DES", "TAG_SHIELD", "TAG_EQUIPMENT", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_EQUIPMENT_ARMOUR", "", "TAG_EQUIPMENT_ARMOUR", "TAG_EQUIPMENT", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_CRAFT_TOOLS", "DES_CRAFT_TOOLS_DES", "TAG_TOOL", "TAG_EQUIPMENT", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_JEWELLERY", "DES_JEWELLERY_DES", "TAG_JEWELLERY", "TAG_EQUIPMENT", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ARTIFACTS", "DES_ARTIFACTS_DES", "TAG_ARTIFACT", "TAG_EQUIPMENT", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// TAG_AXE and TAG_CLUB set only the item flag like the equipment rows, but their
			// parent cell is empty.
			Rows.Add(new TagsRow("DES_AXE", "DES_AXE_DES", "TAG_AXE", "", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_CLUB", "DES_CLUB_DES", "TAG_CLUB", "", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// TAG_BUILDING, TAG_BUILDING_PASTURE and TAG_BUILDING_SMITHY set only item and have no
			// parent cell. The last two do not point to TAG_BUILDING.
			Rows.Add(new TagsRow("TAG_BUILDING", "", "TAG_BUILDING", "", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_PASTURE", "DES_PASTURE_DES", "TAG_BUILDING_PASTURE", "", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_SMITHY", "DES_SMITHY_DES", "TAG_BUILDING_SMITHY", "", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// An item-only tag whose parent is TAG_FOOD, so it sits under the same root as the
			// gathered food resources.
			Rows.Add(new TagsRow("TAG_CRAFTED_FOOD", "", "TAG_CRAFTED_FOOD", "TAG_FOOD", "False", "True", "False", "False", "False", "False", "False", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_MULTIPLY", "", "TAG_MULTIPLY", "", "False", "True", "False", "False", "False", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// Item, positive and visibletag are set. The TAG_BAD_QUALITY row below it differs only
			// in leaving positive unset.
			Rows.Add(new TagsRow("DES_GOOD_QUALITY", "DES_GOOD_QUALITY_DES", "TAG_GOOD_QUALITY", "", "False", "True", "False", "False", "False", "False", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_BAD_QUALITY", "DES_BAD_QUALITY_DES", "TAG_BAD_QUALITY", "", "False", "True", "False", "False", "False", "False", "False", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// From here through TAG_SPAWN_ORC, each row sets item, usecount, positive and
			// visibletag and has no numeric data. What each tag does is decided outside this
			// table.
			Rows.Add(new TagsRow("DES_VISION", "DES_VISION_DES", "TAG_VISION", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ADD_FOOD", "DES_ADD_FOOD_DES", "TAG_ADD_FOOD", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ADD_HEALING", "DES_ADD_HEALING_DES", "TAG_ADD_HEALING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ADD_RANDOM_RESOURCE", "DES_ADD_RANDOM_RESOURCE_DES", "TAG_ADD_RANDOM_RESOURCE", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_CRAFTING_BONUS", "DES_CRAFTING_BONUS_DES", "TAG_CRAFTING_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_DAMAGE_BONUS", "DES_DAMAGE_BONUS_DES", "TAG_DAMAGE_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_SHIELDING_BONUS", "DES_SHIELDING_BONUS_DES", "TAG_DEFENSE_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_MAGIC_BONUS", "DES_MAGIC_BONUS_DES", "TAG_MAGIC_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_INTELLIGENCE_BUILDING", "DES_INTELLIGENCE_BUILDING_DES", "TAG_INTELLIGENCE_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ANIMAL_KINSHIP_BUILDING", "DES_ANIMAL_KINSHIP_BUILDING_DES", "TAG_ANIMAL_KINSHIP_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_RANGED_DAMAGE_BUILDING", "DES_RANGED_DAMAGE_BUILDING_DES", "TAG_RANGED_DAMAGE_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_BLESS_BUILDING", "DES_BLESS_BUILDING_DES", "TAG_BLESS_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_CURSE_REMOVE_BUILDING", "DES_CURSE_REMOVE_BUILDING_DES", "TAG_CURSE_REMOVE_BUILDING", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// The two radius rows differ only in their tag and description keys; their flags and
			// numbers are identical.
			Rows.Add(new TagsRow("DES_ADD_RADIUS1", "DES_ADD_RADIUS1_DES", "TAG_INCREASE_GATHERING_RADIUS_1", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ADD_RADIUS2", "DES_ADD_RADIUS2_DES", "TAG_INCREASE_GATHERING_RADIUS_2", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_CHILDREN", "DES_ATTRACT_CHILDREN_DES", "TAG_SPAWN_CHILDREN", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_BEAST", "DES_ATTRACT_BEAST_DES", "TAG_SPAWN_BEAST", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_DEMON", "DES_ATTRACT_DEMON_DES", "TAG_SPAWN_DEMON", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_DWARF", "DES_ATTRACT_DWARF_DES", "TAG_SPAWN_DWARF", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_ELVEN", "DES_ATTRACT_ELVEN_DES", "TAG_SPAWN_ELVEN", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_GOBLIN", "DES_ATTRACT_GOBLIN_DES", "TAG_SPAWN_GOBLIN", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_HUMAN", "DES_ATTRACT_HUMAN_DES", "TAG_SPAWN_HUMAN", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ATTRACT_ORC", "DES_ATTRACT_ORC_DES", "TAG_SPAWN_ORC", "", "False", "True", "False", "False", "False", "True", "True", "False", "True", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// The eight TAG_BOG_ rows set only player and positive, each with a DES_ name and a
			// _DES description key.
			Rows.Add(new TagsRow("DES_VELES", "DES_VELES_DES", "TAG_BOG_VELES", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_SVAROG", "DES_SVAROG_DES", "TAG_BOG_SVAROG", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_ZORYA", "DES_ZORYA_DES", "TAG_BOG_ZORYA", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_HOROS", "DES_HOROS_DES", "TAG_BOG_HOROS", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_MOKOSH", "DES_MOKOSH_DES", "TAG_BOG_MOKOSH", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_MORENA", "DES_MORENA_DES", "TAG_BOG_MORENA", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_LADA", "DES_LADA_DES", "TAG_BOG_LADA", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("DES_PERUN", "DES_PERUN_DES", "TAG_BOG_PERUN", "", "False", "False", "False", "False", "True", "False", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// From here to the end, the rows set player, usecount and positive and keep the name
			// in the first cell with no description.
			Rows.Add(new TagsRow("TAG_TURN_DAY", "", "TAG_TURN_DAY", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_TURN_NIGHT", "", "TAG_TURN_NIGHT", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_POPULATION_WIN", "", "TAG_POPULATION_WIN", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAIN1", "", "TAG_QUEST_MAIN1", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAIN4", "", "TAG_QUEST_MAIN4", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAIN5", "", "TAG_QUEST_MAIN5", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAIN6", "", "TAG_QUEST_MAIN6", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAIN8", "", "TAG_QUEST_MAIN8", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAIN9", "", "TAG_QUEST_MAIN9", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAINWIN", "", "TAG_QUEST_MAINWIN", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAINWIN2", "", "TAG_QUEST_MAINWIN2", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MAINWIN3", "", "TAG_QUEST_MAINWIN3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_GODWIN", "", "TAG_QUEST_GODWIN", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_FINDSHK", "", "TAG_QUEST_FINDSHK", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_FINDSHK2", "", "TAG_QUEST_FINDSHK2", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_FINDSHK3", "", "TAG_QUEST_FINDSHK3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_GIANTOMEN", "", "TAG_QUEST_GIANTOMEN", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_GIANTS4", "", "TAG_QUEST_GIANTS4", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_GIANTS5", "", "TAG_QUEST_GIANTS5", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_GIANTSINV", "", "TAG_QUEST_GIANTSINV", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_GIANTSWIN", "", "TAG_QUEST_GIANTSWIN", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_POGHLP1", "", "TAG_QUEST_POGHLP1", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_POGHLP2", "", "TAG_QUEST_POGHLP2", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_POGODNIK", "", "TAG_QUEST_POGODNIK", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_POGSEARCH", "", "TAG_QUEST_POGSEARCH", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_SHADOWK", "", "TAG_QUEST_SHADOWK", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_HOROS3", "", "TAG_QUEST_HOROS3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_LADA3", "", "TAG_QUEST_LADA3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MOKOSH3", "", "TAG_QUEST_MOKOSH3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_MORENA3", "", "TAG_QUEST_MORENA3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_PERUN3", "", "TAG_QUEST_PERUN3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_SVAROG3", "", "TAG_QUEST_SVAROG3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			Rows.Add(new TagsRow("TAG_QUEST_VELES3", "", "TAG_QUEST_VELES3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
			// Index 140, the last row. A row added after it must also be appended to rowNames and
			// rowIds, or GetGenRow cannot reach it by name.
			Rows.Add(new TagsRow("TAG_QUEST_ZORYA3", "", "TAG_QUEST_ZORYA3", "", "False", "False", "False", "False", "True", "True", "True", "False", "False", "False", "False", "0", "0", "0", "", "", "", "", "", "", "", "", "0", "0"));
		}

		/// <summary>
		/// Lazy accessor for the shared table. The first read runs the constructor, and every later
		/// read returns the same object with its Rows list.
		/// </summary>
		public static Tags Instance
		{
			get
			{
				// A null field means no table has been built yet. Once it is set, nothing in this
				// class clears it.
				if (instance == null)
				{
					// Builds all 141 rows in one go. Callers pay that cost on the first access
					// rather than at type load.
					instance = new Tags();
				}
				// Returns the stored table, so callers share one Rows list and one rowNames array.
				return instance;
			}
		}

		/// <summary>
		/// Looks up a row by the exact tag name from rowNames and returns it as IGoogleFuRow, which
		/// TagsRow must implement for this return to compile. Example: "TAG_WOOD" gives index 3 and
		/// returns Rows[3]. "DES_WOOD" is not in rowNames, so it returns null even though it is
		/// that row's first cell.
		/// </summary>
		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// Array.IndexOf compares with string equality, so the match is case-sensitive and
			// exact: "tag_wood" gives -1. A null name also gives -1, because no entry in rowNames
			// is null. When a name appears more than once, the first position wins.
			int index = System.Array.IndexOf(rowNames, in_RowString);
			// IndexOf reports a missing name as -1. Checking for it here keeps the negative index
			// away from Rows.
			if (index < 0)
			{
				// An unknown name produces null rather than an exception, so callers must check
				// the result before using it.
				return null;
			}
			// Reuses the rowNames position as the Rows index. The result is correct only while
			// both lists hold the same tags in the same order and Rows has at least as many
			// entries as rowNames.
			return Rows[index];
		}
	}
}
