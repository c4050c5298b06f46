/*
 * Provides a single shared KeyMapping table, built the first time Instance is read. Its rowNames
 * and Rows are both empty, so GetGenRow finds no index and returns null for every name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class KeyMapping : IGoogleFuDB
	{
		// No help entry names a console button, so nothing is mapped.
		public string[] rowNames = new string[0];

		public List<KeyMappingRow> Rows = new List<KeyMappingRow>();

		private static KeyMapping instance;

		private KeyMapping()
		{
		}

		public static KeyMapping Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new KeyMapping();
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
