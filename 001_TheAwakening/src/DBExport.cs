using System;
using UnityEngine;
using System.Linq;

using GoogleFu;

public class DBExport {

	public string OIDstring;

	public DBExport () {
	}

	/// <summary>
	/// Matches the exact type only, so a subclass of a listed type falls through to the error and
	/// returns null.
	/// </summary>
	public static DBExport Get (Type t, string s) {
		//use this to switch on any type and return a generic DBExport from any sataset which grabs the right type.
		if (t == typeof(Tag)) {
			return Tag.Get (s);
		}
		else if (t == typeof(SubRace)) {
			return SubRace.Get (s);
		}
		else if (t == typeof(SpawnSettlement)) {
			return SpawnSettlement.Get (s);
		}
		else if (t == typeof(TheAwakening.Recipe)) {
			return TheAwakening.Recipe.Get (s);
		}
		else if (t == typeof(Race)) {
			return Race.Get (s);
		}
		else if (t == typeof(ItemCargo)) {
			return ItemCargo.Get (s);
		}
		else if (t == typeof(God)) {
			return God.Get (s);
		}
		else if (t == typeof(Challenge)) {
			return Challenge.Get (s);
		}
		else if (t == typeof(Group)) {
			return Group.Get (s);
		}

		Debug.LogError ("unsupported type cast for "+t.ToString ()+" in DBExport");
		return null;
	}

}
