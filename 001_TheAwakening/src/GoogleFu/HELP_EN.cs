/*
 * Holds the English help texts as a singleton built on first Instance access; each topic has a
 * title row under its key and a body row under the key with _DES appended, and a row is found by
 * matching the key's index in rowNames to Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class HELP_EN : IGoogleFuDB
	{
		// The help topics (UI/HelpContent/<topic>) and the texts their pages show.
		public string[] rowNames = new string[] {
			"HELP_MAIN_MENU",
			"HELP_MAIN_MENU_DES",
			"HELP_PROFILES",
			"HELP_PROFILES_DES",
			"HELP_SETTINGS",
			"HELP_SETTINGS_DES",
		};

		public List<HELP_ENRow> Rows = new List<HELP_ENRow>();

		private static HELP_EN instance;

		private HELP_EN()
		{
			// Rows alternate title and body in rowNames order, so HELP_PROFILES_DES at index 3
			// returns the profile description.
			Rows.Add(new HELP_ENRow("Main menu"));
			Rows.Add(new HELP_ENRow("Start a new game or continue the saved one. Change the profile, the settings or the language here; the flag shows the language in use."));
			Rows.Add(new HELP_ENRow("Profiles"));
			Rows.Add(new HELP_ENRow("Each profile keeps its own progress and saved game. Create a profile in the system profile folder or in the game folder, rename or delete the chosen one, and select it to play with it."));
			Rows.Add(new HELP_ENRow("Settings"));
			Rows.Add(new HELP_ENRow("Changes take effect when applied; cancel restores the previous values. A new resolution must be confirmed within 15 seconds. Resetting the profile clears its progress and the saved game."));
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

		/// <summary>
		/// Keys not listed in rowNames, including any in the wrong case, return null.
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
