/*
 * Holds one row of a four-column sheet of floating-point r, g, b and a values. The constructor
 * parses them from strings. They are read back as strings by position 0 to 3, by column name, or
 * through ToString, using the same switch pattern as the other IGoogleFuRow rows.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

using GoogleFu; 

namespace GoogleFu
{
    [System.SerializableAttribute()]
    public class ColorsRow : IGoogleFuRow
    {
		/// <summary>
		/// Lowercase column names, keyed to the indexes used by GetStringDataByIndex.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, int> _ToDictionary = new System.Collections.Generic.Dictionary<string, int>() {{"r",0},{"g",1},{"b",2},{"a",3}};
		
		
        public float _r;

        public float _g;

        public float _b;

        public float _a;

		public ColorsRow (string __r, string __g, string __b, string __a)
		{

			
			float r_Val;

			// float.TryParse uses the current culture's number format. On failure it logs an error
			// and the field keeps its default of 0, so a bad cell yields 0 rather than an
			// exception.
			if (float.TryParse(__r, out r_Val)) {
                _r = r_Val;
            } else {
				Debug.LogError("Failed To Convert r string: " + __r + " to float");
			}
			
			float g_Val;

			if (float.TryParse(__g, out g_Val)) {
                _g = g_Val;
            } else {
				Debug.LogError("Failed To Convert g string: " + __g + " to float");
			}
			
			float b_Val;

			if (float.TryParse(__b, out b_Val)) {
                _b = b_Val;
            } else {
				Debug.LogError("Failed To Convert b string: " + __b + " to float");
			}
			
			float a_Val;

			if (float.TryParse(__a, out a_Val)) {
                _a = a_Val;
            } else {
				Debug.LogError("Failed To Convert a string: " + __a + " to float");
			}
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

			// Values are formatted with float.ToString in the current culture, so 0.5 comes back
			// as "0.5" where the decimal separator is a dot; an index outside 0 to 3 returns the
			// empty string.
			switch (index) {
			    case 0:
				    data = _r.ToString();
				break;
		    
				case 1:
				    data = _g.ToString();
				break;
		    
				case 2:
				    data = _b.ToString();
				break;
		    
				case 3:
				    data = _a.ToString();
				break;
		    	
			}

			return data;
		}

		public string GetStringData(string colID) {
			
			string data = string.Empty;


			switch (colID.ToLower()) {
			    case "r":
				    data = _r.ToString();
				break;
		    
			    case "g":
				    data = _g.ToString();
				break;
		    
			    case "b":
				    data = _b.ToString();
				break;
		    
			    case "a":
				    data = _a.ToString();
				break;
		    	
			}

			return data;

		}

		public override string ToString() {
			
			string data = string.Empty;


				data += "{r : " + _r.ToString() + "} ";
			
				data += "{g : " + _g.ToString() + "} ";
			
				data += "{b : " + _b.ToString() + "} ";
			
				data += "{a : " + _a.ToString() + "} ";
			

			return data;

		} 


    }

} 
