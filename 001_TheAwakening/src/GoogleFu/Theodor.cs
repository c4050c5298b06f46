/*
 * Holds the lesson table as a single instance that is created lazily. The constructor fills Rows
 * in the same order as rowNames. GetGenRow maps a key to its row through the key's position in
 * that array. Each row pairs a lesson key with a space-separated list of page codes.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class Theodor : IGoogleFuDB
	{
		// One row per TheAwakening.Theodor.Lesson. Its pages are the views UI/HelpContent/<files>,
		// named as the page states the code checks (lesson letter + page number, e.g. A8).
		public string[] rowNames = new string[] {
			"MapNavigation",
			"Gather1",
			"Gather2",
			"Craft1",
			"Craft2",
			"Craft3",
			"Craft4",
			"HelpAndEndTurn",
			"EquipCharacter",
			"Challenge",
			"Healing",
			"Research",
			"Supplies",
			"Inventory",
			"GroupInfo",
			"Reshuffle",
		};

		public List<TheodorRow> Rows = new List<TheodorRow>();

		private static Theodor instance;

		private Theodor()
		{
			// MapNavigation is the only lesson with more than two pages: eight codes, A1 to A8, in
			// one string.
			Rows.Add(new TheodorRow("MapNavigation", "A1 A2 A3 A4 A5 A6 A7 A8"));
			Rows.Add(new TheodorRow("Gather1", "B1"));
			Rows.Add(new TheodorRow("Gather2", "C1"));
			Rows.Add(new TheodorRow("Craft1", "D1"));
			Rows.Add(new TheodorRow("Craft2", "E1"));
			Rows.Add(new TheodorRow("Craft3", "F1 F2"));
			Rows.Add(new TheodorRow("Craft4", "G1"));
			Rows.Add(new TheodorRow("HelpAndEndTurn", "H1 H2"));
			Rows.Add(new TheodorRow("EquipCharacter", "I1"));
			Rows.Add(new TheodorRow("Challenge", "L1"));
			Rows.Add(new TheodorRow("Healing", "M1"));
			Rows.Add(new TheodorRow("Research", "N1"));
			Rows.Add(new TheodorRow("Supplies", "O1"));
			Rows.Add(new TheodorRow("Inventory", "P1"));
			Rows.Add(new TheodorRow("GroupInfo", "Q1"));
			Rows.Add(new TheodorRow("Reshuffle", "R1"));
		}

		public static Theodor Instance
		{
			get
			{
				// Built on first read; every later read returns the same object.
				if (instance == null)
				{
					instance = new Theodor();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// A linear, exact and case-sensitive search. For example, "Craft3" is found at 5 and
			// returns the row holding "F1 F2". An unknown key gives -1, so the method returns
			// null.
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
