/*
 * Holds one row of ten columns: two plain strings, challenge and weapon, and eight space-separated
 * lists that the constructor splits into List<string> fields. Reading a list column joins its
 * entries back with single spaces, so repeated, leading or trailing spaces in the source are not
 * kept. Columns can be read by position 0 to 9, which follows the constructor's parameter order,
 * or by case-insensitive column name; any other index or name gives an empty string. ToString
 * writes every column as a braced label and value pair.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GoogleFu
{
	[Serializable]
	public class ChallengeEffectsRow : IGoogleFuRow
	{
		public string _challenge; // challenge[S]
		public string _weapon; // weapon[S]
		/// <summary>
		/// Each list starts empty and is only appended to in the constructor, so a blank column
		/// leaves its list with no entries.
		/// </summary>
		public List<string> _offense = new List<string>(); // offense[SL] 
		public List<string> _defense = new List<string>(); // defense[SL] 
		public List<string> _firstaction = new List<string>(); // firstaction[SL] 
		public List<string> _boostoffense = new List<string>(); // boostoffense[SL] 
		public List<string> _boostdefense = new List<string>(); // boostdefense[SL] 
		public List<string> _counteroffense = new List<string>(); // counteroffense[SL] 
		public List<string> _countertactic = new List<string>(); // countertactic[SL] 
		public List<string> _confuse = new List<string>(); // confuse[SL] 
		
		public ChallengeEffectsRow(string __challenge, string __weapon, string __offense, string __defense, string __firstaction, string __boostoffense, string __boostdefense, string __counteroffense, string __countertactic, string __confuse)
		{ 
			// Trim throws on null, so every string argument must be non-null.
			_challenge = __challenge.Trim(); 
			_weapon = __weapon.Trim(); 
			// Only the space character separates tokens, and RemoveEmptyEntries drops runs of
			// spaces: "a  b " becomes ["a", "b"]. The Trim on each token then strips other
			// whitespace such as tabs at its ends.
			string[] offsplit = __offense.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < offsplit.Length; i++)
			{
			    _offense.Add(offsplit[i].Trim());
			}
			string[] defsplit = __defense.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < defsplit.Length; i++)
			{
			    _defense.Add(defsplit[i].Trim());
			}
			string[] firstactionsplit = __firstaction.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < firstactionsplit.Length; i++)
			{
			    _firstaction.Add(firstactionsplit[i].Trim());
			}
			string[] boostoffensesplit = __boostoffense.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < boostoffensesplit.Length; i++)
			{
			    _boostoffense.Add(boostoffensesplit[i].Trim());
			}
			string[] boostdefensesplit = __boostdefense.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < boostdefensesplit.Length; i++)
			{
			    _boostdefense.Add(boostdefensesplit[i].Trim());
			}
			string[] counteroffensesplit = __counteroffense.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < counteroffensesplit.Length; i++)
			{
			    _counteroffense.Add(counteroffensesplit[i].Trim());
			}
			string[] countertacticsplit = __countertactic.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < countertacticsplit.Length; i++)
			{
			    _countertactic.Add(countertacticsplit[i].Trim());
			}
			string[] confusesplit = __confuse.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < confusesplit.Length; i++)
			{
			    _confuse.Add(confusesplit[i].Trim());
			}
		}

		
		
			
        /// <summary>
        /// Must equal the number of cases in GetStringDataByIndex, so that a loop from 0 to
        /// Length-1 reaches every column.
        /// </summary>
        public int Length
        {
            get { return 10; }
        }
        public string this[int i]
        {
            get { return GetStringDataByIndex(i); }
        }

        public string GetStringDataByIndex(int index)
        {
			string rtn = string.Empty;
            switch (index)
            {
                case 0: rtn = _challenge.ToString(); break; 
                case 1: rtn = _weapon.ToString(); break; 
                // Joining rebuilds the space-separated form: ["x", "y"] gives "x y", and an empty
                // list gives an empty string.
                case 2: rtn = string.Join(" ", _offense.ToArray()); break; 
                case 3: rtn = string.Join(" ", _defense.ToArray()); break; 
                case 4: rtn = string.Join(" ", _firstaction.ToArray()); break; 
                case 5: rtn = string.Join(" ", _boostoffense.ToArray()); break; 
                case 6: rtn = string.Join(" ", _boostdefense.ToArray()); break; 
                case 7: rtn = string.Join(" ", _counteroffense.ToArray()); break; 
                case 8: rtn = string.Join(" ", _countertactic.ToArray()); break; 
                case 9: rtn = string.Join(" ", _confuse.ToArray()); break; 
                default: break;
            }
            return rtn;
        }

        public string GetStringData(string colID)
        {
            string rtn = string.Empty;
            // Keys are the column names in lower case with no underscores, so "Offense" and
            // "OFFENSE" both match "offense".
            switch (colID.ToLower())
            {
				case "challenge": rtn = _challenge.ToString(); break;
				case "weapon": rtn = _weapon.ToString(); break;
				case "offense": rtn = string.Join(" ", _offense.ToArray()); break;
				case "defense": rtn = string.Join(" ", _defense.ToArray()); break;
				case "firstaction": rtn = string.Join(" ", _firstaction.ToArray()); break;
				case "boostoffense": rtn = string.Join(" ", _boostoffense.ToArray()); break;
				case "boostdefense": rtn = string.Join(" ", _boostdefense.ToArray()); break;
				case "counteroffense": rtn = string.Join(" ", _counteroffense.ToArray()); break;
				case "countertactic": rtn = string.Join(" ", _countertactic.ToArray()); break;
				case "confuse": rtn = string.Join(" ", _confuse.ToArray()); break;
   
                default: break;
            }
            return rtn;
        }
        /// <summary>
        /// The output reads like "{challenge : c} {weapon : w} {offense : a b} ...", with a space
        /// after every closing brace, the last one included.
        /// </summary>
        public override string ToString()
        {
			string rtn = string.Empty;
			rtn += "{challenge : "+_challenge.ToString()+"} ";
			rtn += "{weapon : "+_weapon.ToString()+"} ";
			rtn += "{offense : "+string.Join(" ", _offense.ToArray())+"} ";
			rtn += "{defense : "+string.Join(" ", _defense.ToArray())+"} ";
			rtn += "{firstaction : "+string.Join(" ", _firstaction.ToArray())+"} ";
			rtn += "{boostoffense : "+string.Join(" ", _boostoffense.ToArray())+"} ";
			rtn += "{boostdefense : "+string.Join(" ", _boostdefense.ToArray())+"} ";
			rtn += "{counteroffense : "+string.Join(" ", _counteroffense.ToArray())+"} ";
			rtn += "{countertactic : "+string.Join(" ", _countertactic.ToArray())+"} ";
			rtn += "{confuse : "+string.Join(" ", _confuse.ToArray())+"} ";
            return rtn;
        }
	}

}
