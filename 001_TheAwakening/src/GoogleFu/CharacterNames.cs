/*
 * Holds one name row as a lazily built singleton, found by the position of "NAMES_HUMAN" in
 * rowNames.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class CharacterNames : IGoogleFuDB
	{
		public string[] rowNames = new string[] {
			"NAMES_HUMAN",
		};

		public List<CharacterNamesRow> Rows = new List<CharacterNamesRow>();

		private static CharacterNames instance;

		private CharacterNames()
		{
			// Each cell is one space-separated string: two lists of given names, then two race
			// ids.
			Rows.Add(new CharacterNamesRow("Bogdan Dobromir Jarek Lech Miroslav Radek Stanislav Wojtek", "Bozena Dobrava Jaroslava Ludmila Milena Rada Vesna Zlata", "RA_HUMAN RA_HUMAN_SAGE"));
		}

		public static CharacterNames Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CharacterNames();
				}
				return instance;
			}
		}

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
