/*
 * Holds the single enemy group GR_RAT_FEW as a lazily built singleton, with rowIds, rowNames and
 * Rows sharing index 0.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class Groups : IGoogleFuDB
	{
		public enum rowIds : int
		{
			GR_RAT_FEW,
		}

		public string[] rowNames = new string[] {
			"GR_RAT_FEW",
		};

		public List<GroupsRow> Rows = new List<GroupsRow>();

		private static Groups instance;

		private Groups()
		{
			// The preferred-spawn cell is empty, so that list ends up empty; the members cell
			// holds one entry.
			Rows.Add(new GroupsRow("DES_HULKING_RATS", "Default Challenge", "3xSR_HULKING_RAT", "", "1"));
		}

		public static Groups Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Groups();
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
