/*
 * Defines a single shared table of character sub-races keyed by SR_ names, built the first time
 * Instance is read. The rowIds enum, rowNames and the constructor's rows keep one order, which
 * GetGenRow uses to return the row at a name's index, or null. Rows refer to other tables by id: a
 * race from Races, and cargo entries from ItemCargos written as "NxIC_".
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class SubRaces : IGoogleFuDB
	{
		/// <summary>
		/// Casting a member to int gives its row; for example, SR_HUMAN_WARRIOR is 4.
		/// </summary>
		public enum rowIds : int
		{
			SR_HUMAN_HUNTER,
			SR_HUMAN_MEDIC,
			SR_HUMAN_SAGE,
			SR_HUMAN_VILLAGER,
			SR_HUMAN_WARRIOR,
			SR_HUMAN_WORKER,
			SR_NIGHTSTALKER,
			SR_SON_OF_ZORYA,
			SR_HULKING_RAT,
		}

		public string[] rowNames = new string[] {
			"SR_HUMAN_HUNTER",
			"SR_HUMAN_MEDIC",
			"SR_HUMAN_SAGE",
			"SR_HUMAN_VILLAGER",
			"SR_HUMAN_WARRIOR",
			"SR_HUMAN_WORKER",
			"SR_NIGHTSTALKER",
			"SR_SON_OF_ZORYA",
			"SR_HULKING_RAT",
		};

		public List<SubRacesRow> Rows = new List<SubRacesRow>();

		private static SubRaces instance;

		/// <summary>
		/// Each row passes twenty strings. These include male and female model names, a RA_ race id
		/// in the sixth cell, NxTAG skill entries, two cargo cells, four "True"/"False" flags, a
		/// tag such as TAG_FISTS and a final label.
		/// </summary>
		private SubRaces()
		{
			Rows.Add(new SubRacesRow("DES_HUNTER", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN", "3", "2xTAG_RANGED_DAMAGE 1xTAG_STEALTH", "TAG_RANGED_DAMAGE TAG_PERCEPTION TAG_ANIMAL_KINSHIP", "", "3xIC_FOOD", "", "3", "1", "True", "True", "True", "True", "TAG_FISTS", "Hunter"));
			Rows.Add(new SubRacesRow("DES_MEDIC", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN", "3", "2xTAG_MEDIC 1xTAG_INTELLIGENCE", "TAG_MEDIC TAG_INTELLIGENCE TAG_FOLKLORE", "", "3xIC_FOOD", "", "1", "2", "True", "True", "True", "True", "TAG_FISTS", "Medic"));
			// Only the sage uses RA_HUMAN_SAGE, the race row with 8 health, and both of its cargo
			// cells are empty.
			Rows.Add(new SubRacesRow("DES_SAGE", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN_SAGE", "3", "2xTAG_FOLKLORE 2xTAG_MAGIC 2xTAG_INTELLIGENCE", "TAG_MAGIC TAG_FOLKLORE TAG_INTELLIGENCE", "", "", "", "1", "3", "True", "True", "True", "True", "TAG_FISTS", "Sage"));
			Rows.Add(new SubRacesRow("DES_CRAFTSMAN", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN", "3", "2xTAG_CRAFT 1xTAG_GATHERING", "TAG_CRAFT TAG_SPEECH TAG_INTELLIGENCE", "", "3xIC_FOOD", "", "1", "2", "True", "True", "True", "True", "TAG_FISTS", "Villager"));
			// Besides food, the warrior's cargo includes one IC_RANDOM_LOOT_1, the loot row with
			// rarity 80 to 100.
			Rows.Add(new SubRacesRow("DES_WARRIOR", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN", "3", "1xTAG_WARRIOR 2xTAG_DAMAGE 1xTAG_ARMOUR", "TAG_STRENGTH TAG_DAMAGE TAG_TACTICS", "", "3xIC_FOOD 1xIC_RANDOM_LOOT_1", "", "3", "1", "True", "True", "True", "True", "TAG_FISTS", "Warrior"));
			Rows.Add(new SubRacesRow("DES_GATHERER", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN", "3", "2xTAG_GATHERING 1xTAG_CRAFT", "TAG_GATHERING TAG_STRENGTH TAG_CRAFT", "", "3xIC_FOOD", "", "1", "1", "True", "True", "True", "True", "TAG_FISTS", "Worker"));
			// Both elite rows use 5 in the seventh and thirteenth cells, where the other human
			// rows use 3 and lower values, and each carries one IC_ADV_WEAPON cargo.
			Rows.Add(new SubRacesRow("DES_NIGHTSTALKER", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN", "5", "1xTAG_WARRIOR_ELITE 3xTAG_STEALTH 2xTAG_DAMAGE", "TAG_STEALTH TAG_DAMAGE TAG_PERCEPTION", "", "1xIC_ADV_WEAPON", "", "5", "1", "True", "True", "True", "True", "TAG_FISTS", "Warrior"));
			// This row's first cell reuses its SR_ name instead of a DES_ key.
			Rows.Add(new SubRacesRow("SR_SON_OF_ZORYA", "", "HumanMale", "HumanFemale", "100", "RA_HUMAN", "5", "1xTAG_WARRIOR_ELITE 3xTAG_DAMAGE 2xTAG_ARMOUR", "TAG_STRENGTH TAG_DAMAGE TAG_ARMOUR", "", "1xIC_ADV_WEAPON", "", "5", "1", "True", "True", "True", "True", "TAG_FISTS", "Warrior"));
			// The rat is the only row on RA_BEAST. It has four False flags and TAG_BITE, and its
			// food cargo sits in the tenth cell rather than the eleventh.
			Rows.Add(new SubRacesRow("DES_HULKING_RAT", "", "HulkingRat", "HulkingRat", "100", "RA_BEAST", "0", "2xTAG_DAMAGE 1xTAG_ARMOUR", "TAG_DAMAGE TAG_DEXTERITY", "2xIC_FOOD", "", "", "1", "0", "False", "False", "False", "False", "TAG_BITE", "Beast"));
		}

		public static SubRaces Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new SubRaces();
				}
				return instance;
			}
		}

		/// <summary>
		/// For example, "SR_HULKING_RAT" is index 8, the last row; unlisted names return null.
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
