/*
 * Holds one trimmed text cell and exposes it as a one-column row, read by index 0 or by the column
 * name "text" in any letter case.
 */
using UnityEngine;
using System;

namespace GoogleFu
{
	[Serializable]
	public class DES_ENRow : IGoogleFuRow
	{
		public string _text; 
        
		public DES_ENRow(string __text)
		{
			// A null argument throws here, because Trim is called on it.
			_text = __text.Trim();
		}
        
		public int Length
		{
			get
			{
				return 1;
			}
		}
        
		public string this[int i]
		{
			get
			{ 
				return GetStringDataByIndex(i);
			}
		}
        
		public string GetStringDataByIndex(int index)
		{
			string retValue = string.Empty;
			// Any index other than 0 returns an empty string.
			switch(index)
			{
				case 0:
					retValue = _text.ToString();
					break;
			}
			return retValue;
		}
        
		public string GetStringData(string colID)
		{
			string retValue = string.Empty;
			// Lowercasing lets "Text" or "TEXT" match; unknown names return empty.
			switch(colID.ToLower())
			{
				case "text":
					retValue = _text.ToString();
					break;
			}
			return retValue;
		}
        
		public override string ToString()
		{
			string retStr = string.Empty;
			retStr += "{" + "text : " + _text.ToString() + "} ";
			return retStr;
		}
        

	}
}
