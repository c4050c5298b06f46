/*
 * Holds a single shared HELP_RURow table, built the first time Instance is read. GetGenRow returns
 * the row whose index in Rows matches the name's position in rowNames. Because rowNames is empty,
 * every lookup finds no index and returns null.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class HELP_RU : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<HELP_RURow> Rows = new List<HELP_RURow>();

		private static HELP_RU instance;

		private HELP_RU()
		{
		}

		public static HELP_RU Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new HELP_RU();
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
