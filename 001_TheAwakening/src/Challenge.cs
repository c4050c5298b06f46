/*
 * Builds Challenge objects from the Challenges table into a static list. Each row gets an id,
 * text, a damage tag, one tag per action and a matching special-damages row. Initialize must run
 * before either Get.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GoogleFu;

public class Challenge : DBExport {

	public enum Action
	{
		/// <summary>
		/// MAX comes after the nine real actions, so it equals 9; DES_NONE (10) lies beyond it.
		/// </summary>
		DES_OFFENSE = 0, DES_DEFENSE, DES_GET_CLOSER, DES_FIRST_ACTION, 
		DES_BOOST_OFFENSE, DES_BOOST_DEFENSE, 
		DES_COUNTER_OFFENSE, DES_COUNTER_TACTIC, 
		DES_CONFUSE, MAX, DES_NONE
	};

	public GoogleFu.Challenges.rowIds OID;

	//fields in DB
	public string name;
	public string description;
	public GoogleFu.ChallengeSpecialsRow challengeSpecialDamages;

	public Tag damageFrom;
	public Dictionary<Action,Tag> actionTags = new Dictionary<Action, Tag>();

	private Challenge (GoogleFu.ChallengesRow data)  {
		int v = Challenges.Instance.Rows.IndexOf (data);
		// The row's position is cast to the id, so rowIds order must match the table's row order.
		OID = (Challenges.rowIds) v;
		OIDstring = OID.ToString ();

		name = data._name;
		description = data._description;

		damageFrom = Tag.Get (data._damageform);
		// Only eight actions get an entry; DES_GET_CLOSER, MAX and DES_NONE have no key in
		// actionTags.
		actionTags [Action.DES_OFFENSE] = Tag.Get(data._offense);
		actionTags [Action.DES_DEFENSE] = Tag.Get(data._defense);
		actionTags [Action.DES_FIRST_ACTION] = Tag.Get (data._firstaction);
		actionTags [Action.DES_BOOST_OFFENSE] = Tag.Get (data._boostoffense);
		actionTags [Action.DES_BOOST_DEFENSE] = Tag.Get (data._boostdefense);
		actionTags [Action.DES_COUNTER_OFFENSE] = Tag.Get (data._counteroffense);
		actionTags [Action.DES_COUNTER_TACTIC] = Tag.Get (data._countertactic);
		actionTags [Action.DES_CONFUSE] = Tag.Get (data._confuse);

		// No break, so with repeated names the last match wins; with none the field stays null.
		for (int i = 0;i < ChallengeSpecials.Instance.rowNames.Length; i ++) {
			if (ChallengeSpecials.Instance.rowNames[i] == OIDstring) {
				challengeSpecialDamages = ChallengeSpecials.Instance.Rows[i];
			}
		}
	}

	public static List<Challenge> list = new List<Challenge>();

	public static void Initialize () {
		// Clearing first makes a repeated call rebuild the list instead of duplicating entries.
		list.Clear ();
		foreach (ChallengesRow row in Challenges.Instance.Rows) {
			list.Add (new Challenge (row));
		}
	}

	public static Challenge Get (Challenges.rowIds e) {
		// Linear search; returns null when no challenge has this id.
		return list.Find(o => o.OID == e);
	}

	public static Challenge Get (string s) {
		return list.Find(o => o.OIDstring == s);
	}
}
