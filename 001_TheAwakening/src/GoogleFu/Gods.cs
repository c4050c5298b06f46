/*
 * Keeps the eight deities as a table in a singleton created on first Instance access. A god is
 * found by its tag name through GetGenRow, or by a rowIds value used as an index, and both depend
 * on rowIds, rowNames and Rows sharing one order.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class Gods : IGoogleFuDB
	{
		/// <summary>
		/// Member values 0 to 7 match the row indices: (int)rowIds.TAG_BOG_MORENA is 5, which
		/// points at the Morena row.
		/// </summary>
		public enum rowIds : int
		{
			TAG_BOG_VELES,
			TAG_BOG_SVAROG,
			TAG_BOG_ZORYA,
			TAG_BOG_HOROS,
			TAG_BOG_MOKOSH,
			TAG_BOG_MORENA,
			TAG_BOG_LADA,
			TAG_BOG_PERUN,
		}

		public string[] rowNames = new string[] {
			"TAG_BOG_VELES",
			"TAG_BOG_SVAROG",
			"TAG_BOG_ZORYA",
			"TAG_BOG_HOROS",
			"TAG_BOG_MOKOSH",
			"TAG_BOG_MORENA",
			"TAG_BOG_LADA",
			"TAG_BOG_PERUN",
		};

		public List<GodsRow> Rows = new List<GodsRow>();

		private static Gods instance;

		private Gods()
		{
			// Cells follow GodsRow's order: name, description, image stem, unlock, then tiers one
			// to five; every cell but the image starts with DES_ and the god's name.
			Rows.Add(new GodsRow("DES_VELES", "DES_VELES_DES", "Veles", "DES_VELES_UNLOCK", "DES_VELES_TIER1", "DES_VELES_TIER2", "DES_VELES_TIER3", "DES_VELES_TIER4", "DES_VELES_TIER5"));
			Rows.Add(new GodsRow("DES_SVAROG", "DES_SVAROG_DES", "Svarog", "DES_SVAROG_UNLOCK", "DES_SVAROG_TIER1", "DES_SVAROG_TIER2", "DES_SVAROG_TIER3", "DES_SVAROG_TIER4", "DES_SVAROG_TIER5"));
			Rows.Add(new GodsRow("DES_ZORYA", "DES_ZORYA_DES", "Zorya", "DES_ZORYA_UNLOCK", "DES_ZORYA_TIER1", "DES_ZORYA_TIER2", "DES_ZORYA_TIER3", "DES_ZORYA_TIER4", "DES_ZORYA_TIER5"));
			Rows.Add(new GodsRow("DES_HOROS", "DES_HOROS_DES", "Horos", "DES_HOROS_UNLOCK", "DES_HOROS_TIER1", "DES_HOROS_TIER2", "DES_HOROS_TIER3", "DES_HOROS_TIER4", "DES_HOROS_TIER5"));
			Rows.Add(new GodsRow("DES_MOKOSH", "DES_MOKOSH_DES", "Mokosh", "DES_MOKOSH_UNLOCK", "DES_MOKOSH_TIER1", "DES_MOKOSH_TIER2", "DES_MOKOSH_TIER3", "DES_MOKOSH_TIER4", "DES_MOKOSH_TIER5"));
			Rows.Add(new GodsRow("DES_MORENA", "DES_MORENA_DES", "Morena", "DES_MORENA_UNLOCK", "DES_MORENA_TIER1", "DES_MORENA_TIER2", "DES_MORENA_TIER3", "DES_MORENA_TIER4", "DES_MORENA_TIER5"));
			Rows.Add(new GodsRow("DES_LADA", "DES_LADA_DES", "Lada", "DES_LADA_UNLOCK", "DES_LADA_TIER1", "DES_LADA_TIER2", "DES_LADA_TIER3", "DES_LADA_TIER4", "DES_LADA_TIER5"));
			Rows.Add(new GodsRow("DES_PERUN", "DES_PERUN_DES", "Perun", "DES_PERUN_UNLOCK", "DES_PERUN_TIER1", "DES_PERUN_TIER2", "DES_PERUN_TIER3", "DES_PERUN_TIER4", "DES_PERUN_TIER5"));
		}

		public static Gods Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Gods();
				}
				return instance;
			}
		}

		/// <summary>
		/// A tag not listed in rowNames, for example one lacking the TAG_BOG_ prefix, returns null.
		/// </summary>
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
