/*
 * Converts one settlement row's nine strings into fields: single-value cells are trimmed, list
 * cells are split on spaces, and the last cell is parsed to an int. GetStringData hands any column
 * back as text, joining list fields with single spaces.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// One settlement template: defaultdefenders is a single "NxGR_..." entry, spawngroups a list of
	/// them, model a list of map object names, preferedspawn a list of terrain tag ids.
	/// </summary>
	[System.Serializable]
	public class SettlementsRow : IGoogleFuRow
	{
		public string _name;
		public string _description;
		public List<string> _model = new List<string>();
		public string _defaultevent;
		public string _profiledchallenge;
		public string _defaultdefenders;
		public List<string> _spawngroups = new List<string>();
		public List<string> _preferedspawn = new List<string>();
		public int _autospawndifficulty;

		/// <summary>
		/// Every argument except the last must be non-null, because Trim or Split is called on it
		/// directly.
		/// </summary>
		public SettlementsRow(string __name, string __description, string __model, string __defaultevent, string __profiledchallenge, string __defaultdefenders, string __spawngroups, string __preferedspawn, string __autospawndifficulty)
		{
			_name = __name.Trim();
			_description = __description.Trim();
			_model.AddRange(__model.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			// Trimmed cells keep their inner spaces, so "TE_City Ruins" stays one value. The same
			// text in the model cell would be split into two entries.
			_defaultevent = __defaultevent.Trim();
			_profiledchallenge = __profiledchallenge.Trim();
			// The defenders cell stays a single string, so "100xGR_RAT_FEW" is stored whole rather
			// than split.
			_defaultdefenders = __defaultdefenders.Trim();
			_spawngroups.AddRange(__spawngroups.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			_preferedspawn.AddRange(__preferedspawn.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			// When parsing fails, the field is 0 and only an error is logged.
			if (!int.TryParse(__autospawndifficulty, out _autospawndifficulty))
			{
				UnityEngine.Debug.LogError("Failed To Convert autospawndifficulty string: " + __autospawndifficulty + " to int");
			}
		}

		/// <summary>
		/// The id is lowered before matching. For model, a cell of "CityRuins" reads back as
		/// "CityRuins"; an unknown id returns empty text.
		/// </summary>
		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
				case "name": return _name;
				case "description": return _description;
				case "model": return string.Join(" ", _model);
				case "defaultevent": return _defaultevent;
				case "profiledchallenge": return _profiledchallenge;
				case "defaultdefenders": return _defaultdefenders;
				case "spawngroups": return string.Join(" ", _spawngroups);
				case "preferedspawn": return string.Join(" ", _preferedspawn);
				case "autospawndifficulty": return _autospawndifficulty.ToString();
			}
			return string.Empty;
		}
	}
}
