/*
 * Defines a single shared table of races keyed by RA_ names, built the first time Instance is
 * read. The rowIds enum, rowNames and the constructor's rows share one order. GetGenRow relies on
 * that order to return the row at the name's index, or null for an unknown name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class Races : IGoogleFuDB
	{
		/// <summary>
		/// Casting a member to int gives its row index; for example, RA_ELF is 3.
		/// </summary>
		public enum rowIds : int
		{
			RA_BEAST,
			RA_DEMON,
			RA_DWARF,
			RA_ELF,
			RA_GOBLIN,
			RA_HUMAN,
			RA_HUMAN_SAGE,
			RA_ORC,
		}

		public string[] rowNames = new string[] {
			"RA_BEAST",
			"RA_DEMON",
			"RA_DWARF",
			"RA_ELF",
			"RA_GOBLIN",
			"RA_HUMAN",
			"RA_HUMAN_SAGE",
			"RA_ORC",
		};

		public List<RacesRow> Rows = new List<RacesRow>();

		private static Races instance;

		/// <summary>
		/// Each row's arguments are: a key, an empty cell, a list of NxTAG stat entries, a gender
		/// tag list, an empty cell and a race id.
		/// </summary>
		private Races()
		{
			// RA_BEAST is the only row with a shorter stat list. It has no intelligence, will,
			// speech or attractiveness entries, and 6 health instead of 10.
			Rows.Add(new RacesRow("RA_BEAST", "", "2xTAG_STRENGTH 4xTAG_DEXTERITY 3xTAG_PERCEPTION 6xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_BEAST"));
			Rows.Add(new RacesRow("RA_DEMON", "", "3xTAG_STRENGTH 3xTAG_DEXTERITY 3xTAG_INTELLIGENCE 3xTAG_WILL 3xTAG_SPEECH 2xTAG_ATTRACTIVENESS 2xTAG_PERCEPTION 10xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_DEMON"));
			Rows.Add(new RacesRow("RA_DWARF", "", "3xTAG_STRENGTH 3xTAG_DEXTERITY 3xTAG_INTELLIGENCE 3xTAG_WILL 3xTAG_SPEECH 2xTAG_ATTRACTIVENESS 2xTAG_PERCEPTION 10xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_DWARF"));
			// This row's first cell is DES_ELF, while every other row reuses its RA_ name.
			Rows.Add(new RacesRow("DES_ELF", "", "3xTAG_STRENGTH 3xTAG_DEXTERITY 3xTAG_INTELLIGENCE 3xTAG_WILL 3xTAG_SPEECH 2xTAG_ATTRACTIVENESS 2xTAG_PERCEPTION 10xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_ELF"));
			Rows.Add(new RacesRow("RA_GOBLIN", "", "3xTAG_STRENGTH 3xTAG_DEXTERITY 3xTAG_INTELLIGENCE 3xTAG_WILL 3xTAG_SPEECH 2xTAG_ATTRACTIVENESS 2xTAG_PERCEPTION 10xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_GOBLIN"));
			Rows.Add(new RacesRow("RA_HUMAN", "", "3xTAG_STRENGTH 3xTAG_DEXTERITY 3xTAG_INTELLIGENCE 3xTAG_WILL 3xTAG_SPEECH 2xTAG_ATTRACTIVENESS 2xTAG_PERCEPTION 10xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_HUMAN"));
			// RA_HUMAN_SAGE matches RA_HUMAN except for 8 health, and its last cell points back to
			// RA_HUMAN. SubRaces uses this row for the sage.
			Rows.Add(new RacesRow("RA_HUMAN_SAGE", "", "3xTAG_STRENGTH 3xTAG_DEXTERITY 3xTAG_INTELLIGENCE 3xTAG_WILL 3xTAG_SPEECH 2xTAG_ATTRACTIVENESS 2xTAG_PERCEPTION 8xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_HUMAN"));
			Rows.Add(new RacesRow("RA_ORC", "", "3xTAG_STRENGTH 3xTAG_DEXTERITY 3xTAG_INTELLIGENCE 3xTAG_WILL 3xTAG_SPEECH 2xTAG_ATTRACTIVENESS 2xTAG_PERCEPTION 10xTAG_HEALTH", "1xTAG_GENDER_FEMALE", "", "RA_ORC"));
		}

		public static Races Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Races();
				}
				return instance;
			}
		}

		/// <summary>
		/// Lookup uses the exact name: "RA_HUMAN_SAGE" returns index 6, while "ra_human" returns
		/// null.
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
