/*
 * Builds one difficulty row from three cell strings, trimming the text cells and parsing the
 * value; GetStringData returns a cell by case-insensitive column name, or an empty string for
 * unknown names.
 */
namespace GoogleFu
{
	[System.Serializable]
	public class DifficultiesRow : IGoogleFuRow
	{
		public string _category;
		public string _name;
		public int _value;

		public DifficultiesRow(string __category, string __name, string __value)
		{
			_category = __category.Trim();
			_name = __name.Trim();
			int value;
			if (int.TryParse(__value, out value))
			{
				_value = value;
			}
			else
			{
				// The row is still built, with _value left at 0.
				UnityEngine.Debug.LogError("Failed To Convert value string: " + __value + " to int");
			}
		}

		public string GetStringData(string colID)
		{
			string data = string.Empty;
			switch (colID.ToLower())
			{
				case "category":
					data = _category;
					break;
				case "name":
					data = _name;
					break;
				case "value":
					data = _value.ToString();
					break;
			}
			return data;
		}
	}
}
