/*
 * Holds one row with a single text column, trimmed when built, and reads it by index 0 or by the
 * column name "text" in any letter case; any other index or name gives an empty string.
 */
#pragma warning disable 1591
namespace GoogleFu {
	
	[global::System.Serializable]
	public class UI_PLRow : IGoogleFuRow
	{
		/// <summary>
	/// 要显示的文字
	/// </summary>
		public string _text;

		private static global::System.Collections.Generic.Dictionary<string, int> columnIndices;

		public UI_PLRow(string __text)
				{
			// Trim throws on a null argument, so a row needs non-null text.
			_text = __text.Trim();
		}

		/// <summary>
		/// One, matching the single column served at index 0.
		/// </summary>
		public int Length { get { return 1; } }

		public string this[int i] {
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			string val = string.Empty;
			switch (index)
			{
				case 0 :
					val = _text.ToString();
				break;
			}

			return val;
		}
				public string GetStringData(string colID)
		{
			string val = string.Empty;
			switch (colID.ToLower())
			{
				case "text" :
					val = _text.ToString();
					break;
			}

			return val;
		}

		public override string ToString()
		{
			string val = string.Empty;
			val += "{text : " + _text.ToString() + "} ";

			return val;
		}
	}
	
}
#pragma warning restore 1591
