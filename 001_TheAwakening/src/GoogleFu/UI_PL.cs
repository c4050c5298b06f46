/*
 * Holds the UI_PL text table as a single instance, created on first access, whose rows are looked
 * up by name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class UI_PL : IGoogleFuDB
	{
		// No texts of this language ship; Localization falls back to the keys.
		public string[] rowNames = new string[0];

		public List<UI_PLRow> Rows = new List<UI_PLRow>();

		private static UI_PL instance;

		private UI_PL()
		{
		}

		public static UI_PL Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new UI_PL();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// rowNames[i] names Rows[i], so both must stay in the same order and length; a name
			// that is not listed returns null.
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
