/*
 * Stores one special-tag row per challenge id as a lazily built singleton. GetGenRow looks the id
 * up in rowNames and returns the row at the same index, so adding an id means adding its name and
 * its row at matching positions.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class ChallengeSpecials : IGoogleFuDB
	{
		/// <summary>
		/// Thirteen ids; IndexOf is an exact, case-sensitive match, so "ch_fight" or an unlisted id
		/// yields null rather than a row.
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

		public List<ChallengeSpecialsRow> Rows = new List<ChallengeSpecialsRow>();

		private static ChallengeSpecials instance;

		private ChallengeSpecials()
		{
			// Every row carries the same four tags, so each listed id returns identical data; this
			// first row belongs to "NONE".
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
			Rows.Add(new ChallengeSpecialsRow("TAG_BLUNT_DMG", "TAG_POINT_DMG", "TAG_POISON", "TAG_LEECH"));
		}

		public static ChallengeSpecials Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ChallengeSpecials();
				}
				return instance;
			}
		}

		/// <summary>
		/// Example: "CH_HEX" sits at index 3, so Rows[3] is returned; while both lists hold
		/// thirteen entries, a found index always lies within Rows.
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
