/*
 * Holds the UI_FRC text table as a single instance, created on first access, whose rows are looked
 * up by name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class UI_FRC : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<UI_FRCRow> Rows = new List<UI_FRCRow>();

		private static UI_FRC instance;

		private UI_FRC()
		{
		}

		public static UI_FRC Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new UI_FRC();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// Rows are found by position, with rowNames[i] naming Rows[i], so the two must keep
			// the same order; an unknown name gives null.
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
