/*
 * Holds the UI_FR text table as a single instance, created on first access, whose rows are looked
 * up by name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class UI_FR : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<UI_FRRow> Rows = new List<UI_FRRow>();

		private static UI_FR instance;

		private UI_FR()
		{
		}

		public static UI_FR Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new UI_FR();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// Lookup is by position: rowNames[i] names Rows[i], so both must stay in the same
			// order; a name not listed returns null.
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
