/*
 * Holds one trimmed text value as a single-column row and returns it by column index 0 or by the
 * column name "text", matched case-insensitively; any other index or name gives an empty string.
 */
using UnityEngine;
using GoogleFu;

namespace GoogleFu {
	[System.Serializable]
	public class DES_RURow : IGoogleFuRow {
		public string _text;

		private static System.Collections.Generic.Dictionary<string, int> tx;

		public DES_RURow(string __text ) {

			// A null argument throws here.
			_text = __text.Trim();
		}

		public int Length {
			get { return 1; }
		}

		public string this[int i] {
			get {
				return GetStringDataByIndex(i);
			}
		}

		public string  GetStringDataByIndex(int index) {
			string res = string.Empty;
			switch (index)
			{
				case 0: res = _text.ToString(); break;
				default: break;
			}
			return res;
		}

		public string GetStringData(string colID) 
		{
			string res = string.Empty;
			// Lowercasing lets "Text" or "TEXT" match as well.
			switch (colID.ToLower())
			{
				case "text": res = _text.ToString(); break;
				default: break;
			}
			return res;
		}

		public override string ToString()
		{
			string _ret = string.Empty;

			_ret += "{text : " +_text.ToString() + "} ";
			return _ret;
		}
	}
}
