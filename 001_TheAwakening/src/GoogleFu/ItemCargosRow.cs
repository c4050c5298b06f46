/*
 * Turns one loot cargo row's strings into typed fields: the four tag cells become lists split on
 * spaces, and the two rarity cells become ints. GetStringData reverses this for a named column,
 * joining lists back with single spaces and formatting the ints. This lets callers read any column
 * as text.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// One loot table: tag lists are space-separated "NxTAG" entries; rarity bounds are inclusive.
	/// </summary>
	[System.Serializable]
	public class ItemCargosRow : IGoogleFuRow
	{
		public List<string> _requiredtags = new List<string>();
		public List<string> _optionaltags = new List<string>();
		public List<string> _optionalresourcetags = new List<string>();
		public List<string> _excludetag = new List<string>();
		public int _minrarity;
		public int _maxrarity;

		/// <summary>
		/// The four tag arguments must be non-null, because Split is called on them directly.
		/// RemoveEmptyEntries turns "" into an empty list and ignores doubled or edge spaces, so
		/// "1xTAG_WOOD  1xTAG_BONE" gives two entries.
		/// </summary>
		public ItemCargosRow(string __requiredtags, string __optionaltags, string __optionalresourcetags, string __excludetag, string __minrarity, string __maxrarity)
		{
			_requiredtags.AddRange(__requiredtags.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			_optionaltags.AddRange(__optionaltags.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			_optionalresourcetags.AddRange(__optionalresourcetags.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			_excludetag.AddRange(__excludetag.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			// On an unparsable number, TryParse sets the field to 0 and the error is only logged.
			// Construction carries on with a rarity of 0.
			if (!int.TryParse(__minrarity, out _minrarity))
			{
				UnityEngine.Debug.LogError("Failed To Convert minrarity string: " + __minrarity + " to int");
			}
			if (!int.TryParse(__maxrarity, out _maxrarity))
			{
				UnityEngine.Debug.LogError("Failed To Convert maxrarity string: " + __maxrarity + " to int");
			}
		}

		/// <summary>
		/// The column id is lowered before matching, so "MinRarity" works, and unknown ids return
		/// an empty string. Joined output comes back normalized: a cell of " 1xTAG_FOOD " reads
		/// back as "1xTAG_FOOD".
		/// </summary>
		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
				case "requiredtags": return string.Join(" ", _requiredtags);
				case "optionaltags": return string.Join(" ", _optionaltags);
				case "optionalresourcetags": return string.Join(" ", _optionalresourcetags);
				case "excludetag": return string.Join(" ", _excludetag);
				case "minrarity": return _minrarity.ToString();
				case "maxrarity": return _maxrarity.ToString();
			}
			return string.Empty;
		}
	}
}
