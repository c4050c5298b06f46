/*
 * Defines the per-challenge table, with a UI text key, an empty cell and nine tag cells per row,
 * held in a singleton built on first Instance access. Rows are found by name through rowNames or,
 * via rowIds, by index, and both routes rely on rowIds, rowNames and Rows listing the challenges
 * in one order.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class Challenges : IGoogleFuDB
	{
		/// <summary>
		/// Each member's integer value equals its row index: (int)rowIds.CH_HEX is 3, the index of
		/// "CH_HEX" in rowNames and of the hex row in Rows. Reordering or inserting a member
		/// without moving the matching name and row breaks that match.
		/// </summary>
		public enum rowIds : int
		{
			NONE,
			CH_COMBAT,
			CH_FIGHT,
			CH_HEX,
			CH_HUNTING,
			CH_INITIATIVE,
			CH_INTUITION,
			CH_PHISICAL,
			CH_RACE,
			CH_SICKNESS,
			CH_SNEAK,
			CH_SOCIAL,
			CH_TACTIC,
		}

		/// <summary>
		/// Lookup keys as written, including the spelling "CH_PHISICAL"; a caller passing any other
		/// spelling gets null.
		/// </summary>
		public string[] rowNames = new string[] {
			"NONE",
			"CH_COMBAT",
			"CH_FIGHT",
			"CH_HEX",
			"CH_HUNTING",
			"CH_INITIATIVE",
			"CH_INTUITION",
			"CH_PHISICAL",
			"CH_RACE",
			"CH_SICKNESS",
			"CH_SNEAK",
			"CH_SOCIAL",
			"CH_TACTIC",
		};

		public List<ChallengesRow> Rows = new List<ChallengesRow>();

		private static Challenges instance;

		/// <summary>
		/// The CH_COMBAT, CH_FIGHT and CH_INITIATIVE rows carry identical cells, and every row has
		/// an empty second cell and ends in TAG_WOUND.
		/// </summary>
		private Challenges()
		{
			// The "NONE" row at index 0 still carries full data, so looking up "NONE" returns a
			// usable row rather than null.
			Rows.Add(new ChallengesRow("UI_CHALLENGE_PHASE", "", "TAG_DAMAGE", "TAG_ARMOUR", "TAG_DEXTERITY", "TAG_TACTICS", "TAG_DEFENSE", "TAG_RANGED_DAMAGE", "TAG_PERCEPTION", "TAG_STEALTH", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_FIGHT", "", "TAG_DAMAGE", "TAG_ARMOUR", "TAG_DEXTERITY", "TAG_TACTICS", "TAG_DEFENSE", "TAG_RANGED_DAMAGE", "TAG_PERCEPTION", "TAG_STEALTH", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_FIGHT", "", "TAG_DAMAGE", "TAG_ARMOUR", "TAG_DEXTERITY", "TAG_TACTICS", "TAG_DEFENSE", "TAG_RANGED_DAMAGE", "TAG_PERCEPTION", "TAG_STEALTH", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_HEX", "", "TAG_MAGIC", "TAG_WILL", "TAG_FOLKLORE", "TAG_INTELLIGENCE", "TAG_FOLKLORE", "TAG_PERCEPTION", "TAG_TACTICS", "TAG_MAGIC", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_HUNT", "", "TAG_RANGED_DAMAGE", "TAG_ARMOUR", "TAG_STEALTH", "TAG_ANIMAL_KINSHIP", "TAG_DEXTERITY", "TAG_PERCEPTION", "TAG_TACTICS", "TAG_STEALTH", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_FIGHT", "", "TAG_DAMAGE", "TAG_ARMOUR", "TAG_DEXTERITY", "TAG_TACTICS", "TAG_DEFENSE", "TAG_RANGED_DAMAGE", "TAG_PERCEPTION", "TAG_STEALTH", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_INTUITION", "", "TAG_INTELLIGENCE", "TAG_WILL", "TAG_PERCEPTION", "TAG_FOLKLORE", "TAG_WILL", "TAG_PERCEPTION", "TAG_TACTICS", "TAG_FOLKLORE", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_PHYSICAL", "", "TAG_STRENGTH", "TAG_HEALTH", "TAG_DEXTERITY", "TAG_STRENGTH", "TAG_HEALTH", "TAG_DEXTERITY", "TAG_TACTICS", "TAG_PERCEPTION", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_PHYSICAL", "", "TAG_DEXTERITY", "TAG_HEALTH", "TAG_STRENGTH", "TAG_DEXTERITY", "TAG_HEALTH", "TAG_PERCEPTION", "TAG_TACTICS", "TAG_STEALTH", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_CURE", "", "TAG_MEDIC", "TAG_HEALTH", "TAG_INTELLIGENCE", "TAG_MEDIC", "TAG_WILL", "TAG_FOLKLORE", "TAG_TACTICS", "TAG_INTELLIGENCE", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_SNEAK", "", "TAG_STEALTH", "TAG_PERCEPTION", "TAG_DEXTERITY", "TAG_STEALTH", "TAG_DEXTERITY", "TAG_PERCEPTION", "TAG_TACTICS", "TAG_STEALTH", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_SOCIAL", "", "TAG_SPEECH", "TAG_WILL", "TAG_ATTRACTIVENESS", "TAG_INTELLIGENCE", "TAG_FOLKLORE", "TAG_ATTRACTIVENESS", "TAG_TACTICS", "TAG_INTELLIGENCE", "TAG_WOUND"));
			Rows.Add(new ChallengesRow("UI_CHALLENGE_TACTICAL", "", "TAG_TACTICS", "TAG_INTELLIGENCE", "TAG_PERCEPTION", "TAG_TACTICS", "TAG_WILL", "TAG_PERCEPTION", "TAG_INTELLIGENCE", "TAG_STEALTH", "TAG_WOUND"));
		}

		public static Challenges Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Challenges();
				}
				return instance;
			}
		}

		/// <summary>
		/// Returns null only for names missing from rowNames; any name found maps straight to the
		/// row at its index.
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
