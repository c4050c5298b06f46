/*
 * Stores one deity's nine cells, each trimmed on construction, and hands them back by column name.
 * GetStringData lowers the column id, so "Tier3" and "tier3" both return _tier3, and any other id
 * yields an empty string rather than null.
 */
namespace GoogleFu
{
	/// <summary>
	/// One deity: every cell is a text key, except image, the sprite name stem.
	/// </summary>
	[System.Serializable]
	public class GodsRow : IGoogleFuRow
	{
		public string _name;
		public string _description;
		public string _image;
		public string _unlock;
		public string _tier1;
		public string _tier2;
		public string _tier3;
		public string _tier4;
		public string _tier5;

		public GodsRow(string __name, string __description, string __image, string __unlock, string __tier1, string __tier2, string __tier3, string __tier4, string __tier5)
		{
			// Trimming strips whitespace around each cell, so a stored key compares equal to the
			// same key typed without it.
			_name = __name.Trim();
			_description = __description.Trim();
			_image = __image.Trim();
			_unlock = __unlock.Trim();
			_tier1 = __tier1.Trim();
			_tier2 = __tier2.Trim();
			_tier3 = __tier3.Trim();
			_tier4 = __tier4.Trim();
			_tier5 = __tier5.Trim();
		}

		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
				case "name": return _name;
				case "description": return _description;
				case "image": return _image;
				case "unlock": return _unlock;
				case "tier1": return _tier1;
				case "tier2": return _tier2;
				case "tier3": return _tier3;
				case "tier4": return _tier4;
				case "tier5": return _tier5;
			}
			return string.Empty;
		}
	}
}
