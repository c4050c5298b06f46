/*
 * Holds game tuning numbers as a single shared table of SettingsRow entries, built the first time
 * Instance is read. Each SET_ name in rowNames lines up by index with a row whose value cell
 * parses to an int. For example, GetGenRow("SET_DEFAULT_MP") finds index 2 and returns the row
 * holding 5, which GetStringData("value") reads back as "5".
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class Settings : IGoogleFuDB
	{
		// OID = row index, so the members keep the row order.
		public enum rowIds
		{
			SET_INTERRUP_EVENT_CHANCE,
			SET_GROUP_EVENT_CHANCE,
			SET_DEFAULT_MP,
			SET_CHARACTER_EXTRA_CARGO,
			SET_XP_PER_UNLOCK,
			SET_DROP_CHANCE,
			SET_EVENTS_DIFFICULTY_PROGRESS,
			SET_EVENTS_DIFFICULTY_BY_DIST,
			SET_DIFFICULT_VICTORY_WIN,
			SET_POPULATION_WIN_VALUE,
			SET_RESEARCH_POINTS_WIN,
			SET_GREAT_BUILDINGS_WIN,
			SET_GREAT_BUILDINGS_COST,
		}

		/// <summary>
		/// Settlements uses the same SET_ prefix for its own names, but each table searches only
		/// its own rowNames.
		/// </summary>
		public string[] rowNames = new string[] {
			"SET_INTERRUP_EVENT_CHANCE",
			"SET_GROUP_EVENT_CHANCE",
			"SET_DEFAULT_MP",
			"SET_CHARACTER_EXTRA_CARGO",
			"SET_XP_PER_UNLOCK",
			"SET_DROP_CHANCE",
			"SET_EVENTS_DIFFICULTY_PROGRESS",
			"SET_EVENTS_DIFFICULTY_BY_DIST",
			"SET_DIFFICULT_VICTORY_WIN",
			"SET_POPULATION_WIN_VALUE",
			"SET_RESEARCH_POINTS_WIN",
			"SET_GREAT_BUILDINGS_WIN",
			"SET_GREAT_BUILDINGS_COST",
		};

		public List<SettingsRow> Rows = new List<SettingsRow>();

		private static Settings instance;

		/// <summary>
		/// Values are passed as strings and parsed in SettingsRow; a value that fails to parse is
		/// logged and becomes 0.
		/// </summary>
		private Settings()
		{
			Rows.Add(new SettingsRow("10"));
			Rows.Add(new SettingsRow("10"));
			Rows.Add(new SettingsRow("5"));
			Rows.Add(new SettingsRow("50"));
			Rows.Add(new SettingsRow("5"));
			Rows.Add(new SettingsRow("50"));
			Rows.Add(new SettingsRow("10"));
			Rows.Add(new SettingsRow("5"));
			Rows.Add(new SettingsRow("1"));
			Rows.Add(new SettingsRow("12"));
			Rows.Add(new SettingsRow("20"));
			Rows.Add(new SettingsRow("1"));
			Rows.Add(new SettingsRow("1000"));
		}

		public static Settings Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Settings();
				}
				return instance;
			}
		}

		/// <summary>
		/// Unknown names, including ones that differ only in letter case, return null.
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
