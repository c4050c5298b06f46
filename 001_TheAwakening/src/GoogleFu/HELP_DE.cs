/*
 * Gives the German help table a singleton with no rows: while rowNames stays empty, IndexOf
 * returns -1 for every name and GetGenRow returns null without touching Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class HELP_DE : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<HELP_DERow> Rows = new List<HELP_DERow>();

		private static HELP_DE instance;

		private HELP_DE()
		{
		}

		public static HELP_DE Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new HELP_DE();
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
