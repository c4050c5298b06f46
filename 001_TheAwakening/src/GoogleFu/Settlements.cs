/*
 * Defines a single shared table of settlement templates, built the first time Instance is read.
 * The rowIds enum, rowNames and the constructor's rows share one order, so GetGenRow returns the
 * row at a name's index, or null for an unknown name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class Settlements : IGoogleFuDB
	{
		public enum rowIds : int
		{
			SET_CITY_RUINS,
			SET_CITY_RUINS_HARD,
			SET_CITY_RUINS_MEDIUM,
			SET_CITY_RUINS_NORMAL,
		}

		public string[] rowNames = new string[] {
			"SET_CITY_RUINS",
			"SET_CITY_RUINS_HARD",
			"SET_CITY_RUINS_MEDIUM",
			"SET_CITY_RUINS_NORMAL",
		};

		public List<SettlementsRow> Rows = new List<SettlementsRow>();

		private static Settlements instance;

		/// <summary>
		/// The four rows differ only in the defender count and the last number: 100/1, 300/8, 200/6
		/// and 150/3. They are listed in enum order, so HARD comes before MEDIUM and NORMAL.
		/// </summary>
		private Settlements()
		{
			Rows.Add(new SettlementsRow("DES_CITY_RUINS", "", "CityRuins", "TE_City Ruins", "Default Challenge", "100xGR_RAT_FEW", "", "", "1"));
			Rows.Add(new SettlementsRow("DES_CITY_RUINS", "", "CityRuins", "TE_City Ruins", "Default Challenge", "300xGR_RAT_FEW", "", "", "8"));
			Rows.Add(new SettlementsRow("DES_CITY_RUINS", "", "CityRuins", "TE_City Ruins", "Default Challenge", "200xGR_RAT_FEW", "", "", "6"));
			Rows.Add(new SettlementsRow("DES_CITY_RUINS", "", "CityRuins", "TE_City Ruins", "Default Challenge", "150xGR_RAT_FEW", "", "", "3"));
		}

		public static Settlements Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Settlements();
				}
				return instance;
			}
		}

		/// <summary>
		/// For example, "SET_CITY_RUINS_MEDIUM" is index 2, which selects the row with
		/// 200xGR_RAT_FEW.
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
