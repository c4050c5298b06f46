/*
 * Holds one row with a single name column, trimmed when the row is built, and exposes it by
 * position, by case-insensitive column name, and as a braced debug string; any other index or
 * column name gives an empty string.
 */
using UnityEngine;
using System;

namespace GoogleFu
{
	[Serializable]
	public class AudioOrderRow : IGoogleFuRow
	{
		public string _name; // name[S]
		
		public AudioOrderRow(string __name)
		{ 
			// Trim on a null argument throws, so a name must be supplied, and the stored value
			// never keeps surrounding whitespace.
			_name = __name.Trim(); 
		}

		
		
			
        public int Length
        {
            get { return 1; }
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
                case 0: rtn = _name.ToString(); break; 
                default: break;
            }
            return rtn;
        }

        public string GetStringData(string colID)
        {
            string rtn = string.Empty;
            // Lowercasing lets "Name" and "NAME" both match "name".
            switch (colID.ToLower())
            {
				case "name": rtn = _name.ToString(); break;
   
                default: break;
            }
            return rtn;
        }
        public override string ToString()
        {
			string rtn = string.Empty;
			rtn += "{name : "+_name.ToString()+"} ";
            return rtn;
        }
	}

}
