/*
 * Builds God objects, each with five tier descriptions, from the Gods table into a static list.
 * Initialize must run before any Get.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GoogleFu;

public class God : DBExport {

	public GoogleFu.Gods.rowIds OID;

	//fields in DB
	public string name;
	public string description;
	public string unlockDesc;

	public string image;

	public List<string> tiers;

	private God (GoogleFu.GodsRow data)  {
		int v = Gods.Instance.Rows.IndexOf (data);
		OID = (Gods.rowIds) v;
		OIDstring = OID.ToString ();

		name = data._name;
		description = data._description;
		image = data._image;
		unlockDesc = data._unlock;

		tiers = new List <string>();
		tiers.Add (data._tier1);
		tiers.Add (data._tier2);
		tiers.Add (data._tier3);
		tiers.Add (data._tier4);
		tiers.Add (data._tier5);
	}

	public static List<God> list = new List<God>();

	public string GetTierDescription (int tierLevel) {
		// Tiers are numbered 1 to 5: tier 3 reads tiers[2], and any other number gives
		// "DBG_Unknown".
		if (tierLevel < 1 || tierLevel > 5) {
			return "DBG_Unknown";
		}
		return tiers [tierLevel - 1];
	}

	public static void Initialize () {
		list.Clear ();
		foreach (GodsRow row in Gods.Instance.Rows) {
			list.Add (new God (row));
		}
	}

	public static God Get (GoogleFu.Gods.rowIds e) {
		return list.Find(o => o.OID == e);
	}

	public static God Get (Tag e) {
		// Matches on the tag's id string, so a god is found only when its row id name equals the
		// tag's.
		return Get (e.OIDstring);
	}

	public static God Get (string e) {
		// Linear search; returns null when nothing matches.
		return list.Find(o => o.OIDstring == e);
	}
}
