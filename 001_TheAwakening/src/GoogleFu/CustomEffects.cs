/*
 * Holds the one custom-effect row for TAG_BLESS as a lazily built singleton, found by matching its
 * name's index in rowNames to Rows.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class CustomEffects : IGoogleFuDB
	{
		// Blessings wear off one step a turn (Character.BleedOutTagsAndApplyModifiers).
		public string[] rowNames = new string[] {
			"TAG_BLESS",
		};

		public List<CustomEffectsRow> Rows = new List<CustomEffectsRow>();

		private static CustomEffects instance;

		private CustomEffects()
		{
			// Only the third cell is set, to the string "true"; the other three are empty.
			Rows.Add(new CustomEffectsRow("", "", "true", ""));
		}

		public static CustomEffects Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CustomEffects();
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
