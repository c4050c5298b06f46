/*
 * Holds one row of a four-column effects sheet: two space-separated lists of modifier words, a
 * bleeding flag, and a trimmed text cell. The constructor converts each raw string cell into its
 * typed field. The readers turn the fields back into strings by position 0 to 3 or by column name,
 * joining the lists with single spaces.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

using GoogleFu; 

namespace GoogleFu
{
    [System.SerializableAttribute()]
    public class CustomEffectsRow : IGoogleFuRow
    {
		/// <summary>
		/// Lowercase column names paired with the positions that GetStringDataByIndex uses.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, int> _ToDictionary = new System.Collections.Generic.Dictionary<string, int>() {{"staticmodifier",0},{"eachturnmodifier",1},{"isbleeding",2},{"final",3}};
		
		
        public System.Collections.Generic.List<string> _staticmodifier = new System.Collections.Generic.List<string>();

        public System.Collections.Generic.List<string> _eachturnmodifier = new System.Collections.Generic.List<string>();

        public  bool  _isbleeding;

        public string _final;

		public CustomEffectsRow (string __staticmodifier, string __eachturnmodifier, string __isbleeding, string __final)
		{

			// Repeated or trailing spaces produce no empty entries, so " a  b" becomes ["a", "b"];
			// a null cell throws.
			string[] srtArr = __staticmodifier.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < srtArr.Length; i++) {
			
				_staticmodifier.Add(srtArr[i].Trim());
			}

			string[] srtArr1 = __eachturnmodifier.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < srtArr1.Length; i++) {
			
				_eachturnmodifier.Add(srtArr1[i].Trim());
			}

			bool isbleeding_Val;

			// bool.TryParse accepts "true" or "false" in any letter case; anything else, including
			// an empty cell, is logged and leaves _isbleeding false.
			if (bool.TryParse(__isbleeding, out isbleeding_Val)) {
                _isbleeding = isbleeding_Val;
            } else {
				Debug.LogError("Failed To Convert isbleeding string: " + __isbleeding + " to bool");
			}

			// Only surrounding whitespace is removed; inner spaces stay, unlike in the list
			// columns.
			_final = __final.Trim();
		}

		public int Length { get { return 4; } }

        public string this[int i]
        {
            get {
				return GetStringDataByIndex(i);               
            }
        }

		public string GetStringDataByIndex(int index)
		{
			
			string data = string.Empty;

			switch (index) {
			    case 0:
				    data = string.Join(" ", _staticmodifier.ToArray());
				break;
		    
				case 1:
				    data = string.Join(" ", _eachturnmodifier.ToArray());
				break;
		    
				case 2:
				    // Boolean.ToString yields "True" or "False", which bool.TryParse reads back to
				    // the same value.
				    data = _isbleeding.ToString();
				break;
		    
				case 3:
				    data = _final.ToString();
				break;
		    	
			}

			return data;
		}

		public string GetStringData(string colID) {
			
			string data = string.Empty;


			// Matching is case-insensitive through ToLower. An unknown name here, like an index
			// outside 0 to 3 in the index switch, returns the empty string.
			switch (colID.ToLower()) {
			    case "staticmodifier":
				    data = string.Join(" ", _staticmodifier.ToArray());
				break;
		    
			    case "eachturnmodifier":
				    data = string.Join(" ", _eachturnmodifier.ToArray());
				break;
		    
			    case "isbleeding":
				    data = _isbleeding.ToString();
				break;
		    
			    case "final":
				    data = _final.ToString();
				break;
		    	
			}

			return data;

		}

		public override string ToString() {
			
			string data = string.Empty;


				data += "{staticmodifier : " + string.Join(" ", _staticmodifier.ToArray()) + "} ";
			
				data += "{eachturnmodifier : " + string.Join(" ", _eachturnmodifier.ToArray()) + "} ";
			
				data += "{isbleeding : " + _isbleeding.ToString() + "} ";
			
				data += "{final : " + _final.ToString() + "} ";
			

			return data;

		} 


    }

} 
