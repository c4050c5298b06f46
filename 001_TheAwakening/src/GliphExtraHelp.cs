/*
 * Builds per-item help records from the ItemHelp table into a static list. Hint strings of the
 * form "[cmd]text" are rewritten by Convert into "key|text", where a console key found in
 * KeyMapping is replaced by its PC key. Action hints and the destructable and dismantable texts
 * are kept only when a key results. Initialize must run before either Get, which returns null on
 * no match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GoogleFu;

public class GliphExtraHelp : DBExport {

	public GoogleFu.ItemHelp.rowIds OID;

	public int buttonHintLength;
	public List<string> actionHints;

	public List<string> tutorials;

	public string isDismantable;
	public string isDestructable;
	public string tooltipHeader;
	public string tooltipBody;
	public string gainFocusEffect;
	public string basicActionEffect;
	public List<string> musicLoop;

	private GliphExtraHelp (GoogleFu.ItemHelpRow data)  {

		isDismantable = string.Empty;
		isDestructable = string.Empty;
		tooltipHeader = string.Empty;
		tooltipBody = string.Empty;
		gainFocusEffect = string.Empty;
		basicActionEffect = string.Empty;

		int v = ItemHelp.Instance.Rows.IndexOf (data);
		OID = (ItemHelp.rowIds) v;
		OIDstring = OID.ToString ();
		buttonHintLength = data._buttonhintlength;
		tutorials = new List <string>(data._tutorials);


		actionHints = new List <string> ();
		string a;
		foreach (string s in data._basicactions) {
			a = Convert (s);
			// A '|' at position 0 means an empty key, e.g. "[]Open" gives "|Open", so that hint is
			// dropped.
			if (a.IndexOf ("|") > 0)
				actionHints.Add (a);
		}

		a = Convert (data._isdestructable);
		if (a.IndexOf ("|") > 0) {
			isDestructable = a;
		}

		a = Convert (data._isdismantable);
		if (a.IndexOf ("|") > 0) {
			isDismantable = a;
		}

		
		gainFocusEffect = data._gainedfocuseffect;
		basicActionEffect = data._basicactioneffect;
		musicLoop = data._musicloop;


		// Header and body must both be set or both be empty; otherwise an error is logged and both
		// stay empty.
		if ((data._tooltipheader.Length > 0 && data._tooltipbody.Length > 0) ||
		    (data._tooltipheader.Length == 0 && data._tooltipbody.Length == 0)) {
			tooltipHeader = data._tooltipheader;
			tooltipBody = data._tooltipbody;
		}
		else {
			Debug.LogError ("tooltips typed incorrectly in the database. Both header and body need to be defined in each case which needs tooltip");
		}
	}

	public static List<GliphExtraHelp> list = new List<GliphExtraHelp>();

	public string Convert (string s) {
		if (s.Length < 1)
			return string.Empty;
		// The command is assumed to start at position 0, so Substring(1, index - 1) takes the text
		// between the brackets.
		int index = s.IndexOf ("]");

		// Text without ']' is returned unchanged, so it carries no added separator.
		if (index < 0)
			return s;
		string cmd = s.Substring (1, index - 1);
		
		// Example: "[A]Pick up" gives cmd "A"; with a row whose _console is "A" and _pc is "E",
		// the result is "E|Pick up", otherwise "A|Pick up".
		var km = KeyMapping.Instance.Rows.Find(o => o._console == cmd);
		if (km != null) {
			return km._pc+"|"+s.Substring(index+1);
		}
		else {
			return cmd+"|"+s.Substring(index+1);
		}
	}

	public static void Initialize () {
		list.Clear ();
		foreach (ItemHelpRow row in ItemHelp.Instance.Rows) {
			list.Add (new GliphExtraHelp (row));
		}
	}

	public static GliphExtraHelp Get (GoogleFu.ItemHelp.rowIds OID) {
		return list.Find(o => o.OID == OID);
	}

	public static GliphExtraHelp Get (string OIDString) {
		return list.Find(o => o.OIDstring == OIDString);
	}
}
