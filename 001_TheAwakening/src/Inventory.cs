/*
 * Runs a two-pane screen for moving stacks between the player-owned or unowned settlements and
 * expeditions at one map position, plus the ground there. StartAt fills groups. The indexes
 * selection1 and selection2 pick the group shown in the left and right pane, and UpdateScreen
 * keeps them apart when there are two or more groups. Drag events, modified clicks and buttons
 * move, destroy or dismantle stacks, and then Refresh or UpdateScreen redraws both panes, weights
 * and supplies. Every listener registered with this object is removed in ClosePanel.
 */
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;
using Random = UnityEngine.Random;


public class Inventory : Panel
{
    /// <summary>
    /// Set when a clicked button's name equals a FilterMode value. It is passed to both panes and
    /// chooses the transfer flags in MoveAll.
    /// </summary>
    private FilterMode filterMode;
    private GameObject gridItemBase;
    /// <summary>
    /// Groups in insertion order: settlements, then expeditions, then the ground. The arrow buttons
    /// cycle through this order.
    /// </summary>
    private List<GroupBase> groups = new List<GroupBase>();

    private InventoryPanel panel1;
    private InventoryPanel panel2;

    private Text weight1;
    private Text weight2;

    private InfoBox infoBox;
    private CharacterInfoBox characterInfoBox;

    private Coroutine panelUpdater;

    private DragContainer destroy;
    private DragContainer dismantle;
    /// <summary>
    /// Stack waiting to be destroyed or dismantled. It is set before any popup opens, so the popup
    /// callback can reach it. DestroyItem and DismantleItem reset it to null.
    /// </summary>
    private CountEntityBase destroyOrDismantleItem;

    /// <summary>
    /// Last clicked stack. RollOut shows it again once the pointer leaves another stack.
    /// </summary>
    private CountEntityBase selection;

    Button left1;
    Button right1;

    Button left2;
    Button right2;

    Button rename1;
    Button rename2;

    Supplies suppliesLeft;
    Supplies suppliesRight;

    /// <summary>
    /// Shared with SplitStack: -1 while waiting, -2 once the popup has closed, and a positive value
    /// as a count to move.
    /// </summary>
    int splitCount = 0;

    /// <summary>
    /// Index into groups for the left pane; selection2 is the same for the right pane.
    /// </summary>
    int selection1 = 0;
    int selection2 = 0;

    public Inventory()
    {

    }

    public override void Awake()
    {
        base.Awake();
        // Rename events raised elsewhere are routed through RefreshScreen, which defers the redraw
        // with AfterStart.
        MHEventSystem.RegisterListener(MHEvent.Name.UI_GROUP_RENAME, RefreshScreen, this);
    }

    /// <summary>
    /// Returns false and adds nothing unless a settlement or expedition owned by the player or by
    /// no one stands at position.
    /// </summary>
    public bool StartAt(Vector3i position)
    {
        List<Settlement> settAtPos = Settlement.settlements.FindAll(s => s.GetPosition() == position && (s.Owner == GroupBase.GroupOwner.Player || s.Owner == GroupBase.GroupOwner.Noone));
        List<Expedition> expeAtPos = Expedition.expeditions.FindAll(exp => exp.GetPosition() == position && (exp.Owner == GroupBase.GroupOwner.Player || exp.Owner == GroupBase.GroupOwner.Noone));
        if (settAtPos.Count == 0 && expeAtPos.Count == 0)
            return false;

        foreach (Settlement s in settAtPos)
            AddGroupToManage(s);
        foreach (Expedition exp in expeAtPos)
            AddGroupToManage(exp);

        // The ground group is always appended last, so a successful start leaves at least two
        // groups and the panes can differ.
        AddGroupToManage(GroupBase.GetGround(position));

        SetTopNavbar(null);

        // InitializeData needs panel1, panel2 and the weight texts that Start looks up, so it goes
        // through AfterStart.
        AfterStart(InitializeData);

        return true;
    }

    public override void Start()
    {
        Debug.Log("Open Inventory");
        gridItemBase = Resources.Load("UI/ListItems/InventoryListItem") as GameObject;
        GameObject itemSprite = gridItemBase.FindByName("ItemSprite");

        GameObject panelLeft = gameObject.FindByName("LeftPanel");
        left1 = panelLeft.FindByNameGetComponent<Button>("Left");
        right1 = panelLeft.FindByNameGetComponent<Button>("Right");
        rename1 = panelLeft.FindByNameGetComponent<Button>("ButtonRename");
        // Each pane is found by child name, and its arrow, rename and weight widgets are found
        // under it by the same names as the other pane's.
        panel1 = new InventoryPanel(this, panelLeft);
        weight1 = panelLeft.FindByNameGetComponent<Text>("TotalWeight");

        GameObject panelRight = gameObject.FindByName("RightPanel");
        left2 = panelRight.FindByNameGetComponent<Button>("Left");
        right2 = panelRight.FindByNameGetComponent<Button>("Right");
        rename2 = panelRight.FindByNameGetComponent<Button>("ButtonRename");
        panel2 = new InventoryPanel(this, panelRight);
        weight2 = panelRight.FindByNameGetComponent<Text>("TotalWeight");

        GameObject suppLeput = gameObject.FindByName("Supplies1");
        suppliesLeft = new Supplies(suppLeput);
        GameObject supRight = gameObject.FindByName("Supplies2");
        suppliesRight = new Supplies(supRight);

        infoBox = new InfoBox(gameObject, "Description");
        characterInfoBox = new CharacterInfoBox(gameObject, "CharacterDescription");

        base.Start();

        MHEventSystem.RegisterListener(MHEvent.Name.DRAG_FINISHED, DragAndDropAction, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK_DOWN, ItemSelected, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, ItemEntityInfo, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, RollOver, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOUT, RollOut, this);

        destroy = gameObject.FindByNameGetComponentInChildren<DragContainer>("Destroy");
        dismantle = gameObject.FindByNameGetComponentInChildren<DragContainer>("Dismantle");

        Theodor.Instance.Open(Theodor.Lesson.Inventory);

        // Restores the show-equipped choice kept in Gameplay, which ButtonClick writes back
        // whenever the toggle changes.
        Toggle[] toggles = gameObject.GetComponentsInChildren<Toggle>(true);
        foreach (Toggle t in toggles)
        {
            if (t.name == "ShowEquippedToggle")
                t.isOn = Gameplay.GetInstance().equipmentSwitchButton;
        }

        // InitializeData is requested here as well as in StartAt. Each run resets both selections.
        AfterStart(InitializeData);

        GetButton("ButtonNewExpedition").gameObject.SetActive(false);
    }

    private void InitializeData(object o)
    {
        // The left pane starts on the first group and the right on the second when one exists. For
        // [settlement, ground] that gives left 0, right 1; a single group shows 0 in both.
        selection1 = 0;
        selection2 = groups.Count > 1 ? 1 : 0;
        Refresh();
        DisplayInfo(null);
    }

    public override void ClosePanel()
    {
        Debug.Log("Close Inventory");
        // Contents may have changed, so each managed group recomputes its type before the panel
        // goes away.
        foreach (GroupBase gb in groups)
            gb.UpdateGroupType();

        Theodor.Instance.CloseIf(Theodor.Lesson.Inventory);
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
        base.ClosePanel();
    }

    public void SplitCount(int value)
    {
        // MoveStack has already moved the items when it confirms
        splitCount = -2;
    }

    public void SplitClosed()
    {
        // Ends SplitStack's wait without moving anything.
        splitCount = -2;
    }

    /// <summary>
    /// Runs as a coroutine because the split amount may come from a popup. splitCount is -1 while
    /// waiting, -2 once the popup closes (a confirmed popup has moved the items itself), and a
    /// positive count to move here; anything not above zero moves nothing.
    /// </summary>
    IEnumerator SplitStack(DragContainer from, DragContainer to, CountEntityBase what)
    {
        splitCount = -1;
        InventoryPanel panelFrom = null;
        InventoryPanel panelTo = null;
        // The direction comes from which pane's root contains the source and destination
        // containers. Any other pairing leaves both panes null, and the stack is only redrawn.
        if (panel1.root.transform.IsParentOrEqualOf(from.transform) && panel2.root.transform.IsParentOrEqualOf(to.transform))
        {
            panelFrom = panel1;
            panelTo = panel2;
        }
        else if (panel2.root.transform.IsParentOrEqualOf(from.transform) && panel1.root.transform.IsParentOrEqualOf(to.transform))
        {
            panelFrom = panel2;
            panelTo = panel1;
        }

        if (panelFrom != null && panelTo != null)
        {
            // Shift, or a stack of one, moves the whole stack at once. Otherwise MoveStack asks
            // for an amount and is told whether the target is the right pane.
            if (Input.GetKey(KeyCode.LeftShift) || what.count == 1)
                splitCount = what.count;
            else
                MoveStack.Open("UI_SPLIT_STACK", what, groups[selection1], groups[selection2], SplitClosed, SplitCount, panelTo == panel2);

            // Yields one frame at a time until SplitClosed or SplitCount changes splitCount.
            while (splitCount == -1)
                yield return null;

            if (splitCount > 0 && panelFrom != null && panelTo != null)
            {
                GroupBase gb = what.entity.group.Get();
                // A mismatch is only logged; the add below still runs.
                if (what.entity.group.Get() != panelFrom.group)
                {
                    Debug.Log("error while restacking item " + (what.entity.group.Get() != null ? what.entity.group.Get().name : "null") + " vs " + (panelFrom.group != null ? panelFrom.group.name : "null"));
                }
                // Example: Shift-dragging a stack of 5 sets splitCount to 5, and all 5 go to the
                // other pane's group.
                panelTo.group.AddEntity(what.entity, splitCount);
            }
        }

        UpdateScreen();
    }

    public void DragAndDropAction(System.Object pObject, EventArgs e)
    {
        // t0 is the source container, t1 the destination, and t3 the dragged payload, which is
        // used as a stack.
        var h = e as HoneyEvent<DragContainer, DragContainer, DragItem, object>;

        Debug.Log("Processing D&D Inventory");
        if (h != null && h.t0 != null && h.t1 != null && h.t3 != null)
        {
            DragContainer dcSource = h.t0;
            DragContainer dcDest = h.t1;
            CountEntityBase ceb = h.t3 as CountEntityBase;

            if (dcDest == destroy)
            {
                destroyOrDismantleItem = ceb;

                DestroyPopup.ButtonAction yesAction = (int count) =>
                {
                    DestroyItem(count);
                };
                // Shift skips the confirmation and destroys the whole stack.
                if (destroyOrDismantleItem.entity.CanBeDestroyed())
                {
                    if (Input.GetKey(KeyCode.LeftShift))
                        yesAction(destroyOrDismantleItem.count);
                    else
                        DestroyPopup.Open(destroyOrDismantleItem, null, yesAction);
                }
                else
                {
                    // Items that cannot be destroyed only get an information popup.
                    GenericPopup.Open(Localization.Translate("UI_DESTROY_ITEM"), Localization.Translate("UI_DESTROY_NOT_ALLOWED"), string.Empty, null, string.Empty, null, Localization.Translate("UI_OK"));
                }
            }
            else if (dcDest == dismantle)
            {
                destroyOrDismantleItem = ceb;
                if (destroyOrDismantleItem.entity.CanBeDismantled())
                {
                    DismantlePopup.ButtonAction yesAction = (int count) =>
                    {
                        DismantleItem(count);
                    };
                    if (Input.GetKey(KeyCode.LeftShift))
                        yesAction(destroyOrDismantleItem.count);
                    else
                        DismantlePopup.Open(destroyOrDismantleItem, null, yesAction);
                }
                else
                {
                    GenericPopup.Open(Localization.Translate("UI_DISMANTLE_ITEM"), Localization.Translate("UI_DISMANTLE_NOT_ALLOWED"), string.Empty, null, string.Empty, null, Localization.Translate("UI_OK"));
                }
            }
            else
            {
                // A drop into a different container starts the split coroutine. A drop back into
                // the same container only redraws.
                if (dcSource != dcDest)
                    StartCoroutine(SplitStack(dcSource, dcDest, ceb));
                else
                    Refresh();
            }
        }
        else
            Refresh();
    }

    public void ItemEntityInfo(System.Object pObject, EventArgs e)
    {
        var hEvent = e as HoneyEvent<CountEntityBase>;
        if (hEvent == null)
            return;

        CountEntityBase ceb = hEvent.t0;

        // Right-click opens the info panel with the full list of the pane holding the stack,
        // positioned at that stack, so its neighbours can be browsed.
        var entityInfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);

        if (panel1.GetList().Contains(ceb))
        {
            var list = panel1.GetList();
            entityInfo.SetupList(list, list.IndexOf(ceb));
        }
        else if (panel2.GetList().Contains(ceb))
        {
            var list = panel2.GetList();
            entityInfo.SetupList(list, list.IndexOf(ceb));
        }
    }

    public void ItemSelected(System.Object pObject, EventArgs e)
    {
        var hEvent = e as HoneyEvent<CountEntityBase>;
        if (hEvent == null)
            return;

        // Shift sends the whole stack to the other pane's group. R dismantles and D destroys the
        // whole stack with no popup. A plain click only selects.
        if (Input.GetKey(KeyCode.LeftShift))
        {
            // This looks up which shown group owns the stack. A group outside both panes moves
            // nothing.
            int i = groups.IndexOf(hEvent.t0.entity.group.Get());
            if (i == selection1)
                selection = groups[selection2].AddEntity(hEvent.t0.entity, hEvent.t0.count);
            else if (i == selection2)
                selection = groups[selection1].AddEntity(hEvent.t0.entity, hEvent.t0.count);

            UpdateScreen();
        }
        else if (Input.GetKey(KeyCode.R))
        {
            if (hEvent.t0.entity.CanBeDismantled())
            {
                destroyOrDismantleItem = hEvent.t0;
                MHMixer.GetInstance().PlayEffect("destroy");
                DismantleItem(hEvent.t0.count);
                selection = null;
            }
        }
        else if (Input.GetKey(KeyCode.D))
        {
            if (hEvent.t0.entity.CanBeDestroyed())
            {
                destroyOrDismantleItem = hEvent.t0;
                MHMixer.GetInstance().PlayEffect("destroy");
                DestroyItem(hEvent.t0.count);
                selection = null;
            }
        }
        else
            selection = hEvent.t0;
    }

    public void RollOver(System.Object pObject, EventArgs e)
    {
        var hEvent = e as HoneyEvent<CountEntityBase>;
        if (hEvent == null)
            return;

        CountEntityBase ceb = hEvent.t0;
        DisplayInfo(ceb);
    }

    public void RollOut(System.Object pObject, EventArgs e)
    {
        var hEvent = e as HoneyEvent<CountEntityBase>;
        if (hEvent == null)
            return;

        // After a rollover, the info box falls back to the clicked stack, or to the empty view
        // when nothing is selected.
        DisplayInfo(selection);
    }

    public void DisplayInfo(CountEntityBase ceb)
    {
        // A null stack still goes to the item box, which gives the empty view.
        if (ceb == null)
        {
            infoBox.SetVisibility(true);
            characterInfoBox.SetVisibility(false);
            infoBox.Set(ceb);

            return;
        }

        // Characters get the character box and everything else gets the item box. Only one box is
        // visible at a time.
        if (ceb.entity is Character)
        {
            infoBox.SetVisibility(false);
            characterInfoBox.SetVisibility(true);
            characterInfoBox.Set(ceb);
        }
        else
        {
            infoBox.SetVisibility(true);
            characterInfoBox.SetVisibility(false);
            infoBox.Set(ceb);
        }
    }

    public bool Started()
    {
        // Becomes true once Start has created the panes.
        return panel1 != null;
    }

    protected override bool ButtonClick(Selectable button)
    {
        bool finished = base.ButtonClick(button);

        // Filter buttons are matched by name against FilterMode values and count as handled.
        foreach (FilterMode fm in Enum.GetValues(typeof(FilterMode)))
        {
            if (fm.ToString() == button.name)
            {
                filterMode = fm;
                finished = true;
                Refresh();
                break;
            }
        }

        // sup is the group whose supplies strip holds the button: a parent named "Supplies1" gives
        // the left group, and any other parent gives the right.
        GroupBase sup = null;
        if (button.transform.parent.name == "Supplies1")
            sup = groups[selection1];
        else
            sup = groups[selection2];

        switch (button.name)
        {
            case "DismantleUnequippedLeft":
                var massDismantle = GUIManager.GetPanelThenClass<MassDismantle>(GUIManager.Panels.MassDismantle, GUIManager.UILayer.LayerOverlays);
                // Both overlays are given the right group first and the left group second.
                massDismantle.SetGroup(groups[selection2], groups[selection1]);
                break;
            case "ButtonPresets":
                var ep = GUIManager.GetPanelThenClass<ExpeditionPresets>(GUIManager.Panels.ExpeditionPresets, GUIManager.UILayer.LayerOverlays);
                ep.SetGroup(groups[selection2], groups[selection1]);
                break;
            case "ShowEquippedToggle":
                UpdateScreen();
                // Stores the toggle in Gameplay so that Start restores it when the panel opens
                // again.
                Gameplay.GetInstance().equipmentSwitchButton = GetSellectableAsToggle("ShowEquippedToggle").isOn;
                break;
            case "ButtonRename":
                if (button == rename1)
                {
                    RenamePopup.ButtonAction doAction = () =>
                    {
                        UpdateScreen();
                    };
                    RenamePopup.Open(groups[selection1], null, doAction);
                }
                else if (button == rename2)
                {
                    RenamePopup.ButtonAction doAction = () =>
                    {
                        UpdateScreen();
                    };
                    RenamePopup.Open(groups[selection2], null, doAction);
                }
                break;
            case "Close":
                ClosePanel();
                break;
            case "Right":
                if (button == right1)
                {
                    // The index is stepped first, then wrapped, and the other pane's index is
                    // skipped. With 3 groups, selection1 1 and selection2 2: 2 is taken, so it
                    // goes to 3, which wraps to 0.
                    selection1++;
                    selection1 = GetIndex(selection2, selection1, groups.Count, true);
                }
                else if (button == right2)
                {
                    selection2++;
                    selection2 = GetIndex(selection1, selection2, groups.Count, true);
                }
                Refresh();
                break;
            case "Left":
                if (button == left1)
                {
                    // With 3 groups, selection1 0 and selection2 2: -1 wraps to 2, which is taken,
                    // so stepping down gives 1.
                    selection1--;
                    selection1 = GetIndex(selection2, selection1, groups.Count, false);
                }
                else if (button == left2)
                {
                    selection2--;
                    selection2 = GetIndex(selection1, selection2, groups.Count, false);
                }
                Refresh();
                break;
            case "ButtonInfo":

                GroupInfo gi = GUIManager.GetPanelThenClass<GroupInfo>(GUIManager.Panels.GroupInfo, GUIManager.UILayer.LayerScreens);
                gi.Setup(sup);

                break;
            case "ButtonEquip":

                // Equip only opens for a group with characters. The inventory closes after handing
                // that group over.
                if (sup != null && sup.GetCharacters().Count > 0)
                {
                    Equip equip = GUIManager.GetPanelThenClass<Equip>(GUIManager.Panels.Equip, GUIManager.UILayer.LayerScreens);
                    equip.AddGroupToManage(sup);
                    ClosePanel();
                }
                break;
            case "MoveAllRight":
                // Only runs when the panes show different groups. The move happens when the
                // popup's continue button is pressed.
                if (selection1 != selection2)
                    GenericPopup.Open("UI_WARNING", "UI_YOU_ARE_ABOUT_TO_MOVE_ALL_LISTED_ITEMS", "UI_CANCEL", null, "UI_CONTINUE", MoveAllRight);
                break;
            case "MoveAllLeft":
                if (selection1 != selection2)
                    GenericPopup.Open("UI_WARNING", "UI_YOU_ARE_ABOUT_TO_MOVE_ALL_LISTED_ITEMS", "UI_CANCEL", null, "UI_CONTINUE", MoveAllLeft);
                break;
            default:
                // Warns only when neither the base class nor the filter matching handled the
                // button.
                if (!finished)
                    Debug.LogWarning("Missing handler for " + button.name);
                break;
        }

        return finished;
    }

    private void MoveAllLeft()
    {
        GroupBase from = groups[selection2];
        GroupBase to = groups[selection1];
        MoveAll(from, to);
    }

    private void MoveAllRight()
    {
        GroupBase from = groups[selection1];
        GroupBase to = groups[selection2];
        MoveAll(from, to);
    }

    private void MoveAll(GroupBase from, GroupBase to)
    {
        // Each filter passes its own combination of TransferToGroup flags; Everything uses the
        // defaults. For Equipment the third flag is the inverse of the show-equipped toggle.
        switch (filterMode)
        {
            case FilterMode.Everything:
                from.TransferToGroup(to);
                Refresh();
                break;
            case FilterMode.CraftResources:
                from.TransferToGroup(to, true, true, true, false, false, false);
                Refresh();
                break;
            case FilterMode.Equipment:
                from.TransferToGroup(to, true, false, !GetSellectableAsToggle("ShowEquippedToggle").isOn, true, true, false);
                Refresh();
                break;
            case FilterMode.Food:
                from.TransferToGroup(to, true, true, true, false, true, false);
                Refresh();
                break;
            case FilterMode.Villagers:
                from.TransferToGroup(to, false, true, true, true, true, false);
                Refresh();
                break;
        }
    }

    public void DestroyItem(int count)
    {
        GroupBase gb = null;

        // The owning group is searched in the left pane first, then the right. If neither holds
        // the stack, only the reset below happens.
        if (panel1.group.GetEntityList().Contains(destroyOrDismantleItem))
            gb = panel1.group;
        else if (panel2.group.GetEntityList().Contains(destroyOrDismantleItem))
            gb = panel2.group;
        if (gb != null)
        {
            Item itt = destroyOrDismantleItem.entity as Item;
            // An item with an owner is unequipped before its count is split off.
            if (itt != null && itt.owner != null)
                itt.UnEquip(false);

            // SplitAndGet is called for count units, and the stack it returns is not kept.
            gb.SplitAndGet(destroyOrDismantleItem.entity, count);
            Refresh();
        }

        destroyOrDismantleItem = null;
    }

    public void DismantleItem(int count)
    {
        GroupBase gb = null;

        if (panel1.group.GetEntityList().Contains(destroyOrDismantleItem))
            gb = panel1.group;
        else if (panel2.group.GetEntityList().Contains(destroyOrDismantleItem))
            gb = panel2.group;
        if (gb != null)
        {
            CountEntityBase ceb = gb.SplitAndGet(destroyOrDismantleItem.entity, count);

            // Materials are only produced when the split returned exactly the requested count.
            if (ceb != null && ceb.count == count)
            {
                Item it = destroyOrDismantleItem.entity as Item;
                if (it != null)
                {
                    if (it.owner != null)
                        it.UnEquip(false);

                    List<TagAdvanced> mats = it.GetDismantleMaterials();
                    foreach (TagAdvanced e in mats)
                    {
                        // For each material, a random factor from 0 to e.count is multiplied by
                        // count and rounded. For example, count 3, e.count 2 and r 0.9 give 2.7,
                        // which rounds to 3 items.
                        float r = Random.Range(0f, e.count);
                        int result = Mathf.RoundToInt(count * r);
                        if (result > 0)
                        {
                            // The first item template whose sourceTag matches is cloned into the
                            // same group. An unmatched tag yields nothing.
                            Item i = Item.list.Find(o => o.sourceTag == e.tag);
                            if (i != null)
                            {
                                gb.AddEntity(i.Clone() as Item, result);
                            }
                        }
                    }
                }
            }
            Refresh();
        }

        AchievementCount.Instance.Increment(AchievementCount.EventTypes.DismantleItems);
        destroyOrDismantleItem = null;
    }

    private int GetNext(int curent, int count)
    {
        curent++;
        if (curent >= count)
        {
            curent = 0;
        }

        return curent;
    }

    private int GetPrev(int curent, int count)
    {
        curent--;
        if (curent <= 0)
        {
            curent = count - 1;
        }

        return curent;
    }

    public void AddGroupToManage(GroupBase group)
    {
        groups.Add(group);
    }

    public void Refresh()
    {
        Debug.Log("Refresh Start");
        // UpdateScreen indexes groups, so an empty list stops here.
        if (groups.Count < 1)
        {
            Debug.LogWarning("Not enough lists to refresh");
            return;
        }

        if (panelUpdater != null)
            Debug.LogWarning("Multiple updaters simultaneously on panel!!!");
        UpdateScreen();

        Debug.Log("Refresh End");
    }

    private void RefreshScreen(System.Object obj = null, EventArgs args = null)
    {
        // Has an event-handler signature so it can be registered for rename events. The redraw
        // itself is deferred through AfterStart.
        AfterStart(UpdateScreen, true);
    }

    private void UpdateScreen(System.Object obj = null)
    {
        if (groups == null)
        {
            return;
        }

        int size = groups.Count;

        // Both indexes are made valid and distinct before any indexing. For example, with 2 groups
        // and both at 0, selection1 steps down to -1, wraps to 1, and selection2 stays 0.
        selection1 = GetIndex(selection2, selection1, size, selection1 > 0);
        selection2 = GetIndex(selection1, selection2, size, selection2 > 0);

        panel1.Set(groups[selection1], gridItemBase, filterMode, GetSellectableAsToggle("ShowEquippedToggle").isOn);

        panel2.Set(groups[selection2], gridItemBase, filterMode, GetSellectableAsToggle("ShowEquippedToggle").isOn);

        // A settlement shows its plain weight. Other groups show weight over capacity, for example
        // "12/40".
        if (groups[selection1] is Settlement)
        {
            weight1.text = groups[selection1].GetWeight().ToString();
        }
        else
        {
            weight1.text = (groups[selection1].GetWeight() + "/" + groups[selection1].GetMaxCarry());
        }
        if (groups[selection2] is Settlement)
        {
            weight2.text = groups[selection2].GetWeight().ToString();
        }
        else
        {
            weight2.text = (groups[selection2].GetWeight() + "/" + groups[selection2].GetMaxCarry());
        }

        panelUpdater = null;

        suppliesLeft.Update(groups[selection1]);
        suppliesRight.Update(groups[selection2]);

        UpdatePanelArrows();
    }

    /// <summary>
    /// Wraps current into 0..count-1, then steps away from excluded in the given direction; a
    /// single group stays at 0.
    /// </summary>
    private int GetIndex(int excluded, int current, int count, bool upDir)
    {
        if (current < 0)
            current = count - 1;
        if (current >= count)
            current = 0;

        // Each step moves away from excluded, so the recursion ends after at most one skip. With
        // one group it returns at once.
        if (current == excluded && count > 1)
            return GetIndex(excluded, upDir ? current + 1 : current - 1, count, upDir);
        else
            return current;

    }

    private void UpdatePanelArrows()
    {
        int ps = groups.Count;
        // Fewer than two groups means both panes show the same one, so the arrows are disabled.
        if (ps >= 2)
        {
            left1.interactable = true;
            left2.interactable = true;
            right1.interactable = true;
            right2.interactable = true;
        }
        else
        {
            left1.interactable = false;
            left2.interactable = false;
            right1.interactable = false;
            right2.interactable = false;
        }
    }

    public enum FilterMode
    {
        /// <summary>
        /// These names must match button names, because ButtonClick compares them as strings.
        /// </summary>
        Everything, Equipment, Food, CraftResources, Villagers
    }

    public override void GainFocusToTopScreen()
    {
        // A redraw on regaining focus picks up changes made by overlays opened from here, such as
        // rename or mass dismantle.
        if (Status == PanelStatus.Open)
        {
            base.GainFocusToTopScreen();
            UpdateScreen();
        }
    }
}
