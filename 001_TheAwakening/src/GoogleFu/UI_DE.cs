/*
 * Holds the UI_DE text table as a single instance, created on first access, whose rows are looked
 * up by name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class UI_DE : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<UI_DERow> Rows = new List<UI_DERow>();

		private static UI_DE instance;

		private UI_DE()
		{
		}

		public static UI_DE Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new UI_DE();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// Rows are matched by position, with rowNames[i] naming Rows[i], so both must keep the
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
