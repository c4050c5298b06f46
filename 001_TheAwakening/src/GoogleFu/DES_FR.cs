/*
 * Holds a fixed table of French game text keyed by identifiers, almost all prefixed DES_. rowNames
 * lists 1298 keys. The private constructor fills Rows with 1298 DES_FRRow objects, each built from
 * one string, in the same order. Only position links a key to its text: rowNames[i] and Rows[i]
 * belong together, so index 130 pairs DES_WOOD with "Bois". Field initializers create both
 * collections, and then the constructor body appends the rows. Inserting, removing or reordering
 * an entry in one list without the same change at the same index in the other shifts every later
 * pairing by one.
 */
namespace GoogleFu
{
	public sealed partial class DES_FR : IGoogleFuDB
	{
		/// <summary>
		/// The key column of the table, indexed from 0 to 1297. Entry i names the text built by the
		/// i-th Rows.Add in the constructor, so a key's array index is also its row index. The
		/// order is not alphabetical. It runs in themed blocks: combat card terms, gods, terrain,
		/// god tiers, endings, materials and attributes, item categories, items, creatures, groups,
		/// places, and a tail of later additions. Some blocks list every label before its _DES
		/// partners; others alternate label and _DES. The index of a _DES partner therefore depends
		/// on the block and has to be read from the array, not derived from the name. The array is
		/// public and writable, and this initializer gives each instance its own copy.
		/// </summary>
		public string[] rowNames = 
		{
			"DES_OFFENSE",
			"DES_DEFENSE",
			"DES_BOOST_OFFENSE",
			"DES_BOOST_OFFENSE_DES",
			"DES_BOOST_DEFENSE",
			"DES_BOOST_DEFENSE_DES",
			"DES_FIRST_ACTION",
			"DES_FIRST_ACTION_DES",
			"DES_COUNTER_OFFENSE",
			"DES_COUNTER_OFFENSE_DES",
			"DES_COUNTER_TACTIC",
			"DES_COUNTER_TACTIC_DES",
			"DES_CONFUSE",
			"DES_CONFUSE_DES",
			"DES_GET_CLOSER",
			"DES_GET_CLOSER_DES",
			"DES_VELES_DES",
			"DES_HOROS_DES",
			"DES_LADA_DES",
			"DES_SVAROG_DES",
			"DES_MORENA_DES",
			"DES_MOKOSH_DES",
			"DES_PERUN_DES",
			"DES_ZORYA_DES",
			"DES_VELES",
			"DES_SVAROG",
			"DES_ZORYA",
			"DES_HOROS",
			"DES_MOKOSH",
			"DES_MORENA",
			"DES_LADA",
			"DES_PERUN",
			"DES_COAST_HEAVY_SNOW",
			"DES_COAST_SNOW",
			"DES_COAST",
			"DES_COAST_DRY",
			"DES_LAKE_SNOW",
			"DES_LAKE",
			"DES_LAKE_DRY",
			"DES_PLAINS_HEAVY_SNOW",
			"DES_TUNDRA_HEAVY_SNOW",
			"DES_FULL_SNOW",
			"DES_PLAINS_SNOW",
			"DES_TUNDRA",
			"DES_GRASSLAND",
			"DES_FOREST",
			"DES_SWAMP",
			"DES_BARREN",
			"DES_PLAINS_DRY",
			"DES_STEPPE",
			"DES_WILTED_FOREST",
			"DES_BONEYARD",
			"DES_PLAINS_VERY_DRY",
			"DES_HILL_HEAVY_SNOW",
			"DES_HILL_SNOW",
			"DES_HILL",
			"DES_HILL_DRY",
			"DES_MOUNTAIN_HEAVY_SNOW",
			"DES_MOUNTAIN_SNOW",
			"DES_MOUNTAIN",
			"DES_MOUNTAIN_DRY",
			"DES_FULL_SNOW_FOREST",
			"DES_SNOW_FOREST",
			"DES_VERY_DRY_FOREST",
			"DES_STEPPE_SNOW",
			"DES_GRASSLAND_DRY",
			"DES_VELES_TIER1",
			"DES_VELES_TIER2",
			"DES_VELES_TIER3",
			"DES_VELES_TIER4",
			"DES_VELES_TIER5",
			"DES_VELES_UNLOCK",
			"DES_SVAROG_TIER1",
			"DES_SVAROG_TIER2",
			"DES_SVAROG_TIER3",
			"DES_SVAROG_TIER4",
			"DES_SVAROG_TIER5",
			"DES_SVAROG_UNLOCK",
			"DES_ZORYA_TIER1",
			"DES_ZORYA_TIER2",
			"DES_ZORYA_TIER3",
			"DES_ZORYA_TIER4",
			"DES_ZORYA_TIER5",
			"DES_ZORYA_UNLOCK",
			"DES_HOROS_TIER1",
			"DES_HOROS_TIER2",
			"DES_HOROS_TIER3",
			"DES_HOROS_TIER4",
			"DES_HOROS_TIER5",
			"DES_HOROS_UNLOCK",
			"DES_MOKOSH_TIER1",
			"DES_MOKOSH_TIER2",
			"DES_MOKOSH_TIER3",
			"DES_MOKOSH_TIER4",
			"DES_MOKOSH_TIER5",
			"DES_MOKOSH_UNLOCK",
			"DES_MORENA_TIER1",
			"DES_MORENA_TIER2",
			"DES_MORENA_TIER3",
			"DES_MORENA_TIER4",
			"DES_MORENA_TIER5",
			"DES_MORENA_UNLOCK",
			"DES_LADA_TIER1",
			"DES_LADA_TIER2",
			"DES_LADA_TIER3",
			"DES_LADA_TIER4",
			"DES_LADA_TIER5",
			"DES_LADA_UNLOCK",
			"DES_PERUN_TIER1",
			"DES_PERUN_TIER2",
			"DES_PERUN_TIER3",
			"DES_PERUN_TIER4",
			"DES_PERUN_TIER5",
			"DES_PERUN_UNLOCK",
			"DES_GOD_FAILED",
			"DES_GOD_WIN_NO_QUEST",
			"DES_GOD_MAIN_QUEST_WIN_A",
			"DES_GOD_MAIN_QUEST_WIN_B",
			"DES_GOD_MAIN_QUEST_WIN_C",
			"DES_GOD_QUEST_A",
			"DES_GOD_QUEST_B",
			"DES_GOD_QUEST_FAILED",
			"DES_VICTORY_NOT_ACHIEVED",
			"DES_LEARN_FROM_THE_PAST",
			"DES_GOD_FAILED_WITH_GOD_QUEST",
			"DES_VICTORY_POPULATION",
			"DES_GOD_QUEST_NOT_ACHIEVED",
			"DES_GOD_QUEST_FINISHED",
			"DES_VICTORY",
			"DES_VICTORY_CONDITIONS_MET",
			"DES_WOOD",
			"DES_ELVEN_WOOD",
			"DES_DARK_WOOD",
			"DES_DRYAD_WOOD",
			"DES_ANCIENT_WOOD",
			"DES_IRON",
			"DES_GOLD",
			"DES_STEEL",
			"DES_SILVER",
			"DES_MITHRILL",
			"DES_SANDSTONE",
			"DES_CLAY",
			"DES_QUARTZ",
			"DES_GRANITE",
			"DES_OBSIDIAN",
			"DES_MOONSTONE",
			"DES_AMBER",
			"DES_MALACHITE",
			"DES_TOPAZ",
			"DES_RUBY",
			"DES_DIAMOND",
			"DES_LEATHER",
			"DES_FUR_LEATHER",
			"DES_SCALED_LEATHER",
			"DES_DRAGON_LEATHER",
			"DES_BONE",
			"DES_MONSTER_BONE",
			"DES_ENCHANTED_BONE",
			"DES_DRAGON_BONE",
			"DES_MEAT",
			"DES_BIRD_MEAT",
			"DES_FISH",
			"DES_GRAIN",
			"DES_NUTS",
			"DES_VEGETABLE",
			"DES_FRUIT",
			"DES_EXOTIC_FRUIT",
			"DES_MUSHROOM",
			"DES_HERBS",
			"DES_SEAWEED",
			"DES_STRAW",
			"DES_CANE",
			"DES_WICKER",
			"DES_NIMBLEWOOD",
			"DES_STRING",
			"DES_VINE",
			"DES_SPIDERSILK",
			"DES_COAL",
			"DES_BLUNT_DAMAGE",
			"DES_PIERCING_DAMAGE",
			"DES_ARMOUR",
			"DES_ATTRACTIVENESS",
			"DES_DAMAGE",
			"DES_SHIELDING",
			"DES_DEXTERITY",
			"DES_HEALTH",
			"DES_WOUND",
			"DES_HERBALISM",
			"DES_INTELLIGENCE",
			"DES_LEECH",
			"DES_POISON",
			"DES_POISONED",
			"DES_HEAVILY_POISONED",
			"DES_DEADLY_POISONED",
			"DES_SICK",
			"DES_HEAVILY_SICK",
			"DES_DEADLY_SICK",
			"DES_RANGED_DAMAGE",
			"DES_SPEECH",
			"DES_STEALTH",
			"DES_STRENGTH",
			"DES_TACTICS",
			"DES_TRAPS",
			"DES_WILL",
			"DES_GATHERING",
			"DES_CRAFT",
			"DES_FOLKLORE",
			"DES_MAGIC",
			"DES_ANIMAL_KINSHIP",
			"DES_PERCEPTION",
			"DES_CURSE",
			"DES_CURSED",
			"DES_CURSE_OF_THE_DARKNESS",
			"DES_DEFORMING_CURSE",
			"DES_WEAKENING_CURSE",
			"DES_BLESS_OF_STRENGTH",
			"DES_BLESS_OF_HEALTH",
			"DES_BLESS_OF_DEXTERITY",
			"DES_BLESS_OF_SPEECH",
			"DES_BLESS_OF_MAGIC",
			"DES_BLESS_OF_ATTRACTIVENESS",
			"DES_BLESS_OF_INTELLIGENCE",
			"DES_BLESS_OF_WILL",
			"DES_CHILD",
			"DES_RED_RIBBON",
			"DES_ELDERBERRY",
			"DES_COSMIC_TREE_SHARD",
			"DES_POPPY_SEEDS",
			"DES_VISION",
			"DES_ADD_FOOD",
			"DES_ADD_VEGETABLE",
			"DES_ADD_RANDOM_RESOURCE",
			"DES_ADD_HEALING",
			"DES_ATTRACT_CHILDREN",
			"DES_ATTRACT_ELVEN",
			"DES_ATTRACT_GOBLIN",
			"DES_ATTRACT_DWARF",
			"DES_ATTRACT_ORC",
			"DES_ATTRACT_BEAST",
			"DES_ATTRACT_DEMON",
			"DES_ATTRACT_HUMAN",
			"DES_SHIELDING_BONUS",
			"DES_MAGIC_BONUS",
			"DES_DAMAGE_BONUS",
			"DES_CRAFTING_BONUS",
			"DES_FAST_REACTION",
			"DES_LIGHT_STEPS",
			"DES_CLEAR_MIND",
			"DES_CONCENTRATION",
			"DES_ADRENALINE_BOOST",
			"DES_BACKSTAB",
			"DES_FEINT",
			"DES_DIVINATION",
			"DES_STURDINESS",
			"DES_DISTRACTION",
			"DES_FIND_WEAKNESS",
			"DES_SIXTH_SENSE",
			"DES_WOOD_DES",
			"DES_ELVEN_WOOD_DES",
			"DES_DARK_WOOD_DES",
			"DES_DRYAD_WOOD_DES",
			"DES_ANCIENT_WOOD_DES",
			"DES_IRON_DES",
			"DES_GOLD_DES",
			"DES_STEEL_DES",
			"DES_SILVER_DES",
			"DES_MITHRILL_DES",
			"DES_SANDSTONE_DES",
			"DES_CLAY_DES",
			"DES_QUARTZ_DES",
			"DES_GRANITE_DES",
			"DES_OBSIDIAN_DES",
			"DES_MOONSTONE_DES",
			"DES_AMBER_DES",
			"DES_MALACHITE_DES",
			"DES_TOPAZ_DES",
			"DES_RUBY_DES",
			"DES_DIAMOND_DES",
			"DES_LEATHER_DES",
			"DES_FUR_LEATHER_DES",
			"DES_SCALED_LEATHER_DES",
			"DES_DRAGON_LEATHER_DES",
			"DES_BONE_DES",
			"DES_MONSTER_BONE_DES",
			"DES_ENCHANTED_BONE_DES",
			"DES_DRAGON_BONE_DES",
			"DES_MEAT_DES",
			"DES_BIRD_MEAT_DES",
			"DES_FISH_DES",
			"DES_GRAIN_DES",
			"DES_NUTS_DES",
			"DES_VEGETABLE_DES",
			"DES_FRUIT_DES",
			"DES_EXOTIC_FRUIT_DES",
			"DES_MUSHROOM_DES",
			"DES_HERBS_DES",
			"DES_SEAWEED_DES",
			"DES_STRAW_DES",
			"DES_CANE_DES",
			"DES_WICKER_DES",
			"DES_NIMBLEWOOD_DES",
			"DES_STRING_DES",
			"DES_VINE_DES",
			"DES_SPIDERSILK_DES",
			"DES_COAL_DES",
			"DES_BLUNT_DAMAGE_DES",
			"DES_PIERCING_DAMAGE_DES",
			"DES_ARMOUR_DES",
			"DES_ATTRACTIVENESS_DES",
			"DES_DAMAGE_DES",
			"DES_SHIELDING_DES",
			"DES_DEXTERITY_DES",
			"DES_HEALTH_DES",
			"DES_WOUND_DES",
			"DES_HERBALISM_DES",
			"DES_INTELLIGENCE_DES",
			"DES_LEECH_DES",
			"DES_MEDIC_DES",
			"DES_POISON_DES",
			"DES_POISONED_DES",
			"DES_HEAVILY_POISONED_DES",
			"DES_DEADLY_POISONED_DES",
			"DES_SICK_DES",
			"DES_HEAVILY_SICK_DES",
			"DES_DEADLY_SICK_DES",
			"DES_RANGED_DAMAGE_DES",
			"DES_SPEECH_DES",
			"DES_STEALTH_DES",
			"DES_STRENGTH_DES",
			"DES_TACTICS_DES",
			"DES_TRAPS_DES",
			"DES_WILL_DES",
			"DES_GATHERING_DES",
			"DES_CRAFT_DES",
			"DES_FOLKLORE_DES",
			"DES_MAGIC_DES",
			"DES_ANIMAL_KINSHIP_DES",
			"DES_PERCEPTION_DES",
			"DES_CURSE_DES",
			"DES_CURSED_DES",
			"DES_CURSE_OF_THE_DARKNESS_DES",
			"DES_DEFORMING_CURSE_DES",
			"DES_WEAKENING_CURSE_DES",
			"DES_BLESS_OF_STRENGTH_DES",
			"DES_BLESS_OF_HEALTH_DES",
			"DES_BLESS_OF_DEXTERITY_DES",
			"DES_BLESS_OF_SPEECH_DES",
			"DES_BLESS_OF_MAGIC_DES",
			"DES_BLESS_OF_ATTRACTIVENESS_DES",
			"DES_BLESS_OF_INTELLIGENCE_DES",
			"DES_BLESS_OF_WILL_DES",
			"DES_CHILD_DES",
			"DES_RED_RIBBON_DES",
			"DES_ELDERBERRY_DES",
			"DES_COSMIC_TREE_SHARD_DES",
			"DES_POPPY_SEEDS_DES",
			"DES_VISION_DES",
			"DES_ADD_FOOD_DES",
			"DES_ADD_VEGETABLE_DES",
			"DES_ADD_RANDOM_RESOURCE_DES",
			"DES_ADD_HEALING_DES",
			"DES_ATTRACT_CHILDREN_DES",
			"DES_ATTRACT_ELVEN_DES",
			"DES_ATTRACT_GOBLIN_DES",
			"DES_ATTRACT_DWARF_DES",
			"DES_ATTRACT_ORC_DES",
			"DES_ATTRACT_BEAST_DES",
			"DES_ATTRACT_DEMON_DES",
			"DES_ATTRACT_HUMAN_DES",
			"DES_SHIELDING_BONUS_DES",
			"DES_MAGIC_BONUS_DES",
			"DES_DAMAGE_BONUS_DES",
			"DES_CRAFTING_BONUS_DES",
			"DES_FAST_REACTION_DES",
			"DES_LIGHT_STEPS_DES",
			"DES_CLEAR_MIND_DES",
			"DES_CONCENTRATION_DES",
			"DES_ADRENALINE_BOOST_DES",
			"DES_BACKSTAB_DES",
			"DES_FEINT_DES",
			"DES_DIVINATION_DES",
			"DES_STURDINESS_DES",
			"DES_DISTRACTION_DES",
			"DES_FIND_WEAKNESS_DES",
			"DES_SIXTH_SENSE_DES",
			"DES_1H_SWORDS",
			"DES_2H_SWORDS",
			"DES_1H_AXES",
			"DES_2H_AXES",
			"DES_BOWS",
			"DES_CROSSBOWS",
			"DES_WAR_HAMMERS",
			"DES_PIKES",
			"DES_CLUBS",
			"DES_STAVES",
			"DES_SHIELDS",
			"DES_LIGHT_ARMOURS",
			"DES_MEDIUM_ARMOURS",
			"DES_HEAVY_ARMOURS",
			"DES_CLOTHES",
			"DES_COOKED_MEALS",
			"DES_ROASTED_MEALS",
			"DES_BAKED_MEALS",
			"DES_PALISADE",
			"DES_SMITHY",
			"DES_TOTEM",
			"DES_WATCHTOWER",
			"DES_PASTURE",
			"DES_WELL",
			"DES_BARRACKS",
			"DES_HERBALISTS_HUT",
			"DES_CABBAGE_FIELD",
			"DES_CRAFT_TOOLS",
			"DES_GATHERING_TOOLS",
			"DES_JEWELLERY",
			"DES_ARTIFACTS",
			"DES_1H_SWORDS_DES",
			"DES_2H_SWORDS_DES",
			"DES_1H_AXES_DES",
			"DES_2H_AXES_DES",
			"DES_BOWS_DES",
			"DES_CROSSBOWS_DES",
			"DES_WAR_HAMMERS_DES",
			"DES_PIKES_DES",
			"DES_CLUBS_DES",
			"DES_STAVES_DES",
			"DES_SHIELDS_DES",
			"DES_LIGHT_ARMOURS_DES",
			"DES_MEDIUM_ARMOURS_DES",
			"DES_HEAVY_ARMOURS_DES",
			"DES_CLOTHES_DES",
			"DES_COOKED_MEALS_DES",
			"DES_ROASTED_MEALS_DES",
			"DES_BAKED_MEALS_DES",
			"DES_PALISADE_DES",
			"DES_SMITHY_DES",
			"DES_TOTEM_DES",
			"DES_WATCHTOWER_DES",
			"DES_PASTURE_DES",
			"DES_WELL_DES",
			"DES_BARRACKS_DES",
			"DES_HERBALISTS_HUT_DES",
			"DES_CABBAGE_FIELD_DES",
			"DES_CRAFT_TOOLS_DES",
			"DES_GATHERING_TOOLS_DES",
			"DES_JEWELLERY_DES",
			"DES_ARTIFACTS_DES",
			"DES_SHORT_SWORD",
			"DES_SVAROGS_NEEDLE",
			"DES_SWORD",
			"DES_MONSTER_HUNTER",
			"DES_MITHRILLDUS",
			"DES_TRAINING_SWORD",
			"DES_DRAGONFLY_SONG",
			"DES_BLACK_SWORD",
			"DES_LIVING_SWORD",
			"DES_PRIMAL_WARD",
			"DES_AMETHYST_SWORD",
			"DES_GRAVE_DIGGER",
			"DES_WRATH_OF_MOKOSH",
			"DES_PERFECTUS",
			"DES_IVORY_SHORT_SWORD",
			"DES_MONSTER_SLAYER",
			"DES_KOSTEYS_STABBER",
			"DES_DRAGON_SLAYER",
			"DES_BLUNT_GREAT_SWORD",
			"DES_SVARRS_GRACE",
			"DES_GREAT_SWORD",
			"DES_MOONLIGHT_STING",
			"DES_GREAT_MITHRILLDUS",
			"DES_BIG_TRAINING_SWORD",
			"DES_WILLOWS_TEAR",
			"DES_SWORD_OF_DARKNESS",
			"DES_LESHYS_WRATH",
			"DES_BUGAYS_REVENGE",
			"DES_ARMOURED_ARM",
			"DES_GRAVE_LONG_SWORD",
			"DES_BIG_BLACK_SWORD",
			"DES_ZORYAS_BLADE",
			"DES_WRATH_OF_THE_DEAD",
			"DES_THE_BEAST_SLASHER",
			"DES_THE_BLESSED_BONEPICKER",
			"DES_CLAW_OF_VELES",
			"DES_HATCHET",
			"DES_ORNAMENTAL_AXE",
			"DES_AXE",
			"DES_WOLF_BANE",
			"DES_SKY_RIPPER",
			"DES_CITRINE_AXE",
			"DES_ROCK_BREAKER",
			"DES_BLACK_HATCHET",
			"DES_CRYSTAL_CUTTER",
			"DES_SHARP_HIP",
			"DES_MONSTER_MENACE",
			"DES_DEMON_HUNTER",
			"DES_DRAGON_CHOPPER",
			"DES_HEAVY_HATCHET",
			"DES_MIHRIMARE",
			"DES_WAR_AXE",
			"DES_THE_AXE_OF_HOROS",
			"DES_MOUNTAIN_CUTTER",
			"DES_SHARP_STONE_LEG",
			"DES_GARGOYLE_WING",
			"DES_LIGHT_EATER",
			"DES_SOUL_CATCHER",
			"DES_BONE_CRUSHER",
			"DES_HEAVY_MONSTER_CHOPPER",
			"DES_ETERNAL_DESTROYER",
			"DES_DRAGONS_BANE",
			"DES_CRUDE_BOW",
			"DES_SHORT_BOW",
			"DES_HUNTERS_BOW",
			"DES_WOODEN_BOW",
			"DES_HOLE_SINGER",
			"DES_BRAMBLEWOOD_BOW",
			"DES_SONG_OF_THE_FOREST",
			"DES_WHISPERING_BOW",
			"DES_LIGHT_CROSSBOW",
			"DES_RAPID_DANCER",
			"DES_DART_OF_DARKNESS",
			"DES_RUSALKAS_NAIL",
			"DES_WHISPERING_CROSSBOW",
			"DES_BATTLE_SLINGSHOT",
			"DES_SUN_SHOOTER",
			"DES_CROSSBOW",
			"DES_MOONSTING",
			"DES_PERUNS_ARROWBEARER",
			"DES_RITUAL_CROSSBOW",
			"DES_TOOTH_SHOT",
			"DES_HEART_SEEKER",
			"DES_DRAGON_SHOOTER",
			"DES_BIG_HAMMER",
			"DES_KINGS_WARHAMMER",
			"DES_WARHAMMER",
			"DES_STRIGA_SLASHER",
			"DES_FALLING_COMET",
			"DES_DOCTORS_MEDICUS",
			"DES_SILVEROAK_HAMMER",
			"DES_THORNY_WARHAMMER",
			"DES_LIVING_WARHAMMER",
			"DES_SPIRIT_HAMMER",
			"DES_STONE_WARHAMMER",
			"DES_ROCK_CRUSHER",
			"DES_GIANTS_TOY",
			"DES_SHINY_SKULLCRUSHER",
			"DES_BOAR_SPEAR",
			"DES_WILD_BRANCH",
			"DES_THORN",
			"DES_VILYS_FEATHER",
			"DES_LESHYS_HAIR",
			"DES_SHORT_PIKE",
			"DES_GOLD_THREAD",
			"DES_SPEAR",
			"DES_SILVER_NEEDLE",
			"DES_PERUNS_THUNDERBOLT",
			"DES_POINTY_END",
			"DES_NIMBLEWOOD_PIKE",
			"DES_CLUB",
			"DES_MORNING_STAR",
			"DES_BRAMBLEWOOD_CLUB",
			"DES_LIVING_CLUB",
			"DES_OLDWOOD_CLUB",
			"DES_TIBIA_CLUB",
			"DES_MONSTER_CRUSHER",
			"DES_BONE_BASHER",
			"DES_DRAGON_CRUSHER",
			"DES_SPIKE_CLUB",
			"DES_FLASHY_SCEPTER",
			"DES_MACE",
			"DES_BULAVA",
			"DES_ANCIENT_GURZ",
			"DES_SHORT_STAFF",
			"DES_WISE_MANS_ARM",
			"DES_BRAMBLEWOOD_STAFF",
			"DES_HARD_LIANA",
			"DES_ANCIENT_SNAKE",
			"DES_STUDDED_STAFF",
			"DES_GOLDEN_WAR_ROD",
			"DES_WAR_STAFF",
			"DES_BALANCED_WAR_STAFF",
			"DES_STORMCLOUD_STAFF",
			"DES_WOVEN_BRANCH",
			"DES_NIMBLE_BO",
			"DES_ROUND_SHIELD",
			"DES_DEW_DROP",
			"DES_PAVISE",
			"DES_FLOATING_SHIELD",
			"DES_LEAF_SHIELD",
			"DES_RIBCAGE",
			"DES_MONSTER_SHELL",
			"DES_SPECTRA_KITE",
			"DES_SCALE_SHIELD",
			"DES_BUCKLER",
			"DES_BOUCHE_SHIELD",
			"DES_SHIELD",
			"DES_DESTINY_SHIELD",
			"DES_SNOWY_PEAK",
			"DES_SMITHS_APRON",
			"DES_HEAVY_FUR_BRIGANDINE",
			"DES_SCALED_COAT",
			"DES_DRAGON_SCALE_ARMOUR",
			"DES_QUILTED_CLOTH",
			"DES_NATURES_SKIN",
			"DES_SILKY_VEST",
			"DES_LEATHER_JERKIN",
			"DES_FUR_JACKET",
			"DES_SCALED_ARMOUR",
			"DES_DRAGON_SHELL",
			"DES_BONE_SPIKE_ARMOUR",
			"DES_MONSTERBONE_SHELL",
			"DES_RUNIC_BONE_JACKET",
			"DES_DRACO_BONE_ARMOUR",
			"DES_HEAVY_ARMOUR",
			"DES_FULL_PLATE_ARMOUR",
			"DES_CHAINMAIL_ARMOUR",
			"DES_MONSTER_SEEKER_ARMOUR",
			"DES_LIVING_ABYSS_GUARD",
			"DES_LAMINAR_AMOUR",
			"DES_TREE_SPIRIT_BLESSING",
			"DES_SHADOW_ARMOUR",
			"DES_LIVE_LIANAS_SHELL",
			"DES_LEAF_ARMOUR",
			"DES_PLAIN_SHIRT",
			"DES_VINE_CARDIGAN",
			"DES_SILK_TUNIC",
			"DES_LEATHER_SHIRT",
			"DES_FUR_COAT",
			"DES_REPTILE_VEST",
			"DES_DRAGONHIDE_BLOUSE",
			"DES_MEAT_STEW",
			"DES_COOKED_BIRD",
			"DES_COOKED_FISH",
			"DES_BIGOS",
			"DES_MUSHROOM_SOUP",
			"DES_PIEROGI",
			"DES_MEAT_ROAST",
			"DES_SAUSAGES",
			"DES_MEAT_KEBABS",
			"DES_CHICKEN_PIE",
			"DES_BIRD_ROAST",
			"DES_BIRD_CASSEROLE",
			"DES_BIRD_SHASHLIK",
			"DES_FISH_PIE",
			"DES_ROASTED_FISH",
			"DES_FISH_CASSEROLE",
			"DES_GRILLED_FISH_AND_MUSHROOMS",
			"DES_BREAD",
			"DES_FRUIT_PIE",
			"DES_GRANARY_ROLL",
			"DES_MUESLI",
			"DES_SEAWEED_PIE",
			"DES_SEAWEED_FRUITCAKE",
			"DES_SEAWEED_COOKIES",
			"DES_METAL_RING",
			"DES_GOLD_SIGNET",
			"DES_GUARD_BRACELET",
			"DES_SILVER_BROOCHE",
			"DES_MOUNTAIN_HEART_AMULET",
			"DES_IVORY_BRACELET",
			"DES_SKULL_RING",
			"DES_ARCANE_NECKLACE",
			"DES_DRAGON_SIGNET",
			"DES_WOODEN_RING",
			"DES_LIVING_BROOCHE",
			"DES_DARK_PENDANT",
			"DES_TEAR_OF_THE_NYMPH",
			"DES_TREE_PRAYING_NECKLACE",
			"DES_SMALL_AMBER_CHARM",
			"DES_SYRINS_BRACELET",
			"DES_SUNDROP_EARRINGS",
			"DES_BLOOD_DROP",
			"DES_DIAMOND_RING",
			"DES_LUCKY_BUTTON",
			"DES_BOOK_OF_WISDOM",
			"DES_CREEPY_DOLL",
			"DES_REED_FLUTE",
			"DES_ROOT_OF_LIFE",
			"DES_AMBER_RUNESTONE",
			"DES_THRIFTY_TOOLBOX",
			"DES_YELLOW_LADYBUG",
			"DES_BLOOD_STONE",
			"DES_DIAMON_EYE",
			"DES_TALKING_BONES",
			"DES_HORN_OF_A_BEAST",
			"DES_BONE_POUCH",
			"DES_DRAGONSKIN_BELT",
			"DES_IRON_MASK",
			"DES_COINS_OF_CHANGE",
			"DES_GLOVE_OF_AN_ASSASSIN",
			"DES_SILVER_CHAIN",
			"DES_WATCHFUL_RAVEN",
			"DES_SHORT_SWORD_DES",
			"DES_SVAROGS_NEEDLE_DES",
			"DES_SWORD_DES",
			"DES_MONSTER_HUNTER_DES",
			"DES_MITHRILLDUS_DES",
			"DES_TRAINING_SWORD_DES",
			"DES_DRAGONFLY_SONG_DES",
			"DES_BLACK_SWORD_DES",
			"DES_LIVING_SWORD_DES",
			"DES_PRIMAL_WARD_DES",
			"DES_AMETHYST_SWORD_DES",
			"DES_GRAVE_DIGGER_DES",
			"DES_WRATH_OF_MOKOSH_DES",
			"DES_PERFECTUS_DES",
			"DES_IVORY_SHORT_SWORD_DES",
			"DES_MONSTER_SLAYER_DES",
			"DES_KOSTEYS_STABBER_DES",
			"DES_DRAGON_SLAYER_DES",
			"DES_BLUNT_GREAT_SWORD_DES",
			"DES_SVARRS_GRACE_DES",
			"DES_GREAT_SWORD_DES",
			"DES_MOONLIGHT_STING_DES",
			"DES_GREAT_MITHRILLDUS_DES",
			"DES_BIG_TRAINING_SWORD_DES",
			"DES_WILLOWS_TEAR_DES",
			"DES_SWORD_OF_DARKNESS_DES",
			"DES_LESHYS_WRATH_DES",
			"DES_BUGAYS_REVENGE_DES",
			"DES_ARMOURED_ARM_DES",
			"DES_GRAVE_LONG_SWORD_DES",
			"DES_BIG_BLACK_SWORD_DES",
			"DES_ZORYAS_BLADE_DES",
			"DES_WRATH_OF_THE_DEAD_DES",
			"DES_THE_BEAST_SLASHER_DES",
			"DES_THE_BLESSED_BONEPICKER_DES",
			"DES_CLAW_OF_VELES_DES",
			"DES_HATCHET_DES",
			"DES_ORNAMENTAL_AXE_DES",
			"DES_AXE_DES",
			"DES_WOLF_BANE_DES",
			"DES_SKY_RIPPER_DES",
			"DES_CITRINE_AXE_DES",
			"DES_ROCK_BREAKER_DES",
			"DES_BLACK_HATCHET_DES",
			"DES_CRYSTAL_CUTTER_DES",
			"DES_SHARP_HIP_DES",
			"DES_MONSTER_MENACE_DES",
			"DES_DEMON_HUNTER_DES",
			"DES_DRAGON_CHOPPER_DES",
			"DES_HEAVY_HATCHET_DES",
			"DES_MIHRIMARE_DES",
			"DES_WAR_AXE_DES",
			"DES_THE_AXE_OF_HOROS_DES",
			"DES_MOUNTAIN_CUTTER_DES",
			"DES_SHARP_STONE_LEG_DES",
			"DES_GARGOYLE_WING_DES",
			"DES_LIGHT_EATER_DES",
			"DES_SOUL_CATCHER_DES",
			"DES_BONE_CRUSHER_DES",
			"DES_HEAVY_MONSTER_CHOPPER_DES",
			"DES_ETERNAL_DESTROYER_DES",
			"DES_DRAGONS_BANE_DES",
			"DES_CRUDE_BOW_DES",
			"DES_SHORT_BOW_DES",
			"DES_HUNTERS_BOW_DES",
			"DES_WOODEN_BOW_DES",
			"DES_HOLE_SINGER_DES",
			"DES_BRAMBLEWOOD_BOW_DES",
			"DES_SONG_OF_THE_FOREST_DES",
			"DES_WHISPERING_BOW_DES",
			"DES_LIGHT_CROSSBOW_DES",
			"DES_RAPID_DANCER_DES",
			"DES_DART_OF_DARKNESS_DES",
			"DES_RUSALKAS_NAIL_DES",
			"DES_WHISPERING_CROSSBOW_DES",
			"DES_BATTLE_SLINGSHOT_DES",
			"DES_SUN_SHOOTER_DES",
			"DES_CROSSBOW_DES",
			"DES_MOONSTING_DES",
			"DES_PERUNS_ARROWBEARER_DES",
			"DES_RITUAL_CROSSBOW_DES",
			"DES_TOOTH_SHOT_DES",
			"DES_HEART_SEEKER_DES",
			"DES_DRAGON_SHOOTER_DES",
			"DES_BIG_HAMMER_DES",
			"DES_KINGS_WARHAMMER_DES",
			"DES_WARHAMMER_DES",
			"DES_STRIGA_SLASHER_DES",
			"DES_FALLING_COMET_DES",
			"DES_DOCTORS_MEDICUS_DES",
			"DES_SILVEROAK_HAMMER_DES",
			"DES_THORNY_WARHAMMER_DES",
			"DES_LIVING_WARHAMMER_DES",
			"DES_SPIRIT_HAMMER_DES",
			"DES_STONE_WARHAMMER_DES",
			"DES_ROCK_CRUSHER_DES",
			"DES_GIANTS_TOY_DES",
			"DES_SHINY_SKULLCRUSHER_DES",
			"DES_BOAR_SPEAR_DES",
			"DES_WILD_BRANCH_DES",
			"DES_THORN_DES",
			"DES_VILYS_FEATHER_DES",
			"DES_LESHYS_HAIR_DES",
			"DES_SHORT_PIKE_DES",
			"DES_GOLD_THREAD_DES",
			"DES_SPEAR_DES",
			"DES_SILVER_NEEDLE_DES",
			"DES_PERUNS_THUNDERBOLT_DES",
			"DES_POINTY_END_DES",
			"DES_NIMBLEWOOD_PIKE_DES",
			"DES_CLUB_DES",
			"DES_MORNING_STAR_DES",
			"DES_BRAMBLEWOOD_CLUB_DES",
			"DES_LIVING_CLUB_DES",
			"DES_OLDWOOD_CLUB_DES",
			"DES_TIBIA_CLUB_DES",
			"DES_MONSTER_CRUSHER_DES",
			"DES_BONE_BASHER_DES",
			"DES_DRAGON_CRUSHER_DES",
			"DES_SPIKE_CLUB_DES",
			"DES_FLASHY_SCEPTER_DES",
			"DES_MACE_DES",
			"DES_BULAVA_DES",
			"DES_ANCIENT_GURZ_DES",
			"DES_SHORT_STAFF_DES",
			"DES_WISE_MANS_ARM_DES",
			"DES_BRAMBLEWOOD_STAFF_DES",
			"DES_HARD_LIANA_DES",
			"DES_ANCIENT_SNAKE_DES",
			"DES_STUDDED_STAFF_DES",
			"DES_GOLDEN_WAR_ROD_DES",
			"DES_WAR_STAFF_DES",
			"DES_BALANCED_WAR_STAFF_DES",
			"DES_STORMCLOUD_STAFF_DES",
			"DES_WOVEN_BRANCH_DES",
			"DES_NIMBLE_BO_DES",
			"DES_ROUND_SHIELD_DES",
			"DES_DEW_DROP_DES",
			"DES_PAVISE_DES",
			"DES_FLOATING_SHIELD_DES",
			"DES_LEAF_SHIELD_DES",
			"DES_RIBCAGE_DES",
			"DES_MONSTER_SHELL_DES",
			"DES_SPECTRA_KITE_DES",
			"DES_SCALE_SHIELD_DES",
			"DES_BUCKLER_DES",
			"DES_BOUCHE_SHIELD_DES",
			"DES_SHIELD_DES",
			"DES_DESTINY_SHIELD_DES",
			"DES_SNOWY_PEAK_DES",
			"DES_SMITHS_APRON_DES",
			"DES_HEAVY_FUR_BRIGANDINE_DES",
			"DES_SCALED_COAT_DES",
			"DES_DRAGON_SCALE_ARMOUR_DES",
			"DES_QUILTED_CLOTH_DES",
			"DES_NATURES_SKIN_DES",
			"DES_SILKY_VEST_DES",
			"DES_LEATHER_JERKIN_DES",
			"DES_FUR_JACKET_DES",
			"DES_SCALED_ARMOUR_DES",
			"DES_DRAGON_SHELL_DES",
			"DES_BONE_SPIKE_ARMOUR_DES",
			"DES_MONSTERBONE_SHELL_DES",
			"DES_RUNIC_BONE_JACKET_DES",
			"DES_DRACO_BONE_ARMOUR_DES",
			"DES_HEAVY_ARMOUR_DES",
			"DES_FULL_PLATE_ARMOUR_DES",
			"DES_CHAINMAIL_ARMOUR_DES",
			"DES_MONSTER_SEEKER_ARMOUR_DES",
			"DES_LIVING_ABYSS_GUARD_DES",
			"DES_LAMINAR_AMOUR_DES",
			"DES_TREE_SPIRIT_BLESSING_DES",
			"DES_SHADOW_ARMOUR_DES",
			"DES_LIVE_LIANAS_SHELL_DES",
			"DES_LEAF_ARMOUR_DES",
			"DES_PLAIN_SHIRT_DES",
			"DES_VINE_CARDIGAN_DES",
			"DES_SILK_TUNIC_DES",
			"DES_LEATHER_SHIRT_DES",
			"DES_FUR_COAT_DES",
			"DES_REPTILE_VEST_DES",
			"DES_DRAGONHIDE_BLOUSE_DES",
			"DES_MEAT_STEW_DES",
			"DES_COOKED_BIRD_DES",
			"DES_COOKED_FISH_DES",
			"DES_BIGOS_DES",
			"DES_MUSHROOM_SOUP_DES",
			"DES_PIEROGI_DES",
			"DES_MEAT_ROAST_DES",
			"DES_SAUSAGES_DES",
			"DES_MEAT_KEBABS_DES",
			"DES_CHICKEN_PIE_DES",
			"DES_BIRD_ROAST_DES",
			"DES_BIRD_CASSEROLE_DES",
			"DES_BIRD_SHASHLIK_DES",
			"DES_FISH_PIE_DES",
			"DES_ROASTED_FISH_DES",
			"DES_FISH_CASSEROLE_DES",
			"DES_GRILLED_FISH_AND_MUSHROOMS_DES",
			"DES_BREAD_DES",
			"DES_FRUIT_PIE_DES",
			"DES_GRANARY_ROLL_DES",
			"DES_MUESLI_DES",
			"DES_SEAWEED_PIE_DES",
			"DES_SEAWEED_FRUITCAKE_DES",
			"DES_SEAWEED_COOKIES_DES",
			"DES_METAL_RING_DES",
			"DES_GOLD_SIGNET_DES",
			"DES_GUARD_BRACELET_DES",
			"DES_SILVER_BROOCHE_DES",
			"DES_MOUNTAIN_HEART_AMULET_DES",
			"DES_IVORY_BRACELET_DES",
			"DES_SKULL_RING_DES",
			"DES_ARCANE_NECKLACE_DES",
			"DES_DRAGON_SIGNET_DES",
			"DES_WOODEN_RING_DES",
			"DES_LIVING_BROOCHE_DES",
			"DES_DARK_PENDANT_DES",
			"DES_TEAR_OF_THE_NYMPH_DES",
			"DES_TREE_PRAYING_NECKLACE_DES",
			"DES_SMALL_AMBER_CHARM_DES",
			"DES_SYRINS_BRACELET_DES",
			"DES_SUNDROP_EARRINGS_DES",
			"DES_BLOOD_DROP_DES",
			"DES_DIAMOND_RING_DES",
			"DES_LUCKY_BUTTON_DES",
			"DES_BOOK_OF_WISDOM_DES",
			"DES_CREEPY_DOLL_DES",
			"DES_REED_FLUTE_DES",
			"DES_ROOT_OF_LIFE_DES",
			"DES_AMBER_RUNESTONE_DES",
			"DES_THRIFTY_TOOLBOX_DES",
			"DES_YELLOW_LADYBUG_DES",
			"DES_BLOOD_STONE_DES",
			"DES_DIAMON_EYE_DES",
			"DES_TALKING_BONES_DES",
			"DES_HORN_OF_A_BEAST_DES",
			"DES_BONE_POUCH_DES",
			"DES_DRAGONSKIN_BELT_DES",
			"DES_IRON_MASK_DES",
			"DES_COINS_OF_CHANGE_DES",
			"DES_GLOVE_OF_AN_ASSASSIN_DES",
			"DES_SILVER_CHAIN_DES",
			"DES_WATCHFUL_RAVEN_DES",
			"DES_MALICIOUS_SPIDER",
			"DES_SPIDER_QUEEN",
			"DES_HULKING_RAT",
			"DES_CRAZED_BEE",
			"DES_WOLF",
			"DES_STARVING_WOLF",
			"DES_ALPHA_WOLF",
			"DES_BEAR",
			"DES_RABID_BEAR",
			"DES_WILD_BOAR",
			"DES_GIANT_WILD_BOAR",
			"DES_DEFORMED_BAT",
			"DES_RAVENOUS_CROW",
			"DES_GIANT_CROW",
			"DES_ZMEYS_MINION",
			"DES_ZMEYS_OLD_MINION",
			"DES_GOBLIN_WARRIOR",
			"DES_GOBLIN_BOSS",
			"DES_GOBLIN_SHAMAN",
			"DES_GOBLIN_BOAR_RIDER",
			"DES_GOBLIN_SKIRMISHER",
			"DES_GOBLIN_BEAST_MASTER",
			"DES_HUNTER",
			"DES_MEDIC",
			"DES_WARRIOR",
			"DES_GATHERER",
			"DES_CRAFTSMAN",
			"DES_BANDIT_FIGHTER",
			"DES_BANDIT_SHOOTER",
			"DES_BANDIT_CAPTAIN",
			"DES_SCAVENGER",
			"DES_WITCH",
			"DES_SAGE",
			"DES_ROCK_TROLL",
			"DES_SWAMP_TROLL",
			"DES_ROCKER",
			"DES_ELVEN_WANDERER",
			"DES_ELVEN_MAGE",
			"DES_FOREST_ELF",
			"DES_FOREST_ELF_DRUID",
			"DES_DWARF_SMITH",
			"DES_DWARF_WARRIOR",
			"DES_DWARF_BANDIT",
			"DES_ORC_FIGHTER",
			"DES_ORC_WORKER",
			"DES_ORC_MATRIARCH",
			"DES_ORC_WITCH",
			"DES_SKELETON",
			"DES_UNLIVING_CORPSE",
			"DES_VIESCY",
			"DES_STRIGA",
			"DES_STRIGA_MASTER",
			"DES_STRIGA_MISTRESS",
			"DES_WRAITH",
			"DES_FORLORN_WRAITH",
			"DES_CHILD_WRAITH",
			"DES_BABA_YAGA",
			"DES_KOSTEY",
			"DES_SKSHACK",
			"DES_HOHLICK",
			"DES_RUSALKA",
			"DES_VODNIK",
			"DES_TOPIELEC",
			"DES_TOPIEC",
			"DES_UTOPIEC",
			"DES_GHOST",
			"DES_POLUDNICA",
			"DES_PINECONNETES",
			"DES_BUGAY",
			"DES_LESHY",
			"DES_LIHO",
			"DES_DOLA",
			"DES_VILY",
			"DES_SWAMPER",
			"DES_WEREWOLF",
			"DES_KARAKANDZA",
			"DES_HALA",
			"DES_SYRIN",
			"DES_ALKONOST",
			"DES_SPOR",
			"DES_RAROG",
			"DES_NAVKA",
			"DES_CMUCH",
			"DES_BIES",
			"DES_MAMUNA",
			"DES_SVAROZEK_MINION",
			"DES_SVAROZEK",
			"DES_ZMEY",
			"DES_DRAGON",
			"DES_TREASURER",
			"DES_STARLIGHT",
			"DES_AVATAR_GUARDIAN",
			"DES_EVENING_STAR",
			"DES_SIMARGL",
			"DES_WARPED_SNAKE",
			"DES_NIGHTSTALKER",
			"DES_ENCHANTED_SKELETON",
			"DES_ENCHANTED_UNLIVING",
			"DES_UNLIVING_LORD",
			"DES_BROKEN_SKELETON",
			"DES_TROLL_ABOMINATION",
			"DES_ENCHANTED_SKELETON_ARCHER",
			"DES_BROKEN_SKELETON_ARCHER",
			"DES_BLOOD_SPIDER",
			"DES_DRAGON_SPIDER",
			"DES_BLOOD_BEE",
			"DES_QUEEN_BEE",
			"DES_UNLIVING_BEE",
			"DES_ROYAL_CROW",
			"DES_TOUGH_BAT",
			"DES_STRIGA_BAT",
			"DES_FAT_RAT",
			"DES_GOBLIN_HORDE",
			"DES_SOME_GOBLINS",
			"DES_GOBLIN_SCOUTING_PARTY",
			"DES_GOBLIN_ARMY",
			"DES_FEW_MALICIOUS_SPIDERS",
			"DES_MALICIOUS_SPIDER_PACK",
			"DES_SPIDER_SWARM",
			"DES_A_FEW_CRAZED_BEES",
			"DES_SMALL_BEE_HIVE",
			"DES_CRAZED_BEE_SWARM",
			"DES_RAVENOUS_CROWS",
			"DES_RAVENOUS_CROW_PACK",
			"DES_SWARM_OF_CROWS",
			"DES_HULKING_RATS",
			"DES_HULKING_RAT_PACK",
			"DES_RAT_SWARM",
			"DES_ROAMING_BATS",
			"DES_PACK_OF_BATS",
			"DES_BAT_SWARM",
			"DES_WOLVES",
			"DES_WOLF_PACK",
			"DES_WOLF_ALPHA_PACK",
			"DES_BOARS",
			"DES_BOAR_PACK",
			"DES_LARGE_BOAR_PACK",
			"DES_STRIGAS",
			"DES_BEARS",
			"DES_BEAR_PACK",
			"DES_LARGE_BEAR_PACK",
			"DES_SKELETONS",
			"DES_SKELETON_PACK",
			"DES_SKELETON_SWAM",
			"DES_ORC_WORKERS",
			"DES_ORC_COMMANDO",
			"DES_ORC_HORDE",
			"DES_ELVEN_MAGES",
			"DES_WOOD_ELVES",
			"DES_WOOD_ELF_GUARDIANS",
			"DES_DWARF_BANDITS",
			"DES_DWARF_WARRIORS",
			"DES_DWARF_SMITH_SQUADRON",
			"DES_FOREST_ELVEN_DRUIDS",
			"DES_LONE_ELVEN_MAGE",
			"DES_SWAMP_TROLLS",
			"DES_SWAMP_TROLL_PACK",
			"DES_SWAMP_TROLL_TRIBE",
			"DES_ROCK_TROLLS",
			"DES_ROCK_TROLL_PACK",
			"DES_ROCK_TROLL_FAMILY",
			"DES_SMALL_PACK_OF_WOLVES",
			"DES_PACK_OF_WOLVES",
			"DES_CRAZED_BEES_HIVE",
			"DES_PACK_OF_BOARS",
			"DES_RABID_BEARS",
			"DES_WILD_BOARS",
			"DES_BANDITS",
			"DES_UBER_BABA_YAGA",
			"DES_BABA_YAGA_APPRENTICE",
			"DES_SCAVENGERS",
			"DES_STRIGAS_PACK",
			"DES_LADY_STRIGA",
			"DES_STRIGA_HORDE",
			"DES_RUSALKAS",
			"DES_ANGRY_FOREST",
			"DES_WRAITHS",
			"DES_WRAITH_CHILDREN",
			"DES_HANGEDMAN_GHOSTS",
			"DES_STRONG_LESHY",
			"DES_NOMADS",
			"DES_YOUNG_PACK_OF_WEREWOLVES",
			"DES_PACK_OF_WEREWOLVES",
			"DES_NECROMANCER",
			"DES_PACK_OF_SKELETONS",
			"DES_UNLIVING_CORPSES",
			"DES_VODNIK_AND_RUSALKA",
			"DES_ICY_PRINCESS",
			"DES_REFUGEES",
			"DES_SLAVERS",
			"DES_OLD_LESHY",
			"DES_SOME_WARPED_SNAKES",
			"DES_WARPED_SNAKES_PACK",
			"DES_WARPED_SNAKES_SWARM",
			"DES_BEASTS",
			"DES_UNLIVING",
			"DES_UNLIVING_ABOMINATIONS",
			"DES_ABOMINABLE_ARMY",
			"DES_BEE_QUEENS_ARMY",
			"DES_HUNTING_BATS",
			"DES_DRAGON_LORDS",
			"DES_FIRE_DEMONS",
			"DES_ZMEYS_SPAWN",
			"DES_MAMUNAS",
			"DES_SPORS",
			"DES_FLAMING_DEMONS",
			"DES_GOBLIN_VILLAGE",
			"DES_WOLF_LAIR",
			"DES_SPIDER_NEST",
			"DES_BEAR_LAIR",
			"DES_UNDEAD_RUINS",
			"DES_EASY_RUINS",
			"DES_SUSPICIOUS_TOWER",
			"DES_GRAVEYARD",
			"DES_BANDIT_CAMP",
			"DES_SUSPICIOUS_HOUSE",
			"DES_PLACE_OF_INTEREST",
			"DES_CITY_RUINS",
			"DES_TOWER",
			"DES_HOUSE",
			"DES_SMALL_HIVE",
			"DES_HIVE",
			"DES_SMALL_RAT_LAIR",
			"DES_RAT_LAIR",
			"DES_SKELETON_TOMB",
			"DES_UNDEAD_ARMY_LAIR",
			"DES_GROVE",
			"DES_DEAD_GROVE",
			"DES_ELF",
			"DES_SNAKES_NEST",
			"DES_GOBLINS_ARMY",
			"DES_BATS_NEST",
			"DES_NEST_TOWER",
			"DES_WEREWOLF_LAIR",
			"DES_DRUID_LAIR",
			"DES_ANCIENT_HIVE",
			"DES_ANCIENT_TOMB",
			"DES_RAIDERS_LAIR",
			"DES_TROLL_LAIR",
			"DES_DRAGON_LAIR",
			"DES_ABOMINATION_ARMY_LAIR",
			"DES_HUNGRY_UNLIVING",
			"DES_JERKY",
			"DES_JERKY_DES",
			"DES_PULPETY",
			"DES_PULPETY_DES",
			"DES_RABBIT_STEW",
			"DES_RABBIT_STEW_DES",
			"DES_DUCK_SAUCE",
			"DES_DUCK_SAUCE_DES",
			"DES_COOKED_GREENS",
			"DES_COOKED_GREENS_DES",
			"DES_LECZO",
			"DES_LECZO_DES",
			"DES_FISH_GULASH",
			"DES_FISH_GULASH_DES",
			"DES_FISH_TARTARE",
			"DES_FISH_TARTARE_DES",
			"DES_FISH_SALAD",
			"DES_FISH_SALAD_DES",
			"DES_RAT_WITCH",
			"DES_VIELKOLUD",
			"DES_PLANETNIK",
			"DES_UNLIVING_GIANT",
			"DES_WILDWIVES",
			"DES_GIANT_OF_DARKNESS",
			"DES_SHADOW_CREATURE",
			"DES_LESSER_SHADOW_CREATURE",
			"DES_WIND_ELEMENTAL",
			"DES_SHADOW_KING",
			"DES_WEATHERER",
			"DES_GIANT_DARKNESS_HORDE",
			"DES_GIANT_DARKNESS_PACK",
			"DES_GIANT_PACK",
			"DES_GIANT_UNDEADS",
			"DES_GIANT_VIELKOLUD_PACK",
			"DES_WILDWIVES_ROCKERS",
			"DES_VIELKOLUD_CROWS",
			"DES_SHADOW_KING_PARTY",
			"DES_PLANETNIK_HORDE",
			"DES_ELF_VILLAGE",
			"SET_ORC_VILLAGE",
			"SET_UNIVERSITY",
			"DES_GAETH",
			"DES_GAETH_FEW",
			"DES_INVENTOR",
			"DES_SCHOLAR",
			"DES_MEETING_HALL",
			"DES_MANGER",
			"DES_BLESSED_TREE",
			"DES_ARCHERY_RANGE",
			"DES_MEETING_HALL_DES",
			"DES_MANGER_DES",
			"DES_BLESSED_TREE_DES",
			"DES_ARCHERY_RANGE_DES",
			"DES_WEAK_GIANT_UNDEADS",
			"DES_WILL_BUILDING",
			"DES_SPEECH_BUILDING",
			"DES_INTELLIGENCE_BUILDING",
			"DES_ANIMAL_KINSHIP_BUILDING",
			"DES_BLESS_BUILDING",
			"DES_CURSE_REMOVE_BUILDING",
			"DES_RANGED_DAMAGE_BUILDING",
			"DES_WILL_BUILDING_DES",
			"DES_SPEECH_BUILDING_DES",
			"DES_INTELLIGENCE_BUILDING_DES",
			"DES_ANIMAL_KINSHIP_BUILDING_DES",
			"DES_BLESS_BUILDING_DES",
			"DES_CURSE_REMOVE_BUILDING_DES",
			"DES_RANGED_DAMAGE_BUILDING_DES",
			"DES_GIANTS_CAVE",
			"DES_GIANT_QUEST_FAILED",
			"DES_GIANT_QUEST_SUCCEED",
			"DES_CMOK",
			"DES_RATUNLIVING",
			"DES_SPIDERUNLIVING",
			"DES_CMOK_PACK",
			"DES_CMOK_HORD",
			"DES_RATUNLIVING_PACK",
			"DES_SPIDERUNLIVING_PACK",
			"DES_UNLIVING_SWARM",
			"DES_DEAD_SWARM",
			"DES_GOLDMINE",
			"DES_MITHRILL_MINE",
			"DES_PLACE_TO_SEE",
			"DES_HANGEDMAN",
			"DES_DIVINE_QUEST",
			"DES_ELVEN_CITY",
			"DES_COSMIC_TREE",
			"DES_THEODORS_TUTORIAL",
			"DES_DZIODY",
			"DES_VAVEL_DRAGON",
			"DES_BEAST_LAIR",
			"DES_KUPALA_NIGHT",
			"DES_DYING_LESHYS_WISH",
			"DES_ZOLTIS",
			"DES_KINGS_QUEST",
			"DES_GIANTS_RETURN",
			"DES_LOOKING_FOR_THE_WEATHERER",
			"DES_CHILD_OF_THE_WIND",
			"DES_CHILD_SACRIFICE",
			"DES_SCHOLARS_VILLAGE",
			"DES_GOOD_QUALITY",
			"DES_GOOD_QUALITY_DES",
			"DES_BAD_QUALITY",
			"DES_BAD_QUALITY_DES",
			"DES_ADD_RADIUS1",
			"DES_ADD_RADIUS2",
			"DES_ADD_RADIUS1_DES",
			"DES_ADD_RADIUS2_DES",
			"DES_BLESSED_PASSAGES",
			"DES_BLESSED_PASSAGES_DES",
			"DES_DWARF_CULTIST",
			"DES_BEARDED_DWARF_WARRIOR",
			"DES_BOUND_SPIRIT",
			"DES_WILBOR",
			"DES_WILBERT",
			"DES_BEARDED_CLAN",
			"DES_DWARF_CULTIST_LEADER",
			"DES_HOLY_HOG_HUNT",
			"DES_GOBLIN_SHAMAN_KASHIR",
			"DES_RUNESMITH",
			"DES_BEAR_ARMOURED"
		};

		/// <summary>
		/// The text column of the table, created empty by its field initializer. C# runs field
		/// initializers before the constructor body, so the list exists and has Count 0 when the
		/// first Add runs. That makes the first Add land at index 0, matching rowNames[0]. The list
		/// is public and mutable, so any later Insert or RemoveAt here, or a new entry in rowNames
		/// without a matching Add, breaks the index pairing for every entry after that point.
		/// </summary>
		public System.Collections.Generic.List<DES_FRRow> Rows = new System.Collections.Generic.List<DES_FRRow>();
		
		/// <summary>
		/// Private, so only code inside DES_FR can create an instance. The body is nothing but 1298
		/// Add calls in a row, and their order is the whole contract: the n-th call fills Rows[n],
		/// which pairs with rowNames[n]. Nothing branches or reads input, so every instance ends up
		/// with the same rows in the same order. To add an entry, append a key to the end of
		/// rowNames and an Add after the last one here. Appending at both ends keeps every existing
		/// index unchanged.
		/// </summary>
		private DES_FR()
		{
			// Index 0, paired with DES_OFFENSE, the first key in rowNames. This block runs through
			// index 15 and holds combat card terms. Indices 0 and 1 are plain labels with no _DES
			// partner in rowNames.
			Rows.Add(new DES_FRRow("Offensive"));
			// Index 1, paired with DES_DEFENSE. Like index 0, it has no _DES key anywhere in
			// rowNames.
			Rows.Add(new DES_FRRow("Défense"));
			// Index 2, DES_BOOST_OFFENSE. From here to index 15 each label sits at an even index
			// and its _DES explanation follows at the next odd index: 2 and 3, 4 and 5, up to 14
			// and 15.
			Rows.Add(new DES_FRRow("Soutien Allié"));
			// Index 3, DES_BOOST_OFFENSE_DES. The <b> and </b> tags are ordinary characters inside
			// the C# string literal; this line passes them to the row unchanged, and nothing here
			// interprets them.
			Rows.Add(new DES_FRRow("Augmente la valeur de l'Offensive de votre dernière carte dans <b>File d'attente Initiative</b> dans le niveau Soutien Allié. Cet effet dure jusqu'à la fin du round en cours."));
			// Index 4, DES_BOOST_DEFENSE; its explanation follows at index 5.
			Rows.Add(new DES_FRRow("Protection Allié"));
			// Index 5, DES_BOOST_DEFENSE_DES. This text carries the same bold-tagged phrase as
			// index 3, so rewording that phrase means editing both strings.
			Rows.Add(new DES_FRRow("Ajoute un bonus de protection à votre dernière carte dans <b>File d'attente Initiative</b> égal à celui du niveau de Protection Allié. Cet effet dure jusqu'à la fin du round en cours."));
			// Index 6, DES_FIRST_ACTION. This label's text is also the phrase wrapped in bold tags
			// inside its own explanation on the next line.
			Rows.Add(new DES_FRRow("Première Action"));
			// Index 7, DES_FIRST_ACTION_DES. It uses <b> twice, around two different phrases, and
			// each tag is closed before the next opens.
			Rows.Add(new DES_FRRow("Carte alliée avec l'initiative la plus basse, qui a le niveau inférieur ou égal à <b>Première Action</b>, déplacée au début de la <b>File d'attente Initiative</b>"));
			// Index 8, DES_COUNTER_OFFENSE; its explanation is at index 9.
			Rows.Add(new DES_FRRow("Contre Offensive"));
			// Index 9, DES_COUNTER_OFFENSE_DES. Its wording mirrors index 11 sentence for
			// sentence, with only the hand type and label name swapped.
			Rows.Add(new DES_FRRow("Défausse d'une carte au hasard de la main offensive de votre adversaire. Le niveau de la carte défaussée doit être égal ou inférieur au niveau de Contre Offensive."));
			// Index 10, DES_COUNTER_TACTIC; its explanation is at index 11.
			Rows.Add(new DES_FRRow("Contre Tactique"));
			// Index 11, DES_COUNTER_TACTIC_DES, the twin of index 9.
			Rows.Add(new DES_FRRow("Défausse d'une carte au hasard de la main tactique de votre adversaire. Le niveau de la carte défaussée doit être égal ou inférieur au niveau de Contre Tactique."));
			// Index 12, DES_CONFUSE; its explanation is at index 13.
			Rows.Add(new DES_FRRow("Embrouiller"));
			// Index 13, DES_CONFUSE_DES. Unlike indices 3 to 7, this explanation names the queue
			// and the label without <b> tags.
			Rows.Add(new DES_FRRow("La carte de l'adversaire avec l'initiative la plus basse, qui a le niveau inférieur ou égal à Embrouiller, et qui n'est pas déjà Embrouillée, perd son attaque dans la 1ère Phase de Combat."));
			// Index 14, DES_GET_CLOSER, the last label in the alternating block.
			Rows.Add(new DES_FRRow("Se rapprocher"));
			// Index 15, DES_GET_CLOSER_DES. It reuses the word from index 12's label, but that is
			// plain text only; nothing here links the two rows.
			Rows.Add(new DES_FRRow("Permet au personnage d'entrer dans le champ de bataille, mais ce faisant, il est Embrouillé et perd son attaque dans la 1ère Phase de Combat."));
			// Index 16, DES_VELES_DES. This opens eight long god texts at indices 16 to 23, in the
			// order Veles, Horos, Lada, Svarog, Morena, Mokosh, Perun, Zorya. The god names at 24
			// to 31 use a different order, so a god's text is at its name index minus 8 only for
			// Veles (24 and 16). Each \n escape puts a newline character in the string, so \n\n
			// leaves a blank line between the two paragraphs.
			Rows.Add(new DES_FRRow("Veles, Gardien du Monde Souterrain, Maître des pouvoirs mystiques et Gardien des âmes. Cétait Votre nom, avant la Grande Obscurité, désormais, vous êtes tout simplement Veles, un dieu perdu, essayant de récupérer sa puissance.\n\nLes portes de l'au-delà sont fermées, les âmes des morts errent dans Thea et font des ravages parmi les vivants. Tout ce que vous pouvez faire pour l'instant, c'est continuer à guider votre groupe d'adeptes en lambeaux pour qu'il survive."));
			// Index 17, DES_HOROS_DES. The Horos name is at index 27, ten places later, not eight.
			Rows.Add(new DES_FRRow("Le Seigneur de la Nuit et le Maître de la Lune ! Mais même si vous avez été renversé quand l'Obscurité maudite est venue et a volé votre manteau ! Les créatures de la nuit, qui étaient autrefois les vôtres, ne vous servent plus désormais.\n\nLe soleil et la lune s'en sont allés, il est donc temps de riposter, de prendre ce qui vous appartenait et de guider vos adorateurs humains vers un meilleur avenir !"));
			// Index 18, DES_LADA_DES. The Lada name is at index 30. The \n\n pair again splits the
			// string into two paragraphs.
			Rows.Add(new DES_FRRow("Tout n'était que néant, calme et tranquillité, sérénité et chaleur mais solitude. Pendant longtemps, vous avez été chouchouté dans une cage sombre, puis, un jour, vous vous êtes réveillé. Porté par le premier rayon de lumière, vous avez touché une seule graine d'argent et vous saviez que l'Espoir était né !\n\nUn petit groupe affamé de gens en détresse vous a appelé, vous avez répondu, devenant Lada, la Déesse de l'Espoir, de la Beauté, de l'Amour et de la Joie ! Maintenant, vous devez prêter votre main directrice à ceux qui vous adorent, pour vous assurer que Thea entendra votre message."));
			// Index 19, DES_SVAROG_DES, paired with the name at index 25. This one uses \n\n once,
			// like the other seven god texts.
			Rows.Add(new DES_FRRow("Le Dieu du Soleil et du feu céleste, premier fils de Perun. Quand l'Obscurité est arrivée, il vous a presque ôté la vie, remplissant tout votre être de sa malédiction ! Cependant, vous vous êtes accroché à la vie et vous avez atterri à Thea pour protéger les fidèles qui étaient encore en vie. Vous avez assuré leur sécurité en apportant de petits rayons de soleil et de chaleur aussi longtemps que vous avez pu.\n\nVous ne savez pas comment le soleil est revenu, mais maintenant, vous devez faire briller une lumière d'espoir pour votre peuple et pour Thea !"));
			// Index 20, DES_MORENA_DES; Morena's name is at index 29.
			Rows.Add(new DES_FRRow("La Déesse de la Mort et de la Renaissance, comme le changement des saisons, votre domaine est la roue du temps et du progrès. Bien que vous sentez que l'Obscurité faisait simplement partie de la roue de la fortune, maintenant que le soleil est revenu, il est le temps d'avancer !\n\nVous n'avez pas veillé sur vos adorateurs pendant l'Âge de l'Obscurité, mais la petite foule qui a survécu vous a suffisamment impressionné pour leur assurer votre protection. C'est le moment de commencer une ère nouvelle, vous devez donc guider ce peuple vers la grandeur !"));
			// Index 21, DES_MOKOSH_DES; Mokosh's name is at index 28.
			Rows.Add(new DES_FRRow("La Terre Mère : la vie, la naissance et la nature sont votre domaine ! Autrefois, vous étiez la suprême Déesse gouvernant aux côtés de Perun, mais désormais, désormais tout a changé. L'Obscurité a dévoré votre bien-aimée Thea et a détruit toute vie.\n\nVous avez maintenu en vie un petit nombre de fidèles choisis dans le sein de votre pouvoir, mais ils sont affaiblis, perdus et effrayés. Vous devez faire tout ce qu'il est possible pour rétablir l'équilibre et pour garder votre peuple en vie !"));
			// Index 22, DES_PERUN_DES; Perun's name is at index 31.
			Rows.Add(new DES_FRRow("Le Dieu suprême du ciel et du tonnerre ! Avec Mokosh, vous avez gouverné le panthéon et gardé l'Arbre Cosmique en sécurité, mais hélas vous avez échoué ! Que ce soit lié au destin ou à des forces inconnues, Thea est tombée dans l'Obscurité et vous avez failli mourir avec elle !\n\nDésormais, vous êtes à nouveau libre et un groupe de vos adorateurs est encore en vie, mais à peine ! Vous devez faire toute ce qu'il est possible pour les aider à prospérer et à vaincre cette maudite Obscurité !"));
			// Index 23, DES_ZORYA_DES, the last god text. Zorya's name is at index 26.
			Rows.Add(new DES_FRRow("Double Déesse des étoiles du matin et du soir, l'Aurora et le Gardien du chien dévoreur de monde Simargl. Quand l'Obscurité est arrivée, vous avez choisi d'arriver sur la Terre et d'utiliser le pouvoir qu'il vous restait pour protéger vos adorateurs !\n\nMaintenant, le Soleil est de retour mais seuls quelques personnes de votre peuple sont en vie, affamés, affaiblis et effrayés. Il est temps de se lever, redressez vos hommes et femmes et faites-les se battre pour leur avenir !"));
			// Index 24, DES_VELES. The god names run from 24 to 31 in the order Veles, Svarog,
			// Zorya, Horos, Mokosh, Morena, Lada, Perun. The tier block starting at index 66
			// reuses this same order.
			Rows.Add(new DES_FRRow("Veles"));
			// Index 25, DES_SVAROG; its tier rows start at index 72.
			Rows.Add(new DES_FRRow("Svarog"));
			// Index 26, DES_ZORYA; its tier rows start at index 78.
			Rows.Add(new DES_FRRow("Zorya"));
			// Index 27, DES_HOROS; its tier rows start at index 84.
			Rows.Add(new DES_FRRow("Horos"));
			// Index 28, DES_MOKOSH; its tier rows start at index 90.
			Rows.Add(new DES_FRRow("Mokosh"));
			// Index 29, DES_MORENA; its tier rows start at index 96.
			Rows.Add(new DES_FRRow("Morena"));
			// Index 30, DES_LADA; its tier rows start at index 102.
			Rows.Add(new DES_FRRow("Lada"));
			// Index 31, DES_PERUN, the last god name; its tier rows start at index 108.
			Rows.Add(new DES_FRRow("Perun"));
			// Index 32, DES_COAST_HEAVY_SNOW. This opens the terrain run at indices 32 to 65. The
			// four coast keys at 32 to 35 all get the same text, so the text cannot tell these
			// rows apart; only the index can. Each Add still builds its own separate DES_FRRow.
			Rows.Add(new DES_FRRow("Côte"));
			// Index 33, DES_COAST_SNOW, with the same text as indices 32, 34 and 35.
			Rows.Add(new DES_FRRow("Côte"));
			// Index 34, DES_COAST. This plain key sits between the snowy and dry variants rather
			// than first.
			Rows.Add(new DES_FRRow("Côte"));
			// Index 35, DES_COAST_DRY, the last of the four coast rows.
			Rows.Add(new DES_FRRow("Côte"));
			// Index 36, DES_LAKE_SNOW. The three lake keys at 36 to 38 share one text, just as the
			// coast keys do.
			Rows.Add(new DES_FRRow("Lac"));
			// Index 37, DES_LAKE, with the same text as 36 and 38.
			Rows.Add(new DES_FRRow("Lac"));
			// Index 38, DES_LAKE_DRY, the last lake variant.
			Rows.Add(new DES_FRRow("Lac"));
			// Index 39, DES_PLAINS_HEAVY_SNOW. Its text is repeated at index 41 (DES_FULL_SNOW)
			// and index 42 (DES_PLAINS_SNOW). Index 40 sits between them with a different text.
			Rows.Add(new DES_FRRow("Plaines Enneigées"));
			// Index 40, DES_TUNDRA_HEAVY_SNOW, with the same text as index 43, DES_TUNDRA.
			Rows.Add(new DES_FRRow("Toundra"));
			// Index 41, DES_FULL_SNOW. The key name differs from its neighbours, but the text is
			// identical to index 39.
			Rows.Add(new DES_FRRow("Plaines Enneigées"));
			// Index 42, DES_PLAINS_SNOW, the third row with this text.
			Rows.Add(new DES_FRRow("Plaines Enneigées"));
			// Index 43, DES_TUNDRA, sharing its text with index 40.
			Rows.Add(new DES_FRRow("Toundra"));
			// Index 44, DES_GRASSLAND. Indices 44 to 52 each have a different text from their
			// neighbours.
			Rows.Add(new DES_FRRow("Prairie"));
			// Index 45, DES_FOREST. The snow and dry forest variants come later, at 61 to 63, not
			// next to it.
			Rows.Add(new DES_FRRow("Forêt"));
			// Index 46, DES_SWAMP.
			Rows.Add(new DES_FRRow("Marécage"));
			// Index 47, DES_BARREN.
			Rows.Add(new DES_FRRow("Terre Stérile"));
			// Index 48, DES_PLAINS_DRY. The very-dry variant is at index 52, four places on.
			Rows.Add(new DES_FRRow("Plaines Arides"));
			// Index 49, DES_STEPPE. Its text appears again at index 64, DES_STEPPE_SNOW.
			Rows.Add(new DES_FRRow("Steppe"));
			// Index 50, DES_WILTED_FOREST.
			Rows.Add(new DES_FRRow("Forêt Fanée"));
			// Index 51, DES_BONEYARD.
			Rows.Add(new DES_FRRow("Désert"));
			// Index 52, DES_PLAINS_VERY_DRY, the last of the plains-related keys in this run.
			Rows.Add(new DES_FRRow("Saleté"));
			// Index 53, DES_HILL_HEAVY_SNOW. The hill keys at 53 to 56 use two texts: the two
			// snowy keys share one and the plain and dry keys share the other.
			Rows.Add(new DES_FRRow("Colline Enneigée"));
			// Index 54, DES_HILL_SNOW, with the same text as index 53.
			Rows.Add(new DES_FRRow("Colline Enneigée"));
			// Index 55, DES_HILL, with the same text as index 56.
			Rows.Add(new DES_FRRow("Colline"));
			// Index 56, DES_HILL_DRY.
			Rows.Add(new DES_FRRow("Colline"));
			// Index 57, DES_MOUNTAIN_HEAVY_SNOW. The mountain keys at 57 to 60 follow the hill
			// pattern: two snowy rows with one text, then two rows with another.
			Rows.Add(new DES_FRRow("Montagne Enneigée"));
			// Index 58, DES_MOUNTAIN_SNOW, matching index 57's text.
			Rows.Add(new DES_FRRow("Montagne Enneigée"));
			// Index 59, DES_MOUNTAIN, matching index 60's text.
			Rows.Add(new DES_FRRow("Montagne"));
			// Index 60, DES_MOUNTAIN_DRY.
			Rows.Add(new DES_FRRow("Montagne"));
			// Index 61, DES_FULL_SNOW_FOREST, with the same text as index 62.
			Rows.Add(new DES_FRRow("Forêt Enneigée"));
			// Index 62, DES_SNOW_FOREST.
			Rows.Add(new DES_FRRow("Forêt Enneigée"));
			// Index 63, DES_VERY_DRY_FOREST.
			Rows.Add(new DES_FRRow("Forêt Asséché"));
			// Index 64, DES_STEPPE_SNOW, the same text as DES_STEPPE at index 49.
			Rows.Add(new DES_FRRow("Steppe"));
			// Index 65, DES_GRASSLAND_DRY, the last terrain row. Index 66 starts the god tier
			// block.
			Rows.Add(new DES_FRRow("Herbe Sèche"));
			// Index 66, DES_VELES_TIER1. The tier block at indices 66 to 113 gives six keys to
			// each god, TIER1 to TIER5 and then UNLOCK, in the god order of indices 24 to 31. For
			// the god at name index 24+g, tier t (1 to 5) is at 66+6g+t-1 and UNLOCK is at 71+6g.
			// For Horos, g=3, so TIER1 is at 84 (this file line plus 18) and UNLOCK at 89.
			Rows.Add(new DES_FRRow("La Voie de la Sagesse ! Vos villageois se sont engagés vers la sagesse, leur Recherche est plus rapide."));
			// Index 67, DES_VELES_TIER2. Numbers such as +2 are literal characters in the string;
			// nothing in these lines computes or checks them.
			Rows.Add(new DES_FRRow("Remplis d'une Volonté forte ! Vos villageois obtiennent un bonus +2 sur l'Armure pendant les défis contre la Maladie, la Malédiction et l'Intellect."));
			// Index 68, DES_VELES_TIER3.
			Rows.Add(new DES_FRRow("Petits Tours de Magie ! Un de vos villageois est un Sage aîné, plus sage et plus expérimenté que toute la jeunesse."));
			// Index 69, DES_VELES_TIER4.
			Rows.Add(new DES_FRRow("Bénédiction du Sang des Aînés ! Tous vos villageois obtiennent un bonus +2 de Magie."));
			// Index 70, DES_VELES_TIER5, the last tier row before Veles's UNLOCK.
			Rows.Add(new DES_FRRow("Touche de la Mort ! Votre peuple est touché par le manque d'amour et ils peuvent tous infliger des Dégâts de Poison !"));
			// Index 71, DES_VELES_UNLOCK. The UNLOCK rows for Svarog, Zorya, Horos, Mokosh and
			// Morena (indices 77, 83, 89, 95, 101) carry this exact text. Lada at 107 and Perun at
			// 113 differ, so a bulk edit must not assume all eight UNLOCK rows match.
			Rows.Add(new DES_FRRow("Atteignez le niveau 3 de n'importe quel Dieu pour déverrouiller au hasard un autre Dieu."));
			// Index 72, DES_SVAROG_TIER1, g=1, so this is 66+6.
			Rows.Add(new DES_FRRow("Bénédiction du Soleil ! Guidés par la puissance du retour du soleil, vos villageois obtiennent de l'Expérience plus rapidement."));
			// Index 73, DES_SVAROG_TIER2.
			Rows.Add(new DES_FRRow("Justes Convictions ! Tous vos villageois obtiennent un bonus de +2 de Discours et +3 d'Attractivité."));
			// Index 74, DES_SVAROG_TIER3.
			Rows.Add(new DES_FRRow("Le Bouclier du Soleil ! Sous votre protection, il y a moins de chance que votre village se fasse attaquer pendant la journée."));
			// Index 75, DES_SVAROG_TIER4.
			Rows.Add(new DES_FRRow("Vision solaire ! Votre village commence avec une tour de guet avancée déjà construite."));
			// Index 76, DES_SVAROG_TIER5.
			Rows.Add(new DES_FRRow("Le Chemin de la Lumière ! Les Expéditions obtiennent un Point de Mouvement supplémentaire."));
			// Index 77, DES_SVAROG_UNLOCK, computed as 71+6 and identical in text to index 71.
			Rows.Add(new DES_FRRow("Atteignez le niveau 3 de n'importe quel Dieu pour déverrouiller au hasard un autre Dieu."));
			// Index 78, DES_ZORYA_TIER1, g=2.
			Rows.Add(new DES_FRRow("L'éducation Stellaire ! Votre peuple est déterminé à réussir et à impressionner sa Déesse, ils obtiennent de l'Expérience plus rapidement."));
			// Index 79, DES_ZORYA_TIER2.
			Rows.Add(new DES_FRRow("La Voie du Guerrier ! Tous vos villageois obtiennent un bonus de +1 de Dégâts et +2 de Dégâts à Distance."));
			// Index 80, DES_ZORYA_TIER3.
			Rows.Add(new DES_FRRow("Costaud dès la naissance ! Tous vos villageois obtiennent un bonus de +3 d'Armure."));
			// Index 81, DES_ZORYA_TIER4.
			Rows.Add(new DES_FRRow("Le Cadeau des Étoiles ! Votre peuple commence avec un objet d'arme avancée supplémentaire."));
			// Index 82, DES_ZORYA_TIER5.
			Rows.Add(new DES_FRRow("Bienheureux Enfants des étoiles ! Un de vos villageois est le Fils de Zorya !"));
			// Index 83, DES_ZORYA_UNLOCK, computed as 71+12, with the shared unlock text.
			Rows.Add(new DES_FRRow("Atteignez le niveau 3 de n'importe quel Dieu pour déverrouiller au hasard un autre Dieu."));
			// Index 84, DES_HOROS_TIER1, g=3, the worked example from index 66.
			Rows.Add(new DES_FRRow("Nightcrawlers ! Pendant les tours de nuit, tous vos villageois obtiennent un bonus de +1 de Dégâts et +2 de Dégâts à Distance."));
			// Index 85, DES_HOROS_TIER2.
			Rows.Add(new DES_FRRow("Habitants de l'ombre ! Tous vos villageois obtiennent un bonus de +2 de Furtivité."));
			// Index 86, DES_HOROS_TIER3.
			Rows.Add(new DES_FRRow("Les Yeux de la bête !! Votre vision pendant les tours de nuit est aussi bonne que pendant les tours de jour."));
			// Index 87, DES_HOROS_TIER4. The creature named in this text also has its own label at
			// index 1030, DES_NIGHTSTALKER; the two strings are separate, and editing one does not
			// change the other.
			Rows.Add(new DES_FRRow("Commande du Seigneur de la Nuit ! Un de vos villageois est le Nightstalker, un fidèle serviteur de la Lune !"));
			// Index 88, DES_HOROS_TIER5.
			Rows.Add(new DES_FRRow("La Voie de la Lune ! Les Expéditions obtiennent 2 Points de Mouvement supplémentaires pendant les tours de nuit."));
			// Index 89, DES_HOROS_UNLOCK, computed as 71+18.
			Rows.Add(new DES_FRRow("Atteignez le niveau 3 de n'importe quel Dieu pour déverrouiller au hasard un autre Dieu."));
			// Index 90, DES_MOKOSH_TIER1, g=4.
			Rows.Add(new DES_FRRow("Main verte ! Vos villageois sont plus rapides au Rassemblement."));
			// Index 91, DES_MOKOSH_TIER2.
			Rows.Add(new DES_FRRow("Mère Nature ! Tous vos villageois obtiennent un bonus de +1 de Rassemblement."));
			// Index 92, DES_MOKOSH_TIER3.
			Rows.Add(new DES_FRRow("Nourriture copieuse ! Une ressource de nourriture supplémentaire est garantie dans le village."));
			// Index 93, DES_MOKOSH_TIER4.
			Rows.Add(new DES_FRRow("Vivre hors des Terres ! Votre colonie commence avec un Pâturage déjà construit."));
			// Index 94, DES_MOKOSH_TIER5.
			Rows.Add(new DES_FRRow("Une Touche Maternelle ! Tous vos villageois obtiennent un bonus de +4 de Santé et sont en mesure de Produire plus rapidement."));
			// Index 95, DES_MOKOSH_UNLOCK, computed as 71+24.
			Rows.Add(new DES_FRRow("Atteignez le niveau 3 de n'importe quel Dieu pour déverrouiller au hasard un autre Dieu."));
			// Index 96, DES_MORENA_TIER1, g=5.
			Rows.Add(new DES_FRRow("Éducation de base ! Vos villageois sont intelligents et ils recherchent tout plus rapidement."));
			// Index 97, DES_MORENA_TIER2.
			Rows.Add(new DES_FRRow("Connais ton ennemi ! Tous vos villageois obtiennent un bonus de +2 Folklore et +3 de Parenté des Animaux."));
			// Index 98, DES_MORENA_TIER3.
			Rows.Add(new DES_FRRow("Enseignement supérieur ! Tous vos villageois obtiennent un bonus de +1 de Médecin et +2 de Tactique."));
			// Index 99, DES_MORENA_TIER4.
			Rows.Add(new DES_FRRow("Le Stylo, plus Puissant que l'épée ! Vous recevez six gadgets de base pour les utiliser dans vos combats."));
			// Index 100, DES_MORENA_TIER5.
			Rows.Add(new DES_FRRow("De la Sagesse à la Victoire ! Commencez avec 2 points d'Avancement."));
			// Index 101, DES_MORENA_UNLOCK, computed as 71+30, the last row to share the common
			// unlock text.
			Rows.Add(new DES_FRRow("Atteignez le niveau 3 de n'importe quel Dieu pour déverrouiller au hasard un autre Dieu."));
			// Index 102, DES_LADA_TIER1, g=6.
			Rows.Add(new DES_FRRow("Le Pouvoir de l'Espoir ! Votre peuple Rassemble et Recherche plus rapidement."));
			// Index 103, DES_LADA_TIER2.
			Rows.Add(new DES_FRRow("Le Pouvoir de l'Amour ! Tous vos villageois gagnent +2 de Volonté, +1 d'Intelligence et +3 de Santé."));
			// Index 104, DES_LADA_TIER3. The amount of 50 in this text is literal wording, like
			// every other figure in these strings.
			Rows.Add(new DES_FRRow("Beauté & Prime ! Votre peuple gagne +3 d'Attractivité et 50 parts de nourriture, ils sont donc toujours prêts à faire la fête !"));
			// Index 105, DES_LADA_TIER4.
			Rows.Add(new DES_FRRow("Jeune femme intéressée ! Commencez avec des équipements avancés supplémentaires, y compris des armes et des armures."));
			// Index 106, DES_LADA_TIER5.
			Rows.Add(new DES_FRRow("Ambiance Irrésistible ! Un Sage âgé mais très avisé rejoint votre village pour répandre la parole de Lada !"));
			// Index 107, DES_LADA_UNLOCK, computed as 71+36. Its text differs from the shared
			// unlock text used at 71 to 101.
			Rows.Add(new DES_FRRow("Terminez le jeu en complétant la quête Arbre Cosmique."));
			// Index 108, DES_PERUN_TIER1, g=7, the last god in the block.
			Rows.Add(new DES_FRRow("Début suprême ! Vos villageois peuvent se Rassembler, Produire et gagner des Points d'Expérience plus rapidement."));
			// Index 109, DES_PERUN_TIER2.
			Rows.Add(new DES_FRRow("Pouvoirs Ardents ! Tous vos villageois gagnent +1 d'Armure, +2 de Dégâts à Distance et +2 de Dégâts."));
			// Index 110, DES_PERUN_TIER3.
			Rows.Add(new DES_FRRow("Sagesse du Tonnerre ! Commencez avec 3 points d'Avancement supplémentaires."));
			// Index 111, DES_PERUN_TIER4.
			Rows.Add(new DES_FRRow("Construction éclair ! Votre colonie commence avec une Forge, une Tour de Guet et une Palissade déjà construites."));
			// Index 112, DES_PERUN_TIER5. It names the crossbow whose label is at index 526,
			// DES_PERUNS_ARROWBEARER, but the name is copied by hand, so renaming that item means
			// editing this string too.
			Rows.Add(new DES_FRRow("Foudre ! Commencez avec + 5 de Santé pour tous les villageois et 2 arbalètes rares (Porteurs de Flèche de Perun) dans l'Inventaire."));
			// Index 113, DES_PERUN_UNLOCK, computed as 71+42, the last tier-block row. It has its
			// own unlock text.
			Rows.Add(new DES_FRRow("Débloquez tous les autres Dieux."));
			// Index 114, DES_GOD_FAILED. This opens the endings and outcome labels at indices 114
			// to 129.
			Rows.Add(new DES_FRRow("Les derniers membres de votre peuple sont morts et ont emporté avec eux le dernier espoir de l'humanité... Alors que les derniers de vos adorateurs rejoignent les rangs des âmes désespérées, incapables de passer dans l'au-delà, votre force vitale Divine s'efface tranquillement. L'Arbre Cosmique reste dans l'oubli, l'Obscurité retrouve sa force, et même ceux qui s'appellent les gens de la nuit, ont du mal à lutter contre les hordes croissantes de Démons et de Zombies ! Mais, si Thea persévère malgré sa perte, qui sait, peut-être un jour, vous pourrez vous réveiller pour combattre une fois de plus !"));
			// Index 115, DES_GOD_WIN_NO_QUEST. Index 125, DES_VICTORY_POPULATION, holds an
			// identical copy of this long string. They are two literals, so a change must be made
			// at both if they are to stay the same.
			Rows.Add(new DES_FRRow("Vous avez décidé que malgré l'histoire des piliers du monde et l'histoire derrière le soi-disant Arbre Cosmique, Thea doit être sauvée par la sueur et le marteau des gens ordinaires, travaillant main dans la main pour renforcer leurs maisons et bannir leurs ennemis. Votre peuple a prospéré, votre village a grandi en force et en taille et vos ennemis tremblent en voyant vos guerriers avancer ! Ni Démon, ni Dragon ne peuvent menacer vos maisons à présent ! Personne ne sait si l'Obscurité sera vraiment retirée de vos terres, mais une chose est sûre : vous avez appris à vivre avec elle, non, vous l'avez maîtrisée ! Votre village et ses habitants vont continuer à croître et à se développer, et au fil du temps, vous trouverez un moyen de tenir l'Obscurité et ses serviteurs à distance pour toujours. Votre nouvelle civilisation sera basée sur un régime militaire, une vigilance continue et de constantes batailles contre les forces de l'ennemi, mais cela fonctionnera. Ce nouveau régime permettra de renforcer votre peuple et, ce faisant, il sauvera Thea de l'Obscurité !"));
			// Index 116, DES_GOD_MAIN_QUEST_WIN_A. Indices 116 to 118 open with the same two
			// sentences, and all three close with the same final sentence.
			Rows.Add(new DES_FRRow("Et vous avez donc appris que l'Arbre Cosmique a été détruit par l'homme, et avec lui, l'équilibre cosmique dans Thea a brûlé. En conséquence, l'Obscurité a fait main basse sur le monde. Vous n'avez pas été influencé par les appels des Enfants de la Nuit, souhaitant rester dans le crépuscule, vous n'avez pas été non plus convaincu par la logique du vieux savant, qui cherchait à détruire toute la magie. Après avoir trouvé le dernier espoir restant, la graine de l'Arbre Cosmique, vous avez battu le maître tricheur Zmey, et vous avez pris la graine de ses griffes ! Lorsque la poussière est retombée, la graine a développé ses racines fraîches et fragiles où l'Arbre Cosmique se tenait à l'époque. Une seule branche verte étendit sa délicate main vers vous, avant de disparaître du royaume des Hommes dans la sécurité d'une autre dimension. Là, elle grandira et se renforcera et dans les siècles à venir, l'Obscurité sera vaincue et la Haute Magie reviendra à Thea ! Au cours des prochaines décennies, la malédiction de l'Obscurité disparaîtra lentement des âmes des enfants les plus âgés, les Elfes. Dans le temps, ils commenceront à reconstruire leurs bosquets anciens et commenceront la gestion du domaine magique une fois encore. Votre village continuera de prospérer et de croître, il rencontrera de nombreuses épreuves et tribulations, mais peu importe ce qu'il devient, vous aurez assuré l'avenir de Thea et de l'Humanité !"));
			// Index 117, DES_GOD_MAIN_QUEST_WIN_B. The « » quote marks, like all the accented
			// letters here, are stored directly in the literal, so the source file's encoding must
			// preserve them when edited.
			Rows.Add(new DES_FRRow("Et vous avez donc appris que l'Arbre Cosmique a été détruit par l'homme, et avec lui, l'équilibre cosmique dans Thea a brûlé. En conséquence, l'Obscurité a fait main basse sur le monde. Mais vous avez également appris que rien n'est aussi simple. Après avoir entendu le plaidoyer des Enfants de la Nuit, tous ceux qui étaient depuis longtemps réputés sombres et indésirables, vous avez compris qu'il était temps d'un renouveau pour Thea : une nouvelle Thea ne fera plus de différences entre ses peuples. Au moins pas en fonction de leur tolérance pour le soleil... Et ainsi, vous vous êtes vous-même aligné avec ces rebelles de la nuit pour maintenir le « Crépuscule », un état entre l'Obscurité absolue et le retour de la Lumière, et, ensemble, vous créerez un nouveau destin pour l'humanité ! Après avoir trouvé le dernier espoir restant, la graine de l'Arbre Cosmique, vous avez battu le maître tricheur Zmey, et vous avez pris la graine de ses griffes ! Puis, vous avez caché la graine dans une boîte enchantée pour la garder en sécurité et intacte pour l'éternité. Dans les siècles à venir, la transition ne sera pas une tâche facile. De nombreuses créatures qui comptent sur la puissance du soleil pour vicre périront, certes, mais plusieurs d'entre elles changeront simplement, évolueront en quelque chose de nouveau. Les plus anciens, les Elfes, souffriront du changement et leur espèce diminuera et finira par s'éteindre jusqu'à ne devenir qu'un souffle. Et pourtant, malgré de nombreuses pertes, ceux qui choisiront de se battre, de s'adapter et d'accepter les changements, ces survivants devraont se développer et devenir une nouvelle force dans Thea ! Aucun peuple de Thea ne pourra éviter le changement, et un nouveau monde naîtra, mais il deviendra le maître de l'Obscurité, et pas sa victime ! Votre village continuera de prospérer et de croître, il rencontrera de nombreuses épreuves et tribulations, mais peu importe ce qu'il devient, vous aurez assuré l'avenir de Thea et de l'Humanité !"));
			// Index 118, DES_GOD_MAIN_QUEST_WIN_C, the last of the three main-quest endings.
			Rows.Add(new DES_FRRow("Et vous avez donc appris que l'Arbre Cosmique a été détruit par l'homme, et avec lui, l'équilibre cosmique dans Thea a brûlé. En conséquence, l'Obscurité a fait main basse sur le monde. Rétablir d'anciennes habitudes étaient presque à votre portée, mais vous avez choisi un chemin différent. En découvrant que les Hommes avaient volontairement détruit l'Arbre Cosmique, vous avez commencé à en comprendre les raisons. La Magie, avec toute sa force, étouffait toute véritable évolution et empêchait les Hommes d'avancer par rapport aux peuples aînés, laissant Thea stagner. Vous avez choisi de terminer le travail commencé par vos ancêtres ; vous avez choisi de détruire définitivement la graine de l'Arbre Cosmique et ainsi de débarrasser Thea de toute magie pour de bon ! Après avoir trouvé le dernier espoir restant, la graine de l'Arbre Cosmique, vous avez battu le maître tricheur Zmey, et vous avez pris la graine de ses griffes et l'avez réduite en cendres ! Dans les siècles suivants, la magie a commencé à diminuer et de nombreuses merveilles de Thea ont disparu. Les personnes plus âgées, les Elfes et les Nains, les Enfants de la Nuit, les Orcs, les Gobelins et les Trolls ont tous péri. Mais comme les vents de magie se calmèrent, il en fut de même pour la puissance des nombreux démons qui ont ravagé Thea. Les Loups-garous et les Strigas, le redoutable Baba Yaga, les nombreux Démons ont tous perdu leur mordant et ne sont rapidement devenus qu'un conte, une histoire populaire racontée au coin du feu pour effrayer les jeunes enfants. L'humanité a changé et a grandi, le progrès et la science ont pris l'ascendant et dans un futur lointain, les villes de verre et d'acier domineront les terres ! Votre village continuera de prospérer et de croître, il rencontrera de nombreuses épreuves et tribulations, mais peu importe ce qu'il devient, vous aurez assuré l'avenir de Thea et de l'Humanité !"));
			// Index 119, DES_GOD_QUEST_A. Indices 119 and 120 share their opening sentences and
			// their closing sentence and differ in the middle.
			Rows.Add(new DES_FRRow("Vous avez guidé votre peuple pour résoudre le mystère de votre propre destin divin, et découvrir comment vos pouvoirs divins ont été attaqués ! Vous avez trouvé les coupables, les chercheurs de la Grand Université de Cracovie, assez arrogants pour contester le Panthéon, et vous avez appris leur plan machiavélique pour dépouiller l'influence divine de Thea ! Vos fidèles étaient courageux et assez dignes pour faire face à de nombreux défis en votre nom, et se prouver qu'ils étaient les vrais Champions du Panthéon ! Vos Champions ont choisi de défier la tradition et de remodeler le visage du Panthéon ! Vous allez maintenant réclamer votre place comme la seule Divinité suprême du nouveau Panthéon, et vous guiderez votre Famille Divine et vos adorateurs vers une nouvelle ère ! Dans leur existence mortelle, vos Champions ne témoigneront probablement pas de votre pleine renaissance, mais avec le temps, le Panthéon se relèvera et vous prendrez votre nouvelle place sur le Trône ! Le destin de Thea peut encore changer. Le chemin de l'Humanité connaîtra des hauts et des bas, mais grâce à vos courageux champions, vous aurez le pouvoir d'aider votre peuple, quelle que soit la route qu'il choisisse !"));
			// Index 120, DES_GOD_QUEST_B.
			Rows.Add(new DES_FRRow("Vous avez guidé votre peuple pour résoudre le mystère de votre propre destin divin, et découvrir comment vos pouvoirs divins ont été attaqués ! Vous avez trouvé les coupables, les chercheurs de la Grand Université de Cracovie, assez arrogants pour contester le Panthéon, et vous avez appris leur plan machiavélique pour dépouiller l'influence divine de Thea ! Vos fidèles étaient courageux et assez dignes pour faire face à de nombreux défis en votre nom, et se prouver qu'ils étaient les vrais Champions du Panthéon ! Votre Champions ont choisi d'honorer la tradition et de restaurer l'ancien équilibre pour les Dieux, assurant la stabilité et la prospérité de l'avenir. Dans leur existence mortelle, vos Champions ne témoigneront probablement pas de votre pleine renaissance, mais avec le temps, le Panthéon se relèvera et vous prendrez votre place dans votre Famille Divine ! Le destin de Thea peut encore changer. Le chemin de l'Humanité connaîtra des hauts et des bas, mais grâce à vos courageux champions, vous aurez le pouvoir d'aider votre peuple, quelle que soit la route qu'il choisisse !"));
			// Index 121, DES_GOD_QUEST_FAILED. The trailing … is a single ellipsis character, not
			// three dots.
			Rows.Add(new DES_FRRow("Le sort de votre peuple a été décidé, souvent guidé par votre main. Mais vous avez choisi de ne pas suivre vos devoirs divins. Avec le temps, le Panthéon n'est plus qu'un souvenir, un conte lointain des anciens Dieux. Peut-être que de nouvelles Déités prendront les choses en main ou peut-être que votre peuple fera disparaître la foi, mais pour vous, il était temps de devenir une partie du cosmos et de laisser les soucis de Thea derrière…"));
			// Index 122, DES_VICTORY_NOT_ACHIEVED, a short title among the long endings.
			Rows.Add(new DES_FRRow("Victoire non obtenue"));
			// Index 123, DES_LEARN_FROM_THE_PAST.
			Rows.Add(new DES_FRRow("Comprenez le passé pour modeler un meilleur avenir…"));
			// Index 124, DES_GOD_FAILED_WITH_GOD_QUEST.
			Rows.Add(new DES_FRRow("Malgré le fait que votre peuple vous permette de retrouver vos Pouvoirs Divins, il a échoué à rétablir l'ordre à Thea et bannir l'Obscurité. Vos pouvoirs dépendent de vos fidèles et ils mourrurent lentement, votre présence divine en fit de même. Avec le temps, vous n'êtes devenu rien de plus qu'une ombre, un murmure dans la longue nuit..."));
			// Index 125, DES_VICTORY_POPULATION, a duplicate of the string at index 115.
			Rows.Add(new DES_FRRow("Vous avez décidé que malgré l'histoire des piliers du monde et l'histoire derrière le soi-disant Arbre Cosmique, Thea doit être sauvée par la sueur et le marteau des gens ordinaires, travaillant main dans la main pour renforcer leurs maisons et bannir leurs ennemis. Votre peuple a prospéré, votre village a grandi en force et en taille et vos ennemis tremblent en voyant vos guerriers avancer ! Ni Démon, ni Dragon ne peuvent menacer vos maisons à présent ! Personne ne sait si l'Obscurité sera vraiment retirée de vos terres, mais une chose est sûre : vous avez appris à vivre avec elle, non, vous l'avez maîtrisée ! Votre village et ses habitants vont continuer à croître et à se développer, et au fil du temps, vous trouverez un moyen de tenir l'Obscurité et ses serviteurs à distance pour toujours. Votre nouvelle civilisation sera basée sur un régime militaire, une vigilance continue et de constantes batailles contre les forces de l'ennemi, mais cela fonctionnera. Ce nouveau régime permettra de renforcer votre peuple et, ce faisant, il sauvera Thea de l'Obscurité !"));
			// Index 126, DES_GOD_QUEST_NOT_ACHIEVED, paired with index 127 as a fail and success
			// title pair.
			Rows.Add(new DES_FRRow("Échec"));
			// Index 127, DES_GOD_QUEST_FINISHED.
			Rows.Add(new DES_FRRow("Succès"));
			// Index 128, DES_VICTORY.
			Rows.Add(new DES_FRRow("Victoire !"));
			// Index 129, DES_VICTORY_CONDITIONS_MET, the last outcome row.
			Rows.Add(new DES_FRRow("Les conditions de victoire sont réunies"));
			// Index 130, DES_WOOD. This opens 127 short labels at indices 130 to 256 for
			// materials, attributes, effects and village bonuses. Their _DES texts follow later,
			// at 257 to 384, in the same order but offset. For a label at 130 to 189 the _DES is
			// at i+127, so WOOD at 130 maps to 257. One extra key at 317 pushes labels 190 to 256
			// to i+128.
			Rows.Add(new DES_FRRow("Bois"));
			// Index 131, DES_ELVEN_WOOD; its description is at 258.
			Rows.Add(new DES_FRRow("Bois des Elfes"));
			// Index 132, DES_DARK_WOOD; its description is at 259.
			Rows.Add(new DES_FRRow("Bois Foncé"));
			// Index 133, DES_DRYAD_WOOD.
			Rows.Add(new DES_FRRow("Bois de Dryade"));
			// Index 134, DES_ANCIENT_WOOD, the last of the five wood keys at 130 to 134.
			Rows.Add(new DES_FRRow("Bois Ancien"));
			// Index 135, DES_IRON. Metals run from 135 to 139; IRON_DES is at 262.
			Rows.Add(new DES_FRRow("Fer"));
			// Index 136, DES_GOLD.
			Rows.Add(new DES_FRRow("Or"));
			// Index 137, DES_STEEL.
			Rows.Add(new DES_FRRow("Acier"));
			// Index 138, DES_SILVER.
			Rows.Add(new DES_FRRow("Argent"));
			// Index 139, DES_MITHRILL. The key name and the label text are spelled differently;
			// only the key is used for pairing.
			Rows.Add(new DES_FRRow("Mithril"));
			// Index 140, DES_SANDSTONE. Stones run from 140 to 145.
			Rows.Add(new DES_FRRow("Grès"));
			// Index 141, DES_CLAY.
			Rows.Add(new DES_FRRow("Argile"));
			// Index 142, DES_QUARTZ.
			Rows.Add(new DES_FRRow("Quartz"));
			// Index 143, DES_GRANITE.
			Rows.Add(new DES_FRRow("Granit"));
			// Index 144, DES_OBSIDIAN.
			Rows.Add(new DES_FRRow("Obsidienne"));
			// Index 145, DES_MOONSTONE.
			Rows.Add(new DES_FRRow("Pierre de Lune"));
			// Index 146, DES_AMBER. Gems run from 146 to 150. Their descriptions at 273 to 277
			// each end with the same sentence.
			Rows.Add(new DES_FRRow("Ambre"));
			// Index 147, DES_MALACHITE.
			Rows.Add(new DES_FRRow("Malachite"));
			// Index 148, DES_TOPAZ.
			Rows.Add(new DES_FRRow("Topaze"));
			// Index 149, DES_RUBY.
			Rows.Add(new DES_FRRow("Rubis"));
			// Index 150, DES_DIAMOND.
			Rows.Add(new DES_FRRow("Diamant"));
			// Index 151, DES_LEATHER. Leathers run from 151 to 154.
			Rows.Add(new DES_FRRow("Cuir"));
			// Index 152, DES_FUR_LEATHER.
			Rows.Add(new DES_FRRow("Cuir fourré"));
			// Index 153, DES_SCALED_LEATHER.
			Rows.Add(new DES_FRRow("Cuir écaillé"));
			// Index 154, DES_DRAGON_LEATHER.
			Rows.Add(new DES_FRRow("Cuir de Dragon"));
			// Index 155, DES_BONE. Bones run from 155 to 158.
			Rows.Add(new DES_FRRow("Os"));
			// Index 156, DES_MONSTER_BONE.
			Rows.Add(new DES_FRRow("Os de Monstre"));
			// Index 157, DES_ENCHANTED_BONE.
			Rows.Add(new DES_FRRow("Os Enchanté"));
			// Index 158, DES_DRAGON_BONE.
			Rows.Add(new DES_FRRow("Os de Dragon"));
			// Index 159, DES_MEAT. Food materials run from 159 to 169; MEAT_DES is at 286.
			Rows.Add(new DES_FRRow("Viande"));
			// Index 160, DES_BIRD_MEAT.
			Rows.Add(new DES_FRRow("Chair d'Oiseau"));
			// Index 161, DES_FISH.
			Rows.Add(new DES_FRRow("Poisson"));
			// Index 162, DES_GRAIN.
			Rows.Add(new DES_FRRow("Céréales"));
			// Index 163, DES_NUTS.
			Rows.Add(new DES_FRRow("Noix"));
			// Index 164, DES_VEGETABLE.
			Rows.Add(new DES_FRRow("Légume"));
			// Index 165, DES_FRUIT. Its description at 292 is word for word the same as
			// EXOTIC_FRUIT's at 293.
			Rows.Add(new DES_FRRow("Fruit"));
			// Index 166, DES_EXOTIC_FRUIT.
			Rows.Add(new DES_FRRow("Fruit Exotique"));
			// Index 167, DES_MUSHROOM.
			Rows.Add(new DES_FRRow("Champignon"));
			// Index 168, DES_HERBS.
			Rows.Add(new DES_FRRow("Herbes"));
			// Index 169, DES_SEAWEED.
			Rows.Add(new DES_FRRow("Algue"));
			// Index 170, DES_STRAW. Fibre and plant materials run from 170 to 176.
			Rows.Add(new DES_FRRow("Paille"));
			// Index 171, DES_CANE.
			Rows.Add(new DES_FRRow("Canne"));
			// Index 172, DES_WICKER.
			Rows.Add(new DES_FRRow("Osier"));
			// Index 173, DES_NIMBLEWOOD.
			Rows.Add(new DES_FRRow("Bois Léger"));
			// Index 174, DES_STRING.
			Rows.Add(new DES_FRRow("Ficelle"));
			// Index 175, DES_VINE.
			Rows.Add(new DES_FRRow("Vigne"));
			// Index 176, DES_SPIDERSILK.
			Rows.Add(new DES_FRRow("Soie d'araignée"));
			// Index 177, DES_COAL, the last material. Its description is at 304, which is 177+127.
			Rows.Add(new DES_FRRow("Charbon"));
			// Index 178, DES_BLUNT_DAMAGE. Attributes and effects run from 178 to 256;
			// BLUNT_DAMAGE_DES is at 305.
			Rows.Add(new DES_FRRow("Dégâts Contondants"));
			// Index 179, DES_PIERCING_DAMAGE.
			Rows.Add(new DES_FRRow("Dégâts Perforants"));
			// Index 180, DES_ARMOUR.
			Rows.Add(new DES_FRRow("Armure"));
			// Index 181, DES_ATTRACTIVENESS.
			Rows.Add(new DES_FRRow("Attractivité"));
			// Index 182, DES_DAMAGE.
			Rows.Add(new DES_FRRow("Dégâts"));
			// Index 183, DES_SHIELDING. The same text is also used at index 592, DES_BUCKLER, in
			// the item block.
			Rows.Add(new DES_FRRow("Protection"));
			// Index 184, DES_DEXTERITY.
			Rows.Add(new DES_FRRow("Dextérité"));
			// Index 185, DES_HEALTH.
			Rows.Add(new DES_FRRow("Santé"));
			// Index 186, DES_WOUND.
			Rows.Add(new DES_FRRow("Blessure"));
			// Index 187, DES_HERBALISM.
			Rows.Add(new DES_FRRow("Herboristerie"));
			// Index 188, DES_INTELLIGENCE.
			Rows.Add(new DES_FRRow("Intelligence"));
			// Index 189, DES_LEECH, the last label whose description is at i+127 (316).
			Rows.Add(new DES_FRRow("Sangsue"));
			// Index 190, DES_POISON, the first label whose description is at i+128. DES_MEDIC_DES
			// at 317 has no label in this run, and it pushes POISON_DES to 318.
			Rows.Add(new DES_FRRow("Poison"));
			// Index 191, DES_POISONED. Three poison levels sit at 191 to 193.
			Rows.Add(new DES_FRRow("Empoisonné"));
			// Index 192, DES_HEAVILY_POISONED.
			Rows.Add(new DES_FRRow("Massivement Empoisonné"));
			// Index 193, DES_DEADLY_POISONED.
			Rows.Add(new DES_FRRow("Mortellement Empoisonné"));
			// Index 194, DES_SICK. Three sickness levels sit at 194 to 196, mirroring the poison
			// levels.
			Rows.Add(new DES_FRRow("Malade"));
			// Index 195, DES_HEAVILY_SICK.
			Rows.Add(new DES_FRRow("Massivement Malade"));
			// Index 196, DES_DEADLY_SICK.
			Rows.Add(new DES_FRRow("Mortellement Malade"));
			// Index 197, DES_RANGED_DAMAGE.
			Rows.Add(new DES_FRRow("Dégâts à Distance"));
			// Index 198, DES_SPEECH.
			Rows.Add(new DES_FRRow("Discours"));
			// Index 199, DES_STEALTH.
			Rows.Add(new DES_FRRow("Furtivité"));
			// Index 200, DES_STRENGTH.
			Rows.Add(new DES_FRRow("Force"));
			// Index 201, DES_TACTICS.
			Rows.Add(new DES_FRRow("Tactiques"));
			// Index 202, DES_TRAPS.
			Rows.Add(new DES_FRRow("Pièges"));
			// Index 203, DES_WILL.
			Rows.Add(new DES_FRRow("Volonté"));
			// Index 204, DES_GATHERING.
			Rows.Add(new DES_FRRow("Rassembler"));
			// Index 205, DES_CRAFT.
			Rows.Add(new DES_FRRow("Produire"));
			// Index 206, DES_FOLKLORE.
			Rows.Add(new DES_FRRow("Folklore"));
			// Index 207, DES_MAGIC.
			Rows.Add(new DES_FRRow("Magie"));
			// Index 208, DES_ANIMAL_KINSHIP.
			Rows.Add(new DES_FRRow("Parenté Animale"));
			// Index 209, DES_PERCEPTION.
			Rows.Add(new DES_FRRow("Perception"));
			// Index 210, DES_CURSE. Curse keys run from 210 to 214.
			Rows.Add(new DES_FRRow("Malédiction"));
			// Index 211, DES_CURSED.
			Rows.Add(new DES_FRRow("Maudit"));
			// Index 212, DES_CURSE_OF_THE_DARKNESS.
			Rows.Add(new DES_FRRow("Malédiction de l'Obscurité"));
			// Index 213, DES_DEFORMING_CURSE.
			Rows.Add(new DES_FRRow("Malédiction de Déformation"));
			// Index 214, DES_WEAKENING_CURSE.
			Rows.Add(new DES_FRRow("Malédiction d'Affaiblissement"));
			// Index 215, DES_BLESS_OF_STRENGTH. Eight blessings run from 215 to 222; their
			// descriptions are at 343 to 350.
			Rows.Add(new DES_FRRow("Bénédiction de Force"));
			// Index 216, DES_BLESS_OF_HEALTH.
			Rows.Add(new DES_FRRow("Bénédiction de Santé"));
			// Index 217, DES_BLESS_OF_DEXTERITY.
			Rows.Add(new DES_FRRow("Bénédiction de Dextérité"));
			// Index 218, DES_BLESS_OF_SPEECH.
			Rows.Add(new DES_FRRow("Bénédiction de Discours"));
			// Index 219, DES_BLESS_OF_MAGIC.
			Rows.Add(new DES_FRRow("Bénédiction de Magie"));
			// Index 220, DES_BLESS_OF_ATTRACTIVENESS.
			Rows.Add(new DES_FRRow("Bénédiction d'Attractivité"));
			// Index 221, DES_BLESS_OF_INTELLIGENCE.
			Rows.Add(new DES_FRRow("Bénédiction d'Intelligence"));
			// Index 222, DES_BLESS_OF_WILL.
			Rows.Add(new DES_FRRow("Bénédiction de Volonté"));
			// Index 223, DES_CHILD.
			Rows.Add(new DES_FRRow("Enfant"));
			// Index 224, DES_RED_RIBBON.
			Rows.Add(new DES_FRRow("Ruban Rouge"));
			// Index 225, DES_ELDERBERRY.
			Rows.Add(new DES_FRRow("Sureau"));
			// Index 226, DES_COSMIC_TREE_SHARD.
			Rows.Add(new DES_FRRow("Fragment d'Arbre Cosmique"));
			// Index 227, DES_POPPY_SEEDS.
			Rows.Add(new DES_FRRow("Graines de Coquelicot"));
			// Index 228, DES_VISION.
			Rows.Add(new DES_FRRow("Vision"));
			// Index 229, DES_ADD_FOOD. The ADD_ keys run from 229 to 232.
			Rows.Add(new DES_FRRow("Ajouter Nourriture"));
			// Index 230, DES_ADD_VEGETABLE.
			Rows.Add(new DES_FRRow("Ajouter Légumes"));
			// Index 231, DES_ADD_RANDOM_RESOURCE.
			Rows.Add(new DES_FRRow("Ajouter une Ressource Aléatoire"));
			// Index 232, DES_ADD_HEALING.
			Rows.Add(new DES_FRRow("Ajouter Guérison"));
			// Index 233, DES_ATTRACT_CHILDREN. Eight ATTRACT_ keys run from 233 to 240; their
			// descriptions are at 361 to 368.
			Rows.Add(new DES_FRRow("Attirer les Enfants"));
			// Index 234, DES_ATTRACT_ELVEN.
			Rows.Add(new DES_FRRow("Attirer les Elfes"));
			// Index 235, DES_ATTRACT_GOBLIN.
			Rows.Add(new DES_FRRow("Attirer un Gobelin"));
			// Index 236, DES_ATTRACT_DWARF.
			Rows.Add(new DES_FRRow("Attirer un Nain"));
			// Index 237, DES_ATTRACT_ORC.
			Rows.Add(new DES_FRRow("Attirer un Orc"));
			// Index 238, DES_ATTRACT_BEAST.
			Rows.Add(new DES_FRRow("Attirer une Bête"));
			// Index 239, DES_ATTRACT_DEMON.
			Rows.Add(new DES_FRRow("Attirer un Démon"));
			// Index 240, DES_ATTRACT_HUMAN.
			Rows.Add(new DES_FRRow("Attirer un Humain"));
			// Index 241, DES_SHIELDING_BONUS. The _BONUS keys run from 241 to 244.
			Rows.Add(new DES_FRRow("Bonus de Protection"));
			// Index 242, DES_MAGIC_BONUS.
			Rows.Add(new DES_FRRow("Bonus de Magie"));
			// Index 243, DES_DAMAGE_BONUS.
			Rows.Add(new DES_FRRow("Bonus de Dégâts"));
			// Index 244, DES_CRAFTING_BONUS.
			Rows.Add(new DES_FRRow("Bonus d'Artisanat"));
			// Index 245, DES_FAST_REACTION. Indices 245 to 256 hold twelve technique names in
			// three groups of four. Their descriptions at 373 to 384 keep that grouping, and each
			// group repeats its challenge-type wording.
			Rows.Add(new DES_FRRow("Réaction Rapide"));
			// Index 246, DES_LIGHT_STEPS.
			Rows.Add(new DES_FRRow("Pas Légers"));
			// Index 247, DES_CLEAR_MIND.
			Rows.Add(new DES_FRRow("Esprit Clair"));
			// Index 248, DES_CONCENTRATION.
			Rows.Add(new DES_FRRow("Concentration"));
			// Index 249, DES_ADRENALINE_BOOST, the first of the second group of four.
			Rows.Add(new DES_FRRow("Boost d'Adrénaline"));
			// Index 250, DES_BACKSTAB.
			Rows.Add(new DES_FRRow("Attaque Sournoise"));
			// Index 251, DES_FEINT.
			Rows.Add(new DES_FRRow("Feinte"));
			// Index 252, DES_DIVINATION.
			Rows.Add(new DES_FRRow("Divination"));
			// Index 253, DES_STURDINESS, the first of the third group of four.
			Rows.Add(new DES_FRRow("Solidité"));
			// Index 254, DES_DISTRACTION.
			Rows.Add(new DES_FRRow("Distraction"));
			// Index 255, DES_FIND_WEAKNESS.
			Rows.Add(new DES_FRRow("Trouver une Faiblesse"));
			// Index 256, DES_SIXTH_SENSE, the last short label. Its description is at 256+128 =
			// 384.
			Rows.Add(new DES_FRRow("Sixième Sens"));
			// Index 257, DES_WOOD_DES. This opens the 128 descriptions at 257 to 384. There is one
			// for each label from 130 to 256, plus DES_MEDIC_DES at 317.
			Rows.Add(new DES_FRRow("Bois Régulier. Avec un peu d'effort, il peut être taillé pour en faire quelque chose d'utile. Ou utilisé comme combustible."));
			// Index 258, DES_ELVEN_WOOD_DES.
			Rows.Add(new DES_FRRow("Le Bois d'Elfes est assez rare, souvent négligé par les cueilleurs. Plus durable que le bois commun."));
			// Index 259, DES_DARK_WOOD_DES.
			Rows.Add(new DES_FRRow("Presque de couleur noire avec une texture épineuse, le Bois Foncé doit être manipulé avec précaution. Légèrement toxique."));
			// Index 260, DES_DRYAD_WOOD_DES.
			Rows.Add(new DES_FRRow("Bois Noir qui libère de la résine dorée lorsqu'il est coupé. Très rare, mais les objets qui en sont fait sont de très bonne qualité."));
			// Index 261, DES_ANCIENT_WOOD_DES.
			Rows.Add(new DES_FRRow("Extrêmement rare, ne pousse que dans les forêts les plus anciennes de Thea. Apprécié pour ses qualités vénéneuses et sa durabilité."));
			// Index 262, DES_IRON_DES, which is 135+127.
			Rows.Add(new DES_FRRow("Le plus commun de tous les métaux, souvent utilisé pour la fabrication d'armes et d'armures."));
			// Index 263, DES_GOLD_DES.
			Rows.Add(new DES_FRRow("Utilisé principalement pour le commerce et la décoration, l'or est privilégié par les dragons et les nains aussi. Dans des mains habiles, l'or peut faire une excellente arme ou armure."));
			// Index 264, DES_STEEL_DES.
			Rows.Add(new DES_FRRow("Matériau très résistant, mais difficile à obtenir. Aujourd'hui, l'acier est généralement récupéré sur des objets fabriqués avant le cataclysme."));
			// Index 265, DES_SILVER_DES.
			Rows.Add(new DES_FRRow("Métal mou, blanc et brillant. Les légendes disent qu'il est très efficace contre les créatures artificielles."));
			// Index 266, DES_MITHRILL_DES.
			Rows.Add(new DES_FRRow("Extrêmement rare, difficile à extraire et à traiter. Tout ce qui est créé à partir de cette matière durera presque pour toujours."));
			// Index 267, DES_SANDSTONE_DES.
			Rows.Add(new DES_FRRow("Roche jaunâtre, composée principalement de minéraux de la taille du sable ou de grains de roche. Convient comme matériau de construction."));
			// Index 268, DES_CLAY_DES.
			Rows.Add(new DES_FRRow("L'argile est un très bon matériau de construction. Plastique lorsqu'il est mouillé et facile à former, il devient dur et cassant après séchage ou chauffage."));
			// Index 269, DES_QUARTZ_DES.
			Rows.Add(new DES_FRRow("Minéral abondant, très dur. Autrefois utilisé pour les sculptures décoratives, désormais valorisé pour sa durabilité. Disponible en plusieurs couleurs."));
			// Index 270, DES_GRANITE_DES.
			Rows.Add(new DES_FRRow("Le Granit se trouve sous forme de roches massives, lourdes et dures. Principalement utilisé pour la construction, il convient également pour les armes."));
			// Index 271, DES_OBSIDIAN_DES.
			Rows.Add(new DES_FRRow("L'Obsidienne est un verre volcanique, créé quand la lave chaude refroidit rapidement. Produire avec elle est difficile et prend du temps, mais les armes en obsidienne sont très aiguisées."));
			// Index 272, DES_MOONSTONE_DES.
			Rows.Add(new DES_FRRow("Les Pierres de Lune sont des pierres précieuses qui tiennent leur nom de leur surface ronde et douce comme la surface de la lune. On leur attribut aussi les mêmes pouvoirs mystiques que l’astre."));
			// Index 273, DES_AMBER_DES. Descriptions 273 to 277 end with one shared sentence.
			// Changing that sentence means editing all five literals.
			Rows.Add(new DES_FRRow("Résine d'arbre fossilisée. Les Gemmes donnent un bonus de compétence aléatoire sur les armes et l'armure d'artisanat, la rareté de la gemme améliore la force du bonus."));
			// Index 274, DES_MALACHITE_DES.
			Rows.Add(new DES_FRRow("Pierre précieuse verte. Les Gemmes donnent un bonus de compétence aléatoire sur les armes et l'armure d'artisanat, la rareté de la gemme améliore la force du bonus."));
			// Index 275, DES_TOPAZ_DES.
			Rows.Add(new DES_FRRow("Pierre de verre brillante. Les Gemmes donnent un bonus de compétence aléatoire sur les armes et l'armure d'artisanat, la rareté de la gemme améliore la force du bonus."));
			// Index 276, DES_RUBY_DES.
			Rows.Add(new DES_FRRow("Connues comme les Pierres de sang. Les Gemmes donnent un bonus de compétence aléatoire sur les armes et l'armure d'artisanat, la rareté de la gemme améliore la force du bonus."));
			// Index 277, DES_DIAMOND_DES.
			Rows.Add(new DES_FRRow("La plus précieuse des pierres précieuses. Les Gemmes donnent un bonus de compétence aléatoire sur les armes et l'armure d'artisanat, la rareté de la gemme améliore la force du bonus."));
			// Index 278, DES_LEATHER_DES, which is 151+127.
			Rows.Add(new DES_FRRow("Le cuir est un matériau durable et flexible créé par le tannage de cuir brut d'animaux. Souvent transformé en armure et en vêtements."));
			Rows.Add(new DES_FRRow("Le Cuir fourré est plus épais que le cuir normal et offre donc une meilleure protection."));
			Rows.Add(new DES_FRRow("Cuir fait d'un cuir brut reptilien, plus dur et plus robuste. Excellent matériau pour les armures légères et moyennes."));
			Rows.Add(new DES_FRRow("Difficile à trouver et encore plus difficile à acquérir. Aucun dragon ne se séparera de lui sans combattre, mais il est l'un des meilleurs matériaux qui existent."));
			// Index 282, DES_BONE_DES.
			Rows.Add(new DES_FRRow("Les Os, restes de créatures vivantes, peuvent être dispersés dans tout Thea. Même s'ils ne sont pas très engageants, les os peuvent être transformés en de nombreux objets utiles ou même en constructions."));
			Rows.Add(new DES_FRRow("Les Os de monstre sont des os de créatures artificielles. Ils semblent accroître l'endurance de l'équipement."));
			Rows.Add(new DES_FRRow("Quelqu'un a passé beaucoup de temps et d'énergie à imprégner les os ordinaires de magie. Les os enchantés sont plus durables et ils ont acquis une lueur verte mystérieuse."));
			Rows.Add(new DES_FRRow("L'Os de dragon est un type unique d'os, il contient certaines capacités du dragon. Seuls les meilleurs artisans sont capables de transformer ces os en des équipements exceptionnels."));
			// Index 286, DES_MEAT_DES, which is 159+127.
			Rows.Add(new DES_FRRow("Un morceau de viande juteuse."));
			Rows.Add(new DES_FRRow("Un morceau juteux de volailles."));
			Rows.Add(new DES_FRRow("Ne sent pas très bon mais est très nutritif."));
			Rows.Add(new DES_FRRow("Ingrédient principal dans plusieurs plats."));
			Rows.Add(new DES_FRRow("Les noix sont à la fois saines et étonnamment nourrissantes."));
			Rows.Add(new DES_FRRow("Les légumes sont la base d'une alimentation saine. Toutes les mamans sont unanimes : mangez vos légumes !"));
			// Index 292, DES_FRUIT_DES. The next row, index 293 (DES_EXOTIC_FRUIT_DES), repeats
			// this string exactly.
			Rows.Add(new DES_FRRow("Les fruits sont un supplément savoureux à tout régime alimentaire. Trouver des variétés comestibles n'est pas si facile, de nombreux arbres fruitiers sont morts à cause de l'Obscurité."));
			// Index 293, DES_EXOTIC_FRUIT_DES.
			Rows.Add(new DES_FRRow("Les fruits sont un supplément savoureux à tout régime alimentaire. Trouver des variétés comestibles n'est pas si facile, de nombreux arbres fruitiers sont morts à cause de l'Obscurité."));
			Rows.Add(new DES_FRRow("Les champignons sauvages sont très savoureux, mais attention a ceux que vous choisissez !"));
			Rows.Add(new DES_FRRow("Les herbes peuvent être utilisées aussi bien pour la médecine que pour la cuisine. Rappelez-vous, les Herbes aideront à combattre les Épidémies !"));
			Rows.Add(new DES_FRRow("L'algue est une plante d'eau, souvent utilisée dans la cuisine des Royaumes de l'Est."));
			// Index 297, DES_STRAW_DES.
			Rows.Add(new DES_FRRow("Ces tiges de plantes, une fois séchées, sont fréquemment utilisées pour construire et fabriquer des objets de base."));
			Rows.Add(new DES_FRRow("Tiges ligneuses recueillies sur de hautes herbes. Plus durables que la paille, mais moins souples."));
			Rows.Add(new DES_FRRow("Cette fibre végétale est un matériau idéal pour fabriquer des objets légers et robustes."));
			Rows.Add(new DES_FRRow("Supérieur en force et en résilience, mais très difficile à trouver dans Thea."));
			Rows.Add(new DES_FRRow("Fibres produites à partir de plantes, utilisées pour la confection des vêtements ou les cordes à l'arc."));
			Rows.Add(new DES_FRRow("Fibres végétales longues et fortes, elles poussent principalement sur de grands arbres."));
			Rows.Add(new DES_FRRow("Soie d'araignée délicate et soyeuse au toucher, elle est cependant l'un des matériaux les plus résistants."));
			// Index 304, DES_COAL_DES, the last material description.
			Rows.Add(new DES_FRRow("Le charbon n'est pas le meilleur matériau de construction, cependant, il brûle remarquablement bien pour un rocher."));
			// Index 305, DES_BLUNT_DAMAGE_DES, the first attribute description.
			Rows.Add(new DES_FRRow("Tous dégâts restants après avoir tué un adversaire sont ensuite infligés au deuxième adversaire."));
			// Index 306, DES_PIERCING_DAMAGE_DES.
			Rows.Add(new DES_FRRow("La Carte infligeant des Dégâts Perforants est placée devant la dernière carte et lui inflige la moitié de ses Dégâts Perforants (sans effet supplémentaire), mais seulement quand la dernière carte est la carte d'un adversaire."));
			// Index 307, DES_ARMOUR_DES. Upper-case words such as COMBAT are plain capitals in the
			// string, not markup.
			Rows.Add(new DES_FRRow("L'Armure est la compétence de défense primaire pour les défis de COMBAT. C'est un mélange des bonus de Santé et d'Équipements."));
			Rows.Add(new DES_FRRow("L'Attractivité est utilisée dans de nombreux événements et pour la Première Action et la Contre Attaque dans les défis SOCIAUX."));
			Rows.Add(new DES_FRRow("Les Dégâts sont la puissance d'attaque au cours des défis de COMBAT."));
			Rows.Add(new DES_FRRow("La Protection est une capacité qui compte principalement sur l'équipement pour protéger l'utilisateur (ou d'autres personnages) au cours des défis de COMBAT."));
			Rows.Add(new DES_FRRow("La Dextérité correspond non seulement à votre agilité mais augmente également votre Furtivité. Dextérité et Furtivité sont utilisées dans une variété de défis, la CHASSE, la FURTIVITÉ et le COMBAT."));
			Rows.Add(new DES_FRRow("La Santé indique la quantité de dégâts vous pouvez subir avant de mourir, elle augmente aussi votre armure pendant le combat."));
			Rows.Add(new DES_FRRow("Les blessures montrent la quantité de dégâts que vous avez subis et abaisse votre Santé."));
			Rows.Add(new DES_FRRow("L'herboristerie est la capacité à collecter et utiliser des herbes. Elle est utilisée dans les défis de MALADIE."));
			Rows.Add(new DES_FRRow("L'Intelligence est la compétence principale des défis INTELLIGENCE, mais elle est également utilisée dans de nombreux autres cas et peut vous aider à surmonter de nombreux obstacles."));
			// Index 316, DES_LEECH_DES, computed as 189+127. It is the last description before the
			// offset shifts.
			Rows.Add(new DES_FRRow("La capacité de draîner la vie de vos victimes vous permet de recouvrer la SANTÉ à niveau égal de celui de la sangsue."));
			// Index 317, DES_MEDIC_DES. No DES_MEDIC label exists in the 130 to 256 run, so this
			// row has no label partner there. Every description after it therefore sits at its
			// label index plus 128. The DES_MEDIC key at index 958 is a creature label and is not
			// tied to this row by position.
			Rows.Add(new DES_FRRow("Une compétence Médecin est inestimable pour combattre dans les défis de MALADIE et elle abaisse les chances de mourir de BLESSURES pour le groupe avec cette compétence."));
			// Index 318, DES_POISON_DES, computed as 190+128.
			Rows.Add(new DES_FRRow("Si vous attaquez une créature blessée au combat, les DÉGÂTS DE POSION sont doublés."));
			// Index 319, DES_POISONED_DES. Index 320 (DES_HEAVILY_POISONED_DES) has the same text,
			// and index 321 extends it with one more sentence.
			Rows.Add(new DES_FRRow("Le poison inflige des BLESSURES à chaque tour et reste sur vous jusqu'à ce que vous trouviez le moyen de le guérir."));
			// Index 320, DES_HEAVILY_POISONED_DES.
			Rows.Add(new DES_FRRow("Le poison inflige des BLESSURES à chaque tour et reste sur vous jusqu'à ce que vous trouviez le moyen de le guérir."));
			// Index 321, DES_DEADLY_POISONED_DES.
			Rows.Add(new DES_FRRow("Le poison inflige des BLESSURES à chaque tour et reste sur vous jusqu'à ce que vous trouviez le moyen de le guérir. Un poison fort est susceptible de vous tuer rapidement !"));
			// Index 322, DES_SICK_DES. Sickness descriptions run from 322 to 324, and all three
			// end with the same sentence.
			Rows.Add(new DES_FRRow("La Maladie est un ennemi ordinaire dans Thea, elle ne vous tuera probablement pas, mais entraînera peut-être des complications. Si elle ne vous tue pas, la Maladie finira par disparaître."));
			Rows.Add(new DES_FRRow("Une Maladie grave vous affaiblit et peut vous tuer si elle n'est pas soignée. Si elle ne vous tue pas, la Maladie finira par disparaître."));
			Rows.Add(new DES_FRRow("Une Maladie mortelle vous tuera probablement si elle n'est pas soignée ! Si elle ne vous tue pas, la Maladie finira par disparaître."));
			// Index 325, DES_RANGED_DAMAGE_DES, computed as 197+128.
			Rows.Add(new DES_FRRow("Les Dégâts à distance octroie les capacités TACTIQUES pendant les défis de COMBAT et de CHASSE."));
			Rows.Add(new DES_FRRow("Le Discours montre l'éloquence de votre peuple. Il est utilisé dans les défis SOCIAUX et peut vous aider à sortir de nombreux endroits étroits à l'aide de la diplomatie."));
			Rows.Add(new DES_FRRow("La Furtivité est votre capacité à vous déplacer en silence, invisible pour vos ennemis, elle est stimulée par la DEXTÉRITÉ et utilisée dans plusieurs défis, mais surtout dans la FURTIVITÉ."));
			Rows.Add(new DES_FRRow("La force détermine vos dégâts, votre levée ainsi que votre force physique générale. Utilisée dans de nombreux défis, y compris en COMBAT et en PHYSIQUE."));
			Rows.Add(new DES_FRRow("Les Tactiques sont utilisées dans de nombreux défis pour donner des mouvements tactiques."));
			Rows.Add(new DES_FRRow("La capacité d'utiliser des Pièges est très utile, la compétence est principalement utilisée dans les défis de CHASSE, TACTIQUE et de COMBAT."));
			Rows.Add(new DES_FRRow("La Volonté est la compétence primaire de défense pour de nombreux défis, y compris SOCIAL et SORTILÈGE."));
			// Index 332, DES_GATHERING_DES.
			Rows.Add(new DES_FRRow("Le Rassemblement détermine votre capacité à rassembler les matériaux et la vitesse à laquelle vous le faites. Également utilisé dans les défis de CHASSE."));
			Rows.Add(new DES_FRRow("La capacité à créer des objets et à construire. La Fabrication peut être augmentée par certains OUTILS."));
			Rows.Add(new DES_FRRow("Le Folklore représente à la fois la sagesse, les connaissances et les rituels folkloriques. Utilisé dans les défis d'INTELLIGENCE et SORTILÈGE."));
			Rows.Add(new DES_FRRow("La Magie est une compétence rare et recherchée. Elle est utilisée dans les défis de SORTILÈGE, mais peut aussi vous aider à résoudre de nombreuses situations de façon inattendue."));
			Rows.Add(new DES_FRRow("Comprendre le monde animal peut être utile dans de nombreuses situations. Utilisé dans les défis de CHASSE."));
			Rows.Add(new DES_FRRow("La Perception est votre capacité à repérer les choses, à évaluer le danger et à continuer l'exploration. Utilisée comme une Tactique dans de nombreux défis, y compris, la CHASSE ou l'INTELLIGENCE."));
			// Index 338, DES_CURSE_DES.
			Rows.Add(new DES_FRRow("Connaissance des malédictions. Utilisée pendant les défis de SORTILÈGE."));
			// Index 339, DES_CURSED_DES. Modifiers such as (+5) in these curse and blessing texts
			// are literal wording and are not computed in these lines.
			Rows.Add(new DES_FRRow("Vous avez été Maudit et vous subissez une BLESSURE grave (+5) qui ne guérira que lorsque la magie noire sera retirée."));
			Rows.Add(new DES_FRRow("Une Malédiction d'Obscurité enlève un peu de votre Volonté (-5) et reste jusqu'à ce que le Sortilège soit brisé !"));
			Rows.Add(new DES_FRRow("Une Malédiction de Difformité enlève un peu de votre Attractivité (-5) et reste jusqu'à ce que le Sortilège soit brisé !"));
			Rows.Add(new DES_FRRow("Une Malédiction d'Affaiblissement enlève un peu de votre FORCE (-1) et reste jusqu'à ce que le Sortilège soit brisé !"));
			// Index 343, DES_BLESS_OF_STRENGTH_DES, computed as 215+128. The eight blessing texts
			// at 343 to 350 follow one sentence pattern.
			Rows.Add(new DES_FRRow("Une Bénédiction de Force ajoute de la FORCE (+5) pour un nombre défini de tours."));
			Rows.Add(new DES_FRRow("Une Bénédiction de Santé ajoute de la SANTÉ (+8) pour un nombre défini de tours."));
			Rows.Add(new DES_FRRow("Une Bénédiction de Dextérité ajoute de la DEXTÉRITÉ (+5) pour un nombre défini de tours."));
			Rows.Add(new DES_FRRow("Une Bénédiction de Discours ajoute du DISCOURS (+5) pour un nombre défini de tours."));
			Rows.Add(new DES_FRRow("Une Bénédiction de Magie ajoute de la MAGIE (+3) pour un nombre défini de tours."));
			Rows.Add(new DES_FRRow("Une Bénédiction de Attractivité ajoute de l'ATTRACTIVITÉ (+5) pour un nombre défini de tours."));
			Rows.Add(new DES_FRRow("Une Bénédiction de Intelligence ajoute de l'INTELLIGENCE (+5) pour un nombre défini de tours."));
			Rows.Add(new DES_FRRow("Une Bénédiction de Volonté ajoute de la VOLONTÉ (+5) pour un nombre défini de tours."));
			// Index 351, DES_CHILD_DES.
			Rows.Add(new DES_FRRow("Pas d'une grande aide en ce moment, mais un jour il grandira."));
			Rows.Add(new DES_FRRow("Pour certaines raisons mystiques, des rubans rouges sont le fléau de nombreux démons."));
			Rows.Add(new DES_FRRow("Les baies de sureau sont utilisées dans les rituels folkloriques pour éloigner les mauvais esprits, ou accentuer les pouvoirs magiques."));
			Rows.Add(new DES_FRRow("Pièces de l'Arbre Cosmique argenté."));
			Rows.Add(new DES_FRRow("Les graines de pavot sont communément utilisées dans les rituels et les sorts magiques."));
			Rows.Add(new DES_FRRow("Augmente la portée de la visibilité du Village."));
			// Index 357, DES_ADD_FOOD_DES, computed as 229+128.
			Rows.Add(new DES_FRRow("Produit de la nourriture à chaque tour."));
			Rows.Add(new DES_FRRow("Produit des légumes à chaque tour."));
			Rows.Add(new DES_FRRow("Donne une ressource aléatoire à chaque tour."));
			Rows.Add(new DES_FRRow("Augmente l'efficacité de la guérison quand la nourriture et les matériaux brûlants sont stockés dans le Village."));
			// Index 361, DES_ATTRACT_CHILDREN_DES. The eight ATTRACT_ texts at 361 to 368 share
			// one sentence shape with the race word changed.
			Rows.Add(new DES_FRRow("Une chance qu'un enfant arrive dans votre village à chaque tour !"));
			Rows.Add(new DES_FRRow("Une chance qu'un Elfe rejoint votre Villageà chaque tour !"));
			Rows.Add(new DES_FRRow("Une chance qu'un Gobelin rejoint votre Village à chaque tour !"));
			Rows.Add(new DES_FRRow("Une chance qu'un Nain rejoint votre Village à chaque tour !"));
			Rows.Add(new DES_FRRow("Une chance qu'un Orc rejoint votre Village à chaque tour !"));
			Rows.Add(new DES_FRRow("Une chance qu'un Animal rejoint votre Village à chaque tour !"));
			Rows.Add(new DES_FRRow("Une chance qu'un Démon rejoint votre Village à chaque tour !"));
			Rows.Add(new DES_FRRow("Une chance qu'un Homme rejoint votre Village à chaque tour !"));
			// Index 369, DES_SHIELDING_BONUS_DES.
			Rows.Add(new DES_FRRow("La Protection est une capacité qui compte principalement sur l'équipement pour protéger le porteur (ou d'autres personnages) au cours d'un combat."));
			Rows.Add(new DES_FRRow("Donne un bonus de Magie aux habitants du Village."));
			Rows.Add(new DES_FRRow("Donne un bonus de Dégâts aux habitants du Village."));
			Rows.Add(new DES_FRRow("Donne un bonus de Fabrication aux habitants du Village."));
			// Index 373, DES_FAST_REACTION_DES. Texts 373 to 384 come in threes: four
			// place-in-front effects, four double-damage effects, and four heal effects, each
			// naming its challenge pair.
			Rows.Add(new DES_FRRow("Dans les défis PHYSIQUE et MALADIE. La carte qui inflige des Dégâts de Réaction Rapide est placée devant la dernière carte si c'était une carte ennemie, elle infligera également la moitié des Dégâts de Réaction Rapide."));
			Rows.Add(new DES_FRRow("Dans les défis FURTIVITÉ et CHASSE. La carte qui inflige des Dégâts de Pas Légers est placée devant la dernière carte si c'était une carte ennemie, elle infligera également la moitié des Dégâts de Pas Légers."));
			Rows.Add(new DES_FRRow("Dans les défis SOCIAL et TACTIQUE. La carte qui inflige des Dégâts d'Esprit Clair est placée devant la dernière carte si c'était une carte ennemie, elle infligera également la moitié des Dégâts d'Esprit Clair."));
			Rows.Add(new DES_FRRow("Dans les défis INTELLIGENCE et SORTILÈGE. La carte qui inflige des Dégâts de Concentration est placée devant la dernière carte si c'était une carte ennemie, elle infligera également la moitié des Dégâts de Concentration."));
			// Index 377, DES_ADRENALINE_BOOST_DES.
			Rows.Add(new DES_FRRow("Dans les défis PHYSIQUE et MALADIE. Inflige des dégâts doubles de Boost d'Adrénaline à des personnages ayant subi des dégâts."));
			Rows.Add(new DES_FRRow("Dans les défis FURTIVITÉ et CHASSE. Inflige des dégâts doubles d'Attaque Sournoise à des personnages ayant subi des dégâts."));
			Rows.Add(new DES_FRRow("Dans les défis SOCIAL et TACTIQUE. Inflige des dégâts doubles de Feinte à des personnages ayant subi des dégâts."));
			Rows.Add(new DES_FRRow("Dans les défis INTELLIGENCE et SORTILÈGE. Inflige des dégâts doubles de Divination à des personnages ayant subi des dégâts."));
			// Index 381, DES_STURDINESS_DES.
			Rows.Add(new DES_FRRow("Dans les défis PHYSIQUE et MALADIE. Inflige des dégâts à l'ennemi et vous guérit pour une quantité de Robustesse."));
			Rows.Add(new DES_FRRow("Dans les défis FURTIVITÉ et CHASSE. Inflige des dégâts à l'ennemi et vous guérit pour une quantité de Distraction."));
			Rows.Add(new DES_FRRow("Dans les défis SOCIAL et TACTIQUE. Inflige des dégâts à l'ennemi et vous guérit pour une quantité de Trouver une Faiblesse."));
			// Index 384, DES_SIXTH_SENSE_DES, computed as 256+128, the last description in this
			// run.
			Rows.Add(new DES_FRRow("Dans les défis INTELLIGENCE et SORTILÈGE. Inflige des dégâts à l'ennemi et vous guérit pour une quantité de Sixième Sens."));
			// Index 385, DES_1H_SWORDS. This opens 31 category labels at indices 385 to 415. Their
			// descriptions follow at 416 to 446 in the same order, each at i+31, so 385 maps to
			// 416.
			Rows.Add(new DES_FRRow("Épées à une main"));
			// Index 386, DES_2H_SWORDS.
			Rows.Add(new DES_FRRow("Épées à deux mains"));
			// Index 387, DES_1H_AXES.
			Rows.Add(new DES_FRRow("Haches à une seule main"));
			// Index 388, DES_2H_AXES.
			Rows.Add(new DES_FRRow("Haches à deux mains"));
			// Index 389, DES_BOWS.
			Rows.Add(new DES_FRRow("Arcs"));
			// Index 390, DES_CROSSBOWS.
			Rows.Add(new DES_FRRow("Arbalètes"));
			// Index 391, DES_WAR_HAMMERS.
			Rows.Add(new DES_FRRow("Marteaux de Guerre"));
			// Index 392, DES_PIKES.
			Rows.Add(new DES_FRRow("Piques"));
			// Index 393, DES_CLUBS.
			Rows.Add(new DES_FRRow("Massues"));
			// Index 394, DES_STAVES.
			Rows.Add(new DES_FRRow("Bâtons"));
			// Index 395, DES_SHIELDS.
			Rows.Add(new DES_FRRow("Boucliers"));
			// Index 396, DES_LIGHT_ARMOURS.
			Rows.Add(new DES_FRRow("Armures Légères"));
			// Index 397, DES_MEDIUM_ARMOURS.
			Rows.Add(new DES_FRRow("Armures Moyennes"));
			// Index 398, DES_HEAVY_ARMOURS.
			Rows.Add(new DES_FRRow("Armures Lourdes"));
			// Index 399, DES_CLOTHES.
			Rows.Add(new DES_FRRow("Vêtements"));
			// Index 400, DES_COOKED_MEALS. Meal categories run from 400 to 402.
			Rows.Add(new DES_FRRow("Repas Cuisinés"));
			// Index 401, DES_ROASTED_MEALS.
			Rows.Add(new DES_FRRow("Repas Rôtis"));
			// Index 402, DES_BAKED_MEALS.
			Rows.Add(new DES_FRRow("Repas au Four"));
			// Index 403, DES_PALISADE. Building keys run from 403 to 411; their descriptions are
			// at 434 to 442.
			Rows.Add(new DES_FRRow("Palissade"));
			// Index 404, DES_SMITHY.
			Rows.Add(new DES_FRRow("Forge"));
			// Index 405, DES_TOTEM.
			Rows.Add(new DES_FRRow("Totem"));
			// Index 406, DES_WATCHTOWER.
			Rows.Add(new DES_FRRow("Tour de Guet"));
			// Index 407, DES_PASTURE.
			Rows.Add(new DES_FRRow("Pâturage"));
			// Index 408, DES_WELL.
			Rows.Add(new DES_FRRow("Fontaine"));
			// Index 409, DES_BARRACKS.
			Rows.Add(new DES_FRRow("Casernes"));
			// Index 410, DES_HERBALISTS_HUT.
			Rows.Add(new DES_FRRow("La Hutte des Herboristes"));
			// Index 411, DES_CABBAGE_FIELD.
			Rows.Add(new DES_FRRow("Champ de Choux"));
			// Index 412, DES_CRAFT_TOOLS.
			Rows.Add(new DES_FRRow("Outils d'artisanat"));
			// Index 413, DES_GATHERING_TOOLS.
			Rows.Add(new DES_FRRow("Outils de Ramassage"));
			// Index 414, DES_JEWELLERY.
			Rows.Add(new DES_FRRow("Bijoux"));
			// Index 415, DES_ARTIFACTS, the last category label.
			Rows.Add(new DES_FRRow("Artéfacts"));
			// Index 416, DES_1H_SWORDS_DES, computed as 385+31.
			Rows.Add(new DES_FRRow("Épées courtes et longues, tenues dans une main. Plus légères, elles permettent de tenir un bouclier dans l'autre main."));
			Rows.Add(new DES_FRRow("Épées à deux mains, plus lourdes et plus mortelles. Les guerriers peuvent les brandir d'une seule main."));
			Rows.Add(new DES_FRRow("Haches légères à une seule main pour hacher menu."));
			Rows.Add(new DES_FRRow("Haches lourdes à deux mains pour les barbares et les berserkers. Gros dégâts, aucune protection."));
			// Index 420, DES_BOWS_DES.
			Rows.Add(new DES_FRRow("Les Arcs sont des armes de soutien idéales pour ceux qui sont éloignés du combat."));
			Rows.Add(new DES_FRRow("Les Arbalètes sont faciles à utiliser pour infliger de bons Dégâts à distance, mais plus compliqué à produire que les arcs."));
			Rows.Add(new DES_FRRow("Les Marteaux sont utilisés comme de simples outils mais avec le temps, ils sont devenus plus gros, plus lourds et plus adaptés pour le combat."));
			Rows.Add(new DES_FRRow("Bâtons pointus longs, excellents pour faire des trous."));
			Rows.Add(new DES_FRRow("L'arme contondante plus simple à une main."));
			Rows.Add(new DES_FRRow("Les Gourdins sont légers et simples à faire, ce qui en fait un choix populaire pour beaucoup des gens."));
			Rows.Add(new DES_FRRow("Les Boucliers vous permettent de vous défendre vous ou vos amis des coups de l'ennemi."));
			Rows.Add(new DES_FRRow("Idéal pour tous les personnages faibles qui ne veulent pas transporter d'équipement trop lourd."));
			Rows.Add(new DES_FRRow("Gamme entre armures lourdes et légères. Protection décente avec un poids gérable."));
			Rows.Add(new DES_FRRow("Armures lourdes qui exigent beaucoup de force pour les porter, mais qui offrent une excellente protection."));
			Rows.Add(new DES_FRRow("Les Vêtements n'offrent pas beaucoup de protection contre les armes, mais personne ne veut courir nu."));
			// Index 431, DES_COOKED_MEALS_DES.
			Rows.Add(new DES_FRRow("Souvent, la façon la plus simple de faire un peu de nourriture comestible, les plats cuisinés peuvent fournir une meilleure nourriture que les produits bruts. Les Plats cuisinés sont plus légers aussi."));
			Rows.Add(new DES_FRRow("La Nourriture rôtie est bien meilleure que la nourriture crue et est plus pratique pour voyager. Les Repas rôtis sont plus légers aussi."));
			Rows.Add(new DES_FRRow("Les produits cuits au four sont délicieux et sont plus légers que de transporter les matières premières."));
			// Index 434, DES_PALISADE_DES, computed as 403+31.
			Rows.Add(new DES_FRRow("Quand elle est construite autour de votre village, une palissade augmentera le taux de défense des défenseurs en cas d'attaque."));
			// Index 435, DES_SMITHY_DES. The skill-point figure in the text is literal and not
			// computed here.
			Rows.Add(new DES_FRRow("L'endroit parfait pour fabriquer des objets et de l'équipement. Augmente la compétence Artisanat et rend possible la création d'objets de bonne qualité. Les enfants qui deviennent des Artisans reçoivent 5 points de compétence supplémentaires."));
			Rows.Add(new DES_FRRow("Un lieu de culte et de puissance. Augmente la compétence magique. En grandissant, les Enfants peuvent choisir la classe Sorcier."));
			Rows.Add(new DES_FRRow("Point d'observation, vous permet de voir à de plus grandes distances. Augmente la visibilité autour de votre village. Ne se cumule pas avec d'autres tours de guet."));
			Rows.Add(new DES_FRRow("Élever vos propres animaux signifie que votre peuple n'a pas besoin de chasser souvent. Octroie de la viande à chaque tour."));
			Rows.Add(new DES_FRRow("La Fontaine offre diverses ressources qui viennent des profondeurs de Thea. Donne des ressources aléatoires à chaque tour. Ne se cumule pas avec d'autres fontaines."));
			Rows.Add(new DES_FRRow("Les Casernes peuvent offrir le confort et l'ordre à vos combattants. Augmente les compétences de Dégâts. Les enfants qui deviennent des Guerriers reçoivent 10 points de compétence supplémentaires."));
			// Index 441, DES_HERBALISTS_HUT_DES.
			Rows.Add(new DES_FRRow("Un lieu où tous les malades et les blessés peuvent recevoir de l'aide. Augmente la régénération de Santé et produit des Herbes à chaque tour. En grandissant, les Enfants peuvent choisir la classe Soigneur."));
			Rows.Add(new DES_FRRow("Périodiquement, loin des légumes prévus, un bébé est trouvé dans les choux !"));
			Rows.Add(new DES_FRRow("Un ensemble d'outils pour rendre le travail d'artisanat plus facile."));
			Rows.Add(new DES_FRRow("Un ensemble d'outils pour rendre le travail de récupération plus facile."));
			Rows.Add(new DES_FRRow("Un bel ornement qui peut également ajouter divers bonus à son utilisateur."));
			// Index 446, DES_ARTIFACTS_DES, computed as 415+31.
			Rows.Add(new DES_FRRow("Objets importants du pouvoir, ils accordent divers bonus à ceux qui les portent."));
			Rows.Add(new DES_FRRow("Épée Courte"));
			// Index 448, DES_SVAROGS_NEEDLE.
			Rows.Add(new DES_FRRow("Aiguille de Svarog"));
			Rows.Add(new DES_FRRow("Épée"));
			Rows.Add(new DES_FRRow("Chasseur de Monstres"));
			Rows.Add(new DES_FRRow("Mithrilldus"));
			// Index 452, DES_TRAINING_SWORD.
			Rows.Add(new DES_FRRow("Épée d'Entraînement"));
			Rows.Add(new DES_FRRow("Chanson de Libellule"));
			Rows.Add(new DES_FRRow("Épée Noire"));
			Rows.Add(new DES_FRRow("Épée Vivante"));
			// Index 456, DES_PRIMAL_WARD.
			Rows.Add(new DES_FRRow("Protection Originelle"));
			Rows.Add(new DES_FRRow("Épée d'Améthyste"));
			Rows.Add(new DES_FRRow("Fossoyeur"));
			Rows.Add(new DES_FRRow("Colère de Mokosh"));
			// Index 460, DES_PERFECTUS.
			Rows.Add(new DES_FRRow("Perfectus"));
			Rows.Add(new DES_FRRow("Épée Courte en Ivoire"));
			Rows.Add(new DES_FRRow("Tueur de Monstres"));
			Rows.Add(new DES_FRRow("Poignardeur de Kostey"));
			// Index 464, DES_DRAGON_SLAYER, the last of the sword names at 447 to 464.
			Rows.Add(new DES_FRRow("Chasseur de Dragon"));
			// Index 465, DES_BLUNT_GREAT_SWORD. Great-sword names run from 465 to 482; the
			// description is at 709.
			Rows.Add(new DES_FRRow("Grande épée Contondante"));
			Rows.Add(new DES_FRRow("Grâce de Svarr"));
			Rows.Add(new DES_FRRow("Grande Épée"));
			Rows.Add(new DES_FRRow("Piqûre de Clair de Lune"));
			Rows.Add(new DES_FRRow("Grand Mithrillium"));
			// Index 470, DES_BIG_TRAINING_SWORD.
			Rows.Add(new DES_FRRow("Grande Épée d'Entraînement"));
			Rows.Add(new DES_FRRow("Larme de Willow"));
			Rows.Add(new DES_FRRow("Épée d'Obscurité"));
			Rows.Add(new DES_FRRow("Colère de Leshy"));
			Rows.Add(new DES_FRRow("Vengeance de Bugay"));
			// Index 475, DES_ARMOURED_ARM.
			Rows.Add(new DES_FRRow("Bras Blindé"));
			Rows.Add(new DES_FRRow("Épée Longue de Tombe"));
			Rows.Add(new DES_FRRow("Grande Épée Noire"));
			Rows.Add(new DES_FRRow("Lame de Zorya"));
			Rows.Add(new DES_FRRow("Colère des Morts"));
			Rows.Add(new DES_FRRow("Le Tueur de Bête"));
			Rows.Add(new DES_FRRow("Le Bienheureux Bonepicker"));
			// Index 482, DES_CLAW_OF_VELES.
			Rows.Add(new DES_FRRow("Griffe de Veles"));
			// Index 483, DES_HATCHET. Axe names run from 483 to 495; the description is at 727.
			Rows.Add(new DES_FRRow("Hachette"));
			Rows.Add(new DES_FRRow("Hache d'Ornement"));
			Rows.Add(new DES_FRRow("Hache"));
			Rows.Add(new DES_FRRow("Fléau du Loup"));
			Rows.Add(new DES_FRRow("Éventreur du Ciel"));
			// Index 488, DES_CITRINE_AXE.
			Rows.Add(new DES_FRRow("Hache de Citrine"));
			Rows.Add(new DES_FRRow("Brise-Roche"));
			Rows.Add(new DES_FRRow("Hache Noire"));
			Rows.Add(new DES_FRRow("Coupeur de Cristal"));
			Rows.Add(new DES_FRRow("Hanche Anguleuse"));
			Rows.Add(new DES_FRRow("Menace de Monstre"));
			Rows.Add(new DES_FRRow("Chasseur de Démons"));
			// Index 495, DES_DRAGON_CHOPPER.
			Rows.Add(new DES_FRRow("Broyeur de Dragon"));
			// Index 496, DES_HEAVY_HATCHET. Heavy-axe names run from 496 to 508.
			Rows.Add(new DES_FRRow("Hachettes Lourdes"));
			Rows.Add(new DES_FRRow("Mihrimare"));
			Rows.Add(new DES_FRRow("Hache de Guerre"));
			// Index 499, DES_THE_AXE_OF_HOROS.
			Rows.Add(new DES_FRRow("La Hache d'Horos"));
			Rows.Add(new DES_FRRow("Coupeur de Montagne"));
			Rows.Add(new DES_FRRow("Jambe de la Pierre Aiguisée"));
			Rows.Add(new DES_FRRow("Aile de Gargouille"));
			Rows.Add(new DES_FRRow("Mangeur de Lumière"));
			Rows.Add(new DES_FRRow("Chasseur d'âmes"));
			Rows.Add(new DES_FRRow("Broyeur d'Os"));
			Rows.Add(new DES_FRRow("Broyeur de Monstres lourd"));
			Rows.Add(new DES_FRRow("Destructeur Éternel"));
			// Index 508, DES_DRAGONS_BANE.
			Rows.Add(new DES_FRRow("Tourment du Dragon"));
			// Index 509, DES_CRUDE_BOW. Bow names run from 509 to 516; the description is at 753.
			Rows.Add(new DES_FRRow("Arc Brut"));
			Rows.Add(new DES_FRRow("Arc Court"));
			Rows.Add(new DES_FRRow("Arc du Chasseur"));
			Rows.Add(new DES_FRRow("Arc en Bois"));
			Rows.Add(new DES_FRRow("Chanteur du Trou"));
			Rows.Add(new DES_FRRow("Arc de la Ronceraie"));
			Rows.Add(new DES_FRRow("Chant de la Forêt"));
			// Index 516, DES_WHISPERING_BOW.
			Rows.Add(new DES_FRRow("Arc Chuchotant"));
			// Index 517, DES_LIGHT_CROSSBOW. Crossbow and sling names run from 517 to 530.
			Rows.Add(new DES_FRRow("Arbalète Légère"));
			Rows.Add(new DES_FRRow("Danseur Rapide"));
			Rows.Add(new DES_FRRow("Dard d'Obscurité"));
			Rows.Add(new DES_FRRow("Ongle de Rusalka"));
			Rows.Add(new DES_FRRow("Arbalète Chuchotante"));
			Rows.Add(new DES_FRRow("Fronde de Bataille"));
			Rows.Add(new DES_FRRow("Tireur du Soleil"));
			Rows.Add(new DES_FRRow("Arbalète"));
			Rows.Add(new DES_FRRow("Piqûre de Lune"));
			// Index 526, DES_PERUNS_ARROWBEARER. Its name is also written into the text at index
			// 112; the two strings are maintained separately.
			Rows.Add(new DES_FRRow("Porteur de Flèche de Perun"));
			Rows.Add(new DES_FRRow("Arbalète de Rituel"));
			Rows.Add(new DES_FRRow("Tir de Dents"));
			Rows.Add(new DES_FRRow("Crève-cœur"));
			// Index 530, DES_DRAGON_SHOOTER.
			Rows.Add(new DES_FRRow("Tireur de Dragon"));
			// Index 531, DES_BIG_HAMMER. Hammer names run from 531 to 544; the description is at
			// 775.
			Rows.Add(new DES_FRRow("Gros Marteau"));
			Rows.Add(new DES_FRRow("Marteau de Guerre du Roi"));
			Rows.Add(new DES_FRRow("Marteau de Guerre"));
			Rows.Add(new DES_FRRow("Tueur de Striga"));
			Rows.Add(new DES_FRRow("Comète en chute"));
			// Index 536, DES_DOCTORS_MEDICUS.
			Rows.Add(new DES_FRRow("Medicus de Docteur"));
			Rows.Add(new DES_FRRow("Marteau de Chêne argenté"));
			Rows.Add(new DES_FRRow("Marteau de Guerre épineux"));
			Rows.Add(new DES_FRRow("Marteau de Guerre Vivant"));
			Rows.Add(new DES_FRRow("Marteau d'Esprit"));
			Rows.Add(new DES_FRRow("Marteau de Guerre de Roche"));
			Rows.Add(new DES_FRRow("Concasseur de Roche"));
			Rows.Add(new DES_FRRow("Jouet du Géant"));
			// Index 544, DES_SHINY_SKULLCRUSHER.
			Rows.Add(new DES_FRRow("Broyeur de Crâne brillant"));
			// Index 545, DES_BOAR_SPEAR. Pike and spear names run from 545 to 556; the description
			// is at 789.
			Rows.Add(new DES_FRRow("Lance du Sanglier"));
			Rows.Add(new DES_FRRow("Branche Sauvage"));
			Rows.Add(new DES_FRRow("Épine"));
			Rows.Add(new DES_FRRow("Plume de Vily"));
			Rows.Add(new DES_FRRow("Cheveux de Leshy"));
			Rows.Add(new DES_FRRow("Pique courte"));
			Rows.Add(new DES_FRRow("Fil d'Or"));
			Rows.Add(new DES_FRRow("Lance"));
			Rows.Add(new DES_FRRow("Aiguille d'Argent"));
			Rows.Add(new DES_FRRow("Éclair de Perun"));
			Rows.Add(new DES_FRRow("Bout pointu"));
			// Index 556, DES_NIMBLEWOOD_PIKE.
			Rows.Add(new DES_FRRow("Pique de Bois Délié"));
			// Index 557, DES_CLUB. Club and mace names run from 557 to 570; the description is at
			// 801.
			Rows.Add(new DES_FRRow("Massue"));
			Rows.Add(new DES_FRRow("Étoile du Matin"));
			Rows.Add(new DES_FRRow("Massue de la Ronceraie"));
			Rows.Add(new DES_FRRow("Massue Vivante"));
			Rows.Add(new DES_FRRow("Massue de Bois Vieux"));
			Rows.Add(new DES_FRRow("Massue de Tibia"));
			Rows.Add(new DES_FRRow("Broyeur de Monstres"));
			Rows.Add(new DES_FRRow("Frappeur d'Os"));
			Rows.Add(new DES_FRRow("Broyeur de Dragons"));
			Rows.Add(new DES_FRRow("Massue Pointue"));
			Rows.Add(new DES_FRRow("Sceptre Clinquant"));
			Rows.Add(new DES_FRRow("Masse"));
			Rows.Add(new DES_FRRow("Boulava"));
			// Index 570, DES_ANCIENT_GURZ.
			Rows.Add(new DES_FRRow("Masse Ancienne"));
			// Index 571, DES_SHORT_STAFF. Staff names run from 571 to 582; the description is at
			// 815.
			Rows.Add(new DES_FRRow("Bâton Court"));
			Rows.Add(new DES_FRRow("Bras de Sage"));
			Rows.Add(new DES_FRRow("Bâton de la Ronceraie"));
			Rows.Add(new DES_FRRow("Liana Dure"));
			Rows.Add(new DES_FRRow("Serpent Ancien"));
			Rows.Add(new DES_FRRow("Bâton Clouté"));
			Rows.Add(new DES_FRRow("Barre de Guerre d'Or"));
			Rows.Add(new DES_FRRow("Bâton de Guerre"));
			Rows.Add(new DES_FRRow("Bâton de Guerre équilibré"));
			Rows.Add(new DES_FRRow("Bâton de Ciel orageux"));
			Rows.Add(new DES_FRRow("Branche Tissée"));
			// Index 582, DES_NIMBLE_BO.
			Rows.Add(new DES_FRRow("Bo délié"));
			// Index 583, DES_ROUND_SHIELD. Shield names run from 583 to 596; the description is at
			// 827.
			Rows.Add(new DES_FRRow("Bouclier Rond"));
			Rows.Add(new DES_FRRow("Goutte de Rosée"));
			Rows.Add(new DES_FRRow("Pavois"));
			Rows.Add(new DES_FRRow("Bouclier Flottant"));
			Rows.Add(new DES_FRRow("Bouclier de Feuilles"));
			Rows.Add(new DES_FRRow("Cage Thoracique"));
			Rows.Add(new DES_FRRow("Coquille de Monstre"));
			Rows.Add(new DES_FRRow("Cerf-volant Spectre"));
			Rows.Add(new DES_FRRow("Bouclier en écailles"));
			// Index 592, DES_BUCKLER. Its text is the same single word used at index 183,
			// DES_SHIELDING, but the two rows are separate and independent.
			Rows.Add(new DES_FRRow("Protection"));
			Rows.Add(new DES_FRRow("Bouclier Bouché"));
			Rows.Add(new DES_FRRow("Bouclier"));
			Rows.Add(new DES_FRRow("Bouclier de Destin"));
			// Index 596, DES_SNOWY_PEAK.
			Rows.Add(new DES_FRRow("Pic Enneigé"));
			// Index 597, DES_SMITHS_APRON. Armour names run from 597 to 621; the description is at
			// 841.
			Rows.Add(new DES_FRRow("Tablier de Smith"));
			Rows.Add(new DES_FRRow("Brigandine en Fourrure Lourde"));
			Rows.Add(new DES_FRRow("Manteau en écailles"));
			Rows.Add(new DES_FRRow("Armure de Dragon en écailles"));
			Rows.Add(new DES_FRRow("Tissu Matelassé"));
			Rows.Add(new DES_FRRow("Peau de la Nature"));
			// Index 603, DES_SILKY_VEST.
			Rows.Add(new DES_FRRow("Gilet Satiné"));
			Rows.Add(new DES_FRRow("Pourpoint en Cuir"));
			Rows.Add(new DES_FRRow("Veste en Fourrure"));
			Rows.Add(new DES_FRRow("Armure en écailles"));
			Rows.Add(new DES_FRRow("Coquille de Dragon"));
			Rows.Add(new DES_FRRow("Armure de Pointes en Os"));
			// Index 609, DES_MONSTERBONE_SHELL.
			Rows.Add(new DES_FRRow("Coquille d'Os de Monstre"));
			Rows.Add(new DES_FRRow("Manteau d'Os Runiques"));
			Rows.Add(new DES_FRRow("Armure Osseuse de Draco"));
			Rows.Add(new DES_FRRow("Armure Lourde"));
			Rows.Add(new DES_FRRow("Armure de plaques"));
			Rows.Add(new DES_FRRow("Cotte de Mailles"));
			// Index 615, DES_MONSTER_SEEKER_ARMOUR.
			Rows.Add(new DES_FRRow("Armure de Chercheur de Monstres"));
			Rows.Add(new DES_FRRow("Gardien Vivant des Abysses"));
			Rows.Add(new DES_FRRow("Armure Lamellaire"));
			Rows.Add(new DES_FRRow("Bénédiction d'Esprit Arbre"));
			Rows.Add(new DES_FRRow("Armure d'Ombre"));
			Rows.Add(new DES_FRRow("Coquille de Lianes Vivantes"));
			// Index 621, DES_LEAF_ARMOUR.
			Rows.Add(new DES_FRRow("Armure de Feuilles"));
			// Index 622, DES_PLAIN_SHIRT. Clothing names run from 622 to 628; the description is
			// at 866.
			Rows.Add(new DES_FRRow("Chemise Simple"));
			Rows.Add(new DES_FRRow("Cardigan Vivant"));
			Rows.Add(new DES_FRRow("Tunique en Soie"));
			Rows.Add(new DES_FRRow("Chemise en Cuir"));
			Rows.Add(new DES_FRRow("Manteau de Fourrure"));
			Rows.Add(new DES_FRRow("Veste de Reptiles"));
			// Index 628, DES_DRAGONHIDE_BLOUSE.
			Rows.Add(new DES_FRRow("Blouse de Dragon"));
			// Index 629, DES_MEAT_STEW. Dish names run from 629 to 652; the description is at 873.
			Rows.Add(new DES_FRRow("Ragoût de Viande"));
			Rows.Add(new DES_FRRow("Oiseau Cuit"));
			Rows.Add(new DES_FRRow("Poisson Cuit"));
			Rows.Add(new DES_FRRow("Bigos"));
			Rows.Add(new DES_FRRow("Soupe aux Champignons"));
			// Index 634, DES_PIEROGI.
			Rows.Add(new DES_FRRow("Pierogi"));
			Rows.Add(new DES_FRRow("Rôti de Viande"));
			Rows.Add(new DES_FRRow("Saucisses"));
			Rows.Add(new DES_FRRow("Kebabs de Viande"));
			Rows.Add(new DES_FRRow("Tourte au Poulet"));
			Rows.Add(new DES_FRRow("Rôti d'Oiseau"));
			// Index 640, DES_BIRD_CASSEROLE.
			Rows.Add(new DES_FRRow("Cocotte d'Oiseaux"));
			Rows.Add(new DES_FRRow("Shashlik d'Oiseaux"));
			Rows.Add(new DES_FRRow("Tourte au Poisson"));
			Rows.Add(new DES_FRRow("Poisson Grillé"));
			Rows.Add(new DES_FRRow("Cocotte de Poissons"));
			Rows.Add(new DES_FRRow("Poissons et Champignons Grillés"));
			// Index 646, DES_BREAD.
			Rows.Add(new DES_FRRow("Pain"));
			Rows.Add(new DES_FRRow("Tarte aux Fruits"));
			Rows.Add(new DES_FRRow("Rouleau de Graines"));
			Rows.Add(new DES_FRRow("Porridge"));
			Rows.Add(new DES_FRRow("Tarte aux Algues"));
			Rows.Add(new DES_FRRow("Gâteau aux Algues"));
			// Index 652, DES_SEAWEED_COOKIES.
			Rows.Add(new DES_FRRow("Biscuits aux Algues"));
			// Index 653, DES_METAL_RING. Jewellery names run from 653 to 671; the description is
			// at 897.
			Rows.Add(new DES_FRRow("Anneau Métallique"));
			Rows.Add(new DES_FRRow("Sceau d'Or"));
			Rows.Add(new DES_FRRow("Bracelet du Gardien"));
			Rows.Add(new DES_FRRow("Broche en Argent"));
			Rows.Add(new DES_FRRow("Amulette de Cœur Montagne"));
			Rows.Add(new DES_FRRow("Bracelet en Ivoire"));
			Rows.Add(new DES_FRRow("Anneau en forme de Crâne"));
			Rows.Add(new DES_FRRow("Collier d'Arcane"));
			Rows.Add(new DES_FRRow("Sceau de Dragon"));
			Rows.Add(new DES_FRRow("Anneau de Bois"));
			// Index 663, DES_LIVING_BROOCHE.
			Rows.Add(new DES_FRRow("Broche Vivante"));
			Rows.Add(new DES_FRRow("Pendentif Foncé"));
			Rows.Add(new DES_FRRow("Larme de la Nymphe"));
			Rows.Add(new DES_FRRow("Collier de la Prière d'Arbre"));
			Rows.Add(new DES_FRRow("Bijou Petite d'Ambre"));
			Rows.Add(new DES_FRRow("Bracelet de Syrin"));
			Rows.Add(new DES_FRRow("Boucles d'Oreilles du Soleil"));
			Rows.Add(new DES_FRRow("Goutte de Sang"));
			// Index 671, DES_DIAMOND_RING.
			Rows.Add(new DES_FRRow("Anneau de Diamant"));
			// Index 672, DES_LUCKY_BUTTON. Trinket names run from 672 to 690; the description is
			// at 916.
			Rows.Add(new DES_FRRow("Bouton de Chance"));
			Rows.Add(new DES_FRRow("Livre de la Sagesse"));
			Rows.Add(new DES_FRRow("Poupée Effrayante"));
			Rows.Add(new DES_FRRow("Flûte de Roseau"));
			Rows.Add(new DES_FRRow("Racine de la Vie"));
			Rows.Add(new DES_FRRow("Pierre Runique d'Ambre"));
			Rows.Add(new DES_FRRow("Boîte à outils de Thrifty"));
			Rows.Add(new DES_FRRow("Coccinelle Jaune"));
			Rows.Add(new DES_FRRow("Pierre de Sang"));
			// Index 681, DES_DIAMON_EYE.
			Rows.Add(new DES_FRRow("œil de diamant"));
			Rows.Add(new DES_FRRow("Os Parlant"));
			Rows.Add(new DES_FRRow("Corne de Bête"));
			Rows.Add(new DES_FRRow("Sac d'Os"));
			Rows.Add(new DES_FRRow("Ceinture en Peau de Dragon"));
			Rows.Add(new DES_FRRow("Masque de Fer"));
			Rows.Add(new DES_FRRow("Monnaies du Changement"));
			Rows.Add(new DES_FRRow("Gants d'un Assassin"));
			Rows.Add(new DES_FRRow("Chaîne en Argent"));
			// Index 690, DES_WATCHFUL_RAVEN, the last item name; its description is at 934.
			Rows.Add(new DES_FRRow("Corbeau Attentif"));
			// Index 691, DES_SHORT_SWORD_DES, computed as 447+244. The 244 descriptions keep the
			// name order exactly.
			Rows.Add(new DES_FRRow("Bonne vieille lame de fer, pas une superstar, mais tuera des choses avec le bout pointu."));
			Rows.Add(new DES_FRRow("L'œuvre du Dieu du Soleil peut être effectuée avec cette lame simple, mais élégant."));
			Rows.Add(new DES_FRRow("Question standard, une lame à une main, rien à ajouter vraiment."));
			Rows.Add(new DES_FRRow("La lame d'argent du Chasseur de Monstres effraient de nombreuses créatures."));
			Rows.Add(new DES_FRRow("Les Créatures de l'Obscurité ont souvent peur que l'argent les touche, mais le Mithrildus propage une véritable terreur dans leurs rangs !"));
			// Index 696, DES_TRAINING_SWORD_DES.
			Rows.Add(new DES_FRRow("Eh bien, il faut bien commencer quelque part vous savez."));
			Rows.Add(new DES_FRRow("Il est difficile et peu probable que les Elfes aient fait leurs lames comme ça, mais en leur honneur, ces belles lames sont en fait vraiment mortelles."));
			Rows.Add(new DES_FRRow("Le Bois sombre a été endommagé pendant l'Âge de l'Obscurité et ainsi toute arme dont il est fait lui apporte soi-disant une malédiction."));
			Rows.Add(new DES_FRRow("Le Bois de Dryade est un sujet collant. Certains disent que cela vient des Dryades morts, certains ne sont pas d'accord, mais quelle que soit la vérité, une épée faite de cette matière merveilleuse est à la fois lumineuse et mortelle."));
			Rows.Add(new DES_FRRow("La plus forte des épées en bois, on dit que cette arme porte la colère primitive des forêts anciennes !"));
			// Index 701, DES_AMETHYST_SWORD_DES.
			Rows.Add(new DES_FRRow("La légende raconte qu'un prince humain tomba amoureux d'une Rusalka. Elle ne pouvait pas être à lui, mais en signe de son amour, elle lui a donné une épée d'Améthyste venant des profondeurs des océans !"));
			Rows.Add(new DES_FRRow("La lame de cette épée est noire et froide, un seul coup et vos ennemis sont prêts pour le cimetière."));
			Rows.Add(new DES_FRRow("Un vieux conte parle de Mokosh récompensant ses serviteurs les plus fidèles avec une lame en Obsidienne, afin qu'ils puissent protéger Thea en son nom !"));
			Rows.Add(new DES_FRRow("Cette beauté brillante sera envier de tous les voisins. Méfiez-vous des Nains aussi, ils adorent aussi les diamants."));
			Rows.Add(new DES_FRRow("À une époque où les ressources sont rares, une simple lame osseuse peut faire toute la différence !"));
			Rows.Add(new DES_FRRow("Cela a longtemps été une tradition parmi de nombreuses tribus d'élaborer leurs armes avec leurs trophées. Le Tueur de Monstres a été créé pour anéantir les nombreuses bêtes de Thea !"));
			Rows.Add(new DES_FRRow("Fabriqué avec l'os enchanté d'une créature magique, on raconte que le mage noir Kostey lui-même a utilisé une telle lame pour tuer de nombreux hommes."));
			Rows.Add(new DES_FRRow("Tuer un dragon n'est pas une mince affaire, pas étonnant alors que certaines des meilleurs lames sont fabriquées à partir d'os de la bête !"));
			// Index 709, DES_BLUNT_GREAT_SWORD_DES, computed as 465+244.
			Rows.Add(new DES_FRRow("Il est grand, il est en fer et il est probable qu'il cassera beaucoup de choses si le coup est assez fort."));
			Rows.Add(new DES_FRRow("On dit de Svarog lui-même qu'il arbore une épée à deux mains de temps en temps, ainsi en son honneur, ces beautés à deux mains semblent très élégantes et ensoleillées !"));
			Rows.Add(new DES_FRRow("Question norme, hacheur à tête d'acier. Pas chic, mais solide et fiable."));
			Rows.Add(new DES_FRRow("Les livres anciens racontent que ce fut Horos qui vola la lumière de la lune et la piéga dans le métal, de sorte que les créatures de l'obscurité qui avaient désobéi lui paient le prix !"));
			Rows.Add(new DES_FRRow("Pourquoi se contenter d'un tueur d' argent si vous pouvez avoir le meilleur des meilleurs, Mithril à deux mains !"));
			Rows.Add(new DES_FRRow("Alors peut-être que celui-ci n'est pas pour frimer, mais si vous le balancez assez fermement, il fera toujours mal, vous savez !"));
			// Index 715, DES_WILLOWS_TEAR_DES.
			Rows.Add(new DES_FRRow("Sculpté dans le meilleur bois d'Elfes récupéré dans Thea, celui-ci n'est qu'un jouet en bois ! On raconte qu'il porte les larmes d'un saule pleureur et qu'il frappe ainsi les ennemis de la nature !"));
			Rows.Add(new DES_FRRow("Le Bois foncé suinte de désintégration et de destruction : parfait pour tueur vigoureux à deux mains !"));
			Rows.Add(new DES_FRRow("Maintenant, le nom de cette épée est double : si vous rencontrez un Leshy le manier vous pouvez avoir envie de courir, mais autrement, cette arme finement ouvragée porte la colère des forêts en elle !"));
			Rows.Add(new DES_FRRow("Sculptée dans le bois ancien du plus profond des les vieilles forêts, cette lame est sûr d'apporter la vengeance à ceux qui cherchent à détruire Thea !"));
			Rows.Add(new DES_FRRow("Armé de l'arme blindée, un homme armé est comme une armée."));
			Rows.Add(new DES_FRRow("Cette lame à deux mains n'est pas pour les âmes étourdies ou faibles, sa matière de granit pur et léger en fait une sérieuse machine à tuer."));
			Rows.Add(new DES_FRRow("Hors des profondeurs de la nuit la plus sombre vient cette beauté obsidienne magistralement conçue !"));
			// Index 722, DES_ZORYAS_BLADE_DES.
			Rows.Add(new DES_FRRow("Les Pierres de la lune brillent comme les étoiles, et ainsi cette épée porte le nom de la déesse étoile Zorya."));
			Rows.Add(new DES_FRRow("Les morts sont sans doute partis, mais leur colère persiste dans leurs os, alimentez leur rage lorsque vous tuez vos ennemis avec votre lame !"));
			Rows.Add(new DES_FRRow("Autrefois, on disait d'un homme qu'il avait réduit trois têtes d'une hydre en un seul coup ! Cette lame magistrale avait été faite en son honneur, avec des os de monstres bien sûr !"));
			Rows.Add(new DES_FRRow("Vous êtes sûr de cueillir les os de vos ennemis avec cette lame d'ébène !"));
			Rows.Add(new DES_FRRow("Veles est souvent décrit comme le dragon serpent endormi au-dessous l'Arbre Cosmique, avec ses griffes draconiennes, servant comme des protecteurs de l'au-delà. Avec cette épée, la volonté et la volonté de Veles, n'importe quelle bête tremblera !"));
			// Index 727, DES_HATCHET_DES, computed as 483+244.
			Rows.Add(new DES_FRRow("Eh bien, c'est une hache de fer, pas grand-chose à ajouter."));
			Rows.Add(new DES_FRRow("Les guerriers avec une hache aiment être à la mode vous savez, alors pourquoi ne pas arborer cette beauté en or à vos côtés !"));
			Rows.Add(new DES_FRRow("Question standard, fiable et au point. La hache."));
			Rows.Add(new DES_FRRow("L'argent est une arme de choix bien connue pour les chasseurs de loups-garous et le Fléau du Loup est devenu leur petite hache préférée."));
			Rows.Add(new DES_FRRow("Quand la lune est finalement apparue la première nuit du Réveil, ce fut comme si le ciel avait été frappée par une hache d'argent. Et ainsi, cette lame de mithril en porte la légende."));
			Rows.Add(new DES_FRRow("Petite hache à portée de main, fabriquée avec de la citrine. Un choix robuste pour toute bataille."));
			Rows.Add(new DES_FRRow("Équipée de cette hache de granit lourd, il est possible d'exploser des rochers… si c'est votre choix."));
			Rows.Add(new DES_FRRow("Les Lames d'obsidienne peuvent être plus lourdes que l'acier, mais elles sont presque impossible à briser."));
			Rows.Add(new DES_FRRow("Si vous êtes assez chic pour avoir une hache de pierre de lune, vous savez que les pierres de lune sont simplement toujours les meilleures, même si certaines personnes vous traitent de snob."));
			// Index 736, DES_SHARP_HIP_DES.
			Rows.Add(new DES_FRRow("On dit que cette lame habile est faite de la hanche d'un Baba Yaga !"));
			Rows.Add(new DES_FRRow("Les os des démons noyés Utopce font de très bonnes haches ! Certaines personnes éprouvent un peu de dégoût à ce sujet, mais bon, le monde est cruel !"));
			Rows.Add(new DES_FRRow("Dans les temps anciens, il y avait des chasseurs de démons, voués à la protection de l'humanité. Cette hache, sculptée avec des symboles runiques et faite d'os de démons morts, serait certainement leur arme de choix !"));
			Rows.Add(new DES_FRRow("Fait de la clavicule d'un grand Drake, cette petite hache lourde vous aidera, sans aucun doute, à tuer les Dragons !"));
			// Index 740, DES_HEAVY_HATCHET_DES.
			Rows.Add(new DES_FRRow("Celle-ci est une grande hacheuse ancienne gainée !"));
			Rows.Add(new DES_FRRow("C'est un peu fantaisiste pour une hache à deux mains, mais comme l'or est le symbole du Dieu Soleil, elle frappera sûrement de nombreuses bêtes de l'Obscurité !"));
			Rows.Add(new DES_FRRow("Question standard, premier choix du bourreau, la hache à deux mains en acier."));
			Rows.Add(new DES_FRRow("Le Dieu de la lune favorise les lames plaquées en argent pour égorger les bêtes indignes de la nuit en son nom !"));
			Rows.Add(new DES_FRRow("Le Mithril est le métal favori des Nains et donc cette hache lourde est conçue selon les standards du commerce des Nains et on dit qu'elle peut couper toute une montagne !"));
			// Index 745, DES_SHARP_STONE_LEG_DES.
			Rows.Add(new DES_FRRow("Un pirate du nom de Legsy Mihail était connu pour avoir une jambe de bois en quartz et une hache assortie ! Cette lame est faite en sa mémoire."));
			Rows.Add(new DES_FRRow("Cette hache de granit est irrégulière, avec des bords aiguisés et identique à une tombe, ce qui lui a valu le surnom d'Aile de Gargouille."));
			Rows.Add(new DES_FRRow("La profondeur de l'obscurité dans cette lame noire fait frissonner !"));
			Rows.Add(new DES_FRRow("Les bords coupants comme un rasoir de cette lame de pierre de lune immaculée sont sûrement capables de couper les âmes de vos ennemis !"));
			Rows.Add(new DES_FRRow("Rien de mieux qu'une bonne partie d'os sculptés pour découper le corps de vos ennemis !"));
			Rows.Add(new DES_FRRow("Chaque Nain vous dira qu'il n'y a rien de mieux qu'une bonne vieille hache pour tuer des trucs, mais une hache faite d'os de ces mêmes ennemis, c'est juste génial !"));
			Rows.Add(new DES_FRRow("Enchantée par la magie ancienne par un ancien rituel, cette hache est lourde dans la main et sur les âmes de ceux qui sont frappés !"));
			Rows.Add(new DES_FRRow("Sculptée à partir d'une griffe de Grand Dragon Rouge, cette lame est à la fois cruelle et pourtant incroyablement compliquée !"));
			// Index 753, DES_CRUDE_BOW_DES, computed as 509+244.
			Rows.Add(new DES_FRRow("Elle ne va pas frapper dans le centre de la cible mais elle fonctionne et les bouts pointus feront mal si vous touchez quelque chose."));
			Rows.Add(new DES_FRRow("Cet arc est beaucoup plus efficace que la construction de base. Il est très flexible et si vite, bien que pas très fort comme un résultat."));
			Rows.Add(new DES_FRRow("Un arc parfait pour la chasse. Petit, rapide et assez puissant."));
			Rows.Add(new DES_FRRow("Eh bien, c'est un arc en bois standard, rien à couper le souffle, mais robuste et efficace"));
			Rows.Add(new DES_FRRow("Fait de la lumière et du beau bois d'Elfes, cet arc fait son chemin dans le cœur de ses ennemis."));
			Rows.Add(new DES_FRRow("Les arcs en bois de ronce sont épineux et aiguisés. Tout chasseur est fier d'en porter un."));
			Rows.Add(new DES_FRRow("Cette belle arme est fabriquée du bois Dryade légendaire. On raconte que vous pouvez entendre sa chanson quand les flèches volent vers un adversaire digne !"));
			Rows.Add(new DES_FRRow("Un murmure mortel dans la nuit est tout ce que vous entendez de cet arc conçu par un maître !"));
			// Index 761, DES_LIGHT_CROSSBOW_DES.
			Rows.Add(new DES_FRRow("Légère et maniable, cette simple arbalète n'est peut-être pas flashy, mais elle fait son travail."));
			Rows.Add(new DES_FRRow("Fabriquée en bois précieux d'Elfes, cette petite arbalète fera faire la danse de la mort à vos ennemis quand ils courront !"));
			Rows.Add(new DES_FRRow("Fabriquée en bois couverte de la sombre malédiction, cette arbalète est faite pour les chasseurs de nuit."));
			Rows.Add(new DES_FRRow("Une fois une Rusalka fut pendue par une foule furieuse. On raconte que son amant a sculpté cette arme avec la branche sur laquelle son corps se balançait."));
			Rows.Add(new DES_FRRow("Dans les profondeurs des forêts anciennes de l'ancien temps, poussaient des arbres de chêne qui transportent la magie ancienne sur eux. Cette arbalète chuchote de leur puissance et leur gloire passée."));
			Rows.Add(new DES_FRRow("Elle est grossière et laide mais elle tire preque droit et vous pouvez toujours frapper quelqu'un avec elle !"));
			Rows.Add(new DES_FRRow("Merveilleusement conçues pour honorer les dieux eux-mêmes. Les flèches de cette arbalète tirent droit vers le soleil."));
			Rows.Add(new DES_FRRow("Version standard, arbalète en acier simple. Robuste, fiable et très ordinaire."));
			Rows.Add(new DES_FRRow("Le Dieu de la nuit Horos aurait instruit ses disciples à faire des arbalètes en argent qui pourraient tuer les créatures indisciplinées de la lune. Le Dard de la Lune est redouté par les hommes-loup et même les Strigas."));
			// Index 770, DES_PERUNS_ARROWBEARER_DES.
			Rows.Add(new DES_FRRow("Cette arbalète ornementale porte les sceaux de Perun, le Dieu du Tonnerre, qui est connu pour projeter ses Flèches Électrisantes des cieux."));
			Rows.Add(new DES_FRRow("Les Arbalètes osseuses étaient couramment utilisées comme des armes de rituel, faisant souvent partie des chasses sacrées ou des démonstrations de tir rituelles."));
			Rows.Add(new DES_FRRow("On raconte que le Tir de Dent d'origine a été fait de la dent d'un Dragon ! Ses plus petits répliques peuvent ne pas être aussi grandes, mais la tradition les a fait à partir d'os de bêtes tuées !"));
			Rows.Add(new DES_FRRow("Que ce soit le cœur de la beauté désirée, ou l'organe de battement de votre ennemi, le Chercheur de Cœur est sûr de le trouver !"));
			Rows.Add(new DES_FRRow("Si vous allez chasser des dragons, il est préférable d'avoir ce petit bijou magistralement conçu de toutes les arbalètes, façonné à partir des os d'une telle bête !"));
			// Index 775, DES_BIG_HAMMER_DES, computed as 531+244.
			Rows.Add(new DES_FRRow("Il est lourd, il est simple et il fait assez bien son travail."));
			Rows.Add(new DES_FRRow("On raconte que le roi Mieszko le Fier, a commandé pour lui un marteau en or afin de rivaliser avec celui de Perun lui-même. Il va sans dire que Mieszko n'a pas vécu longtemps, mais le marteau reste un spectacle à voir !"));
			Rows.Add(new DES_FRRow("Un marteau de guerre en acier classique. Bien équilibré, simple et sans fioritures inutiles."));
			Rows.Add(new DES_FRRow("Strigas sont très sensibles à l'argent dans n'importe quelle quantité, mais mieux avoir un bon vieux, marteau à deux mains, pour les écraser !"));
			Rows.Add(new DES_FRRow("Vous êtes certains de voir les étoiles si vous êtes touché par ce marteau !"));
			// Index 780, DES_DOCTORS_MEDICUS_DES.
			Rows.Add(new DES_FRRow("Vous savez, parfois, le seul remède, est un bon coup dans la pépite !"));
			Rows.Add(new DES_FRRow("Les Elfes ne favorisent pas les marteaux, mais cette beauté a été sculptée d'un vieux Chêne Argent, un arbre d'Elfes de grand renom !"));
			Rows.Add(new DES_FRRow("Ce chef-d'œuvre géant sera sûrement plus qu'une simple épine dans votre côté quand il percutera les os des ennemis !"));
			Rows.Add(new DES_FRRow("Fabriqué de bois de dryade légendaire, ses veines dorées frémissantes semblent lui donner vie !"));
			Rows.Add(new DES_FRRow("Les anciens esprits des vieilles forêts dorment dans ce marteau massif, prêts à frapper les ennemis !"));
			Rows.Add(new DES_FRRow("Fabriqué en pierre, ce marteau n'est pas pour les cœurs légers ou les faibles. Si vous pouvez le soulever, vous risquez de faire des dégâts décents avec celui-là !"));
			Rows.Add(new DES_FRRow("Les clans de Nains du Nord étaient connus pour briser les montagnes avec leurs concasseurs de roche !"));
			Rows.Add(new DES_FRRow("Noir comme la nuit, lourd comme le ciel, mortel comme le poing d'un géant !"));
			Rows.Add(new DES_FRRow("Cela peut sembler un peu fantaisiste pour un marteau, mais essayez de dire ça après qu'il vous ait divisé la tête en deux avec sa beauté brillante et ses bords coupants comme un rasoir !"));
			// Index 789, DES_BOAR_SPEAR_DES, computed as 545+244.
			Rows.Add(new DES_FRRow("Il peut ne sembler être qu'une pique de bois robuste et bien équilibrée, c'est tout ce dont vous avez besoin pour une bonne journée de chasse !"));
			Rows.Add(new DES_FRRow("Le bois d'Elfes est connu pour son incroyable longévité, en plus d'être très léger. Cependant, cela rend difficile d'en faire une pique bien équilibrée, donc, elles sont un vrai travail d'orfèvre !"));
			Rows.Add(new DES_FRRow("Comme une épine dans votre côté, cette pique s’attachera à vos ennemis et les rendra fous."));
			Rows.Add(new DES_FRRow("Les Vilys sont connus pour protéger les forêts et donc cette pique à plumes est sûr de piquer son objectif avec toute sa rage !"));
			Rows.Add(new DES_FRRow("On raconte que l'ancien protecteur de la forêt, Leshy, a donné ses propres cheveux pour fabriquer ces piques, de sorte que son domaine peut être protégé par d'autres."));
			// Index 794, DES_SHORT_PIKE_DES.
			Rows.Add(new DES_FRRow("Pique courte en fer. Elle a une portée plus courte, mais elle est solide et fiable."));
			Rows.Add(new DES_FRRow("Comme un fil de cheveux d'or, cette pique est à la fois mortelle et belle."));
			Rows.Add(new DES_FRRow("Longue lance de métal. Bonne pour le combat et la chasse."));
			Rows.Add(new DES_FRRow("L'aiguille d'argent fera son chemin à travers tout monstre !"));
			Rows.Add(new DES_FRRow("Magistralement conçue avec du mithril, cette lance honore le Dieu du Tonnerre lui-même !"));
			Rows.Add(new DES_FRRow("Trouver une longue branche, droite et suffisamment solide pour servir de lance est plus difficile que cela peut paraître. Mais quand on la trouve, elle fait une belle arme."));
			Rows.Add(new DES_FRRow("Fabriquée en bois agile rare, cette lance est à la fois souple et pourtant mortelle !"));
			// Index 801, DES_CLUB_DES, computed as 557+244.
			Rows.Add(new DES_FRRow("Un bâton en bois, vous pouvez frapper la tête de quelqu'un avec lui."));
			Rows.Add(new DES_FRRow("Étonnamment léger et pourtant capable de briser de nombreuses têtes et faire voir des étoiles à vos ennemis."));
			Rows.Add(new DES_FRRow("Sculpté dans du bois de roncière assombri, ce bâton fera sans aucun doute s'évanouir vos ennemis."));
			Rows.Add(new DES_FRRow("Magistralement sculptée dans le bois vivant des Dryades légendaires."));
			Rows.Add(new DES_FRRow("Des siècles de sagesse et de puissance de la nature dorment profondément à l'intérieur de cette arme Vieux Bois !"));
			Rows.Add(new DES_FRRow("Sculpter des armes de base en os est un vieux métier, particulièrement populaire maintenant que les paysages de Thea sont remplis d'autant d'os que d'herbe…"));
			Rows.Add(new DES_FRRow("Si vous avez besoin de briser quelques crânes de monstre, rien de mieux qu'un bon vieux bâton fait d'un crâne de monstre !"));
			// Index 808, DES_MONSTER_CRUSHER_DES.
			Rows.Add(new DES_FRRow("Merveilleusement sculpté avec des scènes de la grande chasse, les ornements de ce bâton brillent d'argent au clair de lune en l'honneur du grand chasseur Horos !"));
			Rows.Add(new DES_FRRow("Seuls les vrais maîtres sont en mesure de se tailler une arme de l'os d'un dragon, et ainsi celui-ci est une véritable rareté et sûr de tuer un ennemi !"));
			Rows.Add(new DES_FRRow("Solide bâton recouvert de fer avec des pointes acérées pour le rendre plus amusant."));
			Rows.Add(new DES_FRRow("Un sceptre d'or est peut-être un peu voyant, mais qui a dit que les combats ne peuvent pas être élégants aussi !"));
			Rows.Add(new DES_FRRow("Une massue bien faite et solide, en acier. Il ne tournera pas les têtes, mais il les écrasera avec certitude."));
			Rows.Add(new DES_FRRow("Cette Bulava en argent est idéale pour exploser certains os de monstres !"));
			Rows.Add(new DES_FRRow("Un ancien secret des maîtres Nains. Une légende raconte qu'un Maître Striga du nom légendaire de Draculis a été brisé en morceaux avec une telle arme !"));
			// Index 815, DES_SHORT_STAFF_DES, computed as 571+244.
			Rows.Add(new DES_FRRow("Un bâton court en bois. Bien fait, simple et efficace, que vous cherchiez une arme martiale lumière, ou un bâton de marche robuste."));
			Rows.Add(new DES_FRRow("On raconte que ce mince bâton de bois avec ses veines en argent est en fait le bras d'un guerrier Elf !"));
			Rows.Add(new DES_FRRow("Le bois Ronce épineux sombre est idéal pour l'élaboration d'une arme mortelle martiale comme celle-ci !"));
			Rows.Add(new DES_FRRow("Le processus de durcissement des lianes de la forêt Dryade nécessite beaucoup de passion et d'engagement…"));
			Rows.Add(new DES_FRRow("Une vipère en bois, sure de piquer tout ennemi à sa manière."));
			Rows.Add(new DES_FRRow("Pour ceux qui veulent un peu plus que le bois, ce genre de choses est parsemée de clous de fer pour assurer un bon coup de poing !"));
			// Index 821, DES_GOLDEN_WAR_ROD_DES.
			Rows.Add(new DES_FRRow("Simple, transparent et élégant : pour ceux qui souhaitent voir la lumière en toute chose."));
			Rows.Add(new DES_FRRow("Question standard, bâton de guerre en acier, les classiques ne se démodent jamais."));
			Rows.Add(new DES_FRRow("Un bâton en argent est un bon choix si vous vous attendez à des attaques de monstres."));
			Rows.Add(new DES_FRRow("Fabriqué en minerai de mithril tant convoité, ce bâton est sûr d'apporter le tonnerre du ciel !"));
			Rows.Add(new DES_FRRow("Parfois, les techniques les plus simples restent les meilleures. Les tisserands Elfs utilisent des branches d'arbres simples pour magistralement fabriquer ces armes."));
			Rows.Add(new DES_FRRow("Le bois agile rend des armes flexibles et donc très polyvalentes pour les spécialistes d'arts martiaux partout dans Thea."));
			// Index 827, DES_ROUND_SHIELD_DES, computed as 583+244.
			Rows.Add(new DES_FRRow("Un bouclier en bois rond peut sembler simple, mais vous apprécierez sa présence quand un Bies le mordra à la place de votre bras !"));
			Rows.Add(new DES_FRRow("Comme une goutte d'argent tirée des forêts des Elfes, ce bouclier élégant et lumineux vous protégera sans encombrer."));
			Rows.Add(new DES_FRRow("Bois sombre est imprégné de la malédiction, alors récolter son pouvoir pour vous protéger vous-même est une sage décision ou complètement fou, qui sait ?"));
			Rows.Add(new DES_FRRow("Il est si léger et gracieux, il semble pouvoir flotter dans l'air !"));
			Rows.Add(new DES_FRRow("Sculpté en forme de feuille de chêne, cet ancien bouclier en bois est créé pour la gloire !"));
			Rows.Add(new DES_FRRow("Avez-vous une deuxième cage thoracique pour garder la vôtre en toute sécurité !"));
			Rows.Add(new DES_FRRow("Quoi de mieux pour vous protéger contre les bêtes que leurs propres os !"));
			Rows.Add(new DES_FRRow("Dans la bonne lumière, vous pouvez voir des spectres tissés dans le tissu de ce bouclier enchanté !"));
			Rows.Add(new DES_FRRow("Rien de mieux que les écailles de Dragon pour repousser les attaques indésirables !"));
			// Index 836, DES_BUCKLER_DES.
			Rows.Add(new DES_FRRow("Un bouclier de fer. Il peut être simple et un peu moche, mais il fait ce qui est annoncé."));
			Rows.Add(new DES_FRRow("Les Boucliers circulaires en or sont souvent faits pour honorer Svarog, ou tout simplement le Soleil lui-même."));
			Rows.Add(new DES_FRRow("Question standard, fait en acier, c'est un bouclier de taille moyenne."));
			Rows.Add(new DES_FRRow("Certaines créatures de la nuit seront particulièrement bouleversées par votre protection."));
			Rows.Add(new DES_FRRow("Elle peut avoir une lueur froide glaciale à elle, mais cette beauté de mithril magistralement conçue va chauffer toutes les batailles !"));
			// Index 841, DES_SMITHS_APRON_DES, computed as 597+244.
			Rows.Add(new DES_FRRow("Bon pour la forge oui, mais pratique aussi lorsqu'une bête essaie de vous mordre !"));
			Rows.Add(new DES_FRRow("Cette brigandine vous protégera non seulement du mal, mais elle vous gardera également au chaud pendant ces longues nuits !"));
			Rows.Add(new DES_FRRow("Fabriqué des écailles de bêtes sauvages, ce manteau est indispensable, à la fois pour le style et une protection légère !"));
			Rows.Add(new DES_FRRow("Magistralement tissée de cuir léger, entrelacé avec des écailles de Drake soigneusement choisies, cette beauté est à la fois légère et pourtant très résistante !"));
			Rows.Add(new DES_FRRow("Un simple vêtement renforcé avec des morceaux durs. Bonne protection, pas cher à produire."));
			Rows.Add(new DES_FRRow("Assez confortable et élégant. Vous vous demandez comment elle reste verte sans être arrosée."));
			Rows.Add(new DES_FRRow("Non seulement cette armure offre une grande protection, mais elle est la meilleure option si vous considérez les tendances actuelles de la mode."));
			Rows.Add(new DES_FRRow("Une veste en cuir bien faite, à la fois élégante et suffisamment solide pour vous garder en sécurité."));
			Rows.Add(new DES_FRRow("Celle-ci est un élément essentiel pour les longues nuits d'hiver et offre également une bonne protection."));
			Rows.Add(new DES_FRRow("Les écailles de monstre magistralement reprisées dans une pièce d'armure décente."));
			Rows.Add(new DES_FRRow("Si vous voulez rester en sécurité, mieux vaut porter ce que les monstres font. Et quoi de mieux que le roi de tous, le Dragon !"));
			Rows.Add(new DES_FRRow("Faite d'os de vos ennemis tombés, cette armure est à la fois forte et intimidante !"));
			// Index 853, DES_RUNIC_BONE_JACKET_DES.
			Rows.Add(new DES_FRRow("Formée pour imiter la coquille d'un Basilisk, cette armure assure de garder les monstres à distance !"));
			Rows.Add(new DES_FRRow("Vous êtes sûr d'avoir l'air d'un vrai dur à cuire agressif dans cette veste osseuse légèrement effrayante, mais très cool, faite de restes de monstre enchantés !"));
			Rows.Add(new DES_FRRow("Les Os draconiens sont imprégnés d'une force ancienne et de magie, donc porter cette armure est certainement un signe de votre pouvoir !"));
			Rows.Add(new DES_FRRow("Plaque lourde, armure à toute épreuve. Simple, maladroite, mais très robuste !"));
			Rows.Add(new DES_FRRow("Armure complète en plaques dorées, idéale pour les défilés, mais aussi bonne pour ceux qui aiment avoir l'air élégant sur le champ de bataille !"));
			Rows.Add(new DES_FRRow("Question standard, cotte de mailles solide et bien conçue."));
			Rows.Add(new DES_FRRow("Avoir une arme d'argent est bon pour certaines bêtes mais avoir une armure d'argent ajoute ce facteur d'intimidation supplémentaire."));
			Rows.Add(new DES_FRRow("Les anciens Artisans Nains ont transmis cette recette pour forger le Mithril en une armure des Abysses !"));
			Rows.Add(new DES_FRRow("Donc, cela peut ne pas être la plus durable des armures, mais elle arrêtera de nombreux coups mortels et elle sera beaucoup plus confortable que le métal."));
			Rows.Add(new DES_FRRow("Le bois agile des Elfes est connu pour ses qualités exceptionnelles, donc cette armure lourde est beaucoup plus difficile que vos ennemis peuvent penser !"));
			Rows.Add(new DES_FRRow("Posséder ce vêtement sombre et vous serez en mesure d'habiter les ombres et de tuer votre ennemi de l'obscurité !"));
			Rows.Add(new DES_FRRow("Tissée de lianes qui poussaient sauvages dans les forêts anciennes, cette armure est comme une seconde coquille vivante qui vous protège."));
			// Index 865, DES_LEAF_ARMOUR_DES.
			Rows.Add(new DES_FRRow("Merveilleusement conçue des anciennes forêts d'autrefois, on dit que l'Armure Feuille a été portée par les Guerriers Elfes !"));
			// Index 866, DES_PLAIN_SHIRT_DES, computed as 622+244.
			Rows.Add(new DES_FRRow("La base de toute garde-robe, une chemise simple tissée."));
			Rows.Add(new DES_FRRow("Quelque chose d'un peu plus chaud et distingué, un cardigan couleur vigne, pour les longues nuits froides."));
			Rows.Add(new DES_FRRow("Tissée par des maîtres artisans, cette tunique de soie est à la fois sexy et pratique !"));
			Rows.Add(new DES_FRRow("Il peut ne pas être facile d'en sortir mais elle semble vraiment cool !"));
			Rows.Add(new DES_FRRow("Attention de ne pas irriter certain druide ou vous pourriez être aspergé de jus rouge sur vous, pour une raison quelconque…"));
			Rows.Add(new DES_FRRow("Maintenant, celle-ci est destinée aux fashionistas, fluide, scintrée et et très cool !"));
			Rows.Add(new DES_FRRow("Si vous voulez vraiment montrer votre statut, paradant dans ce chemisier de dragon fera l'affaire !"));
			// Index 873, DES_MEAT_STEW_DES, computed as 629+244.
			Rows.Add(new DES_FRRow("Pièces de n'importe quelle viande rouge que vous ayez, cuites pendant quelques heures. Ne gagneront pas de prix, mais vous rempliront bien."));
			Rows.Add(new DES_FRRow("La volaille est souvent mieux servi simple, rôtie au feu ou cuite au four. C'est chaud et consistant."));
			Rows.Add(new DES_FRRow("Poisson cuit simplement."));
			Rows.Add(new DES_FRRow("Une forme de ragoût de légumes, traditionnellement faite de choucroute, mais tous les légumes conviennent."));
			Rows.Add(new DES_FRRow("Soupe aux champignons crémeuse, chaude et goûteuse."));
			Rows.Add(new DES_FRRow("Boulettes traditionnelles, remplies de ce qui est disponible. Simple à faire et très copieux !"));
			Rows.Add(new DES_FRRow("Rien de mieux qu'un bon rôti de viande pour vous tenir pendant les combats !"));
			Rows.Add(new DES_FRRow("Certains disent que faire une bonne saucisse est tout un art. Pour vous assurer qu'elles durent plus longtemps, les saucisses sont fumées ou séchées avec beaucoup d'herbes et d'épices pour le goût."));
			Rows.Add(new DES_FRRow("La viande sur un bâton, que demander de plus."));
			Rows.Add(new DES_FRRow("Les tartes ne sont pas seulement une excellente source de nutrition et d'énergie, mais elles sont bonnes à emporter dans les missions de reconnaissance."));
			Rows.Add(new DES_FRRow("Une pincée de sel et de poivre, quelques bonnes herbes fraîches, puis griller sur feu moyen, miam !"));
			Rows.Add(new DES_FRRow("Les ragoûts sont excellents pour utiliser tous vos restes !"));
			Rows.Add(new DES_FRRow("Ce sont des morceaux de viande d'oiseaux, embrochés sur un bâton, avec un peu de légumes entre eux."));
			Rows.Add(new DES_FRRow("Donne tous les morceaux importants des poissons et une pâte croustillante !"));
			Rows.Add(new DES_FRRow("Le poisson fraîchement pêché avec des herbes du jardin, rien de plus n'est nécessaire !"));
			Rows.Add(new DES_FRRow("Pour toutes ces morceaux restants de poissons, ou seulement ceux qui étaient trop petits pour les faire frire, un bon vieux ragoût avec les légumes du jardin est tout ce dont vous avez besoin !"));
			Rows.Add(new DES_FRRow("Il n'y a rien de mieux que de jeter le poisson frais sur le gril avec des champignons pour un goût relevé !"));
			// Index 890, DES_BREAD_DES.
			Rows.Add(new DES_FRRow("Le pain est souvent la base de l'alimentation. Simple à faire, nourrissant et qui va avec tout."));
			Rows.Add(new DES_FRRow("Une tarte aux fruits bien faite adoucira votre journée et vous remplira le ventre."));
			Rows.Add(new DES_FRRow("Rouleaux spéciaux, réalisés avec des noix pour le goût et la texture."));
			Rows.Add(new DES_FRRow("Tout le monde sait que le gruau est le meilleur petit déjeuner !"));
			Rows.Add(new DES_FRRow("Il peut ressembler à de la matière gluante verte, mais il est sain et nutritif en même temps."));
			Rows.Add(new DES_FRRow("Ajouter un peu de piquant avec les fruits, le gâteau aux fruits à base d'algues est léger et savoureux."));
			Rows.Add(new DES_FRRow("Ils sont verts et sont un peu salé, mais ils sont vraiment délicieux !"));
			// Index 897, DES_METAL_RING_DES, computed as 653+244.
			Rows.Add(new DES_FRRow("Bande de métal simple, ce n'est pas un diamant, mais il est toujours élégant."));
			Rows.Add(new DES_FRRow("Chevalière en or classique pour tout aspirant bandit."));
			Rows.Add(new DES_FRRow("Bracelet en acier simple et classique, ne se démode jamais."));
			Rows.Add(new DES_FRRow("Jolie sur votre poitrine et peut aider à conjurer ces gênantes créatures de la nuit, enfin c'est ce qui se dit."));
			Rows.Add(new DES_FRRow("Arrachée du cœur de la montagne, cette amulette en mithril est destinée à vous garder solide comme un roc !"));
			Rows.Add(new DES_FRRow("Certains diront qu'il est un peu morbide, mais réutiliser toutes les parties de votre proie a longtemps été la tradition de temps honoré."));
			Rows.Add(new DES_FRRow("Les crânes de vos ennemis sont dits de porter une force spéciale, donc beaucoup forgent ces bagues pour gagner du pouvoir !"));
			Rows.Add(new DES_FRRow("Sculpté dans des morceaux de péronés mystiques enchantés, on raconte qu'il possède des pouvoirs spéciaux."));
			Rows.Add(new DES_FRRow("Magistralement taillées des phalanges du Dragon, ces chevalières sont une marque du statut de vrai chasseur."));
			Rows.Add(new DES_FRRow("Bande simple en bois, à l'époque de l'apocalypse, la simplicité est souvent le meilleur choix."));
			Rows.Add(new DES_FRRow("Finement sculptée dans le style du bois des Elfes, cette broche est plus qu'un simple bijou."));
			Rows.Add(new DES_FRRow("Ciselé du bois sombre toxique, on raconte que ce pendentif apporte la bonne fortune à son porteur."));
			Rows.Add(new DES_FRRow("Délicatement formé à partir du bois vivant des Dryades, il apporte la beauté de la forêt partout où vous allez."));
			Rows.Add(new DES_FRRow("Sculpté avec soin des forêts anciennes de Thea, ce collier apporte la sagesse ancienne à votre cou."));
			Rows.Add(new DES_FRRow("Fabriqué avec un morceau d'ambre ancien soigneusement sélectionné, c'est sûr qu'il sera un charme !"));
			Rows.Add(new DES_FRRow("Les couleurs de la mer de la Malachite sont soi-disant les préférées du Syrin."));
			Rows.Add(new DES_FRRow("Ces boucles d'oreilles de topaze sont comme de petites gouttelettes de soleil sur votre visage !"));
			Rows.Add(new DES_FRRow("On raconte que les rubis sont les gouttes de sang de Thea, capturées par la magie ancienne."));
			Rows.Add(new DES_FRRow("Les diamants sont éternels, donc vous ne pouvez pas vous tromper avec ce vieux classique !"));
			// Index 916, DES_LUCKY_BUTTON_DES, computed as 672+244.
			Rows.Add(new DES_FRRow("Tout le monde sait que trouver un bouton solitaire apporte du bonheur, alors pourquoi ne pas concevoir votre propre chance !"));
			Rows.Add(new DES_FRRow("Eh bien, il est ce qu'il est, un livre avec beaucoup de sagesse !"));
			Rows.Add(new DES_FRRow("Ainsi, c' est une poupée en bois très, très effrayante, mais les sages jurent qu'elle apporte des pouvoirs spéciaux…"));
			Rows.Add(new DES_FRRow("Jouer une mélodie sur cette flûte peut effectivement charmer certains animaux et c'est un objet intéressant à avoir auprès du feu de camp !"));
			Rows.Add(new DES_FRRow("Il peut ressembler à une vieille branche, mais cette vieille racine détient des pouvoirs mystiques des régions boisées, conférant même des pouvoirs de guérison !"));
			Rows.Add(new DES_FRRow("Utilisant les techniques anciennes des Nains, les pierres runiques peuvent apporter une grande protection de la magie."));
			Rows.Add(new DES_FRRow("Ce coffre plein de petits bibelots peut être utile dans de nombreuses situations."));
			Rows.Add(new DES_FRRow("Il peut ressembler à un insecte sur votre chemise, mais ce petit bijou apporte la bonne fortune et aiguise votre vue !"));
			Rows.Add(new DES_FRRow("De nombreux soigneurs portent ces pierres de sang, croyant qu'elles améliorent leurs compétences, et qui sait ?"));
			Rows.Add(new DES_FRRow("Non seulement brillante et jolie, la pierre de diamant est enchantée de vous accorder beaucoup de bienfaits !"));
			// Index 926, DES_TALKING_BONES_DES.
			Rows.Add(new DES_FRRow("Les os de l'ennemi tombé ont longtemps été utilisés comme porte-bonheur par de nombreuses cultures dans Thea."));
			Rows.Add(new DES_FRRow("Façonné pour ressembler à la corne d'une bête sauvage, cet ornement peut vous apporter la puissance !"));
			Rows.Add(new DES_FRRow("Les phalanges enchantées des Démons de Champ sont conservées dans ce petit sac légèrement morbide pour la bonne fortune bien sûr !"));
			Rows.Add(new DES_FRRow("Durable, mystique et vraiment, vraiment chic !"));
			Rows.Add(new DES_FRRow("Vous pouvez y cacher des jumeaux nons désirés ou tout simplement le porter pour avoir l'air plus cool."));
			Rows.Add(new DES_FRRow("On raconte que ces pièces de monnaie spéciales en or changent votre destin !"));
			Rows.Add(new DES_FRRow("Luxueux et discret, en dépit de leur poids, assure d'aider tout aspirant assassin !"));
			Rows.Add(new DES_FRRow("Simple, brillant et protecteur de certaines créatures de la nuit."));
			// Index 934, DES_WATCHFUL_RAVEN_DES, computed as 690+244, the last item description.
			Rows.Add(new DES_FRRow("Le Corbeau est un symbole de la sagesse et de la mort, nous espérons qu'il sera un guide pour l'un et pas pour l'autre !"));
			// Index 935, DES_MALICIOUS_SPIDER. Single creature and character names run from 935 to
			// 1046. None of them has a _DES key, so each key maps to exactly one row.
			Rows.Add(new DES_FRRow("Araignée malveillante"));
			Rows.Add(new DES_FRRow("Reine Araignée"));
			Rows.Add(new DES_FRRow("Rat Massif"));
			Rows.Add(new DES_FRRow("Abeille Folle"));
			// Index 939, DES_WOLF. Wolf variants sit at 939 to 941.
			Rows.Add(new DES_FRRow("Loup"));
			Rows.Add(new DES_FRRow("Loup Affamé"));
			Rows.Add(new DES_FRRow("Loup Alpha"));
			// Index 942, DES_BEAR. Its text is repeated at index 1073, DES_BEARS.
			Rows.Add(new DES_FRRow("Ours"));
			Rows.Add(new DES_FRRow("Ours Enragé"));
			Rows.Add(new DES_FRRow("Sanglier"));
			Rows.Add(new DES_FRRow("Sanglier Géant"));
			Rows.Add(new DES_FRRow("Chauve-souris déformée"));
			Rows.Add(new DES_FRRow("Corbeau affamé"));
			Rows.Add(new DES_FRRow("Corbeau géant"));
			Rows.Add(new DES_FRRow("Sbire de Zmey"));
			Rows.Add(new DES_FRRow("Vieux sbire de Zmey"));
			// Index 951, DES_GOBLIN_WARRIOR. Goblin variants run from 951 to 956.
			Rows.Add(new DES_FRRow("Guerrier Gobelin"));
			Rows.Add(new DES_FRRow("Boss Gobelin"));
			Rows.Add(new DES_FRRow("Chaman Gobelin"));
			Rows.Add(new DES_FRRow("Cavalier Sanglier Gobelin"));
			Rows.Add(new DES_FRRow("Escarmoucheur Gobelin"));
			Rows.Add(new DES_FRRow("Maître des Bêtes Gobelin"));
			// Index 957, DES_HUNTER. Indices 957 to 961 are five character roles.
			Rows.Add(new DES_FRRow("Chasseur"));
			// Index 958, DES_MEDIC. It shares its stem with DES_MEDIC_DES at index 317, but only
			// position pairs rows, and the two are 641 places apart.
			Rows.Add(new DES_FRRow("Soigneur"));
			Rows.Add(new DES_FRRow("Guerrier"));
			Rows.Add(new DES_FRRow("Cueilleur"));
			Rows.Add(new DES_FRRow("Artisan"));
			// Index 962, DES_BANDIT_FIGHTER.
			Rows.Add(new DES_FRRow("Combattant Bandit"));
			Rows.Add(new DES_FRRow("Tireur Bandit"));
			Rows.Add(new DES_FRRow("Capitaine Bandit"));
			Rows.Add(new DES_FRRow("Charognard"));
			Rows.Add(new DES_FRRow("Sorcière"));
			Rows.Add(new DES_FRRow("Sage"));
			// Index 968, DES_ROCK_TROLL.
			Rows.Add(new DES_FRRow("Troll de Pierre"));
			Rows.Add(new DES_FRRow("Troll de Marais"));
			Rows.Add(new DES_FRRow("Pierreux"));
			// Index 971, DES_ELVEN_WANDERER.
			Rows.Add(new DES_FRRow("Elfe Errant"));
			Rows.Add(new DES_FRRow("Elfe Mage"));
			Rows.Add(new DES_FRRow("Elfe de Forêt"));
			Rows.Add(new DES_FRRow("Elfe Druide de Forêt"));
			// Index 975, DES_DWARF_SMITH.
			Rows.Add(new DES_FRRow("Nain Forgeron"));
			Rows.Add(new DES_FRRow("Nain Guerrier"));
			Rows.Add(new DES_FRRow("Nain Bandit"));
			// Index 978, DES_ORC_FIGHTER.
			Rows.Add(new DES_FRRow("Orc Combattant"));
			Rows.Add(new DES_FRRow("Orc Ouvrier"));
			Rows.Add(new DES_FRRow("Orc Matriarche"));
			Rows.Add(new DES_FRRow("Orc sorcière"));
			// Index 982, DES_SKELETON.
			Rows.Add(new DES_FRRow("Squelette"));
			Rows.Add(new DES_FRRow("Cadavre Non vivant"));
			Rows.Add(new DES_FRRow("Viescy"));
			// Index 985, DES_STRIGA. Striga variants sit at 985 to 987.
			Rows.Add(new DES_FRRow("Striga"));
			Rows.Add(new DES_FRRow("Maître Striga"));
			Rows.Add(new DES_FRRow("Maîtresse Striga"));
			// Index 988, DES_WRAITH.
			Rows.Add(new DES_FRRow("Spectre"));
			Rows.Add(new DES_FRRow("Spectre Triste"));
			Rows.Add(new DES_FRRow("Spectre Enfant"));
			// Index 991, DES_BABA_YAGA.
			Rows.Add(new DES_FRRow("Baba Yaga"));
			Rows.Add(new DES_FRRow("Kostey"));
			Rows.Add(new DES_FRRow("Skshack"));
			Rows.Add(new DES_FRRow("Hohlick"));
			// Index 995, DES_RUSALKA.
			Rows.Add(new DES_FRRow("Rusalka"));
			Rows.Add(new DES_FRRow("Vodnik"));
			Rows.Add(new DES_FRRow("Topielec"));
			Rows.Add(new DES_FRRow("Topiec"));
			Rows.Add(new DES_FRRow("Utopiec"));
			// Index 1000, DES_GHOST.
			Rows.Add(new DES_FRRow("Fantôme"));
			Rows.Add(new DES_FRRow("Poludnica"));
			Rows.Add(new DES_FRRow("Pineconnetes"));
			Rows.Add(new DES_FRRow("Bugay"));
			// Index 1004, DES_LESHY.
			Rows.Add(new DES_FRRow("Leshy"));
			Rows.Add(new DES_FRRow("Liho"));
			Rows.Add(new DES_FRRow("Dola"));
			Rows.Add(new DES_FRRow("Vily"));
			Rows.Add(new DES_FRRow("Marécageux"));
			// Index 1009, DES_WEREWOLF.
			Rows.Add(new DES_FRRow("Loup-garou"));
			Rows.Add(new DES_FRRow("Karakandza"));
			Rows.Add(new DES_FRRow("Hala"));
			Rows.Add(new DES_FRRow("Syrin"));
			Rows.Add(new DES_FRRow("Alkonost"));
			Rows.Add(new DES_FRRow("Spor"));
			Rows.Add(new DES_FRRow("Rarog"));
			Rows.Add(new DES_FRRow("Navka"));
			Rows.Add(new DES_FRRow("Cmuch"));
			// Index 1018, DES_BIES.
			Rows.Add(new DES_FRRow("Bies"));
			Rows.Add(new DES_FRRow("Mamuna"));
			Rows.Add(new DES_FRRow("Sbire de Svarozek"));
			Rows.Add(new DES_FRRow("Svarozek"));
			// Index 1022, DES_ZMEY.
			Rows.Add(new DES_FRRow("Zmey"));
			// Index 1023, DES_DRAGON.
			Rows.Add(new DES_FRRow("Dragon"));
			Rows.Add(new DES_FRRow("Trésorier"));
			Rows.Add(new DES_FRRow("Lumière d'étoile"));
			Rows.Add(new DES_FRRow("Gardien Avatar"));
			Rows.Add(new DES_FRRow("Étoile du Soir"));
			// Index 1028, DES_SIMARGL.
			Rows.Add(new DES_FRRow("Simargl"));
			Rows.Add(new DES_FRRow("Serpent Déformé"));
			// Index 1030, DES_NIGHTSTALKER, the creature also named inside the text at index 87.
			Rows.Add(new DES_FRRow("Nightstalker"));
			// Index 1031, DES_ENCHANTED_SKELETON.
			Rows.Add(new DES_FRRow("Squelette Enchanté"));
			Rows.Add(new DES_FRRow("Zombie Enchanté"));
			Rows.Add(new DES_FRRow("Seigneur Zombie"));
			Rows.Add(new DES_FRRow("Squelette Cassé"));
			Rows.Add(new DES_FRRow("Abomination de Troll"));
			Rows.Add(new DES_FRRow("Archer Squelette Enchanté"));
			Rows.Add(new DES_FRRow("Archer Squelette Cassé"));
			// Index 1038, DES_BLOOD_SPIDER.
			Rows.Add(new DES_FRRow("Araignée de Sang"));
			Rows.Add(new DES_FRRow("Araignée Dragon"));
			Rows.Add(new DES_FRRow("Abeille de Sang"));
			Rows.Add(new DES_FRRow("Reine des Abeilles"));
			Rows.Add(new DES_FRRow("Abeille Zombie"));
			Rows.Add(new DES_FRRow("Corbeau Royale"));
			Rows.Add(new DES_FRRow("Chauve- souris robuste"));
			Rows.Add(new DES_FRRow("Chauve-souris Striga"));
			// Index 1046, DES_FAT_RAT, the last single-creature name.
			Rows.Add(new DES_FRRow("Rat Gras"));
			// Index 1047, DES_GOBLIN_HORDE. This opens the group and encounter names at 1047 to
			// 1140. Most come in threes, from a few to a pack to a swarm, and none has a _DES key.
			Rows.Add(new DES_FRRow("Horde de Gobelins"));
			Rows.Add(new DES_FRRow("Certains Gobelins"));
			Rows.Add(new DES_FRRow("La Fête des Gobelins Éclaireurs"));
			Rows.Add(new DES_FRRow("Armée de Gobelins"));
			// Index 1051, DES_FEW_MALICIOUS_SPIDERS.
			Rows.Add(new DES_FRRow("Quelques Araignées Malveillantes"));
			Rows.Add(new DES_FRRow("Meute d'Araignées Malveillantes"));
			Rows.Add(new DES_FRRow("Essaim d'Araignées"));
			// Index 1054, DES_A_FEW_CRAZED_BEES.
			Rows.Add(new DES_FRRow("Quelques Abeilles Folles"));
			// Index 1055, DES_SMALL_BEE_HIVE. Its text is reused at index 1155, DES_SMALL_HIVE.
			Rows.Add(new DES_FRRow("Petite Ruche"));
			Rows.Add(new DES_FRRow("Essaim d'Abeilles Folles"));
			// Index 1057, DES_RAVENOUS_CROWS.
			Rows.Add(new DES_FRRow("Corbeaux Affamés"));
			Rows.Add(new DES_FRRow("Meute de Corbeaux Affamés"));
			Rows.Add(new DES_FRRow("Essaim de Corbeaux"));
			Rows.Add(new DES_FRRow("Des Chauves-souris Imposantes"));
			Rows.Add(new DES_FRRow("Meute de Chauves-souris Imposantes"));
			Rows.Add(new DES_FRRow("Essaim des Chauves-souris"));
			// Index 1063, DES_ROAMING_BATS.
			Rows.Add(new DES_FRRow("Des Chauves-souris Errantes"));
			Rows.Add(new DES_FRRow("Meute de Chauves-souris"));
			Rows.Add(new DES_FRRow("Essaim de Chauves-souris"));
			// Index 1066, DES_WOLVES.
			Rows.Add(new DES_FRRow("Loups"));
			// Index 1067, DES_WOLF_PACK. Its text is repeated at index 1097, DES_PACK_OF_WOLVES.
			Rows.Add(new DES_FRRow("Meute de Loups"));
			Rows.Add(new DES_FRRow("Meute de Loups Alpha"));
			// Index 1069, DES_BOARS. Its text is repeated at index 1101, DES_WILD_BOARS.
			Rows.Add(new DES_FRRow("Sangliers"));
			// Index 1070, DES_BOAR_PACK. Its text is repeated at index 1099, DES_PACK_OF_BOARS.
			Rows.Add(new DES_FRRow("Meute de Sangliers"));
			Rows.Add(new DES_FRRow("Grande Meute de Sangliers"));
			// Index 1072, DES_STRIGAS.
			Rows.Add(new DES_FRRow("Strigas"));
			// Index 1073, DES_BEARS. Its text is the same as index 942, DES_BEAR.
			Rows.Add(new DES_FRRow("Ours"));
			Rows.Add(new DES_FRRow("Meute d'Ours"));
			Rows.Add(new DES_FRRow("Grande Meute d'Ours"));
			// Index 1076, DES_SKELETONS.
			Rows.Add(new DES_FRRow("Squelettes"));
			// Index 1077, DES_SKELETON_PACK. Its text is repeated at index 1119,
			// DES_PACK_OF_SKELETONS.
			Rows.Add(new DES_FRRow("Meute de Squelettes"));
			Rows.Add(new DES_FRRow("Essaim des Squelettes"));
			// Index 1079, DES_ORC_WORKERS.
			Rows.Add(new DES_FRRow("Ouvriers Orc"));
			Rows.Add(new DES_FRRow("Commando Orc"));
			Rows.Add(new DES_FRRow("Horde d'Orcs"));
			// Index 1082, DES_ELVEN_MAGES.
			Rows.Add(new DES_FRRow("Mages Elfes"));
			Rows.Add(new DES_FRRow("Elfes des Bois"));
			Rows.Add(new DES_FRRow("Gardiens Elfes des Bois"));
			// Index 1085, DES_DWARF_BANDITS.
			Rows.Add(new DES_FRRow("Bandits Nains"));
			Rows.Add(new DES_FRRow("Guerriers Nains"));
			Rows.Add(new DES_FRRow("Escadron des Nains Éclaireurs"));
			Rows.Add(new DES_FRRow("Druides Elfes des Forêts"));
			Rows.Add(new DES_FRRow("Mage Elfe Célibataire"));
			// Index 1090, DES_SWAMP_TROLLS.
			Rows.Add(new DES_FRRow("Trolls des Marais"));
			Rows.Add(new DES_FRRow("Meute de Trolls des Marais"));
			Rows.Add(new DES_FRRow("Tribu des Trolls des Marais"));
			// Index 1093, DES_ROCK_TROLLS.
			Rows.Add(new DES_FRRow("Trolls de Roche"));
			Rows.Add(new DES_FRRow("Meute de Trolls de Roche"));
			Rows.Add(new DES_FRRow("Famille de Trolls de Roche"));
			// Index 1096, DES_SMALL_PACK_OF_WOLVES.
			Rows.Add(new DES_FRRow("Petite Meute de Loups"));
			// Index 1097, DES_PACK_OF_WOLVES, with the same text as index 1067.
			Rows.Add(new DES_FRRow("Meute de Loups"));
			Rows.Add(new DES_FRRow("Ruche d'Abeilles Folles"));
			// Index 1099, DES_PACK_OF_BOARS, with the same text as index 1070.
			Rows.Add(new DES_FRRow("Meute de Sangliers"));
			Rows.Add(new DES_FRRow("Ours Enragés"));
			// Index 1101, DES_WILD_BOARS, with the same text as index 1069.
			Rows.Add(new DES_FRRow("Sangliers"));
			// Index 1102, DES_BANDITS.
			Rows.Add(new DES_FRRow("Bandits"));
			// Index 1103, DES_UBER_BABA_YAGA.
			Rows.Add(new DES_FRRow("Uber Baba Yaga"));
			Rows.Add(new DES_FRRow("Apprenti Baba Yaga"));
			Rows.Add(new DES_FRRow("Charognards"));
			Rows.Add(new DES_FRRow("Meurte de Strigas"));
			// Index 1107, DES_LADY_STRIGA.
			Rows.Add(new DES_FRRow("Dame Striga"));
			Rows.Add(new DES_FRRow("Horde de Strigas"));
			Rows.Add(new DES_FRRow("Rusalkas"));
			// Index 1110, DES_ANGRY_FOREST.
			Rows.Add(new DES_FRRow("Forêt en Colère"));
			Rows.Add(new DES_FRRow("Spectres"));
			Rows.Add(new DES_FRRow("Enfants des Spectres"));
			Rows.Add(new DES_FRRow("Fantômes du Pendu"));
			// Index 1114, DES_STRONG_LESHY.
			Rows.Add(new DES_FRRow("Leshy Fort"));
			Rows.Add(new DES_FRRow("Nomades"));
			Rows.Add(new DES_FRRow("Jeune meute de loups-garous"));
			Rows.Add(new DES_FRRow("Meute de loups-garous"));
			// Index 1118, DES_NECROMANCER.
			Rows.Add(new DES_FRRow("Nécromancien"));
			// Index 1119, DES_PACK_OF_SKELETONS, with the same text as index 1077.
			Rows.Add(new DES_FRRow("Meute de Squelettes"));
			Rows.Add(new DES_FRRow("Cadavres de Zombie"));
			Rows.Add(new DES_FRRow("Vodnik et Rusalka"));
			// Index 1122, DES_ICY_PRINCESS.
			Rows.Add(new DES_FRRow("Princesse de Glace"));
			Rows.Add(new DES_FRRow("Réfugiés"));
			Rows.Add(new DES_FRRow("Négriers"));
			// Index 1125, DES_OLD_LESHY.
			Rows.Add(new DES_FRRow("Vieux Leshy"));
			// Index 1126, DES_SOME_WARPED_SNAKES.
			Rows.Add(new DES_FRRow("Certains Serpents Déformés"));
			Rows.Add(new DES_FRRow("Meute de Serpents Déformés"));
			Rows.Add(new DES_FRRow("Essaim de Serpents Déformés"));
			// Index 1129, DES_BEASTS.
			Rows.Add(new DES_FRRow("Bêtes"));
			Rows.Add(new DES_FRRow("Zombies"));
			Rows.Add(new DES_FRRow("Abominations de Zombies"));
			Rows.Add(new DES_FRRow("Armée Abominable"));
			Rows.Add(new DES_FRRow("Armée de la Reine des Abeilles"));
			Rows.Add(new DES_FRRow("Chauves-souris Chasseuses"));
			// Index 1135, DES_DRAGON_LORDS.
			Rows.Add(new DES_FRRow("Seigneurs Dragon"));
			Rows.Add(new DES_FRRow("Démons de Feu"));
			Rows.Add(new DES_FRRow("Progéniture de Zmey"));
			Rows.Add(new DES_FRRow("Mamunas"));
			Rows.Add(new DES_FRRow("Spors"));
			// Index 1140, DES_FLAMING_DEMONS, the last group name.
			Rows.Add(new DES_FRRow("Démons Enflammés"));
			// Index 1141, DES_GOBLIN_VILLAGE. Location names run from 1141 to 1175.
			Rows.Add(new DES_FRRow("Village de Gobelins"));
			Rows.Add(new DES_FRRow("Tanière du Loup"));
			Rows.Add(new DES_FRRow("Nid d'Araignées"));
			Rows.Add(new DES_FRRow("Tanière d'Ours"));
			// Index 1145, DES_UNDEAD_RUINS.
			Rows.Add(new DES_FRRow("Ruines des Zombies"));
			Rows.Add(new DES_FRRow("Ruines faciles"));
			Rows.Add(new DES_FRRow("Tour Suspicieux"));
			// Index 1148, DES_GRAVEYARD.
			Rows.Add(new DES_FRRow("Cimetière"));
			Rows.Add(new DES_FRRow("Camp des bandits"));
			Rows.Add(new DES_FRRow("Maison Suspecte"));
			// Index 1151, DES_PLACE_OF_INTEREST.
			Rows.Add(new DES_FRRow("Lieu d'intérêt"));
			Rows.Add(new DES_FRRow("Ruines de la Ville"));
			Rows.Add(new DES_FRRow("Tour"));
			Rows.Add(new DES_FRRow("Maison"));
			// Index 1155, DES_SMALL_HIVE, with the same text as index 1055.
			Rows.Add(new DES_FRRow("Petite Ruche"));
			Rows.Add(new DES_FRRow("Ruche"));
			Rows.Add(new DES_FRRow("Petite Tanière des Rats"));
			Rows.Add(new DES_FRRow("Tanière des Rats"));
			// Index 1159, DES_SKELETON_TOMB.
			Rows.Add(new DES_FRRow("Tombe de Squelette"));
			Rows.Add(new DES_FRRow("Tanière de l'Armée des Zombies"));
			// Index 1161, DES_GROVE.
			Rows.Add(new DES_FRRow("Bosquet"));
			Rows.Add(new DES_FRRow("Bosquet mort"));
			// Index 1163, DES_ELF.
			Rows.Add(new DES_FRRow("Elfe"));
			Rows.Add(new DES_FRRow("Nid de serpents"));
			Rows.Add(new DES_FRRow("L'Armée des Gobelins"));
			Rows.Add(new DES_FRRow("Nid de Chauves-souris"));
			Rows.Add(new DES_FRRow("Tour de nid"));
			// Index 1168, DES_WEREWOLF_LAIR.
			Rows.Add(new DES_FRRow("Tanière de Loup-garou"));
			Rows.Add(new DES_FRRow("Tanière Druide"));
			Rows.Add(new DES_FRRow("Ruche Ancienne"));
			Rows.Add(new DES_FRRow("Tombe Ancienne"));
			Rows.Add(new DES_FRRow("Tanière de Pilleurs"));
			Rows.Add(new DES_FRRow("Tanière de Trolls"));
			// Index 1174, DES_DRAGON_LAIR.
			Rows.Add(new DES_FRRow("Tanière de Dragons"));
			// Index 1175, DES_ABOMINATION_ARMY_LAIR, the last location.
			Rows.Add(new DES_FRRow("Tanière de L'Armée Abomination"));
			// Index 1176, DES_HUNGRY_UNLIVING. From here the table holds entries in the order
			// rowNames lists them, without the earlier grouped layout.
			Rows.Add(new DES_FRRow("Zombie Affamé"));
			// Index 1177, DES_JERKY. Dishes at 1177 to 1194 alternate name and _DES, so each
			// description is at i+1. This differs from the item block, where descriptions are at
			// i+244.
			Rows.Add(new DES_FRRow("Bœuf séché"));
			// Index 1178, DES_JERKY_DES.
			Rows.Add(new DES_FRRow("Morceaux de viande séchés avec une date de meilleur avant."));
			// Index 1179, DES_PULPETY.
			Rows.Add(new DES_FRRow("Boulettes de viande"));
			Rows.Add(new DES_FRRow("Boulettes de viande hachée, assaisonnées et servies avec de la sauce."));
			// Index 1181, DES_RABBIT_STEW.
			Rows.Add(new DES_FRRow("Ragoût de lapin"));
			Rows.Add(new DES_FRRow("Lapin ou tout autre jeu, lentement cuit et servi avec des canneberges, miam."));
			// Index 1183, DES_DUCK_SAUCE.
			Rows.Add(new DES_FRRow("Canard à la sauce aux prunes"));
			Rows.Add(new DES_FRRow("Canard, ou toute autre volaille que vous avez sous la main, servi avec une agréable sauce fruitée."));
			// Index 1185, DES_COOKED_GREENS.
			Rows.Add(new DES_FRRow("Légumes verts cuits"));
			Rows.Add(new DES_FRRow("Verts, jetés dans une marmite d'eau bouillante, avec beaucoup d'assaisonnement. Pas gastronomique, mais savoureux."));
			// Index 1187, DES_LECZO.
			Rows.Add(new DES_FRRow("Leczo"));
			Rows.Add(new DES_FRRow("Un bon leczo, fait de n'importe quel légume que vous avez sous la main, mais meilleur avec des poivrons."));
			// Index 1189, DES_FISH_GULASH.
			Rows.Add(new DES_FRRow("Goulash de poissons"));
			Rows.Add(new DES_FRRow("Quand vous avez beaucoup de restes de poisson, et d'autres choses, faites un goulash cuit lentement."));
			// Index 1191, DES_FISH_TARTARE.
			Rows.Add(new DES_FRRow("Tartare de poissons"));
			Rows.Add(new DES_FRRow("Morceaux de poisson crus assaisonnés et servis frais."));
			// Index 1193, DES_FISH_SALAD.
			Rows.Add(new DES_FRRow("Salade de poissons"));
			// Index 1194, DES_FISH_SALAD_DES, which closes the alternating dish pairs.
			Rows.Add(new DES_FRRow("Vous ne pouvez pas obtenir quelque chose de plus sain qu'une agréable salade de poissons."));
			// Index 1195, DES_RAT_WITCH.
			Rows.Add(new DES_FRRow("La Fête des sorcières"));
			// Index 1196, DES_VIELKOLUD. Its text is repeated at index 1212, DES_VIELKOLUD_CROWS.
			Rows.Add(new DES_FRRow("Vielkolud"));
			// Index 1197, DES_PLANETNIK.
			Rows.Add(new DES_FRRow("Planetnik"));
			// Index 1198, DES_UNLIVING_GIANT. Its text is repeated at index 1230,
			// DES_WEAK_GIANT_UNDEADS.
			Rows.Add(new DES_FRRow("Géant Mort-Vivant"));
			Rows.Add(new DES_FRRow("Sauvageonne"));
			Rows.Add(new DES_FRRow("Mroki"));
			// Index 1201, DES_SHADOW_CREATURE.
			Rows.Add(new DES_FRRow("Créature des Ombres"));
			Rows.Add(new DES_FRRow("Ombre"));
			Rows.Add(new DES_FRRow("Viatroviec"));
			// Index 1204, DES_SHADOW_KING.
			Rows.Add(new DES_FRRow("Seigneur des Ombrages"));
			// Index 1205, DES_WEATHERER. Its text also appears inside the quest title at index
			// 1273.
			Rows.Add(new DES_FRRow("Le Faiseur de Temps"));
			// Index 1206, DES_GIANT_DARKNESS_HORDE. Indices 1206 to 1214 are group names.
			Rows.Add(new DES_FRRow("Horde d'Ombres"));
			Rows.Add(new DES_FRRow("Horde de Mrokis"));
			Rows.Add(new DES_FRRow("Horde de Géants"));
			Rows.Add(new DES_FRRow("Géants Morts-Vivants"));
			Rows.Add(new DES_FRRow("Vielkoluds"));
			Rows.Add(new DES_FRRow("Sauvageonnes"));
			// Index 1212, DES_VIELKOLUD_CROWS, with the same text as index 1196.
			Rows.Add(new DES_FRRow("Vielkolud"));
			// Index 1213, DES_SHADOW_KING_PARTY.
			Rows.Add(new DES_FRRow("Suite du Seigneur des Ombrages"));
			Rows.Add(new DES_FRRow("Horde de Planetniks"));
			// Index 1215, DES_ELF_VILLAGE.
			Rows.Add(new DES_FRRow("Chêne Argenté"));
			// Index 1216, SET_ORC_VILLAGE. It and index 1217 are the only keys with a SET_ prefix
			// instead of DES_, and they pair by position like every other key.
			Rows.Add(new DES_FRRow("Cité du Crépuscule"));
			// Index 1217, SET_UNIVERSITY.
			Rows.Add(new DES_FRRow("Universitéville"));
			// Index 1218, DES_GAETH.
			Rows.Add(new DES_FRRow("Gaeth"));
			Rows.Add(new DES_FRRow("Une poignée de Gaeths"));
			// Index 1220, DES_INVENTOR.
			Rows.Add(new DES_FRRow("Inventeur"));
			Rows.Add(new DES_FRRow("Académicien"));
			// Index 1222, DES_MEETING_HALL. Four building names sit at 1222 to 1225, followed by
			// their four _DES at 1226 to 1229, each at i+4.
			Rows.Add(new DES_FRRow("Hall de réception"));
			Rows.Add(new DES_FRRow("Mangeoire"));
			Rows.Add(new DES_FRRow("Symbole de l'Arbre Béni"));
			Rows.Add(new DES_FRRow("Stand de tir à l'arc"));
			// Index 1226, DES_MEETING_HALL_DES, computed as 1222+4.
			Rows.Add(new DES_FRRow("Les personnes présentes au village reçoivent des bonus en discours, volonté et intelligence. En grandissant, les Enfants peuvent choisir la classe Sage ou avoir une chance de devenir un Érudit ou un Inventeur."));
			// Index 1227, DES_MANGER_DES. The skill-point figure in the text is literal wording.
			Rows.Add(new DES_FRRow("La construction d'une mangeoire de qualité contribuera à attirer des bêtes et à former vos villageois en lien animal tant qu'ils restent dans les limites du village. Les enfants qui deviennent des Glaneurs reçoivent 10 points de compétence supplémentaires."));
			// Index 1228, DES_BLESSED_TREE_DES.
			Rows.Add(new DES_FRRow("En l'honneur de l'Arbre Cosmique perdu, ce symbole apporte la bénédiction des Dieux. Tous les effets de Bénédictions sont permanents et la Malédiction de l'Obscurité est levée au sein du périmètre de votre village !"));
			// Index 1229, DES_ARCHERY_RANGE_DES.
			Rows.Add(new DES_FRRow("Le stand de tir à l'arc vous permet un entraînement optimal en défense à distance et confère un bonus aux dégâts à distance des personnes présentes dans le village. En grandissant, les Enfants peuvent choisir la classe Chasseur."));
			// Index 1230, DES_WEAK_GIANT_UNDEADS, with the same text as index 1198.
			Rows.Add(new DES_FRRow("Géant Mort-Vivant"));
			// Index 1231, DES_WILL_BUILDING. Seven _BUILDING labels sit at 1231 to 1237, followed
			// by their _DES at 1238 to 1244, each at i+7.
			Rows.Add(new DES_FRRow("Bonus de volonté"));
			Rows.Add(new DES_FRRow("Bonus de discours"));
			Rows.Add(new DES_FRRow("Bonus d'intelligence"));
			Rows.Add(new DES_FRRow("Bonus de lien animal"));
			Rows.Add(new DES_FRRow("Bénédiction permanente"));
			Rows.Add(new DES_FRRow("Levée de malédiction"));
			Rows.Add(new DES_FRRow("Bonus de dégâts à distance"));
			// Index 1238, DES_WILL_BUILDING_DES, computed as 1231+7.
			Rows.Add(new DES_FRRow("Augmente la volonté"));
			Rows.Add(new DES_FRRow("Augmente le discours"));
			Rows.Add(new DES_FRRow("Augmente l'intelligence"));
			Rows.Add(new DES_FRRow("Augmente le lien animal"));
			// Index 1242, DES_BLESS_BUILDING_DES.
			Rows.Add(new DES_FRRow("Toutes les Bénédictions deviennent permanentes tant que vous restez au village."));
			Rows.Add(new DES_FRRow("Lève la Malédiction de l'Obscurité"));
			// Index 1244, DES_RANGED_DAMAGE_BUILDING_DES, the last of the seven.
			Rows.Add(new DES_FRRow("Augmente les dégâts à distance"));
			// Index 1245, DES_GIANTS_CAVE.
			Rows.Add(new DES_FRRow("Caverne de Géant"));
			// Index 1246, DES_GIANT_QUEST_FAILED. Its \n\n pairs split it into paragraphs. The
			// first four paragraphs are word for word the same as index 1247, so edits to that
			// shared story must be made in both strings.
			Rows.Add(new DES_FRRow("Le Retour des Géants!\n\nAutrefois, les Géants fredonnaient leur Chant de Vie éternel pour donner de la force à Thea, formant ainsi les montagnes, les rivières et les terres. Les bâtisseurs, doux et sages, parcouraient le pays en paix, jusqu'à l'arrivée des petites gens. Ces créatures anciennes et extraordinaires devinrent un danger pour leurs voisins de petite taille, donc les Géants débutèrent leur sommeil éternel, aidés par des forces anciennes. Dans cet état de songe permanent, leur Chant de Vie continuerait à maintenir Thea en un tout, mais aussi à garder les petites gens en sécurité.\n\nHélas, lorsque les piliers de la terre s'écroulèrent et que l'Arbre Cosmique brûla, toutes les lois de Thea tombèrent en morceaux. Au cours de la longue nuit, l'Obscurité dévora les terres et éteignit presque toute forme de vie, avant le retour miraculeux du soleil. Mais sans que personne ne le sache, l'Obscurité s'est aussi insinuée dans les rêves des Géants, corrompant progressivement leur cœur, leur esprit et leur âme. Ainsi, le Seigneur des Ombrages, une créature purement chaotique et destructrice, est né et s'est éveillé pour amener la dévastation en Thea une fois de plus ! Même après le retour du soleil, et même si le pouvoir de l'Arbre Cosmique était restauré, le réveil des Géants risquait de tout anéantir et de faire sombrer les terres dans le désespoir à nouveau.\n\nDe même que le Chant de Vie amena autrefois la paix en Thea, il était maintenant capable de la détruire !\n\nHélas, vous n'avez pas réussi à vaincre le Seigneur des Ombrages et ses sbires de l'ombre, et le destin de Thea reste maudit à jamais..."));
			// Index 1247, DES_GIANT_QUEST_SUCCEED. It shares the opening paragraphs with index
			// 1246 and differs from there on, with more paragraphs.
			Rows.Add(new DES_FRRow("Le Retour des Géants!\n\nAutrefois, les Géants fredonnaient leur Chant de Vie éternel pour donner de la force à Thea, formant ainsi les montagnes, les rivières et les terres. Les bâtisseurs, doux et sages, parcouraient le pays en paix, jusqu'à l'arrivée des petites gens. Ces créatures anciennes et extraordinaires devinrent un danger pour leurs voisins de petite taille, donc les Géants débutèrent leur sommeil éternel, aidés par des forces anciennes. Dans cet état de songe permanent, leur Chant de Vie continuerait à maintenir Thea en un tout, mais aussi à garder les petites gens en sécurité.\n\nHélas, lorsque les piliers de la terre s'écroulèrent et que l'Arbre Cosmique brûla, toutes les lois de Thea tombèrent en morceaux. Au cours de la longue nuit, l'Obscurité dévora les terres et éteignit presque toute forme de vie, avant le retour miraculeux du soleil. Mais sans que personne ne le sache, l'Obscurité s'est aussi insinuée dans les rêves des Géants, corrompant progressivement leur cœur, leur esprit et leur âme. Ainsi, le Seigneur des Ombrages, une créature purement chaotique et destructrice, est né et s'est éveillé pour amener la dévastation en Thea une fois de plus ! Même après le retour du soleil, et même si le pouvoir de l'Arbre Cosmique était restauré, le réveil des Géants risquait de tout anéantir et de faire sombrer les terres dans le désespoir à nouveau.\n\nDe même que le Chant de Vie amena autrefois la paix en Thea, il était maintenant capable de la détruire !\n\nMais Vous, une Divinité ayant fait le serment de protéger les vôtres, vous êtes révolté contre l'Obscurité grandissante et avez guidé vos adeptes pour affronter le Seigneur des Ombrages et ses sbires de l'ombre !\n\nComme toujours, l'avenir reste incertain. Qui sait quels dangers sont encore tapis derrière le voile ? Mais pour l'instant, les Géants ont été apprivoisés une fois de plus et avec un peu de chance, vous survivrez assez longtemps pour qu'ils retombent à nouveau dans leur sommeil..."));
			// Index 1248, DES_CMOK. Undead-creature and group names run from 1248 to 1256.
			Rows.Add(new DES_FRRow("Cmok"));
			Rows.Add(new DES_FRRow("Rat Mort-Vivant"));
			Rows.Add(new DES_FRRow("Araignée Mort-Vivante"));
			// Index 1251, DES_CMOK_PACK.
			Rows.Add(new DES_FRRow("Meute de Cmoks"));
			Rows.Add(new DES_FRRow("Horde de Cmoks"));
			Rows.Add(new DES_FRRow("Meute de Rats Morts-Vivants"));
			Rows.Add(new DES_FRRow("Meute d'Araignées Morts-Vivantes"));
			Rows.Add(new DES_FRRow("Nuée de Morts-Vivants"));
			Rows.Add(new DES_FRRow("Nid de Morts-Vivants"));
			// Index 1257, DES_GOLDMINE.
			Rows.Add(new DES_FRRow("Mine d'or"));
			Rows.Add(new DES_FRRow("Mine de mithril"));
			// Index 1259, DES_PLACE_TO_SEE.
			Rows.Add(new DES_FRRow("Endroit à explorer"));
			Rows.Add(new DES_FRRow("Le Pendu"));
			// Index 1261, DES_DIVINE_QUEST. Quest and event titles run from 1261 to 1276.
			Rows.Add(new DES_FRRow("Quête Divine"));
			Rows.Add(new DES_FRRow("Cité Elfe"));
			Rows.Add(new DES_FRRow("Arbre Cosmique"));
			// Index 1264, DES_THEODORS_TUTORIAL.
			Rows.Add(new DES_FRRow("Tutoriel de Théodore"));
			Rows.Add(new DES_FRRow("Dziody"));
			Rows.Add(new DES_FRRow("Dragon Vavel"));
			Rows.Add(new DES_FRRow("Antre de la Bête"));
			// Index 1268, DES_KUPALA_NIGHT.
			Rows.Add(new DES_FRRow("Nuit de Kupala"));
			Rows.Add(new DES_FRRow("Dernière volonté du Leshy"));
			Rows.Add(new DES_FRRow("Zoltis"));
			Rows.Add(new DES_FRRow("Quête du Roi"));
			// Index 1272, DES_GIANTS_RETURN.
			Rows.Add(new DES_FRRow("Retour des Géants"));
			// Index 1273, DES_LOOKING_FOR_THE_WEATHERER, which reuses the wording of index 1205 by
			// hand.
			Rows.Add(new DES_FRRow("À la recherche du Faiseur de Temps"));
			Rows.Add(new DES_FRRow("Enfant du Vent"));
			Rows.Add(new DES_FRRow("Sacrifice d'enfants"));
			// Index 1276, DES_SCHOLARS_VILLAGE.
			Rows.Add(new DES_FRRow("Village de l'Académicien"));
			// Index 1277, DES_GOOD_QUALITY. The quality keys alternate name and _DES, so the
			// description is at i+1.
			Rows.Add(new DES_FRRow("Bonne qualité"));
			// Index 1278, DES_GOOD_QUALITY_DES.
			Rows.Add(new DES_FRRow("Cet objet est de bonne qualité et présente une forme de bonus par rapport à d'autres objets similaires."));
			// Index 1279, DES_BAD_QUALITY.
			Rows.Add(new DES_FRRow("Mauvaise qualité"));
			// Index 1280, DES_BAD_QUALITY_DES, the mirror of index 1278.
			Rows.Add(new DES_FRRow("Cet objet est de qualité médiocre et présente une forme de malus par rapport à d'autres objets similaires."));
			// Index 1281, DES_ADD_RADIUS1. Here the two labels come first and their _DES follow,
			// so each description is at i+2.
			Rows.Add(new DES_FRRow("Ajouter Rayon de Collecte (1)"));
			// Index 1282, DES_ADD_RADIUS2.
			Rows.Add(new DES_FRRow("Ajouter Rayon de Collecte (2)"));
			// Index 1283, DES_ADD_RADIUS1_DES, computed as 1281+2.
			Rows.Add(new DES_FRRow("Augmente le rayon de collecte du village de 1."));
			// Index 1284, DES_ADD_RADIUS2_DES.
			Rows.Add(new DES_FRRow("Augmente le rayon de collecte du village de 2."));
			// Index 1285, DES_BLESSED_PASSAGES; its description follows at 1286.
			Rows.Add(new DES_FRRow("Sentiers bénis"));
			// Index 1286, DES_BLESSED_PASSAGES_DES.
			Rows.Add(new DES_FRRow("Marque les environs du village avec des pendentifs sacrés qui permettent aux collecteurs de s'aventurer plus loin, ce qui augmente le rayon de collecte. Non cumulable avec les autres sentiers."));
			// Index 1287, DES_DWARF_CULTIST. Indices 1287 to 1297 are the final names, with no
			// _DES keys.
			Rows.Add(new DES_FRRow("Cultist Nain"));
			Rows.Add(new DES_FRRow("Nain barbu"));
			Rows.Add(new DES_FRRow("Esprit lié"));
			// Index 1290, DES_WILBOR.
			Rows.Add(new DES_FRRow("Wilbor"));
			Rows.Add(new DES_FRRow("Wilbert"));
			Rows.Add(new DES_FRRow("Nains barbus"));
			// Index 1293, DES_DWARF_CULTIST_LEADER.
			Rows.Add(new DES_FRRow("Chef de culte"));
			// Index 1294, DES_HOLY_HOG_HUNT.
			Rows.Add(new DES_FRRow("Chasse au porc sacré"));
			// Index 1295, DES_GOBLIN_SHAMAN_KASHIR.
			Rows.Add(new DES_FRRow("Kashir"));
			// Index 1296, DES_RUNESMITH.
			Rows.Add(new DES_FRRow("Runesmith"));
			// Index 1297, DES_BEAR_ARMOURED, the last key in rowNames. After this call Rows.Count
			// is 1298, matching rowNames.Length. A new key appended to rowNames needs its Add
			// placed after this line.
			Rows.Add(new DES_FRRow("Armoured Bear"));
		}
	}
}
