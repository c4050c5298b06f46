/*
 * Builds an English text table: `rowNames` holds 1298 `DES_` keys, and the private constructor
 * adds one `DES_ENRow` per key to `Rows` in the same order, so `rowNames[i]` names the text at
 * `Rows[i]`. The entries are grouped into runs. The runs cover combat-card keywords, deity
 * descriptions and perks, terrain, game endings, materials, skills and effects, item categories,
 * items, creatures and their groups, locations, buildings and quests. Field initializers create
 * the key array and an empty list before the constructor body runs, and the body only appends.
 * Nothing links a key to its text except its position, so any entry added, removed or moved in one
 * sequence must be mirrored at the same index in the other.
 */
using System.Collections.Generic;

namespace GoogleFu
{
    public sealed partial class DES_EN : IGoogleFuDB
    {
        /// <summary>
        /// The array is public and mutable, so any holder of an instance can swap it or overwrite
        /// one of its elements. Its length, 1298, equals the number of rows the constructor adds.
        /// Most runs list every short key first and then every matching `_DES` key in the same
        /// order, so a description's index is its name's index plus a fixed offset for that run.
        /// </summary>
        public string[] rowNames = new string[] { 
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
			"DES_ORC_VILLAGE",
			"DES_UNIVERSITY",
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
        /// The list starts empty, and the constructor appends to it. Because field initializers run
        /// before the constructor body, `Rows` is already non-null when the first `Add` executes.
        /// The list is public and mutable: a caller that inserts or removes a row shifts the
        /// pairing of every later row with `rowNames`.
        /// </summary>
        public List<DES_ENRow> Rows = new List<DES_ENRow>();

        /// <summary>
        /// Only code inside `DES_EN` can call this private constructor, including other partial
        /// parts of the class. The body is one straight run of `Add` calls with no branches or
        /// input, so every instance receives the same 1298 rows in the same order. Each instance
        /// also gets its own list, because field initializers run once per construction.
        /// </summary>
        private DES_EN()
        {
            // Index 0, paired with `DES_OFFENSE`. Indices 0–15 are combat-card keywords laid out
            // as label/rules pairs: the even index holds the short label and the next odd index
            // its `_DES` text. For example, index 2 (`DES_BOOST_OFFENSE`) shows "Support Ally" and
            // index 3 (`DES_BOOST_OFFENSE_DES`) explains it. Labels need not echo key wording: the
            // key says OFFENSE while the text says "Offence".
            Rows.Add(new DES_ENRow("Offence"));
            // Index 1, `DES_DEFENSE`.
            Rows.Add(new DES_ENRow("Defence"));
            // Index 2, `DES_BOOST_OFFENSE`. The key's wording (boost offense) and the shown label
            // ("Support Ally") differ, so locate the entry by its key rather than by the visible
            // word.
            Rows.Add(new DES_ENRow("Support Ally"));
            // Index 3, `DES_BOOST_OFFENSE_DES`. The `<b>`…`</b>` tags are ordinary characters
            // inside the literal. The constructor passes them on unchanged, and the round-length
            // rule they describe is prose only, enforced nowhere here.
            Rows.Add(new DES_ENRow("Increases the Offence value of your right most card in the <b>Queue</b> by Support Ally level. This effect will last until the end of the current round."));
            // Index 4, `DES_BOOST_DEFENSE`, shown as "Shield Ally".
            Rows.Add(new DES_ENRow("Shield Ally"));
            // Index 5, `DES_BOOST_DEFENSE_DES`. It follows the same pattern as index 3 and carries
            // the same `<b>` markup around "Queue".
            Rows.Add(new DES_ENRow("Adds Shielding bonus to your right most card in the <b>Queue</b> equal to Shield Ally level. This effect will last until the end of the current round."));
            // Index 6, `DES_FIRST_ACTION`.
            Rows.Add(new DES_ENRow("First Action"));
            // Index 7, `DES_FIRST_ACTION_DES`. The "equal or lower" level comparison appears only
            // as wording; no comparison happens in this constructor.
            Rows.Add(new DES_ENRow("Left most allied card in the <b>Queue</b>, who's level is equal or lower than <b>First Action</b>, is moved to the beginning of the <b>Queue</b>"));
            // Index 8, `DES_COUNTER_OFFENSE`.
            Rows.Add(new DES_ENRow("Counter Offence"));
            // Index 9, `DES_COUNTER_OFFENSE_DES`.
            Rows.Add(new DES_ENRow("Discards a random card from your opponent's Offence Hand. Discarded card's level must be equal or less than Counter Offence level."));
            // Index 10, `DES_COUNTER_TACTIC`.
            Rows.Add(new DES_ENRow("Counter Tactic"));
            // Index 11, `DES_COUNTER_TACTIC_DES`. Its wording parallels index 9, with "Tactics
            // Hand" in place of "Offence Hand".
            Rows.Add(new DES_ENRow("Discards a random card from your opponent's Tactics Hand. Discarded card's level must be equal or less than Counter Tactic level."));
            // Index 12, `DES_CONFUSE`.
            Rows.Add(new DES_ENRow("Confuse"));
            // Index 13, `DES_CONFUSE_DES`.
            Rows.Add(new DES_ENRow("Opponent's right most card in the <b>Queue</b>, who's level is equal or lower than Confuse, and is not already Confused, loses its attack in the 1st Fight Phase."));
            // Index 14, `DES_GET_CLOSER`.
            Rows.Add(new DES_ENRow("Get Closer"));
            // Index 15, `DES_GET_CLOSER_DES`. This is the last label/rules pair. The next run
            // switches to a different layout, with descriptions before names.
            Rows.Add(new DES_ENRow("Allows character to enter the battlefield, but by doing so it gets Confused and loses its attack in the 1st Fight Phase."));
            // Index 16, `DES_VELES_DES`. Indices 16–23 are deity descriptions in the order Veles,
            // Horos, Lada, Svarog, Morena, Mokosh, Perun, Zorya. The name run that follows uses
            // another order, so no fixed offset links a god's description to its name: Horos's
            // description is at index 17, but his name is at index 27. Each `\n\n` escape becomes
            // two newline characters, which leaves a blank line between paragraphs.
            Rows.Add(new DES_ENRow("Veles, the Keeper of the underworld, Master of mystical powers and Guardian of souls. That was Your name, before the great Darkness - now, You are simply Veles, a lost god, trying to reclaim his might.\n\nThe gates to the afterlife are slammed shut, souls of the dead roam Thea and wreak havoc among the living. All you can do for now, is continue to guide Your ragged group of followers towards survival."));
            // Index 17, `DES_HOROS_DES`.
            Rows.Add(new DES_ENRow("The Lord of the Night and Master of the Moon! But even you were struck down when the cursed Darkness came and stole your mantle! Creatures of the night that were once yours, now serve you no more. \n\nThe sun and the moon have returned and so now is the time to strike back, to take what was yours and to guide your human worshippers into a better future!"));
            // Index 18, `DES_LADA_DES`.
            Rows.Add(new DES_ENRow("All was nothingness, quiet and calm, warm and serene, but lonely. For a long time you were cuddled in a dark cage, then, one day, you woke. Carried on the first ray of light, you touched a single silver seed and you knew that Hope was born! \n\nA small, starving group of people called out to you in their hour of need, you have answered, becoming Lada, the Goddess of Hope, Beauty, Love and Joy! Now you must lend your guiding hand to those who worship you, to make sure Thea hears your message."));
            // Index 19, `DES_SVAROG_DES`.
            Rows.Add(new DES_ENRow("The God of Sun and heavenly fire, the first son of Perun. When the Darkness came, it almost took your life, filling your very being with its curse! But, you held on to life and fell down to Thea to protect those of your worshippers who still lived. Providing small rays of sunshine and warmth for as long as you could, you ensured their safety. \n\nYou know not how the sun finally returned, but now that it has, you must shine a light of hope and blast the way for your people and for Thea!"));
            // Index 20, `DES_MORENA_DES`.
            Rows.Add(new DES_ENRow("The Goddess of Death and Rebirth, like the changing seasons, your domain is the wheel of time and progress. Although you feel that the Darkness was just part of the wheel of fortune, now that the sun returned, it is time to take another step forwards! \n\nYou did not stand guard over your worshippers during the Age of Darkness, but the small rabble that did survive has impressed you enough to warrant your protection now. It is time to bring the next era, so you must guide these people towards greatness!"));
            // Index 21, `DES_MOKOSH_DES`. The literal contains an en dash, a non-ASCII character.
            // The source must keep an encoding that preserves it, or the shown text changes.
            Rows.Add(new DES_ENRow("The Mother Earth – life, birth and nature are your domain! You were once the supreme Goddess, ruling alongside Perun, but now, now everything has changed. The Darkness devoured your beloved Thea and tarnished all life. \n\nYou kept a handful of chosen worshippers alive in the bosom of your power, but they are weakened, lost and scared. You must do all you can to restore balance and to keep your people alive!"));
            // Index 22, `DES_PERUN_DES`.
            Rows.Add(new DES_ENRow("The supreme God of the skies and thunder! Together with Mokosh you ruled the pantheon and kept the Cosmic Tree safe, but alas you have failed! Be it fate or forces unknown, Thea has fallen into Darkness and it almost took you with it! \n\nNow that you are free again, you have found a group of your worshippers still alive, but barely! You must do all you can to help them thrive and defeat this cursed Darkness!"));
            // Index 23, `DES_ZORYA_DES`, the last deity description.
            Rows.Add(new DES_ENRow("Dual Goddess of the morning and evening stars, the Aurora, and the Guardian of the world-devouring hound Simargl. When the Darkness came you chose to fall down from the skies and use what power you had left to protect your worshippers! \n\nNow the Sun is back, but only a few of your people remain, hungry, weakened and scared. It is time to rise up, whip your men and women into shape and have them fight for their future!"));
            // Index 24, `DES_VELES`. Indices 24–31 are god names in the order Veles, Svarog,
            // Zorya, Horos, Mokosh, Morena, Lada, Perun. The perk run below uses this same order
            // with six rows per god, so a god at position p here (0 for Veles) has perk rows 66 +
            // 6p through 71 + 6p. For Horos, p = 3, giving rows 84–89.
            Rows.Add(new DES_ENRow("Veles"));
            // Index 25, `DES_SVAROG`; position 1 in the god order, so its perks are at 72–77.
            Rows.Add(new DES_ENRow("Svarog"));
            // Index 26, `DES_ZORYA`; perks at 78–83.
            Rows.Add(new DES_ENRow("Zorya"));
            // Index 27, `DES_HOROS`; perks at 84–89.
            Rows.Add(new DES_ENRow("Horos"));
            // Index 28, `DES_MOKOSH`; perks at 90–95.
            Rows.Add(new DES_ENRow("Mokosh"));
            // Index 29, `DES_MORENA`; perks at 96–101.
            Rows.Add(new DES_ENRow("Morena"));
            // Index 30, `DES_LADA`; perks at 102–107.
            Rows.Add(new DES_ENRow("Lada"));
            // Index 31, `DES_PERUN`; perks at 108–113.
            Rows.Add(new DES_ENRow("Perun"));
            // Index 32, `DES_COAST_HEAVY_SNOW`. Indices 32–65 are terrain labels, 34 keys in all.
            // Indices 32–35 (heavy snow, snow, plain and dry coast) all show "Coast". Each is its
            // own list element, so identical text at several indices stays separate, and editing
            // one literal changes only that key's text.
            Rows.Add(new DES_ENRow("Coast"));
            // Index 33, `DES_COAST_SNOW`.
            Rows.Add(new DES_ENRow("Coast"));
            // Index 34, `DES_COAST`.
            Rows.Add(new DES_ENRow("Coast"));
            // Index 35, `DES_COAST_DRY`.
            Rows.Add(new DES_ENRow("Coast"));
            // Index 36, `DES_LAKE_SNOW`. Indices 36–38 (snow, plain and dry lake) all show "Lake".
            Rows.Add(new DES_ENRow("Lake"));
            Rows.Add(new DES_ENRow("Lake"));
            Rows.Add(new DES_ENRow("Lake"));
            // Index 39, `DES_PLAINS_HEAVY_SNOW`. Indices 41 (`DES_FULL_SNOW`) and 42
            // (`DES_PLAINS_SNOW`) carry the same "Snowy Plains" text.
            Rows.Add(new DES_ENRow("Snowy Plains"));
            // Index 40, `DES_TUNDRA_HEAVY_SNOW`, shown as "Tundra" just like index 43,
            // `DES_TUNDRA`.
            Rows.Add(new DES_ENRow("Tundra"));
            Rows.Add(new DES_ENRow("Snowy Plains"));
            Rows.Add(new DES_ENRow("Snowy Plains"));
            Rows.Add(new DES_ENRow("Tundra"));
            // Index 44, `DES_GRASSLAND`.
            Rows.Add(new DES_ENRow("Grassland"));
            Rows.Add(new DES_ENRow("Forest"));
            Rows.Add(new DES_ENRow("Swamp"));
            // Index 47, `DES_BARREN`, shown as "Barren Land".
            Rows.Add(new DES_ENRow("Barren Land"));
            // Index 48, `DES_PLAINS_DRY`, shown as "Arid Plains".
            Rows.Add(new DES_ENRow("Arid Plains"));
            Rows.Add(new DES_ENRow("Steppe"));
            Rows.Add(new DES_ENRow("Wilted Forest"));
            // Index 51, `DES_BONEYARD`, shown as "Desert". Index 52, `DES_PLAINS_VERY_DRY`, shows
            // "Dirt". Key wording and visible text diverge here, so search by key.
            Rows.Add(new DES_ENRow("Desert"));
            Rows.Add(new DES_ENRow("Dirt"));
            // Index 53, `DES_HILL_HEAVY_SNOW`. Hills take 53–56 and mountains 57–60, each as heavy
            // snow, snow, plain and dry, with the two snowy variants sharing one text.
            Rows.Add(new DES_ENRow("Snowy Hill"));
            Rows.Add(new DES_ENRow("Snowy Hill"));
            Rows.Add(new DES_ENRow("Hill"));
            Rows.Add(new DES_ENRow("Hill"));
            // Index 57, `DES_MOUNTAIN_HEAVY_SNOW`.
            Rows.Add(new DES_ENRow("Snowy Mountain"));
            Rows.Add(new DES_ENRow("Snowy Mountain"));
            Rows.Add(new DES_ENRow("Mountain"));
            Rows.Add(new DES_ENRow("Mountain"));
            // Index 61, `DES_FULL_SNOW_FOREST`; index 62, `DES_SNOW_FOREST`, repeats the same
            // "Snowy Forest" text.
            Rows.Add(new DES_ENRow("Snowy Forest"));
            Rows.Add(new DES_ENRow("Snowy Forest"));
            // Index 63, `DES_VERY_DRY_FOREST`.
            Rows.Add(new DES_ENRow("Dried up forest"));
            // Index 64, `DES_STEPPE_SNOW`, shown as "Steppe", the same text as index 49,
            // `DES_STEPPE`.
            Rows.Add(new DES_ENRow("Steppe"));
            // Index 65, `DES_GRASSLAND_DRY`, the last terrain label.
            Rows.Add(new DES_ENRow("Dry Grass"));
            // Index 66, `DES_VELES_TIER1`. Indices 66–113 are god perks, six per god (TIER1–TIER5,
            // then UNLOCK), in the god-name order. Index 66 + 6p + t − 1 holds tier t of the god
            // at position p. For example, Zorya (p = 2) tier 4 is 66 + 12 + 3 = 81, which is
            // `DES_ZORYA_TIER4`.
            Rows.Add(new DES_ENRow("The Path of Wisdom! Your villagers are committed to wisdom and so they Research faster."));
            // Index 67, `DES_VELES_TIER2`. Bonus figures such as "+2" are characters in a string.
            // Nothing here applies them, so changing the number changes only what is displayed.
            Rows.Add(new DES_ENRow("Strong Willed! Your villagers get a +2 bonus to Armour during challenges versus Disease, Curse and Intellect."));
            // Index 68, `DES_VELES_TIER3`.
            Rows.Add(new DES_ENRow("Small Magic Tricks! One of your villagers is an elder Sage, wiser and more experienced than any youth."));
            // Index 69, `DES_VELES_TIER4`. The apostrophe in "Elder Blood’s" is a typographic
            // character, not ASCII.
            Rows.Add(new DES_ENRow("Elder Blood’s Blessing! All your villagers gain +2 bonus to Magic."));
            // Index 70, `DES_VELES_TIER5`.
            Rows.Add(new DES_ENRow("Death’s Touch! Your people are touched by the unloving and they can all deal Poison Damage!"));
            // Index 71, `DES_VELES_UNLOCK`. The same sentence appears at indices 71, 77, 83, 89,
            // 95 and 101, the unlock rows of the first six gods. Lada's unlock row (107) and
            // Perun's (113) carry different text.
            Rows.Add(new DES_ENRow("Reach Level 3 on any God to randomly unlock another God."));
            // Index 72, `DES_SVAROG_TIER1`, the start of Svarog's six rows, 72–77.
            Rows.Add(new DES_ENRow("Sun’s Blessing! Guided by the power of the sun's return, your villagers gain Experience faster."));
            Rows.Add(new DES_ENRow("Righteous Convictions! All your villagers get a +2 bonus to Speech and +3 to Attractiveness."));
            Rows.Add(new DES_ENRow("The Shield of the Sun! Under your protection, there is less chance of your village being attacked during day turns."));
            Rows.Add(new DES_ENRow("Solar Vision! Your village starts with an advanced watchtower already built."));
            Rows.Add(new DES_ENRow("The Path of Light! Expeditions gain an additional Movement Point."));
            // Index 77, `DES_SVAROG_UNLOCK`.
            Rows.Add(new DES_ENRow("Reach Level 3 on any God to randomly unlock another God."));
            // Index 78, `DES_ZORYA_TIER1`; Zorya covers 78–83.
            Rows.Add(new DES_ENRow("Stellar education! Your people are driven to succeed and impress their Goddess, they gain Experience faster."));
            Rows.Add(new DES_ENRow("The Warrior’s Path! All your villagers get a +1 bonus to Damage and +2 Ranged Damage."));
            Rows.Add(new DES_ENRow("Born Tough! All your villagers get +3 Armour."));
            Rows.Add(new DES_ENRow("The Gift of the Stars! Your people start with one additional advanced weapon item."));
            // Index 82, `DES_ZORYA_TIER5`.
            Rows.Add(new DES_ENRow("Blessed Children of the Stars! One of your starting villagers is the Son of Zorya!"));
            // Index 83, `DES_ZORYA_UNLOCK`.
            Rows.Add(new DES_ENRow("Reach Level 3 on any God to randomly unlock another God."));
            // Index 84, `DES_HOROS_TIER1`; Horos covers 84–89.
            Rows.Add(new DES_ENRow("Nightcrawlers! During night turns all your villagers get a +1 bonus to Damage and +2 Ranged Damage."));
            Rows.Add(new DES_ENRow("Shadow Dwellers! All your villagers get a +2 bonus to Stealth."));
            Rows.Add(new DES_ENRow("The Eyes of the Beast! Your vision during night turns is as good as during day turns."));
            Rows.Add(new DES_ENRow("Night Lord’s Command! One of your starting villagers is the Nightstalker, a loyal servant of the moon!"));
            Rows.Add(new DES_ENRow("The Moon Path! Expeditions gain 2 additional Movement Points during night turns."));
            // Index 89, `DES_HOROS_UNLOCK`.
            Rows.Add(new DES_ENRow("Reach Level 3 on any God to randomly unlock another God."));
            // Index 90, `DES_MOKOSH_TIER1`; Mokosh covers 90–95.
            Rows.Add(new DES_ENRow("Green Fingers! Your villagers are faster at Gathering."));
            Rows.Add(new DES_ENRow("Mother’s Helpers! All your villagers get a +1 bonus to Gathering."));
            Rows.Add(new DES_ENRow("Plentiful Foods! An extra food resource in the village is guaranteed."));
            Rows.Add(new DES_ENRow("Living off the Land! Your settlement starts with a Pasture already built."));
            Rows.Add(new DES_ENRow("Mother’s Touch! All your villagers get a +4 bonus to Health and are able to Craft faster."));
            // Index 95, `DES_MOKOSH_UNLOCK`.
            Rows.Add(new DES_ENRow("Reach Level 3 on any God to randomly unlock another God."));
            // Index 96, `DES_MORENA_TIER1`; Morena covers 96–101.
            Rows.Add(new DES_ENRow("Basic Education! Your villagers are clever and so they Research everything faster."));
            Rows.Add(new DES_ENRow("Know Thy Enemy! All your villagers get a +2 bonus to Folklore and + 3 to Animal Kinship."));
            Rows.Add(new DES_ENRow("Advanced Education! All your villagers get a +1 bonus to Medic and +2 to Tactics."));
            Rows.Add(new DES_ENRow("The Pen, Mightier than the Sword! You receive six basic gadgets to aid you in your struggles."));
            Rows.Add(new DES_ENRow("Through Wisdom to Victory! Start with 2 additional Advancement Points."));
            // Index 101, `DES_MORENA_UNLOCK`, the last of the six identical unlock texts.
            Rows.Add(new DES_ENRow("Reach Level 3 on any God to randomly unlock another God."));
            // Index 102, `DES_LADA_TIER1`; Lada covers 102–107.
            Rows.Add(new DES_ENRow("The Power of Hope! Your people Gather and Research faster."));
            Rows.Add(new DES_ENRow("The Power of Love! All your villagers gain +2 Will, +1 Intelligence and +3 Health."));
            Rows.Add(new DES_ENRow("Beauty & Bounty! Your people gain +3 Attractiveness and 50 food, so they are always ready to celebrate!"));
            Rows.Add(new DES_ENRow("Material Girl! Start with additional advanced equipment, including weapons and armour."));
            Rows.Add(new DES_ENRow("Irresistible Vibe! An old, yet very wise sage joins your village to spread the word of Lada!"));
            // Index 107, `DES_LADA_UNLOCK`. It has its own text instead of the shared Level 3
            // sentence.
            Rows.Add(new DES_ENRow("Finish the game by completing the Cosmic Tree quest."));
            // Index 108, `DES_PERUN_TIER1`; Perun covers 108–113.
            Rows.Add(new DES_ENRow("Supreme Start! Your villagers can Gather, Craft and gain Experience Points faster."));
            Rows.Add(new DES_ENRow("Blazing Powers! All your villagers gain +1 Armour, +2 Ranged Damage and +2 Damage."));
            Rows.Add(new DES_ENRow("Thundering Wisdom! Start with 3 additional Advancement Points."));
            Rows.Add(new DES_ENRow("Building Flash! Your settlement starts with a Smithy, a Watchtower and a Palisade already built."));
            // Index 112, `DES_PERUN_TIER5`. The item name inside this text is plain prose, not a
            // reference to the item row at index 526.
            Rows.Add(new DES_ENRow("Lightning Strikes! Start with +5 Health for all villagers and 2 rare crossbows (Perun's Arrowbearers) in the Inventory."));
            // Index 113, `DES_PERUN_UNLOCK`, the last perk row.
            Rows.Add(new DES_ENRow("Unlock all other gods."));
            // Index 114, `DES_GOD_FAILED`. Indices 114–129 are endings and result labels, each
            // keyed directly with no `_DES` partner.
            Rows.Add(new DES_ENRow("The last of your people perished and took with them mankind's final hope...\n\n As the last of your worshippers joins the ranks of the forlorn souls, unable to cross over into the afterlife, your own, Divine lifeforce, fades away quietly. The Cosmic Tree remains in limbo, Darkness regains its strength, and even those calling themselves people of the night, find it hard to fight against the growing hordes of Demons and the Unliving! But, if Thea perseveres despite its doom, who knows, perhaps one day you may Awaken to fight once more!"));
            // Index 115, `DES_GOD_WIN_NO_QUEST`. Its sentences match index 125
            // (`DES_VICTORY_POPULATION`), but this copy has `\n\n` paragraph breaks and 125 is one
            // paragraph. Each literal is independent, so an edit to one does not reach the other.
            Rows.Add(new DES_ENRow("You have decided that whatever the history of the Pillars of the World and the story behind the so-called Cosmic Tree, Thea must be saved by the sweat and hammer of the common people, working hand in hand to strengthen their homes and banish their enemies! \n\n Your population has flourished, your village has grown in strength and size, and your enemies quake in their boots upon seeing your warriors march forwards! No Demon nor Dragon can threaten your homes now! It is unclear if the Darkness will ever truly lift from your land, but one thing is for sure: you have learnt to live with it, no, you have mastered it! \n\n Your village and its people will continue to grow and expand, and in time, you will find a way to keep the Darkness and its servants at bay for good. Your new civilisation will be based on military regime, continuous vigilance and constant battles against the forces of the enemy, but it will work. This new regime will strengthen your people and by doing so, it will save Thea from the Darkness!"));
            // Index 116, `DES_GOD_MAIN_QUEST_WIN_A`. Indices 116–118 (A, B, C) open with the same
            // paragraph and then diverge.
            Rows.Add(new DES_ENRow("And so you have learnt, that the Cosmic Tree was destroyed by Man, and with it, burned the cosmic balance in Thea. As a result, the Darkness took its cold grip upon the world.\n\n You were not swayed by the pleas of the Night Children, wanting to stay in the dusk, nor were you convinced by the logic of the old scientist, who sought to destroy all Magic. Upon finding the last remaining hope, the seed of the Cosmic Tree, you bested the master trickster Zmey, and took the seed from his clutches!\n\n When the dust settled, the seed took its fresh, fragile roots where once the Cosmic Tree stood. A single, green branch, stretched its delicate hand towards you, before disappearing from the realm of Man into the safety of another dimension. There, it will grow and strengthen and in centuries to come, the Darkness will be beaten and High Magic will return to Thea! Over the next few decades, the curse of the Darkness will slowly lift from the souls of the elder children, the Elves.\n\n In time, they will begin rebuilding their ancient groves and take stewardship of the magical domain once more. Your village will continue to thrive and grow, it will likely meet with many trials and tribulations, but whatever becomes of it, You, have secured the future of Thea and of Mankind!"));
            // Index 117, `DES_GOD_MAIN_QUEST_WIN_B`. The single quotes around 'Dusk' sit safely
            // inside the double-quoted literal without escaping.
            Rows.Add(new DES_ENRow("And so you have learnt, that the Cosmic Tree was destroyed by Man, and with it, burned the cosmic balance in Thea. As a result, the Darkness took its cold grip upon the world.\n\n But, you have also learnt that not all is as simple as it seems. Upon hearing the plea of the Night Children, all those who were long ago deemed dark and undesirable, you understood that it was time for a new Thea, one that would no longer draw a line between its peoples. At least not one based on their tolerance for sunshine... And so, you have aligned yourself with these night rebels to maintain the 'Dusk', a state between absolute Darkness and the return of the light, and together, you will forge a new destiny for Mankind! \n\n Upon finding the last remaining hope, the seed of the Cosmic Tree, you bested the master trickster Zmey, and took the seed from his clutches! You then hid the seed in an enchanted box, to be kept safe and untouched for eternity. In the centuries to come, the transition will not be an easy one. Many creatures that rely on the sun's power for life will perished, yes, but more of them will simply change, evolve into something new. The elder ones, Elves, will take the brunt of the change and their kind will dwindle and wither away, until they became but a whisper. And yet, despite much loss, those who will choose to fight on, to adapt and accept the changes, those survivors shall thrive and became a new force in Thea! None of the peoples of Thea will remain unchanged, and so a new world will be born, but one that will become the master of the Darkness, and not its victim! \n\n Your village will continue to thrive and grow, it will likely meet with many trials and tribulations, but whatever becomes of it, You, have secured the future of Thea and of Mankind!"));
            // Index 118, `DES_GOD_MAIN_QUEST_WIN_C`.
            Rows.Add(new DES_ENRow("And so you have learnt, that the Cosmic Tree was destroyed by Man, and with it, burned the cosmic balance in Thea. As a result, the Darkness took its cold grip upon the world. \n\n Restoring the old ways was almost within your reach, but you have chosen a different path altogether! Upon discovering that it was Man who purposefully destroyed the Cosmic Tree, you began to understand the reasons. Magic, with all its might, was stifling any true progress and keeping Man one step behind the elder peoples, keeping Thea in stagnation. You chose to finish the job your ancestors began; you chose to destroy the seed of the Cosmic Tree once and for all, and thus rid Thea of magic for good! Upon finding Magic's last remaining hope, the seed of the Cosmic Tree, you bested the master trickster Zmey; you took the seed from his slithering clutches and then you burned it to a cinder! \n\n In the centuries to come, magic began to dwindle and many wonders of Thea withered away. The elder people, Elves and Dwarves, the night children, Orcs, Goblins and Trolls, they all weakened and perished into distant memory. But as the winds of magic subsided, so did the power of the many Demons that plagued Thea. Werewolves and Strigas, the dreaded Baba Yaga, the many Field Demons preying on children, all lost their bite and soon became naught but a fairy tale, a folk story told by the fireside to scare the young ones. Mankind changed and grew, progress and science took precedence, and in the distant future, cities of steel and glass will tower over the lands! \n\n Your village will continue to thrive and grow, it will likely meet with many trials and tribulations, but whatever becomes of it, You, have secured the future of Thea and of Mankind!"));
            // Index 119, `DES_GOD_QUEST_A`. It shares most of its wording with index 120 and
            // differs in the middle passage.
            Rows.Add(new DES_ENRow("You guided your people to solve the mystery of your own, divine fate, and discover how your Godly powers were assaulted! \n\n You found the culprits, the scholars from the Grand University of Cracovia, arrogant enough to challenge the Pantheon, and you learnt of their mad plan to strip away divine influence from Thea! Your worshippers were brave and worthy enough to face many challenges in your name, and prove themselves true Champions of the Pantheon! Your Champions chose to challenge tradition and reshape the face of the Pantheon! You will now claim your place as the only, the supreme Deity of the new Pantheon, and you will guide your Divine Family and your worshippers into a new era! In their mortal existence, your Champions will likely not bear witness to your full rebirth, but in time, the Pantheon will stand anew and you will take your rightful new place on the Throne! \n\n The fate of Thea may yet change. Humanity's path will take its twists and turns, but thanks to your brave Champions, you will have the power to help your people along the way, whatever road they choose!"));
            // Index 120, `DES_GOD_QUEST_B`.
            Rows.Add(new DES_ENRow("You guided your people to solve the mystery of your own, divine fate, and discover how your Godly powers were assaulted! \n\n You found the culprits, the scholars from the Grand University of Cracovia, arrogant enough to challenge the Pantheon, and you learnt of their mad plan to strip away divine influence from Thea! Your worshippers were brave and worthy enough to face many challenges in your name, and prove themselves true Champions of the Pantheon! Your Champions chose to honour tradition and restore the old balance for the Gods, ensuring stability and prosperity for the future. In their mortal existence, they will likely not bear witness to your full rebirth, but, in time, the Pantheon will stand anew and you will take your place among your Divine Family! \n\n The fate of Thea may yet change. Humanity's path will take its twists and turns, but thanks to your brave Champions, you will have the power to help your people along the way, whatever road they choose!"));
            // Index 121, `DES_GOD_QUEST_FAILED`.
            Rows.Add(new DES_ENRow("Your people's fate has been decided, often guided by your hand, but you yourself chose not to follow your divine duties. In time, the Pantheon becomes all but a memory, a distant tale of the old Gods that once were. Perhaps new Deities will take charge, or perhaps your people will do away with faith altogether, but for you, it was time to become part of the cosmos and leave the worries of Thea behind..."));
            // Index 122, `DES_VICTORY_NOT_ACHIEVED`.
            Rows.Add(new DES_ENRow("Victory not achieved"));
            // Index 123, `DES_LEARN_FROM_THE_PAST`.
            Rows.Add(new DES_ENRow("Learn from the past to shape a better future..."));
            // Index 124, `DES_GOD_FAILED_WITH_GOD_QUEST`.
            Rows.Add(new DES_ENRow("Despite your people allowing you to regain your Godly powers, they failed to restore order to Thea and banish the Darkness. Your powers depend on your worshippers, and so, as they slowly died out, so did your divine presence. In time, you became nothing more than a shadow, a whisper in the long night..."));
            // Index 125, `DES_VICTORY_POPULATION`. It is the single-paragraph twin of index 115.
            Rows.Add(new DES_ENRow("You have decided that whatever the history of the Pillars of the World and the story behind the so-called Cosmic Tree, Thea must be saved by the sweat and hammer of the common people, working hand in hand to strengthen their homes and banish their enemies! Your population has flourished, your village has grown in strength and size, and your enemies quake in their boots upon seeing your warriors march forwards! No Demon nor Dragon can threaten your homes now! It is unclear if the Darkness will ever truly lift from your land, but one thing is for sure: you have learnt to live with it, no, you have mastered it! Your village and its people will continue to grow and expand, and in time, you will find a way to keep the Darkness and its servants at bay for good. Your new civilisation will be based on military regime, continuous vigilance and constant battles against the forces of the enemy, but it will work. This new regime will strengthen your people and by doing so, it will save Thea from the Darkness!"));
            // Index 126, `DES_GOD_QUEST_NOT_ACHIEVED`, shown as "Failed". Index 127,
            // `DES_GOD_QUEST_FINISHED`, shows "Success".
            Rows.Add(new DES_ENRow("Failed"));
            Rows.Add(new DES_ENRow("Success"));
            // Index 128, `DES_VICTORY`; index 129, `DES_VICTORY_CONDITIONS_MET`, closes the
            // endings run.
            Rows.Add(new DES_ENRow("Victory!"));
            Rows.Add(new DES_ENRow("Victory conditions met"));
            // Index 130, `DES_WOOD`. Indices 130–177 are 48 material names. Each material's
            // description lies 127 places later: `DES_WOOD` at 130 pairs with `DES_WOOD_DES` at
            // 257, and `DES_COAL` at 177 pairs with `DES_COAL_DES` at 304.
            Rows.Add(new DES_ENRow("Wood"));
            Rows.Add(new DES_ENRow("Elven wood"));
            Rows.Add(new DES_ENRow("Dark wood"));
            Rows.Add(new DES_ENRow("Dryad wood"));
            Rows.Add(new DES_ENRow("Ancient wood"));
            // Index 135, `DES_IRON`; metals run 135–139.
            Rows.Add(new DES_ENRow("Iron"));
            Rows.Add(new DES_ENRow("Gold"));
            Rows.Add(new DES_ENRow("Steel"));
            Rows.Add(new DES_ENRow("Silver"));
            Rows.Add(new DES_ENRow("Mithrill"));
            // Index 140, `DES_SANDSTONE`; stones run 140–145.
            Rows.Add(new DES_ENRow("Sandstone"));
            Rows.Add(new DES_ENRow("Clay"));
            Rows.Add(new DES_ENRow("Quartz"));
            Rows.Add(new DES_ENRow("Granite"));
            Rows.Add(new DES_ENRow("Obsidian"));
            Rows.Add(new DES_ENRow("Moonstone"));
            // Index 146, `DES_AMBER`; gems run 146–150, and their descriptions sit at 273–277.
            Rows.Add(new DES_ENRow("Amber"));
            Rows.Add(new DES_ENRow("Malachite"));
            Rows.Add(new DES_ENRow("Topaz"));
            Rows.Add(new DES_ENRow("Ruby"));
            Rows.Add(new DES_ENRow("Diamond"));
            // Index 151, `DES_LEATHER`; leathers run 151–154 and bones 155–158.
            Rows.Add(new DES_ENRow("Leather"));
            Rows.Add(new DES_ENRow("Fur leather"));
            Rows.Add(new DES_ENRow("Scaled leather"));
            Rows.Add(new DES_ENRow("Dragon leather"));
            Rows.Add(new DES_ENRow("Bone"));
            Rows.Add(new DES_ENRow("Monster bone"));
            Rows.Add(new DES_ENRow("Enchanted bone"));
            Rows.Add(new DES_ENRow("Dragon bone"));
            // Index 159, `DES_MEAT`; food materials run 159–169.
            Rows.Add(new DES_ENRow("Meat"));
            Rows.Add(new DES_ENRow("Bird Meat"));
            Rows.Add(new DES_ENRow("Fish"));
            Rows.Add(new DES_ENRow("Grain"));
            Rows.Add(new DES_ENRow("Nuts"));
            Rows.Add(new DES_ENRow("Vegetable"));
            Rows.Add(new DES_ENRow("Fruit"));
            Rows.Add(new DES_ENRow("Exotic Fruit"));
            Rows.Add(new DES_ENRow("Mushroom"));
            Rows.Add(new DES_ENRow("Herbs"));
            Rows.Add(new DES_ENRow("Seaweed"));
            // Index 170, `DES_STRAW`; plant fibres run 170–176.
            Rows.Add(new DES_ENRow("Straw"));
            Rows.Add(new DES_ENRow("Cane"));
            Rows.Add(new DES_ENRow("Wicker"));
            Rows.Add(new DES_ENRow("Nimblewood"));
            Rows.Add(new DES_ENRow("String"));
            Rows.Add(new DES_ENRow("Vine"));
            Rows.Add(new DES_ENRow("Spidersilk"));
            // Index 177, `DES_COAL`, the last material name.
            Rows.Add(new DES_ENRow("Coal"));
            // Index 178, `DES_BLUNT_DAMAGE`. Indices 178–256 are skill and effect names.
            // Descriptions sit 127 places later only up to `DES_LEECH` (189 → 316). The
            // description run has an extra key, `DES_MEDIC_DES`, at 317 with no name in this run.
            // From `DES_POISON` onward the gap is therefore 128: 190 → 318, up to 256 → 384.
            Rows.Add(new DES_ENRow("Blunt Damage"));
            Rows.Add(new DES_ENRow("Piercing Damage"));
            // Index 180, `DES_ARMOUR`; its description is at 307.
            Rows.Add(new DES_ENRow("Armour"));
            Rows.Add(new DES_ENRow("Attractiveness"));
            Rows.Add(new DES_ENRow("Damage"));
            Rows.Add(new DES_ENRow("Shielding"));
            Rows.Add(new DES_ENRow("Dexterity"));
            // Index 185, `DES_HEALTH`; index 186, `DES_WOUND`, follows it.
            Rows.Add(new DES_ENRow("Health"));
            Rows.Add(new DES_ENRow("Wound"));
            Rows.Add(new DES_ENRow("Herbalism"));
            Rows.Add(new DES_ENRow("Intelligence"));
            // Index 189, `DES_LEECH`, the last name paired at +127, with its description at 316.
            Rows.Add(new DES_ENRow("Leech"));
            // Index 190, `DES_POISON`, the first name paired at +128, with its description at 318.
            Rows.Add(new DES_ENRow("Poison"));
            // Indices 191–193 are the poison stages and 194–196 the sickness stages, each ordered
            // plain, heavy, deadly.
            Rows.Add(new DES_ENRow("Poisoned"));
            Rows.Add(new DES_ENRow("Heavily Poisoned"));
            Rows.Add(new DES_ENRow("Deadly Poisoned"));
            Rows.Add(new DES_ENRow("Sick"));
            Rows.Add(new DES_ENRow("Heavily Sick"));
            Rows.Add(new DES_ENRow("Deadly Sick"));
            // Index 197, `DES_RANGED_DAMAGE`; its description is at 325.
            Rows.Add(new DES_ENRow("Ranged Damage"));
            Rows.Add(new DES_ENRow("Speech"));
            Rows.Add(new DES_ENRow("Stealth"));
            Rows.Add(new DES_ENRow("Strength"));
            Rows.Add(new DES_ENRow("Tactics"));
            Rows.Add(new DES_ENRow("Traps"));
            // Index 203, `DES_WILL`.
            Rows.Add(new DES_ENRow("Will"));
            // Index 204, `DES_GATHERING`; indices 205–209 follow with craft, folklore, magic,
            // animal kinship and perception.
            Rows.Add(new DES_ENRow("Gathering"));
            Rows.Add(new DES_ENRow("Craft"));
            Rows.Add(new DES_ENRow("Folklore"));
            Rows.Add(new DES_ENRow("Magic"));
            Rows.Add(new DES_ENRow("Animal Kinship"));
            Rows.Add(new DES_ENRow("Perception"));
            // Index 210, `DES_CURSE`; curse names run 210–214.
            Rows.Add(new DES_ENRow("Curse"));
            Rows.Add(new DES_ENRow("Cursed"));
            Rows.Add(new DES_ENRow("Curse of the Darkness"));
            Rows.Add(new DES_ENRow("Deforming Curse"));
            Rows.Add(new DES_ENRow("Weakening Curse"));
            // Index 215, `DES_BLESS_OF_STRENGTH`; blessing names run 215–222, with descriptions at
            // 343–350.
            Rows.Add(new DES_ENRow("Bless of Strength"));
            Rows.Add(new DES_ENRow("Bless of Health"));
            Rows.Add(new DES_ENRow("Bless of Dexterity"));
            Rows.Add(new DES_ENRow("Bless of Speech"));
            Rows.Add(new DES_ENRow("Bless of Magic"));
            Rows.Add(new DES_ENRow("Bless of Attractiveness"));
            Rows.Add(new DES_ENRow("Bless of Intelligence"));
            Rows.Add(new DES_ENRow("Bless of Will"));
            // Index 223, `DES_CHILD`; indices 224–228 hold ribbon, elderberry, shard, poppy seeds
            // and vision.
            Rows.Add(new DES_ENRow("Child"));
            Rows.Add(new DES_ENRow("Red Ribbon"));
            Rows.Add(new DES_ENRow("Elderberry"));
            Rows.Add(new DES_ENRow("Cosmic Tree Shard"));
            Rows.Add(new DES_ENRow("Poppy Seeds"));
            Rows.Add(new DES_ENRow("Vision"));
            // Index 229, `DES_ADD_FOOD`; produce effects run 229–232 and the attract effects
            // 233–240.
            Rows.Add(new DES_ENRow("Add Food"));
            Rows.Add(new DES_ENRow("Add Vegetable"));
            Rows.Add(new DES_ENRow("Add Random Resource"));
            Rows.Add(new DES_ENRow("Add Healing"));
            // Index 233, `DES_ATTRACT_CHILDREN`; its description is at 361.
            Rows.Add(new DES_ENRow("Attract Children"));
            Rows.Add(new DES_ENRow("Attract Elven"));
            Rows.Add(new DES_ENRow("Attract Goblin"));
            Rows.Add(new DES_ENRow("Attract Dwarf"));
            Rows.Add(new DES_ENRow("Attract Orc"));
            Rows.Add(new DES_ENRow("Attract Beast"));
            Rows.Add(new DES_ENRow("Attract Demon"));
            Rows.Add(new DES_ENRow("Attract Human"));
            // Index 241, `DES_SHIELDING_BONUS`; bonus names run 241–244.
            Rows.Add(new DES_ENRow("Shielding Bonus"));
            Rows.Add(new DES_ENRow("Magic Bonus"));
            Rows.Add(new DES_ENRow("Damage Bonus"));
            Rows.Add(new DES_ENRow("Crafting Bonus"));
            // Index 245, `DES_FAST_REACTION`. Indices 245–256 are twelve challenge abilities in
            // three groups of four: 245–248, 249–252 and 253–256. Within each group, the
            // descriptions name the same challenge pairs in the same order: physical and sickness,
            // sneak and hunt, social and tactical, intellect and hex.
            Rows.Add(new DES_ENRow("Fast Reaction"));
            Rows.Add(new DES_ENRow("Light Steps"));
            Rows.Add(new DES_ENRow("Clear Mind"));
            Rows.Add(new DES_ENRow("Concentration"));
            // Index 249, `DES_ADRENALINE_BOOST`, the start of the second group of four.
            Rows.Add(new DES_ENRow("Adrenaline Boost"));
            Rows.Add(new DES_ENRow("Backstab"));
            Rows.Add(new DES_ENRow("Feint"));
            Rows.Add(new DES_ENRow("Divination"));
            // Index 253, `DES_STURDINESS`, the start of the third group.
            Rows.Add(new DES_ENRow("Sturdiness"));
            Rows.Add(new DES_ENRow("Distraction"));
            Rows.Add(new DES_ENRow("Find Weakness"));
            // Index 256, `DES_SIXTH_SENSE`, the last skill name; its description is at 384.
            Rows.Add(new DES_ENRow("Sixth Sense"));
            // Index 257, `DES_WOOD_DES`. Indices 257–384 are descriptions: materials at 257–304,
            // then skills and effects at 305–384.
            Rows.Add(new DES_ENRow("Regular wood. With a bit of effort it can be crafted into something useful. Or burned as fuel."));
            Rows.Add(new DES_ENRow("Elven wood is quite rare, often overlooked by gatherers. More durable than common wood."));
            Rows.Add(new DES_ENRow("Almost black in colour with prickly texture, Dark wood should be handled carefully. Slightly poisonous."));
            Rows.Add(new DES_ENRow("Black wood that releases golden resin when cut. Very rare but items crafted from it are very high quality."));
            Rows.Add(new DES_ENRow("Extremely rare, only grows in the oldest woods of Thea. Valued for its poisonous qualities and durability."));
            // Index 262, `DES_IRON_DES`, which is 135 + 127.
            Rows.Add(new DES_ENRow("Most common of all metals, often used for making weapons and armour."));
            Rows.Add(new DES_ENRow("Used mostly for trade and decoration, gold is favoured by dragons and dwarves alike. In skilled hands gold can make an excellent weapon or armour."));
            Rows.Add(new DES_ENRow("Very durable material but difficult to obtain. Nowadays, steel is usually recovered from items made before the cataclysm."));
            Rows.Add(new DES_ENRow("A soft, white, lustrous metal. Legends say it is very effective against unnatural creatures."));
            Rows.Add(new DES_ENRow("Extremely rare, difficult to mine and process. Anything created from it will last almost forever."));
            Rows.Add(new DES_ENRow("Yellowish rock, composed mainly of sand-sized minerals or rock grains. Suitable as a construction material."));
            Rows.Add(new DES_ENRow("Clay is a very good building material. Plastic when wet and easy to form, it becomes hard and brittle upon drying or firing."));
            Rows.Add(new DES_ENRow("Abundant mineral, very hard. Once used for decorative carvings, now valued for durability. Comes in many colours."));
            Rows.Add(new DES_ENRow("Granite is found in the form of massive rocks, heavy and tough. Mainly used for construction but also good for weapons."));
            Rows.Add(new DES_ENRow("Obsidian is a volcanic glass, created when hot lava is rapidly cooled. Crafting from it is difficult and time consuming but obsidian weapons are very sharp."));
            Rows.Add(new DES_ENRow("Moonstones are precious stone, with a perfectly smooth and round surface, thus their connection the round face of the moon, but also their mystical powers."));
            // Index 273, `DES_AMBER_DES`. Indices 273–277 all end with the same two sentences
            // about gem bonuses and vary only in their opening.
            Rows.Add(new DES_ENRow("Pretty fossilized tree resin. Gems give a random skill bonus upon crafting weapons and armour. The rarity of the gem improves the strength of the bonus."));
            Rows.Add(new DES_ENRow("Green gemstone. Gems give a random skill bonus upon crafting weapons and armour. The rarity of the gem improves the strength of the bonus."));
            Rows.Add(new DES_ENRow("Shiny, glass stone. Gems give a random skill bonus upon crafting weapons and armour. The rarity of the gem improves the strength of the bonus."));
            Rows.Add(new DES_ENRow("Known as bloodstones. Gems give a random skill bonus upon crafting weapons and armour. The rarity of the gem improves the strength of the bonus."));
            Rows.Add(new DES_ENRow("The most precious of gemstones. Gems give a random skill bonus upon crafting weapons and armour. The rarity of the gem improves the strength of the bonus."));
            // Index 278, `DES_LEATHER_DES`.
            Rows.Add(new DES_ENRow("Leather is a durable and flexible material created by the tanning of animal rawhide. Often made into armour and clothing."));
            Rows.Add(new DES_ENRow("Fur leather is thicker than normal leather and so provides better protection."));
            Rows.Add(new DES_ENRow("Leather made of a reptilian's rawhide, harder and sturdier. Excellent material for light and medium armours."));
            Rows.Add(new DES_ENRow("Hardly seen and even harder to acquire. No dragon will part with it without a fight, but it is one of the best materials there is."));
            Rows.Add(new DES_ENRow("Bones - remains of living creatures - can be found scattered around Thea. As off-putting as it may seem, bones can be crafted into many useful items or even constructions."));
            Rows.Add(new DES_ENRow("Monster bones are bones of unnatural creatures. They seem to increase endurance of anyone wearing equipment made of it."));
            Rows.Add(new DES_ENRow("Someone has spent a good amount of time and energy to imbue regular bones with magic. Enchanted bones are more durable and acquired a mysterious green glow."));
            Rows.Add(new DES_ENRow("Dragon bone is a unique type of bone, carrying some of the dragon's abilities. Only the best craftsmen are capable of turning these bones into exceptional equipment items."));
            // Index 286, `DES_MEAT_DES`.
            Rows.Add(new DES_ENRow("A juicy chunk of meat."));
            Rows.Add(new DES_ENRow("A juicy chunk of poultry."));
            Rows.Add(new DES_ENRow("Doesn't smell too good, but is very nutritious."));
            Rows.Add(new DES_ENRow("The main ingredient in many foods."));
            Rows.Add(new DES_ENRow("Walnuts are both healthy and surprisingly filling."));
            Rows.Add(new DES_ENRow("Vegetables are the basis of healthy diet. All mums agree: eat your greens!"));
            // Index 292, `DES_FRUIT_DES`. Index 293, `DES_EXOTIC_FRUIT_DES`, holds the same text
            // in a separate literal.
            Rows.Add(new DES_ENRow("Fruits are a tasty addition to any diet. Finding edible varieties is not that easy though, many fruit trees died because of the Darkness."));
            Rows.Add(new DES_ENRow("Fruits are a tasty addition to any diet. Finding edible varieties is not that easy though, many fruit trees died because of the Darkness."));
            Rows.Add(new DES_ENRow("Wild mushrooms are very tasty, but watch out which ones you pick!"));
            // Index 295, `DES_HERBS_DES`.
            Rows.Add(new DES_ENRow("Herbs can be used both for medicine and for cooking. Remember, Herbs will help fighting Plagues!"));
            Rows.Add(new DES_ENRow("Seaweed is a water plant, often used in the cuisine of the Easterlands."));
            Rows.Add(new DES_ENRow("These stalks of plants, when dried, are commonly used for building and crafting basic items."));
            Rows.Add(new DES_ENRow("Woody stalks gathered from tall grasses. More durable than straw, but less flexible."));
            Rows.Add(new DES_ENRow("This plant fibre is a great material for crafting light and sturdy items."));
            Rows.Add(new DES_ENRow("Superior in strength and resilience, but very hard to come by in Thea."));
            Rows.Add(new DES_ENRow("Fibres produced from plants, used for making clothes or bowstrings."));
            Rows.Add(new DES_ENRow("Long and strong plant fibres, mostly found growing on tall trees."));
            Rows.Add(new DES_ENRow("Spidersilk is delicate and silky to the touch yet it's one of the strongest materials."));
            // Index 304, `DES_COAL_DES`, the last material description.
            Rows.Add(new DES_ENRow("Coal is not the best building material, however, it burns surprisingly well for a rock."));
            // Index 305, `DES_BLUNT_DAMAGE_DES`, paired with `DES_BLUNT_DAMAGE` at 178.
            Rows.Add(new DES_ENRow("All damage remaining after killing an opponent is then dealt to the second opponent."));
            // Index 306, `DES_PIERCING_DAMAGE_DES`.
            Rows.Add(new DES_ENRow("Card dealing Piercing Damage is placed in front of the last card and deals half of its Piercing Damage (without additional effects) to it, but only when the last card is an opponent's card."));
            // Index 307, `DES_ARMOUR_DES`. Capitalised words such as FIGHT and HEALTH are plain
            // text; no formatting is applied to them here.
            Rows.Add(new DES_ENRow("Armour is the primary defence skill for FIGHT challenges. It is a combination of HEALTH and equipment bonuses."));
            Rows.Add(new DES_ENRow("Attractiveness is used in many events and for First Action and Counter Offence in SOCIAL challenges."));
            Rows.Add(new DES_ENRow("Damage is the power of attack during FIGHT challenges."));
            // Index 310, `DES_SHIELDING_DES`. Its first sentence matches index 369, apart from the
            // closing words.
            Rows.Add(new DES_ENRow("Shielding is an ability which relies mostly on the equipment to protect the wearer (or other characters) during FIGHT challenges."));
            Rows.Add(new DES_ENRow("Dexterity is not only how nimble you are, but also increases your STEALTH. Dex and Stealth are used in a variety of challenges, HUNTING, SNEAK and even FIGHT."));
            Rows.Add(new DES_ENRow("Health shows how much damage you can take before dying, it also increases your armour during combat."));
            Rows.Add(new DES_ENRow("Wounds show how much damage you have taken and lowers your health."));
            Rows.Add(new DES_ENRow("Herbalism is the ability to collect and use herbs. It is used in SICKNESS challenges."));
            Rows.Add(new DES_ENRow("Intelligence is the primary skill for INTELLECT challenges, but it is also used in many others and can help you overcome many obstacles."));
            // Index 316, `DES_LEECH_DES`, the last description that sits 127 after its name.
            Rows.Add(new DES_ENRow("The ability to Leech life from your victims allows you to regain HEALTH equal to the Leech Level."));
            // Index 317, `DES_MEDIC_DES`. It has no matching name in the skill run; the key
            // `DES_MEDIC` is at 958 in the creature run. This extra entry is what moves every
            // later skill description one index further from its name.
            Rows.Add(new DES_ENRow("A Medic skill is invaluable in fighting SICKNESS challenges and it lowers chances of dying from WOUNDS for the group they're in."));
            // Index 318, `DES_POISON_DES`, paired with `DES_POISON` at 190.
            Rows.Add(new DES_ENRow("If you attack a wounded creature in combat, POISON DAMAGE is doubled."));
            // Index 319, `DES_POISONED_DES`. Index 320, `DES_HEAVILY_POISONED_DES`, repeats this
            // text word for word, and index 321 adds one sentence.
            Rows.Add(new DES_ENRow("Poison gives WOUNDS every turn and remains on you until you find a way to heal it."));
            Rows.Add(new DES_ENRow("Poison gives WOUNDS every turn and remains on you until you find a way to heal it."));
            Rows.Add(new DES_ENRow("Poison gives WOUNDS every turn and remains on you until you find a way to heal it. Heavy poison is likely to kill you fast!"));
            // Index 322, `DES_SICK_DES`; indices 322–324 each end with the same sentence about
            // sickness wearing off.
            Rows.Add(new DES_ENRow("Sickness is a common foe in Thea, it probably won't kill you on its own, but can be bothersome and lead to complications. If it doesn't kill you, Sickness will eventually wear off."));
            Rows.Add(new DES_ENRow("A heavy sickness, leaves you weakened and can kill if left untreated. If it doesn't kill you, Sickness will eventually wear off."));
            Rows.Add(new DES_ENRow("Deadly sickness that will likely kill you if untreated! If it doesn't kill you, Sickness will eventually wear off."));
            // Index 325, `DES_RANGED_DAMAGE_DES`.
            Rows.Add(new DES_ENRow("Ranged damage gives TACTICAL abilities during FIGHT and HUNTING challenges."));
            Rows.Add(new DES_ENRow("Speech shows how eloquent your people are. It is used in SOCIAL challenges and can help you get out of many tight spots using diplomacy."));
            Rows.Add(new DES_ENRow("Stealth is your ability to move quietly, unseen by your foes, it is boosted by DEXTERITY and used in many challenges, but primarily SNEAK."));
            Rows.Add(new DES_ENRow("Strength determines your damage, your lift, as well as your general physical prowess. Used in many challenges, including FIGHT and PHYSICAL."));
            Rows.Add(new DES_ENRow("Tactics are used in many challenges to give tactical moves."));
            Rows.Add(new DES_ENRow("The ability to lay Traps is very useful, the skill is used primarily in HUNTING, TACTICAL and FIGHT challenges."));
            // Index 331, `DES_WILL_DES`.
            Rows.Add(new DES_ENRow("Will is the primary defence skill for many challenges, including SOCIAL and HEX."));
            Rows.Add(new DES_ENRow("Gathering determines your ability to gather materials and the speed at which you do it. Also used in HUNT Challenges."));
            Rows.Add(new DES_ENRow("The ability to create objects and build. Craft can be increased by certain TOOLS."));
            Rows.Add(new DES_ENRow("Folklore represents both wisdom, knowledge and even basic folk rituals. Used in INTELLECT and HEX challenge"));
            Rows.Add(new DES_ENRow("Magic is a rare and sought after skill. It is used in HEX challenges, but can also help you resolve many situations in unexpected ways."));
            Rows.Add(new DES_ENRow("Understanding the animal world can be useful in many situations. Used in HUNTING challenge."));
            Rows.Add(new DES_ENRow("Perception is your ability to spot things, to assess danger and scout ahead. Used in as a Tactic in many challenges, including, HUNTING or INTELLECT."));
            // Index 338, `DES_CURSE_DES`.
            Rows.Add(new DES_ENRow("Knowledge about curses. Used in HEX challenge."));
            // Index 339, `DES_CURSED_DES`. The figures in parentheses here and in the next three
            // rows are display text only.
            Rows.Add(new DES_ENRow("You have been Cursed and you receive a grave WOUND (5) that will not heal until the dark magic is removed."));
            Rows.Add(new DES_ENRow("A Curse of Darkness takes away some of your WILL (-5) and remains until the hex is broken!"));
            Rows.Add(new DES_ENRow("A Curse of Deformity takes away some of your ATTRACTIVENESS (-5) and remains until the hex is broken! "));
            Rows.Add(new DES_ENRow("A Curse of Weakening takes away some of your STRENGTH (-1) and remains until the hex is broken!"));
            // Index 343, `DES_BLESS_OF_STRENGTH_DES`; blessing descriptions run 343–350.
            Rows.Add(new DES_ENRow("A Blessing of Strength adds 5 STRENGTH for a set number of turns."));
            Rows.Add(new DES_ENRow("A Blessing of Health adds 8 HEALTH for a set number of turns."));
            Rows.Add(new DES_ENRow("A Blessing of Dexterity adds 5 DEXTERITY for a set number of turns."));
            Rows.Add(new DES_ENRow("A Blessing of Speech adds 5 SPEECH for a set number of turns."));
            Rows.Add(new DES_ENRow("A Blessing of Magic adds 3 MAGIC for a set number of turns."));
            Rows.Add(new DES_ENRow("A Blessing of Attractiveness adds 5 ATTRACTIVENESS for a set number of turns."));
            Rows.Add(new DES_ENRow("A Blessing of Intelligence adds 5 INTELLIGENCE for a set number of turns."));
            Rows.Add(new DES_ENRow("A Blessing of Will adds 5 WILL for a set number of turns."));
            // Index 351, `DES_CHILD_DES`.
            Rows.Add(new DES_ENRow("Not too helpful right now but one day it will grow up."));
            Rows.Add(new DES_ENRow("For some mystical reason, red ribbons are the bane of many demons."));
            Rows.Add(new DES_ENRow("Elderberries are used in may folk rituals to ward off evil spirits, or boost magical powers."));
            Rows.Add(new DES_ENRow("Pieces of the silver coloured Cosmic Tree"));
            Rows.Add(new DES_ENRow("Poppy seeds are commonly used in rituals and magic spells."));
            Rows.Add(new DES_ENRow("Increases the range of visibility from the Village."));
            // Index 357, `DES_ADD_FOOD_DES`; produce descriptions run 357–360.
            Rows.Add(new DES_ENRow("Produces food each turn."));
            Rows.Add(new DES_ENRow("Produces vegetables each turn."));
            Rows.Add(new DES_ENRow("Grants one random resource each turn."));
            Rows.Add(new DES_ENRow("Increases the efficiency of Healing when Food and Burning materials are stocked in the Village."));
            // Index 361, `DES_ATTRACT_CHILDREN_DES`; attract descriptions run 361–368.
            Rows.Add(new DES_ENRow("A chance for a Child to arrive in your Village each turn!"));
            Rows.Add(new DES_ENRow("A chance for an Elf to join your Village each turn!"));
            Rows.Add(new DES_ENRow("A chance chance for a Goblin to join your Village each turn!"));
            Rows.Add(new DES_ENRow("A chance for a Dwarf to join your Village each turn!"));
            Rows.Add(new DES_ENRow("A chance for an Orc to join your Village each turn!"));
            Rows.Add(new DES_ENRow("A chance for an animal to join your Village each turn!"));
            Rows.Add(new DES_ENRow("A chance for a Demon to join your Village each turn!"));
            Rows.Add(new DES_ENRow("A chance for Human to join your Village each turn!"));
            // Index 369, `DES_SHIELDING_BONUS_DES`.
            Rows.Add(new DES_ENRow("Shielding is an ability which relies mostly on the equipment to protect the wearer (or other characters) during fight."));
            Rows.Add(new DES_ENRow("Gives a Magic bonus to people inside the Village."));
            Rows.Add(new DES_ENRow("Gives a Damage bonus to people inside the Village."));
            Rows.Add(new DES_ENRow("Gives a Craft bonus to people inside the Village."));
            // Index 373, `DES_FAST_REACTION_DES`; ability descriptions run 373–384.
            Rows.Add(new DES_ENRow("In PHYSICAL and SICKNESS Challenge. Card dealing Fast Reaction damage is placed in front of the last card if it was an enemy card, it will also deal half of its Fast Reaction damage."));
            Rows.Add(new DES_ENRow("In SNEAK and HUNT Challenge. Card dealing Light Steps damage is placed in front of the last card if it was an enemy card, it will also deal half of its Light Steps damage."));
            Rows.Add(new DES_ENRow("In SOCIAL and TACTICAL Challenge. Card dealing Clear Mind damage is placed in front of the last card if it was an enemy card, it will also deal half of its Clear Mind damage."));
            Rows.Add(new DES_ENRow("In INTELLECT and HEX Challenge. Card dealing Concentration damage is placed in front of the last card if it was an enemy card, it will also deal half of its Concentration damage."));
            // Index 377, `DES_ADRENALINE_BOOST_DES`.
            Rows.Add(new DES_ENRow("In PHYSICAL and SICKNESS Challenge. Double Adrenaline Boost damage to damaged characters."));
            Rows.Add(new DES_ENRow("In SNEAK and HUNT Challenge. Double Backstab damage to damaged characters."));
            Rows.Add(new DES_ENRow("In SOCIAL and TACTICAL Challenge. Double Feint damage to damaged characters."));
            Rows.Add(new DES_ENRow("In INTELLECT and HEX Challenge. Double Divination damage to already damaged characters."));
            // Index 381, `DES_STURDINESS_DES`.
            Rows.Add(new DES_ENRow("In PHYSICAL and SICKNESS Challenge. Damages the enemy and heals you for Sturdiness amount."));
            Rows.Add(new DES_ENRow("In SNEAK and HUNT Challenge. Damages the enemy and heals you for Distraction amount."));
            Rows.Add(new DES_ENRow("In SOCIAL and TACTICAL Challenge. Damages the enemy and heals you for Find Weakness amount."));
            // Index 384, `DES_SIXTH_SENSE_DES`, the last skill description.
            Rows.Add(new DES_ENRow("In INTELLECT and HEX Challenge. Damages the enemy and heals you for Sixth Sense amount."));
            // Index 385, `DES_1H_SWORDS`. Indices 385–415 are 31 category names, with descriptions
            // 31 places later: 385 → 416, 415 → 446.
            Rows.Add(new DES_ENRow("1-Handed Swords"));
            Rows.Add(new DES_ENRow("2-Handed Swords"));
            Rows.Add(new DES_ENRow("1-Handed Axes"));
            Rows.Add(new DES_ENRow("2-Handed Axes"));
            // Index 389, `DES_BOWS`.
            Rows.Add(new DES_ENRow("Bows"));
            Rows.Add(new DES_ENRow("Crossbows"));
            Rows.Add(new DES_ENRow("War Hammers"));
            Rows.Add(new DES_ENRow("Pikes"));
            Rows.Add(new DES_ENRow("Clubs"));
            Rows.Add(new DES_ENRow("Staves"));
            Rows.Add(new DES_ENRow("Shields"));
            // Index 396, `DES_LIGHT_ARMOURS`; armour categories run 396–398, then clothes at 399.
            Rows.Add(new DES_ENRow("Light armours"));
            Rows.Add(new DES_ENRow("Medium armours"));
            Rows.Add(new DES_ENRow("Heavy armours"));
            Rows.Add(new DES_ENRow("Clothes"));
            // Index 400, `DES_COOKED_MEALS`; meal categories run 400–402.
            Rows.Add(new DES_ENRow("Cooked Meals"));
            Rows.Add(new DES_ENRow("Roasted Meals"));
            Rows.Add(new DES_ENRow("Baked Meals"));
            // Index 403, `DES_PALISADE`; building categories run 403–411.
            Rows.Add(new DES_ENRow("Palisade"));
            Rows.Add(new DES_ENRow("Smithy"));
            Rows.Add(new DES_ENRow("Totem"));
            Rows.Add(new DES_ENRow("Watchtower"));
            Rows.Add(new DES_ENRow("Pasture"));
            Rows.Add(new DES_ENRow("Well"));
            Rows.Add(new DES_ENRow("Barracks"));
            Rows.Add(new DES_ENRow("Herbalists hut"));
            Rows.Add(new DES_ENRow("Cabbage Field"));
            // Index 412, `DES_CRAFT_TOOLS`; indices 412–415 are tools, jewellery and artifacts.
            Rows.Add(new DES_ENRow("Craft Tools"));
            Rows.Add(new DES_ENRow("Gathering Tools"));
            Rows.Add(new DES_ENRow("Jewellery"));
            // Index 415, `DES_ARTIFACTS`, the last category name.
            Rows.Add(new DES_ENRow("Artifacts"));
            // Index 416, `DES_1H_SWORDS_DES`; category descriptions run 416–446.
            Rows.Add(new DES_ENRow("Short and long swords, held in one hand. Lighter but allow for a shield held in the other hand."));
            Rows.Add(new DES_ENRow("Two handed swords, heavier and more deadly. Warrior class can wield them in one hand."));
            Rows.Add(new DES_ENRow("Light one-handed axes for chopping off smaller bits."));
            Rows.Add(new DES_ENRow("Heavy two-handed axes for barbarians and berserkers. Great damage, no protection."));
            Rows.Add(new DES_ENRow("Bows serve as good support weapons for those who stand further away in combat."));
            Rows.Add(new DES_ENRow("Crossbows are easy to operate with good ranged damage, but more complicated to craft than bows."));
            Rows.Add(new DES_ENRow("Hammers used to be simple tools but with time got bigger, heavier and adapted for fighting."));
            Rows.Add(new DES_ENRow("Long pointy sticks, excellent for making holes."));
            Rows.Add(new DES_ENRow("The simplest blunt weapon wielded in one hand."));
            Rows.Add(new DES_ENRow("Staves are light and simple to make, which makes them a popular choice for many."));
            Rows.Add(new DES_ENRow("Shields allow you to cover yourself or your friend from enemy hits."));
            Rows.Add(new DES_ENRow("Ideal for any weaker characters that don't want to carry too heavy equipment."));
            Rows.Add(new DES_ENRow("A middle ground between light and heavy armours. Decent protection with manageable weight."));
            Rows.Add(new DES_ENRow("Heavy armours require a lot of strength to wear, but offer excellent protection."));
            Rows.Add(new DES_ENRow("Clothes don't offer much protection from weapons but no one wants to run around naked"));
            Rows.Add(new DES_ENRow("Often the simplest way to make some edible food, cooked meals can provide better sustenance than raw products. Cooked meals are lighter as well."));
            Rows.Add(new DES_ENRow("Roasted food tastes way better than raw and it is more practical for travelling. Roasted meals are lighter as well."));
            Rows.Add(new DES_ENRow("Baked goods are yummy and they are lighter than carrying raw ingredients."));
            // Index 434, `DES_PALISADE_DES`.
            Rows.Add(new DES_ENRow("When built around your settlement, a palisade will increase defenders' defence rating in case of an attack."));
            // Index 435, `DES_SMITHY_DES`. The skill-point figures for children are display text
            // only.
            Rows.Add(new DES_ENRow("A proper place for crafting items and equipment. Increases the Crafting skill and unlocks the chance to craft good quality items. Children growing up to be Craftsmen receive 5 more Skill Points."));
            Rows.Add(new DES_ENRow("A place of worship and power. Increases the Magic skill. Children growing up can choose the Witch class."));
            // Index 437, `DES_WATCHTOWER_DES`. "Does not stack" is descriptive wording; no rule is
            // enforced here.
            Rows.Add(new DES_ENRow("Observation point, allows you to see at further distances. Increases visibility around your village. Does not stack with other watchtowers."));
            Rows.Add(new DES_ENRow("Rearing your own animals means your people will not need to hunt so often. Grants Meat each turn."));
            // Index 439, `DES_WELL_DES`.
            Rows.Add(new DES_ENRow("The Well provides various resources, said to come from the depths of Thea. Grants random resources each turn. Does not stack with other wells."));
            Rows.Add(new DES_ENRow("Barracks can provide comfort and order to your fighters. Increases Damage skill. Children growing up to be Warriors receive 10 more Skill Points."));
            Rows.Add(new DES_ENRow("A place where all the sick and wounded can receive help. Increases Health regeneration and produces Herbs each turn. Children growing up can choose the Medic class."));
            Rows.Add(new DES_ENRow("From time to time, far from the expected vegetable, a baby is found among cabbages!"));
            Rows.Add(new DES_ENRow("A set of tools to make any crafting job easier."));
            Rows.Add(new DES_ENRow("A set of tools to make any gathering job easier."));
            Rows.Add(new DES_ENRow("A pretty ornament that can also add various bonuses to its wearer."));
            // Index 446, `DES_ARTIFACTS_DES`.
            Rows.Add(new DES_ENRow("Important objects of power, they grant various bonuses to those who carry them."));
            // Index 447, `DES_SHORT_SWORD`. Indices 447–690 are 244 item names, with each
            // description 244 places later: 447 → 691. The names come in category order: swords
            // 447–482, axes 483–508, bows and crossbows 509–530, hammers 531–544, pikes 545–556,
            // clubs 557–570, staves 571–582, shields 583–595, armours 596–621, clothes 622–628,
            // meals 629–652, jewellery 653–671, artifacts 672–690.
            Rows.Add(new DES_ENRow("Short Sword"));
            Rows.Add(new DES_ENRow("Svarog's Needle"));
            Rows.Add(new DES_ENRow("Sword"));
            Rows.Add(new DES_ENRow("Monster Hunter"));
            Rows.Add(new DES_ENRow("Mithrilldus"));
            Rows.Add(new DES_ENRow("Training Sword"));
            Rows.Add(new DES_ENRow("Dragonfly Song"));
            Rows.Add(new DES_ENRow("Black Sword"));
            Rows.Add(new DES_ENRow("Living Sword"));
            Rows.Add(new DES_ENRow("Primal Ward"));
            Rows.Add(new DES_ENRow("Amethyst Sword"));
            Rows.Add(new DES_ENRow("Grave Digger"));
            Rows.Add(new DES_ENRow("Wrath of Mokosh"));
            Rows.Add(new DES_ENRow("Perfectus"));
            Rows.Add(new DES_ENRow("Ivory Short Sword"));
            Rows.Add(new DES_ENRow("Monster Slayer"));
            Rows.Add(new DES_ENRow("Kostey's Stabber"));
            Rows.Add(new DES_ENRow("Dragon Slayer"));
            Rows.Add(new DES_ENRow("Blunt Great Sword"));
            Rows.Add(new DES_ENRow("Svarr's Grace"));
            Rows.Add(new DES_ENRow("Great Sword"));
            Rows.Add(new DES_ENRow("Moonlight Sting"));
            Rows.Add(new DES_ENRow("Great Mithrilldus"));
            Rows.Add(new DES_ENRow("Big Training Sword"));
            Rows.Add(new DES_ENRow("Willow's Tear"));
            Rows.Add(new DES_ENRow("Sword of Darkness"));
            Rows.Add(new DES_ENRow("Leshy's Wrath"));
            Rows.Add(new DES_ENRow("Bugay's Revenge"));
            Rows.Add(new DES_ENRow("Armoured Arm"));
            Rows.Add(new DES_ENRow("Grave Long Sword"));
            Rows.Add(new DES_ENRow("Big Black Sword"));
            Rows.Add(new DES_ENRow("Zorya's Blade"));
            Rows.Add(new DES_ENRow("Wrath of the Dead"));
            Rows.Add(new DES_ENRow("The Beast Slasher"));
            Rows.Add(new DES_ENRow("The Blessed Bonepicker"));
            Rows.Add(new DES_ENRow("Claw of Veles"));
            // Index 483, `DES_HATCHET`, the first axe; its description is at 727.
            Rows.Add(new DES_ENRow("Hatchet"));
            Rows.Add(new DES_ENRow("Ornamental Axe"));
            Rows.Add(new DES_ENRow("Axe"));
            Rows.Add(new DES_ENRow("Wolf Bane"));
            Rows.Add(new DES_ENRow("Sky Ripper"));
            Rows.Add(new DES_ENRow("Citrine Axe"));
            Rows.Add(new DES_ENRow("Rock Breaker"));
            Rows.Add(new DES_ENRow("Black Hatchet"));
            Rows.Add(new DES_ENRow("Crystal Cutter"));
            Rows.Add(new DES_ENRow("Sharp Hip"));
            Rows.Add(new DES_ENRow("Monster Menace"));
            Rows.Add(new DES_ENRow("Demon Hunter"));
            Rows.Add(new DES_ENRow("Dragon Chopper"));
            Rows.Add(new DES_ENRow("Heavy Hatchet"));
            Rows.Add(new DES_ENRow("Mihrimare"));
            Rows.Add(new DES_ENRow("War Axe"));
            Rows.Add(new DES_ENRow("The Axe of Horos"));
            Rows.Add(new DES_ENRow("Mountain Cutter"));
            Rows.Add(new DES_ENRow("Sharp Stone Leg"));
            Rows.Add(new DES_ENRow("Gargoyle Wing"));
            Rows.Add(new DES_ENRow("Light Eater"));
            Rows.Add(new DES_ENRow("Soul Catcher"));
            Rows.Add(new DES_ENRow("Bone Crusher"));
            Rows.Add(new DES_ENRow("Heavy Monster Chopper"));
            Rows.Add(new DES_ENRow("Eternal Destroyer"));
            Rows.Add(new DES_ENRow("Dragon's Bane"));
            // Index 509, `DES_CRUDE_BOW`, the first bow; its description is at 753.
            Rows.Add(new DES_ENRow("Crude Bow"));
            Rows.Add(new DES_ENRow("Short Bow"));
            Rows.Add(new DES_ENRow("Hunter's Bow"));
            Rows.Add(new DES_ENRow("Wooden Bow"));
            Rows.Add(new DES_ENRow("Hole Singer"));
            Rows.Add(new DES_ENRow("Bramblewood Bow"));
            Rows.Add(new DES_ENRow("Song of the Forest"));
            Rows.Add(new DES_ENRow("Whispering Bow"));
            // Index 517, `DES_LIGHT_CROSSBOW`; crossbows follow the bows within the same run.
            Rows.Add(new DES_ENRow("Light Crossbow"));
            Rows.Add(new DES_ENRow("Rapid Dancer"));
            Rows.Add(new DES_ENRow("Dart of Darkness"));
            Rows.Add(new DES_ENRow("Rusalka's Nail"));
            Rows.Add(new DES_ENRow("Whispering Crossbow"));
            Rows.Add(new DES_ENRow("Battle Slingshot"));
            Rows.Add(new DES_ENRow("Sun Shooter"));
            Rows.Add(new DES_ENRow("Crossbow"));
            Rows.Add(new DES_ENRow("Moonsting"));
            Rows.Add(new DES_ENRow("Perun's Arrowbearer"));
            Rows.Add(new DES_ENRow("Ritual Crossbow"));
            Rows.Add(new DES_ENRow("Tooth Shot"));
            Rows.Add(new DES_ENRow("Heart Seeker"));
            Rows.Add(new DES_ENRow("Dragon Shooter"));
            // Index 531, `DES_BIG_HAMMER`, the first hammer; its description is at 775.
            Rows.Add(new DES_ENRow("Big Hammer"));
            Rows.Add(new DES_ENRow("King's Warhammer"));
            Rows.Add(new DES_ENRow("Warhammer"));
            Rows.Add(new DES_ENRow("Striga Slasher"));
            Rows.Add(new DES_ENRow("Falling Comet"));
            Rows.Add(new DES_ENRow("Doctor's Medicus"));
            Rows.Add(new DES_ENRow("Silveroak Hammer"));
            Rows.Add(new DES_ENRow("Thorny Warhammer"));
            Rows.Add(new DES_ENRow("Living Warhammer"));
            Rows.Add(new DES_ENRow("Spirit Hammer"));
            Rows.Add(new DES_ENRow("Stone Warhammer"));
            Rows.Add(new DES_ENRow("Rock Crusher"));
            Rows.Add(new DES_ENRow("Giant's Toy"));
            Rows.Add(new DES_ENRow("Shiny Skullcrusher"));
            // Index 545, `DES_BOAR_SPEAR`, the first pike; its description is at 789.
            Rows.Add(new DES_ENRow("Boar Spear"));
            Rows.Add(new DES_ENRow("Wild Branch"));
            Rows.Add(new DES_ENRow("Thorn"));
            Rows.Add(new DES_ENRow("Vily's Feather"));
            Rows.Add(new DES_ENRow("Leshy's Hair"));
            Rows.Add(new DES_ENRow("Short Pike"));
            Rows.Add(new DES_ENRow("Gold Thread"));
            Rows.Add(new DES_ENRow("Spear"));
            Rows.Add(new DES_ENRow("Silver Needle"));
            Rows.Add(new DES_ENRow("Perun's Thunderbolt"));
            Rows.Add(new DES_ENRow("Pointy End"));
            Rows.Add(new DES_ENRow("Nimblewood Pike"));
            // Index 557, `DES_CLUB`, the first club; its description is at 801.
            Rows.Add(new DES_ENRow("Club"));
            Rows.Add(new DES_ENRow("Morning Star"));
            Rows.Add(new DES_ENRow("Bramblewood Club"));
            Rows.Add(new DES_ENRow("Living Club"));
            Rows.Add(new DES_ENRow("Oldwood Club"));
            Rows.Add(new DES_ENRow("Tibia Club"));
            Rows.Add(new DES_ENRow("Monster Crusher"));
            Rows.Add(new DES_ENRow("Bone Basher"));
            Rows.Add(new DES_ENRow("Dragon Crusher"));
            Rows.Add(new DES_ENRow("Spike Club"));
            Rows.Add(new DES_ENRow("Flashy Scepter"));
            Rows.Add(new DES_ENRow("Mace"));
            Rows.Add(new DES_ENRow("Bulava"));
            Rows.Add(new DES_ENRow("Ancient Gurz"));
            // Index 571, `DES_SHORT_STAFF`, the first staff; its description is at 815.
            Rows.Add(new DES_ENRow("Short Staff"));
            Rows.Add(new DES_ENRow("Wise Man's Arm"));
            Rows.Add(new DES_ENRow("Bramblewood Staff"));
            Rows.Add(new DES_ENRow("Hard Liana"));
            Rows.Add(new DES_ENRow("Ancient Snake"));
            Rows.Add(new DES_ENRow("Studded Staff"));
            Rows.Add(new DES_ENRow("Golden War Rod"));
            Rows.Add(new DES_ENRow("War Staff"));
            Rows.Add(new DES_ENRow("Balanced War Staff"));
            Rows.Add(new DES_ENRow("Stormcloud Staff"));
            Rows.Add(new DES_ENRow("Woven Branch"));
            Rows.Add(new DES_ENRow("Nimble Bo"));
            // Index 583, `DES_ROUND_SHIELD`, the first shield; its description is at 827.
            Rows.Add(new DES_ENRow("Round Shield"));
            Rows.Add(new DES_ENRow("Dew Drop"));
            Rows.Add(new DES_ENRow("Pavise"));
            Rows.Add(new DES_ENRow("Floating Shield"));
            Rows.Add(new DES_ENRow("Leaf Shield"));
            Rows.Add(new DES_ENRow("Ribcage"));
            Rows.Add(new DES_ENRow("Monster Shell"));
            Rows.Add(new DES_ENRow("Spectra Kite"));
            Rows.Add(new DES_ENRow("Scale Shield"));
            Rows.Add(new DES_ENRow("Buckler"));
            Rows.Add(new DES_ENRow("Bouche Shield"));
            Rows.Add(new DES_ENRow("Shield"));
            Rows.Add(new DES_ENRow("Destiny Shield"));
            // Index 596, `DES_SNOWY_PEAK`, the first armour; its description is at 840.
            Rows.Add(new DES_ENRow("Snowy Peak"));
            Rows.Add(new DES_ENRow("Smith's Apron"));
            Rows.Add(new DES_ENRow("Heavy Fur Brigandine"));
            Rows.Add(new DES_ENRow("Scaled Coat"));
            Rows.Add(new DES_ENRow("Dragon Scale Armour"));
            Rows.Add(new DES_ENRow("Quilted Cloth"));
            Rows.Add(new DES_ENRow("Nature's Skin"));
            Rows.Add(new DES_ENRow("Silky Vest"));
            Rows.Add(new DES_ENRow("Leather Jerkin"));
            Rows.Add(new DES_ENRow("Fur Jacket"));
            Rows.Add(new DES_ENRow("Scaled Armour"));
            Rows.Add(new DES_ENRow("Dragon Shell"));
            Rows.Add(new DES_ENRow("Bone Spike Armour"));
            Rows.Add(new DES_ENRow("Monsterbone Shell"));
            Rows.Add(new DES_ENRow("Runic Bone Jacket"));
            Rows.Add(new DES_ENRow("Draco Bone Armour"));
            Rows.Add(new DES_ENRow("Heavy Armour"));
            Rows.Add(new DES_ENRow("Full Plate Armour"));
            Rows.Add(new DES_ENRow("Chainmail Armour"));
            Rows.Add(new DES_ENRow("Monster Seeker Armour"));
            Rows.Add(new DES_ENRow("Living Abyss Guard"));
            Rows.Add(new DES_ENRow("Laminar Armour"));
            Rows.Add(new DES_ENRow("Tree Spirit Blessing"));
            Rows.Add(new DES_ENRow("Shadow Armour"));
            Rows.Add(new DES_ENRow("Live Lianas Shell"));
            Rows.Add(new DES_ENRow("Leaf Armour"));
            // Index 622, `DES_PLAIN_SHIRT`, the first clothing item; its description is at 866.
            Rows.Add(new DES_ENRow("Plain Shirt"));
            Rows.Add(new DES_ENRow("Vine Cardigan"));
            Rows.Add(new DES_ENRow("Silk Tunic"));
            Rows.Add(new DES_ENRow("Leather Shirt"));
            Rows.Add(new DES_ENRow("Fur Coat"));
            Rows.Add(new DES_ENRow("Reptile Vest"));
            Rows.Add(new DES_ENRow("Dragonhide Blouse"));
            // Index 629, `DES_MEAT_STEW`, the first meal; its description is at 873.
            Rows.Add(new DES_ENRow("Meat Stew"));
            Rows.Add(new DES_ENRow("Cooked Bird"));
            Rows.Add(new DES_ENRow("Cooked Fish"));
            Rows.Add(new DES_ENRow("Bigos"));
            Rows.Add(new DES_ENRow("Mushroom Soup"));
            Rows.Add(new DES_ENRow("Pierogi"));
            Rows.Add(new DES_ENRow("Meat Roast"));
            Rows.Add(new DES_ENRow("Sausages"));
            Rows.Add(new DES_ENRow("Meat Kebabs"));
            Rows.Add(new DES_ENRow("Chicken Pie"));
            Rows.Add(new DES_ENRow("Bird Roast"));
            Rows.Add(new DES_ENRow("Bird Casserole"));
            Rows.Add(new DES_ENRow("Bird Shashlik"));
            Rows.Add(new DES_ENRow("Fish Pie"));
            Rows.Add(new DES_ENRow("Roasted Fish"));
            Rows.Add(new DES_ENRow("Fish Casserole"));
            Rows.Add(new DES_ENRow("Grilled Fish and Mushrooms"));
            Rows.Add(new DES_ENRow("Bread"));
            Rows.Add(new DES_ENRow("Fruit Pie"));
            Rows.Add(new DES_ENRow("Granary Roll"));
            // Index 649, `DES_MUESLI`, shown as "Porrige"; search by key rather than by the
            // visible word.
            Rows.Add(new DES_ENRow("Porrige"));
            Rows.Add(new DES_ENRow("Seaweed Pie"));
            Rows.Add(new DES_ENRow("Seaweed Fruitcake"));
            Rows.Add(new DES_ENRow("Seaweed Cookies"));
            // Index 653, `DES_METAL_RING`, the first jewellery item; its description is at 897.
            Rows.Add(new DES_ENRow("Metal Ring"));
            Rows.Add(new DES_ENRow("Gold Signet"));
            Rows.Add(new DES_ENRow("Guard Bracelet"));
            Rows.Add(new DES_ENRow("Silver Brooche"));
            Rows.Add(new DES_ENRow("Mountain Heart Amulet"));
            Rows.Add(new DES_ENRow("Ivory Bracelet"));
            Rows.Add(new DES_ENRow("Skull Ring"));
            Rows.Add(new DES_ENRow("Arcane Necklace"));
            Rows.Add(new DES_ENRow("Dragon Signet"));
            Rows.Add(new DES_ENRow("Wooden Ring"));
            Rows.Add(new DES_ENRow("Living Brooch"));
            Rows.Add(new DES_ENRow("Dark Pendant"));
            Rows.Add(new DES_ENRow("Tear of the Nymph"));
            Rows.Add(new DES_ENRow("Tree Praying Necklace"));
            Rows.Add(new DES_ENRow("Small Amber Charm"));
            Rows.Add(new DES_ENRow("Syrin's Bracelet"));
            Rows.Add(new DES_ENRow("Sundrop Earrings"));
            Rows.Add(new DES_ENRow("Blood Drop"));
            Rows.Add(new DES_ENRow("Diamond Ring"));
            // Index 672, `DES_LUCKY_BUTTON`, the first artifact; its description is at 916.
            Rows.Add(new DES_ENRow("Lucky Button"));
            Rows.Add(new DES_ENRow("Book of Wisdom"));
            Rows.Add(new DES_ENRow("Creepy Doll"));
            Rows.Add(new DES_ENRow("Reed Flute"));
            Rows.Add(new DES_ENRow("Root of Life"));
            Rows.Add(new DES_ENRow("Amber Runestone"));
            Rows.Add(new DES_ENRow("Thrifty Toolbox"));
            Rows.Add(new DES_ENRow("Yellow Ladybug"));
            Rows.Add(new DES_ENRow("Blood Stone"));
            Rows.Add(new DES_ENRow("Diamond Eye"));
            Rows.Add(new DES_ENRow("Talking Bones"));
            Rows.Add(new DES_ENRow("Horn of a Beast"));
            Rows.Add(new DES_ENRow("Bone Pouch"));
            Rows.Add(new DES_ENRow("Dragonskin Belt"));
            Rows.Add(new DES_ENRow("Iron Mask"));
            Rows.Add(new DES_ENRow("Coins of Change"));
            Rows.Add(new DES_ENRow("Glove of an Assassin"));
            Rows.Add(new DES_ENRow("Silver Chain"));
            // Index 690, `DES_WATCHFUL_RAVEN`, the last item name; its description is at 934.
            Rows.Add(new DES_ENRow("Watchful Raven"));
            // Index 691, `DES_SHORT_SWORD_DES`. Item descriptions run 691–934 in exactly the order
            // of the names, so moving one item means moving both its name and its description.
            Rows.Add(new DES_ENRow("Good old iron blade, not a superstar, but will kill things with the pointy end."));
            Rows.Add(new DES_ENRow("The sun God's handiwork can be done with this simple, yet elegant blade."));
            Rows.Add(new DES_ENRow("Standard issue, one handed blade, nothing to add really."));
            Rows.Add(new DES_ENRow("The Monster Hunter's silver blade puts fear into many a creature."));
            Rows.Add(new DES_ENRow("Creatures of Darkness oft fear the touch of silver upon them, but the Mithrilldus spreads true terror in their ranks!"));
            Rows.Add(new DES_ENRow("Well, you need to start somewhere you know."));
            Rows.Add(new DES_ENRow("It is unclear and unlikely, that the Elves made their blades like this, but in their honour, these beautiful blades are actually really deadly."));
            Rows.Add(new DES_ENRow("Dark wood has been corrupted during the Age of Darkness and so any weapon made with it is said to carry a curse upon it."));
            Rows.Add(new DES_ENRow("Dryad wood is a sticky subject. Some say it comes from actual dead Dryads, some disagree, but whatever the truth, a sword made of this wondrous material is both light and deadly."));
            Rows.Add(new DES_ENRow("The strongest of the wooden swords, this weapon is said to carry the primal anger of the ancient forests!"));
            Rows.Add(new DES_ENRow("Legend has it that a human prince once fell in love with a Rusalka. She could not be his, but as a sign of her love, she gave him an Amethyst Sword from the depths of the oceans!"));
            Rows.Add(new DES_ENRow("The blade of this sword is black and cold, one strike and your foes are ready for a gravestone."));
            Rows.Add(new DES_ENRow("An old tale speaks of Mokosh rewarding her most loyal servants with an Obsidian blade so that they may protect Thea in her name!"));
            Rows.Add(new DES_ENRow("This shiny beauty will be the envy of any neighbour. Watch out for Dwarves tho, they do like diamonds a lot."));
            Rows.Add(new DES_ENRow("At a time when resources are scarce, a simple bone blade can make all the difference!"));
            Rows.Add(new DES_ENRow("It has long been a tradition among many tribes to craft their weapons out of their trophies. The Monster Slayer was made to lay waste to the many beasts of Thea!"));
            Rows.Add(new DES_ENRow("Made with an enchanted bone of a magical creature, it is said that the dark mage Kostey himself used such a blade to kill many a good man."));
            Rows.Add(new DES_ENRow("To kill a Dragon is no small deed, no wonder then that some of the best blades are crafted from the beast's bones!"));
            Rows.Add(new DES_ENRow("It's big, it's iron and it will likely smash many things if hit hard enough."));
            Rows.Add(new DES_ENRow("Svarog himself is said to sport a two handed sword from time to time, thus in his honour, these two handed beauties look very stylish and sunny!"));
            Rows.Add(new DES_ENRow("Standard issue, steel head chopper this one. Not fancy, but solid and reliable."));
            Rows.Add(new DES_ENRow("The old books say it was Horos who stole the light of the moon and trapped it in metal, so that creatures of darkness who disobeyed him would pay the price!"));
            Rows.Add(new DES_ENRow("Why settle for a silver slayer if you can have the top of the line, Mithrill two hander!"));
            Rows.Add(new DES_ENRow("So perhaps this one is not for showing off, but if you swing hard enough, it will still hurt you know!"));
            Rows.Add(new DES_ENRow("Carved from the best Elven wood gathered in Thea, this one is not merely a wooden toy! It is said to carry the tears of a weeping willow and thus strike down enemies of Nature!"));
            Rows.Add(new DES_ENRow("Dark wood seeps with decay and destruction - perfect for a hefty two handed killer!"));
            Rows.Add(new DES_ENRow("Now the name of this sword is twofold - if you meet a Leshy wielding it you may want to run, but otherwise, this finely crafted weapon carries the wrath of the forests with it!"));
            Rows.Add(new DES_ENRow("Carved from the ancient wood from deep within the old forests, this blade is sure to bring revenge on those who seek to destroy Thea!"));
            Rows.Add(new DES_ENRow("Armed with the Armoured Arm an arms man is like an army."));
            Rows.Add(new DES_ENRow("This two handed blade is not for the faint hearted or weak, its pure granite built makes it a grave killing machine."));
            Rows.Add(new DES_ENRow("Out of the depths of the darkest night, comes this masterfully crafted obsidian beauty!"));
            Rows.Add(new DES_ENRow("Moonstones shine bright as the stars, and so this sword bears the name of the star goddess Zorya."));
            Rows.Add(new DES_ENRow("The dead may be gone, but their anger lingers in their bones, fuel their wrath as you slay your enemies with your blade!"));
            Rows.Add(new DES_ENRow("There was once man said to have slashed three heads of a hydra in one sweep! This masterful blade was made in his honour - out of monster bones of course!"));
            Rows.Add(new DES_ENRow("You're sure to be picking the bones of your enemies with this ebony blade!"));
            Rows.Add(new DES_ENRow("Veles is often depicted as the dragon serpent sleeping beneath the Cosmic Tree, with his draconic claws serving as protectors of the afterlife. With this sword, and the will of Veles, any beast will tremble!"));
            // Index 727, `DES_HATCHET_DES`, the first axe description.
            Rows.Add(new DES_ENRow("Well, it's an iron hatchet, nothing much to add."));
            Rows.Add(new DES_ENRow("Axe warriors like to be fancy too you know, so why not sport this top of the line golden beauty at your side!"));
            Rows.Add(new DES_ENRow("Standard issue, reliable and to the point. The Axe."));
            Rows.Add(new DES_ENRow("Silver is a well-known weapon of choice for werewolf hunters and so the Wolf Bane became their favoured small axe."));
            Rows.Add(new DES_ENRow("When the moon finally appeared the first night of the Awakening, it was as if the sky was slashed with a silver axe. And so, this Mithrill blade carries the legend forward."));
            Rows.Add(new DES_ENRow("Small, handy axe, made with citrine. A sturdy choice for any battle."));
            Rows.Add(new DES_ENRow("Equipped with this heavy granite axe, one can crash rocks.. if one chooses to."));
            Rows.Add(new DES_ENRow("Obsidian blades can be heavier than steel, but they are almost impossible to break."));
            Rows.Add(new DES_ENRow("If you're posh enough to have a moonstone axe, you know moonstones are simply forever the best, even if some folks call you snob for carrying one..."));
            Rows.Add(new DES_ENRow("This crafty blade is said to be made of the hip of a Baba Yaga!"));
            Rows.Add(new DES_ENRow("Bones of the drowned demons Utopce make for very good axes! Some people get a bit squeamish about this, but hey, it's a tough world!"));
            Rows.Add(new DES_ENRow("In the old days, there were demon hunters - warriors devoted to protecting mankind. This axe, carved with runic symbols and made of the bones of fallen demons, would surely be their weapon of choice!"));
            Rows.Add(new DES_ENRow("Made of the collar bone of a great Drake, this small yet hefty axe is sure to help slay Dragons!"));
            Rows.Add(new DES_ENRow("Big old iron clad chopper this one!"));
            Rows.Add(new DES_ENRow("It's a bit fancy for a two handed axe, but as gold is the symbol of the Sun God, this will surely smite many beasts of Darkness!"));
            Rows.Add(new DES_ENRow("Standard issue, prime headsman's choice, the steel two handed axe."));
            Rows.Add(new DES_ENRow("The God of the moon favours silver clad blades to slay unworthy beasts of the night in his name!"));
            Rows.Add(new DES_ENRow("Mithrill is the favoured metal of Dwarves and so this hefty Axe is fashioned after the Dwarven trade and said to cut right through any mountain!"));
            Rows.Add(new DES_ENRow("A Pirate by the name of Legsy Mihail was known to have a quartz peg leg and a matching axe! This blade is made in his memory."));
            Rows.Add(new DES_ENRow("This granite axe's irregular, sharpened edges and grave-like appearance, give it the Gargoyle's Wing nickname."));
            Rows.Add(new DES_ENRow("The depth of the darkness within this black blade brings shivers to your spine!"));
            Rows.Add(new DES_ENRow("The razor sharp edges of this pristine cut moonstone blade are surely able to cut through the very souls of your foes!"));
            Rows.Add(new DES_ENRow("Nothing like good chunk of carved bone to slice through the spines of your enemies!"));
            Rows.Add(new DES_ENRow("Every Dwarf will tell you there's nothing better than a good old axe to kill some stuff, but an axe made of the bones of these very foes, now that is awesome!"));
            Rows.Add(new DES_ENRow("Enchanted with old magic by an ancient ritual, this axe is heavy in hand and on the souls of those it strikes!"));
            Rows.Add(new DES_ENRow("Carved from the claw of a Great Red Dragon this blade is both crude and yet fantastically intricate!"));
            // Index 753, `DES_CRUDE_BOW_DES`.
            Rows.Add(new DES_ENRow("It's not going to hit the bullseye much, but it works and the pointy bits will hurt if you do hit something."));
            Rows.Add(new DES_ENRow("This bow is much more efficient than the basic build. It's very flexible and so fast, although not very strong as a result."));
            Rows.Add(new DES_ENRow("A perfect bow for hunting. Small, quick and quite powerful."));
            Rows.Add(new DES_ENRow("Well, it's a standard wooden bow, nothing breath-taking, but sturdy and efficient."));
            Rows.Add(new DES_ENRow("Made of the light and beautiful Elven wood, this bow sings its way into the hearts of its foes."));
            Rows.Add(new DES_ENRow("Bramblewood bows are thorny and sharp. Any hunter is proud to carry one."));
            Rows.Add(new DES_ENRow("This fine weapon is crafted from the fabled Dryad wood. It is said you can hear their song as the arrows fly towards a worthy opponent!"));
            Rows.Add(new DES_ENRow("A deadly whisper in the night is all you hear from this master crafted longbow!"));
            Rows.Add(new DES_ENRow("Light and handy, this simple crossbow may not be flashy, but does the job."));
            Rows.Add(new DES_ENRow("Made from the fine Elven wood, this little crossbow will have your enemies dancing the death dance as they run!"));
            Rows.Add(new DES_ENRow("Crafted from wood seeped in the Dark Curse, this crossbow is made for night hunters."));
            Rows.Add(new DES_ENRow("A Rusalka was once hanged by an angry mob. It is said that her lover carved this weapon from the very branch that her body swung from."));
            Rows.Add(new DES_ENRow("Deep within the ancient forests of the old days, grow oak trees that carry old magic upon them. This crossbow whispers of their power and glory past."));
            Rows.Add(new DES_ENRow("It's crude and ugly, but it almost shoots straight and you can always hit someone with it!"));
            Rows.Add(new DES_ENRow("Beautifully crafted to honour the Gods themselves. The arrows from this crossbow shoot straight into the sun."));
            Rows.Add(new DES_ENRow("Standard build, simple steel crossbow. Sturdy, reliable and very common."));
            Rows.Add(new DES_ENRow("The God of night Horos is said to have instructed his followers in making silver crossbows that could slay unruly creatures of the moon. The Moonsting is feared by Wolfmen and Strigas alike."));
            Rows.Add(new DES_ENRow("This ornamental crossbow bears the sigils of Perun, the God of Thunder, who is known for casting down his Electrifying Arrows from the skies."));
            Rows.Add(new DES_ENRow("Bone crossbows were commonly used as ritual weapons, often part of sacred hunts or ritual shooting demonstrations."));
            Rows.Add(new DES_ENRow("The original Tooth Shot was said to be made out of a Dragon's tooth! Its smaller replicas may not be as grand, but tradition has them made from the bones of slain beasts!"));
            Rows.Add(new DES_ENRow("Whether it is the heart of the desired beauty, or the beating organ of your foe, the Heart Seeker is sure to find it!"));
            Rows.Add(new DES_ENRow("If you're going to hunt dragons, best have this masterfully crafted jewel of all crossbows, fashioned from the very bones of such a beast!"));
            // Index 775, `DES_BIG_HAMMER_DES`.
            Rows.Add(new DES_ENRow("It's heavy, it's simple and it does its job well enough."));
            Rows.Add(new DES_ENRow("It is said that King Mieshko the Proud, ordered himself a golden hammer to rival that of Perun himself. Suffice to say Mieshko did not live long, but the hammer remains a sight to behold!"));
            Rows.Add(new DES_ENRow("A classic steel warhammer. Well balanced, simple and without unnecessary frills."));
            Rows.Add(new DES_ENRow("Strigas are keenly sensitive to silver in any quantity, but best have a good old, two handed hammer, to smash them with it!"));
            Rows.Add(new DES_ENRow("You are certain to see the stars if hit by this hammer!"));
            Rows.Add(new DES_ENRow("You know, sometimes, the only medicine, is a hard hit in the nugget!"));
            Rows.Add(new DES_ENRow("The Elves do not favour hammers, but this beauty was carved from an old Silveroak - an Elven tree of great renown!"));
            Rows.Add(new DES_ENRow("This giant masterpiece will surely be more than a mere thorn in your side when it crashes its enemy's bones!"));
            Rows.Add(new DES_ENRow("Crafted from the fabled dryad wood, its pumping golden veins make it seem like it still lives!"));
            Rows.Add(new DES_ENRow("Ancient spirits of the old forests lay dormant in this massive hammer, ready to strike down its foes!"));
            Rows.Add(new DES_ENRow("Crafted from stone, this hammer is not for the light hearted nor the weak. If you can lift it, you're likely to do decent damage with that one!"));
            Rows.Add(new DES_ENRow("The Dwarven clans of the North were known to break mountains with their Rock Crushers!"));
            Rows.Add(new DES_ENRow("Black as the night, heavy as the skies, deadly as a giant's fist!"));
            Rows.Add(new DES_ENRow("This may seem a bit fancy for a hammer, but try to say that after it splits your head with its shiny beauty and razor sharp edges!"));
            // Index 789, `DES_BOAR_SPEAR_DES`.
            Rows.Add(new DES_ENRow("It may not sound like much, but a well-balanced, sturdy, wooden pike is all you need for a good hunting day!"));
            Rows.Add(new DES_ENRow("Elven wood is known for its incredible durability, despite being very light. However, this makes it tricky to make a well balanced pike, so these are a real work of craftsmanship!"));
            Rows.Add(new DES_ENRow("Like a thorn in your side, this pike will stick to your foes and drive them crazy."));
            Rows.Add(new DES_ENRow("Vily are known to protect woodlands and so this feathered pike is sure to sting its target with all their rage!"));
            Rows.Add(new DES_ENRow("It is said that the ancient protector of the forest, Leshy, gave his own hair to craft these pikes, so that his domain may be protected by others."));
            Rows.Add(new DES_ENRow("Short, iron pike. It has shorter range, but it is strong and reliable."));
            Rows.Add(new DES_ENRow("Like a thread of golden hair, this pike is both deadly and beautiful."));
            Rows.Add(new DES_ENRow("Long metal spear. Good for combat and hunting."));
            Rows.Add(new DES_ENRow("The Silver Needle will thread its way through any monster!"));
            Rows.Add(new DES_ENRow("Masterfully crafted with mithrill, this spear honours the Thundergod himself!"));
            Rows.Add(new DES_ENRow("Finding a branch long, straight and sturdy enough to serve as a spear is more difficult than it may seem. But when found - it makes a fine weapon."));
            Rows.Add(new DES_ENRow("Made from the rare nimblewood, this spear is both flexible and yet deadly!"));
            // Index 801, `DES_CLUB_DES`.
            Rows.Add(new DES_ENRow("A wooden club - you can bash someone's head in pretty good with it."));
            Rows.Add(new DES_ENRow("Surprisingly light and yet able to break many heads and have your foes see the stars."));
            Rows.Add(new DES_ENRow("Carved from darkened Bramblewood, this club will make your foes blackout for sure."));
            Rows.Add(new DES_ENRow("Masterfully carved from the living wood of the fabled Dryads."));
            Rows.Add(new DES_ENRow("Centuries of wisdom and nature's power sleep deep within this Oldwood weapon!"));
            Rows.Add(new DES_ENRow("Carving basic weapons of bones is an age old craft, especially popular now that bones litter Thea's landscapes like grass..."));
            Rows.Add(new DES_ENRow("If you need to crash some monster skulls, nothing better than a good old club made from one!"));
            Rows.Add(new DES_ENRow("Beautifully carved with scenes of the great hunt, this club's ornaments shine silver in the moonlight in honour of the great hunter Horos!"));
            Rows.Add(new DES_ENRow("Only true masters are able to carve up a weapon from a Dragon's bone, and so this one is a real rarity and sure to kill any foe!"));
            Rows.Add(new DES_ENRow("Solid, iron clad club, with sharp spikes to make it more fun."));
            Rows.Add(new DES_ENRow("A golden sceptre is perhaps a bit showy, but who said fighting can't be stylish too!"));
            Rows.Add(new DES_ENRow("A well-made, sturdy, steel mace. It's not going to turn any heads, but it will crush some for sure."));
            Rows.Add(new DES_ENRow("This silver bulava is ideal for bashing some monster bones!"));
            Rows.Add(new DES_ENRow("An ancient secret of the Dwarven masters. A legend claims that a Striga Master by the fabled name of Draculis was smashed into pieces with such a weapon!"));
            // Index 815, `DES_SHORT_STAFF_DES`.
            Rows.Add(new DES_ENRow("A short, wooden staff. Well made, simple and effective, whether you seek a light martial weapon, or a sturdy walking stick."));
            Rows.Add(new DES_ENRow("It is said that this slender wooden staff, with its silver veins running through, is in fact the arm of an Elven warrior!"));
            Rows.Add(new DES_ENRow("The dark, thorny Bramblewood is ideal for crafting a deadly martial weapon such as this one!"));
            Rows.Add(new DES_ENRow("The process of hardening the lianas from the Dryad woods takes much passion and commitment..."));
            Rows.Add(new DES_ENRow("A wooden viper, sure to sting any foe in its way."));
            Rows.Add(new DES_ENRow("For those who want a bit more than wood, this staff is studded with iron nails to ensure a good punch!"));
            Rows.Add(new DES_ENRow("Simple, seamless and stylish - for those who wish to see the light in all things."));
            Rows.Add(new DES_ENRow("Standard issue, steel war staff - classics never grow out of fashion."));
            Rows.Add(new DES_ENRow("A silver staff is a good choice if you're expecting monster attacks."));
            Rows.Add(new DES_ENRow("Crafted from the much desired Mithrill ore, this staff is sure to bring the thunder from the skies!"));
            Rows.Add(new DES_ENRow("Sometimes, the simplest techniques remain the best. Elven weavers use simple tree branches to masterfully craft these weapons."));
            Rows.Add(new DES_ENRow("Nimblewood makes weapons flexible and thus very versatile for martial arts specialists all over Thea."));
            // Index 827, `DES_ROUND_SHIELD_DES`.
            Rows.Add(new DES_ENRow("A round, wooden shield may seem simple, but you'll appreciate its presence when a Bies bites it instead of your arm!"));
            Rows.Add(new DES_ENRow("Like a drop of silver dew from the Elven forests, this stylish and light shield will protect you without encumbering."));
            Rows.Add(new DES_ENRow("Dark wood is seeped with the curse, so harvesting its power to shield yourself is a wise move - or it's totally crazy, who knows?"));
            Rows.Add(new DES_ENRow("It is so light and graceful, it seems as if it could float in the air!"));
            Rows.Add(new DES_ENRow("Carved in the shape of an oaken leaf, this ancient wood shield is crafted for glory!"));
            Rows.Add(new DES_ENRow("Have yourself a second ribcage to keep yours safer!"));
            Rows.Add(new DES_ENRow("What better to shield you from beasts than with their own bones!"));
            Rows.Add(new DES_ENRow("In the right light, you can see spectres weaved into the fabric of this enchanted shield!"));
            Rows.Add(new DES_ENRow("Nothing like Dragon scale to ward off unwanted attacks!"));
            Rows.Add(new DES_ENRow("An iron buckler. It may be simple and a bit ugly, but it does what it says on the tin."));
            Rows.Add(new DES_ENRow("Golden circular shields are often made to honour Svarog, or simply the Sun itself."));
            Rows.Add(new DES_ENRow("Standard issue, steel made, medium sized shield."));
            Rows.Add(new DES_ENRow("Certain creatures of the night will be especially upset by your protection."));
            // Index 840, `DES_SNOWY_PEAK_DES`.
            Rows.Add(new DES_ENRow("It may have an icy cold glimmer to it, but this masterfully crafted mithrill beauty will heat up any battle!"));
            Rows.Add(new DES_ENRow("Good for smithing yes, but comes in handy when a beast tries to bite you as well!"));
            Rows.Add(new DES_ENRow("This brigandine will not only protect you from harm, but it will also keep you warm during those long nights!"));
            Rows.Add(new DES_ENRow("Made from the scales of wild beasts, this coat is a must have, both for style and light protection!"));
            Rows.Add(new DES_ENRow("Masterfully woven from light leather, intertwined with carefully chosen drake scales, this beauty is both light and yet very durable!"));
            Rows.Add(new DES_ENRow("A simple cloth reinforced with hard bits. Good protection, cheap to produce."));
            Rows.Add(new DES_ENRow("Quite comfortable and stylish. You wonder how it stays green without being watered."));
            Rows.Add(new DES_ENRow("Not only does this armour offer great protection, but it's the best choice if you consider current fashion trends."));
            Rows.Add(new DES_ENRow("A well-made leather jerkin, both stylish and sturdy enough to keep you safe."));
            Rows.Add(new DES_ENRow("This one is an essential for the long winter nights and provides some good protection as well."));
            Rows.Add(new DES_ENRow("Monster scales masterfully mended into a decent piece of armour."));
            Rows.Add(new DES_ENRow("If you want to stay safe, best to wear what the monsters do. And what better than the king of them all, the Dragon!"));
            Rows.Add(new DES_ENRow("Made of the bones of your fallen enemies, this armour is both strong and intimidating!"));
            Rows.Add(new DES_ENRow("Shaped to mimic a shell of a Basilisk, this armour is sure to keep monsters at bay!"));
            Rows.Add(new DES_ENRow("You're sure to look a real badass in this slightly creepy, yet very cool bone jacket, made of enchanted monster remains!"));
            Rows.Add(new DES_ENRow("Draconic bones are steeped with ancient strength and magic, so wearing this armour is sure to be a sign of your power!"));
            Rows.Add(new DES_ENRow("Heavy plate, ironclad armour. Simple, clumsy, but very tough!"));
            Rows.Add(new DES_ENRow("Full plate golden armour, great for parades, but also good for those who like to look good on the battlefront!"));
            Rows.Add(new DES_ENRow("Standard issue, sturdy, well crafted, chainmail."));
            Rows.Add(new DES_ENRow("Having a silver weapon is good for some beasties, but having a silver armour adds that extra intimidation factor."));
            Rows.Add(new DES_ENRow("Ancient Dwarven craftsmen passed down this recipe, to forge from mithrill an armour from the abyss!"));
            Rows.Add(new DES_ENRow("So this may not be the most durable of armours, but it will still stop many a deadly blows and it's much more comfortable than metal."));
            Rows.Add(new DES_ENRow("Elven wood is known for its unusual qualities, thus this heavy armour is much tougher than your enemies may think!"));
            Rows.Add(new DES_ENRow("Owning this dark vestment, you'll be able to inhabit the shadows and strike your enemy down from the dark!"));
            Rows.Add(new DES_ENRow("Woven from lianas that grew wild in the old forests, this armour is like a second, living shell that protects you."));
            Rows.Add(new DES_ENRow("Beautifully crafted from the ancient forests of old, the Leaf Armour is said to have been worn by Elven Warriors!"));
            // Index 866, `DES_PLAIN_SHIRT_DES`.
            Rows.Add(new DES_ENRow("The basis of any wardrobe, a plain, woven shirt."));
            Rows.Add(new DES_ENRow("Something a bit warmer and distinguished, a vine cardigan, for those long, cold nights."));
            Rows.Add(new DES_ENRow("Woven by master craftsmen, this silky tunic is both sexy and practical!"));
            Rows.Add(new DES_ENRow("It may not be easy to get out of, but it certainly looks cool!"));
            Rows.Add(new DES_ENRow("Careful not to anger some druid, or you may get red juice spilled over you, for some reason..."));
            Rows.Add(new DES_ENRow("Now, this one is for the fashionistas, slick, tight and very cool!"));
            Rows.Add(new DES_ENRow("If you really want to show off your status, parading in this dragonhide blouse will do the trick!"));
            // Index 873, `DES_MEAT_STEW_DES`.
            Rows.Add(new DES_ENRow("Pieces of whatever red meat you had, stewed for a few hours. Won't win any awards, but will fill you up."));
            Rows.Add(new DES_ENRow("Poultry is often best served simple, roasted over the fire, or baked in the oven. It's warm and filling."));
            Rows.Add(new DES_ENRow("Simply cooked fish."));
            Rows.Add(new DES_ENRow("A form of vegetable stew, traditionally made of sauerkraut, but any veg does the job if needed."));
            Rows.Add(new DES_ENRow("Creamy, warm and tasty, mushroom soup."));
            Rows.Add(new DES_ENRow("Traditional dumplings, filled with whatever is available. Simple to make and very filling!"));
            Rows.Add(new DES_ENRow("Nothing like a good meat roast to keep you fighting on!"));
            Rows.Add(new DES_ENRow("Making a good sausage is an art form, some say. To make sure they last longer, sausages are smoked or dried with plenty of herbs and spices for taste."));
            Rows.Add(new DES_ENRow("Meat on a stick, what more can you say."));
            Rows.Add(new DES_ENRow("Pies are not only an excellent source of nutrition and energy, but they are good to take away on scouting missions."));
            Rows.Add(new DES_ENRow("A pinch of salt and pepper, some good, fresh herbs, then roast on medium fire, yum!"));
            Rows.Add(new DES_ENRow("Casseroles are excellent for using up all of your leftovers!"));
            Rows.Add(new DES_ENRow("It's pieces of bird meat, stuck on a stick, with some veg in between."));
            Rows.Add(new DES_ENRow("Provides that all important fishy stuff and some tasty crust!"));
            Rows.Add(new DES_ENRow("Fresh, line caught fish with garden herbs, nothing more needed!"));
            Rows.Add(new DES_ENRow("For all those leftover pieces of fish, or just ones that were too small to fry, a good old casserole with garden veg, is all you need!"));
            Rows.Add(new DES_ENRow("There's nothing better than throwing fresh fish onto the grill with some mushrooms for added taste!"));
            Rows.Add(new DES_ENRow("Bread is often the basis of one's diet. Simple to make, filling and goes with everything."));
            Rows.Add(new DES_ENRow("A well made fruit pie will sweeten your day and keep your belly full."));
            Rows.Add(new DES_ENRow("Special rolls, made with nuts for added taste and texture."));
            Rows.Add(new DES_ENRow("Everyone knows porrige is the best breakfast!"));
            Rows.Add(new DES_ENRow("It may look like green goo, but it is healthy and nutritious at the same time."));
            Rows.Add(new DES_ENRow("Adding a bit of zing with the fruits, the seaweed fruitcake is light and tasty."));
            Rows.Add(new DES_ENRow("They're green and smell a bit salty, but they're really yummy!"));
            // Index 897, `DES_METAL_RING_DES`.
            Rows.Add(new DES_ENRow("Simple metal band, it's not a diamond, but it's still stylish."));
            Rows.Add(new DES_ENRow("Classic gold signet, for any bandit wanna-be."));
            Rows.Add(new DES_ENRow("Simple yet classic steel bracelet, never goes out of fashion."));
            Rows.Add(new DES_ENRow("Pretty on your chest and may help to ward off those pesky night creatures, or so they say."));
            Rows.Add(new DES_ENRow("Torn from the very heart of the mountain, this Mithrill amulet is bound to keep you rock solid!"));
            Rows.Add(new DES_ENRow("Some would say it is a bit morbid, but reusing all parts of your prey has long been the time honoured tradition."));
            Rows.Add(new DES_ENRow("The skulls of your enemies are said to carry a special force, thus many forge these rings to gain power!"));
            Rows.Add(new DES_ENRow("Carved from pieces of mystical enchanted fibula, it is said to possess special powers."));
            Rows.Add(new DES_ENRow("Masterfully carved from the Dragon's phalanges, these signets are a mark of true hunter's status."));
            Rows.Add(new DES_ENRow("Simple wooden band, in times of apocalypse, simplicity is often the best choice."));
            Rows.Add(new DES_ENRow("Intricately carved in the style of the Wood Elves of old, this Brooch is more than a simple trinket."));
            Rows.Add(new DES_ENRow("Chiselled from the poisonous dark wood, this pendant is said to bring good fortune to its wearer."));
            Rows.Add(new DES_ENRow("Delicately shaped from the living wood of the Dryads, it brings the beauty of the forest everywhere you go."));
            Rows.Add(new DES_ENRow("Carved with care from the ancient forests of Thea, this necklace brings age old wisdom to your neck."));
            Rows.Add(new DES_ENRow("Set with a carefully selected piece of ancient amber, it is sure to be a charm!"));
            Rows.Add(new DES_ENRow("The sea-like colours of Malachite are said to be favoured by the Syrin."));
            Rows.Add(new DES_ENRow("These topaz earrings are like little droplets of sunshine on your face!"));
            Rows.Add(new DES_ENRow("It is said that rubies are the drops of Thea's blood, captured by ancient magic."));
            Rows.Add(new DES_ENRow("Diamonds are forever, so you can't go wrong with this old classic!"));
            // Index 916, `DES_LUCKY_BUTTON_DES`.
            Rows.Add(new DES_ENRow("Everyone knows finding a lonesome button brings luck, so why not craft your own luck!"));
            Rows.Add(new DES_ENRow("Well it is what it is, a book with lots of wisdom!"));
            Rows.Add(new DES_ENRow("So, it is a really, really creepy wooden doll, but the wise ones swear that it brings special powers..."));
            Rows.Add(new DES_ENRow("Playing a melody on this flute can actually charm some animals and it's a great thing to have by the campfire!"));
            Rows.Add(new DES_ENRow("It may seem like an old twig, but this old root holds mystical powers of the woodlands, granting even healing powers!"));
            Rows.Add(new DES_ENRow("Using old Dwarven techniques, runestones can give great protection from magic."));
            Rows.Add(new DES_ENRow("This chest full of little trinkets can be handy in many situations."));
            Rows.Add(new DES_ENRow("It may seem like it's a bug on your shirt, but this little trinket brings good fortune and sharpens your eye!"));
            Rows.Add(new DES_ENRow("Many medics carry these blood stones, believing they improve their skills, and who knows?"));
            Rows.Add(new DES_ENRow("Not only is it shiny and pretty, the diamond stone is enchanted to grant you many boons!"));
            Rows.Add(new DES_ENRow("The bones of the fallen enemy have long been used as lucky charms by many cultures in Thea."));
            Rows.Add(new DES_ENRow("Fashioned to resemble the horn of a wild beast, this ornament may bring you power!"));
            Rows.Add(new DES_ENRow("Enchanted phalanges from Field Demons are kept in this small and slightly morbid pouch, for good fortune of course!"));
            Rows.Add(new DES_ENRow("Durable, mystical and really, really swanky!"));
            Rows.Add(new DES_ENRow("You can hide unwanted twins in it, or just wear it to look cooler."));
            Rows.Add(new DES_ENRow("These special golden coins are said to change your fate!"));
            Rows.Add(new DES_ENRow("Swanky and sly, despite their hefty weight, sure to aid any wannabe assassin!"));
            Rows.Add(new DES_ENRow("Simple, shiny and wards of some creatures of the night."));
            // Index 934, `DES_WATCHFUL_RAVEN_DES`, the last item description.
            Rows.Add(new DES_ENRow("The Raven is a symbol of wisdom and death, hopefully it will guide to one and not the other!"));
            // Index 935, `DES_MALICIOUS_SPIDER`. Indices 935–1046 are single creature names with
            // no `_DES` partners, so each entry here is one row in each sequence.
            Rows.Add(new DES_ENRow("Malicious Spider"));
            Rows.Add(new DES_ENRow("Spider Queen"));
            Rows.Add(new DES_ENRow("Hulking Rat"));
            Rows.Add(new DES_ENRow("Crazed Bee"));
            Rows.Add(new DES_ENRow("Wolf"));
            Rows.Add(new DES_ENRow("Starving Wolf"));
            Rows.Add(new DES_ENRow("Alpha Wolf"));
            Rows.Add(new DES_ENRow("Bear"));
            Rows.Add(new DES_ENRow("Rabid Bear"));
            Rows.Add(new DES_ENRow("Wild Boar"));
            Rows.Add(new DES_ENRow("Giant Wild Boar"));
            Rows.Add(new DES_ENRow("Deformed Bat"));
            Rows.Add(new DES_ENRow("Ravenous Crow"));
            Rows.Add(new DES_ENRow("Giant Crow"));
            Rows.Add(new DES_ENRow("Zmey's Minion"));
            Rows.Add(new DES_ENRow("Zmey's Old Minion"));
            // Index 951, `DES_GOBLIN_WARRIOR`; goblin kinds run 951–956.
            Rows.Add(new DES_ENRow("Goblin Warrior"));
            Rows.Add(new DES_ENRow("Goblin Boss"));
            Rows.Add(new DES_ENRow("Goblin Shaman"));
            Rows.Add(new DES_ENRow("Goblin Boar Rider"));
            Rows.Add(new DES_ENRow("Goblin Skirmisher"));
            Rows.Add(new DES_ENRow("Goblin Beast Master"));
            // Index 957, `DES_HUNTER`. Indices 957–961 are the village roles Hunter, Medic,
            // Warrior, Gatherer and Craftsman. `DES_MEDIC` at 958 is the name whose description
            // sits apart at 317.
            Rows.Add(new DES_ENRow("Hunter"));
            Rows.Add(new DES_ENRow("Medic"));
            Rows.Add(new DES_ENRow("Warrior"));
            Rows.Add(new DES_ENRow("Gatherer"));
            Rows.Add(new DES_ENRow("Craftsman"));
            // Index 962, `DES_BANDIT_FIGHTER`.
            Rows.Add(new DES_ENRow("Bandit Fighter"));
            Rows.Add(new DES_ENRow("Bandit Shooter"));
            Rows.Add(new DES_ENRow("Bandit Captain"));
            Rows.Add(new DES_ENRow("Scavenger"));
            Rows.Add(new DES_ENRow("Witch"));
            Rows.Add(new DES_ENRow("Sage"));
            Rows.Add(new DES_ENRow("Rock Troll"));
            Rows.Add(new DES_ENRow("Swamp Troll"));
            Rows.Add(new DES_ENRow("Rocker"));
            Rows.Add(new DES_ENRow("Elven Wanderer"));
            Rows.Add(new DES_ENRow("Elven Mage"));
            Rows.Add(new DES_ENRow("Forest Elf"));
            Rows.Add(new DES_ENRow("Forest Elf Druid"));
            Rows.Add(new DES_ENRow("Dwarf Smith"));
            Rows.Add(new DES_ENRow("Dwarf Warrior"));
            Rows.Add(new DES_ENRow("Dwarf Bandit"));
            Rows.Add(new DES_ENRow("Orc Fighter"));
            Rows.Add(new DES_ENRow("Orc Worker"));
            Rows.Add(new DES_ENRow("Orc Matriarch"));
            Rows.Add(new DES_ENRow("Orc Witch"));
            // Index 982, `DES_SKELETON`.
            Rows.Add(new DES_ENRow("Skeleton"));
            Rows.Add(new DES_ENRow("Unliving Corpse"));
            Rows.Add(new DES_ENRow("Viescy"));
            Rows.Add(new DES_ENRow("Striga"));
            Rows.Add(new DES_ENRow("Striga Master"));
            Rows.Add(new DES_ENRow("Striga Mistress"));
            Rows.Add(new DES_ENRow("Wraith"));
            Rows.Add(new DES_ENRow("Forlorn Wraith"));
            Rows.Add(new DES_ENRow("Child Wraith"));
            // Index 991, `DES_BABA_YAGA`.
            Rows.Add(new DES_ENRow("Baba Yaga"));
            Rows.Add(new DES_ENRow("Kostey"));
            Rows.Add(new DES_ENRow("Skshack"));
            Rows.Add(new DES_ENRow("Hohlick"));
            Rows.Add(new DES_ENRow("Rusalka"));
            Rows.Add(new DES_ENRow("Vodnik"));
            Rows.Add(new DES_ENRow("Topielec"));
            Rows.Add(new DES_ENRow("Topiec"));
            Rows.Add(new DES_ENRow("Utopiec"));
            Rows.Add(new DES_ENRow("Ghost"));
            Rows.Add(new DES_ENRow("Poludnica"));
            Rows.Add(new DES_ENRow("Pineconnetes"));
            Rows.Add(new DES_ENRow("Bugay"));
            Rows.Add(new DES_ENRow("Leshy"));
            Rows.Add(new DES_ENRow("Liho"));
            Rows.Add(new DES_ENRow("Dola"));
            Rows.Add(new DES_ENRow("Vily"));
            Rows.Add(new DES_ENRow("Swamper"));
            Rows.Add(new DES_ENRow("Werewolf"));
            Rows.Add(new DES_ENRow("Karakandza"));
            Rows.Add(new DES_ENRow("Hala"));
            Rows.Add(new DES_ENRow("Syrin"));
            Rows.Add(new DES_ENRow("Alkonost"));
            Rows.Add(new DES_ENRow("Spor"));
            Rows.Add(new DES_ENRow("Rarog"));
            Rows.Add(new DES_ENRow("Navka"));
            Rows.Add(new DES_ENRow("Cmuch"));
            Rows.Add(new DES_ENRow("Bies"));
            Rows.Add(new DES_ENRow("Mamuna"));
            Rows.Add(new DES_ENRow("Svarozek Minion"));
            Rows.Add(new DES_ENRow("Svarozek"));
            // Index 1022, `DES_ZMEY`.
            Rows.Add(new DES_ENRow("Zmey"));
            Rows.Add(new DES_ENRow("Dragon"));
            // Index 1024, `DES_TREASURER`; indices 1024–1030 follow.
            Rows.Add(new DES_ENRow("Treasurer"));
            Rows.Add(new DES_ENRow("Starlight"));
            Rows.Add(new DES_ENRow("Avatar Guardian"));
            Rows.Add(new DES_ENRow("Evening Star"));
            Rows.Add(new DES_ENRow("Simargl"));
            Rows.Add(new DES_ENRow("Warped Snake"));
            Rows.Add(new DES_ENRow("Nightstalker"));
            // Index 1031, `DES_ENCHANTED_SKELETON`.
            Rows.Add(new DES_ENRow("Enchanted Skeleton"));
            Rows.Add(new DES_ENRow("Enchanted Unliving"));
            Rows.Add(new DES_ENRow("Unliving Lord"));
            Rows.Add(new DES_ENRow("Broken Skeleton"));
            Rows.Add(new DES_ENRow("Troll Abomination"));
            Rows.Add(new DES_ENRow("Enchanted Skeleton Archer"));
            Rows.Add(new DES_ENRow("Broken Skeleton Archer"));
            Rows.Add(new DES_ENRow("Blood Spider"));
            Rows.Add(new DES_ENRow("Dragon Spider"));
            Rows.Add(new DES_ENRow("Blood Bee"));
            Rows.Add(new DES_ENRow("Queen Bee"));
            Rows.Add(new DES_ENRow("Unliving Bee"));
            Rows.Add(new DES_ENRow("Royal Crow"));
            Rows.Add(new DES_ENRow("Tough Bat"));
            Rows.Add(new DES_ENRow("Striga Bat"));
            // Index 1046, `DES_FAT_RAT`, the last single creature.
            Rows.Add(new DES_ENRow("Fat Rat"));
            // Index 1047, `DES_GOBLIN_HORDE`. Indices 1047–1140 are creature group names, again
            // without `_DES` partners.
            Rows.Add(new DES_ENRow("Goblin Horde"));
            Rows.Add(new DES_ENRow("Some Goblins"));
            Rows.Add(new DES_ENRow("Goblin Scouting Party"));
            Rows.Add(new DES_ENRow("Goblin Army"));
            // Index 1051, `DES_FEW_MALICIOUS_SPIDERS`. Many groups come in threes that grow in
            // size, such as spiders at 1051–1053.
            Rows.Add(new DES_ENRow("Few Malicious Spiders"));
            Rows.Add(new DES_ENRow("Malicious Spider Pack"));
            Rows.Add(new DES_ENRow("Spider Swarm"));
            Rows.Add(new DES_ENRow("A Few Crazed Bees"));
            Rows.Add(new DES_ENRow("Small Bee Hive"));
            Rows.Add(new DES_ENRow("Crazed Bee Swarm"));
            Rows.Add(new DES_ENRow("Ravenous Crows"));
            Rows.Add(new DES_ENRow("Ravenous Crow Pack"));
            Rows.Add(new DES_ENRow("Swarm of Crows"));
            Rows.Add(new DES_ENRow("Hulking Rats"));
            Rows.Add(new DES_ENRow("Hulking Rat Pack"));
            Rows.Add(new DES_ENRow("Rat Swarm"));
            Rows.Add(new DES_ENRow("Roaming Bats"));
            Rows.Add(new DES_ENRow("Pack of Bats"));
            Rows.Add(new DES_ENRow("Bat Swarm"));
            Rows.Add(new DES_ENRow("Wolves"));
            Rows.Add(new DES_ENRow("Wolf Pack"));
            Rows.Add(new DES_ENRow("Wolf Alpha Pack"));
            Rows.Add(new DES_ENRow("Boars"));
            Rows.Add(new DES_ENRow("Boar Pack"));
            Rows.Add(new DES_ENRow("Large Boar Pack"));
            Rows.Add(new DES_ENRow("Strigas"));
            Rows.Add(new DES_ENRow("Bears"));
            Rows.Add(new DES_ENRow("Bear Pack"));
            Rows.Add(new DES_ENRow("Large Bear Pack"));
            Rows.Add(new DES_ENRow("Skeletons"));
            Rows.Add(new DES_ENRow("Skeleton Pack"));
            // Index 1078, `DES_SKELETON_SWAM`, shown as "Skeleton Swarm"; the key is used as
            // written.
            Rows.Add(new DES_ENRow("Skeleton Swarm"));
            Rows.Add(new DES_ENRow("Orc Workers"));
            Rows.Add(new DES_ENRow("Orc Commando"));
            Rows.Add(new DES_ENRow("Orc Horde"));
            Rows.Add(new DES_ENRow("Elven Mages"));
            Rows.Add(new DES_ENRow("Wood Elves"));
            Rows.Add(new DES_ENRow("Wood Elf Guardians"));
            Rows.Add(new DES_ENRow("Dwarf Bandits"));
            Rows.Add(new DES_ENRow("Dwarf Warriors"));
            Rows.Add(new DES_ENRow("Dwarf Smith Squadron"));
            Rows.Add(new DES_ENRow("Forest Elven Druids"));
            Rows.Add(new DES_ENRow("Lone Elven Mage"));
            Rows.Add(new DES_ENRow("Swamp Trolls"));
            Rows.Add(new DES_ENRow("Swamp Troll Pack"));
            Rows.Add(new DES_ENRow("Swamp Troll Tribe"));
            Rows.Add(new DES_ENRow("Rock Trolls"));
            Rows.Add(new DES_ENRow("Rock Troll Pack"));
            Rows.Add(new DES_ENRow("Rock Troll Family"));
            // Index 1096, `DES_SMALL_PACK_OF_WOLVES`.
            Rows.Add(new DES_ENRow("Small pack of wolves"));
            Rows.Add(new DES_ENRow("Pack of wolves"));
            Rows.Add(new DES_ENRow("Crazed Bees Hive"));
            Rows.Add(new DES_ENRow("Pack of Boars"));
            Rows.Add(new DES_ENRow("Rabid Bears"));
            Rows.Add(new DES_ENRow("Wild Boars"));
            Rows.Add(new DES_ENRow("Bandits"));
            // Index 1103, `DES_UBER_BABA_YAGA`.
            Rows.Add(new DES_ENRow("Uber Baba Yaga"));
            Rows.Add(new DES_ENRow("Baba Yaga Apprentice"));
            Rows.Add(new DES_ENRow("Scavangers"));
            Rows.Add(new DES_ENRow("Strigas Pack"));
            Rows.Add(new DES_ENRow("Lady Striga"));
            Rows.Add(new DES_ENRow("Striga Horde"));
            Rows.Add(new DES_ENRow("Rusalkas"));
            Rows.Add(new DES_ENRow("Angry Forest"));
            Rows.Add(new DES_ENRow("Wraiths"));
            Rows.Add(new DES_ENRow("Wraith Children"));
            Rows.Add(new DES_ENRow("Hangedman Ghosts"));
            Rows.Add(new DES_ENRow("Strong Leshy"));
            // Index 1115, `DES_NOMADS`.
            Rows.Add(new DES_ENRow("Nomads"));
            Rows.Add(new DES_ENRow("Young pack of Werewolves"));
            Rows.Add(new DES_ENRow("Pack of Werewolves"));
            Rows.Add(new DES_ENRow("Necromancer"));
            Rows.Add(new DES_ENRow("Pack of Skeletons"));
            Rows.Add(new DES_ENRow("Unliving Corpses"));
            Rows.Add(new DES_ENRow("Vodnik and Rusalka"));
            Rows.Add(new DES_ENRow("Icy Princess"));
            Rows.Add(new DES_ENRow("Refugees"));
            Rows.Add(new DES_ENRow("Slavers"));
            Rows.Add(new DES_ENRow("Old Leshy"));
            Rows.Add(new DES_ENRow("Some Warped Snakes"));
            Rows.Add(new DES_ENRow("Warped Snakes Pack"));
            Rows.Add(new DES_ENRow("Warped Snake Swarm"));
            // Index 1129, `DES_BEASTS`.
            Rows.Add(new DES_ENRow("Beasts"));
            Rows.Add(new DES_ENRow("Unliving"));
            Rows.Add(new DES_ENRow("Unliving Abominations"));
            Rows.Add(new DES_ENRow("Abominable Army"));
            Rows.Add(new DES_ENRow("Bee Queen's Army"));
            Rows.Add(new DES_ENRow("Hunting Bats"));
            Rows.Add(new DES_ENRow("Dragon Lords"));
            Rows.Add(new DES_ENRow("Fire Demons"));
            Rows.Add(new DES_ENRow("Zmey's Spawn"));
            Rows.Add(new DES_ENRow("Mamunas"));
            Rows.Add(new DES_ENRow("Spors"));
            // Index 1140, `DES_FLAMING_DEMONS`, the last group name.
            Rows.Add(new DES_ENRow("Flaming Demons"));
            // Index 1141, `DES_GOBLIN_VILLAGE`. Indices 1141–1175 are location names.
            Rows.Add(new DES_ENRow("Goblin Village"));
            Rows.Add(new DES_ENRow("Wolf Lair"));
            Rows.Add(new DES_ENRow("Spiders' Nest"));
            Rows.Add(new DES_ENRow("Bear Lair"));
            Rows.Add(new DES_ENRow("Undead Ruins"));
            Rows.Add(new DES_ENRow("Easy Ruins"));
            Rows.Add(new DES_ENRow("Suspicious Tower"));
            Rows.Add(new DES_ENRow("Graveyard"));
            Rows.Add(new DES_ENRow("Bandit Camp"));
            Rows.Add(new DES_ENRow("Suspicious House"));
            // Index 1151, `DES_PLACE_OF_INTEREST`.
            Rows.Add(new DES_ENRow("Place of interest"));
            Rows.Add(new DES_ENRow("City Ruins"));
            Rows.Add(new DES_ENRow("Tower"));
            Rows.Add(new DES_ENRow("House"));
            Rows.Add(new DES_ENRow("Small Hive"));
            Rows.Add(new DES_ENRow("Hive"));
            Rows.Add(new DES_ENRow("Small Rat Lair"));
            Rows.Add(new DES_ENRow("Rat Lair"));
            Rows.Add(new DES_ENRow("Skeleton Tomb"));
            Rows.Add(new DES_ENRow("Undead Army Lair"));
            Rows.Add(new DES_ENRow("Grove"));
            Rows.Add(new DES_ENRow("Dead Grove"));
            // Index 1163, `DES_ELF`, shown as "Elf" in the middle of the location names.
            Rows.Add(new DES_ENRow("Elf"));
            Rows.Add(new DES_ENRow("Snakes' Nest"));
            Rows.Add(new DES_ENRow("Goblins Army"));
            Rows.Add(new DES_ENRow("Bats' Nest"));
            Rows.Add(new DES_ENRow("Nest Tower"));
            Rows.Add(new DES_ENRow("Werewolf Lair"));
            Rows.Add(new DES_ENRow("Druid Lair"));
            Rows.Add(new DES_ENRow("Ancient Hive"));
            Rows.Add(new DES_ENRow("Ancient Tomb"));
            Rows.Add(new DES_ENRow("Raiders' Lair"));
            Rows.Add(new DES_ENRow("Troll Lair"));
            Rows.Add(new DES_ENRow("Dragon Lair"));
            // Index 1175, `DES_ABOMINATION_ARMY_LAIR`, the last location.
            Rows.Add(new DES_ENRow("Abomination Army Lair"));
            // Index 1176, `DES_HUNGRY_UNLIVING`, a lone entry between two runs.
            Rows.Add(new DES_ENRow("Hungry unliving"));
            // Index 1177, `DES_JERKY`. Indices 1177–1194 pair nine dishes as name then
            // description: odd index for the name, the next even index for its `_DES` text. Adding
            // a dish here means inserting two adjacent entries in each sequence, unlike the
            // earlier runs that keep all names before all descriptions.
            Rows.Add(new DES_ENRow("Jerky"));
            // Index 1178, `DES_JERKY_DES`.
            Rows.Add(new DES_ENRow("Cured and dried straps of meat with a decent best before date."));
            Rows.Add(new DES_ENRow("Pulpety"));
            Rows.Add(new DES_ENRow("Minced meat balls, seasoned and served with gravy."));
            Rows.Add(new DES_ENRow("Rabbit stew"));
            Rows.Add(new DES_ENRow("Rabbit or any game, slow cooked and served up with cranberries, yum."));
            // Index 1183, `DES_DUCK_SAUCE`, shown as "Duck in plum sauce".
            Rows.Add(new DES_ENRow("Duck in plum sauce"));
            Rows.Add(new DES_ENRow("Duck, or any poultry you have on hand, served up with a nice fruity sauce."));
            Rows.Add(new DES_ENRow("Cooked Greens"));
            Rows.Add(new DES_ENRow("Greens, thrown in a boiling pot, with lots of seasoning. Not gourmet, but tasty."));
            Rows.Add(new DES_ENRow("Leczo"));
            Rows.Add(new DES_ENRow("A good leczo, made of any veggie you have on hand, but best with peppers."));
            Rows.Add(new DES_ENRow("Fish Gulash"));
            Rows.Add(new DES_ENRow("When you have a lot of leftover fish, and other stuff, make a slow cooked gulash."));
            Rows.Add(new DES_ENRow("Fish Tartare"));
            Rows.Add(new DES_ENRow("Raw fish pieces seasoned and served chilled."));
            // Index 1193, `DES_FISH_SALAD`.
            Rows.Add(new DES_ENRow("Fish Salad"));
            // Index 1194, `DES_FISH_SALAD_DES`, the last interleaved pair.
            Rows.Add(new DES_ENRow("You can't get much healthier than a nice fish salad."));
            // Index 1195, `DES_RAT_WITCH`. Indices 1195–1214 are giant and shadow creatures and
            // their groups.
            Rows.Add(new DES_ENRow("Rat Witch"));
            // Index 1196, `DES_VIELKOLUD`. Index 1212, `DES_VIELKOLUD_CROWS`, shows the same text.
            Rows.Add(new DES_ENRow("Vielkolud"));
            Rows.Add(new DES_ENRow("Planetnik"));
            // Index 1198, `DES_UNLIVING_GIANT`. Index 1230, `DES_WEAK_GIANT_UNDEADS`, shows the
            // same text.
            Rows.Add(new DES_ENRow("Unliving Giant"));
            // Index 1199, `DES_WILDWIVES`, shown in the singular.
            Rows.Add(new DES_ENRow("Wildwife"));
            // Index 1200, `DES_GIANT_OF_DARKNESS`, shown as "Mroki". Several nearby keys also
            // display names unlike their key words: `DES_LESSER_SHADOW_CREATURE` (1202),
            // `DES_WIND_ELEMENTAL` (1203) and `DES_SHADOW_KING` (1204).
            Rows.Add(new DES_ENRow("Mroki"));
            Rows.Add(new DES_ENRow("Shadow Creature"));
            Rows.Add(new DES_ENRow("Shade"));
            Rows.Add(new DES_ENRow("Viatroviec"));
            // Index 1204, `DES_SHADOW_KING`; the group at 1213, `DES_SHADOW_KING_PARTY`, reuses
            // the same displayed lord name.
            Rows.Add(new DES_ENRow("Umbrage Lord"));
            // Index 1205, `DES_WEATHERER`.
            Rows.Add(new DES_ENRow("The Weatherer"));
            // Index 1206, `DES_GIANT_DARKNESS_HORDE`; group names run 1206–1214.
            Rows.Add(new DES_ENRow("Shadow Horde"));
            Rows.Add(new DES_ENRow("Mroki Pack"));
            Rows.Add(new DES_ENRow("Pack of Giants"));
            Rows.Add(new DES_ENRow("Unliving Giants"));
            Rows.Add(new DES_ENRow("Vielkoluds"));
            // Index 1211, `DES_WILDWIVES_ROCKERS`. The literal ends with a space, and that space
            // is part of the stored text.
            Rows.Add(new DES_ENRow("Wildwives "));
            Rows.Add(new DES_ENRow("Vielkolud"));
            Rows.Add(new DES_ENRow("Umbrage Lord's Party"));
            // Index 1214, `DES_PLANETNIK_HORDE`.
            Rows.Add(new DES_ENRow("Planetnik's Horde"));
            // Index 1215, `DES_ELF_VILLAGE`, shown as "Silveroak". Index 1216, `DES_ORC_VILLAGE`,
            // and index 1217, `DES_UNIVERSITY`, also display place names rather than their key
            // words.
            Rows.Add(new DES_ENRow("Silveroak"));
            Rows.Add(new DES_ENRow("Dusktown"));
            Rows.Add(new DES_ENRow("University Town"));
            // Index 1218, `DES_GAETH`; 1219–1221 hold the few-Gaeth group, inventor and scholar.
            Rows.Add(new DES_ENRow("Gaeth"));
            Rows.Add(new DES_ENRow("A few Gaeths"));
            Rows.Add(new DES_ENRow("Inventor"));
            Rows.Add(new DES_ENRow("Scholar"));
            // Index 1222, `DES_MEETING_HALL`. Building names run 1222–1225, with descriptions four
            // places later at 1226–1229.
            Rows.Add(new DES_ENRow("Meeting Hall"));
            Rows.Add(new DES_ENRow("Manger"));
            // Index 1224, `DES_BLESSED_TREE`, shown as "Blessed Tree Symbol".
            Rows.Add(new DES_ENRow("Blessed Tree Symbol"));
            Rows.Add(new DES_ENRow("Archery range"));
            // Index 1226, `DES_MEETING_HALL_DES`.
            Rows.Add(new DES_ENRow("People within the village gain bonuses to Speech, Will and Intelligence. Children growing up can choose the Sage class or have a chance to become a Scholar or an Inventor."));
            Rows.Add(new DES_ENRow("Building a good manger will help attracting Beasts and train your people in animal kinship, while they remain within the bounds of the village. Children growing up to be Gatherers receive 10 more Skill Points."));
            // Index 1228, `DES_BLESSED_TREE_DES`. The permanent-bless and curse-removal effects it
            // describes are text only here.
            Rows.Add(new DES_ENRow("In reverence of the lost Cosmic Tree, this symbol brings the blessings of the Gods. Within the bounds of the village, all Bless effects do not disappear and Curse of Darkness is removed!"));
            Rows.Add(new DES_ENRow("The archery range will ensure proper training in ranged defences, thus providing a bonus to ranged damage for people within the village. Children growing up can choose the Hunter class."));
            // Index 1230, `DES_WEAK_GIANT_UNDEADS`.
            Rows.Add(new DES_ENRow("Unliving Giant"));
            // Index 1231, `DES_WILL_BUILDING`. Building bonus names run 1231–1237, with
            // descriptions seven places later at 1238–1244.
            Rows.Add(new DES_ENRow("Will Bonus"));
            Rows.Add(new DES_ENRow("Speech Bonus"));
            Rows.Add(new DES_ENRow("Intelligence Bonus"));
            Rows.Add(new DES_ENRow("Animal Kinship Bonus"));
            // Index 1235, `DES_BLESS_BUILDING`, shown as "Permanent Bless"; its description is at
            // 1242.
            Rows.Add(new DES_ENRow("Permanent Bless"));
            Rows.Add(new DES_ENRow("Remove Curse"));
            Rows.Add(new DES_ENRow("Ranged Damage Bonus"));
            // Index 1238, `DES_WILL_BUILDING_DES`.
            Rows.Add(new DES_ENRow("Bonus to Will"));
            Rows.Add(new DES_ENRow("Bonus to Speech"));
            Rows.Add(new DES_ENRow("Bonus to Intelligence"));
            Rows.Add(new DES_ENRow("Bonus to Animal Kin"));
            Rows.Add(new DES_ENRow("Any Blessings become permanent while you remain in the village."));
            Rows.Add(new DES_ENRow("Removes the Curse of Darkness"));
            // Index 1244, `DES_RANGED_DAMAGE_BUILDING_DES`.
            Rows.Add(new DES_ENRow("Bonus to Ranged Damage"));
            // Index 1245, `DES_GIANTS_CAVE`.
            Rows.Add(new DES_ENRow("Giant Cave"));
            // Index 1246, `DES_GIANT_QUEST_FAILED`. It shares its opening paragraphs with index
            // 1247 and differs only in the closing text; each literal must be edited separately.
            Rows.Add(new DES_ENRow("The Return of the Giants!\n\nIn the old days, the Giants hummed their everlasting song of life and thus they gave their power to Thea, shaping the mountains, the rivers and all lands. Gentle and wise, the builders walked the lands in peace, until came the time of the little folk. The ancient, wondrous creatures became a danger for their smaller kin, and so, with the aid of elder forces, the Giants begun their eternal slumber. In the state of ever-dreaming, their song of life would continue to keep Thea whole, but also keep the little ones safe.\n\n\nAlas, when the pillars of the world fell, and the Cosmic Tree burnt, all the laws of Thea crumbled into pieces. During the long night, the Darkness devoured the lands and extinguished almost all life, before the miraculous return of the sun. But, unknown to anyone, it also seeped into the dreams of the Giants, slowly corrupting their hearts, minds and souls. Thus, the Umbrage Lord, a creature of pure chaos and destruction, was born and awakened to wreck devastation onto Thea once more! Even after the sun’s return, even if the Cosmic Tree’s power was restored, the rise of the Giants could undo it all and thrust the lands right back into despair.\n\nJust as the song of life once gave peace to Thea, so it now had the power to shatter it into pieces!\n\nAlas, you failed to conquer the Umbrage Lord and his shadow minions, and so the fate of Thea remains forever doomed…\n"));
            // Index 1247, `DES_GIANT_QUEST_SUCCEED`. The typographic apostrophes and the ellipsis
            // character are non-ASCII.
            Rows.Add(new DES_ENRow("The Return of the Giants!\n\nIn the old days, the Giants hummed their everlasting song of life and thus they gave their power to Thea, shaping the mountains, the rivers and all lands. Gentle and wise, the builders walked the lands in peace, until came the time of the little folk. The ancient, wondrous creatures became a danger for their smaller kin, and so, with the aid of elder forces, the Giants begun their eternal slumber. In the state of ever-dreaming, their song of life would continue to keep Thea whole, but also keep the little ones safe.\n\n\nAlas, when the pillars of the world fell, and the Cosmic Tree burnt, all the laws of Thea crumbled into pieces. During the long night, the Darkness devoured the lands and extinguished almost all life, before the miraculous return of the sun. But, unknown to anyone, it also seeped into the dreams of the Giants, slowly corrupting their hearts, minds and souls. Thus, the Umbrage Lord, a creature of pure chaos and destruction, was born and awakened to wreck devastation onto Thea once more! Even after the sun’s return, even if the Cosmic Tree’s power was restored, the rise of the Giants could undo it all and thrust the lands right back into despair.\n\nJust as the song of life once gave peace to Thea, so it now had the power to shatter it into pieces!\n\nBut You, a Deity sworn to protect your people, you stood up to the growing Darkness and you guided your followers to face the Umbrage Lord and his shadow minions!\n\nAs ever, the future remains unclear, who knows what dangers still lurk behind the veil, but for now, the Giants have been tamed once more, and with a bit of luck, you’ll survive long enough for them to fall into the slumber once more…\n"));
            // Index 1248, `DES_CMOK`; indices 1248–1256 are the Cmok and unliving vermin and their
            // groups.
            Rows.Add(new DES_ENRow("Cmok"));
            Rows.Add(new DES_ENRow("Unliving Rat"));
            Rows.Add(new DES_ENRow("Unliving Spider"));
            Rows.Add(new DES_ENRow("Cmok Pack"));
            Rows.Add(new DES_ENRow("Cmok Hord"));
            Rows.Add(new DES_ENRow("Unliving Rat Pack"));
            Rows.Add(new DES_ENRow("Unliving Spider Pack"));
            Rows.Add(new DES_ENRow("Unliving Swarm"));
            // Index 1256, `DES_DEAD_SWARM`, shown as "Unliving Nest".
            Rows.Add(new DES_ENRow("Unliving Nest"));
            // Index 1257, `DES_GOLDMINE`; indices 1257–1260 are further places.
            Rows.Add(new DES_ENRow("Goldmine"));
            Rows.Add(new DES_ENRow("Mithrill Mine"));
            Rows.Add(new DES_ENRow("Place to see"));
            Rows.Add(new DES_ENRow("Hangedman"));
            // Index 1261, `DES_DIVINE_QUEST`. Quest titles run 1261–1276.
            Rows.Add(new DES_ENRow("Divine Quest"));
            Rows.Add(new DES_ENRow("Elven City"));
            Rows.Add(new DES_ENRow("Cosmic Tree"));
            Rows.Add(new DES_ENRow("Theodor's Tutorial"));
            Rows.Add(new DES_ENRow("Dziody"));
            Rows.Add(new DES_ENRow("Vavel Dragon"));
            Rows.Add(new DES_ENRow("Beast Lair"));
            Rows.Add(new DES_ENRow("Kupala Night"));
            Rows.Add(new DES_ENRow("Dying Leshy's Wish"));
            Rows.Add(new DES_ENRow("Zoltis"));
            Rows.Add(new DES_ENRow("King's Quest"));
            Rows.Add(new DES_ENRow("Giants Return"));
            Rows.Add(new DES_ENRow("Looking for the Weatherer"));
            // Index 1274, `DES_CHILD_OF_THE_WIND`. The title contains two spaces in a row, kept
            // exactly as written.
            Rows.Add(new DES_ENRow("Child of the  Wind"));
            Rows.Add(new DES_ENRow("Child Sacrifice"));
            // Index 1276, `DES_SCHOLARS_VILLAGE`, the last quest title.
            Rows.Add(new DES_ENRow("Scholar's Village"));
            // Index 1277, `DES_GOOD_QUALITY`. Indices 1277–1280 alternate name and description:
            // good at 1277–1278, bad at 1279–1280.
            Rows.Add(new DES_ENRow("Good Quality"));
            Rows.Add(new DES_ENRow("This item is of good quality and it is in some way better than other, similar items."));
            // Index 1279, `DES_BAD_QUALITY`.
            Rows.Add(new DES_ENRow("Bad Quality"));
            Rows.Add(new DES_ENRow("The quality of this item is poor and it is in some way worse than other, similar items."));
            // Index 1281, `DES_ADD_RADIUS1`. This run puts two names first (1281–1282) and then
            // their two descriptions (1283–1284), a third layout, so insertions here follow that
            // order.
            Rows.Add(new DES_ENRow("Gathering Radius +1"));
            Rows.Add(new DES_ENRow("Gathering Radius +2"));
            // Index 1283, `DES_ADD_RADIUS1_DES`.
            Rows.Add(new DES_ENRow("Increases the village's gathering radius by 1."));
            Rows.Add(new DES_ENRow("Increases the village's gathering radius by 2."));
            // Index 1285, `DES_BLESSED_PASSAGES`; its description follows at 1286.
            Rows.Add(new DES_ENRow("Blessed Paths"));
            Rows.Add(new DES_ENRow("Marking the vicinity of the village with special pendants allows gatherers to venture further away from home and so increase the gathering range. Does not stack with other paths."));
            // Index 1287, `DES_DWARF_CULTIST`. Indices 1287–1297 are names without descriptions.
            Rows.Add(new DES_ENRow("Dwarf Cultist"));
            // Index 1288, `DES_BEARDED_DWARF_WARRIOR`, shown as "Bearded Dwarf".
            Rows.Add(new DES_ENRow("Bearded Dwarf"));
            Rows.Add(new DES_ENRow("Bound Spirit"));
            Rows.Add(new DES_ENRow("Wilbor"));
            Rows.Add(new DES_ENRow("Wilbert"));
            Rows.Add(new DES_ENRow("Bearded Dwarves"));
            // Index 1293, `DES_DWARF_CULTIST_LEADER`, shown as "Cult Leader".
            Rows.Add(new DES_ENRow("Cult Leader"));
            Rows.Add(new DES_ENRow("Holy Hog Hunt"));
            // Index 1295, `DES_GOBLIN_SHAMAN_KASHIR`, shown as "Kashir".
            Rows.Add(new DES_ENRow("Kashir"));
            Rows.Add(new DES_ENRow("Runesmith"));
            // Index 1297, `DES_BEAR_ARMOURED`, the last key. After this `Add`, a freshly built
            // list holds 1298 rows, one for each entry in `rowNames`.
            Rows.Add(new DES_ENRow("Armoured Bear"));
        }
    }
}
