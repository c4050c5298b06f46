/*
 * Wraps each row of the Tags sheet as a Tag. Every tag is indexed by enum id and by id string in
 * two dictionaries, and tags are linked into a parent/child tree. Initialize works in three
 * passes: it creates and indexes every tag, then builds each tag's bonus lists from its source
 * row, then links parents to children by id. Descendant and family lists are built on first
 * request and cached, so they reflect the links present at that moment. The tree drives the type
 * checks, and rarity feeds the production cost formulas.
 */
using System;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

/// <summary>
/// The closest thing to a 'item' in the game.
/// </summary>
public class Tag : DBExport {
    public TagsRow source;

    public Tags.rowIds OID;
    public CustomEffectsRow customEffect;
    public string name;
    public string description;
    public string icon;
    public List<string> modelName;
    public Tag parent;
    public int rarity;
    public float weight;
    public bool resourceTag;
    public bool itemTag;
    public bool characterTag;
    public bool terrainTag;
    public bool playerTag;
    public bool useCount;
    public bool positive;
    public bool countForLevel;
    public bool visibleTag;
    public bool specialItem;
    public bool canGoBelowZero;
    public Int32 requiresResearch;
    public float gatherMultiplier;
    public int movementCost;

    public List<TagAdvanced> weaponbonus = new List<TagAdvanced>();
    public List<TagAdvanced> armourbonus = new List<TagAdvanced>();
    public List<TagAdvanced> buildingbonus = new List<TagAdvanced>();
    public List<TagAdvanced> artifactbonus = new List<TagAdvanced>();
    public List<TagAdvanced> jewlerybonus = new List<TagAdvanced>();
    public List<TagAdvanced> shieldbonus = new List<TagAdvanced>();

    public List <TagAdvanced> ifHavebonus = new List<TagAdvanced>();
    
    List<Tag> children = new List<Tag>();

    Tag(TagsRow data) {
        source = data;
        int index = Tags.Instance.Rows.IndexOf(data);
        OID = (Tags.rowIds)index;
        OIDstring = OID.ToString();
        name = data._name;
        description = data._description;
        icon = data._icon;
        parent = null;
        rarity = data._rarity;
        weight = data._weight;
        resourceTag = data._resource;
        itemTag = data._item;
        characterTag = data._character;
        terrainTag = data._terrain;
        playerTag = data._player;
        useCount = data._usecount;
        positive = data._positive;
        countForLevel = data._countforlevel;
        visibleTag = data._visibletag;
        requiresResearch = data._requiresresearch;
        specialItem = data._specialitem;
        canGoBelowZero = data._cangonegative;

        // The sheet stores the multiplier as a percentage: 150 becomes 1.5.
        gatherMultiplier = ((float)data._gathermultipliyer) * 0.01f;
        movementCost = data._terrainmovementcost;

        // The custom effect is the CustomEffects row whose row name equals this tag's id string,
        // or null when no row matches.
        customEffect = FindCustomEffect(OIDstring);

        // Only terrain tags look up a model; for any other tag, or when no ResourceModels row
        // matches, modelName stays null.
        FindModelName();
    }

    public static List<Tag> list = new List<Tag>();
    public static string atlasName = "Tags";


    public static Dictionary<Tags.rowIds, Tag> fastSearchreference = new Dictionary<Tags.rowIds, Tag>();
    public static Dictionary<string, Tag> fastSearchreferenceS = new Dictionary<string, Tag>();

    GoogleFu.CustomEffectsRow FindCustomEffect(String oids) {
        for (int iii = 0; iii < CustomEffects.Instance.rowNames.Length; iii++) {
            if (oids == CustomEffects.Instance.rowNames[iii]) {
                return CustomEffects.Instance.Rows[iii];
            }
        }
        return null;
    }

    void FindModelName() {
        if (!terrainTag) {
            return;
        }
        for (int iii = 0; iii < ResourceModels.Instance.rowNames.Length; iii++) {
            if (ResourceModels.Instance.rowNames[iii] == OIDstring) {
                modelName = ResourceModels.Instance.Rows[iii]._modelname;
                return;
            }
        }
    }

    /// <summary>
    /// Appends to the lists without clearing them, so each extra call on the same tag adds the
    /// entries again. The false argument is passed to every CreateInstance call here.
    /// </summary>
    public void UpdateBonuses() {

        foreach (var str in source._weaponbonus) {
            weaponbonus.Add(TagAdvanced.CreateInstance(str, false));
        }
        foreach (var str in source._shieldbonus) {
            shieldbonus.Add(TagAdvanced.CreateInstance(str, false));
        }
        foreach (var str in source._armourbonus) {
            armourbonus.Add(TagAdvanced.CreateInstance(str, false));
        }
        foreach (var str in source._buildingbonus) {
            buildingbonus.Add(TagAdvanced.CreateInstance(str, false));
        }
        foreach (var str in source._artifactbonus) {
            artifactbonus.Add(TagAdvanced.CreateInstance(str, false));
        }
        foreach (var str in source._jewellerybonus) {
            jewlerybonus.Add(TagAdvanced.CreateInstance(str, false));
        }
        foreach (var str in source._ifhavebonus) {
            ifHavebonus.Add(TagAdvanced.CreateInstance(str, false));
        }
    }

    public List<Tag> GetChildren() {
        return children;
    }

    public static void Initialize() {
        list.Clear();
        foreach (var r in Tags.Instance.Rows) {
            var t = new Tag(r);
            list.Add(t);
            // Later rows with the same id overwrite earlier ones in both dictionaries, while the
            // list keeps every tag.
            fastSearchreference[t.OID] = t;
            fastSearchreferenceS[t.OIDstring] = t;

        }

        foreach (var t in list) {
            t.UpdateBonuses();
        }

        // The parent is matched by id string and the child by reference to its source row. If
        // either is missing, a warning is logged and that row is left unlinked. Nothing stops the
        // same child being added twice.
        foreach (var r in Tags.Instance.Rows) {
            if (r._parent.Length > 0) {
                var t = list.Find(o => o.OIDstring == r._parent);
                var t2 = list.Find(o => o.source == r);
                if (t == null || t2 == null) {
                    Debug.LogWarning("Tag Initialziation link failing for parent: " + t + " child: " + t2);
                    continue;
                }
                t2.parent = t;
                t.children.Add(t2);
            }
        }
    }

    /// <summary>
    /// Built once and never refreshed; a call made before Initialize links the tree stores an
    /// incomplete list for good.
    /// </summary>
    List<Tag> allChildren = null;

    /// <summary>
    /// Direct children come first, then each child's descendants in turn. If A has children B and
    /// C, and B has child D, the result is B, C, D.
    /// </summary>
    public List<Tag> GetAllChildren() {
        if (allChildren == null) {
            allChildren = new List<Tag>();
            allChildren.AddRange(children);
            foreach (var t in children) {
                allChildren.AddRange(t.GetAllChildren());
            }
        }

        return allChildren;
    }


    private List<Tag> family;
    /// <summary>
    /// Holds this tag followed by all its descendants, cached like allChildren.
    /// </summary>
    public List<Tag> GetFamilyStartingHere() {
        if (family == null) {
            family = new List<Tag>();
            family.Add(this);
            family.AddRange(GetAllChildren());
        }
        return family;
    }



    /// <summary>
    /// Returns null for an unknown id string.
    /// </summary>
    public static Tag Get(string oid) {
        if (fastSearchreferenceS.ContainsKey(oid)) {
            return fastSearchreferenceS[oid];
        }
        return null;
    }

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for an id that was not indexed; the
    /// implicit conversion below inherits this.
    /// </summary>
    public static Tag Get(Tags.rowIds tagEnum) {

        return fastSearchreference[tagEnum];
    }

    public override string ToString() {
        return name;
    }



    public UnityEngine.Sprite GetIcon() {
        return GUIManager.GetSprite(atlasName, icon);
    }

    public String GetIconPath() {
        return atlasName + "/" + icon;
    }


    /// <summary>
    /// How much resources does it take?
    /// </summary>
    public int GetProductionCost() {
        // The economy value lowers the base but raises the factor. At rarity 20 with economy value
        // 0 the cost is ceil(100*0.20) = 20. With economy value 2 it is ceil(94*0.44) = 42.
        int economyBoost = TheAwakening.Gameplay.EconomyBlocker();
        float totalPotential = (120 - rarity - economyBoost * 3);
        float mod = 0.20f + 0.12f * economyBoost;
        return Mathf.CeilToInt(totalPotential * mod);
    }

    /// <summary>
    /// Matches GetProductionCost with the economy value fixed at 0; rarity 20 gives 20.
    /// </summary>
    public int GetDefaultProductionCostForStats() {
        float totalPotential = (120 - rarity);
        float mod = 0.20f;
        return Mathf.CeilToInt(totalPotential * mod);
    }

    /// <summary>
    /// True when otherTag is this tag or any of its descendants.
    /// </summary>
    public bool IsTypeOfOrParentOf(Tag otherTag) {
        if (this == otherTag || GetAllChildren().Contains(otherTag)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reverses the test: true when this tag is otherTag or one of its descendants. A null otherTag
    /// returns false.
    /// </summary>
    public bool IsTypeOfOrChildOf(Tag otherTag) {
        if (otherTag == null) { return false; }
        return otherTag.IsTypeOfOrParentOf(this);
    }

    public static void SortByName(List<Tag> tags) {
        tags.Sort(delegate (Tag x, Tag y) {
            return x.name.CompareTo(y.name);
        });
    }

    public static implicit operator Tag(Tags.rowIds OID) {
        return Get(OID);
    }
}
