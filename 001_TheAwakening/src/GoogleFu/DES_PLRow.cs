/*
 * Holds one trimmed text cell of a row and returns it by column index or by case-insensitive
 * column name, giving an empty string for any other key.
 */
using System;
#region System
using System.Collections.Generic;
#endregion

namespace GoogleFu
{
    [Serializable]
	public class DES_PLRow: IGoogleFuRow 
	{
        #region Property
		public string _text;
        #endregion

        #region public method
		// constructor
		public DES_PLRow (string __text)
		{
            // The argument must not be null, since Trim is called on it.
            this._text = __text.Trim();
		} // constructor
		public int Length { get { return 1; } } 
		public string this[int i] { get { return GetStringDataByIndex(i); } }
		public string GetStringDataByIndex(int index) { 
			string result = string.Empty;
			// Only index 0 maps to the text; any other index, negative ones included, returns
			// empty.
			switch (index) { 
			case 0: // text 
				result = _text.ToString(); break;
			default: break;
			}
			return result;
		}
        private static Dictionary<string, int> tw = null;
		public string GetStringData(string colID){ 
			string result = string.Empty;
			switch (colID.ToLower()) { 
			case "text": // text
				result = _text.ToString(); break;
			default: break;
			}
			return result;
		}
		public override string ToString(){
			string result = string.Empty;
			// For text "abc" this yields "{text : abc} " with a trailing space.
			result += "{text : "+ _text.ToString() +"} ";
			return result;
		}
		#endregion
	} // Class : DES_PLRow
}// namespace
