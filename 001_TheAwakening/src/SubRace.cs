/*
 * Turns each SubRaces sheet row into a SubRace record linked to its Race, and keeps all of them in
 * a static list. Initialize needs the Tag and Race lists filled first, because the constructor
 * resolves tags and the loop matches races by id string. Each record supplies a random character
 * name and a graphic. Names come from the CharacterNames row that matches the race. A static
 * usedNames list steers picks away from names already given until every name is used. Graphics are
 * chosen by the character's gender tag, and for player characters they avoid graphics already worn
 * in player groups. CheckDataValidity checks graphic assets only when extra debug info is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using TheAwakening;
using UnityEngine;

public class SubRace : DBExport {
    public SubRaces.rowIds OID;
    public string name;
    public string description;
    public int startingPoints;
    public int expectedFightStrenght;
    public int expectedSocialStrenght;
    public string classGraphic;
    public Tag meleeWeponTag;
    public bool canUseWeapons;
    public bool canUseArmour;
    public bool canUseJewlery;
    public bool canUseArtifact;
    public List<String> maleGraphics = new List<string>();
    public List<string> femaleGraphics = new List<string>();
    public List <string> defaultCargo = new List<string>();
    public List<string> optionalCargo = new List<string>();
    public List<string> dropCargoBonus = new List<string>();
    public Race race;
    public int rarity;
    public List<TagAdvanced> defaultSkills = new List<TagAdvanced>();
    public List<Tag> subraceSpecialities = new List<Tag>();

    private SubRace(SubRacesRow data, Race race) {
        int index = SubRaces.Instance.Rows.IndexOf(data);
        OID = (SubRaces.rowIds)index;
        OIDstring = OID.ToString();

        name = data._name;
        this.race = race;
        rarity = data._rarity;

        maleGraphics = data._graphic;
        femaleGraphics = data._graphicfemale;

        foreach (var s in data._defaultskills) {
            defaultSkills.Add(TagAdvanced.CreateInstance(s));
        }

        foreach (var s in data._skills) {
            subraceSpecialities.Add(Tag.Get(s));
        }
     
        defaultCargo = data._defaultcargo;
        optionalCargo = data._optionalcargo;
        startingPoints = data._startingpoints;
        dropCargoBonus = data._dropcargobonus;
        expectedFightStrenght = data._expectedfight;
        expectedSocialStrenght = data._expectedsocial;
        classGraphic = data._classicon;
        canUseWeapons = data._canuseweapon;
        canUseArmour = data._canusearmour;
        canUseJewlery = data._canusejewlery;
        canUseArtifact = data._canuseartifact;

        // Tag.Get returns null for an unknown id, so this field is null when the sheet names a
        // missing tag.
        meleeWeponTag = Tag.Get(data._meleeweapon);
    }

    public static List<SubRace> list = new List<SubRace>();
    /// <summary>
    /// Shared by every subrace and both genders, so a reset triggered by one list also clears the
    /// history of the other.
    /// </summary>
    public static List<string> usedNames = new List<string>();

    /// <summary>
    /// Loads each graphic name as a prefab under Characters/ and logs any that are missing. It also
    /// looks the name up in the Cards and Characters sprite atlases; the returned sprites are
    /// discarded.
    /// </summary>
    public static void CheckDataValidity()
    {
        foreach(SubRace subrace in list)
        {
            if (Gameplay.EXTRA_DEBUG_INFO)
            {
                foreach (string s in subrace.maleGraphics)
                {
                    GameObject asd = Resources.Load("Characters/" + s, typeof(GameObject)) as GameObject;
                    if(asd == null)
                    {
                        Debug.LogError("Missing resource: Characters/" + s);
                    }
                    GUIManager.GetSprite(GUIManager.Atlasses.Cards, s);
                    GUIManager.GetSprite(GUIManager.Atlasses.Characters, s);

                }

                foreach(string s in subrace.femaleGraphics)
                {
                    GameObject asd = Resources.Load("Characters/" + s, typeof(GameObject)) as GameObject;
                    if (asd == null)
                    {
                        Debug.LogError("Missing resource: Characters/" + s);
                    }
                    GUIManager.GetSprite(GUIManager.Atlasses.Cards, s);
                    GUIManager.GetSprite(GUIManager.Atlasses.Characters, s);
                }
            }
        }
    }

    public static void Initialize() {
        if (Tag.list.Count <= 0 || Race.list.Count<=0) { Debug.LogError("Missing Tags or race at race stage"); }

        list.Clear();
        foreach (var r in SubRaces.Instance.Rows) {
            // Find returns null when no race has an OIDstring equal to the row's race text.
            var race = Race.list.Find(o => o.OIDstring == r._race);
            list.Add(new SubRace(r, race));


        }
    }

    /// <summary>
    /// Uses the first CharacterNames row whose race field contains this subrace's race id. When no
    /// such row exists, the subrace's own name is returned.
    /// </summary>
    public string GetCharacterName(TheAwakening.Character c) {
        var c2 = GoogleFu.CharacterNames.Instance.Rows.Find(o => o._race.Contains(race.OIDstring));

        if (c2 != null) {
            List<String> availableNames;
            if (c.GetNativeAttributes().Contains(Tags.rowIds.TAG_GENDER_FEMALE)) {
                availableNames = c2._femalename.FindAll(o => usedNames.IndexOf(o) == -1);
                // Once every name for this gender has been used, the history is replaced with an
                // empty list and the full list is used. For example, with three female names all
                // taken, any of the three can be picked again.
                if (availableNames.Count == 0) {
                    usedNames = new List<string>();
                    availableNames = c2._femalename;
                }
            }
            else {
                availableNames = c2._malename.FindAll(o => !usedNames.Contains(o));
                if (availableNames.Count == 0) {
                    usedNames = new List<string>();
                    availableNames = c2._malename;
                }
            }

            int index = UnityEngine.Random.Range(0, availableNames.Count);
            string result = availableNames[index];
            // The pick is recorded even right after a reset, so the new history starts with it.
            usedNames.Add(result);
            return result;
        }



        return name;
    }

    /// <summary>
    /// Female characters draw from femaleGraphics and all others from maleGraphics.
    /// </summary>
    public string GetCharacterGraphic(Character c, bool playerGroup) {
        List<string> availableGfx;
        if (c.GetNativeAttributes().Contains(Tags.rowIds.TAG_GENDER_FEMALE)) {
            availableGfx = femaleGraphics;
        }
        else {
            availableGfx = maleGraphics;
        }

        if (availableGfx.Count == 0) {
            Debug.LogError("No graphics available for " + name + " subrace");
            return "Placeholder";
        }
        List<string> availableOut = new List<string>();
        // Collects the graphic of every character in every player-owned group and removes those
        // from the choice. For example, with graphics A and B and A already worn, only B remains.
        if (playerGroup) {
            List<string> usedOut = new List<string>();
            foreach (var pgroup in GroupBase.GetGroups(GroupBase.GroupOwner.Player)) {
                pgroup.GetCharacters().ForEach(o => usedOut.Add(o.entity.graphic));
            }
            foreach (var gfxPath in availableGfx) {
                if (!usedOut.Contains(gfxPath)) { availableOut.Add(gfxPath); }
            }

        }
        // Covers non-player groups, and player groups whose every graphic is already worn, by
        // falling back to the full gender list.
        if (availableOut.Count == 0) { availableOut = availableGfx; }
        int index = UnityEngine.Random.Range(0, availableOut.Count);
        return availableOut[index];
    }

    public static SubRace Get(SubRaces.rowIds e) {
        return list.Find(o => o.OID == e);
    }

    public static SubRace Get(string e) {
        return list.Find(o => o.OIDstring == e);
    }
}
