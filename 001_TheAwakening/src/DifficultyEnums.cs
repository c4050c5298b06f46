/*
 * Lists difficulty settings and presets; each trailing MAX equals the count before it (12 and 4).
 */
using UnityEngine;

public enum DifficultyOptions
{
	WorldSize,
	Reshuffles,
	WordlProgression,
	ChallengesDifficulty,
	EnemyAggressiveness,
	StartingVillagers,
	Saves,
	Economy,
	Realism,
	GroupLimits,
	SnailMode,
	BloodBath,
	MAX
}

public enum DifficultyPresets
{
	Easy,
	Normal,
	Difficult,
	Godlike,
	MAX
}
