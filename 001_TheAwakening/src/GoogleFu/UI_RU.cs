/*
 * Holds the UI_RU text table as a single instance, created on first access, whose rows are looked
 * up by name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class UI_RU : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<UI_RURow> Rows = new List<UI_RURow>();

		private static UI_RU instance;

		private UI_RU()
		{
		}

		public static UI_RU Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new UI_RU();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// Lookup is by position, with rowNames[i] naming Rows[i], so the two must keep the
			// same order; an unknown name gives null.
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
