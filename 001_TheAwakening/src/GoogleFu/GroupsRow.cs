/*
 * Builds one enemy group from cell strings: name and challenge are trimmed, the two list cells are
 * split on spaces and the difficulty is parsed to an int. GetStringData gives cells back by
 * case-insensitive column name and rejoins the lists with single spaces.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// One enemy group: members are "NxSR_..." entries, preferedspawn lists terrain tag ids.
	/// </summary>
	[System.Serializable]
	public class GroupsRow : IGoogleFuRow
	{
		public string _name;
		public string _profiledchallenge;
		public List<string> _members = new List<string>();
		public List<string> _preferedspawn = new List<string>();
		public int _autospawndifficulty;

		public GroupsRow(string __name, string __profiledchallenge, string __members, string __preferedspawn, string __autospawndifficulty)
		{
			_name = __name.Trim();
			_profiledchallenge = __profiledchallenge.Trim();
			// RemoveEmptyEntries drops the gaps left by repeated spaces, so "A  B" gives two
			// entries and an empty cell gives an empty list.
			_members.AddRange(__members.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			_preferedspawn.AddRange(__preferedspawn.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
			// On failure TryParse leaves the field at 0 and the row is still built.
			if (!int.TryParse(__autospawndifficulty, out _autospawndifficulty))
			{
				UnityEngine.Debug.LogError("Failed To Convert autospawndifficulty string: " + __autospawndifficulty + " to int");
			}
		}

		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
				case "name": return _name;
				case "profiledchallenge": return _profiledchallenge;
				case "members": return string.Join(" ", _members);
				case "preferedspawn": return string.Join(" ", _preferedspawn);
				case "autospawndifficulty": return _autospawndifficulty.ToString();
			}
			return string.Empty;
		}
	}
}
