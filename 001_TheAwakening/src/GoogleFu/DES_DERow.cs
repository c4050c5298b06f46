/*
 * Holds one row of a single-column text sheet. It stores the trimmed text and returns it by index
 * 0, by the column name "text" in any letter case, or wrapped as "{text : ...}" by ToString.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

using GoogleFu; 

namespace GoogleFu
{
    [System.SerializableAttribute()]
    public class DES_DERow : IGoogleFuRow
    {
		static System.Collections.Generic.Dictionary<string, int> _ToDictionary = new System.Collections.Generic.Dictionary<string, int>() {{"text",0}};
		
		
        public string _text;

		public DES_DERow (string __text)
		{

			// Trim strips leading and trailing whitespace only; a null cell throws here.
			_text = __text.Trim();
		}

		public int Length { get { return 1; } }

        public string this[int i]
        {
            get {
				return GetStringDataByIndex(i);               
            }
        }

		public string GetStringDataByIndex(int index)
		{
			
			string data = string.Empty;

			// Any index other than 0 returns the empty string.
			switch (index) {
			    case 0:
				    data = _text.ToString();
				break;
		    	
			}

			return data;
		}

		public string GetStringData(string colID) {
			
			string data = string.Empty;


			switch (colID.ToLower()) {
			    case "text":
				    data = _text.ToString();
				break;
		    	
			}

			return data;

		}

		public override string ToString() {
			
			string data = string.Empty;


				data += "{text : " + _text.ToString() + "} ";
			

			return data;

		} 


    }

} 
