/*
 * Parses one setting's text into an int, logging an error and keeping 0 when parsing fails.
 * GetStringData returns the number as text for the column "value" and empty text otherwise.
 */
namespace GoogleFu
{
	[System.Serializable]
	public class SettingsRow : IGoogleFuRow
	{
		public int _value;

		public SettingsRow(string __value)
		{
			int value;
			if (int.TryParse(__value, out value))
			{
				_value = value;
			}
			else
			{
				UnityEngine.Debug.LogError("Failed To Convert value string: " + __value + " to int");
			}
		}

		public string GetStringData(string colID)
		{
			string data = string.Empty;
			switch (colID.ToLower())
			{
				case "value":
					data = _value.ToString();
					break;
			}
			return data;
		}
	}
}
