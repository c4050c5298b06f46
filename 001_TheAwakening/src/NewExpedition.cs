/*
 * Splits a group into a new expedition on one panel. The managed group (settlement or expedition)
 * is the source, and the group that GroupBase.GetGround returns for its position is the target.
 * Characters, equipment and cargo move between them by drag and drop, shift-click or move-all
 * buttons. AddGroupToManage must be called to set both groups; it schedules FirstUpdate, and later
 * changes funnel into UpdateScreen, which rebuilds the lists for the current Mode and refreshes
 * the paperdoll, info boxes and supply readouts. Closing without creating the expedition saves a
 * recover pack of the target and transfers its contents back to the source.
 */
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;
using System.Collections.Generic;
using GoogleFu;
using HoneyFramework;
using System.Collections;

public class NewExpedition : Panel
{
    /// <summary>
    /// Selects the layout and how drops and shift-clicks are read: Characters and Equipment share
    /// the three-panel layout with the paperdoll, while Cargo uses the two big panels.
    /// </summary>
    enum Mode { Characters, Equipment, Cargo }
    /// <summary>
    /// sourceGroup is the group being split; targetGroup is the group built at its position and is
    /// set to null once the expedition is created, which ClosePanel checks to skip returning its
    /// contents.
    /// </summary>
    private GroupBase sourceGroup, targetGroup;
    /// <summary>
    /// The character shown on the paperdoll; equip drops, weight previews, item comparisons and
    /// arrow navigation act on it. Null when no character is selected.
    /// </summary>
    private CountEntityBase characterSelected;
    /// <summary>
    /// In Equipment mode these two lists hold the equipment items of the source and target groups
    /// rather than characters; UpdateLists1 refills them for the current mode.
    /// </summary>
    private List<CountEntityBase> listOfCharacters = new List<CountEntityBase>();
    private List<CountEntityBase> listOfCharactersTarget = new List<CountEntityBase>();
    /// <summary>
    /// Non-equipment items of each group, shown only in Cargo mode.
    /// </summary>
    private List<CountEntityBase> listOfSourceCargo = new List<CountEntityBase>();
    private List<CountEntityBase> listOfTargetCargo = new List<CountEntityBase>();

    private Mode mode = Mode.Characters;

    private InfoBox infoBox;
    private CharacterInfoBox characterInfoBox;
    /// <summary>
    /// Prefab used both for list rows and as the visual of dragged items.
    /// </summary>
    private GameObject gridItemBase;

    /// <summary>
    /// Source-side list in LeftPanelSmall for Characters and Equipment modes; its dragContainer
    /// identifies drops coming from or going to the source.
    /// </summary>
    private DynamicUIList<CountEntityBase> sourceGroupItems;
    /// <summary>
    /// Target-side list in VillagersList; drops from sourceGroupItems onto it move the entity into
    /// targetGroup.
    /// </summary>
    private DynamicUIList<CountEntityBase> newGroupCharacters;

    /// <summary>
    /// True between DRAG_STARTED and DRAG_FINISHED; RollOver ignores events while it is set, so
    /// hovering during a drag does not change the info box or the comparison tooltip.
    /// </summary>
    private bool dragging = false;

    private Image characterGraphic;
    /// <summary>
    /// Cargo-mode lists: sourceCargo lives in LeftPanelBig and newCargo in RightPanel.
    /// </summary>
    private DynamicUIList<CountEntityBase> sourceCargo;
    private DynamicUIList<CountEntityBase> newCargo;
    private Text weightLeft1, weightMid1, weightRight1;
    private Text weightLeft2, weightRight2;
    private Text leftPanelName1, leftPanelName2;
    private Text rightPanelName1, rightPanelName2;
    private Text characterName;

    /// <summary>
    /// Panel roots toggled by UpdateScreen: left1, mid1 and right1 are shown in Characters and
    /// Equipment mode, left2 and right2 in Cargo mode.
    /// </summary>
    private GameObject left1, mid1, right1;
    private GameObject left2,  right2;

    private Supplies leftSupplies, rightSupplies;

    private Button renameLeftPanelBig;
    private Button renameLeftPanelSmall;
    private Button renameRightPanel;
    private Button renamePaperdoll;
    private Button renameVillagersList;
    
    /// <summary>
    /// Per paperdoll slot, indexed by the Item.EquipmentSlot value 0 to 7: the item image, the
    /// drop-here marker and the slot root.
    /// </summary>
    private List<Image> paperDollImages = new List<Image>();
    private List<Image> paperDollHighlights = new List<Image>();
    private List<GameObject> paperDollSlots = new List<GameObject>();
    /// <summary>
    /// Children of CharClass; UpdatePaperdoll activates only the one named after the selected
    /// character's subrace classGraphic.
    /// </summary>
    private List<GameObject> paperDollClassIcons = new List<GameObject>();

    /// <summary>
    /// Sentinel shared with SplitStack: -1 while the split dialog is open; any other value ends the
    /// wait, and a positive value is the amount to move.
    /// </summary>
    private int splitCount;

    /// <summary>
    /// When set, closing the panel opens the settlement or expedition overview for the source
    /// group.
    /// </summary>
    public bool overviewAfterClose = false;

    public NewExpedition()
    {
    }

    /// <summary>
    /// Group selection and rename listeners are registered here rather than in Start; ClosePanel
    /// removes every listener linked to this object.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        MHEventSystem.RegisterListener(MHEvent.Name.UI_GROUP_SELECTION, GroupChanged, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_GROUP_RENAME, RefreshScreen, this);
    }

    /// <summary>
    /// Handles UI_GROUP_SELECTION: events without a group payload are ignored, otherwise the switch
    /// is deferred to GroupChangedDelayCall through AfterStart with the group passed along.
    /// </summary>
    public void GroupChanged(object obj, System.EventArgs data)
    {
        HoneyEvent<GroupBase> e = data as HoneyEvent<GroupBase>;
        if (e == null || e.t0 == null)
        {
            return;
        }
        AfterStart(GroupChangedDelayCall, true, e.t0);
    }

    /// <summary>
    /// The source is replaced only while a target group exists, so before AddGroupToManage or after
    /// the expedition was created this only redraws.
    /// </summary>
    private void GroupChangedDelayCall(object o)
    {
        if (targetGroup != null)
        {
            sourceGroup = o as GroupBase;
        }
        UpdateScreen();
    }

    /// <summary>
    /// Finds each panel by name. For each list panel it builds a DynamicUIList with item drag and
    /// drop in one-liner mode and item activation actions off, and caches the panel's weight text,
    /// name text and rename button. It then wires the paperdoll slots, info boxes, event listeners
    /// and supply readouts, and syncs ShowEquippedToggle with the saved gameplay setting.
    /// </summary>
    public override void Start()
    {
        gridItemBase = Resources.Load("UI/ListItems/InventoryListItem") as GameObject;
        GameObject topLeft = GameObjectUtils.FindByName(gameObject, "LeftPanelSmall");
        sourceGroupItems = new DynamicUIList<CountEntityBase>(this, topLeft, gridItemBase);
        sourceGroupItems.SetDragAndDropMode(DynamicUIList<CountEntityBase>.DragAndDrop.Item, gridItemBase, DynamicUIItem.Mode.CountEntity1Liner);
        sourceGroupItems.UseItemActivationsActions(false);
        weightLeft1 = GameObjectUtils.FindByNameGetComponent<Text>(topLeft, "TotalWeight");
        leftPanelName1 = GameObjectUtils.FindByNameGetComponent<Text>(topLeft, "Name");
        renameLeftPanelSmall = GameObjectUtils.FindByNameGetComponent<Button>(topLeft, "ButtonRename");
        left1 = topLeft;

        GameObject topMid = GameObjectUtils.FindByName(gameObject, "VillagersList");
        newGroupCharacters = new DynamicUIList<CountEntityBase>(this, topMid, gridItemBase);
        newGroupCharacters.SetDragAndDropMode(DynamicUIList<CountEntityBase>.DragAndDrop.Item, gridItemBase, DynamicUIItem.Mode.CountEntity1Liner);
        newGroupCharacters.UseItemActivationsActions(false);
        weightMid1 = GameObjectUtils.FindByNameGetComponent<Text>(topMid, "TotalWeight");
        rightPanelName1 = GameObjectUtils.FindByNameGetComponent<Text>(topMid, "Label");
        renameVillagersList = GameObjectUtils.FindByNameGetComponent<Button>(topMid, "ButtonRename");
        mid1 = topMid;

        GameObject topL2 = GameObjectUtils.FindByName(gameObject, "LeftPanelBig");
        sourceCargo = new DynamicUIList<CountEntityBase>(this, topL2, gridItemBase);
        sourceCargo.SetDragAndDropMode(DynamicUIList<CountEntityBase>.DragAndDrop.Item, gridItemBase, DynamicUIItem.Mode.CountEntity1Liner);
        sourceCargo.UseItemActivationsActions(false);
        weightLeft2 = GameObjectUtils.FindByNameGetComponent<Text>(topL2, "TotalWeight");
        leftPanelName2 = GameObjectUtils.FindByNameGetComponent<Text>(topL2, "Name");
        renameLeftPanelBig = GameObjectUtils.FindByNameGetComponent<Button>(topL2, "ButtonRename");
        right2 = topL2;

        GameObject topR2 = GameObjectUtils.FindByName(gameObject, "RightPanel");
        newCargo = new DynamicUIList<CountEntityBase>(this, topR2, gridItemBase);
        newCargo.SetDragAndDropMode(DynamicUIList<CountEntityBase>.DragAndDrop.Item, gridItemBase, DynamicUIItem.Mode.CountEntity1Liner);
        newCargo.UseItemActivationsActions(false);
        weightRight2 = GameObjectUtils.FindByNameGetComponent<Text>(topR2, "TotalWeight");
        rightPanelName2 = GameObjectUtils.FindByNameGetComponent<Text>(topR2, "Name");
        renameRightPanel = GameObjectUtils.FindByNameGetComponent<Button>(topR2, "ButtonRename");
        left2 = topR2;

        GameObject topR = GameObjectUtils.FindByName(gameObject, "Paperdoll");
        weightRight1 = GameObjectUtils.FindByNameGetComponent<Text>(topR, "TotalWeight");
        // topL2 is reused from here on as a scratch variable for paperdoll children.
        topL2 = GameObjectUtils.FindByName(topR, "CharacterImage");
        characterGraphic = topL2.GetComponent<Image>();
        right1 = topR;
        renamePaperdoll = GameObjectUtils.FindByNameGetComponent<Button>(topR, "ButtonRename");
        topL2 = GameObjectUtils.FindByName(topR, "CharacterName");
        characterName = topL2.GetComponent<Text>();

        topL2 = GameObjectUtils.FindByName(topR, "Background");
        // The paperdoll background gets a DragContainer tagged PaperDoll, so items dropped
        // anywhere on the figure count as paperdoll drops in DragAndDropAction.
        DragContainer dc = topL2.AddComponent<DragContainer>();
        dc.SetData("PaperDoll");
        
        paperDollImages = new List<Image>(8);
        // Slots are found by the name of each EquipmentSlot value 0 to 7, so a list index equals
        // the slot's enum value; UpdateSlot, UpdateHighlights and UpdatePaperdoll rely on this
        // order. Slots that already carry a DragContainer are tagged PaperDoll too.
        for (int j = 0; j < 8; j++)
        {
            topL2 = GameObjectUtils.FindByName(topR, ((Item.EquipmentSlot)j).ToString());
            paperDollImages.Add(GameObjectUtils.FindByName(topL2, "ItemImage").GetComponent<Image>());
            paperDollHighlights.Add(GameObjectUtils.FindByName(topL2, "DropHereMarker").GetComponent<Image>());
            paperDollSlots.Add(topL2);
            DragContainer d = topL2.GetComponent<DragContainer>();
            if (d != null)
            {
                d.SetData("PaperDoll");
            }
        }

        GameObject testingGO = GameObjectUtils.FindByName(topR, "CharClass");
        foreach ( Transform t in testingGO.transform)
        {
            paperDollClassIcons.Add(t.gameObject);
        }
        
        infoBox = new InfoBox(gameObject, "Description");
        characterInfoBox = new CharacterInfoBox(gameObject, "CharacterDescription");
        MHEventSystem.RegisterListener(MHEvent.Name.DRAG_FINISHED, DragAndDropAction, this);
        MHEventSystem.RegisterListener(MHEvent.Name.DRAG_STARTED, DragAndDropStarted, this);
        // Plain row clicks and ITEM_SELECTED share ItemSelected, which tells the payload shapes
        // apart by type.
        MHEventSystem.RegisterListener(MHEvent.Name.ITEM_SELECTED, ItemSelected, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, ItemSelected, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, ItemEntityInfo, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, RollOver, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOUT, RollOut, this);

        leftSupplies = new Supplies(GameObjectUtils.FindByName(this.gameObject, "SourceExpeditionStats"));
        rightSupplies = new Supplies(GameObjectUtils.FindByName(this.gameObject, "TargetExpeditionStats"));

        base.Start();

        // Inactive children are included so the toggle is found even inside a hidden panel.
        Toggle[] allToggles = this.gameObject.GetComponentsInChildren<Toggle>(true);
        foreach (Toggle t in allToggles)
        {
        	if (t.name == "ShowEquippedToggle")
        	{
        		t.isOn = Gameplay.GetInstance().equipmentSwitchButton;
        	}
        }
    }

    /// <summary>
    /// While targetGroup is still set, the target is stored on the player as a recover pack and its
    /// contents are moved back to the source before sanitizing the ground; AddGroupToManage loads
    /// that pack on the next open. Listeners are removed before the base close. If requested, the
    /// overview is opened last, for a settlement or for an expedition still listed in
    /// Expedition.expeditions.
    /// </summary>
    public override void ClosePanel()
    {
        ItemComparer.GetInstance().ClearTooltip();
        if (targetGroup != null)
        {
            Player.GetInstance().SetVirtualGroup(VirtualGroup.ProduceRecoverPack(targetGroup, true, true, true));
            targetGroup.TransferToGroup(sourceGroup, true);
            GroupBase.SanitizeGround();
        }
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
        base.ClosePanel();
        if (overviewAfterClose)
        {
            if (sourceGroup is Settlement)
                GUIManager.GetPanelThenClass<SettlementOverview>(GUIManager.Panels.SettlementOverview, GUIManager.UILayer.LayerScreens).SetVillage(sourceGroup as Settlement);
            else if (Expedition.expeditions.Contains(sourceGroup as Expedition))
                GUIManager.GetPanelThenClass<ExpeditionOverview>(GUIManager.Panels.ExpeditionOverview, GUIManager.UILayer.LayerScreens).Set(sourceGroup as Expedition);
        }
    }

    /// <summary>
    /// When an item drag starts while a character is selected, previews the character's weight as
    /// if the item were added. The weight box turns red when the result exceeds the carry maximum:
    /// WouldBeWeight 34 against GetCarryMax 30 shows "34/30" on red. Any drag with a payload clears
    /// the comparison tooltip and sets dragging.
    /// </summary>
    public void DragAndDropStarted(object pObject, System.EventArgs e)
    {
        HoneyEvent<DragContainer, DragContainer, DragItem, object> nE = e as HoneyEvent<DragContainer, DragContainer, DragItem, object>;
        if (nE != null && nE.t3 != null)
        {
            CountEntityBase ceb = nE.t3 as CountEntityBase;
            if (ceb != null)
            {
                if (ceb.entity is Item && characterSelected != null)
                {
                    Item item = ceb.entity.GetAsItem();
                    Character c = characterSelected.entity.GetAsCharacter();
                    int weightChange = c.WouldBeWeight(item, -1);
                    int maxWeight = c.GetCarryMax();
                    if (weightChange > maxWeight)
                    {
                        Color redish = Color.red;
                        weightRight1.transform.parent.gameObject.GetComponent<Image>().color = redish;
                    }
                    else
                    {
                        Color white = Color.white;
                        weightRight1.transform.parent.gameObject.GetComponent<Image>().color = white;
                    }
                    weightRight1.text = weightChange + "/" + maxWeight;
                }
            }
            ItemComparer.GetInstance().ClearTooltip();
            dragging = true;
        }
    }

    /// <summary>
    /// Resolves a finished drop by comparing the from and to DragContainers with each list's
    /// dragContainer; a drop back onto the same container changes nothing. UpdateScreen runs at the
    /// end in every case, which also redraws the lists after a drop that was not acted on.
    /// </summary>
    public void DragAndDropAction(object pObject, System.EventArgs e)
    {
        HoneyEvent<DragContainer, DragContainer, DragItem, object> nE = e as HoneyEvent<DragContainer, DragContainer, DragItem, object>;

        dragging = false;
        
        if (nE != null && nE.t0 != null && nE.t1 != null && nE.t3 != null)
        {
            DragContainer from = nE.t0;
            DragContainer to = nE.t1;

            // In the character and equipment layout, an entity dropped from the source list onto
            // the villagers list joins targetGroup, and the reverse joins sourceGroup. An item
            // dropped on a container tagged PaperDoll is equipped to the selected character.
            if (mode == Mode.Characters || mode == Mode.Equipment)
            {
                if (from != to)
                {
                    if (nE.t3 is CountEntityBase)
                    {
                        CountEntityBase ceb = nE.t3 as CountEntityBase;

                        if (ceb.entity is Item)
                        {
                            Item item = ceb.entity.GetAsItem();

                            if (from == sourceGroupItems.dragContainer && to == newGroupCharacters.dragContainer)
                            {
                                targetGroup.AddEntity(ceb.entity);
                            }
                            else if (from == newGroupCharacters.dragContainer && to == sourceGroupItems.dragContainer)
                            {
                                sourceGroup.AddEntity(ceb.entity);
                            }
                            else if (to != null && to.GetData() != null && to.GetData().ToString() == "PaperDoll")
                            {
                                Character c = characterSelected != null ? characterSelected.entity.GetAsCharacter() : null;
                                if (c != null)
                                {
                                    // An item whose slot flag 7 is set and that is dropped on the
                                    // slot named Jewellery2 is equipped with the flag that
                                    // EquipCurretCharacter calls ifConflictingUseSecondSlot; other
                                    // paperdoll drops use EquipTo's default.
                                    if (item.slots[7] && to.gameObject.name == Item.EquipmentSlot.Jewellery2.ToString())
                                    {
                                        item.EquipTo(c, true);
                                    }
                                    else
                                    {
                                        item.EquipTo(c);
                                    }
                                }
                            }
                        }
                        else if (ceb.entity is Character)
                        {
                            if (from == sourceGroupItems.dragContainer && to == newGroupCharacters.dragContainer)
                            {
                                targetGroup.AddEntity(ceb.entity);
                            }
                            else if (from == newGroupCharacters.dragContainer && to == sourceGroupItems.dragContainer)
                            {
                                sourceGroup.AddEntity(ceb.entity);
                            }

                            // Expedition creation is allowed only while the target holds at least
                            // one character.
                            GetButton("CreateExpedition").interactable = targetGroup.GetCharacters().Count > 0;
                        }
                    }
                    else if (nE.t3 is EntityBase)
                    {
                        Item item = (nE.t3 as Item);
                        if (item != null)
                        {
                            item.UnEquip();
                        }
                    }
                }
            }
            else if (mode == Mode.Cargo)
            {
                if (from != to && nE.t3 is CountEntityBase)
                {
                    CountEntityBase ceb = nE.t3 as CountEntityBase;
                    if (ceb.entity is Item)
                    {
                        if (from == sourceCargo.dragContainer && to == newCargo.dragContainer)
                        {
                            if (ceb.count > 1)
                            {
                                StartCoroutine(SplitStack(sourceGroup, targetGroup, ceb, true));
                            }
                            else
                            {
                                targetGroup.AddEntity(ceb.entity);
                            }
                        }
                        else if (from == newCargo.dragContainer && to == sourceCargo.dragContainer)
                        {
                            if (ceb.count > 1)
                            {
                                StartCoroutine(SplitStack(targetGroup, sourceGroup, ceb, false));
                            }
                            else
                            {
                                sourceGroup.AddEntity(ceb.entity);
                            }
                        }
                    }
                }
            }
        }
        UpdateScreen();
    }

    /// <summary>
    /// Right-click opens the EntityInfo overlay on the characters or items of the clicked entity's
    /// own group, starting at the clicked entry.
    /// </summary>
    public void ItemEntityInfo(object pObject, System.EventArgs e)
    {
        HoneyEvent<CountEntityBase> nE = e as HoneyEvent<CountEntityBase>;
        if (nE == null)
        {
            return;
        }
        CountEntityBase ceb = nE.t0;
        if (ceb.entity is Character)
        {
            EntityInfo info = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
            List<CountEntityBase> cList = ceb.entity.group.Get().GetCharacters();
            info.SetupList(cList, cList.IndexOf(ceb));
        }
        else if (ceb.entity is Item)
        {
            EntityInfo info = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
            List<CountEntityBase> cList = ceb.entity.group.Get().GetItems();
            info.SetupList(cList, cList.IndexOf(ceb));
        }
    }

    /// <summary>
    /// Handles two payload shapes. A CountEntityBase comes from a list row: with left shift held it
    /// moves to the other group in Characters mode, moves its full count in Cargo mode, or is
    /// equipped on the selected character in Equipment mode. Clicking a character also selects it
    /// for the paperdoll. An EntityBase comes from a paperdoll slot: shift-click unequips it, and
    /// the info box shows the item's entry in its group.
    /// </summary>
    public void ItemSelected(object pObject, System.EventArgs e)
    {
        HoneyEvent<CountEntityBase> nE = e as HoneyEvent<CountEntityBase>;
        if (nE != null)
        {
            CountEntityBase ceb = nE.t0;
            if (ceb != null && Input.GetKey(KeyCode.LeftShift))
            {
                if (mode == Mode.Characters)
                {
                    if (ceb.entity is Character)
                    {
                        // The destination is chosen by which group currently owns the entity, so
                        // repeated shift-clicks move it back and forth.
                        if (ceb.entity.group.Get() == sourceGroup)
                        {
                            targetGroup.AddEntity(ceb.entity);
                        }
                        else
                        {
                            sourceGroup.AddEntity(ceb.entity);
                        }
                        UpdateScreen();
                    }
                }
                else if (mode == Mode.Equipment)
                {
                    Item item = ceb.entity as Item;
                    if (item != null)
                    {
                        EquipCurretCharacter(item, false);
                        UpdateScreen();
                    }
                }
                else if (mode == Mode.Cargo)
                {
                    Item item = ceb.entity as Item;
                    if (item != null)
                    {
                        if (ceb.entity.group.Get() == sourceGroup)
                        {
                            // Cargo shift-click moves the whole stack count without the split
                            // dialog.
                            targetGroup.AddEntity(ceb.entity, ceb.count);
                        }
                        else
                        {
                            sourceGroup.AddEntity(ceb.entity, ceb.count);
                        }
                        UpdateScreen();
                    }
                }
            }
            // Only characters change the paperdoll selection; clicking an item leaves the selected
            // character as it is.
            if (ceb.entity is Character)
            {
                characterSelected = ceb;
                UpdatePaperdoll();
            }
            DisplayInfo(ceb);

            // Re-evaluated after every row click, since a shift-click may have moved the last
            // character out of the target.
            GetButton("CreateExpedition").interactable = targetGroup.GetCharacters().Count > 0;
        }

        HoneyEvent<EntityBase> e2 = e as HoneyEvent<EntityBase>;
        if (e2 != null && e2.t0 is Item)
        {
            Item item = e2.t0.GetAsItem();

            if (item != null && Input.GetKey(KeyCode.LeftShift) && item != null)
            {
                //remove from hand
                item.UnEquip();
                UpdateScreen();
            }

            if (item.group.Get() != null)
            {
                CountEntityBase other = item.group.Get().FindCoutEntityBase(item);
                DisplayInfo(other);
            }
        }
    }

    /// <summary>
    /// Ignored while dragging. A list row shows its info and, for an item, the comparison tooltip
    /// against the selected character's equipment; a paperdoll entity shows the info of its entry
    /// in its owning group.
    /// </summary>
    public void RollOver(object pObject, System.EventArgs e)
    {
        if (dragging)
        {
            return;
        }
        HoneyEvent<CountEntityBase> nE = e as HoneyEvent<CountEntityBase>;
        if (nE != null)
        {
            CountEntityBase ceb = nE.t0;
            DisplayInfo(ceb);
            CheckForCompare(ceb);
        }

        HoneyEvent<EntityBase> nE3 = e as HoneyEvent<EntityBase>;
        GroupBase group = nE3 != null ? nE3.t0.group.Get() : null;
        if (nE3 != null)
        {
            EntityBase eb = nE3.t0;
            if (eb != null)
            {
                CountEntityBase other = eb.group.Get().FindCoutEntityBase(eb);
                DisplayInfo(other);
            }
        }
    }

    /// <summary>
    /// Rolling out of a list row or slot puts the selected character back in the info area; the
    /// comparison tooltip is cleared on every call.
    /// </summary>
    public void RollOut(object pObject, System.EventArgs e)
    {
        HoneyEvent<CountEntityBase> nE = e as HoneyEvent<CountEntityBase>;
        HoneyEvent<EntityBase> nE3 = e as HoneyEvent<EntityBase>;
        if (nE != null || nE3 != null)
        {
            DisplayInfo(characterSelected);
        }
        ItemComparer.GetInstance().ClearTooltip();
    }

    /// <summary>
    /// Compares the hovered item with what the selected character wears in the first slot the item
    /// allows. Slot flags are indexed by EquipmentSlot value, so an item whose first true flag is
    /// at index 2 is compared with slots[(EquipmentSlot)2]. An item with no allowed slot gets no
    /// tooltip.
    /// </summary>
    private void CheckForCompare(CountEntityBase ceb)
    {
        if (characterSelected == null || ceb == null || ceb.entity == null || !(ceb.entity is Item))
        {
            return;
        }
        Item i = ceb.entity as Item;
        Character c = characterSelected.entity.GetAsCharacter();

        int index = i.slots.IndexOf(true);
        if (index < 0)
        {
            return;
        }
        Item.EquipmentSlot slot = (Item.EquipmentSlot)index;
        Item equipped = c.equipment.slots[slot];
        
        ItemComparer.GetInstance().AddTooltip(i, equipped);
    }

    /// <summary>
    /// Chooses the info box by entry: characters use characterInfoBox, and everything else,
    /// including null, uses infoBox. Only items light the paperdoll slots they fit; null and
    /// characters clear the highlights.
    /// </summary>
    public void DisplayInfo(CountEntityBase ceb)
    {
        if (ceb == null)
        {
            infoBox.SetVisibility(true);
            characterInfoBox.SetVisibility(false);
            infoBox.Set(ceb);
            UpdateHighlights(null);
        }
        else if (ceb.entity is Character)
        {
            infoBox.SetVisibility(false);
            characterInfoBox.SetVisibility(true);
            characterInfoBox.Set(ceb);
            UpdateHighlights(null);
        }
        else
        {
            infoBox.SetVisibility(true);
            characterInfoBox.SetVisibility(false);
            infoBox.Set(ceb);
            UpdateHighlights(ceb.entity as Item);
        }
    }

    /// <summary>
    /// Dispatches by the clicked object's name after the base handler runs; the base result is
    /// returned, and a name with no case here is logged only when the base also returned false.
    /// </summary>
    protected override bool ButtonClick(Selectable button)
    {
        bool b = base.ButtonClick(button);

        switch (button.name)
        {
            // UpdateLists1 reads the toggle directly, so the redraw already uses the new state;
            // the value is then saved to the gameplay setting that Start restores.
            case "ShowEquippedToggle":
                UpdateScreen();
                Gameplay.GetInstance().equipmentSwitchButton = GetSellectableAsToggle("ShowEquippedToggle").isOn;
                break;
            // Every rename button shares one name, so the button reference decides whether the
            // source group, target group or selected character is renamed; each popup is given a
            // redraw action.
            case "ButtonRename":
                RenamePopup.ButtonAction action = () => { UpdateScreen(); };

                if (button == renameLeftPanelBig && sourceGroup != null)
                {
                    RenamePopup.Open(sourceGroup, null, action);
                }
                if (button == renameLeftPanelSmall && sourceGroup != null)
                {
                    RenamePopup.Open(sourceGroup, null, action);
                }
                if (button == renameRightPanel && targetGroup != null)
                {
                    RenamePopup.Open(targetGroup, null, action);
                }
                if (button == renameVillagersList && targetGroup != null)
                {
                    RenamePopup.Open(targetGroup, null, action);
                }
                if (button == renamePaperdoll && characterSelected != null)
                {
                    RenamePopup.Open(characterSelected.entity, null, action);
                }
                break;
            case "Close":
                ClosePanel();
                break;
            // Warns when the target has less than one unit of food time, else when it has less
            // than one unit of fuel time. Continuing from a warning sanitizes the ground and
            // updates the source's group type; with no warning both groups' types are updated. In
            // each path targetGroup is cleared before ClosePanel, so the new group is kept instead
            // of being merged back.
            case "CreateExpedition":
                int supplies = targetGroup.GetFuelSuppliesTime();
                int food = targetGroup.GetFoodSuppliesTime();
                GenericPopup.ButtonAction go = () =>
                {
                    GroupBase.SanitizeGround();
                    sourceGroup.UpdateGroupType();
                    targetGroup = null;
                    ClosePanel();
                };
                if (food < 1)
                {
                    GenericPopup.Open("UI_WARNING", "UI_YOUR_EXPEDITION_SHOULD_HAVE_FOOD_ARE_YOU_SURE", "UI_CANCEL", null, string.Empty, null, "UI_CONTINUE", go);
                } 
                else if (supplies < 1)
                {
                    GenericPopup.Open("UI_WARNING", "UI_YOUR_EXPEDITION_MAY_NEED_FUEL_ARE_YOU_SURE", "UI_CANCEL", null, string.Empty, null, "UI_CONTINUE", go);
                }
                else
                {
                    targetGroup.UpdateGroupType();
                    sourceGroup.UpdateGroupType();
                    targetGroup = null;
                    ClosePanel();
                }
                break;
            case "Villagers":
                mode = Mode.Characters;
                UpdateScreen();
                break;
            case "Equipment":
                mode = Mode.Equipment;
                UpdateScreen();
                break;
            case "Cargo":
                mode = Mode.Cargo;
                UpdateScreen();
                break;
            // Steps to the previous character in the sorted character list of the selected
            // character's group; at the first entry the selection stays. UpdateArrows keeps the
            // button disabled at the ends and when nothing is selected.
            case "Left":
                //left arrow - previous character
                {
                    List<CountEntityBase> charList = characterSelected.entity.group.Get().GetCharacters();
                    CountEntityBase.SortInventory(charList);
                    int index = charList.IndexOf(characterSelected);
                    if (index > 0)
                    {
                        characterSelected = charList[index - 1];
                    }
                }
                UpdatePaperdoll();
                DisplayInfo(characterSelected);
                break;
            case "Right":
                {
                    //right arrow - next character
                    List<CountEntityBase> charList = characterSelected.entity.group.Get().GetCharacters();
                    CountEntityBase.SortInventory(charList);
                    int index = charList.IndexOf(characterSelected);
                    if (index < charList.Count - 1)
                    {
                        characterSelected = charList[index + 1];
                    }
                }
                UpdatePaperdoll();
                DisplayInfo(characterSelected);
                break;
            // Move-all actions run only after the warning popup is confirmed.
            case "MoveAllRight":
                GenericPopup.Open("UI_WARNING", "UI_YOU_ARE_ABOUT_TO_MOVE_ALL_LISTED_ITEMS", "UI_CANCEL", null, "UI_CONTINUE", MoveAllRight);
                break;
            case "MoveAllLeft":
                GenericPopup.Open("UI_WARNING", "UI_YOU_ARE_ABOUT_TO_MOVE_ALL_LISTED_ITEMS", "UI_CANCEL", null, "UI_CONTINUE", MoveAllLeft);
                break;
            default:
                if (!b)
                {
                    Debug.LogWarning("Missing handler for " + button.name);
                }
                break;
        }
        return b;
    }

    /// <summary>
    /// Moves the target's contents to the source with the same TransferToGroup flags as
    /// MoveAllRight, then redraws.
    /// </summary>
    private void MoveAllLeft()
    {
        targetGroup.TransferToGroup(sourceGroup, true, true, true, false, false, false);
        UpdateScreen();
    }

    private void MoveAllRight()
    {
        sourceGroup.TransferToGroup(targetGroup, true, true, true, false, false, false);
        UpdateScreen();
    }

    /// <summary>
    /// Entry point for the panel: the given group becomes the source and the ground group at its
    /// position becomes the target. A recover pack saved by an earlier ClosePanel is loaded back
    /// into the target, and the first fill is deferred to FirstUpdate. Returns false for null or
    /// for a source with no characters.
    /// </summary>
    public bool AddGroupToManage(GroupBase group)
    {
        if (group == null)
        {
            return false;
        }
        sourceGroup = group;
        targetGroup = GroupBase.GetGround(group.GetPosition());
        VirtualGroup pack = Player.GetInstance().GetVirtualGroup();
        if (pack != null)
        {
            VirtualGroup.LoadRecoverPack(targetGroup, sourceGroup, pack);
        }
        AfterStart(FirstUpdate, false, null);
        SetTopNavbar(group);
        return sourceGroup.GetCharacters().Count > 0;
    }

    /// <summary>
    /// Selects the first sorted source entry for the paperdoll; on a fresh panel the mode is
    /// Characters, so this is a character.
    /// </summary>
    private void FirstUpdate(object obj = null)
    {
        UpdateLists1();
        bool hasExpedition = listOfCharacters.Count > 0;
        if (hasExpedition)
        {
            characterSelected = listOfCharacters[0];
        }
        UpdateScreen();
        UpdatePaperdoll();
        DisplayInfo(characterSelected);

        GetButton("CreateExpedition").interactable = targetGroup.GetCharacters().Count > 0;
    }

    /// <summary>
    /// Refills the list pair for the current mode and the header texts. Equipment mode keeps only
    /// items tagged TAG_EQUIPMENT and, when ShowEquippedToggle is off, only those without an owner.
    /// Settlements show plain weight and other groups weight/max carry. The paperdoll weight shows
    /// the selected character's equip-versus-carry text, or the target's weight when nothing is
    /// selected.
    /// </summary>
    private void UpdateLists1()
    {
        if (mode == Mode.Characters)
        {
            listOfCharacters = sourceGroup.GetCharacters();
            CountEntityBase.SortInventory(listOfCharacters);
            listOfCharactersTarget = targetGroup.GetCharacters();
            CountEntityBase.SortInventory(listOfCharactersTarget);
        }
        else if (mode == Mode.Equipment)
        {
            listOfCharacters = sourceGroup.GetItems().FindAll(o => o.entity is Item && o.entity.GetAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT));
            if (!GetSellectableAsToggle("ShowEquippedToggle").isOn)
            {
                listOfCharacters = listOfCharacters.FindAll(o => o.entity.GetAsItem().owner == null);
            }
            CountEntityBase.SortInventory(listOfCharacters);
            listOfCharactersTarget = targetGroup.GetItems().FindAll(o => o.entity is Item && o.entity.GetAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT));
            if (!GetSellectableAsToggle("ShowEquippedToggle").isOn)
            {
                listOfCharactersTarget = listOfCharactersTarget.FindAll(o => o.entity.GetAsItem().owner == null);
            }
            CountEntityBase.SortInventory(listOfCharactersTarget);
        }
        leftPanelName1.text = sourceGroup.name.Translate(leftPanelName1);
        rightPanelName1.text = targetGroup.name.Translate(rightPanelName1);

        if (sourceGroup is Settlement)
        {
            weightLeft1.text = sourceGroup.GetWeight().ToString();
        }
        else
        {
            weightLeft1.text = sourceGroup.GetWeight() + "/" + sourceGroup.GetMaxCarry();
        }
        weightMid1.text = targetGroup.GetWeight() + "/" + targetGroup.GetMaxCarry();
        if (characterSelected == null)
        {
            weightRight1.text = targetGroup.GetWeight() + "/" + targetGroup.GetMaxCarry();
        }
        else
        {
            weightRight1.text = characterSelected.entity.GetAsCharacter().GetEquipVSCarry();
        }
    }

    /// <summary>
    /// Cargo lists take every item whose base attributes lack TAG_EQUIPMENT, so equipment appears
    /// only in Equipment mode. Weights follow the same settlement rule as UpdateLists1.
    /// </summary>
    private void UpdateLists2()
    {
        listOfSourceCargo = sourceGroup.GetItems().FindAll(o => !o.entity.GetAsItem().GetBaseAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT));
        CountEntityBase.SortInventory(listOfSourceCargo);
        listOfTargetCargo = targetGroup.GetItems().FindAll(o => !o.entity.GetAsItem().GetBaseAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT));
        CountEntityBase.SortInventory(listOfTargetCargo);

        leftPanelName2.text = sourceGroup.name.Translate(leftPanelName2);
        rightPanelName2.text = targetGroup.name.Translate(rightPanelName2);

        if (sourceGroup is Settlement)
        {
            weightLeft2.text = sourceGroup.GetWeight().ToString();
        }
        else
        {
            weightLeft2.text = sourceGroup.GetWeight() + "/" + sourceGroup.GetMaxCarry();
        }
        weightRight2.text = targetGroup.GetWeight() + "/" + targetGroup.GetMaxCarry();
    }

    /// <summary>
    /// Equipment items of the source group, or an empty list when there is no source.
    /// </summary>
    private List<CountEntityBase> GetItems()
    {
        if(sourceGroup != null)
            return sourceGroup.GetEntityList().FindAll(o=>o.entity is Item && (o.entity as Item).GetAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT));
        return new List<CountEntityBase>();
    }

    /// <summary>
    /// Adds the item to the selected character's group first, then equips it from the entry that
    /// AddEntity returns; a null entry or no selected character means nothing is equipped.
    /// </summary>
    private void EquipCurretCharacter(Item item, bool ifConflictingUseSecondSlot)
    {
        if (characterSelected != null)
        {
            CountEntityBase ceb = characterSelected.entity.group.Get().AddEntity(item);
            if(ceb != null)
            {
                Character c = characterSelected.entity.GetAsCharacter();

                ceb.entity.GetAsItem().EquipTo(c, ifConflictingUseSecondSlot);
            }
        }
    }

    /// <summary>
    /// Handler for UI_GROUP_RENAME; the redraw is deferred through AfterStart, as group selection
    /// is.
    /// </summary>
    private void RefreshScreen(object obj = null, System.EventArgs args = null)
    {
        AfterStart(UpdateScreen, true, null);
    }
    
    /// <summary>
    /// Central redraw: shows the panels of the current mode, rebuilds that mode's lists and pushes
    /// them into the DynamicUILists, then updates both supply readouts. In Cargo mode the info box
    /// shows the first source cargo entry, else the first target entry, and is left unchanged when
    /// both are empty.
    /// </summary>
    private void UpdateScreen(object obj = null)
    {
        switch (mode)
        {
            case Mode.Characters:
            case Mode.Equipment:
                left1.SetActive(true);
                mid1.SetActive(true);
                right1.SetActive(true);
                left2.SetActive(false);
                right2.SetActive(false);
                UpdateLists1();
                newGroupCharacters.Update(listOfCharactersTarget, DynamicUIItem.Mode.CountEntity1Liner);
                sourceGroupItems.Update(listOfCharacters, DynamicUIItem.Mode.CountEntity1Liner);
                UpdatePaperdoll();
                DisplayInfo(characterSelected);
                break;
            case Mode.Cargo:
                left1.SetActive(false);
                mid1.SetActive(false);
                right1.SetActive(false);
                left2.SetActive(true);
                right2.SetActive(true);
                UpdateLists2();
                sourceCargo.Update(listOfSourceCargo, DynamicUIItem.Mode.CountEntity1Liner);
                newCargo.Update(listOfTargetCargo, DynamicUIItem.Mode.CountEntity1Liner);
                if (listOfSourceCargo.Count > 0)
                {
                    DisplayInfo(listOfSourceCargo[0]);
                }
                else if (listOfTargetCargo.Count > 0)
                {
                    DisplayInfo(listOfTargetCargo[0]);
                }
                break;
        }
        leftSupplies.Update(sourceGroup);
        rightSupplies.Update(targetGroup);
    }

    /// <summary>
    /// Runs only in Characters and Equipment mode. With a selected character it draws the portrait,
    /// name, equip weight (resetting the weight box to white after a drag preview), each slot's
    /// item, the slots the subrace may use and the class icon. Without one it clears and hides all
    /// of these. The arrows are updated in both cases.
    /// </summary>
    private void UpdatePaperdoll()
    {
        if (mode != Mode.Characters && mode != Mode.Equipment)
        {
            return;
        }

        if (characterSelected != null)
        {
            Character c = characterSelected.entity.GetAsCharacter();
            characterGraphic.color = Color.white;
            characterGraphic.sprite = c.GetBigIcon();

            Item item;
            for (int i = 0; i < 8; i++)
            {
                item = c.equipment.slots[(Item.EquipmentSlot)i];
                UpdateSlot(i, item);
            }
            characterName.text = c.GetName().Translate(characterName);
            weightRight1.text = c.GetEquipVSCarry();

            Color white = Color.white;
            weightRight1.transform.parent.gameObject.GetComponent<Image>().color = white;

            // A slot stays visible only if the subrace allows its class: weapons cover both hands,
            // tool and ranged weapon, and jewellery covers both jewellery slots.
            for (int i = 0; i < 8; i++)
            {
                Item.EquipmentSlot currSlot = (Item.EquipmentSlot)i;
                item = c.equipment.slots[currSlot];
                switch (currSlot)
                {
                    case Item.EquipmentSlot.Armour:
                        paperDollSlots[i].SetActive(c.subrace.canUseArmour);
                        break;
                    case Item.EquipmentSlot.Artifact:
						paperDollSlots[i].SetActive(c.subrace.canUseArtifact);
                        break;
                    case Item.EquipmentSlot.RightHand:
                    case Item.EquipmentSlot.LeftHand:
                    case Item.EquipmentSlot.Tool:
                    case Item.EquipmentSlot.RangedWeapon:
                        paperDollSlots[i].SetActive(c.subrace.canUseWeapons);
                        break;
                    case Item.EquipmentSlot.Jewellery1:
                    case Item.EquipmentSlot.Jewellery2:
                        paperDollSlots[i].SetActive(c.subrace.canUseJewlery);
                        break;
                }
                UpdateSlot(i, item);
            }
            
            foreach(GameObject go in paperDollClassIcons)
            {
                if(go.name == c.subrace.classGraphic)
                {
                    go.SetActive(true);
                }
                else
                {
                    go.SetActive(false);
                }
            }
        }
        else
		{
			// A fully transparent colour hides the portrait without clearing its sprite.
			characterGraphic.color = new Color(0,0,0,0);
			for ( int i = 0; i < 8; i++)
			{
				UpdateSlot(i, null);
			}
			characterName.text = string.Empty;
			weightRight1.text = string.Empty;
			for( int i = 0; i < 8; i++)
			{
				paperDollSlots[i].SetActive(false);
			}
            foreach (GameObject go in paperDollClassIcons)
            {
                go.SetActive(false);
            }
        }
        UpdateArrows();
    }

    /// <summary>
    /// Enables Left or Right only when a neighbour exists in the sorted character list of the
    /// selected character's group. With three characters and the selection at index 2, Right is
    /// disabled and Left enabled; with no selection or no group both are off.
    /// </summary>
    public void UpdateArrows()
    {
        if (characterSelected == null || characterSelected.entity.group.Get() == null)
        {
            GetButton("Right").interactable = false;
            GetButton("Left").interactable = false;
            return;
        }
        List<CountEntityBase> charList = characterSelected.entity.group.Get().GetCharacters();
        CountEntityBase.SortInventory(charList);
        int index = charList.IndexOf(characterSelected);
        if (index >= charList.Count - 1)
        {
            GetButton("Right").interactable = false;
        }
        else
        {
            GetButton("Right").interactable = true;
        }
        if (index < 1)
        {
            GetButton("Left").interactable = false;
        }
        else
        {
            GetButton("Left").interactable = true;
        }
    }

    /// <summary>
    /// An empty slot passes an empty atlas; a filled slot passes the entity's atlas so its sprite
    /// can be looked up.
    /// </summary>
    private void UpdateSlot(int index, EntityBase instance)
    {
        if (instance == null)
        {
            UpdateSlot(index, instance, string.Empty);
        }
        else
        {
            UpdateSlot(index, instance, instance.GetAtlas());
        }
    }

    /// <summary>
    /// An empty slot is drawn transparent, its drag is disabled and its click event is cleared. A
    /// filled slot gets the entity's sprite, a click event carrying the entity (ItemSelected's
    /// EntityBase path) and an enabled DragItem whose payload is the entity itself; the DragItem is
    /// added the first time it is needed.
    /// </summary>
    private void UpdateSlot(int index, EntityBase instance, string atlas)
    {
        DynamicListItemActions lc = paperDollImages[index].GetComponentInParent<DynamicListItemActions>();
        
        if (instance == null)
        {
            paperDollImages[index].color = new Color(0,0,0,0);
            DragItem dragComponent = paperDollImages[index].transform.parent.gameObject.GetComponent<DragItem>();
            if (dragComponent != null)
            {
                dragComponent.enabled = false;
            }
            if (lc != null)
            {
                lc.honeyEvent = null;
            }
        }
        else
        {
            paperDollImages[index].color = Color.white;
            paperDollImages[index].sprite = GUIManager.GetSprite(atlas, instance.graphic);
            if (lc != null)
            {
                lc.honeyEvent = new HoneyEvent<EntityBase>(instance);
            }
            DragItem dragComponent = paperDollImages[index].transform.parent.gameObject.GetComponent<DragItem>();
            if (dragComponent != null)
            {
                dragComponent.enabled = true;
            }
            else
            {
                dragComponent = paperDollImages[index].transform.parent.gameObject.AddComponent<DragItem>();
            }
            dragComponent.SetData(instance, gridItemBase, DynamicUIItem.Mode.CountEntity1Liner, this);
            
        }
    }

    /// <summary>
    /// Shows the drop-here marker on each slot whose index is allowed by the item's slot flags;
    /// null hides all eight.
    /// </summary>
    private void UpdateHighlights(Item item)
    {
        for (int i = 0; i < 8; i++)
        {
            if (item == null)
            {
                paperDollHighlights[i].gameObject.SetActive(false);
            }
            else
            {
                paperDollHighlights[i].gameObject.SetActive(item.slots[i]);
            }
        }
    }

    /// <summary>
    /// Rebuilds a grid of attribute rows: destroys the old row objects and clears the list, then
    /// adds a two-line row for each visible cumulative attribute in TagAdvanced.Sort order. Each
    /// row also receives the native attribute map. A null attribute list leaves the grid empty.
    /// </summary>
    public void UpdateCharacterproperties(GridLayoutGroup grid, List<GridItem> itemList, Dictionary<Tag, int> nativeAttributes, List<TagAdvanced> cumulativeAttributes, GameObject itemPrototype)
    {
        foreach (GridItem gi in itemList)
        {
            GameObject.Destroy(gi.root);
        }
        itemList.Clear();

        if (cumulativeAttributes != null)
        {
            List<TagAdvanced> cumulativeAttributesCopy = cumulativeAttributes.FindAll(o => o.tag.visibleTag);

			TagAdvanced.Sort(cumulativeAttributesCopy);

            for (int i = 0; i < cumulativeAttributesCopy.Count; i++)
            {
                GridItemTwoLiner gi = GridItemTwoLiner.CreateTwoLiner(itemPrototype);
                gi.Update(nativeAttributes, cumulativeAttributesCopy[i]);
                itemList.Add(gi);
                // Scale is reset after reparenting so each row keeps unit scale under the grid.
                gi.root.transform.SetParent(grid.transform);
                gi.root.transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Coroutine for moving part of a stack: opens the MoveStack dialog with the split callbacks,
    /// then yields one frame at a time until splitCount leaves -1. A positive count moves that many
    /// units of the entity into the destination group; if from is not the entity's actual group,
    /// this is logged but the move still happens. The screen is redrawn afterwards in every case.
    /// </summary>
    IEnumerator SplitStack(GroupBase from, GroupBase to, CountEntityBase what, bool toRight)
    {
        splitCount = -1;
        MoveStack.Open("UI_SPLIT_STACK", what, sourceGroup, targetGroup, SplitClosed, SplitCount, toRight);
        while (splitCount == -1)
        {
            yield return null;
        }
        if (splitCount > 0)
        {
            if (from != what.entity.group.Get())
            {
                Debug.LogError("From " + from.name + " is not true owner of the " + what.entity.GetName());
            }
            to.AddEntity(what.entity, splitCount);
        }
        UpdateScreen();
    }

    /// <summary>
    /// MoveStack callback; ends SplitStack's wait by moving splitCount off the -1 sentinel.
    /// </summary>
    public void SplitCount(int value)
    {
        splitCount = -2;
    }

    /// <summary>
    /// MoveStack close callback; also ends SplitStack's wait without a positive count, so nothing
    /// moves.
    /// </summary>
    public void SplitClosed()
    {
        splitCount = -2;
    }

    /// <summary>
    /// Redraws when focus returns while the panel is open, so group changes made while another
    /// screen had focus are shown.
    /// </summary>
    public override void GainFocusToTopScreen()
    {
        if (Status == PanelStatus.Open)
        {
            base.GainFocusToTopScreen();
            UpdateScreen();
        }
    }
    
}
