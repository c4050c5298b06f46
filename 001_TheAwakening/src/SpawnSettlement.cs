/*
 * Builds one settlement spawn template per row of the Settlements sheet and keeps them in a static
 * list that can be looked up by enum id or by id string. Defender and spawn-group entries are
 * parsed from text of the form count, "x", group id into dictionaries keyed by Group. More spawn
 * groups are then added from the template's difficulty. Initialize must run after Group.list is
 * filled, because parsing and the difficulty search both read it. SpawnIt turns a template into a
 * live AI settlement at a map position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using UnityEngine;

public class SpawnSettlement : DBExport {
    public Settlements.rowIds OID;
    public string name;
    public List<String> model;
    public string description;
    public String defaultEvent;
    public Dictionary<Group, int> spawnGroups = new Dictionary<Group, int>();
    public Dictionary<Group, int> defaultDefenders = new Dictionary<Group, int>();

    int difficulty;

    public int Difficulty {
        get { return difficulty; }
        set { difficulty = value; }
    }

    public List<Tag> prefferedTerrains = new List<Tag>();
    public string preferedAttackEvent = string.Empty;

    private SpawnSettlement(SettlementsRow data) {
        // The OID is the row's position in the sheet, cast to the rowIds enum, so the two lookups
        // by enum and by string match on that position.
        var index = Settlements.Instance.Rows.IndexOf(data);
        OID = (Settlements.rowIds) index;
        OIDstring = OID.ToString();

        name = data._name;
        description = data._description;
        model = data._model;
        defaultEvent = data._defaultevent;
        preferedAttackEvent = data._profiledchallenge;

        // Default defenders come from a single entry string, so the dictionary holds at most one
        // group; an empty string is skipped instead of reaching PrepareMember's error log.
        if (data._defaultdefenders.Length > 0) {
            PrepareMember(data._defaultdefenders, defaultDefenders);
        }

        foreach (var s in data._spawngroups) {
            PrepareMember(s, spawnGroups);
        }

        foreach (var s in data._preferedspawn) {
            prefferedTerrains.Add(Tag.Get(s));
        }

        difficulty = data._autospawndifficulty;
        // Runs last because it reads spawnGroups, which must already hold the sheet's entries.
        FindMoreGroups();

    }

    public static List<SpawnSettlement> list = new List<SpawnSettlement>();

    public static void Initialize() {
        if (Group.list.Count <= 0) { Debug.LogError("Missing Group at spawn settlements stage"); }

        list.Clear();
        foreach (var r in Settlements.Instance.Rows) {
            list.Add(new SpawnSettlement(r));
        }
    }

    public static SpawnSettlement Get(Settlements.rowIds e) {
        return list.Find(o => o.OID == e);
    }

    public static SpawnSettlement Get(string s) {
        return list.Find(o => o.OIDstring == s);
    }

    /// <summary>
    /// Splits at the first "x": "3xORC_BAND" gives count "3" and group id "ORC_BAND". An index
    /// below 1 means there is no "x" or no count before it, and the entry is rejected. An unknown
    /// group is logged and skipped. A repeated group overwrites the earlier count. Convert.ToInt32
    /// throws if the count text is not a number.
    /// </summary>
    void PrepareMember(string countXnameOID, Dictionary<Group, int> targetDictionary) {
        int tempInt;
        int index = countXnameOID.IndexOf("x");
        if (index < 1) {
            Debug.LogError("Not allowed lack of count with : " + countXnameOID);
            return;
        }

        string count = countXnameOID.Substring(0, index);
        string OID = countXnameOID.Substring(index + 1);

        Group tempGroup = Group.Get(OID);
        if (tempGroup == null) {
            Debug.LogError("un identified Group! " + OID + " in " + OIDstring);
            return;
        }
        tempInt = Convert.ToInt32(count);
        targetDictionary[tempGroup] = tempInt;
    }

    public static TheAwakening.Settlement SpawnIt(Settlements.rowIds id, HoneyFramework.Vector3i position) {

        SpawnSettlement spawnSettlement = SpawnSettlement.Get(id);

        // Random.Range with ints excludes the upper bound, so this picks a valid index from 0 to
        // Count-1.
        int defaultModel = UnityEngine.Random.Range(0, spawnSettlement.model.Count);
        TheAwakening.Settlement settlement = TheAwakening.Settlement.CreateSettlement(position, spawnSettlement.model[defaultModel], TheAwakening.Localization.Translate(spawnSettlement.name), TheAwakening.GroupBase.GroupOwner.AI);

        settlement.LinkedEvent = spawnSettlement.defaultEvent;
        // Only the first defender entry is spawned, with its count passed as the modifier.
        foreach (var pair in spawnSettlement.defaultDefenders) {

            Int32 modifier = pair.Value;
            Group.SpawnToGroup(pair.Key.OID, settlement, modifier);
            break;
        }

        settlement.source = spawnSettlement;
        settlement.startingPosition = position;
        return settlement;


    }

    /// <summary>
    /// Adds groups that share at least one subrace with the existing spawn groups. Their difficulty
    /// must lie in (difficulty/2, difficulty], using integer division. Groups already listed keep
    /// their sheet value. Because a candidate's difficulty is greater than difficulty/2, which is
    /// at least 0, the divisor below is at least 1.
    /// </summary>
    void FindMoreGroups() {
        if (difficulty < 1) { return; }

        List<SubRace> subRaces = new List<SubRace>();
        foreach (var pair in spawnGroups) {
            foreach (var pair2 in pair.Key.groupMembers) {
                if (!subRaces.Contains(pair2.Key)) { subRaces.Add(pair2.Key); }
            }
        }

        List<Group> availableGroups = Group.list.FindAll(
         o => o.Difficulty <= difficulty && o.Difficulty > difficulty/2);
        foreach (Group group in availableGroups) {
            if (spawnGroups.ContainsKey(group)) { continue; }

            foreach (var pair in group.groupMembers) {
                if (subRaces.Contains(pair.Key)) {
                    // Easier groups get higher values. At template difficulty 10, a group of
                    // difficulty 8 gets 0.8*10/8 = 1.0, stored as 100, and a group of difficulty
                    // 10 gets 80.
                    float chan = 0.8f * difficulty / group.Difficulty;
                    spawnGroups[group] = (Int32)(chan * 100);
                    break;
                }
            }
        }
      

    }

    static void FindUnusedGroups() {

    }



}
