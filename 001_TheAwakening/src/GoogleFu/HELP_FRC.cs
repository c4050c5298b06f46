/*
 * Gives the HELP_FRC table a singleton with no rows: while rowNames stays empty, IndexOf returns
 * -1 for every name and GetGenRow returns null without touching Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class HELP_FRC : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<HELP_FRCRow> Rows = new List<HELP_FRCRow>();

		private static HELP_FRC instance;

		private HELP_FRC()
		{
		}

		public static HELP_FRC Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new HELP_FRC();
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
