/*
 * Holds six named colours as a singleton built on first Instance access, reachable by name through
 * GetGenRow or by a rowIds value used as a direct index into Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class Colors : IGoogleFuDB
	{
		// OID = row index, so the members keep the row order.
		public enum rowIds
		{
			COLOR_BLACK_FONT,
			COLOR_DARK_NEUTRAL,
			COLOR_GREEN_GAIN,
			COLOR_GREEN_POSITIVE,
			COLOR_RED_LOSE,
			COLOR_RED_NEGATIVE,
		}

		public string[] rowNames = new string[] {
			"COLOR_BLACK_FONT",
			"COLOR_DARK_NEUTRAL",
			"COLOR_GREEN_GAIN",
			"COLOR_GREEN_POSITIVE",
			"COLOR_RED_LOSE",
			"COLOR_RED_NEGATIVE",
		};

		public List<ColorsRow> Rows = new List<ColorsRow>();

		private static Colors instance;

		private Colors()
		{
			// Four numeric strings per row, each between 0 and 1 here with the last always 1; the
			// gain/positive and lose/negative pairs hold equal values.
			Rows.Add(new ColorsRow("0", "0", "0", "1"));
			Rows.Add(new ColorsRow("0.3", "0.3", "0.3", "1"));
			Rows.Add(new ColorsRow("0", "0.5", "0", "1"));
			Rows.Add(new ColorsRow("0", "0.5", "0", "1"));
			Rows.Add(new ColorsRow("0.7", "0", "0", "1"));
			Rows.Add(new ColorsRow("0.7", "0", "0", "1"));
		}

		public static Colors Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Colors();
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
