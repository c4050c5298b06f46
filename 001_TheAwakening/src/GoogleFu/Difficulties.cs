/*
 * Lists every level of every difficulty category as one table held in a singleton created on first
 * Instance access. A level is found by the key "Category_level", whose index in rowNames is also
 * its index in Rows; each row holds the category, the text key of the level's label and its
 * numeric value.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class Difficulties : IGoogleFuDB
	{
		// Categories in DifficultyOptions order, one row per level (the index the game stores);
		// each level adds 10% to the score multiplier.
		public string[] rowNames = new string[] {
			"WorldSize_0",
			"WorldSize_1",
			"WorldSize_2",
			"Reshuffles_0",
			"Reshuffles_1",
			"Reshuffles_2",
			"WordlProgression_0",
			"WordlProgression_1",
			"WordlProgression_2",
			"WordlProgression_3",
			"ChallengesDifficulty_0",
			"ChallengesDifficulty_1",
			"ChallengesDifficulty_2",
			"ChallengesDifficulty_3",
			"EnemyAggressiveness_0",
			"EnemyAggressiveness_1",
			"EnemyAggressiveness_2",
			"EnemyAggressiveness_3",
			"StartingVillagers_0",
			"StartingVillagers_1",
			"StartingVillagers_2",
			"Saves_0",
			"Saves_1",
			"Economy_0",
			"Economy_1",
			"Economy_2",
			"Economy_3",
			"Realism_0",
			"Realism_1",
			"GroupLimits_0",
			"GroupLimits_1",
			"GroupLimits_2",
			"SnailMode_0",
			"SnailMode_1",
			"SnailMode_2",
			"BloodBath_0",
			"BloodBath_1",
		};

		/// <summary>
		/// Thirty-seven rows, one per name above; the counts per category run 3, 3, 4, 4, 4, 3, 2,
		/// 4, 2, 3, 3, 2, so a category's first row index is the sum of the counts before it.
		/// </summary>
		public List<DifficultiesRow> Rows = new List<DifficultiesRow>();

		private static Difficulties instance;

		/// <summary>
		/// The value cell is ten times the level: "Economy_3" is index 23 + 3 = 26, and Rows[26]
		/// holds Economy, UI_GODLIKE, 30. Saves, Realism and BloodBath label their levels
		/// UI_NO/UI_YES and SnailMode uses UI_OFF/UI_LOW/UI_HIGH; the other categories use
		/// difficulty labels.
		/// </summary>
		private Difficulties()
		{
			Rows.Add(new DifficultiesRow("WorldSize", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("WorldSize", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("WorldSize", "UI_DIFFICULT", "20"));
			Rows.Add(new DifficultiesRow("Reshuffles", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("Reshuffles", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("Reshuffles", "UI_DIFFICULT", "20"));
			// Category strings repeat the "WordlProgression" spelling of the keys; matching is
			// exact, so "WorldProgression_0" finds nothing.
			Rows.Add(new DifficultiesRow("WordlProgression", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("WordlProgression", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("WordlProgression", "UI_DIFFICULT", "20"));
			Rows.Add(new DifficultiesRow("WordlProgression", "UI_GODLIKE", "30"));
			Rows.Add(new DifficultiesRow("ChallengesDifficulty", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("ChallengesDifficulty", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("ChallengesDifficulty", "UI_DIFFICULT", "20"));
			Rows.Add(new DifficultiesRow("ChallengesDifficulty", "UI_GODLIKE", "30"));
			Rows.Add(new DifficultiesRow("EnemyAggressiveness", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("EnemyAggressiveness", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("EnemyAggressiveness", "UI_DIFFICULT", "20"));
			Rows.Add(new DifficultiesRow("EnemyAggressiveness", "UI_GODLIKE", "30"));
			Rows.Add(new DifficultiesRow("StartingVillagers", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("StartingVillagers", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("StartingVillagers", "UI_DIFFICULT", "20"));
			Rows.Add(new DifficultiesRow("Saves", "UI_NO", "0"));
			Rows.Add(new DifficultiesRow("Saves", "UI_YES", "10"));
			Rows.Add(new DifficultiesRow("Economy", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("Economy", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("Economy", "UI_DIFFICULT", "20"));
			Rows.Add(new DifficultiesRow("Economy", "UI_GODLIKE", "30"));
			Rows.Add(new DifficultiesRow("Realism", "UI_NO", "0"));
			Rows.Add(new DifficultiesRow("Realism", "UI_YES", "10"));
			Rows.Add(new DifficultiesRow("GroupLimits", "UI_EASY", "0"));
			Rows.Add(new DifficultiesRow("GroupLimits", "UI_NORMAL", "10"));
			Rows.Add(new DifficultiesRow("GroupLimits", "UI_DIFFICULT", "20"));
			Rows.Add(new DifficultiesRow("SnailMode", "UI_OFF", "0"));
			Rows.Add(new DifficultiesRow("SnailMode", "UI_LOW", "10"));
			Rows.Add(new DifficultiesRow("SnailMode", "UI_HIGH", "20"));
			Rows.Add(new DifficultiesRow("BloodBath", "UI_NO", "0"));
			Rows.Add(new DifficultiesRow("BloodBath", "UI_YES", "10"));
		}

		public static Difficulties Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Difficulties();
				}
				return instance;
			}
		}

		/// <summary>
		/// Lookup is an ordinal, case-sensitive linear scan of the thirty-seven names; an unknown
		/// or misspelt key returns null, never a default level.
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
