/*
 * Lets the player choose which character tags are shown, and stores the choice in the static
 * filters list that IsOn reads, where null means no filtering. Start snapshots the current
 * selection and sorts the visible character tags. It then groups those tags into one preset list
 * per Filter value and builds a toggle for each tag in the grid. Clicking a tag toggle edits
 * filters in place and then UpdateFilters lights the preset whose list matches the selection
 * exactly; clicking a preset replaces filters with a copy of that preset's list and
 * UpdateFromFlags mirrors it onto the tag toggles. Apply turns a full selection back into null and
 * raises UI_FILTERS_CHANGED, while Cancel restores the snapshot.
 */
using System.Collections.Generic;
using GoogleFu;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;


public class Filters : Panel
{
    private Image infoIcon;
    private Text itemDescription;
    private Text itemName;
    /// <summary>
    /// Each member's name must equal a preset button's GameObject name, because ButtonClick matches
    /// button.name against ToString() and UpdateFilters looks buttons up by it. MAX is the count
    /// that bounds every loop over presets and has no collection of its own.
    /// </summary>
    private enum Filter
    {
        ButtonAll,
        ButtonTemporaryEffects,
        ButtonNegativeAttributes,
        ButtonPositiveAttributes,
        ButtonChallengeFight,
        ButtonChallengeSocial,
        ButtonChallengeHex,
        ButtonChallengeSickness,
        ButtonChallengePhisical,
        ButtonChallengeIntuition,
        ButtonChallengeHunting,
        ButtonChallengeSneak,
        ButtonChallengeTactic,
        ButtonNone,
        MAX
    }

    /// <summary>
    /// Tags each preset selects, filled once in Start; every Filter below MAX gets an entry,
    /// possibly empty.
    /// </summary>
    private Dictionary<Filter, List<Tag>> filterCollections = new Dictionary<Filter, List<Tag>>();
    /// <summary>
    /// Grid toggle for each tag in the ButtonAll list, used to push the filters state onto the UI.
    /// </summary>
    private Dictionary<Tag, Toggle> toggles = new Dictionary<Tag, Toggle>();
    /// <summary>
    /// Copy of filters taken in Start so Cancel can undo; it is a separate list because ItemClick
    /// mutates filters in place.
    /// </summary>
    private List<Tag> filtersOnOpen = null;

    /// <summary>
    /// Shared selection read through IsOn: null lets every tag pass, and an empty list lets none
    /// pass.
    /// </summary>
    public static List<Tag> filters = null;

    protected override bool ButtonClick(Selectable button)
    {
        bool result = base.ButtonClick(button);

        switch (button.name)
        {
            case "ButtonApply":
                ClosePanel();
                result = true;
                break;
            case "ButtonCancel":
                // Restores the snapshot as a fresh copy and calls base.ClosePanel directly, so the
                // null normalization and the UI_FILTERS_CHANGED event in this class's ClosePanel
                // are skipped.
                filters = filtersOnOpen == null ? null : new List<Tag>(filtersOnOpen);
                base.ClosePanel();
                result = true;
                break;
        }

        // Only buttons not already handled are treated as presets. Turning a preset off leaves
        // filters unchanged, but the tag toggles are still resynced.
        if (!result && button.name.StartsWith("Button"))
        {
            foreach (KeyValuePair<Filter, List<Tag>> pair in filterCollections)
            {
                string key = pair.Key.ToString();
                if (key == button.name)
                {
                    if ((button as Toggle).isOn)
                    {
                        // Copied so that later ItemClick edits do not alter the preset list
                        // itself.
                        filters = new List<Tag>(pair.Value);
                    } 

                    UpdateFromFlags();
                    break;
                }
            }
        }

        return result;
    }

    public override void Start()
    {
        filtersOnOpen = filters == null ? null : new List<Tag>(filters);
        base.Start();

        GameObject prefab = Resources.Load("UI/ListItems/FilterListItem") as GameObject;
        GameObject rightPanel = GameObjectUtils.FindByName(gameObject, "RightPanel");
        itemName = GameObjectUtils.FindByNameGetComponent<Text>(rightPanel, "PropertyName");
        itemDescription = GameObjectUtils.FindByNameGetComponent<Text>(rightPanel, "ItemDescription");
        infoIcon = GameObjectUtils.FindByNameGetComponent<Image>(rightPanel, "ItemImage");

        GameObject midPanel = GameObjectUtils.FindByName(gameObject, "MidPanel");
        GameObject grid = GameObjectUtils.FindByName(midPanel, "Grid");

        // Every preset starts with an empty list, so the Add calls below and the lookups in
        // UpdateFilters never miss a key.
        for (int i = 0; i < (int)Filter.MAX; i++)
        {
            filterCollections[(Filter)i] = new List<Tag>();
        }

        // Only tags flagged both as character and visible tags are offered; ButtonAll keeps this
        // exact sorted list, and the toggles are created in this order.
        List<Tag> list = Tag.list.FindAll(o => o.characterTag && o.visibleTag);
        Tag.SortByName(list);

        filterCollections[Filter.ButtonAll] = list;
        // ButtonNone stays empty, so choosing it makes IsOn false for every tag.
        filterCollections[Filter.ButtonNone] = new List<Tag>();
        Challenge challengeFight   = Challenge.Get(Challenges.rowIds.CH_FIGHT);
        Challenge challengeHex     = Challenge.Get(Challenges.rowIds.CH_HEX);
        Challenge challengeHunting = Challenge.Get(Challenges.rowIds.CH_HUNTING);
        Challenge challengeIntu    = Challenge.Get(Challenges.rowIds.CH_INTUITION);
        Challenge challengePhisi   = Challenge.Get(Challenges.rowIds.CH_PHISICAL);
        Challenge challengeSick    = Challenge.Get(Challenges.rowIds.CH_SICKNESS);
        Challenge challengeSneak   = Challenge.Get(Challenges.rowIds.CH_SNEAK);
        Challenge challengeSocial  = Challenge.Get(Challenges.rowIds.CH_SOCIAL);
        Challenge challengeTactic  = Challenge.Get(Challenges.rowIds.CH_TACTIC);

        for (int i = 0; i < list.Count; i++)
        {
            Tag t = list[i];
            // The wound tag counts as temporary even without a custom effect.
            if (t.customEffect != null || t.OID == Tags.rowIds.TAG_WOUND)
            {
                filterCollections[Filter.ButtonTemporaryEffects].Add(t);
            }

            // Each tag lands in exactly one of the positive and negative presets.
            if (t.positive)
            {
                filterCollections[Filter.ButtonPositiveAttributes].Add(t);
            }
            else
            {
                filterCollections[Filter.ButtonNegativeAttributes].Add(t);
            }

            AddChallengeFilter(challengeFight, Filter.ButtonChallengeFight, t);
            AddChallengeFilter(challengeHex, Filter.ButtonChallengeHex, t);
            AddChallengeFilter(challengeHunting, Filter.ButtonChallengeHunting, t);
            AddChallengeFilter(challengeIntu, Filter.ButtonChallengeIntuition, t);
            AddChallengeFilter(challengePhisi, Filter.ButtonChallengePhisical, t);
            AddChallengeFilter(challengeSick, Filter.ButtonChallengeSickness, t);
            AddChallengeFilter(challengeSneak, Filter.ButtonChallengeSneak, t);
            AddChallengeFilter(challengeSocial, Filter.ButtonChallengeSocial, t);
            AddChallengeFilter(challengeTactic, Filter.ButtonChallengeTactic, t);

            // The prefab instance is reparented into the grid and its scale is reset to one after
            // SetParent.
            GameObject newTag = Instantiate(prefab) as GameObject;
            newTag.transform.SetParent(grid.transform);
            newTag.transform.localScale = Vector3.one;
            toggles[t] = newTag.GetComponentInChildren<Toggle>();

            Image thisImg = GameObjectUtils.FindByNameGetComponent<Image>(toggles[t].gameObject, "ImageSprite");
            thisImg.sprite = t.GetIcon();

            if (t.positive)
            {
                GameObject positiveSprite = GameObjectUtils.FindByName(toggles[t].gameObject, "Positive");
                positiveSprite.SetActive(true);
            }
            else
            {
                GameObject negativeSprite = GameObjectUtils.FindByName(toggles[t].gameObject, "Negative");
                negativeSprite.SetActive(true);
            }

            TMPro.TextMeshProUGUI itemText = GameObjectUtils.FindByNameGetComponent<TMPro.TextMeshProUGUI>(toggles[t].gameObject, "Text1");
            itemText.text = Localization.Translate(t.name, itemText);

            // Pairs the tag (t0) with its toggle (t1); RollOver and ItemClick cast their event
            // args to this type and ignore anything else.
            HoneyEvent<Tag, Toggle> eventTag = new HoneyEvent<Tag, Toggle>(t, toggles[t]);
            DynamicListItemActions actions = toggles[t].gameObject.AddComponent<DynamicListItemActions>();
            actions.honeyEvent = eventTag;
        }

        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, RollOver, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, ItemClick, this);

        // The first sorted tag fills the detail pane until the pointer moves over another.
        DisplayInfo(list[0]);

        // Tag toggles are set from filters first, then the preset buttons are set from the same
        // state.
        UpdateFromFlags();
        UpdateFilters();
    }

    public override void ClosePanel()
    {
        base.ClosePanel();

        // A selection that holds every tag is stored as null, so IsOn also passes tags outside
        // this list. The count check relies on filters holding no duplicates, which ItemClick
        // guards with Contains and preset lists never contain.
        if (filters != null && filters.Count == filterCollections[Filter.ButtonAll].Count)
        {
            filters = null;
        }

        MHEventSystem.TriggerEvent(MHEvent.Name.UI_FILTERS_CHANGED);
    }

    public static bool IsOn(Tag t)
    {
        if (filters == null || filters.Contains(t))
        {
            return true;
        }

        return false;
    }

    public void RollOver(object pObject, System.EventArgs e)
    {
        var f = e as HoneyEvent<Tag, Toggle>;
        if (f == null)
        {
            return;
        }

        DisplayInfo(f.t0);
    }

    public void ItemClick(object pObject, System.EventArgs e)
    {
        var f = e as HoneyEvent<Tag, Toggle>;
        if (f == null)
        {
            return;
        }

        // A null selection is expanded into an explicit copy of all tags before editing, so
        // unchecking one tag removes just that tag.
        if (filters == null)
        {
            filters = new List<Tag>(filterCollections[Filter.ButtonAll]);
        }

        // The toggle's new state drives the edit, and the Contains checks keep the list free of
        // duplicates.
        if (f.t1.isOn && !filters.Contains(f.t0))
        {
            filters.Add(f.t0);
        }
        else if (!f.t1.isOn && filters.Contains(f.t0))
        {
            filters.Remove(f.t0);
        }

        DisplayInfo(f.t0);
        UpdateFilters();
    }

    private void DisplayInfo(Tag t)
    {
        infoIcon.sprite = t.GetIcon();
        itemDescription.text = Localization.Translate(t.description);
        itemName.text = Localization.Translate(t.name);
    }

    /// <summary>
    /// A tag belongs to a challenge preset if it appears among the values of the challenge's
    /// actionTags, or if its OIDstring equals one of the four special-damage fields.
    /// </summary>
    private void AddChallengeFilter(Challenge c, Filter f, Tag t)
    {
        if (c.actionTags.ContainsValue(t) 
            || c.challengeSpecialDamages._blunt == t.OIDstring 
            || c.challengeSpecialDamages._leech == t.OIDstring
            || c.challengeSpecialDamages._poisoneus == t.OIDstring
            || c.challengeSpecialDamages._preceding == t.OIDstring)
        {
            filterCollections[f].Add(t);
        }
    }

    /// <summary>
    /// Sets each tag toggle to IsOn, so a null selection checks all of them.
    /// </summary>
    private void UpdateFromFlags()
    {
        for (int i = 0; i < filterCollections[Filter.ButtonAll].Count; i++)
        {
            Tag t = filterCollections[Filter.ButtonAll][i];
            if (IsOn(t))
            {
                toggles[t].isOn = true;
            }
            else
            {
                toggles[t].isOn = false;
            }
        }
    }

    /// <summary>
    /// Turns on exactly those presets whose tag list equals filters as a set; buttonsOn, despite
    /// its name, collects the presets ruled out. A null selection only turns ButtonAll on and
    /// leaves the other preset toggles as they are.
    /// </summary>
    private void UpdateFilters()
    {
        if (filters == null)
        {
            Filter f = Filter.ButtonAll;
            string key = f.ToString();
            (GetButton(key) as Toggle).isOn = true;
            return;
        }

        List<Filter> buttonsOn = new List<Filter>();
        for (int i = 0; i < (int)Filter.MAX; i++)
        {
            Filter currentFilter = (Filter)i;
            // A preset whose count differs from the selection is ruled out at once.
            if (filterCollections[currentFilter].Count != filters.Count)
            {
                buttonsOn.Add(currentFilter);
            }
        }

        // Tag-by-tag pass for presets of matching size: a preset is ruled out if it lacks a
        // selected tag or holds an unselected one. Both lists draw only from ButtonAll, so a
        // surviving preset holds the same tags. Example: filters equals the positive list, and the
        // negative list happens to be the same size; the first selected tag is not in the negative
        // list, so ButtonNegativeAttributes is ruled out and ButtonPositiveAttributes stays on.
        if (buttonsOn.Count != (int)Filter.MAX)
        {
            foreach (Tag t in filterCollections[Filter.ButtonAll])
            {
                // Stops early once every preset is ruled out.
                if (buttonsOn.Count == (int)Filter.MAX)
                {
                    break;
                }

                if (filters.Contains(t))
                {
                    for (int i = 0; i < (int)Filter.MAX; i++)
                    {
                        Filter currentFilter = (Filter)i;
                        if (buttonsOn.Contains(currentFilter))
                        {
                            continue;
                        }

                        if (!filterCollections[currentFilter].Contains(t))
                        {
                            buttonsOn.Add(currentFilter);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < (int)Filter.MAX; i++)
                    {
                        Filter currentFilter = (Filter)i;
                        if (buttonsOn.Contains(currentFilter))
                        {
                            continue;
                        }

                        if (filterCollections[currentFilter].Contains(t))
                        {
                            buttonsOn.Add(currentFilter);
                        }
                    }
                }
            }
        }

        for (int i = 0; i < (int)Filter.MAX; i++)
        {
            Filter f = (Filter)i;
            string key = f.ToString();
            // Both branches assign the same value: surviving presets are turned on and all others
            // off.
            bool shouldOn = !buttonsOn.Contains(f);
            if (shouldOn)
            {
                (GetButton(key) as Toggle).isOn = shouldOn;
            }
            else
            {
                (GetButton(key) as Toggle).isOn = shouldOn;
            }
        }
    }
}
