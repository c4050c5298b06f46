/*
 * Holds a single shared table of HELP_PLRow entries, built the first time Instance is read.
 * rowNames and Rows are parallel lists, and GetGenRow returns the row at a name's index in
 * rowNames. Because rowNames is empty, IndexOf always yields -1 here, so GetGenRow returns null
 * for every name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class HELP_PL : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<HELP_PLRow> Rows = new List<HELP_PLRow>();

		private static HELP_PL instance;

		private HELP_PL()
		{
		}

		public static HELP_PL Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new HELP_PL();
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
