/*
 * Holds one trimmed text cell as a one-column row; index 0 and the column name "text" return it,
 * and any other index or name returns an empty string.
 */
using System;
using UnityEngine;
namespace GoogleFu{
	[Serializable]
	public class UI_FRRow : IGoogleFuRow{
		public string _text;

		public UI_FRRow(string __text){
			// Calling Trim on a null argument throws, so _text is never null afterward.
			_text = __text.Trim();
		}

		public int Length{
			get{
				return 1;
			}
		}

		public string this[int i] {
			get{
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex(int index){
			string result = string.Empty;
			switch(index){
			case 0:
				result = _text.ToString();
				break;
			default:
				break;
			}

			return result;
		}

		public string GetStringData(string colID){
			string result = string.Empty;
			// ToLower makes the match case-insensitive, so "Text" or "TEXT" also selects the cell.
			switch(colID.ToLower()){
			case "text":
				result = _text.ToString();
				break;
			default:
				break;
			}
			return result;
		}


		public override string ToString(){
			string result = string.Empty;
			
			result += "{text : " + _text.ToString() + "} ";
			return result;
		}
	}
}
