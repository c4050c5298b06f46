/*
 * Gives the French help table a singleton with no rows: while rowNames stays empty, IndexOf
 * returns -1 for every name and GetGenRow returns null without touching Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class HELP_FR : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<HELP_FRRow> Rows = new List<HELP_FRRow>();

		private static HELP_FR instance;

		private HELP_FR()
		{
		}

		public static HELP_FR Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new HELP_FR();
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
