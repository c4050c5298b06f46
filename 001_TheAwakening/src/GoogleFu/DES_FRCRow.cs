/*
 * Wraps one trimmed text value as a one-column row that can be read by position, by column name or
 * as a formatted string.
 */
namespace GoogleFu {
	[System.Serializable]
	public class DES_FRCRow : IGoogleFuRow {
		public string _text;

		public DES_FRCRow(string __text) {
			_text = __text.Trim();
		}

		public int Length {
			get { return 1; }
		}	
		
		public string this[int i] {
			get { return GetStringDataByIndex(i); }
		}
		
		public string GetStringDataByIndex(int index) {
			string ret = string.Empty;
			// Only index 0 exists, matching Length of 1; any other index returns an empty string.
			switch (index) {
				case 0:
					ret = _text.ToString();
					break;
			}
			return ret;
		}
		
		public string GetStringData(string colID) {
			string ret = string.Empty;
			// Lowercasing lets "Text" or "TEXT" match too.
			switch(colID.ToLower()) {
				case "text":
					ret = _text.ToString();
					break;
			}
			return ret;
		}
		
		public override string ToString() {
			string str = string.Empty;
			str += "{text : " + _text.ToString() + "} ";
			return str;
		}
		
	
    }
}
