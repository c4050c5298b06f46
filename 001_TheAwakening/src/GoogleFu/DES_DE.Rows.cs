/*
 * Gives the German description table a singleton with no rows: while rowNames stays empty, IndexOf
 * returns -1 for every name and GetGenRow returns null without touching Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class DES_DE : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<DES_DERow> Rows = new List<DES_DERow>();

		private static DES_DE instance;

		private DES_DE()
		{
		}

		public static DES_DE Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new DES_DE();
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
