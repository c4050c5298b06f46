/*
 * Keeps a one-row table as a singleton built on first use of Instance; GetGenRow returns the row
 * at the position of the given name in rowNames, or null when the name is absent.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class AudioOrder : IGoogleFuDB
	{
		// The first barrier lets MHMixer reach loading stage 1; no music ships.
		public string[] rowNames = new string[] {
			"STAGE",
		};

		public List<AudioOrderRow> Rows = new List<AudioOrderRow>();

		private static AudioOrder instance;

		private AudioOrder()
		{
			Rows.Add(new AudioOrderRow("STAGE"));
		}

		public static AudioOrder Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new AudioOrder();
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
