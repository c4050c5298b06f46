/*
 * Holds one row of a three-column sheet of character names, where each cell is a space-separated
 * list. The constructor splits each cell into a list of words. The index, column-name and ToString
 * readers join those lists back together with single spaces. It implements IGoogleFuRow, so
 * callers can read a cell either by position 0 to 2 through the indexer or by column name.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

using GoogleFu; 

namespace GoogleFu
{
    [System.SerializableAttribute()]
    public class CharacterNamesRow : IGoogleFuRow
    {
		/// <summary>
		/// Maps lowercase column names to the same positions that GetStringDataByIndex switches on.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, int> _ToDictionary = new System.Collections.Generic.Dictionary<string, int>() {{"malename",0},{"femalename",1},{"race",2}};
		
		
        public System.Collections.Generic.List<string> _malename = new System.Collections.Generic.List<string>();

        public System.Collections.Generic.List<string> _femalename = new System.Collections.Generic.List<string>();

        public System.Collections.Generic.List<string> _race = new System.Collections.Generic.List<string>();

		public CharacterNamesRow (string __malename, string __femalename, string __race)
		{

			// Splitting on spaces with empty entries removed collapses repeated spaces, so "Aldo
			// Brin " gives ["Aldo", "Brin"]; a null argument throws here.
			string[] srtArr = __malename.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < srtArr.Length; i++) {
			
				_malename.Add(srtArr[i].Trim());
			}

			string[] srtArr1 = __femalename.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < srtArr1.Length; i++) {
			
				_femalename.Add(srtArr1[i].Trim());
			}

			string[] srtArr2 = __race.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < srtArr2.Length; i++) {
			
				_race.Add(srtArr2[i].Trim());
			}
		}

		/// <summary>
		/// Fixed column count; valid indexes are 0 to 2.
		/// </summary>
		public int Length { get { return 3; } }

        public string this[int i]
        {
            get {
				return GetStringDataByIndex(i);               
            }
        }

		public string GetStringDataByIndex(int index)
		{
			
			string data = string.Empty;

			// An index outside 0 to 2 matches no case and returns the empty string.
			switch (index) {
			    case 0:
				    data = string.Join(" ", _malename.ToArray());
				break;
		    
				case 1:
				    data = string.Join(" ", _femalename.ToArray());
				break;
		    
				case 2:
				    data = string.Join(" ", _race.ToArray());
				break;
		    	
			}

			return data;
		}

		public string GetStringData(string colID) {
			
			string data = string.Empty;


			// Lowercasing makes the lookup case-insensitive, so "MaleName" matches; an unknown
			// name returns the empty string.
			switch (colID.ToLower()) {
			    case "malename":
				    data = string.Join(" ", _malename.ToArray());
				break;
		    
			    case "femalename":
				    data = string.Join(" ", _femalename.ToArray());
				break;
		    
			    case "race":
				    data = string.Join(" ", _race.ToArray());
				break;
		    	
			}

			return data;

		}

		public override string ToString() {
			
			string data = string.Empty;


				data += "{malename : " + string.Join(" ", _malename.ToArray()) + "} ";
			
				data += "{femalename : " + string.Join(" ", _femalename.ToArray()) + "} ";
			
				data += "{race : " + string.Join(" ", _race.ToArray()) + "} ";
			

			return data;

		} 


    }

} 
