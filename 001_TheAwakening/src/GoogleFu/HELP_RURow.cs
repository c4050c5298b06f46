/*
 * Keeps one trimmed text cell. GetStringData lowers the column id, returns the text for "text",
 * and returns empty text for anything else.
 */
namespace GoogleFu
{
	[System.Serializable]
	public class HELP_RURow : IGoogleFuRow
	{
		public string _text;

		public HELP_RURow(string __text)
		{
			_text = __text.Trim();
		}

		public string GetStringData(string colID)
		{
			string data = string.Empty;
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
