/*
 * Enumerates the achievements by category; with no explicit values they are numbered from zero in
 * declaration order.
 */
using UnityEngine;

public enum Achievement
{
	// Kingdom Building
	AWAKENED,
	FULL_PANTHEON,
	SUPREME_DEITY,
	ABSOLUTE_POWER,
	MASTER_GATHERER,
	MASTER_CRAFTSMAN,
	MASTER_BUILDER,
	SAVING_HAND,
	WHOA_WHERES_THE_FIRE,
	NO_EASY_TASKS,
	// Battle Torn
	LONG_DAYS_LONG_NIGHTS,
	DIVINE_ARMY,
	ANIMAL_PLANET,
	GOBLIN_CAVE,
	ORC_BLOOD,
	DEMON_SYMBOL,
	// Armored
	YOU_HAVE_MY_SWORD,
	YOU_HAVE_MY_BOW,
	YOU_HAVE_MY_AXE,
	BABY_BOOM,
	FROM_SAND_TO_GOLD,
	FROM_GOLD_TO_MITHRILL,
	// Adventure
	LOCAL_HERO,
	DRAGON_SLAYER,
	OVERLORD,
	// Story
	EVERY_DECISION_COUNTS,
	STORYTELLER,
	DIPLOMAT,
	WARMONGER,
	PIECE_OF_CAKE,
	// Modes
	LEGENDARY_CRAFTSMAN,
	/// <summary>
	/// Not an achievement: as the last member its value, 31, counts the entries above.
	/// </summary>
	MAX
}
