/*
 * Stores one trimmed text and returns it for the column "text", matched case-insensitively.
 */
namespace GoogleFu
{
	[System.Serializable]
	public class UI_FRCRow : IGoogleFuRow
	{
		public string _text;

		public UI_FRCRow(string __text)
		{
			_text = __text.Trim();
		}

		public string GetStringData(string colID)
		{
			string data = string.Empty;
			// Any other column yields string.Empty; a null colID throws.
			switch (colID.ToLower())
			{
				case "text":
					data = _text;
					break;
			}
			return data;
		}
	}
}
