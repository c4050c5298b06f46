using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class HELP_EN : IGoogleFuDB
	{
		// The code names no help keys; help pages show their own texts.
		public string[] rowNames = new string[0];

		public List<HELP_ENRow> Rows = new List<HELP_ENRow>();

		private static HELP_EN instance;

		private HELP_EN()
		{
		}

		public static HELP_EN Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new HELP_EN();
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
