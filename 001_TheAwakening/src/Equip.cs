/*
 * Drives an equipment screen for one group: a list of the group's characters, a list of equipment
 * items, and an eight-slot paperdoll for the selected character. Group data arrives through
 * AddGroupToManage or the group-selection event; either one sorts the characters and selects the
 * first. UpdateScreen then rebuilds the item list and refreshes both UI lists, the paperdoll and
 * the info boxes. Input arrives as events registered in Awake and Start: drags and shift-clicks
 * equip or unequip items, rollovers swap the info box and show comparison tooltips, and
 * right-clicks open an entity info panel. In view-only mode the drag and click handlers show a
 * warning popup instead of equipping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
using GoogleFu;
using TheAwakening;

public class Equip : Panel {
    /// <summary>
    /// Characters of the managed group, sorted by CountEntityBase.SortInventory. This order drives
    /// Left/Right navigation and whether those buttons are interactable.
    /// </summary>
    private List<CountEntityBase> listOfCharacters = new List<CountEntityBase>();
    /// <summary>
    /// Character shown on the paperdoll. It is null when the group has no characters, and the
    /// paperdoll, compare and equip paths check for that.
    /// </summary>
    private CountEntityBase characterSelected;
    /// <summary>
    /// Top-level items shown in EquipmentList, rebuilt on every UpdateScreen. Items inside
    /// containers are not in it, so lookups fall back to GetItems.
    /// </summary>
    private List<CountEntityBase> listOfItems = new List<CountEntityBase>();
    private InfoBox infoBox;
    private CharacterInfoBox characterInfoBox;

    private Vector3i position;
    private bool viewOnly;
    /// <summary>
    /// Prefab loaded in Start. It is the row template for both lists and the drag visual for
    /// paperdoll slot DragItems.
    /// </summary>
    private GameObject gridItemBase;
    private DynamicUIList<CountEntityBase> items;
    private DynamicUIList<CountEntityBase> characters;
    /// <summary>
    /// True between DRAG_STARTED and DRAG_FINISHED. RollOver returns early while it is set, so the
    /// info box and compare tooltip stay as they were during a drag.
    /// </summary>
    private bool dragging;

    // Paperdoll
    private Image characterGraphic;
    private Text characterName;
    private Text characterEquipmentWeight;
    /// <summary>
    /// The paperdoll lists are filled in the same loop in Start. Index i in images, highlights and
    /// slots therefore refers to the same slot, (Item.EquipmentSlot)i, for i from 0 to 7.
    /// </summary>
    private List<Image> paperDollImages = new List<Image>();
    private List<Image> paperDollHighlights = new List<Image>();
    private List<GameObject> paperDollSlots = new List<GameObject>();
    /// <summary>
    /// Children of CharClass. UpdatePaperdoll activates the one whose name equals the subrace's
    /// classGraphic.
    /// </summary>
    private List<GameObject> paperDollClassIcons = new List<GameObject>();

    // Group managed
    private GroupBase managedGroup;

    public override void Awake() {
        base.Awake();
        // The group listeners are registered in Awake. The drag, click and rollover listeners wait
        // until Start, after the text and list objects they touch exist.
        MHEventSystem.RegisterListener(MHEvent.Name.UI_GROUP_SELECTION, GroupChanged, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_GROUP_RENAME, RefreshScreen, this);
    }

    /// <summary>
    /// Ignores events without a group payload. The switch itself is passed to AfterStart with the
    /// group as its argument.
    /// </summary>
    public void GroupChanged(System.Object obj, System.EventArgs data) {
        var group = data as HoneyEvent<GroupBase>;
        if (group == null || group.t0 == null) {
            return;
        }
        AfterStart(GroupChangedDelayCall, true, group.t0);
    }

    /// <summary>
    /// Replaces the group and selects its first sorted character, or null if it has none. viewOnly
    /// is left as it was, and listOfItems is rebuilt inside UpdateScreen.
    /// </summary>
    private void GroupChangedDelayCall(System.Object obj) {
        managedGroup = obj as GroupBase;
        listOfCharacters = managedGroup.GetCharacters();
        CountEntityBase.SortInventory(listOfCharacters);
        bool matchedCharacter = listOfCharacters.Count > 0;
        if (matchedCharacter) {
            characterSelected = listOfCharacters[0];
        }
        else {
            characterSelected = null;
        }
        UpdateScreen();

    }

    public override void Start() {
        Debug.Log("Open Equip");

        gridItemBase = Resources.Load("UI/ListItems/InventoryListItem") as GameObject;

        GameObject equipmentList = GameObjectUtils.FindByName(gameObject, "EquipmentList");
        items = new DynamicUIList<CountEntityBase>(this, equipmentList, gridItemBase);
        // Only the equipment list is set up as a drag source. Activation actions are turned off on
        // both lists, and selection is handled by the ITEM_SELECTED and UI_DYNAMIC_ITEM_CLICK
        // listeners registered below.
        items.SetDragAndDropMode(DynamicUIList<CountEntityBase>.DragAndDrop.Item, gridItemBase, DynamicUIItem.Mode.CountEntity1Liner);
        items.UseItemActivationsActions(false);

        GameObject charactersList = GameObjectUtils.FindByName(gameObject, "VillagersList");
        characters = new DynamicUIList<CountEntityBase>(this, charactersList, gridItemBase);
        characters.UseItemActivationsActions(false);

        GameObject paperdoll = GameObjectUtils.FindByName(gameObject, "Paperdoll");

        GameObject characterImage = GameObjectUtils.FindByName(paperdoll, "CharacterImage");
        characterGraphic = characterImage.GetComponent<Image>();

        GameObject background = GameObjectUtils.FindByName(paperdoll, "Background");
        // Tagging the Background with "PaperDoll" makes a drop anywhere on the paperdoll count as
        // a paperdoll drop in DragAndDropAction. Slots that already carry a DragContainer get the
        // same tag in the loop below.
        DragContainer dragContainer = background.AddComponent<DragContainer>();
        dragContainer.SetData("PaperDoll");

        GameObject charName = GameObjectUtils.FindByName(gameObject, "CharacterName");
        characterName = charName.GetComponentInChildren<Text>();

        characterEquipmentWeight = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "TotalWeight");

        paperDollImages = new List<Image>(8);
        // Slot objects are found by the enum name of each index, so the scene's children of
        // Paperdoll must be named exactly like Item.EquipmentSlot values 0 to 7.
        for (int i = 0; i < 8; i++) {
            GameObject slot = GameObjectUtils.FindByName(paperdoll, ((Item.EquipmentSlot)i).ToString());
            paperDollImages.Add(GameObjectUtils.FindByName(slot, "ItemImage").GetComponent<Image>());
            paperDollHighlights.Add(GameObjectUtils.FindByName(slot, "DropHereMarker").GetComponent<Image>());
            paperDollSlots.Add(slot);

            dragContainer = slot.GetComponent<DragContainer>();
            if (dragContainer != null) {
                dragContainer.SetData("PaperDoll");
            }
        }

        GameObject charClass = GameObjectUtils.FindByName(paperdoll, "CharClass");
        foreach (Transform child in charClass.transform) {
            paperDollClassIcons.Add(child.gameObject);
        }

        infoBox = new InfoBox(gameObject, "Description");
        characterInfoBox = new CharacterInfoBox(gameObject, "CharacterDescription");

        MHEventSystem.RegisterListener(MHEvent.Name.DRAG_FINISHED, DragAndDropAction, this);
        MHEventSystem.RegisterListener(MHEvent.Name.DRAG_STARTED, DragAndDropStarted, this);
        MHEventSystem.RegisterListener(MHEvent.Name.ITEM_SELECTED, ItemSelected, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, ItemSelected, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, ItemEntityInfo, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, RollOver, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOUT, RollOut, this);

        base.Start();

        // The first UpdateScreen is deferred through AfterStart with false, unlike RefreshScreen
        // and the group switch, which pass true.
        AfterStart(UpdateScreen, false);

        Toggle filter = GetSellectableAsToggle("ShowEquippedToggle");
        // Restores the show-equipped filter from Gameplay. ButtonClick writes the value back there
        // whenever the toggle is clicked.
        filter.isOn = Gameplay.GetInstance().equipmentSwitchButton;

    }

    public override void ClosePanel() {
        Debug.Log("Close Equip");

        // Clears any comparison tooltip so it does not remain on screen after the panel closes.
        ItemComparer.GetInstance().ClearTooltip();

        base.ClosePanel();

        // Closes the EquipCharacter lesson that UpdateScreen opens when not in view mode.
        Singleton<TheAwakening.Theodor>.Instance.CloseIf(TheAwakening.Theodor.Lesson.EquipCharacter);

    }

    /// <summary>
    /// Previews the selected character's weight if the dragged item were taken, using
    /// WouldBeWeight(ii, -1) against GetCarryMax. For example, 42 against a maximum of 40 turns the
    /// frame red and shows "42/40". UpdatePaperdoll later restores the real text and the white
    /// colour.
    /// </summary>
    public void DragAndDropStarted(System.Object pObject, System.EventArgs e) {
        var evi = e as HoneyEvent<DragContainer, DragContainer, DragItem, System.Object>;
        if (evi != null && evi.t3 != null) {
            CountEntityBase cc = evi.t3 as CountEntityBase;
            if (cc != null && cc.entity is Item && characterSelected != null) {
                Item ii = cc.entity.GetAsItem();
                Character chara = characterSelected.entity.GetAsCharacter();

                int itemWeight = chara.WouldBeWeight(ii, -1);
                int charMax = chara.GetCarryMax();
                if (itemWeight > charMax) {
                    Color isOver = Color.red;
                    // The coloured frame is the Image on the parent of the weight text.
                    characterEquipmentWeight.transform.parent.gameObject.GetComponent<Image>().color = isOver;
                }
                else {
                    Color isOver = Color.white;
                    characterEquipmentWeight.transform.parent.gameObject.GetComponent<Image>().color = isOver;
                }
                characterEquipmentWeight.text = (itemWeight + "/" + charMax);
            }

            // Runs for any drag payload, not only items, so no tooltip is left behind while
            // dragging.
            ItemComparer.GetInstance().ClearTooltip();

            dragging = true;
        }
    }

    /// <summary>
    /// t0 is the source container, t1 the target and t3 the payload. A CountEntityBase item from
    /// the list dropped on the paperdoll is equipped to the selected character. A bare Item from a
    /// paperdoll slot is equipped to a Character stored as the target's data, or unequipped
    /// otherwise. Dropping back onto the source changes nothing.
    /// </summary>
    public void DragAndDropAction(System.Object pObject, System.EventArgs e) {
        var evi = e as HoneyEvent<DragContainer, DragContainer, DragItem, object>;
        // Cleared before any check, so rollovers resume even when the drop is rejected.
        dragging = false;

        if (evi != null && evi.t0 != null && evi.t1 != null && evi.t3 != null) {
            if (viewOnly) {
                GenericPopup.Open("UI_WARNING",
                    "UI_EQUIP_NOT_ALLOWED",
                    string.Empty,
                    null,
                    "UI_OK",
                    null,
                    string.Empty,
                    null);
                // Redraws the screen so the list and paperdoll show the state from before the
                // drag.
                UpdateScreen();
                return;
            }
            DragContainer dropFrom = evi.t0;
            DragContainer dropTo = evi.t1;
            if (dropFrom != dropTo) {
                if (evi.t3 is CountEntityBase) {
                    CountEntityBase itbOpt = evi.t3 as CountEntityBase;
                    if (itbOpt.entity is Item) {
                        Item ii = itbOpt.entity as Item;
                        if (dropTo != null && dropTo.GetData() != null && dropTo.GetData().ToString() == "PaperDoll") {
                            Character character = (characterSelected != null) ? characterSelected.entity.GetAsCharacter() : null;

                            if (character != null) {
                                // The true flag goes only to an item allowed in Jewellery2 that is
                                // dropped on the Jewellery2 slot object itself. The same ring
                                // dropped on the paperdoll background calls EquipTo(character)
                                // instead.
                                if (ii.slots[(int)Item.EquipmentSlot.Jewellery2] && dropTo.gameObject.name == Item.EquipmentSlot.Jewellery2.ToString()) {
                                    ii.EquipTo(character, true);
                                }
                                else {
                                    ii.EquipTo(character);
                                }
                            }
                        }
                    }
                }
                else if (evi.t3 is EntityBase) {
                    Item ii = evi.t3 as Item;
                    if (ii != null) {
                        if (dropTo != null && dropTo.GetData() != null && dropTo.GetData() is Character) {
                            ii.EquipTo(dropTo.GetData() as Character);
                        }
                        else {
                            // Any target without Character data, such as the item list, unequips
                            // the item.
                            ii.UnEquip();
                        }
                    }
                }
            }

        }
        // Always runs, which also resets the weight text and colour changed in DragAndDropStarted.
        UpdateScreen();
    }

    /// <summary>
    /// Opens the EntityInfo panel with a list to page through and a start index. EntityBase
    /// payloads come from paperdoll slots, whose click payload UpdateSlot sets, and are matched by
    /// entity equality. CountEntityBase payloads come from the lists and are matched by IndexOf.
    /// </summary>
    public void ItemEntityInfo(System.Object pObject, System.EventArgs e) {
        var evi = e as HoneyEvent<EntityBase>;
        if (evi != null) {
            if (evi.t0 is Item) {
                EntityInfo einfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
                List<CountEntityBase> temp = listOfItems;
                int index = temp.FindIndex(o => o.entity.Equals(evi.t0));
                if (index < 0) {
                    // Get all items from group. This is likely to find an item that is in a container, but the
                    //  listOfItems list (which only includes the top level of items) doesn't.
                    temp = GetItems();
                    index = temp.FindIndex(o => o.entity.Equals(evi.t0));
                }
                einfo.SetupList(temp, index);
            }
            else {
                EntityInfo einfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
                List<CountEntityBase> temp = listOfCharacters;
                // If the character is not in the list, FindIndex gives -1, and that is passed on
                // as is.
                einfo.SetupList(temp, temp.FindIndex(o => o.entity.Equals(evi.t0)));
            }
            return;
        }
        var evii = e as HoneyEvent<CountEntityBase>;
        if (evii == null) {
            return;
        }
        CountEntityBase eic = evii.t0;
        if (eic.entity is Character) {
            EntityInfo einfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
            List<CountEntityBase> temp = listOfCharacters;
            // IndexOf compares the CountEntityBase wrappers themselves, not their entities.
            einfo.SetupList(temp, temp.IndexOf(eic));
        }
        else if (eic.entity is Item) {
            EntityInfo einfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
            List<CountEntityBase> temp = listOfItems;
            int index = temp.IndexOf(eic);
            if (index < 0) {
                // Get all items from group. This is likely to find an item that is in a container, but the
                //  listOfItems list (which only includes the top level of items) doesn't.
                temp = GetItems();
                index = temp.IndexOf(eic);
            }
            einfo.SetupList(temp, temp.IndexOf(eic));
        }
    }

    /// <summary>
    /// A CountEntityBase payload comes from a list row: shift-click equips to the current
    /// character, a character click changes the selection, and the info box follows. An EntityBase
    /// payload comes from a paperdoll slot: shift-click unequips it, and the info box shows the
    /// group's entry for that item.
    /// </summary>
    public void ItemSelected(System.Object pObject, System.EventArgs e) {
        var evi = e as HoneyEvent<CountEntityBase>;
        if (evi != null) {
            var cc = evi.t0;
            // Only item clicks are blocked in view mode. Character clicks still change the
            // paperdoll.
            if (viewOnly && cc != null && cc.entity is Item) {
                GenericPopup.Open("UI_WARNING",
                    "UI_EQUIP_NOT_ALLOWED",
                    string.Empty,
                    null,
                    "UI_OK",
                    null,
                    string.Empty,
                    null);
                UpdateScreen();
                return;
            }
            if (cc != null && !viewOnly && Input.GetKey(KeyCode.LeftShift)) {
                var item = cc.entity as Item;
                if (item != null) {
                    // Passes false for ifConflictingUseSecondSlot, unlike a drop on the Jewellery2
                    // slot.
                    EquipCurretCharacter(item, false);
                    UpdateScreen();
                }
            }
            if (cc.entity is Character) {
                characterSelected = cc;
                UpdatePaperdoll();
            }
            DisplayInfo(cc);
            return;
        }
        var evii = e as HoneyEvent<EntityBase>;
        if (evii != null && evii.t0 is Item) {
            if (viewOnly) {
                GenericPopup.Open("UI_WARNING",
                    "UI_EQUIP_NOT_ALLOWED",
                    string.Empty,
                    null,
                    "UI_OK",
                    null,
                    string.Empty,
                    null);
                UpdateScreen();
                return;
            }
            Item item = evii.t0.GetAsItem();
            if (item != null && !viewOnly && Input.GetKey(KeyCode.LeftShift)) {
                item.UnEquip();
                UpdateScreen();
            }
            if (item.group.Get() != null) {
                // Maps the bare equipped item back to its group entry so the info box gets the
                // same kind of object as list rows.
                CountEntityBase ci = item.group.Get().FindCoutEntityBase(item);
                DisplayInfo(ci);
            }
        }
    }

    /// <summary>
    /// Skipped while dragging. A list row shows its info and, for items, a comparison with the worn
    /// item. A paperdoll entity is mapped back to its group entry first.
    /// </summary>
    public void RollOver(System.Object pObject, System.EventArgs e) {
        if (dragging) {
            return;
        }
        var evi = e as HoneyEvent<CountEntityBase>;
        if (evi != null) {
            CountEntityBase cc = evi.t0;
            DisplayInfo(cc);
            CheckForCompare(cc);
        }
        var evii = e as HoneyEvent<EntityBase>;
        if (evii != null) {
            EntityBase eb = evii.t0;
            if (eb != null) {
                CountEntityBase ci = eb.group.Get().FindCoutEntityBase(eb);
                DisplayInfo(ci);
            }
        }
    }

    /// <summary>
    /// Any recognised rollout returns the info box to the selected character, or to the empty item
    /// box when there is none. The tooltip is cleared on every rollout.
    /// </summary>
    public void RollOut(System.Object pObject, System.EventArgs e) {
        var evi = e as HoneyEvent<CountEntityBase>;
        var evii = e as HoneyEvent<EntityBase>;
        if (evi != null || evii != null) {
            DisplayInfo(characterSelected);
        }
        ItemComparer.GetInstance().ClearTooltip();
    }

    /// <summary>
    /// Compares against the first slot the item allows: slots true at indices 3 and 5 compares with
    /// whatever is worn in slot 3. Items that allow no slot are skipped, and a slot missing from
    /// the character's equipment is logged.
    /// </summary>
    private void CheckForCompare(CountEntityBase ceb) {
        if (characterSelected == null || ceb == null || ceb.entity == null || !(ceb.entity is Item)) {
            return;
        }
        var ii = ceb.entity as Item;
        Character chara = characterSelected.entity.GetAsCharacter();
        int slot = ii.slots.IndexOf(true);
        if (slot < 0) {
            return;
        }
        Item.EquipmentSlot es = (Item.EquipmentSlot)slot;
        if (!chara.equipment.slots.ContainsKey(es)) {
            Debug.LogError("CheckForCompare failed to find slot " + es);
            return;
        }
        Item itemWornInSlot = chara.equipment.slots[es];
        ItemComparer.GetInstance().AddTooltip(ii, itemWornInSlot);
    }

    /// <summary>
    /// Only one of the two boxes is visible at a time. Null and items use infoBox, and characters
    /// use characterInfoBox. Slot highlights appear only for items.
    /// </summary>
    public void DisplayInfo(CountEntityBase ceb) {
        if (ceb == null) {
            infoBox.SetVisibility(true);
            characterInfoBox.SetVisibility(false);
            infoBox.Set(ceb);
            UpdateHighlights(null);
        }

        else if (ceb.entity is Character) {
            infoBox.SetVisibility(false);
            characterInfoBox.SetVisibility(true);
            characterInfoBox.Set(ceb);
            UpdateHighlights(null);
        }
        else {
            infoBox.SetVisibility(true);
            characterInfoBox.SetVisibility(false);
            infoBox.Set(ceb);
            // An entity that is neither Item nor Character gives null here, which hides every
            // highlight.
            UpdateHighlights(ceb.entity as Item);
        }
    }

    /// <summary>
    /// The base panel handles the click first. Its result is returned unchanged and suppresses the
    /// missing-handler warning for names it already handled.
    /// </summary>
    protected override bool ButtonClick(Selectable button) {
        bool viewRefreshed = base.ButtonClick(button);

        switch (button.name) {
            case "ShowEquippedToggle":
                // UpdateScreen reads the toggle itself. The new state is then saved to Gameplay,
                // where Start reads it on the next open.
                UpdateScreen();
                Gameplay.GetInstance().equipmentSwitchButton = GetSellectableAsToggle("ShowEquippedToggle").isOn;
                break;
            case "ButtonRename":
                if (characterSelected != null) {
                    // The popup's callback redraws the screen so the new name appears in the lists
                    // and the paperdoll.
                    RenamePopup.ButtonAction function = new RenamePopup.ButtonAction(
                        delegate () {
                            UpdateScreen();
                        });
                    RenamePopup.Open(characterSelected.entity, null, function);
                }
                break;
            case "Back":
                ClosePanel();
                break;
            case "Right":
                if (characterSelected != null) {
                    // Steps through the sorted character list and stops at the ends. With three
                    // characters and index 2 selected, Right does nothing. UpdatePaperdoll also
                    // greys out the button at each end.
                    int current = listOfCharacters.IndexOf(characterSelected);
                    if (current < listOfCharacters.Count - 1) {
                        characterSelected = listOfCharacters[current + 1];
                        UpdatePaperdoll();
                        DisplayInfo(characterSelected);
                    }
                }
                break;
            case "Left":
                if (characterSelected != null) {
                    int current = listOfCharacters.IndexOf(characterSelected);
                    if (current > 0) {
                        characterSelected = listOfCharacters[current - 1];
                        UpdatePaperdoll();
                        DisplayInfo(characterSelected);
                    }
                }
                break;
            case "ButtonInfo":
                GroupInfo info = GUIManager.GetPanelThenClass<GroupInfo>(GUIManager.Panels.GroupInfo, GUIManager.UILayer.LayerScreens);
                info.Setup(managedGroup);
                break;
            default:
                if (!viewRefreshed) {
                    Debug.LogWarning("Missing handler for " + button.name);
                }
                break;
        }

        return viewRefreshed;
    }

    /// <summary>
    /// Sets the mode and the group. View mode lists all of the group's items, and edit mode lists
    /// only equipment from GetItems. Returns true when the group has at least one character, which
    /// then becomes the selection.
    /// </summary>
    public bool AddGroupToManage(GroupBase group, bool viewMode = false) {
        viewOnly = viewMode;
        managedGroup = group;
        listOfCharacters = managedGroup.GetCharacters();
        CountEntityBase.SortInventory(listOfCharacters);

        if (viewOnly) {
            listOfItems = group.GetItems();
        }
        else {
            listOfItems = GetItems();
        }
        CountEntityBase.SortInventory(listOfItems);

        bool matchedCharacter = listOfCharacters.Count > 0;
        if (matchedCharacter) {
            characterSelected = listOfCharacters[0];
        }
        // The screen redraw is deferred through AfterStart. UpdateScreen recomputes listOfItems
        // itself.
        AfterStart(UpdateScreen, false);
        return matchedCharacter;
    }

    /// <summary>
    /// Keeps the group entries whose entity is an Item passing the TAG_EQUIPMENT attribute check.
    /// Without a managed group it returns an empty list.
    /// </summary>
    private List<CountEntityBase> GetItems() {
        if (managedGroup != null) {
            return managedGroup.GetEntityList().FindAll(o => o.entity is Item && (o.entity as Item).GetAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT, 1));
        }
        return new List<CountEntityBase>();
    }

    /// <summary>
    /// Does nothing when no character is selected.
    /// </summary>
    private void EquipCurretCharacter(Item item, bool ifConflictingUseSecondSlot) {
        if (characterSelected != null) {
            Character character = characterSelected.entity.GetAsCharacter();
            item.EquipTo(character, ifConflictingUseSecondSlot);
        }
    }

    /// <summary>
    /// Has an event-handler signature so it can serve as the UI_GROUP_RENAME listener. It defers
    /// the redraw with true.
    /// </summary>
    private void RefreshScreen(System.Object obj = null, System.EventArgs arg = null) {
        AfterStart(UpdateScreen, true);
    }

    /// <summary>
    /// The item source depends on the mode; view mode needs managedGroup to be set. Edit mode also
    /// sets the top navbar and opens the EquipCharacter lesson. The rest then applies the filter,
    /// sorts, pushes both lists to the UI, and redraws the paperdoll and info box.
    /// </summary>
    private void UpdateScreen(System.Object obj = null) {
        if (viewOnly) {
            listOfItems = managedGroup.GetItems();

        }
        else {
            listOfItems = GetItems();
            SetTopNavbar(managedGroup);
            Singleton<TheAwakening.Theodor>.Instance.Open(TheAwakening.Theodor.Lesson.EquipCharacter, false);
        }
        Toggle filter = GetSellectableAsToggle("ShowEquippedToggle");
        if (!filter.isOn) {
            // With the show-equipped toggle off, only items whose owner is null stay listed.
            listOfItems = listOfItems.FindAll(o => o.entity is Item && (o.entity as Item).owner == null);
        }
        CountEntityBase.SortInventory(listOfItems);
        // Characters are drawn in the container row mode and items in the plain one-liner mode.
        characters.Update(listOfCharacters, DynamicUIItem.Mode.CountEntity1LinerContainer);
        items.Update(listOfItems, DynamicUIItem.Mode.CountEntity1Liner);

        UpdatePaperdoll();
        DisplayInfo(characterSelected);

        if (viewOnly) {
            // View mode swaps the heading and the list title for their view and inventory texts.
            GameObject heading = GameObjectUtils.FindByName(gameObject, "Heading");
            GameObjectUtils.FindByNameGetComponent<Text>(heading, "Text").text = Localization.Translate("UI_VIEW_GROUP");

            GameObject equipList = GameObjectUtils.FindByName(gameObject, "EquipmentList");
            GameObjectUtils.FindByNameGetComponent<Text>(equipList, "Name").text = Localization.Translate("UI_INVENTORY");
        }
    }

    /// <summary>
    /// With a character, each of the eight slots is shown or hidden by the subrace's permissions
    /// and then filled. The weight text and frame colour are reset, the navigation buttons and
    /// class icon are updated. With no character, everything is blanked, hidden and disabled.
    /// </summary>
    private void UpdatePaperdoll() {
        if (characterSelected != null) {
            Character chara = characterSelected.entity.GetAsCharacter();
            characterGraphic.color = Color.white;
            characterGraphic.sprite = chara.GetBigIcon();
            Item item;
            for (int i = 0; i < 8; i++) {
                Item.EquipmentSlot es = (Item.EquipmentSlot)i;
                item = chara.equipment.slots[es];
                
                // Slots hidden by the subrace are still filled by UpdateSlot, so their images and
                // drag data stay current.
                switch (es) {
                    case Item.EquipmentSlot.Armour:
                        paperDollSlots[i].SetActive(chara.subrace.canUseArmour);
                        break;
                    case Item.EquipmentSlot.Artifact:
                        paperDollSlots[i].SetActive(chara.subrace.canUseArtifact);
                        break;
                    case Item.EquipmentSlot.RangedWeapon:
                    case Item.EquipmentSlot.LeftHand:
                    case Item.EquipmentSlot.RightHand:
                    case Item.EquipmentSlot.Tool:
                        paperDollSlots[i].SetActive(chara.subrace.canUseWeapons);
                        break;
                    case Item.EquipmentSlot.Jewellery1:
                    case Item.EquipmentSlot.Jewellery2:
                        paperDollSlots[i].SetActive(chara.subrace.canUseJewlery);
                        break;
                    default:
                        break;
                }
                UpdateSlot(i, item); 
            }
            characterName.text = Localization.Translate(chara.GetName(), characterName);
            characterEquipmentWeight.text = chara.GetEquipVSCarry();
            Color isOver = Color.white;
            // Resets any red set by the drag-start weight preview.
            characterEquipmentWeight.transform.parent.gameObject.GetComponent<Image>().color = isOver;

            int currentIndex = listOfCharacters.IndexOf(characterSelected);
            GetButton("Right").interactable = (currentIndex < listOfCharacters.Count - 1);
            GetButton("Left").interactable = (currentIndex > 0);

            foreach (GameObject classIcon in paperDollClassIcons) {
                if (classIcon.name == chara.subrace.classGraphic) {
                    classIcon.SetActive(true);
                }
                else {
                    classIcon.SetActive(false);
                }
            }
        }
        else {
            Image iconImage = characterGraphic;
            // A fully transparent colour hides the portrait without clearing its sprite.
            iconImage.color = new Color(0f, 0f, 0f, 0f);
            for (int i = 0; i < 8; i++) {
                UpdateSlot(i, null);
            }
            characterName.text = string.Empty;
            characterEquipmentWeight.text = string.Empty;

            foreach (GameObject classIcon in paperDollClassIcons) {
                classIcon.SetActive(false);
            }
            for (int i = 0; i < 8; i++) {
                paperDollSlots[i].SetActive(false);
            }
            GetButton("Right").interactable = false;
            GetButton("Left").interactable = false;
        }
    }

    /// <summary>
    /// Looks up the atlas from the entity. An empty slot passes an empty atlas, which the
    /// three-argument overload never reads.
    /// </summary>
    private void UpdateSlot(int index, EntityBase instance) {
        if (instance == null) {
            UpdateSlot(index, instance, string.Empty);
        }
        else {
            UpdateSlot(index, instance, instance.GetAtlas());
        }
    }

    /// <summary>
    /// An empty slot gets a transparent image, a disabled DragItem and no click payload, so clicks
    /// and drags on it carry nothing. A filled slot gets its sprite and a
    /// HoneyEvent&lt;EntityBase&gt; payload; this is why the handlers have EntityBase branches.
    /// </summary>
    private void UpdateSlot(int index, EntityBase instance, string atlas) {
        DynamicListItemActions dlia = paperDollImages[index].GetComponentInParent<DynamicListItemActions>();
        if (instance == null) {
            paperDollImages[index].color = new Color(0f, 0f, 0f, 0f);

            // The DragItem lives on the image's parent, the slot object, not on the image.
            DragItem di = paperDollImages[index].transform.parent.gameObject.GetComponent<DragItem>();
            if (di != null) {
                di.enabled = false;
            }
            if (dlia != null) {
                dlia.honeyEvent = null;
            }
        }
        else {
            paperDollImages[index].color = Color.white;
            paperDollImages[index].sprite = GUIManager.GetSprite(atlas, instance.graphic);

            if (dlia != null) {
                dlia.honeyEvent = new HoneyEvent<EntityBase>(instance);
            }

            // drag and drop setup
            DragItem di = paperDollImages[index].transform.parent.gameObject.GetComponent<DragItem>();
            if (di != null) {
                di.enabled = true;
            }
            else {
                // The DragItem is added the first time a slot is filled, and only enabled or
                // disabled afterwards.
                di = paperDollImages[index].transform.parent.gameObject.AddComponent<DragItem>();
            }
            // Stores the bare entity with the list row prefab and mode, so a dragged slot shows a
            // list-style row.
            di.SetData(instance, gridItemBase, DynamicUIItem.Mode.CountEntity1Liner, this);
        }
    }

    /// <summary>
    /// Shows the DropHereMarker on each slot the item allows. An item with slots true at 0 and 1
    /// lights only those two. A null item hides all eight markers.
    /// </summary>
    private void UpdateHighlights(Item item) {
        for (int i = 0; i < 8; i++) {
            if (item == null) {
                paperDollHighlights[i].gameObject.SetActive(false);
            }
            else {
                paperDollHighlights[i].gameObject.SetActive(item.slots[i]);
            }
        }
    }

    /// <summary>
    /// Destroys the old rows, then builds one two-line row per attribute that has a visible tag, in
    /// TagAdvanced.Sort order. A null cumulativeAttributes leaves the grid empty. SetParent keeps
    /// the world transform by default, so local scale is reset to one afterwards.
    /// </summary>
    public void UpdateCharacterproperties(GridLayoutGroup grid, List<GridItem> itemList, Dictionary<Tag, int> nativeAttributes, List<TagAdvanced> cumulativeAttributes, GameObject itemPrototype) {
        foreach (GridItem gir in itemList) {
            Destroy(gir.root);
        }
        itemList.Clear();
        if (cumulativeAttributes != null) {
            List<TagAdvanced> ta = cumulativeAttributes.FindAll(o => o.tag.visibleTag);
            TagAdvanced.Sort(ta);
            for (int ii = 0; ii < ta.Count; ii++) {
                GridItemTwoLiner retVal = GridItemTwoLiner.CreateTwoLiner(itemPrototype);
                retVal.Update(nativeAttributes, ta[ii]);

                itemList.Add(retVal);
                retVal.root.transform.SetParent(grid.transform);
                retVal.root.transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Redraws only when this panel is open, since lists and group may have changed while another
    /// screen was on top.
    /// </summary>
    public override void GainFocusToTopScreen() {
        if (Status == PanelStatus.Open) {
            base.GainFocusToTopScreen();
            UpdateScreen();
        }
    }
}
