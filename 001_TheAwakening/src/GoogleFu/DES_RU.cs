/*
 * Supplies the game's Russian-language text table. It is a sealed partial class that implements
 * IGoogleFuDB. rowNames holds 1298 string keys, and the private constructor fills Rows with 1298
 * DES_RURow entries in exactly the same order. The two collections are tied only by position, so
 * Rows[i] carries the text for rowNames[i]. Index 0 pairs DES_OFFENSE with its short combat label,
 * and the last index, 1297, pairs DES_BEAR_ARMOURED with its text. Most keys come as a short label
 * key plus a matching key ending in _DES for longer text, but the two are not always adjacent. Any
 * edit must change both collections at the same position, or every later key reads the wrong text.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class DES_RU : IGoogleFuDB
	{
	
        /// <summary>
        /// Key list of the table. Position, not value, ties each key to its text, because the
        /// constructor appends to Rows in exactly this order. Nothing in the shown code looks a key
        /// up by name. It holds 1298 keys, matching the 1298 Add calls. Inserting, deleting or
        /// moving a key here without the same change in the constructor shifts every later key onto
        /// its neighbour's text. Nearly every key starts with DES_; the exceptions are
        /// SET_ORC_VILLAGE and SET_UNIVERSITY, which sit at indices 1216 and 1217. The array is a
        /// public, writable field, so holders of the object can replace it or its elements.
        /// </summary>
        public string[] rowNames = new string[]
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
                "DES_BEAR_ARMOURED",
        };
    	
    	/// <summary>
    	/// Holds the texts in key order: entry i belongs to rowNames[i]. The field initializer
    	/// creates the list empty, and C# runs it before the constructor body, so the first Add
    	/// lands at index 0. As a public List field, it can still be appended to, cleared or
    	/// replaced after construction, and any such change breaks the one-to-one count with
    	/// rowNames.
    	/// </summary>
    	public List<DES_RURow> Rows = new List<DES_RURow>();
        
		/// <summary>
		/// The constructor is private, so instances can be made only from code inside this class,
		/// including its other partial parts. The body does nothing but append one DES_RURow per
		/// key, in rowNames order. An entry's index is its position among these Add calls, counted
		/// from 0. For example, the seventeenth call, index 16, holds the long text for the
		/// seventeenth key, DES_VELES_DES. Each DES_RURow is built from a single string, so a row
		/// here carries one text and no other data.
		/// </summary>
		private DES_RU() {
			// Indices 0 and 1 are the plain labels for DES_OFFENSE and DES_DEFENSE. Unlike the
			// card actions that follow, these two keys have no _DES partner anywhere in the key
			// list.
			Rows.Add(new DES_RURow("Нападение")); 
			Rows.Add(new DES_RURow("Защита")); 
			// Indices 2 to 15 alternate label and _DES text for seven card actions, in this order:
			// boost offense, boost defense, first action, counter offense, counter tactic, confuse
			// and get closer. Within this run an even index is a label and the next odd index is
			// its description. DES_BOOST_OFFENSE is at 2 and DES_BOOST_OFFENSE_DES at 3;
			// DES_GET_CLOSER is at 14 and its description at 15.
			Rows.Add(new DES_RURow("Поддержка союзника")); 
			// This text keeps <b> and </b> tags around a term inside the string itself. The row
			// therefore carries formatting markup along with the words, and whatever shows it sees
			// the raw tags.
			Rows.Add(new DES_RURow("Повышает нападение вашей последней карты в <b>очереди инициативы</b> на значение, равное уровню Поддержки союзника. Эффект длится до конца текущего раунда.")); 
			Rows.Add(new DES_RURow("Защита союзника")); 
			Rows.Add(new DES_RURow("Добавляет вашей последней карте в <b>очереди инициативы</b> бонус обороны, равный значению уровня Защиты союзника. Эффект длится до конца текущего раунда.")); 
			Rows.Add(new DES_RURow("Первое действие")); 
			// As at index 3, the emphasised term is wrapped in <b> tags. Here two terms are
			// marked, the action name and the queue it acts on.
			Rows.Add(new DES_RURow("Союзная карта с самой низкой инициативой, чей уровень ниже или равен уровню <b>Первого действия</b>, перемещается в начало <b>очереди инициативы</b>.")); 
			Rows.Add(new DES_RURow("Контратака")); 
			Rows.Add(new DES_RURow("Соперник сбрасывает случайную карту из атакующей руки. Уровень сброшенной карты должен быть не больше уровня Контратаки.")); 
			Rows.Add(new DES_RURow("Контртактика")); 
			Rows.Add(new DES_RURow("Соперник сбрасывает случайную карту из тактической руки. Уровень сброшенной карты должен быть не больше уровня Контртактики.")); 
			Rows.Add(new DES_RURow("Запутывание")); 
			// Index 13, DES_CONFUSE_DES. Its wording states a level rule like the ones at 7, 9 and
			// 11: only an opposing card whose level is at or below the action's level qualifies.
			// These rows only store that wording; no rule is enforced in this class.
			Rows.Add(new DES_RURow("Еще не запутанная карта соперника с самой низкой инициативой, чей уровень ниже или равен уровню <b>Запутывания</b>, теряет атаку во время первой фазы боя.")); 
			Rows.Add(new DES_RURow("Приблизиться")); 
			Rows.Add(new DES_RURow("Позволяет персонажу выйти на поле битвы, но при этом он становится запутанным и теряет атаку во время первой фазы боя.")); 
			// Indices 16 to 23 are the long god descriptions. They are keyed in the order VELES,
			// HOROS, LADA, SVAROG, MORENA, MOKOSH, PERUN, ZORYA. That differs from the order of
			// the short god names at 24 to 31, so a description is not generally eight places
			// before its name. Veles is 16 and 24, but DES_HOROS_DES is 17 while DES_HOROS is 27.
			// Paragraph breaks are written as \n\n escapes inside the literal, which yields two
			// newline characters between paragraphs.
			Rows.Add(new DES_RURow("Велес, смотритель подземного мира, владыка таинственных сил и хранитель душ. Так звали вас до наступления великой Тьмы. Теперь же вы просто Велес, забытый бог, стремящийся вернуть былое могущество.\n\nВрата в загробную жизнь закрылись, и души мертвецов бродят по Тее, сея хаос среди живых. Все, что вам остается, – вести свою разношерстную горстку последователей к выживанию.")); 
			// Index 17, DES_HOROS_DES. Like every god description in this run, it has two
			// paragraphs split by a \n\n escape. The first paragraph ends with a space before the
			// escape.
			Rows.Add(new DES_RURow("Повелитель ночи и владыка луны! Но даже вы не смогли устоять перед натиском великой Тьмы, и она ниспровергла вас с трона. Создания ночи, что когда-то верно служили вам, больше не слышат ваш голос. \n\nТеперь солнце и луна вернулись, и пришло время нанести ответный удар. Верните то, что принадлежит вам по праву, и ведите последователей к лучшему будущему.")); 
			Rows.Add(new DES_RURow("В начале было ничто. Тихое и спокойное, теплое и безмятежное... но одинокое. Много веков вы спали, свернувшись в темной клетке, но однажды проснулись. Первый луч света подхватил вас, вы коснулись серебряного семени, и так родилась надежда! \n\nНебольшая кучка проголодавшихся людей взмолилась к вас в час нужды – и вы ответили, став Ладой, богиней надежды, красоты, любви и радости. Теперь вы должны протянуть руку помощи вашим последователям, чтобы Тея услышала ваш голос.")); 
			// Index 19 is DES_SVAROG_DES, although it sits between the Lada and Morena
			// descriptions. Only the key list fixes which god a position belongs to, so reordering
			// these texts alone would attach them to the wrong gods.
			Rows.Add(new DES_RURow("Бог солнца и небесного огня, первенец Перуна. Когда опустилась Тьма, она исказила саму вашу суть, почти уничтожив вас. Но вы зацепились за жизнь и спустились на землю Теи, чтобы защитить своих уцелевших последователей. Даруя им слабые лучики света и тепла, вы помогли им выжить. \n\nНикто не знает, почему вернулось солнце. Но теперь, когда это случилось, вы должны засиять светом надежды и осветить путь своим последователям и всей Тее.")); 
			Rows.Add(new DES_RURow("Вы – богиня смерти и перерождения, и ваша вотчина – колесо времени, вечный цикл, подобный смене времен года. Вы понимаете, что приход Тьмы – лишь зарубка на колесе Судьбы, но теперь, когда вернулось солнце, пришло время сделать шаг вперед! \n\nВы не защищали своих последователей в эпоху Тьмы, но та небольшая кучка, что сумела уцелеть, произвела на вас впечатление, и вы приходите к ней на помощь. Пришло время начать новую эпоху и направить этих людей к величию!")); 
			Rows.Add(new DES_RURow("Вы – Мать-Земля, и ваше царство – жизнь, рождение и природа. Когда-то вы были верховной богиней, правящей вместе с Перуном, но теперь все изменилось. Тьма поглотила вашу любимую Тею и истребила все живое. \n\nСвоим могуществом вы укрыли горстку избранных последователей, но они ослаблены, потеряны и напуганы. Сделайте все что можете, чтобы восстановить равновесие и защитить своих людей!")); 
			Rows.Add(new DES_RURow("Великий бог небес и грома! Вместе с Мокошью вы правили пантеоном богов и оберегали Мировое Древо, но не смогли защитить его. По воле неведомых сил Тея погрузилась во тьму, и вы чуть не отправились вслед за ней. \n\nНо теперь, вырвавшись на свободу, вы нашли небольшую группу еле живых последователей. Сделайте все что сможете, чтобы помочь им прийти к процветанию и развеять проклятую Тьму.")); 
			Rows.Add(new DES_RURow("Богиня утренней зари и вечерних звезд, стражница Симаргла – пса, пожирающего мир. Когда пришла Тьма, вы спустились с небес и направили свою силу на защиту последователей. \n\nТеперь солнце вернулось, но с вами осталась лишь горстка голодных, ослабших и напуганных людей. Пришло время подняться, привести людей в форму и отправить их сражаться за свое будущее.")); 
			// Indices 24 to 31 are the short god names, in the order VELES, SVAROG, ZORYA, HOROS,
			// MOKOSH, MORENA, LADA, PERUN. This is also the order of the eight six-entry tier
			// blocks that start at index 66.
			Rows.Add(new DES_RURow("Велес")); 
			Rows.Add(new DES_RURow("Сварог")); 
			Rows.Add(new DES_RURow("Зоря")); 
			Rows.Add(new DES_RURow("Хорс")); 
			Rows.Add(new DES_RURow("Мокошь")); 
			Rows.Add(new DES_RURow("Морена")); 
			Rows.Add(new DES_RURow("Лада")); 
			Rows.Add(new DES_RURow("Перун")); 
			// Indices 32 to 65 are terrain labels. Several keys share one text. The four coast
			// keys at 32 to 35, for heavy snow, snow, plain and dry, all give the same word, and
			// the three lake keys at 36 to 38 share another. A displayed terrain text therefore
			// cannot be mapped back to a unique key.
			Rows.Add(new DES_RURow("Берег")); 
			Rows.Add(new DES_RURow("Берег")); 
			Rows.Add(new DES_RURow("Берег")); 
			Rows.Add(new DES_RURow("Берег")); 
			Rows.Add(new DES_RURow("Озеро")); 
			Rows.Add(new DES_RURow("Озеро")); 
			Rows.Add(new DES_RURow("Озеро")); 
			// Indices 39 to 43 are the snow and tundra keys: PLAINS_HEAVY_SNOW at 39,
			// TUNDRA_HEAVY_SNOW at 40, FULL_SNOW at 41, PLAINS_SNOW at 42 and TUNDRA at 43.
			// Indices 39, 41 and 42 share one text, and 40 and 43 share another.
			Rows.Add(new DES_RURow("Снежные равнины")); 
			Rows.Add(new DES_RURow("Тундра")); 
			Rows.Add(new DES_RURow("Снежные равнины")); 
			Rows.Add(new DES_RURow("Снежные равнины")); 
			Rows.Add(new DES_RURow("Тундра")); 
			// Indices 44 to 52 run from DES_GRASSLAND to DES_PLAINS_VERY_DRY. Each of these
			// non-snow lowland keys has its own text, except that 49, DES_STEPPE, is repeated
			// later at 64.
			Rows.Add(new DES_RURow("Луг")); 
			Rows.Add(new DES_RURow("Лес")); 
			Rows.Add(new DES_RURow("Болото")); 
			Rows.Add(new DES_RURow("Пустоши")); 
			Rows.Add(new DES_RURow("Засушливые равнины")); 
			Rows.Add(new DES_RURow("Степь")); 
			Rows.Add(new DES_RURow("Поникший лес")); 
			Rows.Add(new DES_RURow("Пустыня")); 
			Rows.Add(new DES_RURow("Грязь")); 
			// Indices 53 to 60 are hill and mountain keys, four each in the order heavy snow,
			// snow, plain, dry. Heavy snow and snow share one text, and plain and dry share
			// another. For example, 55 DES_HILL and 56 DES_HILL_DRY show the same word.
			Rows.Add(new DES_RURow("Снежный холм")); 
			Rows.Add(new DES_RURow("Снежный холм")); 
			Rows.Add(new DES_RURow("Холм")); 
			Rows.Add(new DES_RURow("Холм")); 
			Rows.Add(new DES_RURow("Снежная гора")); 
			Rows.Add(new DES_RURow("Снежная гора")); 
			Rows.Add(new DES_RURow("Гора")); 
			Rows.Add(new DES_RURow("Гора")); 
			// Indices 61 to 65 close the terrain group. They are two snowy forest keys with one
			// shared text, then very dry forest, snowy steppe and dry grassland. The snowy steppe
			// text at 64 equals the DES_STEPPE text at 49, although the keys differ.
			Rows.Add(new DES_RURow("Снежный лес")); 
			Rows.Add(new DES_RURow("Снежный лес")); 
			Rows.Add(new DES_RURow("Высохший лес")); 
			Rows.Add(new DES_RURow("Степь")); 
			Rows.Add(new DES_RURow("Сухая трава")); 
			// Indices 66 to 113 are the god progression texts. There are eight gods in the order
			// of the short names at 24 to 31, with six keys each: TIER1 to TIER5, then UNLOCK. A
			// god's block starts at 66 + 6 × g, where g is the god's place in that order counted
			// from 0. For LADA, g = 6, so DES_LADA_TIER1 is at 102 and DES_LADA_UNLOCK at 107.
			// This is the Veles block, 66 to 71.
			Rows.Add(new DES_RURow("Путь мудрости! Жители вашей деревни ценят мудрость, так что быстрее проводят исследования.")); 
			Rows.Add(new DES_RURow("Сильная воля! Жители вашей деревни получают бонус +2 к броне в испытаниях на болезнь, проклятье и смекалку.")); 
			Rows.Add(new DES_RURow("Волшебные фокусы! Один из жителей вашей деревни – старик-ведун. Он куда мудрее и опытнее молодых.")); 
			Rows.Add(new DES_RURow("Благословление старой крови! Жители вашей деревни получают бонус +2 к магии.")); 
			Rows.Add(new DES_RURow("Касание смерти! Жителей вашей деревни тронула смерть, и все они могут наносить урон ядом!")); 
			// Index 71, DES_VELES_UNLOCK. Six of the eight UNLOCK entries carry this same sentence
			// word for word: those for Veles, Svarog, Zorya, Horos, Mokosh and Morena, at 71, 77,
			// 83, 89, 95 and 101. The Lada and Perun UNLOCK texts at 107 and 113 differ.
			Rows.Add(new DES_RURow("Получите 3 уровень для любого божества, и откроется случайно выбранное божество.")); 
			// Index 72 begins the Svarog block, 72 to 77. The bonus numbers quoted in these tier
			// texts are plain text. This class stores no numeric effect next to them, so changing
			// a number here changes only what is shown.
			Rows.Add(new DES_RURow("Благословление солнца! Жителей вашей деревни ведет за собой сила вернувшегося солнца, и они быстрее набирают опыт.")); 
			Rows.Add(new DES_RURow("Праведные взгляды Жители вашей деревни получают бонус +2 к речи и +3 к привлекательности.")); 
			Rows.Add(new DES_RURow("Щит солнца! Ваша защита снижает вероятность нападения на деревню днем.")); 
			Rows.Add(new DES_RURow("Солнечное зрение! В начале игры в вашей деревне уже будет продвинутая сторожевая башня.")); 
			Rows.Add(new DES_RURow("Путь света! Экспедиции получают дополнительное очко движения.")); 
			Rows.Add(new DES_RURow("Получите 3 уровень для любого божества, и откроется случайно выбранное божество.")); 
			// Index 78 begins the Zorya block, 78 to 83, whose UNLOCK is at 83.
			Rows.Add(new DES_RURow("Звездные знания! Ваши люди стремятся достичь успеха и произвести впечатление на богиню, так что быстрее получают опыт.")); 
			Rows.Add(new DES_RURow("Путь воина! Жители вашей деревни получают бонус +1 к урону и +2 к урону с расстояния.")); 
			Rows.Add(new DES_RURow("Рожденные крепкими! Жители вашей деревни получают бонус +3 к броне.")); 
			Rows.Add(new DES_RURow("Звездный дар! Ваши последователи начинают игру с одним дополнительным продвинутым оружием.")); 
			Rows.Add(new DES_RURow("Благословенные дети звезд! Один из ваших жителей в начале игры – сын Зори!")); 
			Rows.Add(new DES_RURow("Получите 3 уровень для любого божества, и откроется случайно выбранное божество.")); 
			// Index 84 begins the Horos block, 84 to 89. Several texts here describe night-only
			// effects, but this class only stores the wording.
			Rows.Add(new DES_RURow("Ночные твари! По ночам жители вашей деревни получают бонус +1 к урону и +2 к урону с расстояния.")); 
			Rows.Add(new DES_RURow("Обитатели теней! Жители вашей деревни получают бонус +2 к незаметности.")); 
			Rows.Add(new DES_RURow("Глаза зверя! Ваше зрение ночью работает не хуже, чем днем.")); 
			Rows.Add(new DES_RURow("Веление господина ночи! Один из ваших жителей в начале игры – Ночной охотник, верный слуга луны!")); 
			Rows.Add(new DES_RURow("Путь луны! Экспедиции получают 2 дополнительных очка движения по ночам.")); 
			Rows.Add(new DES_RURow("Получите 3 уровень для любого божества, и откроется случайно выбранное божество.")); 
			// Index 90 begins the Mokosh block, 90 to 95.
			Rows.Add(new DES_RURow("Зеленые пальцы! Ваши селяне быстрее собирают ресурсы.")); 
			Rows.Add(new DES_RURow("Мамины помощники! Жители вашей деревни получают бонус +1 ко сбору.")); 
			Rows.Add(new DES_RURow("Изобилие еды! Ваша деревня гарантированно получает дополнительный ресурс – еду.")); 
			// Index 93, DES_MOKOSH_TIER4. Unlike most tier texts, its opening phrase is not closed
			// by an exclamation mark before the next sentence. The same is true of index 87 in the
			// Horos block.
			Rows.Add(new DES_RURow("Земля-кормилица В вашей деревне в начале игры уже есть пастбище.")); 
			Rows.Add(new DES_RURow("Материнское касание! Жители вашей деревни получают бонус +4 к здоровью и быстрее производят предметы.")); 
			Rows.Add(new DES_RURow("Получите 3 уровень для любого божества, и откроется случайно выбранное божество.")); 
			// Index 96 begins the Morena block, 96 to 101.
			Rows.Add(new DES_RURow("Основные знания! Жители вашей деревни отличаются умом, так что быстрее проводят исследования.")); 
			Rows.Add(new DES_RURow("Знай своего врага! Жители вашей деревни получают бонус +2 к обычаям и +3 к пониманию животных.")); 
			Rows.Add(new DES_RURow("Дополнительное образование! Жители вашей деревни получают бонус +1 к целительству и +2 к тактике.")); 
			Rows.Add(new DES_RURow("Перо сильнее меча! Вы получаете шесть основных приспособлений, которые помогут вам в борьбе.")); 
			Rows.Add(new DES_RURow("Через мудрость к победе! Вы начинаете с 2 дополнительными очками развития.")); 
			Rows.Add(new DES_RURow("Получите 3 уровень для любого божества, и откроется случайно выбранное божество.")); 
			// Index 102 begins the Lada block, 102 to 107. This matches the 66 + 6 × 6 example.
			Rows.Add(new DES_RURow("Сила надежды! Ваши последователи быстрее собирают ресурсы и проводят исследования.")); 
			Rows.Add(new DES_RURow("Сила любви! Жители вашей деревни получают бонус +2 к воле, +1 к интеллекту и +3 к здоровью.")); 
			Rows.Add(new DES_RURow("Красота и награды! Ваши последователи получают +3 к привлекательности и 50 ед. еды, так что они всегда готовы праздновать!")); 
			Rows.Add(new DES_RURow("Материальность! Вы начинаете игру с дополнительным продвинутым снаряжением – оружием и броней.")); 
			Rows.Add(new DES_RURow("Притягательная атмосфера! Старый и мудрый ведун приходит к вам в деревню, чтобы нести слово Лады.")); 
			// Index 107, DES_LADA_UNLOCK. Its text differs from the six identical UNLOCK sentences
			// of the other gods.
			Rows.Add(new DES_RURow("Завершите игру, выполнив задание Мирового Древа.")); 
			// Index 108 begins the Perun block, 108 to 113, the last of the tier group.
			Rows.Add(new DES_RURow("Мощное начало! Ваши селяне быстрее собирают ресурсы, производят предметы и получают очки опыта.")); 
			Rows.Add(new DES_RURow("Ослепительная мощь! Жители вашей деревни получают бонус +1 к броне, +2 к урону с расстояния и +2 к урону .")); 
			Rows.Add(new DES_RURow("Громогласная мудрость! Вы начинаете с 3 дополнительными очками развития.")); 
			Rows.Add(new DES_RURow("Стремительная стройка! В вашей деревне в начале игры уже есть кузница, сторожевая башня и частокол.")); 
			Rows.Add(new DES_RURow("Удары молнии! Жители вашей деревни начинают с бонусом +5 к здоровью и 2 редкими арбалетами (Арбалетами Перуна) в хранилище.")); 
			// Index 113, DES_PERUN_UNLOCK, ends the tier group. The next index, 114, starts the
			// end-of-game texts.
			Rows.Add(new DES_RURow("Открыть всех остальных богов.")); 
			// Indices 114 to 129 are end-of-game and quest-result texts. They are keyed as
			// GOD_FAILED, GOD_WIN_NO_QUEST, MAIN_QUEST_WIN_A to C, GOD_QUEST_A and B,
			// GOD_QUEST_FAILED, VICTORY_NOT_ACHIEVED, LEARN_FROM_THE_PAST,
			// GOD_FAILED_WITH_GOD_QUEST, VICTORY_POPULATION, GOD_QUEST_NOT_ACHIEVED,
			// GOD_QUEST_FINISHED, VICTORY and VICTORY_CONDITIONS_MET. Index 114 is DES_GOD_FAILED.
			Rows.Add(new DES_RURow("Ваши последователи погибли, а с ними погибла и надежда человечества. Когда последний из тех, кто помнил вас, пополнил ряды заблудших душ, не в силах попасть в загробный мир, то начала угасать и ваша божественная сила. Мировое Древо так и осталось на границе миров, Тьма восстановила силы и даже те, кто называл себя созданиями ночи, не выстоял перед натиском демонов и нежити! Но если Тея уцелеет, несмотря на все невзгоды... кто знает, может быть однажды вы пробудитесь вновь.")); 
			// Index 115, DES_GOD_WIN_NO_QUEST. Its text is repeated character for character at
			// 125, DES_VICTORY_POPULATION, so an edit to one does not reach the other.
			Rows.Add(new DES_RURow("Вы решили, что не имеет значения, какой была история Столпов Мира и так называемого Мирового Древа. Тею должны своим потом, кровью и слезами спасти обычные люди, плечом к плечу трудящиеся, чтобы отстроить свои дома и расправиться с врагами. Ваши последователи процветают, деревня растет в размерах и набирает силы, а противники трясутся от страха, когда видят на горизонте ваших воинов. Теперь ни демоны, ни драконы не посмеют угрожать вашим домам. Никто не знает, развеется ли тьма до конца, но одно понятно точно: вы научились с ней жить... и даже научились ей управлять. Ваша деревня и ее жители продолжат расти и развиваться, и однажды вы найдете способ навсегда избавиться от Тьмы и ее прислужников. Ваша новая цивилизация будет основана на военном положении, неусыпной бдительности и постоянными сражениями с врагом, но это может сработать. Такой мир сделает людей сильнее, и это спасет Тею от Тьмы.")); 
			// Indices 116 to 118 are DES_GOD_MAIN_QUEST_WIN_A, B and C. The three share an opening
			// sentence and a closing paragraph, so a wording change meant for all three must be
			// made in each.
			Rows.Add(new DES_RURow("И так вы узнали, что Мировое Древо уничтожил человек, и тогда в Тее нарушилось равновесие. Тьма опустилась на мир и взяла его за горло. Вас не тронули мольбы Детей Ночи, мечтавших остаться в сумерках, и не убедили слова старого ученого, стремившегося уничтожить всю магию. Последняя надежда мира была сосредоточена в семени Мирового Древа. Победив хитроумного Змея, вы вырвали семя из его мертвой хватки. Когда улеглась пыль, семя пустило первые слабые корни там, где когда-то высилось Мировое Древо. Тонкая зеленая ветвь потянулась к вам, прежде чем покинуть мир людей, укрывшись в безопасности другого измерения. Там дерево будет расти и становиться сильнее. Пройдут века, и однажды Тьма будет повержена и Высшая Магия вернется в Тею. В ближайшие десятилетия проклятье Тьмы постепенно покинет души старших детей мироздания, эльфов. Скоро они вновь начнут отстраивать свои древние рощи и заботиться о волшебном царстве. Ваша деревня будет расти и развиваться. Ей наверняка предстоит столкнуться со множеством бед и трудностей, но что бы из этого не вышло, вы знаете, что ни Тее, ни человечеству уже не грозит гибель.")); 
			Rows.Add(new DES_RURow("И так вы узнали, что Мировое Древо уничтожил человек, и тогда в Тее нарушилось равновесие. Тьма опустилась на мир и взяла его за горло. Но вы узнали и то, что все не так просто, как кажется. Услышав мольбу Детей Ночи – тех, кого уже давно назвали темными и недостойными созданиями – вы поняли, что пришло время новой эпохи. Эпохи, в которой народы Теи не будут разделены. По крайней мере, не потому, что кто-то не переносит солнечный свет. Так вы встали на сторону повстанцев ночи, чтобы установить вечные сумерки – состояние между абсолютной тьмой и возвращением света. Вместе вы построите новое будущее для человечества. Последняя надежда мира была сосредоточена в семени Мирового Древа. Победив хитроумного Змея, вы вырвали семя из его мертвой хватки. Семя вы спрятали в зачарованной шкатулке, где до конца времен оно останется нетронутым. Перемены займут много веков и будут непростыми. Многие из тех, кто полагался на солнечный свет, погибнут, но еще больше живых существ изменится, превратившись в нечто новое. Основной удар примут на себя древние эльфы. Их род будет слабеть и вымирать, пока от него не останутся лишь легенды. Но несмотря на все потери, тех, кто продолжит сражаться, кто сумеет приспособиться и измениться, ждет процветание. Они станут новой грозной силой в Тее. Изменения коснутся всех обитателей Теи, и так будет рожден новый мир – мир повелителей Тьмы, а не ее безвольных жертв. Ваша деревня будет расти и развиваться. Ей наверняка предстоит столкнуться со множеством бед и трудностей, но что бы из этого не вышло, вы знаете, что ни Тее, ни человечеству уже не грозит гибель.")); 
			Rows.Add(new DES_RURow("И так вы узнали, что Мировое Древо уничтожил человек, и тогда в Тее нарушилось равновесие. Тьма опустилась на мир и взяла его за горло. Вы могли восстановить прежний мировой порядок, но избрали совсем другой путь. Узнав, что это люди по своей воле уничтожили Мировое Древо, вы начали понимать, что ими двигало. Магия, сколь могуча она ни была, тормозила развитие, держала людей в тени древних рас и не давала Тее двигаться вперед. Вы решили закончить то, что начал ваши предки. Уничтожить семя Мирового Древа и навсегда избавить Тею от магии. Отыскав последнюю надежду на восстановление магии, семя Мирового Древа, вы победили хитроумного Змея и вырвали семя из его мертвой хватки. Завладев семенем, вы бросили его в огонь! Шли века, магия слабела, и чудеса Теи исчезали одно за другим. Древние расы – эльфы и гномы; дети ночи – орки, гоблины и тролли – все эти создания канули в лету и остались лишь в памяти людей. Но когда утихли колдовские ветра, лишились силы и терзавшие Тею демоны. Оборотни и стрыги, ужасная Баба-яга, крадущие детей демоны – все потеряли свою хватку, и вскоре от них остались лишь страшные сказки, которыми пугают детишек у костра. Человечество изменилось. Прогресс и наука шли вперед семимильными шагами, и когда-нибудь над землями Теи вознесутся города из стекла и металла. Ваша деревня будет расти и развиваться. Ей наверняка предстоит столкнуться со множеством бед и трудностей, но что бы из этого не вышло, вы знаете, что ни Тее, ни человечеству уже не грозит гибель.")); 
			// Indices 119 and 120 are DES_GOD_QUEST_A and DES_GOD_QUEST_B. They open with the same
			// passage and differ in the outcome described. Index 121, DES_GOD_QUEST_FAILED,
			// follows.
			Rows.Add(new DES_RURow("Направляя своих последователей, вы раскрыли и ту тайну, что коснулась лично вас. Вы смогли узнать, кто лишил вас божественного могущества. Злоумышленниками оказались ученые из Большого краковского университета, дерзнувшие бросить вызов пантеону в безумном стремлении лишить Тею божественного влияния. Ваши последователи оказались сильными и бесстрашными. С вашим именем на устах они прошли через множество испытаний, по праву заслужив звание истинных поборников пантеона. Ваши поборники сломали старые традиции и изменили облик пантеона! Вы заняли свое место верховного божества и повели божественных собратьев и последователей в новую эпоху! Короткий смертный век поборников не даст им узреть ваше окончательное перерождение, но пройдет время, и пантеон обретет свою прежнюю силу – с вами на принадлежащем вам по праву троне. Судьба Теи может перемениться вновь. Путь человечества изобилует изгибами и поворотами, но вместе со своими отважными поборниками вам хватит сил помочь людям следовать той дорогой, что они выберут.")); 
			Rows.Add(new DES_RURow("Направляя своих последователей, вы раскрыли и ту тайну, что коснулась лично вас. Вы смогли узнать, кто лишил вас божественного могущества. Злоумышленниками оказались ученые из Большого краковского университета, дерзнувшие бросить вызов пантеону в безумном стремлении лишить Тею божественного влияния. Ваши последователи оказались сильными и бесстрашными. С вашим именем на устах они прошли через множество испытаний, по праву заслужив звание истинных поборников пантеона. Поборники вернулись к традициям старины и восстановили былое равновесие сил богов, как залог спокойствия и процветания в будущем. Короткий смертный век поборников не даст им узреть ваше окончательное перерождение, но пройдет время, и пантеон обретет свою прежнюю силу, а вы займете свое место среди божественных собратьев. Судьба Теи может перемениться вновь. Путь человечества изобилует изгибами и поворотами, но вместе со своими отважными поборниками вам хватит сил помочь людям следовать той дорогой, что они выберут.")); 
			Rows.Add(new DES_RURow("Судьба ваших последователей была решена, и нередко вы направляли их своей собственной рукой. Сами же вы решили, что с вас хватит божественных хлопот. Со временем от пантеона останутся лишь воспоминания, истории о древних богах, что некогда являлись людям. Быть может, придут новые божества, быть может, люди и вовсе откажутся от веры... но для вас пришло время слиться с бесконечным космосом и оставить позади Тею с ее заботами.")); 
			// Index 122, DES_VICTORY_NOT_ACHIEVED. This is a short label, unlike the long texts
			// before it, followed by the one-sentence DES_LEARN_FROM_THE_PAST at 123.
			Rows.Add(new DES_RURow("Победа не достигнута")); 
			Rows.Add(new DES_RURow("Учитесь у прошлого, чтобы изменить будущее...")); 
			Rows.Add(new DES_RURow("Ваши последователи позволили вам вернуть божественную мощь, но им не удалось восстановить мир в Тее и развеять Тьму. Ваше могущество зависело от последователей, а те медленно умирали, лишая вас сил. Со временем от вас осталась только тень, шепот в бесконечной ночи...")); 
			// Index 125, DES_VICTORY_POPULATION. It is identical to 115, as noted there.
			Rows.Add(new DES_RURow("Вы решили, что не имеет значения, какой была история Столпов Мира и так называемого Мирового Древа. Тею должны своим потом, кровью и слезами спасти обычные люди, плечом к плечу трудящиеся, чтобы отстроить свои дома и расправиться с врагами. Ваши последователи процветают, деревня растет в размерах и набирает силы, а противники трясутся от страха, когда видят на горизонте ваших воинов. Теперь ни демоны, ни драконы не посмеют угрожать вашим домам. Никто не знает, развеется ли тьма до конца, но одно понятно точно: вы научились с ней жить... и даже научились ей управлять. Ваша деревня и ее жители продолжат расти и развиваться, и однажды вы найдете способ навсегда избавиться от Тьмы и ее прислужников. Ваша новая цивилизация будет основана на военном положении, неусыпной бдительности и постоянными сражениями с врагом, но это может сработать. Такой мир сделает людей сильнее, и это спасет Тею от Тьмы.")); 
			// Indices 126 and 127 are the short labels DES_GOD_QUEST_NOT_ACHIEVED and
			// DES_GOD_QUEST_FINISHED. They are followed by DES_VICTORY at 128 and
			// DES_VICTORY_CONDITIONS_MET at 129.
			Rows.Add(new DES_RURow("Неудача")); 
			Rows.Add(new DES_RURow("Успех")); 
			Rows.Add(new DES_RURow("Победа!")); 
			Rows.Add(new DES_RURow("Достигнуты условия победы")); 
			// Indices 130 to 177 are resource names, from DES_WOOD to DES_COAL. Their descriptions
			// sit in a separate run at 257 to 304, a fixed 127 places later and in the same order.
			// So DES_WOOD at 130 pairs with DES_WOOD_DES at 257, and DES_COAL at 177 with
			// DES_COAL_DES at 304. Both runs must change together to keep that distance.
			Rows.Add(new DES_RURow("Дерево")); 
			Rows.Add(new DES_RURow("Эльфийское дерево")); 
			Rows.Add(new DES_RURow("Темное дерево")); 
			Rows.Add(new DES_RURow("Дерево дриад")); 
			Rows.Add(new DES_RURow("Древнее дерево")); 
			// Indices 135 to 139 are the metals, IRON to MITHRILL. Note the key spelling
			// DES_MITHRILL, which is reused for DES_MITHRILL_DES, DES_MITHRILLDUS and
			// DES_MITHRILL_MINE.
			Rows.Add(new DES_RURow("Железо")); 
			Rows.Add(new DES_RURow("Золото")); 
			Rows.Add(new DES_RURow("Сталь")); 
			Rows.Add(new DES_RURow("Серебро")); 
			Rows.Add(new DES_RURow("Мифрил")); 
			// Indices 140 to 144 are stone resources, SANDSTONE to OBSIDIAN.
			Rows.Add(new DES_RURow("Песчаник")); 
			Rows.Add(new DES_RURow("Глина")); 
			Rows.Add(new DES_RURow("Кварц")); 
			Rows.Add(new DES_RURow("Гранит")); 
			Rows.Add(new DES_RURow("Обсидиан")); 
			// Indices 145 to 150 are the gem keys, MOONSTONE to DIAMOND. Their descriptions at 272
			// to 277 share a closing sentence about crafting bonuses.
			Rows.Add(new DES_RURow("Лунный камень")); 
			Rows.Add(new DES_RURow("Янтарь")); 
			Rows.Add(new DES_RURow("Малахит")); 
			Rows.Add(new DES_RURow("Топаз")); 
			Rows.Add(new DES_RURow("Рубин")); 
			Rows.Add(new DES_RURow("Алмаз")); 
			// Indices 151 to 154 are the leather keys and 155 to 158 the bone keys, four tiers
			// each.
			Rows.Add(new DES_RURow("Кожа")); 
			Rows.Add(new DES_RURow("Меха")); 
			Rows.Add(new DES_RURow("Чешуйчатая кожа")); 
			Rows.Add(new DES_RURow("Драконья кожа")); 
			Rows.Add(new DES_RURow("Кость")); 
			Rows.Add(new DES_RURow("Кость чудища")); 
			Rows.Add(new DES_RURow("Зачарованная кость")); 
			Rows.Add(new DES_RURow("Драконья кость")); 
			// Indices 159 to 169 are food resources, MEAT to SEAWEED.
			Rows.Add(new DES_RURow("Мясо")); 
			Rows.Add(new DES_RURow("Птица")); 
			Rows.Add(new DES_RURow("Рыба")); 
			Rows.Add(new DES_RURow("Зерно")); 
			Rows.Add(new DES_RURow("Орехи")); 
			Rows.Add(new DES_RURow("Овощи")); 
			Rows.Add(new DES_RURow("Фрукты")); 
			Rows.Add(new DES_RURow("Экзотические фрукты")); 
			Rows.Add(new DES_RURow("Грибы")); 
			Rows.Add(new DES_RURow("Травы")); 
			Rows.Add(new DES_RURow("Водоросли")); 
			// Indices 170 to 176 are plant and fibre materials, STRAW to SPIDERSILK, with COAL at
			// 177 closing the resource names.
			Rows.Add(new DES_RURow("Солома")); 
			Rows.Add(new DES_RURow("Тростник")); 
			Rows.Add(new DES_RURow("Лоза")); 
			Rows.Add(new DES_RURow("Живодерево")); 
			Rows.Add(new DES_RURow("Нитка")); 
			Rows.Add(new DES_RURow("Лиана")); 
			Rows.Add(new DES_RURow("Паутина")); 
			Rows.Add(new DES_RURow("Уголь")); 
			// Indices 178 to 222 are stat, condition, curse and blessing labels, starting with
			// DES_BLUNT_DAMAGE. Their descriptions begin at 305, but the distance is not constant.
			// It is 127 up to DES_LEECH (189 pairs with 316), then 128 from DES_POISON on (190
			// pairs with 318). The step comes from DES_MEDIC_DES at 317, which has no label in
			// this run.
			Rows.Add(new DES_RURow("Урон тупым оружием")); 
			Rows.Add(new DES_RURow("Колющий урон")); 
			Rows.Add(new DES_RURow("Броня")); 
			Rows.Add(new DES_RURow("Привлекательность")); 
			Rows.Add(new DES_RURow("Урон")); 
			Rows.Add(new DES_RURow("Оборона")); 
			Rows.Add(new DES_RURow("Ловкость")); 
			Rows.Add(new DES_RURow("Здоровье")); 
			Rows.Add(new DES_RURow("Раны")); 
			Rows.Add(new DES_RURow("Травничество")); 
			Rows.Add(new DES_RURow("Интеллект")); 
			Rows.Add(new DES_RURow("Вытягивание")); 
			// Index 190, DES_POISON, is the first label whose description lies 128 places later
			// rather than 127.
			Rows.Add(new DES_RURow("Яд")); 
			// Indices 191 to 193 are the three poisoning levels, and 194 to 196 the three sickness
			// levels. Each is a separate key with its own label, from the mild level to the deadly
			// one.
			Rows.Add(new DES_RURow("Отравление")); 
			Rows.Add(new DES_RURow("Тяжелое отравление")); 
			Rows.Add(new DES_RURow("Смертельное отравление")); 
			Rows.Add(new DES_RURow("Болезнь")); 
			Rows.Add(new DES_RURow("Тяжелая болезнь")); 
			Rows.Add(new DES_RURow("Смертельная болезнь")); 
			// Indices 197 to 209 are skill labels, RANGED_DAMAGE to PERCEPTION.
			Rows.Add(new DES_RURow("Урон с расстояния")); 
			Rows.Add(new DES_RURow("Речь")); 
			Rows.Add(new DES_RURow("Незаметность")); 
			Rows.Add(new DES_RURow("Сила")); 
			Rows.Add(new DES_RURow("Тактика")); 
			Rows.Add(new DES_RURow("Ловушки")); 
			Rows.Add(new DES_RURow("Воля")); 
			Rows.Add(new DES_RURow("Сбор")); 
			Rows.Add(new DES_RURow("Производство")); 
			Rows.Add(new DES_RURow("Обычаи")); 
			Rows.Add(new DES_RURow("Магия")); 
			Rows.Add(new DES_RURow("Понимание животных")); 
			Rows.Add(new DES_RURow("Внимательность")); 
			// Indices 210 to 214 are the curse keys: CURSE, CURSED, CURSE_OF_THE_DARKNESS,
			// DEFORMING_CURSE and WEAKENING_CURSE. CURSE and CURSED have near-identical Russian
			// labels that differ only in spelling.
			Rows.Add(new DES_RURow("Проклятие")); 
			Rows.Add(new DES_RURow("Проклятье")); 
			Rows.Add(new DES_RURow("Проклятье Тьмы")); 
			Rows.Add(new DES_RURow("Искажающее проклятье")); 
			Rows.Add(new DES_RURow("Ослабляющее проклятье")); 
			// Indices 215 to 222 are the eight blessing labels, in the order strength, health,
			// dexterity, speech, magic, attractiveness, intelligence, will.
			Rows.Add(new DES_RURow("Благословение силы")); 
			Rows.Add(new DES_RURow("Благословение здоровья")); 
			Rows.Add(new DES_RURow("Благословение ловкости")); 
			Rows.Add(new DES_RURow("Благословение речи")); 
			Rows.Add(new DES_RURow("Благословение магии")); 
			Rows.Add(new DES_RURow("Благословение привлекательности")); 
			Rows.Add(new DES_RURow("Благословение интеллекта")); 
			Rows.Add(new DES_RURow("Благословение воли")); 
			// Indices 223 to 256 are labels for special items, village effects, attraction
			// effects, bonuses and twelve combat skills. Their descriptions sit 128 places later,
			// at 351 to 384. For example, DES_CHILD at 223 pairs with DES_CHILD_DES at 351.
			Rows.Add(new DES_RURow("Ребенок")); 
			Rows.Add(new DES_RURow("Красная лента")); 
			Rows.Add(new DES_RURow("Бузина")); 
			Rows.Add(new DES_RURow("Осколок Мирового Древа")); 
			Rows.Add(new DES_RURow("Маковые семена")); 
			Rows.Add(new DES_RURow("Видение")); 
			// Indices 229 to 232 are the ADD_ effect labels: food, vegetable, random resource and
			// healing.
			Rows.Add(new DES_RURow("Добавить еду")); 
			Rows.Add(new DES_RURow("Добавить овощи")); 
			Rows.Add(new DES_RURow("Добавить случайный ресурс")); 
			Rows.Add(new DES_RURow("Добавить лечение")); 
			// Indices 233 to 240 are the eight ATTRACT_ labels: children, elven, goblin, dwarf,
			// orc, beast, demon and human.
			Rows.Add(new DES_RURow("Привлекает детей")); 
			Rows.Add(new DES_RURow("Привлекает эльфов")); 
			Rows.Add(new DES_RURow("Привлекает гоблинов")); 
			Rows.Add(new DES_RURow("Привлекает гномов")); 
			Rows.Add(new DES_RURow("Привлекает орков")); 
			Rows.Add(new DES_RURow("Привлекает зверей")); 
			Rows.Add(new DES_RURow("Привлекает демонов")); 
			Rows.Add(new DES_RURow("Привлекает людей")); 
			// Indices 241 to 244 are the SHIELDING, MAGIC, DAMAGE and CRAFTING bonus labels.
			Rows.Add(new DES_RURow("Бонус к обороне")); 
			Rows.Add(new DES_RURow("Бонус к магии")); 
			Rows.Add(new DES_RURow("Бонус к урону")); 
			Rows.Add(new DES_RURow("Бонус к производству")); 
			// Indices 245 to 256 are twelve combat skill labels, FAST_REACTION to SIXTH_SENSE.
			// Their descriptions at 373 to 384 fall into three effect kinds of four skills each.
			// Within each kind, the four skills are tied to the same four pairs of test types in
			// the same order.
			Rows.Add(new DES_RURow("Быстрая реакция")); 
			Rows.Add(new DES_RURow("Легкая походка")); 
			Rows.Add(new DES_RURow("Ясный разум")); 
			Rows.Add(new DES_RURow("Сосредоточение")); 
			Rows.Add(new DES_RURow("Прилив адреналина")); 
			Rows.Add(new DES_RURow("Удар в спину")); 
			Rows.Add(new DES_RURow("Финт")); 
			Rows.Add(new DES_RURow("Предсказание")); 
			Rows.Add(new DES_RURow("Упорство")); 
			Rows.Add(new DES_RURow("Отвлечение")); 
			Rows.Add(new DES_RURow("Поиск слабостей")); 
			Rows.Add(new DES_RURow("Шестое чувство")); 
			// Indices 257 to 304 are the resource descriptions. Each is 127 places after its name
			// in the run starting at 130.
			Rows.Add(new DES_RURow("Обычное дерево. Приложив немного усилий, из него можно сделать что-то полезное. Или просто сжечь как топливо.")); 
			Rows.Add(new DES_RURow("Эльфийское дерево встречается редко – не каждый собиратель сможет его заметить. Оно прочнее, чем обычное дерево.")); 
			Rows.Add(new DES_RURow("Темное дерево имеет почти черный цвет и покрыто колючками. С ним надо обращаться осторожнее. Оно слегка ядовитое.")); 
			Rows.Add(new DES_RURow("Черное дерево с золотой смолой. Очень редкое, но из него получаются предметы высочайшего качества.")); 
			Rows.Add(new DES_RURow("Невероятно редкое дерево, что встречается только в старейших лесах Теи. Его ценят за прочность и за ядовитую древесину.")); 
			Rows.Add(new DES_RURow("Самый распространенный из металлов, который часто берут для изготовления оружия и доспехов.")); 
			Rows.Add(new DES_RURow("В основном этот металл используется для торговли и украшений, и его особенно ценят драконы и гномы. В умелых руках золото может стать отличным материалом для оружия или доспехов.")); 
			Rows.Add(new DES_RURow("Очень прочный, но сложный в получении материал. В наши дни сталь обычно получают из предметов, сделанных до катастрофы.")); 
			Rows.Add(new DES_RURow("Мягкий блестящий белый металл. Легенды говорят, что его страшатся потусторонние твари.")); 
			Rows.Add(new DES_RURow("Редкий металл, который сложно добывать и обрабатывать. Все, что из него сделано, прослужит долгие века.")); 
			Rows.Add(new DES_RURow("Желтоватая порода, образованная из спрессованного песка и мелких камней. Подходит для строительства.")); 
			Rows.Add(new DES_RURow("Глина – отличный строительный материал. Влажной она пластичная и легко поддается формовке, а после высыхания или обжигания становится твердой и хрупкой.")); 
			Rows.Add(new DES_RURow("Очень твердый и повсеместно встречающийся камень. Когда-то из него вырезали украшения, а теперь он ценится за прочность. Бывает самых разных цветов.")); 
			Rows.Add(new DES_RURow("Гранит встречается в виде массивных и прочных валунов. В основном он используется для строительства, но делают из него и оружие.")); 
			Rows.Add(new DES_RURow("Обсидиан – вулканическое стекло, которое получается, когда быстро остывает раскаленная лава. Работать с ним непросто и занимает время, но оружие из обсидиана получается крайне острое.")); 
			// Indices 272 to 277 are the gem descriptions. From AMBER on they end with the same
			// sentence, so a wording change to that sentence has to be repeated in each.
			Rows.Add(new DES_RURow("Драгоценные лунные камни – идеально круглые и гладкие, и в этом усматривают сходство с круглой полной луной. Они обладают таинственными способностями.")); 
			Rows.Add(new DES_RURow("Красивая окаменевшая древесная смола. Самоцветы дают случайный бонус при производстве оружия и брони. Сила бонуса зависит от редкости самоцвета.")); 
			Rows.Add(new DES_RURow("Зеленый самоцвет Самоцветы дают случайный бонус при производстве оружия и брони. Сила бонуса зависит от редкости самоцвета.")); 
			Rows.Add(new DES_RURow("Блестящий прозрачный камень. Самоцветы дают случайный бонус при производстве оружия и брони. Сила бонуса зависит от редкости самоцвета.")); 
			Rows.Add(new DES_RURow("Такие самоцветы называют кровавиками. Самоцветы дают случайный бонус при производстве оружия и брони. Сила бонуса зависит от редкости самоцвета.")); 
			Rows.Add(new DES_RURow("Самый драгоценный из самоцветов. Самоцветы дают случайный бонус при производстве оружия и брони. Сила бонуса зависит от редкости самоцвета.")); 
			Rows.Add(new DES_RURow("Кожа – прочный и гибкий материал, который получают, выделывая шкуры животных. Из нее делают как одежду, так и доспехи.")); 
			Rows.Add(new DES_RURow("Меха толще, чем обычная кожа, и лучше защищают обладателя.")); 
			Rows.Add(new DES_RURow("Прочная и надежная кожа из шкуры рептилии. Отличный материал для легких и средних доспехов.")); 
			Rows.Add(new DES_RURow("Такая кожа встречается редко, ведь добыть ее под силу немногим. Дракон не расстанется с ней без борьбы, но это лучший из существующих материалов.")); 
			Rows.Add(new DES_RURow("Кости – останки живых существ – разбросаны по всей Тее. Это может показаться жутким, но из костей делают множество полезных вещей и даже используют в строительстве.")); 
			Rows.Add(new DES_RURow("Кости чудищ – останки невероятных созданий. Снаряжение из таких костей увеличивает выносливость своего обладателя.")); 
			Rows.Add(new DES_RURow("Кто-то потратил время и силы, чтобы зачаровать обычные кости. Зачарованные кости получаются прочнее и светятся таинственным зеленым светом.")); 
			Rows.Add(new DES_RURow("Драконьи кости – уникальный материал, сохранивший могущество дракона. Лишь лучшие мастеровые способны изготовить из таких костей потрясающее снаряжение.")); 
			Rows.Add(new DES_RURow("Сочный кусок мяса.")); 
			Rows.Add(new DES_RURow("Сочный кусок мяса птицы.")); 
			Rows.Add(new DES_RURow("Пахнет не очень, но зато очень питательно.")); 
			Rows.Add(new DES_RURow("Главный компонент множества блюд.")); 
			Rows.Add(new DES_RURow("Орехи – здоровая и удивительно сытная пища.")); 
			Rows.Add(new DES_RURow("Овощи – основа здоровой диеты. Зелень есть полезно, с этим согласится любая мама.")); 
			Rows.Add(new DES_RURow("Фрукты – вкусное дополнение к любому обеду. Но найти съедобный плод стало не так просто: многие фруктовые деревья погибли с приходом Тьмы.")); 
			Rows.Add(new DES_RURow("Фрукты – вкусное дополнение к любому обеду. Но найти съедобный плод стало не так просто: многие фруктовые деревья погибли с приходом Тьмы.")); 
			Rows.Add(new DES_RURow("Дикие грибы отличаются отменным вкусом, но надо внимательно следить, какие вы собираете.")); 
			Rows.Add(new DES_RURow("Травы используются в медицине и для готовки. Не забывайте: травы помогают бороться с эпидемиями.")); 
			Rows.Add(new DES_RURow("Водоросли – это морское растение, часто используемое в кухне Восточных земель.")); 
			Rows.Add(new DES_RURow("Высушенные стебли растений используются для строительства и в производстве самых простых предметов.")); 
			Rows.Add(new DES_RURow("Одеревеневшие стебли высокой травы. Они прочнее соломы, но не такие гибкие.")); 
			Rows.Add(new DES_RURow("Эти растительные волокна – отличный материал для легких и прочных предметов.")); 
			Rows.Add(new DES_RURow("Отличный и прочный материал, но найти его непросто.")); 
			Rows.Add(new DES_RURow("Растительные нити, которые используются для производства одежды и тетивы для луков.")); 
			Rows.Add(new DES_RURow("Длинные и прочные растительные волокна, растущие в основном на высоких деревьях.")); 
			Rows.Add(new DES_RURow("Паутина – легкий, шелковистый и удивительно прочный материал.")); 
			Rows.Add(new DES_RURow("Уголь – не лучший материал для строительства, зато для камня отлично горит.")); 
			// Indices 305 to 350 are stat and condition descriptions. This run holds 46 texts for
			// 45 labels because of the extra DES_MEDIC_DES.
			Rows.Add(new DES_RURow("Весь оставшийся после убийства первого противника урон наносится следующему противнику.")); 
			// Index 306, DES_PIERCING_DAMAGE_DES. Its wording about placing a card before the last
			// one recurs in the combat skill descriptions at 373 to 376.
			Rows.Add(new DES_RURow("Наносящая колющий урон карта помещается перед последней картой. Если та принадлежит сопернику, карта наносит ей половину своего колющего урона (без дополнительных эффектов).")); 
			Rows.Add(new DES_RURow("Броня – основной защитный навык для БОЕВЫХ испытаний. Это сочетание ЗДОРОВЬЯ и бонусов за снаряжение.")); 
			Rows.Add(new DES_RURow("Привлекательность используется в различных событиях и для «Первого действия» и «Контратаки» в испытаниях на ОБЩЕНИЕ.")); 
			Rows.Add(new DES_RURow("Урон – это сила атаки в БОЕВЫХ испытаниях.")); 
			Rows.Add(new DES_RURow("Оборона – способность, которая использует снаряжение, чтобы защищать обладателя (или других персонажей) в БОЕВЫХ испытаниях.")); 
			Rows.Add(new DES_RURow("Ловкость не только показывает, насколько вы шустро двигаетесь, но и повышает НЕЗАМЕТНОСТЬ. Ловкость и незаметность используются в различных испытаниях: в ОХОТЕ, СКРЫТНОСТИ и БОЮ.")); 
			Rows.Add(new DES_RURow("Здоровье показывает, сколько урона вы можете выдержать перед смертью, а также повышает вашу броню в бою.")); 
			Rows.Add(new DES_RURow("Раны показывают, сколько урона вы получили, и снижают ваше здоровье.")); 
			Rows.Add(new DES_RURow("Травничество – это умение собирать и использовать травы. Оно используется в испытаниях на БОЛЕЗНЬ.")); 
			Rows.Add(new DES_RURow("Интеллект – основной навык для испытаний СМЕКАЛКИ, но применяется и во многих других испытаниях. Он поможет вам преодолеть самые разные препятствия.")); 
			Rows.Add(new DES_RURow("Способность вытягивания жизни из врагов позволяет восстановить ЗДОРОВЬЕ в количестве, равном уровню вытягивания.")); 
			// Index 317, DES_MEDIC_DES. Its label key, DES_MEDIC, lives far away at index 958
			// among the creature and role names. A label and its _DES text are therefore not
			// guaranteed to be in matching runs. Inserting this entry is what shifts the
			// label-to-description distance from 127 to 128.
			Rows.Add(new DES_RURow("Навык целителя незаменим в испытаниях на БОЛЕЗНЬ и снижает вероятность для членов отряда умереть от РАН.")); 
			Rows.Add(new DES_RURow("Если вы атакуете в бою отравленное существо, то УРОН ЯДОМ удваивается.")); 
			Rows.Add(new DES_RURow("Яд каждый ход наносит вам РАНЫ и действует, пока вы не найдете способ его вылечить.")); 
			Rows.Add(new DES_RURow("Яд каждый ход наносит вам РАНЫ и действует, пока вы не найдете способ его вылечить.")); 
			Rows.Add(new DES_RURow("Яд каждый ход наносит вам РАНЫ и действует, пока вы не найдете способ его вылечить. Сильный яд быстрее может вас убить.")); 
			Rows.Add(new DES_RURow("Болезнь – обычный враг в Тее. Сама по себе она вас скорее всего не убьет, но может быть утомительной и вызвать осложнения. Если вы не умрете от болезни, она пройдет сама по себе.")); 
			Rows.Add(new DES_RURow("Тяжелая болезнь ослабляет вас и может убить, если не вылечить ее. Если вы не умрете от болезни, она пройдет сама по себе.")); 
			Rows.Add(new DES_RURow("Смертельная болезнь скорее всего убьет вас, если ее не вылечить. Если вы не умрете от болезни, она пройдет сама по себе.")); 
			Rows.Add(new DES_RURow("Урон с расстояния дает ТАКТИЧЕСКИЕ способности в БОЕВЫХ испытаниях и испытаниях ОХОТЫ.")); 
			Rows.Add(new DES_RURow("Речь показывает, насколько красноречивы ваши последователи. Она используется в испытаниях на ОБЩЕНИЕ и может помочь вам выйти из сложной ситуации при помощи дипломатии.")); 
			Rows.Add(new DES_RURow("Незаметность – способность передвигаться тихо и незаметно для врагов. Она используется в различных испытаниях, в основном – на СКРЫТНОСТЬ. Ее увеличивает ЛОВКОСТЬ.")); 
			Rows.Add(new DES_RURow("Сила определяет ваш урон, переносимый вес и общие физические способности. Используется в различных испытаниях, таких как БОЙ и ВЫНОСЛИВОСТЬ.")); 
			Rows.Add(new DES_RURow("Тактика используется в различных испытаниях, позволяя действовать тактически.")); 
			Rows.Add(new DES_RURow("Способность расставлять ловушки очень полезна. Этот навык используется в испытаниях на ОХОТУ, ТАКТИКУ и в БОЮ.")); 
			Rows.Add(new DES_RURow("Воля – основной защитный навык для многих испытаний, таких как ОБЩЕНИЕ и КОЛДОВСТВО.")); 
			Rows.Add(new DES_RURow("Сбор определяет ваше умение собирать материалы и скорость, с которой вы это делаете. Также используется в испытаниях на ОХОТУ.")); 
			Rows.Add(new DES_RURow("Способность создавать объекты и строить здания. Производство улучшают определенные ИНСТРУМЕНТЫ.")); 
			Rows.Add(new DES_RURow("Обычаи – это мудрость народа, знания и основные народные ритуалы. Используется в испытаниях на СМЕКАЛКУ и КОЛДОВСТВО.")); 
			Rows.Add(new DES_RURow("Магия – редкое и ценное умение. Оно используется в испытаниях на КОЛДОВСТВО, а также может помочь разрешить ситуации необычным способом.")); 
			Rows.Add(new DES_RURow("Понимание мира животных может быть полезным во многих ситуациях. Используется в испытаниях на ОХОТУ.")); 
			Rows.Add(new DES_RURow("Внимательность – ваша способность замечать вещи, оценивать опасность и разведывать местность. Используется как тактика в различных испытаниях, таких как ОХОТА и СМЕКАЛКА.")); 
			Rows.Add(new DES_RURow("Знание проклятий. Используется в испытаниях на КОЛДОВСТВО.")); 
			// Indices 339 to 343 are curse descriptions and 344 to 351 blessing descriptions. The
			// stat change each quotes, such as -5 or +8, is text only.
			Rows.Add(new DES_RURow("Вы прокляты и получили серьезную РАНУ (+5), которая не излечится, пока не снять темное колдовство.")); 
			Rows.Add(new DES_RURow("Проклятие Тьмы снижает вашу ВОЛЮ (-5) и действует, пока его не снять.")); 
			Rows.Add(new DES_RURow("Искажающее проклятье снижает вашу ПРИВЛЕКАТЕЛЬНОСТЬ (-5) и действует, пока его не снять.")); 
			Rows.Add(new DES_RURow("Ослабляющее проклятье снижает вашу СИЛУ (-1) и действует, пока его не снять.")); 
			Rows.Add(new DES_RURow("Благословение силы на несколько ходов повышает вам СИЛУ (+5).")); 
			Rows.Add(new DES_RURow("Благословение здоровья на несколько ходов повышает вам ЗДОРОВЬЕ (+8).")); 
			Rows.Add(new DES_RURow("Благословение ловкости на несколько ходов повышает вам ЛОВКОСТЬ (+5).")); 
			Rows.Add(new DES_RURow("Благословение речи на несколько ходов повышает вам РЕЧЬ (+5).")); 
			Rows.Add(new DES_RURow("Благословение магии на несколько ходов повышает вам МАГИЮ (+3).")); 
			Rows.Add(new DES_RURow("Благословение привлекательности на несколько ходов повышает вам ПРИВЛЕКАТЕЛЬНОСТЬ (+5).")); 
			Rows.Add(new DES_RURow("Благословение интеллекта на несколько ходов повышает вам ИНТЕЛЛЕКТ (+5).")); 
			Rows.Add(new DES_RURow("Благословение воли на несколько ходов повышает вам ВОЛЮ (+5).")); 
			// Indices 351 to 384 are descriptions for the labels at 223 to 256, at a distance of
			// 128.
			Rows.Add(new DES_RURow("Сейчас от него толку мало, но однажды он вырастет.")); 
			Rows.Add(new DES_RURow("По какой-то таинственной причине многие демоны не переносят красные ленты.")); 
			Rows.Add(new DES_RURow("Бузина используется в народных обрядах, чтобы отвадить злых духов или увеличить волшебную силу.")); 
			Rows.Add(new DES_RURow("Серебристые осколки Мирового Древа.")); 
			Rows.Add(new DES_RURow("Маковые семена часто используют в обрядах и при колдовстве.")); 
			Rows.Add(new DES_RURow("Повышает дальность обзора деревни.")); 
			Rows.Add(new DES_RURow("Каждый ход производит еду.")); 
			Rows.Add(new DES_RURow("Каждый ход производит овощи.")); 
			Rows.Add(new DES_RURow("Каждый ход дает один случайный ресурс.")); 
			Rows.Add(new DES_RURow("Повышает эффективность лечения, когда в деревне есть запас еды и топлива.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью в деревне может появиться ребенок.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью к деревне может присоединиться эльф.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью к деревне может присоединиться гоблин.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью к деревне может присоединиться гном.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью к деревне может присоединиться орк.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью к деревне может присоединиться зверь.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью к деревне может присоединиться демон.")); 
			Rows.Add(new DES_RURow("Каждый ход с определенной вероятностью к деревне может присоединиться человек.")); 
			// Index 369, DES_SHIELDING_BONUS_DES. Its text repeats most of DES_SHIELDING_DES at
			// 310, changing only the closing phrase.
			Rows.Add(new DES_RURow("Оборона – способность, которая использует снаряжение, чтобы защищать обладателя (или других персонажей) в бою.")); 
			Rows.Add(new DES_RURow("Дает находящимся в деревне бонус к магии.")); 
			Rows.Add(new DES_RURow("Дает находящимся в деревне бонус к урону.")); 
			Rows.Add(new DES_RURow("Дает находящимся в деревне бонус к производству.")); 
			// Indices 373 to 384 are the twelve combat skill descriptions. Each is pinned to a
			// pair of test types named at the start of its text. The quoted skill name inside the
			// guillemets must match that skill's own label at 245 to 256 to read consistently.
			Rows.Add(new DES_RURow("В испытаниях на ВЫНОСЛИВОСТЬ и БОЛЕЗНЬ. Карта, наносящая урон навыком «Быстрая реакция», помещается перед последней картой. Если та принадлежит сопернику, карта наносит ей половину урона навыком «Быстрая реакция».")); 
			Rows.Add(new DES_RURow("В испытаниях на СКРЫТНОСТЬ и ОХОТУ. Карта, наносящая урон навыком «Легкая походка», помещается перед последней картой. Если та принадлежит сопернику, карта наносит ей половину урона навыком «Легкая походка».")); 
			Rows.Add(new DES_RURow("В испытаниях на ОБЩЕНИЕ и ТАКТИКУ. Карта, наносящая урон навыком «Ясный разум», помещается перед последней картой. Если та принадлежит сопернику, карта наносит ей половину урона навыком «Ясный разум».")); 
			Rows.Add(new DES_RURow("В испытаниях на СМЕКАЛКУ и КОЛДОВСТВО. Карта, наносящая урон навыком «Сосредоточение», помещается перед последней картой. Если та принадлежит сопернику, карта наносит ей половину урона навыком «Сосредоточение».")); 
			Rows.Add(new DES_RURow("В испытаниях на ВЫНОСЛИВОСТЬ и БОЛЕЗНЬ. Двойной урон «Приливом адреналина» получившим урон существам.")); 
			Rows.Add(new DES_RURow("В испытаниях на СКРЫТНОСТЬ и ОХОТУ. Двойной урон «Ударом в спину» получившим урон существам.")); 
			Rows.Add(new DES_RURow("В испытаниях на ОБЩЕНИЕ и ТАКТИКУ. Двойной урон «Финтом» получившим урон существам.")); 
			Rows.Add(new DES_RURow("В испытаниях на СМЕКАЛКУ и КОЛДОВСТВО. Двойной урон «Предсказанием» получившим урон существам.")); 
			Rows.Add(new DES_RURow("В испытаниях на ВЫНОСЛИВОСТЬ и БОЛЕЗНЬ. Наносит урон врагу и лечит вас на значение, равное значению «Упорства».")); 
			Rows.Add(new DES_RURow("В испытаниях на СКРЫТНОСТЬ и ОХОТУ. Наносит урон врагу и лечит вас на значение, равное значению «Отвлечения».")); 
			Rows.Add(new DES_RURow("В испытаниях на ОБЩЕНИЕ и ТАКТИКУ. Наносит урон врагу и лечит вас на значение, равное значению «Поиска слабостей».")); 
			Rows.Add(new DES_RURow("В испытаниях на СМЕКАЛКУ и КОЛДОВСТВО. Наносит урон врагу и лечит вас на значение, равное значению «Шестого чувства».")); 
			// Indices 385 to 415 are 31 category labels covering weapon types, armour weights,
			// clothes, meal kinds, buildings, tools, jewellery and artifacts. Their descriptions
			// follow at 416 to 446, a fixed 31 places later. For example, DES_SMITHY at 404 pairs
			// with DES_SMITHY_DES at 435.
			Rows.Add(new DES_RURow("Одноручные мечи")); 
			Rows.Add(new DES_RURow("Двуручные мечи")); 
			Rows.Add(new DES_RURow("Одноручные топоры")); 
			Rows.Add(new DES_RURow("Двуручные топоры")); 
			Rows.Add(new DES_RURow("Луки")); 
			Rows.Add(new DES_RURow("Арбалеты")); 
			Rows.Add(new DES_RURow("Боевые молоты")); 
			Rows.Add(new DES_RURow("Пики")); 
			Rows.Add(new DES_RURow("Палицы")); 
			Rows.Add(new DES_RURow("Посохи")); 
			// Indices 395 to 398 are shields, then light, medium and heavy armours. Clothes follow
			// at 399, then the three meal kinds at 400 to 402.
			Rows.Add(new DES_RURow("Щиты")); 
			Rows.Add(new DES_RURow("Легкие доспехи")); 
			Rows.Add(new DES_RURow("Средние доспехи")); 
			Rows.Add(new DES_RURow("Тяжелые доспехи")); 
			Rows.Add(new DES_RURow("Одежда")); 
			Rows.Add(new DES_RURow("Приготовленная еда")); 
			Rows.Add(new DES_RURow("Жареная еда")); 
			Rows.Add(new DES_RURow("Печеная еда")); 
			// Indices 403 to 411 are building labels, PALISADE to CABBAGE_FIELD. They are followed
			// by the two tool kinds, jewellery and artifacts at 412 to 415.
			Rows.Add(new DES_RURow("Частокол")); 
			Rows.Add(new DES_RURow("Кузница")); 
			Rows.Add(new DES_RURow("Тотем")); 
			Rows.Add(new DES_RURow("Сторожевая башня")); 
			Rows.Add(new DES_RURow("Пастбище")); 
			Rows.Add(new DES_RURow("Колодец")); 
			Rows.Add(new DES_RURow("Казарма")); 
			Rows.Add(new DES_RURow("Хижина травника")); 
			Rows.Add(new DES_RURow("Капустное поле")); 
			Rows.Add(new DES_RURow("Инструменты производства")); 
			Rows.Add(new DES_RURow("Инструменты сбора")); 
			Rows.Add(new DES_RURow("Украшения")); 
			Rows.Add(new DES_RURow("Артефакты")); 
			// Indices 416 to 446 are the category descriptions, each 31 places after its label.
			Rows.Add(new DES_RURow("Короткие и длинные мечи, которые держат в одной руке. Они легче, но позволяют взять в другую руку щит.")); 
			Rows.Add(new DES_RURow("Двуручные мечи тяжелее и смертоноснее обычных. Воины могут использовать их, держа в одной руке.")); 
			Rows.Add(new DES_RURow("Легкие одноручные топоры, чтобы отрубать от врага по небольшому кусочку.")); 
			Rows.Add(new DES_RURow("Тяжелые двуручные топоры для варваров и берсерков. Отличный урон, но никакой защиты.")); 
			Rows.Add(new DES_RURow("Лук – оружие поддержки для тех, кто предпочитает не лезть в гущу боя.")); 
			Rows.Add(new DES_RURow("Арбалеты проще луков в использовании и наносят достойный урон издали, но их сложнее изготовить.")); 
			Rows.Add(new DES_RURow("Изначально молоты были просто инструментами, но со временем стали больше, тяжелее и превратились в оружие.")); 
			Rows.Add(new DES_RURow("Длинные острые палки, чтобы делать дырки во врагах.")); 
			Rows.Add(new DES_RURow("Простое тупое оружие, которое держат в одной руке.")); 
			Rows.Add(new DES_RURow("Посохи немного весят, и их легко изготовить, так что это весьма популярное оружие.")); 
			Rows.Add(new DES_RURow("Щит позволяет укрыть себя или товарища от ударов врага.")); 
			Rows.Add(new DES_RURow("Идеально подходит для слабых персонажей, не готовых носить слишком тяжелое снаряжение.")); 
			Rows.Add(new DES_RURow("Нечто среднее между легкими и тяжелыми доспехами. Достойная защита и приемлемый вес.")); 
			Rows.Add(new DES_RURow("Чтобы носить тяжелые доспехи, требуется изрядная сила, но они отлично защищают владельца.")); 
			Rows.Add(new DES_RURow("Одежда не очень-то защищает от оружия, но никому не нравится ходить голым.")); 
			Rows.Add(new DES_RURow("Приготовленная еда – самый простой способ сделать аппетитное блюдо из сырых продуктов. Она насыщает лучше, чем сырая. Кроме того, приготовленная еда меньше весит.")); 
			Rows.Add(new DES_RURow("Жареная еда на вкус гораздо вкуснее сырой и лучше подходит для путешествий. Кроме того, жареная еда меньше весит.")); 
			Rows.Add(new DES_RURow("Печеная еда хороша на вкус и весит меньше, чем сырые ингредиенты.")); 
			// Indices 434 to 442 are building descriptions. Some of them state that an effect does
			// not stack with other buildings of the same kind, but no such rule is applied here.
			Rows.Add(new DES_RURow("Построенный вокруг вашей деревни частокол повышает оборону защищающихся войск в случае атаки.")); 
			Rows.Add(new DES_RURow("Повышает навык производства и увеличивает вероятность создать предмет хорошего качества. Дети, которые станут мастерами, когда вырастут, получают 5 дополнительных очков навыков.")); 
			Rows.Add(new DES_RURow("Место силы и поклонения богам. Повышает навык магии. Подрастающие дети могут выбрать класс ведьмы.")); 
			Rows.Add(new DES_RURow("Наблюдательная точка, позволяющая следить за тем, что происходит на расстоянии. Увеличивает видимость в окрестностях вашей деревни. Эффект не складывается с другими наблюдательными башнями.")); 
			Rows.Add(new DES_RURow("Если вы будете разводить собственный скот, то вам не придется так часто охотиться. Каждый ход дает вам мясо.")); 
			Rows.Add(new DES_RURow("Колодец дает вам различные ресурсы из самых глубин Теи. Каждый ход дает случайные ресурсы. Эффект не складывается с другими колодцами.")); 
			Rows.Add(new DES_RURow("В казармах живут и отдыхают ваши бойцы. Повышает навык урона. Дети, которые станут воинами, когда вырастут, получают 10 дополнительных очков навыков.")); 
			Rows.Add(new DES_RURow("Место, где помогают больным и раненым. Повышает восстановление здоровья. Подрастающие дети могут выбрать класс медика.")); 
			Rows.Add(new DES_RURow("Время от времени на капустной грядке находят не овощи, а ребенка!")); 
			Rows.Add(new DES_RURow("Набор инструментов для облегчения производства.")); 
			Rows.Add(new DES_RURow("Набор инструментов для облегчения сбора ресурсов.")); 
			Rows.Add(new DES_RURow("Симпатичные украшения, дающие обладателю различные бонусы.")); 
			Rows.Add(new DES_RURow("Предметы, обладающие могучей силой. Их обладатели получают различные бонусы.")); 
			// Indices 447 to 690 are the 244 named items, from DES_SHORT_SWORD to
			// DES_WATCHFUL_RAVEN. Their descriptions follow at 691 to 934, a fixed 244 places
			// later and in the same order. For example, DES_HATCHET at 483 pairs with
			// DES_HATCHET_DES at 727. Adding an item name here without its description at the
			// matching place shifts every item description after it.
			Rows.Add(new DES_RURow("Короткий меч")); 
			Rows.Add(new DES_RURow("Игла Сварога")); 
			Rows.Add(new DES_RURow("Меч")); 
			Rows.Add(new DES_RURow("Охотник на чудищ")); 
			Rows.Add(new DES_RURow("Мифрилидус")); 
			Rows.Add(new DES_RURow("Учебный меч")); 
			Rows.Add(new DES_RURow("Стрекозиная песня")); 
			Rows.Add(new DES_RURow("Черный меч")); 
			Rows.Add(new DES_RURow("Живой меч")); 
			Rows.Add(new DES_RURow("Первобытный клинок")); 
			Rows.Add(new DES_RURow("Аметистовый меч")); 
			Rows.Add(new DES_RURow("Могильщик")); 
			Rows.Add(new DES_RURow("Гнев Мокоши")); 
			Rows.Add(new DES_RURow("Перфектус")); 
			Rows.Add(new DES_RURow("Короткий меч слоновой кости")); 
			Rows.Add(new DES_RURow("Истребитель чудищ")); 
			Rows.Add(new DES_RURow("Клинок Кощея")); 
			Rows.Add(new DES_RURow("Истребитель драконов")); 
			Rows.Add(new DES_RURow("Тупой двуручный меч")); 
			Rows.Add(new DES_RURow("Милость Сварра")); 
			Rows.Add(new DES_RURow("Двуручный меч")); 
			Rows.Add(new DES_RURow("Лунное жало")); 
			Rows.Add(new DES_RURow("Великий Мифрилидус")); 
			Rows.Add(new DES_RURow("Большой учебный меч")); 
			Rows.Add(new DES_RURow("Слеза ивы")); 
			Rows.Add(new DES_RURow("Меч Тьмы")); 
			Rows.Add(new DES_RURow("Гнев лешего")); 
			Rows.Add(new DES_RURow("Месть бугая")); 
			Rows.Add(new DES_RURow("Бронированный кулак")); 
			Rows.Add(new DES_RURow("Могильный длинный меч")); 
			Rows.Add(new DES_RURow("Большой черный меч")); 
			Rows.Add(new DES_RURow("Клинок Зори")); 
			Rows.Add(new DES_RURow("Гнев мертвых")); 
			Rows.Add(new DES_RURow("Звериный клинок")); 
			Rows.Add(new DES_RURow("Костяной клинок")); 
			Rows.Add(new DES_RURow("Коготь Велеса")); 
			// Index 483 starts the axe keys, HATCHET to DRAGONS_BANE, running to 508.
			Rows.Add(new DES_RURow("Топорик")); 
			Rows.Add(new DES_RURow("Украшенный топор")); 
			Rows.Add(new DES_RURow("Секира")); 
			Rows.Add(new DES_RURow("Волчья погибель")); 
			Rows.Add(new DES_RURow("Неболом")); 
			Rows.Add(new DES_RURow("Топазовый топор")); 
			// Index 489, DES_ROCK_BREAKER. It shows the same text as DES_ROCK_CRUSHER at 542, so
			// the displayed name alone does not identify the item key.
			Rows.Add(new DES_RURow("Камнелом")); 
			Rows.Add(new DES_RURow("Черный топорик")); 
			Rows.Add(new DES_RURow("Огранщик")); 
			Rows.Add(new DES_RURow("Острое бедро")); 
			Rows.Add(new DES_RURow("Гроза чудищ")); 
			Rows.Add(new DES_RURow("Охотник на демонов")); 
			Rows.Add(new DES_RURow("Драконоруб")); 
			Rows.Add(new DES_RURow("Тяжелый топорик")); 
			Rows.Add(new DES_RURow("Мифримар")); 
			Rows.Add(new DES_RURow("Боевой топор")); 
			Rows.Add(new DES_RURow("Топор Хорса")); 
			Rows.Add(new DES_RURow("Горный топор")); 
			Rows.Add(new DES_RURow("Острая каменная нога")); 
			Rows.Add(new DES_RURow("Крыло горгульи")); 
			Rows.Add(new DES_RURow("Пожиратель света")); 
			Rows.Add(new DES_RURow("Ловец душ")); 
			Rows.Add(new DES_RURow("Костолом")); 
			Rows.Add(new DES_RURow("Тяжелый чудоруб")); 
			Rows.Add(new DES_RURow("Вечный разрушитель")); 
			Rows.Add(new DES_RURow("Драконья погибель")); 
			// Index 509 starts the bow, crossbow and slingshot keys, CRUDE_BOW to DRAGON_SHOOTER,
			// running to 530.
			Rows.Add(new DES_RURow("Грубый лук")); 
			Rows.Add(new DES_RURow("Короткий лук")); 
			Rows.Add(new DES_RURow("Охотничий лук")); 
			Rows.Add(new DES_RURow("Деревянный лук")); 
			Rows.Add(new DES_RURow("Дырокол")); 
			Rows.Add(new DES_RURow("Терновый лук")); 
			Rows.Add(new DES_RURow("Лесной певец")); 
			Rows.Add(new DES_RURow("Шепчущий лук")); 
			Rows.Add(new DES_RURow("Легкий арбалет")); 
			Rows.Add(new DES_RURow("Стремительный плясун")); 
			Rows.Add(new DES_RURow("Шип Тьмы")); 
			Rows.Add(new DES_RURow("Коготь русалки")); 
			Rows.Add(new DES_RURow("Шепчущий арбалет")); 
			Rows.Add(new DES_RURow("Боевая праща")); 
			Rows.Add(new DES_RURow("Солнечный стрелок")); 
			Rows.Add(new DES_RURow("Арбалет")); 
			Rows.Add(new DES_RURow("Лунный стрелок")); 
			Rows.Add(new DES_RURow("Арбалет Перуна")); 
			Rows.Add(new DES_RURow("Ритуальный арбалет")); 
			Rows.Add(new DES_RURow("Зубострел")); 
			Rows.Add(new DES_RURow("Сердцебой")); 
			Rows.Add(new DES_RURow("Драконий стрелок")); 
			// Index 531 starts the hammer keys, BIG_HAMMER to SHINY_SKULLCRUSHER.
			Rows.Add(new DES_RURow("Большой молот")); 
			Rows.Add(new DES_RURow("Царский молот")); 
			Rows.Add(new DES_RURow("Боевой молот")); 
			Rows.Add(new DES_RURow("Молотило стрыги")); 
			Rows.Add(new DES_RURow("Падающая комета")); 
			Rows.Add(new DES_RURow("Докторский медикус")); 
			Rows.Add(new DES_RURow("Молот сребродуба")); 
			Rows.Add(new DES_RURow("Шипастый молот")); 
			Rows.Add(new DES_RURow("Живой молот")); 
			Rows.Add(new DES_RURow("Молот духов")); 
			Rows.Add(new DES_RURow("Каменный молот")); 
			Rows.Add(new DES_RURow("Камнелом")); 
			Rows.Add(new DES_RURow("Великанская игрушка")); 
			Rows.Add(new DES_RURow("Блестящий череполом")); 
			// Index 545 starts the spear and pike keys, BOAR_SPEAR to NIMBLEWOOD_PIKE.
			Rows.Add(new DES_RURow("Копье вепря")); 
			// Index 546, DES_WILD_BRANCH. Its text is identical to DES_WOVEN_BRANCH at 581,
			// another pair of keys sharing one displayed name.
			Rows.Add(new DES_RURow("Дикий сук")); 
			Rows.Add(new DES_RURow("Шип")); 
			Rows.Add(new DES_RURow("Перо вилы")); 
			Rows.Add(new DES_RURow("Волос лешего")); 
			Rows.Add(new DES_RURow("Короткая пика")); 
			Rows.Add(new DES_RURow("Золотая нить")); 
			Rows.Add(new DES_RURow("Копье")); 
			Rows.Add(new DES_RURow("Серебряная игла")); 
			Rows.Add(new DES_RURow("Молния Перуна")); 
			Rows.Add(new DES_RURow("Острый конец")); 
			Rows.Add(new DES_RURow("Пика из живодерева")); 
			// Index 557 starts the club and mace keys, CLUB to ANCIENT_GURZ.
			Rows.Add(new DES_RURow("Палица")); 
			Rows.Add(new DES_RURow("Утренняя звезда")); 
			Rows.Add(new DES_RURow("Терновая палица")); 
			Rows.Add(new DES_RURow("Живая палица")); 
			Rows.Add(new DES_RURow("Старинная палица")); 
			Rows.Add(new DES_RURow("Палица из берцовой кости")); 
			Rows.Add(new DES_RURow("Чудобой")); 
			Rows.Add(new DES_RURow("Костекрушила")); 
			Rows.Add(new DES_RURow("Драконобой")); 
			Rows.Add(new DES_RURow("Шипастая палица")); 
			Rows.Add(new DES_RURow("Блестящий скипетр")); 
			Rows.Add(new DES_RURow("Шестопер")); 
			Rows.Add(new DES_RURow("Булава")); 
			Rows.Add(new DES_RURow("Старинный пернач")); 
			// Index 571 starts the staff keys, SHORT_STAFF to NIMBLE_BO.
			Rows.Add(new DES_RURow("Короткий посох")); 
			Rows.Add(new DES_RURow("Рука мудреца")); 
			Rows.Add(new DES_RURow("Терновый посох")); 
			Rows.Add(new DES_RURow("Твердая лиана")); 
			Rows.Add(new DES_RURow("Древняя змея")); 
			Rows.Add(new DES_RURow("Узловатый посох")); 
			Rows.Add(new DES_RURow("Золотой жезл")); 
			Rows.Add(new DES_RURow("Боевой посох")); 
			Rows.Add(new DES_RURow("Сбалансированный посох")); 
			Rows.Add(new DES_RURow("Посох бури")); 
			Rows.Add(new DES_RURow("Дикий сук")); 
			Rows.Add(new DES_RURow("Тонкий бо")); 
			// Index 583 starts the shield keys, ROUND_SHIELD onward.
			Rows.Add(new DES_RURow("Круглый щит")); 
			Rows.Add(new DES_RURow("Капля росы")); 
			Rows.Add(new DES_RURow("Павиза")); 
			Rows.Add(new DES_RURow("Парящий щит")); 
			Rows.Add(new DES_RURow("Щит-лист")); 
			Rows.Add(new DES_RURow("Грудная клетка")); 
			Rows.Add(new DES_RURow("Панцирь чудища")); 
			Rows.Add(new DES_RURow("Радужный щит")); 
			Rows.Add(new DES_RURow("Чешуйчатый щит")); 
			Rows.Add(new DES_RURow("Баклер")); 
			Rows.Add(new DES_RURow("Щит копейщика")); 
			Rows.Add(new DES_RURow("Щит")); 
			Rows.Add(new DES_RURow("Щит судьбы")); 
			Rows.Add(new DES_RURow("Снежный пик")); 
			// Index 597 starts the armour keys with SMITHS_APRON, running to LEAF_ARMOUR at 621.
			Rows.Add(new DES_RURow("Фартук кузнеца")); 
			Rows.Add(new DES_RURow("Меховая бригандина")); 
			Rows.Add(new DES_RURow("Чешуйчатая куртка")); 
			Rows.Add(new DES_RURow("Доспех из чешуи дракона")); 
			Rows.Add(new DES_RURow("Стеганый наряд")); 
			Rows.Add(new DES_RURow("Природная кожа")); 
			Rows.Add(new DES_RURow("Шелковый жилет")); 
			Rows.Add(new DES_RURow("Кожаная куртка")); 
			Rows.Add(new DES_RURow("Меховая куртка")); 
			Rows.Add(new DES_RURow("Чешуйчатый доспех")); 
			Rows.Add(new DES_RURow("Драконий панцирь")); 
			Rows.Add(new DES_RURow("Шипастый костяной доспех")); 
			Rows.Add(new DES_RURow("Костяной панцирь чудища")); 
			Rows.Add(new DES_RURow("Рунная костяная куртка")); 
			Rows.Add(new DES_RURow("Драконий костяной доспех")); 
			Rows.Add(new DES_RURow("Тяжелый доспех")); 
			Rows.Add(new DES_RURow("Латный доспех")); 
			Rows.Add(new DES_RURow("Кольчужный доспех")); 
			Rows.Add(new DES_RURow("Доспех охотника на чудищ")); 
			Rows.Add(new DES_RURow("Живой панцирь бездны")); 
			Rows.Add(new DES_RURow("Пластинчатый доспех")); 
			Rows.Add(new DES_RURow("Благословение духа дерева")); 
			Rows.Add(new DES_RURow("Доспех тени")); 
			Rows.Add(new DES_RURow("Панцирь живых лиан")); 
			Rows.Add(new DES_RURow("Лиственный доспех")); 
			// Indices 622 to 628 are clothing keys, PLAIN_SHIRT to DRAGONHIDE_BLOUSE. Indices 629
			// to 652 are meal keys, MEAT_STEW to SEAWEED_COOKIES.
			Rows.Add(new DES_RURow("Простая рубашка")); 
			Rows.Add(new DES_RURow("Кофта из лиан")); 
			Rows.Add(new DES_RURow("Шелковая блуза")); 
			Rows.Add(new DES_RURow("Кожаная рубаха")); 
			Rows.Add(new DES_RURow("Меховая шуба")); 
			Rows.Add(new DES_RURow("Жилет рептилии")); 
			Rows.Add(new DES_RURow("Блуза из драконьей шкуры")); 
			Rows.Add(new DES_RURow("Мясное рагу")); 
			Rows.Add(new DES_RURow("Тушеная птица")); 
			Rows.Add(new DES_RURow("Тушеная рыба")); 
			Rows.Add(new DES_RURow("Бигос")); 
			Rows.Add(new DES_RURow("Грибной суп")); 
			Rows.Add(new DES_RURow("Вареники")); 
			Rows.Add(new DES_RURow("Ростбиф")); 
			Rows.Add(new DES_RURow("Колбаски")); 
			Rows.Add(new DES_RURow("Мясной кебаб")); 
			Rows.Add(new DES_RURow("Куриный пирог")); 
			Rows.Add(new DES_RURow("Жареная птица")); 
			Rows.Add(new DES_RURow("Запеканка из птицы")); 
			Rows.Add(new DES_RURow("Куриный шашлык")); 
			Rows.Add(new DES_RURow("Рыбный пирог")); 
			Rows.Add(new DES_RURow("Жареная рыба")); 
			Rows.Add(new DES_RURow("Рыбная запеканка")); 
			Rows.Add(new DES_RURow("Жареная рыба с грибами")); 
			Rows.Add(new DES_RURow("Хлеб")); 
			Rows.Add(new DES_RURow("Фруктовый пирог")); 
			Rows.Add(new DES_RURow("Хлебный рулет")); 
			Rows.Add(new DES_RURow("Каша")); 
			Rows.Add(new DES_RURow("Пирог с водорослями")); 
			Rows.Add(new DES_RURow("Кекс с водорослями")); 
			Rows.Add(new DES_RURow("Печенье с водорослями")); 
			// Indices 653 to 671 are jewellery keys, METAL_RING to DIAMOND_RING. Indices 672 to
			// 690 are the remaining trinket keys, LUCKY_BUTTON to WATCHFUL_RAVEN.
			Rows.Add(new DES_RURow("Металлическое кольцо")); 
			Rows.Add(new DES_RURow("Золотой перстень")); 
			Rows.Add(new DES_RURow("Браслет-оберег")); 
			Rows.Add(new DES_RURow("Серебряная брошь")); 
			Rows.Add(new DES_RURow("Амулет горного сердца")); 
			Rows.Add(new DES_RURow("Браслет из слоновой кости")); 
			Rows.Add(new DES_RURow("Кольцо с черепом")); 
			Rows.Add(new DES_RURow("Таинственное ожерелье")); 
			Rows.Add(new DES_RURow("Драконья печатка")); 
			Rows.Add(new DES_RURow("Деревянное кольцо")); 
			Rows.Add(new DES_RURow("Живая брошь")); 
			Rows.Add(new DES_RURow("Темный амулет")); 
			Rows.Add(new DES_RURow("Слеза нимфы")); 
			Rows.Add(new DES_RURow("Ожерелье молитвенного древа")); 
			Rows.Add(new DES_RURow("Маленький янтарный талисман")); 
			Rows.Add(new DES_RURow("Браслет Сирина")); 
			Rows.Add(new DES_RURow("Солнечные серьги")); 
			Rows.Add(new DES_RURow("Капля крови")); 
			Rows.Add(new DES_RURow("Кольцо с бриллиантом")); 
			Rows.Add(new DES_RURow("Счастливая пуговка")); 
			Rows.Add(new DES_RURow("Книга мудрости")); 
			Rows.Add(new DES_RURow("Жуткая кукла")); 
			Rows.Add(new DES_RURow("Камышовая дудочка")); 
			Rows.Add(new DES_RURow("Корень жизни")); 
			Rows.Add(new DES_RURow("Янтарный рунный камень")); 
			Rows.Add(new DES_RURow("Ящик с инструментами")); 
			Rows.Add(new DES_RURow("Желтая божья коровка")); 
			Rows.Add(new DES_RURow("Кровавик")); 
			Rows.Add(new DES_RURow("Бриллиантовое око")); 
			Rows.Add(new DES_RURow("Говорящие кости")); 
			Rows.Add(new DES_RURow("Рог зверя")); 
			Rows.Add(new DES_RURow("Кошель с костями")); 
			Rows.Add(new DES_RURow("Пояс из кожи дракона")); 
			Rows.Add(new DES_RURow("Железная маска")); 
			Rows.Add(new DES_RURow("Монеты перемен")); 
			Rows.Add(new DES_RURow("Перчатки убийцы")); 
			Rows.Add(new DES_RURow("Серебряная цепочка")); 
			Rows.Add(new DES_RURow("Бдительный ворон")); 
			// Indices 691 to 934 are the item descriptions, each 244 places after its item name.
			// For example, DES_LUCKY_BUTTON_DES at 916 belongs to DES_LUCKY_BUTTON at 672.
			Rows.Add(new DES_RURow("Старый добрый железный клинок. Ничего особенного, но врагов убивает достойно.")); 
			Rows.Add(new DES_RURow("Работу бога солнца можно выполнить простым, но элегантным мечом.")); 
			Rows.Add(new DES_RURow("Обычный одноручный меч. Тут и добавить-то нечего.")); 
			Rows.Add(new DES_RURow("Серебряный клинок охотника на чудовищ вселяет страх в сердца злобных тварей.")); 
			Rows.Add(new DES_RURow("Многие создания тьмы боятся прикосновения серебра, но Мифрилидус приводит их в настоящую панику.")); 
			Rows.Add(new DES_RURow("Ну, с чего-то надо же начинать.")); 
			Rows.Add(new DES_RURow("Вряд ли такие клинки действительно ковали эльфы, но надо заметить, что эти красивые мечи действительно весьма опасны.")); 
			Rows.Add(new DES_RURow("В эпоху Тьмы на темное дерево пало проклятье, так что проклятым получается и сделанное из него оружие.")); 
			Rows.Add(new DES_RURow("Дерево дриад вызывает много споров. Некоторые говорят, что в него на самом деле превращаются мертвые дриады, другие это отрицают. Но какой бы ни была правда, мечи из него получаются легкие и смертоносные.")); 
			Rows.Add(new DES_RURow("Это самый прочный из всех деревянных мечей. В нем кроется первобытная ярость древних лесов.")); 
			Rows.Add(new DES_RURow("Рассказывают, что однажды князь полюбил русалку. Им не суждено было быть вместе, но в знак своей любви она отдала ему аметистовый меч из глубин океана.")); 
			Rows.Add(new DES_RURow("Клинок этого меча черный и холодный. Один удар, и врагов можно укладывать в могилу.")); 
			Rows.Add(new DES_RURow("Старинная легенда говорит, что самых верных слуг Мокошь наделяет обсидиановыми клинками, чтобы те защищали Тею от ее имени.")); 
			Rows.Add(new DES_RURow("Этот сияющий клинок станет предметом зависти соседей. Но берегитесь гномов: алмазы они любят, как никто другой.")); 
			Rows.Add(new DES_RURow("Во времена нужды даже простой костяной клинок может все изменить.")); 
			Rows.Add(new DES_RURow("У многих племен издревле принято мастерить оружие из своих трофеев. Истребитель чудищ принес гибель не одному чудовищу, бродившему по Тее.")); 
			Rows.Add(new DES_RURow("Говорят, что черный колдун Кощей сделал этот клинок из зачарованной кости волшебного существа. Меч отнял жизнь многих хороших людей.")); 
			Rows.Add(new DES_RURow("Убить дракона – славный подвиг! Неудивительно, что из костей этого чудовища делают отличные клинки.")); 
			Rows.Add(new DES_RURow("Большой, железный и тяжелый меч, который запросто раздробит кости врагу.")); 
			Rows.Add(new DES_RURow("Говорят, что сам Сварог порой берет в руки двуручный меч. Этот красивый солнечный клинок назван в его честь.")); 
			Rows.Add(new DES_RURow("Обыкновенный топор со стальным топорищем. Не слишком красивое, но прочное и надежное оружие.")); 
			Rows.Add(new DES_RURow("В древних книгах говорится, что Хорс смог пленить лунный свет и заключить его в металле, чтобы покарать созданий тьмы, не желавших покориться ему.")); 
			Rows.Add(new DES_RURow("Зачем удовлетворяться серебряным клинком, когда можно заполучить лучшее оружие: мифриловый двуручный меч?")); 
			Rows.Add(new DES_RURow("Хвастаться таким оружием не получится, но если как следует размахнуться, то удар выйдет приличный!")); 
			Rows.Add(new DES_RURow("Это не просто деревянная игрушка. Оружие вырезано из лучшей эльфийской древесины во всей Тее. Говорят, что это оружие напитано слезами плакучей ивы, чтобы разить врагов природы.")); 
			Rows.Add(new DES_RURow("Темное дерево несет гниль и разрушение. То что надо для смертоносного двуручного клинка!")); 
			Rows.Add(new DES_RURow("Если вам доведется встретиться с вооруженным таким мечом лешим, то лучше бегите. Этот умело изготовленный меч несет в себе ярость лесов.")); 
			Rows.Add(new DES_RURow("Вырезанный из древнего дерева из чащи леса клинок принесет гибель всем, кто хочет уничтожить Тею.")); 
			Rows.Add(new DES_RURow("Сожмите волю в бронированный кулак и как следует вдарьте по врагу!")); 
			Rows.Add(new DES_RURow("Этот двуручный клинок – не для слабых телом и духом. Это настоящее гранитное орудие смерти.")); 
			Rows.Add(new DES_RURow("Этот мастерски изготовленный обсидиановый шедевр явился прямо из тьмы глубокой ночи.")); 
			Rows.Add(new DES_RURow("Лунные камни сияют, словно яркие звезды, и этот меч носит имя звездной богини Зори.")); 
			Rows.Add(new DES_RURow("Мертвецы покинули наш мир, но их гнев все еще питает старые кости. Обрушьте его на врагов, вооружившись этим мечом.")); 
			Rows.Add(new DES_RURow("Легенды рассказывают о богатыре, одним ударом срубившем три головы гидры. Этот отличный меч был сделан в его честь – из костей чудовища, конечно же.")); 
			Rows.Add(new DES_RURow("Этот черный клинок поможет вам пересчитать врагам все кости.")); 
			Rows.Add(new DES_RURow("Велеса часто изображают в виде змея-дракона, спящего у корней Мирового Древа. Своими когтями он закрывает проход в загробный мир. Этот меч и воля Велеса заставят дрожать любого врага.")); 
			// Index 727, DES_HATCHET_DES, starts the axe descriptions. It mirrors the axe names
			// starting at 483.
			Rows.Add(new DES_RURow("Железный топорик. Что тут еще сказать?")); 
			Rows.Add(new DES_RURow("Воины с топорами тоже хотят покрасоваться, и это золотое оружие придется как нельзя кстати.")); 
			Rows.Add(new DES_RURow("Самое простое и надежное оружие. Топор, как он есть.")); 
			Rows.Add(new DES_RURow("Серебро – любимый материал охотников на оборотней, и поэтому Волчья погибель стала их обычным оружием.")); 
			Rows.Add(new DES_RURow("Когда в первую ночь Пробуждения на небосводе появилась луна, то казалось, будто небо разрубили серебряным топором. Этот мифриловый топор стал воплощением легенды.")); 
			Rows.Add(new DES_RURow("Небольшой топорик, отделанный топазом. Подходящий выбор для любой битвы.")); 
			Rows.Add(new DES_RURow("Вооружившись этим тяжелым гранитным топором, можно даже крушить камни, если возникнет такое желание.")); 
			Rows.Add(new DES_RURow("Обсидиановые топоры тяжелее стальных, но их почти невозможно сломать.")); 
			Rows.Add(new DES_RURow("Если вам повезло заполучить топор из лунного камня, то вы и сами понимаете, что нет ничего лучше этого материала – хоть вас и могут прозвать хвастуном.")); 
			Rows.Add(new DES_RURow("Говорят, что это оружие сделано из бедра Бабы-яги!")); 
			Rows.Add(new DES_RURow("Из костей утопцев получаются отличные топоры! Некоторые протестуют против таких материалов, но кто сказал, что будет легко?")); 
			Rows.Add(new DES_RURow("В дни глубокой старины людей защищали от зла охотники на демонов. Такой покрытый рунами топор, сделанный из костей убитых демонов, наверняка стал бы их любимым оружием.")); 
			Rows.Add(new DES_RURow("Этот небольшой, но ухватистый топорик, сделанный из ключицы крылатого змия, очень поможет в борьбе с драконами.")); 
			Rows.Add(new DES_RURow("Старинный окованный железом громадный топор.")); 
			Rows.Add(new DES_RURow("Немного слишком для двуручного топора, но золото – это символ бога солнца, так что перед ним не устоять ни одному созданию Тьмы.")); 
			Rows.Add(new DES_RURow("Стальной двуручный топор. Обычный выбор для закоренелого рубаки.")); 
			Rows.Add(new DES_RURow("Бог луны благоволит тем, кто во имя его разит серебряным топором недостойных созданий ночи.")); 
			Rows.Add(new DES_RURow("Мифрил – любимый металл гномов, так что этот надежный топор выполнен в гномьей манере и, как говорят, может прорубить любую гору.")); 
			Rows.Add(new DES_RURow("Говорят, что у пирата по прозвищу Одноногий Мишка была кварцевая нога и топор ей под стать! Этот клинок сделан в его честь.")); 
			Rows.Add(new DES_RURow("Неровные заточенные края и мрачный облик этого гранитного топора стали причиной его прозвища: Крыло горгульи.")); 
			Rows.Add(new DES_RURow("Черное лезвие этого топора, кажется, впитало в себя непроницаемую тьму. Глядя на него, вы покрываетесь мурашками.")); 
			Rows.Add(new DES_RURow("Бритвенно-острое лезвие из лунного камня может разрубить не только тело, но и душу врага.")); 
			Rows.Add(new DES_RURow("Что может быть лучше, чем перерубить хребет противнику топором из резной кости!")); 
			Rows.Add(new DES_RURow("Любой гном скажет вам, что нет ничего лучше старого доброго топора, чтобы разделаться с врагами. А если топор сделан из костей этих самых врагов, то это просто мечта!")); 
			Rows.Add(new DES_RURow("Зачарованный в ходе старинного обряда топор своим весом оттягивает вам руку. Своими ударами он поражает врагов в самую душу.")); 
			Rows.Add(new DES_RURow("Этот вырезанный из когтя великого красного дракона топор одновременно и грубый, и удивительно искусно сделанный.")); 
			// Index 753 starts the bow and crossbow descriptions, matching names from 509.
			Rows.Add(new DES_RURow("Не самый точный образец, но дело свое делает, а если вы попадете острым концом в цель, то будет больно.")); 
			Rows.Add(new DES_RURow("Этот лук гораздо действеннее, чем самые простые образцы. Он очень гибкий и скорострельный, однако в результате не отличается высокой мощностью.")); 
			Rows.Add(new DES_RURow("Идеальный лук для охоты. Небольшой, скорострельный и весьма мощный.")); 
			Rows.Add(new DES_RURow("Обычный деревянный лук, никаких неожиданностей. Надежный и эффективный.")); 
			Rows.Add(new DES_RURow("Этот сделанный из легкого и красивого эльфийского дерева лук с песней находит путь к сердцам врагов.")); 
			Rows.Add(new DES_RURow("Терновые луки покрыты шипами и колючками. Любой охотник может гордиться таким оружием.")); 
			Rows.Add(new DES_RURow("Это отличное оружие изготовлено из легендарного дерева дриад. Говорят, что когда стрелы из лука летят в достойного противника, можно услышать их песню.")); 
			Rows.Add(new DES_RURow("Когда вы вооружены этим мастерски изготовленным луком, враг услышит лишь шепот в ночи.")); 
			Rows.Add(new DES_RURow("Этот простой арбалет выглядит неказисто, но дело свое делает.")); 
			Rows.Add(new DES_RURow("Этот небольшой арбалет, изготовленный из лучшего эльфийского дерева, заставит врагов сплясать танец смерти.")); 
			Rows.Add(new DES_RURow("Этот арбалет ночных охотников изготовлен из дерева, напитанного темными проклятиями.")); 
			Rows.Add(new DES_RURow("Однажды разъяренная толпа поймала и повесила русалку. Говорят, ее возлюбленный сделал это оружие из того самого сука, на котором ее вздернули.")); 
			Rows.Add(new DES_RURow("В чаще древних лесов растут старинные дубы, зачарованные магией былых дней. Этот арбалет тихо шепчет об их мощи и славе.")); 
			Rows.Add(new DES_RURow("Грубое и уродливое оружие, но стреляет оно по прямой, и из него легко попасть во врага.")); 
			Rows.Add(new DES_RURow("Отличный образец оружия, возносящий хвалу богам. Стрелы из этого арбалета способны достигнуть самого солнца!")); 
			Rows.Add(new DES_RURow("Самый обычный стальной арбалет. Очень распространенный и весьма надежный.")); 
			Rows.Add(new DES_RURow("Говорили, что бог ночи Хорс велел своим последователям делать серебряные арбалеты для борьбы с нечестивыми лунными созданиями. Лунного стрелка боятся и оборотни, и стрыги.")); 
			Rows.Add(new DES_RURow("На этом украшенном арбалете видны знаки бога грома Перуна, разящего врагов с небес своими молниями.")); 
			Rows.Add(new DES_RURow("Костяные арбалеты обычно использовались как обрядовое оружие – в священной охоте или при ритуальной стрельбе.")); 
			Rows.Add(new DES_RURow("Говорят, что первый Зубострел был сделан из драконьего зуба! Его маленькие копии не так впечатляют, но и их по традиции делают из костей убитых чудовищ.")); 
			Rows.Add(new DES_RURow("Сердце красавицы или источник жизни вашего врага – Сердцебой к чему угодно найдет путь!")); 
			Rows.Add(new DES_RURow("Если вы собираетесь охотиться на драконов, то вам поможет этот бриллиант среди арбалетов, сделанный из кости крылатого чудовища.")); 
			Rows.Add(new DES_RURow("Тяжелый, простой и надежный инструмент.")); 
			Rows.Add(new DES_RURow("Говорят, царь Михаил Гордый приказал сделать для себя золотой молот, чтобы превзойти самого Перуна. Долго он после этого не прожил, но молот и по сей день поражает воображение!")); 
			Rows.Add(new DES_RURow("Классический стальной боевой молот. Хорошо сбалансированный, простой и без ненужных украшательств.")); 
			Rows.Add(new DES_RURow("Стрыги чувствительны к серебру в любом количестве, но нет ничего приятнее, чем крушить их старым добрым двуручным молотом.")); 
			Rows.Add(new DES_RURow("Получив таким молотом по голове, вы точно увидите звезды.")); 
			Rows.Add(new DES_RURow("Иногда лучшее лекарство – хороший удар по башке.")); 
			Rows.Add(new DES_RURow("Эльфы не слишком любят молоты, но этот прекрасный образец вырезан из знаменитого эльфийского дерева – сребродуба.")); 
			Rows.Add(new DES_RURow("Этот чудный образец оружия запросто переломает врагу все кости.")); 
			Rows.Add(new DES_RURow("Молот изготовлен из легендарного дерева дриад, и его золотые жилы пульсируют, как у живого существа.")); 
			Rows.Add(new DES_RURow("В этом громадном молоте дремлют духи древних лесов. Они готовы обрушить на врага свою силу.")); 
			Rows.Add(new DES_RURow("Этот каменный молот не подойдет ни слабым духом, ни слабым телом. Если вы сможете его поднять, то врагу точно не поздоровится.")); 
			Rows.Add(new DES_RURow("Своими Камнеломами гномьи кланы севера до основания срывали горы!")); 
			Rows.Add(new DES_RURow("Черный как ночь, тяжелый, словно небеса, и смертоносный, как кулак великана.")); 
			Rows.Add(new DES_RURow("Для молота он слишком уж празднично выглядит, но попробуйте-ка это повторить, когда вся эта блестящая красота раскроит вам череп.")); 
			Rows.Add(new DES_RURow("Звучит не очень впечатляюще, но хорошо сбалансированная и прочная деревянная пика – это все, что нужно для удачной охоты.")); 
			Rows.Add(new DES_RURow("Эльфийское дерево известно своей высокой прочностью и низким весом. Однако сделать из него сбалансированную пику не так-то просто – это задача для настоящего мастера.")); 
			Rows.Add(new DES_RURow("Такая пика станет для ваших врагов настоящей занозой в боку, приводя их в бешенство.")); 
			Rows.Add(new DES_RURow("Вилы охраняют свои леса, так что эта оперенная пика точно поразит врага, обрушив на него ярость лесных защитниц.")); 
			Rows.Add(new DES_RURow("Говорят, что леший, древний защитник лесов, пожертвовал собственные волосы, чтобы сделать эти пики. Они помогают другим защищать его лесные владения.")); 
			Rows.Add(new DES_RURow("Короткая железная пика. У нее небольшая дальность поражения, но это прочное и надежное оружие.")); 
			Rows.Add(new DES_RURow("Эта напоминающая золотые волосы пика одновременно прекрасна и смертоносна.")); 
			Rows.Add(new DES_RURow("Длинное металлическое копье. Отлично подходит для сражений и для охоты.")); 
			Rows.Add(new DES_RURow("Серебряная игла любое чудовище прошьет насквозь.")); 
			Rows.Add(new DES_RURow("Это мастерски сделанное из мифрила копье прославляет самого бога грома!")); 
			Rows.Add(new DES_RURow("Найти достаточно длинную, прямую и прочную ветку, чтобы смастерить из нее копье, не так просто как кажется. Но если уж такую ветку отыскать, то оружие получается отличное.")); 
			Rows.Add(new DES_RURow("Это копье сделано из редкой древесины живодерева. Оно гибкое и смертоносное.")); 
			Rows.Add(new DES_RURow("Деревянная палица. Ей запросто можно раздробить кому-нибудь череп.")); 
			Rows.Add(new DES_RURow("Удивительно легкое оружие, которое, тем не менее, вполне способно раскроить врагу голову и показать ему звезды среди бела дня.")); 
			Rows.Add(new DES_RURow("Эта палица сделана из потемневшего терновника. От удара таким оружием у всякого потемнеет в глазах.")); 
			Rows.Add(new DES_RURow("Мастерски изготовленное из живой древесины легендарных дриад оружие.")); 
			Rows.Add(new DES_RURow("В этом старинном оружии сокрыта вековая мудрость и сила природы.")); 
			Rows.Add(new DES_RURow("Испокон веков люди вырезали оружие из костей, а сейчас, когда кости повсюду разбросаны по земле, это занятие особенно ценится.")); 
			Rows.Add(new DES_RURow("Если вам надо размозжить череп чудовища, то нет ничего лучше старой доброй палицы, изготовленной из его собрата!")); 
			Rows.Add(new DES_RURow("Эта украшенная охотничьими сценами палица в свете луны переливается серебром, чествуя великого охотника Хорса.")); 
			Rows.Add(new DES_RURow("Вырезать оружие из драконьей кости под силу лишь величайшим мастерам. Эта редкая диковинка принесет смерть любому врагу!")); 
			Rows.Add(new DES_RURow("Прочная окованная железом палица. С шипами, чтобы было веселее.")); 
			Rows.Add(new DES_RURow("Золотой скипетр – щегольская вещица, но кто сказал, что нельзя сражаться стильно?!")); 
			Rows.Add(new DES_RURow("Добротная стальная палица. Вряд ли она сможет кого-то удивить, а вот пробить череп – запросто.")); 
			Rows.Add(new DES_RURow("Эта серебряная булава отлично подходит, чтобы пересчитать кости какому-нибудь чудовищу.")); 
			Rows.Add(new DES_RURow("Древний секрет мастеровых-гномов. Легенды гласят, что таким оружием был убит знаменитый кровосос по имени Дракулис.")); 
			Rows.Add(new DES_RURow("Короткий деревянный посох. Он отлично подойдет вам, ищете ли вы легкое оружие для ближнего боя или надежную палку для прогулок.")); 
			Rows.Add(new DES_RURow("Говорят, что этот тонкий деревянный посох с серебряными прожилками когда-то был рукой эльфийского воина!")); 
			Rows.Add(new DES_RURow("Темный и колючий терновник идеально подходит для создания смертоносного оружия, такого как это.")); 
			Rows.Add(new DES_RURow("Чтобы сделать твердыми лианы из деревьев дриад, требуется изрядное мастерство и терпение.")); 
			Rows.Add(new DES_RURow("Деревянная гадюка, больно жалящая любого врага на своем пути.")); 
			Rows.Add(new DES_RURow("Если простого дерева вам не хватает, то возьмите этот посох с железными шипами. От такого врагам точно не поздоровится!")); 
			Rows.Add(new DES_RURow("Простой и стильный предмет – для тех, кто видит во всем только светлую сторону.")); 
			Rows.Add(new DES_RURow("Обычный стальной боевой посох. Классика, которая не выходит из моды.")); 
			Rows.Add(new DES_RURow("Серебряный посох – отличный выбор, если вы ожидаете нападения чудовищ.")); 
			Rows.Add(new DES_RURow("Этот изготовленный из драгоценного мифрила посох готов обрушить на врагов гром с небес.")); 
			Rows.Add(new DES_RURow("Иногда самая простая техника является самой лучшей. Эльфийские мастера сплетают простые ветви деревьев, получая это необыкновенное оружие.")); 
			Rows.Add(new DES_RURow("Из живодерева получается гибкое оружие, отлично подходящее для мастеров боевых искусств по всей Тее.")); 
			// Index 827 starts the shield descriptions, matching names from 583.
			Rows.Add(new DES_RURow("Круглый деревянный щит может показаться простым, но вы поймете, как он полезен, когда зубы беса вцепятся в него, а не в вашу руку.")); 
			Rows.Add(new DES_RURow("Легкий щит, прекрасный, словно серебристая капля росы из эльфийского леса. Он защитит вас, не слишком обременив.")); 
			Rows.Add(new DES_RURow("Темное дерево пропитано проклятьями, так что укротить его силу, чтобы защитить себя – мудрый ход... или совершенно безумный, кто знает.")); 
			Rows.Add(new DES_RURow("Этот щит настолько легкий и изящный, что кажется, будто он может парить в воздухе.")); 
			Rows.Add(new DES_RURow("Этот древний деревянный щит в форме дубового листа сделан для тех, кто ищет славу в бою!")); 
			Rows.Add(new DES_RURow("Заполучите вторую грудную клетку, чтобы ваша была в безопасности.")); 
			Rows.Add(new DES_RURow("Лучший способ защититься от злобных зверей – их же собственными костями!")); 
			Rows.Add(new DES_RURow("При правильно падающем свете вы можете увидеть призраков, вплетенных в ткань этого зачарованного щита.")); 
			Rows.Add(new DES_RURow("Драконья чешуя просто создана, чтобы отражать неожиданные атаки.")); 
			Rows.Add(new DES_RURow("Железный баклер. Простой и неказистый щит, но свою работу он выполняет.")); 
			Rows.Add(new DES_RURow("Круглые золотые щиты часто делают, чтобы прославить Сварога или само солнце.")); 
			Rows.Add(new DES_RURow("Обычный стальной щит среднего размера.")); 
			Rows.Add(new DES_RURow("Некоторых из созданий ночи особенно расстроит ваша защита.")); 
			Rows.Add(new DES_RURow("Этот мифриловый щит блестит ледяным светом, но с ним любая битва станет жаркой!")); 
			Rows.Add(new DES_RURow("Отлично подходит для работы в кузнице, но защитит и от зубов злобного зверя.")); 
			Rows.Add(new DES_RURow("Эта бригандина не только укроет вас от ударов, но и защитит от холода долгими ночами.")); 
			Rows.Add(new DES_RURow("Эта покрытая чешуей диких созданий куртка сочетает зрелищный облик и неплохие защитные качества.")); 
			Rows.Add(new DES_RURow("Мастерски сплетенный из легкой кожи доспех укреплен тщательно отобранными чешуйками крылатого змея. Для своего небольшого веса он очень прочен.")); 
			Rows.Add(new DES_RURow("Простая тканая одежда, укрепленная крепкой кожей. Хорошо защищает и стоит совсем недорого.")); 
			Rows.Add(new DES_RURow("Удобная и красивая вещица. Вы удивляетесь, как ей удается оставаться зеленой без воды.")); 
			Rows.Add(new DES_RURow("Эта броня не только отлично защищает, но и подойдет тем, кто следит за новинками моды.")); 
			Rows.Add(new DES_RURow("Кожаная куртка искусной работы. Стильная и достаточно прочная, чтобы вас защитить.")); 
			Rows.Add(new DES_RURow("Незаменимая одежда для долгих зимних ночей, заодно защищающая вас от врагов.")); 
			Rows.Add(new DES_RURow("Чешуя чудовищ, мастерски собранная в отличный доспех.")); 
			Rows.Add(new DES_RURow("Если хотите оставаться в безопасности, носите то, что носят чудища. А королем всех чудовищ конечно же является дракон!")); 
			Rows.Add(new DES_RURow("Доспех, сделанный из костей поверженных врагов. Он и прочный, и выглядит угрожающе.")); 
			Rows.Add(new DES_RURow("Доспех, копирующий панцирь василиска, сдержит натиск любого чудища.")); 
			Rows.Add(new DES_RURow("В этой жутковатой костяной куртке из зачарованных останков чудовищ вы будете вселять ужас в сердца врагов.")); 
			Rows.Add(new DES_RURow("Кости дракона напитаны древней силой и магией, так что этот доспех будет свидетельством вашей силы.")); 
			Rows.Add(new DES_RURow("Тяжелый железный латный доспех. Простой, неповоротливый, но очень прочный.")); 
			Rows.Add(new DES_RURow("Полный латный доспех из золота. Вызывает фурор как на парадах, так и на поле брани.")); 
			Rows.Add(new DES_RURow("Обычная добротная кольчуга.")); 
			Rows.Add(new DES_RURow("Серебряное оружие внушает страх в созданий тьмы, а если и доспех сделан из серебра, то они будут просто в ужасе.")); 
			Rows.Add(new DES_RURow("Из поколения в поколение древние мастера гномов передавали друг другу секрет, позволяющий выковать из мифрила броню бездны.")); 
			Rows.Add(new DES_RURow("Это не самый надежный доспех, но он удобнее, чем металлический, и способен остановить не один смертельный удар.")); 
			Rows.Add(new DES_RURow("Эльфийское дерево известно своими необычными качествами, но эта тяжелая броня еще крепче, чем могут подумать ваши враги.")); 
			Rows.Add(new DES_RURow("В этих темных одеждах вы сможете скрываться в тенях и наносить врагам удары из тьмы.")); 
			Rows.Add(new DES_RURow("Этот доспех, сплетенный из растущих в старинных лесах лиан, защищает вас, словно живой панцирь.")); 
			Rows.Add(new DES_RURow("Лиственные доспехи, созданные в древних эльфийских лесах, носили легендарные воины эльфов.")); 
			Rows.Add(new DES_RURow("Основа любого гардероба – простая тканая рубаха.")); 
			Rows.Add(new DES_RURow("Кофта из лиан, которая согреет вас долгими холодными ночами.")); 
			Rows.Add(new DES_RURow("Эта мастерски сшитая шелковая блуза одновременно и практична, и очень привлекательна.")); 
			Rows.Add(new DES_RURow("Выбраться из такой рубахи не так-то просто, зато выглядит она отменно.")); 
			Rows.Add(new DES_RURow("Будьте осторожны, не злите друидов. Иначе и оглянуться не успеете, как вас обольют красным соком.")); 
			Rows.Add(new DES_RURow("Для поклонников моды – плотно облегающий и отлично выглядящий жилет.")); 
			Rows.Add(new DES_RURow("Хотите подчеркнуть свое высокое положение? Для этого нет ничего лучше блузы из драконьей шкуры.")); 
			// Index 873 starts the meal descriptions, matching names from 629.
			Rows.Add(new DES_RURow("Возьмите любое мясо, которое у вас есть, и тушите несколько часов. Наград это блюдо не выиграет, но живот набить можно.")); 
			Rows.Add(new DES_RURow("Самой вкусной птица получается, если ее просто зажарить на костре или запечь в печи. Теплое и сытное блюдо.")); 
			Rows.Add(new DES_RURow("Простая тушеная рыба.")); 
			Rows.Add(new DES_RURow("Овощное рагу, которое обычно делают из квашеной капусты, но на крайний случай подойдут любые овощи.")); 
			Rows.Add(new DES_RURow("Бархатистый, горячий и аппетитный грибной суп.")); 
			Rows.Add(new DES_RURow("Традиционные вареники, наполненные, чем боги послали. Простое в приготовлении и сытное блюдо.")); 
			Rows.Add(new DES_RURow("Для усталых воинов нет ничего лучше ростбифа, чтобы восстановить силы.")); 
			Rows.Add(new DES_RURow("Кое-кто считает, что приготовить вкусную колбаску – особое искусство. Чтобы колбаски хранились дольше, их коптят или сушат, добавляя для яркого вкуса множество трав и пряностей.")); 
			Rows.Add(new DES_RURow("Мясо на палочке. Что тут еще сказать.")); 
			Rows.Add(new DES_RURow("Пироги – не только отличный источник энергии и жизненных сил, но и весьма удобная штука для тех, кто отправляется в долгий поход.")); 
			Rows.Add(new DES_RURow("Щепотка соли и перцу, немного свежих трав, пожарить на среднем огне... объеденье!")); 
			Rows.Add(new DES_RURow("Запеканка – отличный способ приготовить блюдо из остатков еды.")); 
			Rows.Add(new DES_RURow("Кусочки мяса птицы на палочке, которые перемежаются овощами.")); 
			Rows.Add(new DES_RURow("Рыба – важный источник полезных веществ. А корочка – просто вкуснятина!")); 
			Rows.Add(new DES_RURow("Свежепойманная рыба с садовыми травами. Чего еще желать?")); 
			Rows.Add(new DES_RURow("Если у вас осталась недоеденная рыба, или улов такой мелкий, что жарить нет смысла, то вас выручит старая добрая запеканка с садовыми травами.")); 
			Rows.Add(new DES_RURow("Жареная на решетке свежая рыба с грибами для изысканного вкуса. Что может быть лучше!")); 
			Rows.Add(new DES_RURow("Хлеб – основа сытного питания. Его просто испечь, а сочетается он с чем угодно.")); 
			Rows.Add(new DES_RURow("Аппетитный фруктовый пирог подсластит вам день и наполнит живот.")); 
			Rows.Add(new DES_RURow("Особые рулеты с орехами для лучшего вкуса и фактуры.")); 
			Rows.Add(new DES_RURow("Все знают, что нет ничего полезнее каши на завтрак.")); 
			Rows.Add(new DES_RURow("На вид напоминает зеленую слизь, но это здоровая и полезная еда.")); 
			Rows.Add(new DES_RURow("Фрукты добавляют водорослям сладости, и получается легкий и вкусный кекс.")); 
			Rows.Add(new DES_RURow("Зеленые, солоноватые и запах резкий, но вкус – что надо.")); 
			// Index 897 starts the jewellery descriptions, matching names from 653.
			Rows.Add(new DES_RURow("Простое металлическое кольцо. Не перстень с бриллиантом, но все равно красиво.")); 
			Rows.Add(new DES_RURow("Классический золотой перстень. Подойдет начинающему разбойнику.")); 
			Rows.Add(new DES_RURow("Простой, но классический стальной браслет. Такие не выходят из моды.")); 
			Rows.Add(new DES_RURow("Отлично смотрится и, как говорят, отгоняет ночных созданий.")); 
			Rows.Add(new DES_RURow("Добытый из самого сердца горы мифриловый амулет и вас сделает прочнее камня.")); 
			Rows.Add(new DES_RURow("Некоторые говорят, что это жутковато, но использовать все части добычи – старинная и славная традиция.")); 
			Rows.Add(new DES_RURow("Говорят, что черепа врагов обладают особенной силой. Такие кольца куют, чтобы достичь могущества.")); 
			Rows.Add(new DES_RURow("Вырезанное из заколдованной берцовой кости украшение, которое, как говорят, обладает особым могуществом.")); 
			Rows.Add(new DES_RURow("Эти искусно вырезанные из драконьих фаланг печатки свидетельствуют о мастерстве охотника.")); 
			Rows.Add(new DES_RURow("Простое деревянное кольцо в тяжелые времена может оказаться лучшим решением.")); 
			Rows.Add(new DES_RURow("Эта брошь, искусно вырезанная в старинном стиле лесных эльфов, – не просто украшение.")); 
			Rows.Add(new DES_RURow("Вырезанная из ядовитого темного дерева подвеска приносит удачу обладателю.")); 
			Rows.Add(new DES_RURow("Изящно вырезанная из дерева дриад безделушка напоминает вам о красоте лесов.")); 
			Rows.Add(new DES_RURow("Вырезанное из старого дерева ожерелье наполнено древней мудростью лесов Теи.")); 
			Rows.Add(new DES_RURow("Тщательно отобранный старинный янтарь. Наверняка он приносит удачу!")); 
			Rows.Add(new DES_RURow("Говорят, что морские цвета малахита очень любит Сирин.")); 
			Rows.Add(new DES_RURow("Эти топазовые сережки – словно капельки солнца у вас в ушах.")); 
			Rows.Add(new DES_RURow("Говорят, что рубины – это капли крови Теи, которые преобразила древняя магия.")); 
			Rows.Add(new DES_RURow("Алмазы вечны, так что выбирайте старинную классику, и не ошибетесь.")); 
			Rows.Add(new DES_RURow("Все знают, что найти пуговицу – к удаче. Так почему бы не взять удачу в свои руки?!")); 
			Rows.Add(new DES_RURow("Книга мудрых мыслей. Как любопытно...")); 
			Rows.Add(new DES_RURow("Жуткая деревянная кукла. Мудрецы утверждают, что она наделена особыми силами.")); 
			Rows.Add(new DES_RURow("Мелодия этой дудочки может очаровать диких зверей или развлечь товарищей у костра.")); 
			Rows.Add(new DES_RURow("Этот ничем не примечательный сухой корень содержит в себе могущество лесного края и дарует обладателю силу исцеления.")); 
			Rows.Add(new DES_RURow("Древние рунные камни гномов отлично защищают от волшебства.")); 
			Rows.Add(new DES_RURow("Ящик наполнен различным полезными приспособлениями.")); 
			Rows.Add(new DES_RURow("Издали эту безделушку можно принять за обычного жука, но на самом деле она приносит удачу и делает острее зрение.")); 
			Rows.Add(new DES_RURow("Многие целители обзаводятся кровавикам и верят, что эти камни повышают их мастерство.")); 
			Rows.Add(new DES_RURow("Этот бриллиант не только красиво выглядит и ярко блестит, но и зачарован, чтобы усиливать вас.")); 
			Rows.Add(new DES_RURow("Кости поверженных врагов служили амулетами на удачу во многих культурах Теи.")); 
			Rows.Add(new DES_RURow("Этот орнамент напоминает рог дикого зверя. Он может сделать вас могущественнее!")); 
			Rows.Add(new DES_RURow("В этом жутковатом кошеле хранятся зачарованные фаланги полевых демонов. На удачу, конечно же!")); 
			Rows.Add(new DES_RURow("Прочный, волшебный и очень, очень стильный.")); 
			Rows.Add(new DES_RURow("Ее можно нацепить на брата-близнеца или носить самому, чтобы выглядеть эффектнее.")); 
			Rows.Add(new DES_RURow("Говорят, что эти золотые монеты могут изменить судьбу.")); 
			Rows.Add(new DES_RURow("Эти эффектные и подвижные, несмотря на свой вес, перчатки помогут любому начинающему убийце.")); 
			Rows.Add(new DES_RURow("Простая блестящая цепочка, отпугивающая некоторых их созданий ночи.")); 
			Rows.Add(new DES_RURow("Ворон – символ мудрости и смерти. Будем надеяться, что он дарует вам первую, но не вторую.")); 
			// Indices 935 to 1046 are single creature and character labels, from
			// DES_MALICIOUS_SPIDER onward. They have no _DES partners in the key list.
			Rows.Add(new DES_RURow("Зловредный паук")); 
			Rows.Add(new DES_RURow("Королева-паучиха")); 
			Rows.Add(new DES_RURow("Громадная крыса")); 
			Rows.Add(new DES_RURow("Бешеная пчела")); 
			Rows.Add(new DES_RURow("Волк")); 
			Rows.Add(new DES_RURow("Изголодавший волк")); 
			Rows.Add(new DES_RURow("Волк-вожак")); 
			Rows.Add(new DES_RURow("Медведь")); 
			Rows.Add(new DES_RURow("Бешеный медведь")); 
			Rows.Add(new DES_RURow("Дикий вепрь")); 
			Rows.Add(new DES_RURow("Громадный вепрь")); 
			Rows.Add(new DES_RURow("Изуродованный нетопырь")); 
			Rows.Add(new DES_RURow("Прожорливая ворона")); 
			Rows.Add(new DES_RURow("Гигантская ворона")); 
			Rows.Add(new DES_RURow("Прислужник Змея")); 
			Rows.Add(new DES_RURow("Старый прислужник Змея")); 
			// Indices 951 to 956 are goblin labels. Indices 957 to 961 are the village role labels
			// HUNTER, MEDIC, WARRIOR, GATHERER and CRAFTSMAN. DES_MEDIC at 958 is the label whose
			// description sits at 317.
			Rows.Add(new DES_RURow("Гоблин-воин")); 
			Rows.Add(new DES_RURow("Гоблин-атаман")); 
			Rows.Add(new DES_RURow("Гоблин-шаман")); 
			Rows.Add(new DES_RURow("Гоблинский наездник на вепре")); 
			Rows.Add(new DES_RURow("Гоблин-драчун")); 
			Rows.Add(new DES_RURow("Гоблинский повелитель зверей")); 
			Rows.Add(new DES_RURow("Охотник")); 
			Rows.Add(new DES_RURow("Целитель")); 
			Rows.Add(new DES_RURow("Воин")); 
			Rows.Add(new DES_RURow("Собиратель")); 
			Rows.Add(new DES_RURow("Мастеровой")); 
			Rows.Add(new DES_RURow("Разбойник-боец")); 
			Rows.Add(new DES_RURow("Разбойник-стрелок")); 
			Rows.Add(new DES_RURow("Вожак разбойников")); 
			Rows.Add(new DES_RURow("Мусорщик")); 
			Rows.Add(new DES_RURow("Ведьма")); 
			Rows.Add(new DES_RURow("Ведун")); 
			Rows.Add(new DES_RURow("Каменный тролль")); 
			Rows.Add(new DES_RURow("Болотный тролль")); 
			Rows.Add(new DES_RURow("Каменник")); 
			Rows.Add(new DES_RURow("Эльф-странник")); 
			Rows.Add(new DES_RURow("Эльф-колдун")); 
			Rows.Add(new DES_RURow("Лесной эльф")); 
			Rows.Add(new DES_RURow("Лесной эльф-друид")); 
			Rows.Add(new DES_RURow("Гном-кузнец")); 
			Rows.Add(new DES_RURow("Гном-воин")); 
			Rows.Add(new DES_RURow("Гном-разбойник")); 
			Rows.Add(new DES_RURow("Орк-воин")); 
			Rows.Add(new DES_RURow("Орк-рабочий")); 
			Rows.Add(new DES_RURow("Владычица орков")); 
			Rows.Add(new DES_RURow("Ведьма орков")); 
			// Index 982 starts the undead and folklore creature labels, from DES_SKELETON.
			Rows.Add(new DES_RURow("Скелет")); 
			Rows.Add(new DES_RURow("Труп-нежить")); 
			Rows.Add(new DES_RURow("Вещун")); 
			Rows.Add(new DES_RURow("Стрыга")); 
			Rows.Add(new DES_RURow("Стрыга-владыка")); 
			Rows.Add(new DES_RURow("Стрыга-владычица")); 
			Rows.Add(new DES_RURow("Дух")); 
			Rows.Add(new DES_RURow("Забытый дух")); 
			Rows.Add(new DES_RURow("Дух ребенка")); 
			Rows.Add(new DES_RURow("Баба-яга")); 
			Rows.Add(new DES_RURow("Кощей")); 
			Rows.Add(new DES_RURow("Баюнок")); 
			Rows.Add(new DES_RURow("Хохлик")); 
			Rows.Add(new DES_RURow("Русалка")); 
			Rows.Add(new DES_RURow("Водник")); 
			Rows.Add(new DES_RURow("Топилец")); 
			Rows.Add(new DES_RURow("Водяной")); 
			Rows.Add(new DES_RURow("Утопец")); 
			Rows.Add(new DES_RURow("Призрак")); 
			Rows.Add(new DES_RURow("Полудница")); 
			Rows.Add(new DES_RURow("Кикиморы")); 
			Rows.Add(new DES_RURow("Бугай")); 
			Rows.Add(new DES_RURow("Леший")); 
			Rows.Add(new DES_RURow("Лихо")); 
			Rows.Add(new DES_RURow("Доля")); 
			Rows.Add(new DES_RURow("Вила")); 
			Rows.Add(new DES_RURow("Болотник")); 
			Rows.Add(new DES_RURow("Оборотень")); 
			Rows.Add(new DES_RURow("Каракандза")); 
			Rows.Add(new DES_RURow("Хала")); 
			Rows.Add(new DES_RURow("Сирин")); 
			Rows.Add(new DES_RURow("Алконост")); 
			Rows.Add(new DES_RURow("Спор")); 
			Rows.Add(new DES_RURow("Рарог")); 
			Rows.Add(new DES_RURow("Навка")); 
			Rows.Add(new DES_RURow("Кмух")); 
			Rows.Add(new DES_RURow("Бес")); 
			Rows.Add(new DES_RURow("Мамуна")); 
			Rows.Add(new DES_RURow("Слуга Сварожека")); 
			Rows.Add(new DES_RURow("Сварожек")); 
			Rows.Add(new DES_RURow("Змей")); 
			Rows.Add(new DES_RURow("Дракон")); 
			Rows.Add(new DES_RURow("Скарбник")); 
			Rows.Add(new DES_RURow("Звездосвет")); 
			Rows.Add(new DES_RURow("Аватар-хранитель")); 
			Rows.Add(new DES_RURow("Вечерняя звезда")); 
			Rows.Add(new DES_RURow("Симаргл")); 
			Rows.Add(new DES_RURow("Скрученная змея")); 
			Rows.Add(new DES_RURow("Ночной охотник")); 
			Rows.Add(new DES_RURow("Зачарованный скелет")); 
			Rows.Add(new DES_RURow("Зачарованная нежить")); 
			Rows.Add(new DES_RURow("Владыка нежити")); 
			Rows.Add(new DES_RURow("Сломанный скелет")); 
			Rows.Add(new DES_RURow("Отвратительный тролль")); 
			Rows.Add(new DES_RURow("Зачарованный скелет-лучник")); 
			Rows.Add(new DES_RURow("Сломанный скелет-лучник")); 
			Rows.Add(new DES_RURow("Кровавый паук")); 
			Rows.Add(new DES_RURow("Дракопаук")); 
			Rows.Add(new DES_RURow("Кровавая пчела")); 
			Rows.Add(new DES_RURow("Пчелиная матка")); 
			Rows.Add(new DES_RURow("Неживая пчела")); 
			Rows.Add(new DES_RURow("Королевская ворона")); 
			Rows.Add(new DES_RURow("Крепкий нетопырь")); 
			Rows.Add(new DES_RURow("Стрыга-нетопырь")); 
			Rows.Add(new DES_RURow("Жирная крыса")); 
			// Indices 1047 to 1140 are labels for creature groups, from DES_GOBLIN_HORDE onward.
			// Most come in runs of three growing sizes for one kind of foe.
			Rows.Add(new DES_RURow("Орда гоблинов")); 
			Rows.Add(new DES_RURow("Кучка гоблинов")); 
			Rows.Add(new DES_RURow("Гоблинский разъезд")); 
			Rows.Add(new DES_RURow("Армия гоблинов")); 
			Rows.Add(new DES_RURow("Группа зловредных пауков")); 
			Rows.Add(new DES_RURow("Стая зловредных пауков")); 
			Rows.Add(new DES_RURow("Сонмище пауков")); 
			Rows.Add(new DES_RURow("Несколько бешеных пчел")); 
			Rows.Add(new DES_RURow("Маленький пчелиный улей")); 
			Rows.Add(new DES_RURow("Рой бешеных пчел")); 
			Rows.Add(new DES_RURow("Прожорливые вороны")); 
			Rows.Add(new DES_RURow("Стая прожорливых ворон")); 
			Rows.Add(new DES_RURow("Туча ворон")); 
			Rows.Add(new DES_RURow("Громадные крысы")); 
			Rows.Add(new DES_RURow("Стая громадных крыс")); 
			Rows.Add(new DES_RURow("Сонмище крыс")); 
			Rows.Add(new DES_RURow("Нетопыри-скитальцы")); 
			Rows.Add(new DES_RURow("Стая нетопырей")); 
			Rows.Add(new DES_RURow("Туча нетопырей")); 
			Rows.Add(new DES_RURow("Волки")); 
			Rows.Add(new DES_RURow("Волчья стая")); 
			Rows.Add(new DES_RURow("Стая вожаков")); 
			Rows.Add(new DES_RURow("Вепри")); 
			Rows.Add(new DES_RURow("Стадо вепрей")); 
			Rows.Add(new DES_RURow("Большое стадо вепрей")); 
			Rows.Add(new DES_RURow("Стрыги")); 
			Rows.Add(new DES_RURow("Медведи")); 
			Rows.Add(new DES_RURow("Стая медведей")); 
			Rows.Add(new DES_RURow("Большая стая медведей")); 
			Rows.Add(new DES_RURow("Скелеты")); 
			Rows.Add(new DES_RURow("Отряд скелетов")); 
			Rows.Add(new DES_RURow("Толпа скелетов")); 
			Rows.Add(new DES_RURow("Орки-рабочие")); 
			Rows.Add(new DES_RURow("Отряд орков")); 
			Rows.Add(new DES_RURow("Орда орков")); 
			Rows.Add(new DES_RURow("Эльфы-колдуны")); 
			Rows.Add(new DES_RURow("Лесные эльфы")); 
			Rows.Add(new DES_RURow("Лесные эльфы-стражи")); 
			Rows.Add(new DES_RURow("Гномы-разбойники")); 
			Rows.Add(new DES_RURow("Гномы-воины")); 
			Rows.Add(new DES_RURow("Отряд гномов-кузнецов")); 
			Rows.Add(new DES_RURow("Лесные эльфы-друиды")); 
			Rows.Add(new DES_RURow("Одинокий эльф-колдун")); 
			Rows.Add(new DES_RURow("Болотные тролли")); 
			Rows.Add(new DES_RURow("Толпа болотных троллей")); 
			Rows.Add(new DES_RURow("Племя болотных троллей")); 
			Rows.Add(new DES_RURow("Каменные тролли")); 
			Rows.Add(new DES_RURow("Толпа каменных троллей")); 
			Rows.Add(new DES_RURow("Семья каменных троллей")); 
			Rows.Add(new DES_RURow("Маленькая стая волков")); 
			Rows.Add(new DES_RURow("Стая волков")); 
			Rows.Add(new DES_RURow("Улей бешеных пчел")); 
			Rows.Add(new DES_RURow("Табун вепрей")); 
			Rows.Add(new DES_RURow("Бешеные вепри")); 
			Rows.Add(new DES_RURow("Дикие вепри")); 
			Rows.Add(new DES_RURow("Разбойники")); 
			Rows.Add(new DES_RURow("Могучая Баба-яга")); 
			Rows.Add(new DES_RURow("Ученица Бабы-яги")); 
			Rows.Add(new DES_RURow("Мусорщики")); 
			Rows.Add(new DES_RURow("Стая стрыг")); 
			Rows.Add(new DES_RURow("Стрыга-госпожа")); 
			Rows.Add(new DES_RURow("Орда стрыг")); 
			Rows.Add(new DES_RURow("Русалки")); 
			Rows.Add(new DES_RURow("Злой лес")); 
			Rows.Add(new DES_RURow("Духи")); 
			Rows.Add(new DES_RURow("Духи детей")); 
			Rows.Add(new DES_RURow("Призраки висельников")); 
			Rows.Add(new DES_RURow("Сильный леший")); 
			Rows.Add(new DES_RURow("Кочевники")); 
			Rows.Add(new DES_RURow("Стая молодых оборотней")); 
			Rows.Add(new DES_RURow("Стая оборотней")); 
			Rows.Add(new DES_RURow("Некромант")); 
			Rows.Add(new DES_RURow("Группа скелетов")); 
			Rows.Add(new DES_RURow("Трупы-нежить")); 
			Rows.Add(new DES_RURow("Водник и русалка")); 
			Rows.Add(new DES_RURow("Ледяная принцесса")); 
			Rows.Add(new DES_RURow("Беженцы")); 
			Rows.Add(new DES_RURow("Работорговцы")); 
			Rows.Add(new DES_RURow("Старик-леший")); 
			Rows.Add(new DES_RURow("Скрученные змеи")); 
			Rows.Add(new DES_RURow("Клубок скрученных змей")); 
			Rows.Add(new DES_RURow("Сонмище скрученных змей")); 
			Rows.Add(new DES_RURow("Звери")); 
			Rows.Add(new DES_RURow("Нежить")); 
			Rows.Add(new DES_RURow("Отвратительная нежить")); 
			Rows.Add(new DES_RURow("Отвратительная армия")); 
			Rows.Add(new DES_RURow("Армия пчелиной матки")); 
			Rows.Add(new DES_RURow("Нетопыри-охотники")); 
			Rows.Add(new DES_RURow("Драконы-владыки")); 
			Rows.Add(new DES_RURow("Огненные демоны")); 
			Rows.Add(new DES_RURow("Отродье Змея")); 
			Rows.Add(new DES_RURow("Мамуны")); 
			Rows.Add(new DES_RURow("Споры")); 
			Rows.Add(new DES_RURow("Пламенные демоны")); 
			// Indices 1141 to 1175 are location and lair labels, from DES_GOBLIN_VILLAGE to
			// DES_ABOMINATION_ARMY_LAIR. Index 1176 is DES_HUNGRY_UNLIVING.
			Rows.Add(new DES_RURow("Деревня гоблинов")); 
			Rows.Add(new DES_RURow("Волчье логово")); 
			Rows.Add(new DES_RURow("Паучье гнездо")); 
			Rows.Add(new DES_RURow("Медвежье логово")); 
			Rows.Add(new DES_RURow("Развалины нежити")); 
			Rows.Add(new DES_RURow("Простые развалины")); 
			Rows.Add(new DES_RURow("Подозрительная башня")); 
			Rows.Add(new DES_RURow("Кладбище")); 
			Rows.Add(new DES_RURow("Лагерь разбойников")); 
			Rows.Add(new DES_RURow("Подозрительный дом")); 
			Rows.Add(new DES_RURow("Интересное место")); 
			Rows.Add(new DES_RURow("Развалины города")); 
			Rows.Add(new DES_RURow("Башня")); 
			Rows.Add(new DES_RURow("Дом")); 
			Rows.Add(new DES_RURow("Маленький улей")); 
			Rows.Add(new DES_RURow("Улей")); 
			Rows.Add(new DES_RURow("Маленькая крысиная нора")); 
			Rows.Add(new DES_RURow("Крысиная нора")); 
			Rows.Add(new DES_RURow("Гробница скелетов")); 
			Rows.Add(new DES_RURow("Логово армии нежити")); 
			Rows.Add(new DES_RURow("Роща")); 
			Rows.Add(new DES_RURow("Мертвая роща")); 
			Rows.Add(new DES_RURow("Эльф")); 
			Rows.Add(new DES_RURow("Змеиное гнездо")); 
			Rows.Add(new DES_RURow("Гоблинская армия")); 
			Rows.Add(new DES_RURow("Гнездо нетопырей")); 
			Rows.Add(new DES_RURow("Башня-гнездо")); 
			Rows.Add(new DES_RURow("Логово оборотней")); 
			Rows.Add(new DES_RURow("Убежище друидов")); 
			Rows.Add(new DES_RURow("Древний улей")); 
			Rows.Add(new DES_RURow("Древняя гробница")); 
			Rows.Add(new DES_RURow("Логово налетчиков")); 
			Rows.Add(new DES_RURow("Логово троллей")); 
			Rows.Add(new DES_RURow("Логово дракона")); 
			Rows.Add(new DES_RURow("Логово отвратительной армии")); 
			Rows.Add(new DES_RURow("Голодная нежить")); 
			// Indices 1177 to 1194 return to the adjacent style: nine meals, each label followed
			// directly by its _DES text. DES_JERKY at 1177 pairs with DES_JERKY_DES at 1178, and
			// DES_FISH_SALAD_DES closes the run at 1194.
			Rows.Add(new DES_RURow("Сушеное мясо")); 
			Rows.Add(new DES_RURow("Высушенные полоски приправленного мяса с отличным сроком годности.")); 
			Rows.Add(new DES_RURow("Фрикадельки")); 
			Rows.Add(new DES_RURow("Приправленные шарики из мясного фарша, подаются с подливкой.")); 
			Rows.Add(new DES_RURow("Рагу из кролика")); 
			Rows.Add(new DES_RURow("Медленно потушенный кролик или любая другая дичь. Подается с клюквой. Объедение!")); 
			Rows.Add(new DES_RURow("Утка в сливовом соусе")); 
			Rows.Add(new DES_RURow("Утка – или любая другая птица – в аппетитном фруктовом соусе.")); 
			Rows.Add(new DES_RURow("Вареные овощи")); 
			Rows.Add(new DES_RURow("Брошенные в кипящую воду овощи со множеством приправ. Простая, но вкусная еда.")); 
			Rows.Add(new DES_RURow("Лечо")); 
			Rows.Add(new DES_RURow("Лечо можно приготовить из любых овощей, но с перцем получается вкуснее всего.")); 
			Rows.Add(new DES_RURow("Рыбный гуляш")); 
			Rows.Add(new DES_RURow("У вас осталась недоеденная рыба и другие продукты? Приготовьте гуляш на медленном огне!")); 
			Rows.Add(new DES_RURow("Рыбный тартар")); 
			Rows.Add(new DES_RURow("Приправленные ломтики сырой рыбы. Подаются охлажденными.")); 
			Rows.Add(new DES_RURow("Рыбный салат")); 
			Rows.Add(new DES_RURow("Что может быть полезнее для здоровья, чем отменный рыбный салат?")); 
			// Indices 1195 to 1214 are more creature and group labels, from DES_RAT_WITCH to
			// DES_PLANETNIK_HORDE.
			Rows.Add(new DES_RURow("Группа ведьм")); 
			Rows.Add(new DES_RURow("Великолюд")); 
			Rows.Add(new DES_RURow("Планетник")); 
			Rows.Add(new DES_RURow("Неживой великан")); 
			Rows.Add(new DES_RURow("Дикожена")); 
			Rows.Add(new DES_RURow("Мрачник")); 
			Rows.Add(new DES_RURow("Создание тени")); 
			Rows.Add(new DES_RURow("Тень")); 
			Rows.Add(new DES_RURow("Ветровик")); 
			Rows.Add(new DES_RURow("Сумеречный Владыка")); 
			Rows.Add(new DES_RURow("Погодник")); 
			Rows.Add(new DES_RURow("Орда тени")); 
			Rows.Add(new DES_RURow("Отряд мрачников")); 
			Rows.Add(new DES_RURow("Отряд великанов")); 
			Rows.Add(new DES_RURow("Неживые великаны")); 
			Rows.Add(new DES_RURow("Великолюды")); 
			Rows.Add(new DES_RURow("Дикожены")); 
			// Index 1212, DES_VIELKOLUD_CROWS. It shows the same text as DES_VIELKOLUD at 1196.
			Rows.Add(new DES_RURow("Великолюд")); 
			Rows.Add(new DES_RURow("Свита Сумеречного Владыки")); 
			Rows.Add(new DES_RURow("Орда планетника")); 
			// Index 1215 is DES_ELF_VILLAGE. Indices 1216 and 1217 are the only keys with a SET_
			// prefix rather than DES_, which matters for any code that builds keys by prefix.
			Rows.Add(new DES_RURow("Сребродубье")); 
			Rows.Add(new DES_RURow("Закатный Град")); 
			Rows.Add(new DES_RURow("Университет")); 
			// Indices 1218 to 1221 are DES_GAETH, DES_GAETH_FEW, DES_INVENTOR and DES_SCHOLAR.
			Rows.Add(new DES_RURow("Гаэт")); 
			Rows.Add(new DES_RURow("Несколько гаэтов")); 
			Rows.Add(new DES_RURow("Изобретатель")); 
			Rows.Add(new DES_RURow("Ученый")); 
			// Indices 1222 to 1225 are four building labels, with their descriptions four places
			// later at 1226 to 1229. DES_MEETING_HALL at 1222 pairs with DES_MEETING_HALL_DES at
			// 1226.
			Rows.Add(new DES_RURow("Зал собраний")); 
			Rows.Add(new DES_RURow("Зверинец")); 
			Rows.Add(new DES_RURow("Символ благословения Древа")); 
			Rows.Add(new DES_RURow("Площадка лучников")); 
			Rows.Add(new DES_RURow("Те, кто находится в деревне, получают бонусы к речи, воле и интеллекту. Подрастающие дети могут выбрать класс мудреца или получить шанс стать ученым и изобретателем.")); 
			Rows.Add(new DES_RURow("Построив хороший зверинец, вы привлечете в деревню зверей, а у тех, кто находится в деревне, увеличится понимание животных. Дети, которые станут собирателями, когда вырастут, получают 10 дополнительных очков навыков.")); 
			Rows.Add(new DES_RURow("Этот символ, установленный в знак почтения к погибшему Мировому Древу, дает вам благословение богов. В пределах деревни эффекты всех благословений не заканчиваются, а проклятье Тьмы снимается!")); 
			Rows.Add(new DES_RURow("На площадке лучников бойцы могут упражняться в стрельбе. Урон с расстояния у всех, кто находится в деревне, увеличивается. Подрастающие дети могут выбрать класс охотника.")); 
			// Index 1230, DES_WEAK_GIANT_UNDEADS. Its text is the same as DES_UNLIVING_GIANT at
			// 1198.
			Rows.Add(new DES_RURow("Неживой великан")); 
			// Indices 1231 to 1237 are seven building bonus labels, with descriptions seven places
			// later at 1238 to 1244. DES_WILL_BUILDING at 1231 pairs with DES_WILL_BUILDING_DES at
			// 1238.
			Rows.Add(new DES_RURow("Бонус к воле")); 
			Rows.Add(new DES_RURow("Бонус к речи")); 
			Rows.Add(new DES_RURow("Бонус к интеллекту")); 
			Rows.Add(new DES_RURow("Бонус к пониманию животных")); 
			Rows.Add(new DES_RURow("Постоянное благословение")); 
			Rows.Add(new DES_RURow("Снятие проклятий")); 
			Rows.Add(new DES_RURow("Бонус к урону с расстояния")); 
			Rows.Add(new DES_RURow("Бонус к воле.")); 
			Rows.Add(new DES_RURow("Бонус к речи.")); 
			Rows.Add(new DES_RURow("Бонус к интеллекту.")); 
			Rows.Add(new DES_RURow("Бонус к пониманию животных.")); 
			Rows.Add(new DES_RURow("В деревне все благословения действуют постоянно.")); 
			Rows.Add(new DES_RURow("Проклятье Тьмы снимается.")); 
			Rows.Add(new DES_RURow("Бонус к урону с расстояния.")); 
			// Index 1245 is DES_GIANTS_CAVE. It is followed by the two long giant quest outcomes,
			// DES_GIANT_QUEST_FAILED at 1246 and DES_GIANT_QUEST_SUCCEED at 1247, whose paragraphs
			// are split with \n\n escapes.
			Rows.Add(new DES_RURow("Пещера великана")); 
			Rows.Add(new DES_RURow("Возвращение великанов!\n\nВ дни глубокой старины великаны напевали свою Песню Жизни, питая силой Тею и придавая форму ее горам, рекам и континентам. Мудрые и добродушные строители мирно бродили по земле... пока не пришло время маленького народа. Древние существа оказались опасны для тех, кто был меньше, и высшие силы распорядились погрузить великанов в вечный сон. Когда великаны дремали, их Песня Жизни продолжала поддерживать Тею, но они не представляли угрозы для маленьких рас.\n\nУвы, когда обрушились Столпы Мира и сгорело Мировое Древо, пали и все законы Теи. Во время долгой ночи Тьма поглотила землю. Почти вся жизнь была уничтожена, прежде чем солнце чудесным образом вернулось. Никто не знал, что Тьма успела проникнуть в грезы великанов, медленно искажая их разум, сердца и души. Так появился Сумеречный Владыка — воплощение чистого разрушения. Он проснулся, чтобы крушить все на своем пути, вновь повергнув Тею в хаос. Новый восход солнца, набравшее силы Мировое Древо — все это не поможет остановить возвращение великанов, несущих лишь отчаяние и смерть.\n\nПесня Жизни когда-то принесла на Тею мир и покой, а теперь ее могущества хватит, чтобы разнести весь мир на части!n\nУвы, вам не удалось победить Сумеречного Владыку и его теневых прислужников, и теперь участь Теи предрешена…")); 
			// Index 1247, DES_GIANT_QUEST_SUCCEED. It shares its opening paragraphs with 1246, so
			// shared wording must be edited in both.
			Rows.Add(new DES_RURow("Возвращение великанов!\n\nВ дни глубокой старины великаны напевали свою Песню Жизни, питая силой Тею и придавая форму ее горам, рекам и континентам. Мудрые и добродушные строители мирно бродили по земле... пока не пришло время маленького народа. Древние существа оказались опасны для тех, кто был меньше, и высшие силы распорядились погрузить великанов в вечный сон. Когда великаны дремали, их Песня Жизни продолжала поддерживать Тею, но они не представляли угрозы для маленьких рас.\n\nУвы, когда обрушились Столпы Мира и сгорело Мировое Древо, пали и все законы Теи. Во время долгой ночи Тьма поглотила землю. Почти вся жизнь была уничтожена, прежде чем солнце чудесным образом вернулось. Никто не знал, что Тьма успела проникнуть в грезы великанов, медленно искажая их разум, сердца и души. Так появился Сумеречный Владыка — воплощение чистого разрушения. Он проснулся, чтобы крушить все на своем пути, вновь повергнув Тею в хаос. Новый восход солнца, набравшее силы Мировое Древо — все это не помогло остановить возвращение великанов, несущих лишь отчаяние и смерть.\n\nПеснь Жизни когда-то принесла на Тею мир и покой, а теперь ее могущества хватило бы, чтобы разнести весь мир на части!\n\nНо как и подобает божеству, поклявшемуся защищать свою паству, вы выстояли перед надвигающейся Тьмой и повели последователей в бой с Сумеречным Владыкой и его теневыми прислужниками!\n\nДа, в будущее заглянуть невозможно, и никто не знает, что за опасности скрываются за завесой. Но пока великанов удалось укротить, и если вам повезет, то вы продержитесь до тех пор, пока их вновь не охватит долгий сон...")); 
			// Indices 1248 to 1256 are further creature and group labels, from DES_CMOK to
			// DES_DEAD_SWARM.
			Rows.Add(new DES_RURow("Чмок")); 
			Rows.Add(new DES_RURow("Неживая крыса")); 
			Rows.Add(new DES_RURow("Неживой паук")); 
			Rows.Add(new DES_RURow("Группа чмоков")); 
			Rows.Add(new DES_RURow("Орда чмоков")); 
			Rows.Add(new DES_RURow("Стая неживых крыс")); 
			Rows.Add(new DES_RURow("Группа неживых пауков")); 
			Rows.Add(new DES_RURow("Неживой рой")); 
			Rows.Add(new DES_RURow("Неживое гнездо")); 
			// Indices 1257 to 1260 are place labels, GOLDMINE to HANGEDMAN. Indices 1261 to 1276
			// are quest titles, DIVINE_QUEST to SCHOLARS_VILLAGE.
			Rows.Add(new DES_RURow("Золотая шахта")); 
			Rows.Add(new DES_RURow("Мифриловая шахта")); 
			Rows.Add(new DES_RURow("Любопытное место")); 
			Rows.Add(new DES_RURow("Висельник")); 
			Rows.Add(new DES_RURow("Божественное задание")); 
			Rows.Add(new DES_RURow("Эльфийский город")); 
			Rows.Add(new DES_RURow("Мировое Древо")); 
			Rows.Add(new DES_RURow("Обучение Дорофея")); 
			Rows.Add(new DES_RURow("Деды")); 
			Rows.Add(new DES_RURow("Вавельский дракон")); 
			Rows.Add(new DES_RURow("Логово зверя")); 
			Rows.Add(new DES_RURow("Купальская ночь")); 
			Rows.Add(new DES_RURow("Желание умирающего лешего")); 
			Rows.Add(new DES_RURow("Золтис")); 
			Rows.Add(new DES_RURow("Королевское задание")); 
			Rows.Add(new DES_RURow("Возвращение великанов")); 
			Rows.Add(new DES_RURow("Поиски Погодника")); 
			Rows.Add(new DES_RURow("Дитя ветра")); 
			Rows.Add(new DES_RURow("Жертвоприношение детей")); 
			Rows.Add(new DES_RURow("Деревня ученых")); 
			// Indices 1277 to 1280 are quality labels and texts in label, description order:
			// GOOD_QUALITY, GOOD_QUALITY_DES, BAD_QUALITY, BAD_QUALITY_DES.
			Rows.Add(new DES_RURow("Хорошее качество")); 
			Rows.Add(new DES_RURow("Этот предмет хорошего качества и в чем-то лучше других таких же предметов.")); 
			Rows.Add(new DES_RURow("Плохое качество")); 
			Rows.Add(new DES_RURow("Этот предмет хорошего качества и в чем-то лучше других таких же предметов.")); 
			// Indices 1281 to 1284 list both radius labels first, then both descriptions.
			// DES_ADD_RADIUS1 at 1281 pairs with DES_ADD_RADIUS1_DES at 1283, two places later.
			Rows.Add(new DES_RURow("Увеличить радиус сбора (1)")); 
			Rows.Add(new DES_RURow("Увеличить радиус сбора (2)")); 
			Rows.Add(new DES_RURow("Увеличивает радиус сбора деревни на 1.")); 
			Rows.Add(new DES_RURow("Увеличивает радиус сбора деревни на 2.")); 
			// Indices 1285 and 1286 are DES_BLESSED_PASSAGES and its description, adjacent again.
			Rows.Add(new DES_RURow("Благословенные пути")); 
			Rows.Add(new DES_RURow("Пометка окрестностей деревни специальными кулонами позволяет собирателям удаляться дальше от дома и таким образом увеличивает дальность сбора. Не суммируется с другими путями.")); 
			// Indices 1287 to 1297 are the last keys, from DES_DWARF_CULTIST to DES_BEAR_ARMOURED.
			// Index 1297 is the final entry, matching the 1298 keys in rowNames. New keys appended
			// at the end of the array need their Add call appended here, after this one.
			Rows.Add(new DES_RURow("Гном-сектант")); 
			Rows.Add(new DES_RURow("Бородатый гном")); 
			Rows.Add(new DES_RURow("Связанный дух")); 
			Rows.Add(new DES_RURow("Уилбор")); 
			Rows.Add(new DES_RURow("Уилберт")); 
			Rows.Add(new DES_RURow("Бородатые гномы")); 
			Rows.Add(new DES_RURow("Лидер секты")); 
			Rows.Add(new DES_RURow("Охота на священного борова")); 
			Rows.Add(new DES_RURow("Кашир")); 
			Rows.Add(new DES_RURow("Runesmith")); 
			Rows.Add(new DES_RURow("Armoured Bear")); 
		}
	}
}
