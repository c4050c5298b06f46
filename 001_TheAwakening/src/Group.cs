/*
 * Builds one Group per row of the Groups table, each holding a map from subrace to member count
 * plus preferred terrain tags, an attack event name and a difficulty. Initialize rebuilds the
 * static list and needs SubRace.list filled first, because member names are resolved through
 * SubRace.Get. SpawnGroup turns a group into a new Expedition, while SpawnToGroup adds the same
 * members to an existing group. Both scale each member count by a percentage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GoogleFu;
using HoneyFramework;
using TheAwakening;

public class Group : DBExport
{
	public Groups.rowIds OID;
	public string name;
	public Dictionary<SubRace, int> groupMembers;
	int difficulty;
	public int Difficulty
	{
		get
		{
			return difficulty;
		}
		set
		{
			difficulty = value;
		}
	}
	public List<Tag> prefferedTerrains;
	public string preferedAttackEvent;
	
	Group(GroupsRow data)
	{
		groupMembers = new Dictionary<SubRace, int>();
		prefferedTerrains = new List<Tag>();
		preferedAttackEvent = string.Empty;
		
		// The OID is the row's position in the table cast to the enum, so the enum order must
		// match the row order.
		int i = Groups.Instance.Rows.IndexOf(data);
		OID = (Groups.rowIds)i;
		OIDstring = OID.ToString();
		name = data._name;
		
		preferedAttackEvent = data._profiledchallenge;
		
		foreach (string s in data._members)
		{
			PrepareMember(s);
		}
		foreach (string s in data._preferedspawn)
		{
			prefferedTerrains.Add(Tag.Get(s));
		}
		
		difficulty = (int)data._autospawndifficulty;
	}
		
	public static List<Group> list = new List<Group>();
	
	public static void Initialize()
	{
		if (SubRace.list.Count <= 0)
		{
			Debug.LogError("Missing SubRaces at groups stage");
		}
		
		list.Clear();
		
		foreach (GroupsRow row in Groups.Instance.Rows)
		{
			list.Add (new Group(row));
		}
	}
	
	public static Group Get(Groups.rowIds e)
	{
		return list.Find(o => o.OID == e);
	}

	public static Group Get(string e)
	{
		return list.Find(o => o.OIDstring == e);
	}
	
	void PrepareMember(string countXnameOID)
	{
		// Entries read as count, then the first 'x', then a subrace name, so "3xName" gives count
		// "3" and name "Name".
		int separatorPosition = countXnameOID.IndexOf("x");
		if (separatorPosition < 1)
		{
			Debug.LogError("Not allowed lack of count with : " + countXnameOID);
		}
		string count = countXnameOID.Substring(0, separatorPosition);
		string name = countXnameOID.Substring(separatorPosition + 1);
		
		SubRace sr = SubRace.Get(name);
		if (sr == null) { Debug.LogError("un identified subrace! " + name + " in " + OIDstring); }
		int countInt = Convert.ToInt32(count);
		
		// The indexer assigns rather than adds, so a subrace listed twice keeps only its last
		// count.
		groupMembers[sr] = countInt;
		
	}
	
	public static Expedition SpawnGroup(Groups.rowIds id, Vector3i position, int scale, bool addActors, GroupBase.GroupOwner owner)
	{
		Group group = Group.Get(id);
		Expedition expedition = Expedition.CreateExpedition(position, group.name, owner);
		
		// A scale of 100 keeps the table counts, and 50 halves them before rounding.
		float scaleMod = (float)scale / 100f;
		bool minimalGroup = false;
		foreach (KeyValuePair<SubRace, int> kvp in group.groupMembers)
		{
			int count = Mathf.RoundToInt(kvp.Value * scaleMod);
			// Only the first entry in dictionary order is lifted to at least one, so a group never
			// spawns empty. For example, a count of 1 at scale 30 rounds 0.3 to 0 and becomes 1,
			// while later members may round to zero.
			if (!minimalGroup && count == 0) { count = 1; }
			for (int i = 0; i < count; i++)
			{
				Character.Spawn(expedition, kvp.Key);
			}
			minimalGroup = true;
		}
		
		// Formation is prepared only when actors are requested.
		if (addActors)
		{
			expedition.PrepareFormation();
		}
		
		expedition.groupSource = group;
		expedition.startingPosition = position;
		return expedition;
	}
	
	public static void SpawnToGroup(Groups.rowIds id, GroupBase targetGroup, int scale)
	{
		Group group = Group.Get (id);
		// The percentage is also multiplied by the gameplay challenge scale.
		float scaleMod = Gameplay.GetChallengeScale() * (float)scale / 100f;
		bool minimalGroup = false;
		foreach (KeyValuePair<SubRace, int> kvp in group.groupMembers)
		{
			int count = Mathf.RoundToInt(kvp.Value * scaleMod);
			// The first member uses floor instead of round, with 0.01 added to the factor and a
			// minimum of one. For example, 3 at factor 0.5 gives floor(1.53) = 1, and 2 at 0.5
			// gives floor(1.02) = 1 rather than falling just below.
			if (!minimalGroup) { count = Mathf.FloorToInt(kvp.Value * (scaleMod + 0.01f)); if (count < 1) { count = 1; } }
			for (int i = 0; i < count; i++)
			{
				Character.Spawn(targetGroup, kvp.Key);
			}
			minimalGroup = true;
		}
	}
	
}
