/*
 * Shows a delayed side-by-side comparison tooltip for two items and keeps it next to the mouse.
 * AddTooltip clears any earlier tooltip and starts ShowTooltip, which waits out infoDelay and
 * builds the tooltip from a Resources prefab under this object. It then fills in icons, weights,
 * hand markers and one pair of stat rows per visible tag, and follows the cursor every frame. The
 * running coroutine and tooltipObject are the shared state; ClearTooltip stops the one and
 * destroys the other, and it runs on every PANEL_CHANGE. Initialize must create the host object
 * before GetInstance returns non-null.
 */
using HoneyFramework;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using GoogleFu;

public class ItemComparer : Singleton<ItemComparer>
{
    /// <summary>
    /// Seconds counted by ShowTooltip, reset to zero by AddTooltip before each start.
    /// </summary>
    private float curentDelay;
    private Coroutine coroutine;

    private GameObject tooltipObject;

    /// <summary>
    /// Seconds that must pass before the tooltip appears; the value is shared by every instance.
    /// </summary>
    private static float infoDelay = 0.7f;

    private void Awake()
    {
        // Any panel change tears down a tooltip that is pending or already visible.
        MHEventSystem.RegisterListener(MHEvent.Name.PANEL_CHANGE, ClearTooltip, this);
    }

    public static void Initialize (GameObject root)
    {
        GameObject item = new GameObject("ItemComparer");
        item.AddComponent<ItemComparer>();
        item.transform.SetParent(root.transform);
    }

    public static ItemComparer GetInstance()
    {
        if (ItemComparer.Instance == null)
        {
            Debug.LogError("ItemComparer not initialized!");
            return null;
        }

        return ItemComparer.Instance;
    }

    /// <summary>
    /// Clearing first keeps at most one coroutine and one tooltip alive at a time. If either item
    /// is null, nothing is shown.
    /// </summary>
    public void AddTooltip(TheAwakening.Item item1, TheAwakening.Item item2)
    {
        ClearTooltip();

        if (item1 == null || item2 == null)
        {
            return;
        }

        curentDelay = 0f;
        coroutine = StartCoroutine(ShowTooltip(item1, item2));
    }

    public void ClearTooltip(object o, System.EventArgs e)
    {
        ClearTooltip();
    }

    public void ClearTooltip()
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }

        if (tooltipObject != null)
        {
            Destroy(tooltipObject);
            tooltipObject = null;
        }
    }

    public IEnumerator ShowTooltip(TheAwakening.Item item1, TheAwakening.Item item2)
    {
        // Adds up frame time until the delay is reached. With 0.7 seconds at 60 fps, this loop
        // runs about 42 frames.
        while (curentDelay < infoDelay)
        {
            curentDelay += Time.deltaTime;
            yield return null;
        }

        var loadedItem = Resources.Load("UI/CompareItems") as GameObject;
        tooltipObject = Object.Instantiate(loadedItem);
        tooltipObject.transform.SetParent(transform);
        transform.localScale = Vector3.one;


        tooltipObject.transform.localScale = Vector3.one;

        var img1 = tooltipObject.FindByNameGetComponent<UnityEngine.UI.Image>("Item1Image");
        img1.sprite = item1.GetIcon();
        var img2 = tooltipObject.FindByNameGetComponent<UnityEngine.UI.Image>("Item2Image");
        img2.sprite = item2.GetIcon();

        var c1 = tooltipObject.FindByNameGetComponent<UnityEngine.UI.Text>("Item1Weight");
        c1.text = item1.GetWeight();
        var c2 = tooltipObject.FindByNameGetComponent<UnityEngine.UI.Text>("Item2Weight");
        c2.text = item2.GetWeight();


        SetHands(item1, tooltipObject.FindByName("Item11Handed"), tooltipObject.FindByName("Item12Handed"));
        SetHands(item2, tooltipObject.FindByName("Item21Handed"), tooltipObject.FindByName("Item22Handed"));

        var equippedText = tooltipObject.FindByNameGetComponentInChildren<UnityEngine.UI.Text>("Equipped");
        equippedText.text = TheAwakening.Localization.Translate(equippedText.text);

        // Holds the ordered union of tags to compare: item1's visible non-resource tags first,
        // then any of item2's that are not yet present. Each tag becomes one pair of rows.
        List<Tag> set = new List<Tag>();

        var a1 = item1.GetAttributes().GetFinalAttributesAsList();
        foreach (var a in a1)
        {
            if (a.tag.resourceTag == false && a.tag.visibleTag)
                set.Add(a.tag);
        }
        var a2 = item2.GetAttributes().GetFinalAttributesAsList();
        foreach (var a in a2)
        {
            if (a.tag.resourceTag == false && a.tag.visibleTag && set.Contains(a.tag) == false)
                set.Add(a.tag);
        }

        GameObject itemLeftStatListItem = tooltipObject.FindByName("ItemLeftStatListItem");
        GameObject itemRightStatListItem = tooltipObject.FindByName("ItemRightStatListItem");
        GameObject l = itemLeftStatListItem;
        GameObject r = itemRightStatListItem;

        // Row 0 reuses the template rows already in the prefab. Later rows are clones placed under
        // the same parent.
        for (int i = 0; i < set.Count; i++)
        {
            if (i > 0)
            {
                l = Instantiate(itemLeftStatListItem);
                l.transform.SetParent(itemLeftStatListItem.transform.parent);
                r = Instantiate(itemRightStatListItem);
                r.transform.SetParent(itemRightStatListItem.transform.parent);
            }
            var t1 = item1.GetAttributes().GetFianlAttribute(set[i]);
            var t2 = item2.GetAttributes().GetFianlAttribute(set[i]);
            // eq is taken from item1's side and the right row gets its negation, so a higher count
            // colours one side green and the other red.
            var eq = GetRelation(t1, t2);
            ItemData(t1, l, eq);
            ItemData(t2, r, -eq);
        }

        while (true)
        {
            // Unity's overloaded == reports a destroyed object as null, so if the tooltip is
            // destroyed elsewhere, the loop ends and the state is cleared.
            if (tooltipObject == null)
            {
                ClearTooltip();
                yield break;
            }
            else
            {
                // Places the tooltip 19 px right of and 22 px below the cursor, then clamps it.
                // With a screen width of 1920, a 300x200 tooltip and the mouse at (1900, 10), x
                // becomes min(1919, 1620) = 1620 and y becomes max(-12, 200) = 200.
                var pos = Input.mousePosition;
                pos.x += 19f;
                pos.y += -22f;
                pos.x = Mathf.Min(pos.x, Screen.width - (tooltipObject.transform as RectTransform).rect.width);
                pos.y = Mathf.Max(pos.y, (tooltipObject.transform as RectTransform).rect.height);
                tooltipObject.transform.position = pos;
                yield return null;
            }
        }
    }

    void SetHands(TheAwakening.Item item, GameObject hand1, GameObject hand2)
    {
        // If neither slot is set, both markers are hidden. If both are set, only the two-handed
        // marker shows; if exactly one is set, only the one-handed marker shows.
        if (!item.slots[0] && !item.slots[1])
        {
            // unequipable item
            hand1.SetActive(false);
            hand2.SetActive(false);
        }
        else
        if (item.slots[0] && item.slots[1])
        {
            // 2H item
            hand1.SetActive(false);
            hand2.SetActive(true);
        }
        else
        {
            hand1.SetActive(true);
            hand2.SetActive(false);
        }

    }


    /// <summary>
    /// A null attribute means this item lacks the tag, so the row's icon holder and both texts are
    /// hidden.
    /// </summary>
    void ItemData(TagAdvanced t, GameObject o, int relation)
    {
        o.transform.localScale = Vector3.one;

        if (t != null)
        {
            var img = o.FindByNameGetComponent<UnityEngine.UI.Image>("ImageSprite");
            img.gameObject.transform.parent.gameObject.SetActive(true);
            img.sprite = t.tag.GetIcon();


            // The colour stays neutral when relation is zero; a negative relation picks red and a
            // positive one picks green.
            Color statColor = MHColors.Get(GoogleFu.Colors.rowIds.COLOR_DARK_NEUTRAL);
            if (relation < 0)
                statColor = MHColors.Get(GoogleFu.Colors.rowIds.COLOR_RED_NEGATIVE);
            if (relation > 0)
                statColor = MHColors.Get(GoogleFu.Colors.rowIds.COLOR_GREEN_POSITIVE);



            var txt = o.FindByNameGetComponent<TextMeshProUGUI>("Text1");
            txt.color = statColor;
            txt.gameObject.SetActive(true);
            txt.text = TheAwakening.Localization.Translate(t.tag.name);
            txt = o.FindByNameGetComponent<TextMeshProUGUI>("Text2");
            txt.color = statColor;
            txt.text = t.count.ToString();
            // The count text is shown only when the tag's useCount is set.
            txt.gameObject.SetActive(t.tag.useCount);
        }
        else
        {
            var img = o.FindByNameGetComponent<UnityEngine.UI.Image>("ImageSprite").transform.gameObject;
            img.transform.parent.gameObject.SetActive(false);
            o.FindByNameGetComponent<TextMeshProUGUI>("Text1").gameObject.SetActive(false);
            o.FindByNameGetComponent<TextMeshProUGUI>("Text2").gameObject.SetActive(false);
        }


    }

    /// <summary>
    /// Returns 1 when a has the larger count and -1 when it has the smaller one. It returns 0 when
    /// the counts are equal or either side is missing; for example, counts 5 and 3 give 1.
    /// </summary>
    int GetRelation(TagAdvanced a, TagAdvanced b)
    {
        if (a == null || b == null) return 0;
        if (a.count > b.count) return 1;
        if (a.count < b.count) return -1;
        return 0;
    }
}
