/*
 * Keeps a single shared table of help entries for icons and screens, built the first time Instance
 * is read. rowNames and the constructor's rows are kept in the same order. GetGenRow returns the
 * row whose index matches the name's position in rowNames, or null for an unknown name.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class ItemHelp : IGoogleFuDB
	{
		// OID = row index, so the members keep the row order.
		public enum rowIds
		{
			IH_OFFENSE_BLUNT,
			IH_OFFENSE_POINT,
			IH_OFFENSE_SLASH,
			IH_MAIN_MENU,
			IH_PROFILES,
			IH_SETTINGS,
		}

		// Offense icons of the cards (tooltips reuse the damage texts of DES_*), then screens with help topics.
		public string[] rowNames = new string[] {
			"IH_OFFENSE_BLUNT",
			"IH_OFFENSE_POINT",
			"IH_OFFENSE_SLASH",
			"IH_MAIN_MENU",
			"IH_PROFILES",
			"IH_SETTINGS",
		};

		public List<ItemHelpRow> Rows = new List<ItemHelpRow>();

		private static ItemHelp instance;

		/// <summary>
		/// Each row passes eleven positional strings to ItemHelpRow. The first three rows fill the
		/// ninth and tenth positions with DES_ keys, and the last three fill the second position
		/// with a HELP_ key.
		/// </summary>
		private ItemHelp()
		{
			Rows.Add(new ItemHelpRow("0", "", "", "", "", "", "", "", "DES_BLUNT_DAMAGE", "DES_BLUNT_DAMAGE_DES", ""));
			Rows.Add(new ItemHelpRow("0", "", "", "", "", "", "", "", "DES_PIERCING_DAMAGE", "DES_PIERCING_DAMAGE_DES", ""));
			Rows.Add(new ItemHelpRow("0", "", "", "", "", "", "", "", "DES_DAMAGE", "DES_DAMAGE_DES", ""));
			Rows.Add(new ItemHelpRow("0", "HELP_MAIN_MENU", "", "", "", "", "", "", "", "", ""));
			Rows.Add(new ItemHelpRow("0", "HELP_PROFILES", "", "", "", "", "", "", "", "", ""));
			Rows.Add(new ItemHelpRow("0", "HELP_SETTINGS", "", "", "", "", "", "", "", "", ""));
		}

		public static ItemHelp Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ItemHelp();
				}
				return instance;
			}
		}

		/// <summary>
		/// For example, IH_SETTINGS gives index 5, so the row holding HELP_SETTINGS is returned.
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
