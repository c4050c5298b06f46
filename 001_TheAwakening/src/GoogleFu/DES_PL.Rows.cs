/*
 * Gives the Polish description table a singleton with no rows: while rowNames stays empty, IndexOf
 * returns -1 for every name and GetGenRow returns null without touching Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class DES_PL : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<DES_PLRow> Rows = new List<DES_PLRow>();

		private static DES_PL instance;

		private DES_PL()
		{
		}

		public static DES_PL Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new DES_PL();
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
