/*
 * Edits adventure modules: it loads them through AdventureManager, lists a module's adventures
 * filtered by category toggles, difficulty range and name, and draws the chosen adventure as a
 * graph of phase nodes joined by curved arrows from output sockets to input sockets. Edit controls
 * are bound to public model fields by reflection helpers that write back when the user edits.
 * Shared state is the current module (selectedMasterObject), the open adventure, the phases list
 * pairing each model phase with its spawned node, and the vls list of drawn arrows.
 * UpdateEventGraph tears everything down and rebuilds it, and arrows are drawn a frame later by
 * coroutines that read socket positions. Modules are saved with protobuf-net as .mod files under
 * StreamingAssets/Adventures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DialoguerEditor;
using GoogleFu;
using HoneyFramework;
using ProtoBuf;
using TMPro;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Vectrosity;
using Application = UnityEngine.Application;

public class AdventureEditor : Panel
{
    /// <summary>
    /// UpdateSelectedModule turns the list entry with this text into an empty string and then skips
    /// the lookup, so clicking the default entry leaves selectedMasterObject as it was.
    /// </summary>
    private const string DEFAULT_MODULE = "DefaultModule";

    /// <summary>
    /// Output-row prefabs keyed by enum member, loaded in Start from "UI/EventEditor/" plus the
    /// member name. SpawnOut instantiates from this table, so Start must run before any node is
    /// drawn.
    /// </summary>
    private Dictionary<ListItemEnums, GameObject> ListItemBases = new Dictionary<ListItemEnums, GameObject>();
    /// <summary>
    /// Node prefabs, one per node kind, loaded in Start by member name. SpawnPhaseAt indexes this
    /// table directly, so a kind whose prefab failed to load yields a null entry and fails at
    /// Instantiate.
    /// </summary>
    private Dictionary<PhaseObjectEnum, GameObject> phaseObjectBases = new Dictionary<PhaseObjectEnum, GameObject>();
    /// <summary>
    /// Every arrow currently on screen. fromID is the source phase id, or -1 for the start node.
    /// toID is the target phase id, and outIndex is the output slot. ClearLinkage and
    /// UpdateArrowsForNodes find entries by these three values.
    /// </summary>
    private List<VectorLineData> vls = new List<VectorLineData>();

    /// <summary>
    /// One entry per spawned phase node: t0 is the model phase, t1 the node GameObject and t2
    /// coroutines to stop when the node is destroyed. Only SpawnPhaseAt adds entries, and only when
    /// it is given a PhaseObject, so the start node is never in this list and is found by name
    /// instead.
    /// </summary>
    private List<Multitype<PhaseObject, GameObject, List<Coroutine>>> phases = new List<Multitype<PhaseObject, GameObject, List<Coroutine>>>();
    /// <summary>
    /// Pairs each DraggableHeader with the node it moves. The GameObject in t1 is the same object
    /// as phases' t1, which is how a header is matched to its phase. Entries are added only when a
    /// node has no header yet.
    /// </summary>
    private List<Multitype<DraggableHeader, GameObject>> nodeDragComponents = new List<Multitype<DraggableHeader, GameObject>>();
    /// <summary>
    /// Selected phase stored by id, with -1 meaning none. Nodes are destroyed and respawned on
    /// every redraw, so an id stays valid where a component reference would not. Arrows touching
    /// this id are drawn in the Selected styles.
    /// </summary>
    private int _selectedNode = -1;
    public GameObject tagSelector;

    /// <summary>
    /// Resolves the stored id to a header in three hops: id to phases entry, entry's GameObject to
    /// nodeDragComponents entry, then its header. Any missing hop returns null, for example after a
    /// redraw whose node has no header yet.
    /// </summary>
    public DraggableHeader selectedNode
    {
        get
        {
            if (_selectedNode < 0)
                return null;

            var phaseMT = phases.Find(
               delegate (Multitype<PhaseObject, GameObject, List<Coroutine>> o)
                {
                    return o.t0 != null && o.t0.id == _selectedNode;
                });

            if (phaseMT == null)
                return null;

            var dragable = nodeDragComponents.Find(o => o.t1 == phaseMT.t1);
            if (dragable == null)
                return null;
            else
                return dragable.t0;
        }

        set
        {
            // Setting a header that is not registered, or null, clears the selection to -1 instead
            // of keeping the old id.
            var mt = nodeDragComponents.Find(
                delegate (Multitype<DraggableHeader, GameObject> o)
                {
                    return o.t0 == value;
                });

            if (mt == null)
            {
                _selectedNode = -1;
                return;
            }

            // The header is matched to its phase through the shared node GameObject, because
            // headers and phases live in separate lists.
            var mmt = phases.Find(o => o.t0 != null && o.t1 == mt.t1);
            if (mmt == null)
            {
                _selectedNode = -1;
                return;
            }

            _selectedNode = mmt.t0.id;
        }
    }

    /// <summary>
    /// Same stored id as selectedNode, but returns the model phase. LogicModifierResult reads it to
    /// list the names offered by ForwardListToNextEvent, so the node being edited must be selected
    /// first.
    /// </summary>
    private PhaseObject selectedNodePhase
    {
        get
        {
            if (_selectedNode < 0)
                return null;

            var mt = phases.Find(
               delegate (Multitype<PhaseObject, GameObject, List<Coroutine>> o)
               {
                   return o.t0 != null && o.t0.id == _selectedNode;
               });

            if (mt == null)
                return null;

            return mt.t0;
        }

        set
        {
            // A value that has no spawned node leaves the current selection untouched rather than
            // clearing it.
            var mt = phases.Find(
               delegate (Multitype<PhaseObject, GameObject, List<Coroutine>> o)
               {
                   return o.t0 == value;
               });

            if (mt == null)
                return;

            _selectedNode = mt.t0 == null ? -1 : mt.t0.id;

        }
    }

    private AdventureObject _selectedAdventure;

    /// <summary>
    /// Plain holder for the open adventure. ClearEventGraph sets it to null, and UpdateEventGraph
    /// assigns it again after clearing, so every caller sees the adventure that is drawn.
    /// </summary>
    public AdventureObject selectedAdventure
    {
        get { return _selectedAdventure; }
        set
        {
            if (_selectedAdventure != value)
                _selectedAdventure = value;
        }
    }


    /// <summary>
    /// One-time setup that finds the UI parts by name, builds the dynamic lists and loads every
    /// prefab table. The prefab loops must finish before any graph can be spawned, and
    /// UpdateEventsList here only fills the list if a module is already selected.
    /// </summary>
    public override void Start()
    {
        base.Start();
        logicObjectPanel = GameObjectUtils.FindByName(gameObject, "LogicEditorLayer");

        tagSelector = GameObjectUtils.FindByName(gameObject, "SelectTagPopup");
        tagSelector.SetActive(false);
        listAnimation = GameObjectUtils.FindByNameGetComponent<Animator>(gameObject, "AdventuresList");
        advDiffName = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(listAnimation.gameObject, "DifficultySearch");
        // Both search boxes refilter on end of edit, not on every keystroke.
        advDiffName.onEndEdit.AddListener((a) => { UpdateEventsList(); });
        advSearchName = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(listAnimation.gameObject, "NameSearch");
        advSearchName.onEndEdit.AddListener((a) => { UpdateEventsList(); });
        // This item prefab is shared by the module list, the tag selector list and the selection
        // list.
        GameObject DynamicItem = (GameObject)Resources.Load("UI/EventEditor/AdventureModuleListItem");
        moduleManager = GameObjectUtils.FindByName(gameObject, "ModulesManager");
        moduleList = new DynamicUIList<string>(this, moduleManager, DynamicItem);
        moduleList.UseItemActivationsActions(false);
        tagSelectorObject = GameObjectUtils.FindByName(gameObject, "SelectTagPopup");
        tagDynamicList = new DynamicUIList<string>(this, tagSelectorObject, DynamicItem);
        tagDynamicList.UseItemActivationsActions(false);
        searchName = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(tagSelectorObject, "NameSearch", true);
        searchName.onEndEdit.AddListener((a) => { UpdateTagSelectorScreen(); });
        GameObject DynamicItem2 = (GameObject)Resources.Load("UI/EventEditor/AdventureImageListItem");
        imageSelectorObject = GameObjectUtils.FindByName(gameObject, "SelectImagePopup");
        imageDynamicList = new DynamicUIList<string>(this, imageSelectorObject, DynamicItem2);
        imageDynamicList.UseItemActivationsActions(false);
        GameObject objectRoot = GameObjectUtils.FindByName(gameObject, "AdventuresList");
        GameObject DynamicItem3 = (GameObject)Resources.Load("UI/EventEditor/AdventureListItem");
        adventureList = new DynamicUIList<AdventureObject>(this, objectRoot, DynamicItem3);
        adventureList.UseItemActivationsActions(false);
        Button button = GameObjectUtils.FindByNameGetComponentInChildren<Button>(objectRoot, "ButtonOpenSidePanel");
        button.onClick.AddListener(UpdateEventsList);
        renamePopup = GameObjectUtils.FindByName(gameObject, "RenamePopup");
        // Each loop runs from 0 to MAX minus 1 and loads the resource named after the enum member.
        // Prefab files must therefore be named exactly like the members, and MAX only marks the
        // count.
        for (int i = 0; i < (int)PhaseObjectEnum.MAX; i++)
        {
            PhaseObjectEnum pe = (PhaseObjectEnum)i;
            phaseObjectBases[pe] = Resources.Load<GameObject>("UI/EventEditor/" + pe.ToString());
        }
        for (int i = 0; i < (int)ListItemEnums.MAX; i++)
        {
            ListItemEnums pe = (ListItemEnums)i;
            ListItemBases[pe] = Resources.Load<GameObject>("UI/EventEditor/" + pe.ToString());
        }
        for (int i = 0; i < (int)LogicItemsEnum.MAX; i++)
        {
            LogicItemsEnum pe = (LogicItemsEnum)i;
            logicListItemBases[pe] = Resources.Load<GameObject>("UI/EventEditor/" + pe.ToString());
        }
        // Starts the coroutine that waits for AdventureManager and then fills the module list. The
        // module manager is shown so the user picks a module before any adventure list or graph
        // can appear.
        ModuleLoadingProcess();
        moduleManager.SetActive(true);
        UpdateEventsList();
        phasesRoot = GameObjectUtils.FindByName(gameObject, "Phases");
        // Arrows get their own child of phasesRoot at local origin with unit scale, so points
        // computed in phasesRoot's local space by GetSlotFloatingPosition line up with the drawn
        // lines.
        arrowRoot = new GameObject("Arrows");
        var arrowTransform = arrowRoot.transform;
        arrowTransform.SetParent(phasesRoot.transform);
        arrowTransform.localScale = Vector3.one;
        // The DynamicListItemActions component lets a right click on the empty graph reach
        // RightMouseButton, and the "Phase Root" entry maps that click to cancelling any link
        // being drawn.
        phasesRoot.AddComponent<DynamicListItemActions>();
        rightMouseButtons[phasesRoot] = "Phase Root";
        arrowRoot.transform.localPosition = Vector3.zero;
        UICurvedArrow.InitializeCanvas(arrowRoot);
        selectionListDisplayObject = GameObjectUtils.FindByName(gameObject, "SelectionList");
        selectionList = new DynamicUIList<string>(this, selectionListDisplayObject, DynamicItem);
        selectionList.UseItemActivationsActions(false);
        // Left clicks on any dynamic item go to ItemSelected, which tells sources apart by the
        // event payload type. Right clicks go to RightMouseButton.
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, ItemSelected, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, RightMouseButton, this);
        // The image selector is filled once here from the images GUIManager has loaded at that
        // moment.
        PopulateImageSelectorScreen();
        RefreshAvaliablePlayerTags();
    }

    /// <summary>
    /// Builds the option list for the start node's identifier dropdown: an empty first entry, then
    /// the module's custom tags (which already carry their '*' prefix), then the id strings of all
    /// global player tags. For example, with custom tag "*Scout" and one global player tag X the
    /// list is "", "*Scout", X. Without a module the previous list is kept.
    /// </summary>
    private void RefreshAvaliablePlayerTags()
    {
        if (selectedMasterObject != null)
        {
            var allPlayerTags = Tag.list.FindAll((o) => o.playerTag);

            avaliablePlayerTags = new List<string>();
            avaliablePlayerTags.Add(string.Empty);
            var cptTags = selectedMasterObject.GetCustomPlayerTags();
            avaliablePlayerTags.AddRange(cptTags);
            allPlayerTags.ForEach(o => avaliablePlayerTags.Add(o.OIDstring));
        }
    }

    /// <summary>
    /// Stops graph coroutines and destroys arrows and nodes before the panel itself closes.
    /// </summary>
    public override void ClosePanel()
    {
        ClearEventGraph();
        base.ClosePanel();
    }


    /// <summary>
    /// Buttons are routed by their GameObject name, so renaming a button in the UI silently
    /// disconnects it from its action here.
    /// </summary>
    protected override bool ButtonClick(Selectable button)
    {
        base.ButtonClick(button);
        switch (button.name)
        {
            case "ButtonClose":
                ClosePanel();
                break;

            case "ButtonOpenSidePanel":
                if (listAnimation != null)
                    listAnimation.SetBool("IsOpen", true);
                break;

            case "ButtonCloseSidePanel":
                if (listAnimation != null)
                    listAnimation.SetBool("IsOpen", false);
                break;
            // These toggles hide categories, and UpdateEventsList reads their state directly, so
            // any change just reruns the filter.
            case "ToggleInterrupt":
            case "ToggleGeneric":
            case "ToggleExpedition":
            case "ToggleVillage":
            case "ToggleNoCategory":
                UpdateEventsList();
                break;



            // Ids come from the module's counter, which is raised before it is read and never
            // lowered here, so deleted ids are not reused. For example, a counter of 7 gives the
            // new adventure id 8 and leaves the counter at 8.
            case "New":
                if (selectedMasterObject != null)
                {
                    AdventureObject o = new AdventureObject();
                    selectedMasterObject.dialogues.Add(o);
                    o.uniqueModuleID = selectedMasterObject.uniqueID;
                    selectedMasterObject.maxDialogueIDUsedOut++;
                    o.uniqueID = selectedMasterObject.maxDialogueIDUsedOut;
                    UpdateEventsList();
                }
                break;
            // Acts only when the selected adventure belongs to the current module. The graph is
            // cleared because the clone is not opened and selectedAdventure is reset.
            case "Clone":
                if (selectedMasterObject != null)
                {
                    if (selectedMasterObject != null && selectedAdventure != null && selectedMasterObject.dialogues.Contains(selectedAdventure))
                    {
                        selectedMasterObject.dialogues.Add(selectedAdventure.Clone(selectedMasterObject));
                        UpdateEventsList();
                        ClearEventGraph();
                    }
                }
                break;
            // Removes the adventure from the module in memory only. The .mod file changes when
            // SaveModule is pressed.
            case "Delete":
                if (selectedMasterObject != null)
                {
                    if (selectedMasterObject != null && selectedAdventure != null && selectedMasterObject.dialogues.Contains(selectedAdventure))
                    {
                        selectedMasterObject.dialogues.Remove(selectedAdventure);
                        UpdateEventsList();
                        ClearEventGraph();
                    }
                }
                break;
            case "ButtonRename":
                if (selectedAdventure != null)
                {
                    // RenameAdventure runs only if the text was changed, because the popup passes
                    // that flag as its first argument.
                    ShowRenamePopup(selectedAdventure.name, "NoName", RenameAdventure);
                }
                break;

            case "OpenManager":
                if (moduleManager != null)
                {
                    moduleManager.SetActive(true);
                    ClearEventGraph();
                }
                break;
            // ModuleSave refuses the default module, the first entry of adventureDataObjects, with
            // a warning.
            case "SaveModule":
                if (selectedMasterObject != null)
                {
                    ModuleSave(selectedMasterObject);
                }
                break;
            case "TestModule":
                if (selectedMasterObject != null)
                {
                    TestModule();
                }
                break;

            case "Export":
                if (selectedMasterObject != null)
                {
                    DialogManipulator.WriteToFile(selectedMasterObject);
                }
                break;
            case "Import":
                if (moduleManager != null)
                {
                    DialogManipulator.LoadFromFile(selectedMasterObject);
                }
                break;





            case "LoadModule":
                ModuleLoadSelected();
                break;
            case "NewModule":
                ShowRenamePopup(null, "newModule", ModuleCreateNew);
                break;

            // Index 0 is the default module and a module not in the list gives -1, so the
            // greater-than-zero check lets neither be renamed nor deleted. UpdateSelectedModule
            // runs first so the toggled list entry decides which module this is.
            case "RenameModule":
                UpdateSelectedModule();
                if (selectedMasterObject != null)
                {
                    if (AdventureManager.GetInstance().adventureDataObjects.IndexOf(selectedMasterObject) > 0)
                        ShowRenamePopup(selectedMasterObject.moduleName, "newModule", ModuleRename);
                }
                break;
            case "DeleteModule":
                UpdateSelectedModule();
                if (selectedMasterObject != null)
                {
                    if (AdventureManager.GetInstance().adventureDataObjects.IndexOf(selectedMasterObject) > 0)
                        GenericPopup.Open("UI_WARNING", Localization.Translate("UI_YOU_ARE_ABOUT_TO_REMOVE_MODULE") + " " + selectedMasterObject.moduleName, "UI_CANCEL", null, "UI_CONFIRM", ModuleDelete);
                }
                break;
            case "selectedMasterObject":
                break;



            case "ResourceType":
            case "ItemType":
            case "CharacterType":
            case "TerrainType":
            case "PlayerType":
                UpdateTagSelectorScreen();
                break;

            // The chosen tag must be pushed into the owning combo box before SwitchTagSelector
            // closes the popup, because closing clears selectedTag. The logic panel is then
            // rebuilt so it shows the new value.
            case "ConfirmTag":
                if (!string.IsNullOrEmpty(selectedTag))
                    tagSelectorOwner.OnValueChanged(selectedTag, true);
                SwitchTagSelector(false, null, false);
                UpdateCurentlyOpenPhaseLogic(null);
                break;
            case "CancelTag":
                SwitchTagSelector(false, null, false);
                break;
            case "CreateNewTag":
                // The popup opens with a localization key as its text. CreateCustomTag ignores the
                // result when the text was not changed, so a new tag needs an edited name.
                if (selectedMasterObject != null)
                    ShowRenamePopup("UI_NEW_TAG_NAME", "TAG_NO_NAME", CreateCustomTag);
                break;
            case "RenameSelectedTag":
                // The rename popup shows the custom tag's name without its '*' marker;
                // RenameCustomTag adds the marker back.
                if (selectedMasterObject != null && selectedTag.Contains("*"))
                {
                    var ctagData = selectedTag.Substring(1);
                    ShowRenamePopup(ctagData, "TAG_NO_NAME", RenameCustomTag);
                }
                break;
            case "DeleteSelectedTag":
                // DeleteCustomTag works out whether selectedTag carries an extra display '*' from
                // customTagMode.
                DeleteCustomTag();
                break;
            case "CancelImage":
                SwitchImageSelector(false);
                break;
            // An image selector opened from a phase node has that phase in
            // phaseObjecttargettedForImage; opened from the start node it is null, and the image
            // goes to the adventure. The graph is then redrawn to show the new picture.
            case "ConfirmImage":
                if (selectedAdventure != null)
                {
                    if (phaseObjecttargettedForImage != null)
                    {
                        phaseObjecttargettedForImage.image = selectedImage;
                    }
                    else
                    {
                        selectedAdventure.image = selectedImage;
                    }
                }
                SwitchImageSelector(false);
                UpdateEventGraph();
                break;
        }
        return true;
    }

    /// <summary>
    /// Dispatches item clicks by event payload. A null payload sets the cancel signal for any link
    /// in progress and refreshes the module buttons. An AdventureObject opens that adventure's
    /// graph. A string is routed by whichever popup is visible. A combo box payload closes that
    /// box's dropdown.
    /// </summary>
    public void ItemSelected(object obj, System.EventArgs e)
    {
        if (e == null)
        {
            // -2 is the cancel value that StartConnector checks each frame, so clicking a plain
            // item ends link drawing.
            linkingTarget = -2;

            UpdateSelectedModule();
            if (selectedMasterObject == null)
            {
                GetButton("LoadModule").interactable = false;
                GetButton("RenameModule").interactable = false;
                GetButton("DeleteModule").interactable = false;
            }
            else
            {
                GetButton("LoadModule").interactable = true;
                GetButton("RenameModule").interactable = true;
                GetButton("DeleteModule").interactable = true;
            }
        }
        else
        {
            HoneyEvent<AdventureObject> param = e as HoneyEvent<AdventureObject>;
            if (param != null)
            {
                UpdateEventGraph(param.t0);
            }
            else
            {
                HoneyEvent<string> param2 = e as HoneyEvent<string>;
                if (param2 != null)
                {
                    // The order of checks decides ownership of string clicks: image selector
                    // first, then tag selector, then selection list. Only when none of them is
                    // visible is the click treated as a module list click.
                    if (imageSelectorObject.activeSelf)
                    {
                        selectedImage = param2.t0;
                        UpdateImegeInImageSelector();
                    }
                    else if (tagSelectorObject.activeSelf)
                    {
                        selectedTag = param2.t0;
                    }
                    else if (selectionListDisplayObject.activeSelf)
                    {
                    }
                    else
                    {
                        UpdateSelectedModule();
                        if (selectedMasterObject == null)
                        {
                            GetButton("LoadModule").interactable = false;
                            GetButton("RenameModule").interactable = false;
                            GetButton("DeleteModule").interactable = false;
                        }
                        else
                        {
                            GetButton("LoadModule").interactable = true;
                            GetButton("RenameModule").interactable = true;
                            GetButton("DeleteModule").interactable = true;
                        }
                    }
                }
                else
                {
                    HoneyEvent<AutoCompleteComboBox> param3 = e as HoneyEvent<AutoCompleteComboBox>;
                    if (param3 != null)
                    {
                        param3.t0.ToggleDropdownPanel(false);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Right clicks are identified by looking up the clicked GameObject in rightMouseButtons, which
    /// Start and OpenNewNodeMenu fill. Unregistered objects are ignored.
    /// </summary>
    public void RightMouseButton(object obj, System.EventArgs e)
    {
        if (obj is DynamicListItemActions)
        {
            var go = (obj as DynamicListItemActions).gameObject;
            if (rightMouseButtons.ContainsKey(go))
            {
                var val = rightMouseButtons[go];
                switch (val)
                {
                    case "Node MiniMenu ClickCatcher":
                        OpenNewNodeMenu(false);
                        break;
                    case "Phase Root":
                        linkingTarget = -2;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Releasing the right mouse button anywhere opens the node menu at the cursor. The copy and
    /// paste keys are ignored while the rename popup or the logic editor is open: F5 copies the
    /// selected node, F6 pastes it, F7 copies the whole adventure and F8 pastes the adventure plus
    /// the copied nodes.
    /// </summary>
    private void Update()
    {
        if (Input.GetMouseButtonUp(1))
        {
            OpenNewNodeMenu(true);
        }
        if (renamePopup.gameObject.activeSelf || logicObjectPanel.gameObject.activeSelf)
            return;

        if (Input.GetKeyDown(KeyCode.F5) && selectedMasterObject != null && selectedAdventure != null && selectedMasterObject.dialogues.Contains(selectedAdventure))
        {
            // F5 always replaces the copy buffer. With no node selected the buffer ends up empty,
            // so a following F6 pastes nothing.
            copyingCollection = new List<MemoryStream>();
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            var dh = selectedNode;
            if (dh != null)
            {
                var go = nodeDragComponents.Find(o => o.t0 == dh).t1;
                var po = phases.Find(o2 => o2.t1 == go).t0;
                po.Serialize(bw);
                ms.Position = 0;
                copyingCollection.Add(ms);
            }
        }
        if (Input.GetKeyDown(KeyCode.F6) && copyingCollection != null && selectedMasterObject != null && selectedAdventure != null && selectedMasterObject.dialogues.Contains(selectedAdventure))
        {
            foreach (var ms in copyingCollection)
            {
                BinaryReader br = new BinaryReader(ms);
                ms.Position = 0;
                // addPhase creates a node with a fresh id. Deserialize then overwrites every field
                // including id, so the fresh id is put back, and all outputs are unlinked because
                // their targets belong to the source graph.
                var newPhase = selectedAdventure.addPhase(DialogueEditorPhaseTypes.ChallengePhase, Vector2.zero);
                int tmpid = newPhase.id;
                newPhase.Deserialize(br);
                newPhase.id = tmpid;
                for (int i = 0; i < newPhase.outs.Count; i++)
                    newPhase.outs[i] = -1;
                // The paste lands under the mouse, converted from screen position into
                // phasesRoot's local space.
                var vec2 = (Vector2)Input.mousePosition;
                var rt = phasesRoot.transform as RectTransform;
                vec2 = (Vector2)rt.InverseTransformPoint(vec2);
                newPhase.position = vec2;
                // The whole graph is rebuilt once per pasted node.
                UpdateEventGraph();
            }
        }
        if (Input.GetKeyDown(KeyCode.F7) && selectedMasterObject != null && selectedAdventure != null && selectedAdventure.uniqueModuleID == selectedMasterObject.uniqueID)
        {
            // Copying an adventure also empties the node buffer, so F8 right after F7 pastes only
            // the adventure. The copy is allowed only when the adventure's module id equals the
            // current module's.
            copyingCollection = new List<MemoryStream>();
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            selectedAdventure.Serialize(bw);
            ms.Position = 0;
            copyingAdventure = ms;
        }
        if (Input.GetKeyDown(KeyCode.F8) && copyingAdventure != null && selectedMasterObject != null)
        {
            if (selectedMasterObject != null)
            {
                // Deserialize brings the source adventure's ids with it, so the module id and a
                // fresh adventure id are assigned afterwards to keep ids unique within this
                // module.
                AdventureObject o = new AdventureObject();
                selectedMasterObject.dialogues.Add(o);
                copyingAdventure.Position = 0;
                var br = new BinaryReader(copyingAdventure);
                o.Deserialize(br);
                o.uniqueModuleID = selectedMasterObject.uniqueID;
                selectedMasterObject.maxDialogueIDUsedOut++;
                o.uniqueID = selectedMasterObject.maxDialogueIDUsedOut;
                UpdateEventsList();
            }
            // Pasted nodes are added to selectedAdventure, the one open in the graph, not to the
            // adventure just created.
            foreach (var ms in copyingCollection)
            {
                BinaryReader br = new BinaryReader(ms);
                ms.Position = 0;
                var newPhase = selectedAdventure.addPhase(DialogueEditorPhaseTypes.ChallengePhase, Vector2.zero);
                int tmpid = newPhase.id;
                newPhase.Deserialize(br);
                newPhase.id = tmpid;
                for (int i = 0; i < newPhase.outs.Count; i++)
                    newPhase.outs[i] = -1;
                var vec2 = (Vector2)Input.mousePosition;
                var rt = phasesRoot.transform as RectTransform;
                vec2 = (Vector2)rt.InverseTransformPoint(vec2);
                newPhase.position = vec2;
                UpdateEventGraph();
            }
        }

    }



    /// <summary>
    /// Shows the shared rename popup and wires its buttons anew each time, so only the latest
    /// callback fires. On confirm the callback gets a changed flag (text differs from curentText)
    /// and the text. With null curentText the flag is true even for the unchanged default:
    /// NewModule passes null and "newModule", so accepting as shown calls back with true and
    /// "newModule". Empty text is not accepted and the popup stays open.
    /// </summary>
    void ShowRenamePopup(string curentText, string defaultName, DelegateAction da)
    {
        var field = GameObjectUtils.FindByNameGetComponent<InputField>(renamePopup, "InputField");

        if (string.IsNullOrEmpty(curentText))
            field.text = defaultName;
        else
            field.text = curentText;

        renamePopup.SetActive(true);
        // Moves the popup to the end of its parent so it draws above the other panels.
        renamePopup.transform.SetAsLastSibling();
        var b = GameObjectUtils.FindByNameGetComponent<Button>(renamePopup, "ConfirmName");
        if (b != null)
        {
            b.onClick.RemoveAllListeners();
            b.onClick.AddListener(() =>
            {
                if (da != null)
                {
                    if (field.text.Length >= 1)
                    {
                        da((curentText != field.text), field.text);
                        renamePopup.SetActive(false);
                    }
                }
            });
        }
        b = GameObjectUtils.FindByNameGetComponent<Button>(renamePopup, "CancelName");
        if (b != null)
        {
            b.onClick.RemoveAllListeners();
            b.onClick.AddListener(() =>
            {
                renamePopup.SetActive(false);
            });
        }
    }

    /// <summary>
    /// Refills the module list with every module that has a name, then sets the three module
    /// buttons to match whether a module is currently chosen.
    /// </summary>
    void UpdateModuleList()
    {
        var names = new List<string>();
        foreach (var mod in AdventureManager.GetInstance().adventureDataObjects)
        {
            if (string.IsNullOrEmpty(mod.moduleName))
                continue;
            names.Add(mod.moduleName);
        }
        moduleList.Update(names, DynamicUIItem.Mode.StringToggleItemTMPro);
        if (selectedMasterObject == null)
        {
            GetButton("LoadModule").interactable = false;
            GetButton("RenameModule").interactable = false;
            GetButton("DeleteModule").interactable = false;
        }
        else
        {
            GetButton("LoadModule").interactable = true;
            GetButton("RenameModule").interactable = true;
            GetButton("DeleteModule").interactable = true;
        }
    }

    /// <summary>
    /// Reads the module choice from the list's UI toggles, not from a stored index. The first
    /// toggle that is on wins, and its label must still be in the list. If no toggle is on, or the
    /// default entry is on, selectedMasterObject keeps its previous value rather than becoming
    /// null.
    /// </summary>
    void UpdateSelectedModule()
    {
        var names = moduleList.GetListElements();
        var toggles = moduleList.root.GetComponentsInChildren<Toggle>();
        string data = string.Empty;
        foreach (var toggle in toggles)
        {
            if (toggle.isOn)
            {
                var txt = toggle.gameObject.GetComponentInChildren<TextMeshProUGUI>();
                int res = names.FindLastIndex(o => o == txt.text);
                if (res > -1)
                {
                    data = txt.text;
                    if (data == DEFAULT_MODULE)
                        data = string.Empty;
                }
                break;
            }
        }
        if (data != string.Empty)
            selectedMasterObject = AdventureManager.GetModule(data);


        if (selectedMasterObject == null)
        {
            GetButton("LoadModule").interactable = false;
            GetButton("RenameModule").interactable = false;
            GetButton("DeleteModule").interactable = false;
        }
        else
        {
            GetButton("LoadModule").interactable = true;
            GetButton("RenameModule").interactable = true;
            GetButton("DeleteModule").interactable = true;
        }
    }

    /// <summary>
    /// Loading just hides the manager and fills the adventure list for the chosen module. Modules
    /// are already in memory through AdventureManager.
    /// </summary>
    void ModuleLoadSelected()
    {
        UpdateSelectedModule();
        if (selectedMasterObject != null)
        {
            moduleManager.SetActive(false);
            UpdateEventsList();
        }
    }

    /// <summary>
    /// Renames by deleting the old file and saving under the new name. Empty names and modules
    /// whose current name is under three characters are rejected. A name already used by another
    /// module shows a warning, and the module's own name is a no-op. ModuleDelete clears
    /// selectedMasterObject, so the module is held in tmp and restored for ModuleSaveAs, then
    /// cleared again.
    /// </summary>
    void ModuleRename(object b, object name)
    {
        if (string.IsNullOrEmpty(name as string))
            return;
        var uname = (name as string);
        if (selectedMasterObject == null || selectedMasterObject.moduleName.Length < 3)
            return;

        UpdateSelectedModule();
        if (selectedMasterObject != null)
        {
            if (AdventureManager.GetInstance().adventureDataObjects.IndexOf(selectedMasterObject) > 0)
            {
                var existing = AdventureManager.GetModule(uname);
                if (existing != null)
                {
                    if (existing != selectedMasterObject)
                        GenericPopup.Open("UI_WARNING", "UI_MODULE_EXISTS", "UI_OK");
                    return;
                }
                var tmp = selectedMasterObject;
                ModuleDelete();

                tmp.moduleName = uname;
                selectedMasterObject = tmp;
                ModuleSaveAs(b, uname);
                selectedMasterObject = null;
            }
        }
    }

    /// <summary>
    /// Writes the current module to a new file named after the given name, refusing a name that an
    /// existing module already has. FileMode.Create truncates any file with that name. Modules are
    /// reinitialized and the list reloaded afterwards so the renamed module appears.
    /// </summary>
    void ModuleSaveAs(object b, object name)
    {
        if (string.IsNullOrEmpty(name as string) || selectedMasterObject == null)
            return;

        var uname = (name as string);
        var mo = AdventureManager.GetModule(uname);
        if (mo != null)
        {
            GenericPopup.Open("UI_WARNING", "UI_MODULE_EXISTS", "UI_OK");
        }
        else
        {
            Debug.Log("Saving Adventures... '" + name + "'");
            mo = selectedMasterObject;

            Stream resultFile = null;


            try
            {
                string path = Path.Combine(Application.streamingAssetsPath, "Adventures");
                string filename = uname + ".mod";
                resultFile = File.Open(path + "/" + filename, FileMode.Create);
                // protobuf-net writes the whole MasterObject graph to the stream.
                Serializer.Serialize<MasterObject>(resultFile, mo);
                resultFile.Close();
            }
            catch (Exception e2)
            {
                Debug.LogError("Saving data exception " + e2);
            }
            if (resultFile != null)
                resultFile.Close();
            Debug.Log("Saving Finished...");

            AdventureManager.InitializeModules();
            ModuleLoadingProcess();
        }
    }

    /// <summary>
    /// Adapter with the two-argument shape the confirmation popup calls; both arguments are
    /// ignored.
    /// </summary>
    void ModuleDelete(object b, object name)
    {
        ModuleDelete();
    }

    /// <summary>
    /// Deletes the chosen module's file unless it is the default module at index 0. Failures are
    /// only logged. Modules are reinitialized and the list reloaded in every case, even when
    /// nothing was deleted.
    /// </summary>
    void ModuleDelete()
    {
        UpdateSelectedModule();
        if (selectedMasterObject != null)
        {
            if (AdventureManager.GetInstance().adventureDataObjects.IndexOf(selectedMasterObject) > 0)
            {
                try
                {
                    string filename = selectedMasterObject.moduleName + ".mod";
                    string pathString = Path.Combine(Application.streamingAssetsPath, "Adventures");
                    pathString = Path.Combine(pathString, filename);
                    File.Delete(pathString);
                    Debug.Log("Deleted " + filename);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
                selectedMasterObject = null;
            }
        }

        AdventureManager.InitializeModules();
        ModuleLoadingProcess();
    }

    /// <summary>
    /// Creates and saves an empty module under the given name, unless a module with that name
    /// exists. The new module is not selected; it shows up after the reload at the end.
    /// </summary>
    void ModuleCreateNew(object b, object name)
    {
        if (string.IsNullOrEmpty(name as string))
            return;
        var uname = (name as string);
        var mo = AdventureManager.GetModule(uname);
        if (mo != null)
        {
            GenericPopup.Open("UI_WARNING", "UI_MODULE_EXISTS", "UI_OK");
        }
        else
        {
            Debug.Log("Saving Adventures... '" + name + "'");
            mo = new MasterObject();
            // Draws random ids until none of the loaded modules has the same one. Unity's integer
            // Random.Range excludes its upper bound, so int.MaxValue is never drawn.
            do
                mo.uniqueID = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
            while (AdventureManager.GetInstance().adventureDataObjects.Find(o => o != mo ? o.uniqueID == mo.uniqueID : false) != null);

            Stream resultFile = null;


            try
            {
                string path = Path.Combine(Application.streamingAssetsPath, "Adventures");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                string filename = uname + ".mod";
                path = Path.Combine(path, filename);
                resultFile = File.Open(path, FileMode.Create);
                Serializer.Serialize<MasterObject>(resultFile, mo);
                resultFile.Close();
                resultFile = null;
            }
            catch (Exception e2)
            {
                Debug.LogError("Saving data exception " + e2);
            }
            if (resultFile != null)
                resultFile.Close();
            Debug.Log("Saving Finished...");
            AdventureManager.InitializeModules();
            ModuleLoadingProcess();
        }
    }

    /// <summary>
    /// Saves a module over its own file. The first module in adventureDataObjects is the default
    /// and is refused with a popup; path then stays empty, so nothing is written. Any exception is
    /// logged and the stream is closed.
    /// </summary>
    void ModuleSave(MasterObject mo)
    {
        Debug.Log("Saving Adventures... '" + mo.moduleName + "'");
        Stream resultFile = null;


        try
        {
            string path = string.Empty;
            string filename = mo.moduleName + ".mod";
            if (AdventureManager.GetInstance().adventureDataObjects[0] == mo)
            {
                GenericPopup.Open("UI_WARNING", "UI_CANNOT_SAVE_DEFAULT_MODULE", "UI_OK");
            }
            else
            {
                path = Path.Combine(Application.streamingAssetsPath, "Adventures");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(path, filename);
                resultFile = File.Open(path, FileMode.Create);
                Serializer.Serialize<MasterObject>(resultFile, mo);
                resultFile.Close();
                resultFile = null;
            }
        }
        catch (Exception e2)
        {
            Debug.LogError("Saving data exception " + e2);
        }
        if (resultFile != null)
            resultFile.Close();
        Debug.Log("Saving Finished...");
    }

    /// <summary>
    /// Handle of the running module-loading coroutine, kept so a new load can stop the old one.
    /// </summary>
    private Coroutine moduleLoadingCoroutine;
    private GenericPopup loadingPopup;
    /// <summary>
    /// Restarts the loading coroutine. A load still in progress is stopped and its popup closed
    /// first, so only one coroutine refreshes the module list.
    /// </summary>
    void ModuleLoadingProcess()
    {
        if (moduleLoadingCoroutine != null)
        {
            if (loadingPopup != null)
            {
                loadingPopup.ClosePanel();
                loadingPopup = null;
            }
            StopCoroutine(moduleLoadingCoroutine);
        }
        moduleLoadingCoroutine = StartCoroutine(ModuleLoadingCoroutine());
    }

    /// <summary>
    /// Waits frame by frame until AdventureManager reports ready, showing a loading popup with no
    /// button meanwhile, then fills the module list. If the manager is already ready the list is
    /// filled at once, with no popup.
    /// </summary>
    IEnumerator ModuleLoadingCoroutine()
    {
        if (!AdventureManager.IsReady())
        {
            loadingPopup = GenericPopup.Open("UI_WARNING", "UI_LOADING", string.Empty);
            while (!AdventureManager.IsReady())
            {
                yield return null;
            }
            if (loadingPopup != null)
            {
                loadingPopup.ClosePanel();
                loadingPopup = null;
            }
        }
        UpdateModuleList();
        moduleLoadingCoroutine = null;
        yield break;
    }



    /// <summary>
    /// Adds the name as a custom player tag only when the popup text was changed, and never twice.
    /// The tag list is redrawn afterwards.
    /// </summary>
    void CreateCustomTag(object b, object s)
    {
        if (((bool)b) && selectedMasterObject != null && !string.IsNullOrEmpty(s.ToString()))
        {
            // Custom tags are stored here with the '*' prefix. The filter-mode picker list adds a
            // second '*' when it displays them.
            if (!selectedMasterObject.GetCustomPlayerTags().Contains("*" + s.ToString()))
                selectedMasterObject.GetCustomPlayerTags().Add("*" + s.ToString());
            UpdateTagSelectorScreen();
        }
    }

    /// <summary>
    /// Finds the stored tag behind selectedTag and replaces it at the same index. In custom mode
    /// the list shows stored strings, so selectedTag is used as is; in filter mode each entry has
    /// one extra '*', which is stripped. For example, stored "*Scout" appears as "**Scout" in
    /// filter mode and as "*Scout" in custom mode.
    /// </summary>
    void RenameCustomTag(object b, object s)
    {
        if (((bool)b) && selectedMasterObject != null && !string.IsNullOrEmpty(s.ToString()) && !string.IsNullOrEmpty(selectedTag) && selectedTag.Contains("*"))
        {
            var ctagData = customTagMode ? selectedTag : selectedTag.Substring(1);
            var id = selectedMasterObject.GetCustomPlayerTags().IndexOf(ctagData);
            if (id > -1)
            {
                selectedMasterObject.GetCustomPlayerTags()[id] = "*" + s.ToString();
                UpdateTagSelectorScreen();
            }
        }
    }


    /// <summary>
    /// Removes the custom tag behind selectedTag, resolving the display prefix the same way as
    /// RenameCustomTag. Non-custom tags, which have no '*', are left alone.
    /// </summary>
    void DeleteCustomTag()
    {
        if (!string.IsNullOrEmpty(selectedTag) && selectedTag.Contains("*"))
        {
            var ctagData = customTagMode ? selectedTag : selectedTag.Substring(1);
            var id = selectedMasterObject.GetCustomPlayerTags().IndexOf(ctagData);
            if (id > -1)
            {
                selectedMasterObject.GetCustomPlayerTags().RemoveAt(id);
                UpdateTagSelectorScreen();
            }
        }
    }



    /// <summary>
    /// Opens or closes the tag picker. customTags true lists only the module's custom tags and
    /// shows the create/rename/delete options; false lists global tags with type filters.
    /// customTagMode must be set before the list is refreshed because it chooses the source.
    /// Closing clears selectedTag. The owner combo is kept for ConfirmTag.
    /// </summary>
    void SwitchTagSelector(bool visible, AutoCompleteComboBox owner, bool customTags)
    {
        tagSelectorObject.SetActive(visible);
        if (visible)
        {
            customTagMode = customTags;
            tagSelectorObject.transform.SetAsLastSibling();
            UpdateTagSelectorScreen();
            GameObjectUtils.FindByName(tagSelectorObject, "TagOptions").SetActive(customTags);
            GameObjectUtils.FindByName(tagSelectorObject, "Filters").SetActive(!customTags);

        }
        else
        {
            selectedTag = null;
        }
        tagSelectorOwner = owner;
    }

    /// <summary>
    /// Combo box that receives the confirmed tag. SwitchTagSelector sets it, and ConfirmTag writes
    /// to it.
    /// </summary>
    AutoCompleteComboBox tagSelectorOwner;

    bool customTagMode = false;
    /// <summary>
    /// In custom mode the list shows the module's custom tag list itself. Otherwise it shows every
    /// custom tag with an extra '*' regardless of filters, followed by global tags that match any
    /// enabled type toggle. When search text is given, a tag must also contain it upper-cased, so
    /// "iron" is searched as "IRON" with a case-sensitive Contains.
    /// </summary>
    void UpdateTagSelectorScreen()
    {
        var names = new List<string>();
        if (customTagMode)
        {
            RefreshAvaliablePlayerTags();
            names = selectedMasterObject.GetCustomPlayerTags();
        }
        else
        {
            var res = GetSellectableAsToggle("ResourceType").isOn;
            var itm = GetSellectableAsToggle("ItemType").isOn;
            var cha = GetSellectableAsToggle("CharacterType").isOn;
            var ter = GetSellectableAsToggle("TerrainType").isOn;
            var pla = GetSellectableAsToggle("PlayerType").isOn;
            var name = searchName.text;
            List<Tag> list = null;
            if (string.IsNullOrEmpty(name))
            {
                list = Tag.list.FindAll
                (
                   r =>
                        r.resourceTag && res ||
                        r.itemTag && itm ||
                        r.characterTag && cha ||
                        r.terrainTag && ter ||
                        r.playerTag && pla
                );
            }
            else
            {
                name = name.ToUpper();
                list = Tag.list.FindAll
                (
                    r =>
                        (r.resourceTag && res ||
                        r.itemTag && itm ||
                        r.characterTag && cha ||
                        r.terrainTag && ter ||
                        r.playerTag && pla) &&
                        r.OIDstring.Contains(name)
                );
            }
            if (selectedMasterObject != null)
            {
                var cpt = selectedMasterObject.GetCustomPlayerTags();
                foreach (var c in cpt)
                    names.Add("*" + c);
            }
            list.ForEach((o) =>
            {
                names.Add(o.OIDstring);
            });
        }
        tagDynamicList.Update(names, DynamicUIItem.Mode.StringToggleItemTMPro, false);
    }

    /// <summary>
    /// Position of the adventure in its module's list, matched on both id and name. Returns -1 when
    /// no entry matches.
    /// </summary>
    public static int GetAdventureIndex(AdventureObject ao)
    {
        var module = AdventureManager.GetModule(ao.uniqueModuleID);
        return module.dialogues.FindIndex(o => o.uniqueID == ao.uniqueID && o.name == ao.name);
    }

    /// <summary>
    /// Fills the adventure list for the current module. Category toggles hide a category when on.
    /// Difficulty text is "n" or "a-b", swapped if reversed and clamped to 0..20. Empty or
    /// unparsable text keeps 0..20: "12-3" gives 3..12, "25" gives 20..20, and "-5" gives 5..20
    /// because the split drops the empty part, the first number parses and the second index throws.
    /// </summary>
    void UpdateEventsList()
    {
        if (selectedMasterObject != null)
        {
            RefreshAvaliablePlayerTags();
            var WantsToggleInterrupt = !GetSellectableAsToggle("ToggleInterrupt").isOn;
            var WantsToggleGeneric = !GetSellectableAsToggle("ToggleGeneric").isOn;
            var WantsToggleVillage = !GetSellectableAsToggle("ToggleVillage").isOn;
            var WantsToggleExpedition = !GetSellectableAsToggle("ToggleExpedition").isOn;
            var WantsToggleNoCategory = !GetSellectableAsToggle("ToggleNoCategory").isOn;
            List<AdventureObject> toUse = null;

            var diff = advDiffName.text;
            var name = advSearchName.text;
            int minD = 0, maxD = 20;
            if (!string.IsNullOrEmpty(diff))
            {
                if (diff.Contains("-"))
                {
                    var data = diff.Split("-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        minD = Convert.ToInt32(data[0].Trim());
                        maxD = Convert.ToInt32(data[1].Trim());
                    }
                    catch (Exception) { }
                    if (minD > maxD)
                    {
                        var tmp = maxD;
                        maxD = minD;
                        minD = tmp;
                    }
                }
                else
                {
                    try
                    {
                        minD = Convert.ToInt32(diff.Trim());
                        maxD = minD;
                    }
                    catch (Exception) { }
                }
                maxD = Mathf.Clamp(maxD, 0, 20);
                minD = Mathf.Clamp(minD, 0, 20);
            }


            // With no filter active the module's list is copied as is.
            if (WantsToggleInterrupt && WantsToggleGeneric && WantsToggleVillage && WantsToggleExpedition && WantsToggleNoCategory && minD == 0 && maxD == 20 && string.IsNullOrEmpty(name))
            {
                toUse = new List<AdventureObject>(selectedMasterObject.dialogues);
            }
            else if (string.IsNullOrEmpty(name))
            {
                // An adventure passes if its difficulty is in range and any wanted category flag
                // is set, so one with several categories is still listed once.
                toUse = selectedMasterObject.dialogues.FindAll(o =>
                {
                   return o.difficulty >= minD && o.difficulty <= maxD && (WantsToggleInterrupt && o.isAnInterrupt ||
                    WantsToggleGeneric && o.isAGenericType ||
                    WantsToggleVillage && o.isAVillageType ||
                    WantsToggleExpedition && o.isAGroupType);
                });
                // Adventures with no category flag never match the query above, so adding them
                // here cannot duplicate an entry.
                if (WantsToggleNoCategory)
                    toUse.AddRange(selectedMasterObject.dialogues.FindAll(o => o.difficulty >= minD && o.difficulty <= maxD && !o.isAGenericType && !o.isAGroupType && !o.isAnInterrupt && !o.isAVillageType));
            }
            else
            {
                // The name filter is case-insensitive because both sides are lower-cased.
                name = name.ToLower();

                toUse = selectedMasterObject.dialogues.FindAll(o =>
                {
                   return o.difficulty >= minD && o.difficulty <= maxD && (WantsToggleInterrupt && o.isAnInterrupt ||
                    WantsToggleGeneric && o.isAGenericType ||
                    WantsToggleVillage && o.isAVillageType ||
                    WantsToggleExpedition && o.isAGroupType) &&
                   o.name.ToLower().Contains(name);
                });
                if (WantsToggleNoCategory)
                    toUse.AddRange(selectedMasterObject.dialogues.FindAll(o => o.difficulty >= minD && o.difficulty <= maxD && !o.isAGenericType && !o.isAGroupType && !o.isAnInterrupt && !o.isAVillageType && o.name.ToLower().Contains(name)));
            }


            adventureList.Update(toUse, DynamicUIItem.Mode.AdventureListItem);
        }
    }


    /// <summary>
    /// Callback shape used by ShowRenamePopup: the first argument is the changed flag, the second
    /// the entered text.
    /// </summary>
    public delegate void DelegateAction(object data, object data2);
    /// <summary>
    /// Runs each adventure's SelfTest with its index, which appends to one report string. The
    /// report is written as a text file in Application.dataPath, named after the module plus the
    /// number of whole seconds elapsed since a fixed reference time, so repeated runs get separate
    /// files.
    /// </summary>
    void TestModule()
    {
        var errorsCount = 0;
        string displayTarget = null;
        displayTarget = "Module " + selectedMasterObject.moduleName + "\n";
        for (int i = 0; i < selectedMasterObject.dialogues.Count; i++)
        {
            var a = selectedMasterObject.dialogues[i];
            errorsCount += a.SelfTest(i, ref displayTarget);

        }
        if (displayTarget != null)
        {
            string dir = string.Empty;
            try
            {
                var now = DateTime.UtcNow;
                var basenow = new DateTime(2015, 11, 20);
                var dif = now - basenow;
                string filename = selectedMasterObject.moduleName + " TEST ID " + (int)dif.TotalSeconds;
                dir = Path.Combine(Application.dataPath, filename+".txt");
                using (var tw = new StreamWriter(dir))
                {
                    tw.Write(displayTarget);
                }
            }
            catch
            {
                string msg = Localization.Translate("UI_LOG_SAVE_FAILED");
                GenericPopup.Open("UI_WARNING", msg, "UI_OK");

            }
            finally
            {
                string msg = Localization.Translate("UI_LOG_SAVED_AT") + " " + dir;
                GenericPopup.Open("UI_INFO", msg, "UI_OK");
            }

        }
    }


    /// <summary>
    /// Stops arrow and linking coroutines before destroying the nodes whose sockets they read, then
    /// destroys every node. The start node is not in phases, so it is found by the "(Clone)" name
    /// Unity gives instantiated objects. Leaves no adventure selected, so callers that redraw
    /// assign it again afterwards.
    /// </summary>
    void ClearEventGraph()
    {
        selectedAdventure = null;
        ClearAllArrows();
        if (connectonsForNodeListUpdate != null)
        {
            StopCoroutine(connectonsForNodeListUpdate);
            connectonsForNodeListUpdate = null;
        }
        if (linkingNodesUpdate != null)
        {
            StopCoroutine(linkingNodesUpdate);
            linkingNodesUpdate = null;
        }
        var startNode = GameObjectUtils.FindByName(phasesRoot, "StartAdventure(Clone)");
        if (startNode != null)
            Destroy(startNode);
        foreach (var phase in phases)
        {
            if (phase.t2 != null)
            {
                foreach (var coroutine in phase.t2)
                {
                    StopCoroutine(coroutine);
                }
            }
            Destroy(phase.t1);
        }
        phases.Clear();
        nodeDragComponents.Clear();
        OpenNewNodeMenu(false);
    }

    /// <summary>
    /// VectorLine.Destroy takes a ref argument, so each line is copied to a local first. The list
    /// is cleared right after, so the stale references it still holds are dropped.
    /// </summary>
    void ClearAllArrows()
    {
        foreach (var i in vls)
        {
            var tmp = i.vl;
            VectorLine.Destroy(ref tmp);
        }
        vls.Clear();
    }

    /// <summary>
    /// Callback-shaped overload. Dropdowns whose choice changes which controls a node shows pass
    /// this to have the whole graph rebuilt.
    /// </summary>
    void UpdateEventGraphAsEvent(object obj)
    {
        UpdateEventGraph();
    }
    /// <summary>
    /// Toggle-shaped overload, used as a listener on the challenge owner toggle.
    /// </summary>
    void UpdateEventGraph(bool b)
    {
        UpdateEventGraph(selectedAdventure);
    }
    void UpdateEventGraph()
    {
        UpdateEventGraph(selectedAdventure);
    }
    /// <summary>
    /// Rebuilds the whole graph for ao, which must not be null. The start node goes at (30,-10),
    /// each phase gets a node, the scroll bounds are recomputed, and arrows are drawn by a
    /// coroutine that first waits one frame before reading socket positions.
    /// </summary>
    void UpdateEventGraph(AdventureObject ao)
    {
        ClearEventGraph();
        selectedAdventure = ao;
        PopulateStartPhase(SpawnPhaseAt(ao, PhaseObjectEnum.StartAdventure, new Vector2(30, -10)), ao);
        for (int i = 0; i < ao.phases.Count; i++)
        {
            var po = ao.phases[i];
            UpdatePhase(ao, po);
        }
        UpdateEventBoundries();
        if (connectonsForNodeListUpdate != null)
            StopCoroutine(connectonsForNodeListUpdate);
        connectonsForNodeListUpdate = StartCoroutine(UpdateAllArrows(ao));

        var main = GameObjectUtils.FindByName(gameObject, "Main");
        var name = GameObjectUtils.FindByNameGetComponent<Text>(main, "EventName");
        name.text = ao.name;
    }

    /// <summary>
    /// Grows phasesRoot so the scroll view covers every node. Position and offsets are zeroed while
    /// measuring and the position restored afterwards. The extent is the furthest right edge plus
    /// 200 and the lowest bottom minus 200. A node with zero height gets an estimated bottom of its
    /// top minus 434 minus 40 per choice: top -300 with 3 choices gives -854. Any extent beyond the
    /// parent rect becomes the growth, so a right extent of 1400 in a 1000-wide view grows
    /// offsetMax.x by 400.
    /// </summary>
    void UpdateEventBoundries()
    {
        var rt = phasesRoot.GetComponent<RectTransform>();

        var starterPosition = rt.localPosition;
        rt.localPosition = Vector2.zero;

        rt.offsetMax = Vector2.zero;
        rt.offsetMin = Vector2.zero;

        float nodeSize = 200;
        var rect = (phasesRoot.transform.parent as RectTransform).rect;
        var biggest = Vector2.zero;
        foreach (var node in phases)
        {
            var nodeRT = node.t1.transform as RectTransform;
            if (biggest.x < nodeRT.offsetMax.x)
                biggest.x = nodeRT.offsetMax.x + nodeSize;
            if (biggest.y > nodeRT.offsetMin.y)
                biggest.y = nodeRT.offsetMin.y - nodeSize;

            if (Mathf.Approximately(nodeRT.offsetMax.y, nodeRT.offsetMin.y))
            {

                var targetTry = (nodeRT.offsetMin.y - 434) - node.t0.choices.Count * 40;
                if (biggest.y > targetTry)
                    biggest.y = targetTry;
            }

            // Nodes get their drag header here, and only once, so nodes spawned by
            // UpdateEventGraph become draggable only after this pass.
            if (node.t1.GetComponent<DraggableHeader>() == null)
            {
                var dh = node.t1.AddComponent<DraggableHeader>();
                dh.wholeObjectRoot = node.t1;
                nodeDragComponents.Add(new Multitype<DraggableHeader, GameObject>(dh, node.t1));
            }

        }
        var resize = new Vector2(Mathf.Max(0, biggest.x - rect.width), Mathf.Max(0, Mathf.Abs(biggest.y) - rect.height));
        rt.offsetMax = new Vector2(resize.x, rt.offsetMax.y);
        rt.offsetMin = new Vector2(rt.offsetMin.x, -resize.y);

        // Keeping arrowRoot last makes arrows draw on top of nodes.
        arrowRoot.transform.SetAsLastSibling();
        rt.localPosition = starterPosition;
    }

    /// <summary>
    /// Callback for a node's group dropdown. The source is the phase's own group list, so the phase
    /// is found by list identity and its node rebuilt to show the new group colors.
    /// </summary>
    void UpdatePhase(object source)
    {

        var data = source as List<int>;
        if (data != null)
        {
            var po = phases.Find(o => o.t0 != null && o.t0.group == data).t0;
            UpdatePhase(selectedAdventure, po);
            PostUpdatePhase(selectedAdventure, po);
        }
    }


    /// <summary>
    /// Replaces the node of one phase: the old node and its coroutines are destroyed, then a new
    /// node is spawned and filled for the phase type. A type without a case gets no node. The new
    /// node has no drag header until PostUpdatePhase or UpdateEventBoundries adds one.
    /// </summary>
    void UpdatePhase(AdventureObject ao, PhaseObject po)
    {
        var phase = phases.Find(o => o.t0 == po);
        if (phase != null)
        {
            if (phase.t2 != null)
            {
                foreach (var coroutine in phase.t2)
                {
                    StopCoroutine(coroutine);
                }
            }
            Destroy(phase.t1);
            phases.Remove(phase);
        }
        switch (po.type)
        {
            case DialogueEditorPhaseTypes.ChallengePhase:
                PopulateChallengePhase(SpawnPhaseAt(ao, PhaseObjectEnum.ChallengePhase, po), ao, po, po.id);
                break;
            case DialogueEditorPhaseTypes.DealDamage:
                PopulateDealDamagePhase(SpawnPhaseAt(ao, PhaseObjectEnum.DealDamage, po), ao, po, po.id);
                break;
            case DialogueEditorPhaseTypes.EndPhase:
                PopulateEndPhase(SpawnPhaseAt(ao, PhaseObjectEnum.AdventureEndPhase, po), ao, po, po.id);
                break;
            case DialogueEditorPhaseTypes.EventPhase:
                PopulateAdventurePhase(SpawnPhaseAt(ao, PhaseObjectEnum.AdventurePhase, po), ao, po, po.id);
                break;
            case DialogueEditorPhaseTypes.ProduceDrop:
                PopulateProduceDropPhase(SpawnPhaseAt(ao, PhaseObjectEnum.ProduceDrop, po), ao, po, po.id);
                break;
            case DialogueEditorPhaseTypes.SpawnPhase:
                PopulateSpawnPhase(SpawnPhaseAt(ao, PhaseObjectEnum.SpawnOnMap, po), ao, po, po.id);
                break;

        }
    }

    /// <summary>
    /// Finishes a single-node rebuild: it adds the drag header the new node lacks and puts arrows
    /// back on top.
    /// </summary>
    void PostUpdatePhase(AdventureObject ao, PhaseObject po)
    {
        var phase = phases.Find(o => o.t0 == po);
        if (phase != null)
        {
            if (phase.t1.GetComponent<DraggableHeader>() == null)
            {
                var dh = phase.t1.AddComponent<DraggableHeader>();
                dh.wholeObjectRoot = phase.t1;
                nodeDragComponents.Add(new Multitype<DraggableHeader, GameObject>(dh, phase.t1));
            }

            arrowRoot.transform.SetAsLastSibling();
        }
    }

    /// <summary>
    /// The start node edits adventure-level data. Difficulty is offered as 0..10, while the list
    /// filter accepts 0..20. The four category toggles feed UpdateEventsList. The out socket starts
    /// a link from the start node, and the identifier dropdown uses avaliablePlayerTags.
    /// </summary>
    void PopulateStartPhase(GameObject go, AdventureObject ao)
    {
        var diff = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "Difficulty");
        IntDropDown(diff, ao, "difficulty", 0, 10);

        var toggle = GameObjectUtils.FindByNameGetComponentInChildren<Toggle>(go, "InterruptTypeToggle");
        BoolField(ao, "isAnInterrupt", toggle);

        var toggle2 = GameObjectUtils.FindByNameGetComponentInChildren<Toggle>(go, "GenericTypeToggle");
        BoolField(ao, "isAGenericType", toggle2);

        var toggle3 = GameObjectUtils.FindByNameGetComponentInChildren<Toggle>(go, "ExpeditionTypeToggle");
        BoolField(ao, "isAGroupType", toggle3);

        var toggle4 = GameObjectUtils.FindByNameGetComponentInChildren<Toggle>(go, "VillageTypeToggle");
        BoolField(ao, "isAVillageType", toggle4);

        var so = GameObjectUtils.FindByName(go, "SocketOut");
        var button = so.GetComponent<Button>();
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() =>
        {
            if (linkingNodesUpdate != null)
                StopCoroutine(linkingNodesUpdate);
            // -1 means a link is being drawn and no target is chosen yet. A null phase tells
            // StartConnector the source is the start node.
            linkingTarget = -1;
            linkingNodesUpdate = StartCoroutine(StartConnector(ao, null, 0));
        });

        var img = GameObjectUtils.FindByNameGetComponent<Button>(go, "SetEventImage");
        img.onClick.RemoveAllListeners();
        img.onClick.AddListener(() =>
        {
            SwitchImageSelector(true);
        });
        var eventImg = GameObjectUtils.FindByNameGetComponent<RawImage>(go, "EventImage");
        eventImg.texture = GUIManager.GetInstance().GetEventSprite(ao.image);
        var identif = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "SelectIdentifier");
        StringDropDown(identif, ao, "adventureLogID", avaliablePlayerTags, "---", false);
    }

    /// <summary>
    /// Fills an event node: tint when the phase has modifiers, a header with the phase id, the text
    /// bound to the model on every keystroke, one output row per choice, and image set and clear
    /// buttons.
    /// </summary>
    void PopulateAdventurePhase(GameObject go, AdventureObject ao, PhaseObject po, int index)
    {
        var havemodi = po.HaveModiers();
        if (havemodi)
        {
            var bg = go.GetComponent<Image>();
            bg.color = haveNodeModifiers;
        }
        var header = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Heading");
        header.text = index + " : " + Localization.Translate("UI_ADVENTURE_PHASE");

        var eventText = GameObjectUtils.FindByName(go, "PhaseTextInput");
        var txt = GameObjectUtils.FindByNameGetComponent<TMP_InputField>(eventText, "InputField");
        if (!string.IsNullOrEmpty(po.text))
            txt.text = po.text;
        // No listeners are removed first because the input field belongs to a node instantiated
        // just before.
        txt.onValueChanged.AddListener((s) => { po.text = s; });
        var txtP = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(eventText, "Placeholder");
        txtP.text = Localization.Translate(txtP.text);

        GameObject outlist = GameObjectUtils.FindByName(go, "OutputLIst");
        for (int i = 0; i < po.choices.Count; i++)
        {
            var o = SpawnOut(outlist, ao, po, i, havemodi);
        }

        var img = GameObjectUtils.FindByNameGetComponent<Button>(go, "SetEventImage");
        img.onClick.RemoveAllListeners();
        img.onClick.AddListener(() =>
        {
            SwitchImageSelector(true, po);
        });
        var clearImg = GameObjectUtils.FindByNameGetComponent<Button>(go, "RemoveImage");
        clearImg.onClick.RemoveAllListeners();
        clearImg.onClick.AddListener(() =>
        {
            po.image = string.Empty;
            UpdateEventGraph();
        });
        var eventImg = GameObjectUtils.FindByNameGetComponent<RawImage>(img.gameObject, "EventImage");
        eventImg.texture = GUIManager.GetInstance().GetEventSprite(po.image);
        // A missing picture leaves the image fully transparent instead of showing a blank white
        // box.
        if (eventImg.texture == null)
            eventImg.color = Vector4.zero;
    }

    /// <summary>
    /// Combat and social challenges offer the event-owner toggle, and while it is off they also
    /// show the opposing-group dropdown. Other challenge types show the autoscale toggle instead.
    /// Changing the challenge type rebuilds the graph so the matching controls appear.
    /// </summary>
    void PopulateChallengePhase(GameObject go, AdventureObject ao, PhaseObject po, int index)
    {
        if (po.HaveModiers())
        {
            var bg = go.GetComponent<Image>();
            bg.color = haveNodeModifiers;
        }

        var header = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Heading");
        header.text = index + " : " + Localization.Translate("UI_CHALLENGE_PHASE");

        var combo = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "ChallengeType");
        EnumDropDown(combo, po, "challengeType", po.challengeType, UpdateEventGraphAsEvent);


        var eventControl = GameObjectUtils.FindByNameGetComponent<Toggle>(go, "VsEventOwner");
        var groupControl = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "VsGroup");
        var scalarControl = GameObjectUtils.FindByNameGetComponent<Toggle>(go, "Autoscale");
        if (po.challengeType == Challenges.rowIds.CH_COMBAT || po.challengeType == Challenges.rowIds.CH_SOCIAL)
        {
            eventControl.gameObject.SetActive(true);
            scalarControl.gameObject.SetActive(false);
            BoolField(po, "challengeEventOwner", eventControl);
            // Added after BoolField, which removes all listeners first, so this redraw survives
            // and runs after the value is written.
            eventControl.onValueChanged.AddListener(UpdateEventGraph);
            if (po.challengeEventOwner)
                groupControl.gameObject.SetActive(false);
            else
            {
                groupControl.gameObject.SetActive(true);
                EnumDropDown(groupControl, po, "challengedGroup", po.challengedGroup, null);
            }
        }
        else
        {
            eventControl.gameObject.SetActive(false);
            groupControl.gameObject.SetActive(false);
            scalarControl.gameObject.SetActive(true);
            BoolField(po, "useEnemyGroupDifficulty", scalarControl);
        }
        var toDropdown = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "ChallengedList");
        // "CURRENT PLAYER GROUP" is both the first option and the empty placeholder, so choosing
        // it stores an empty string and an empty field shows as that option.
        StringDropDown(toDropdown, po, "listToBeAffected", FindAvaliableLists(ao, po), "CURRENT PLAYER GROUP", false);



        var scale = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go, "ChallengeScale");
        // Values outside 0..500 or unparsable text are ignored without feedback; the field keeps
        // the typed text until the next redraw.
        IntField(po, "challengeScale", scale, 0, 500);
    }

    void PopulateDealDamagePhase(GameObject go, AdventureObject ao, PhaseObject po, int index)
    {
        if (po.HaveModiers())
        {
            var bg = go.GetComponent<Image>();
            bg.color = haveNodeModifiers;
        }

        var header = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Heading");
        header.text = index + " : " + Localization.Translate("UI_DEAL_DAMAGE");

        var eventControl = GameObjectUtils.FindByNameGetComponent<Toggle>(go, "FromEventOwner");
        BoolField(po, "challengeEventOwner", eventControl);

        var combo = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "FromGroup");
        EnumDropDown(combo, po, "challengedGroup", po.challengedGroup, null);

        var customDamage = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go, "DmgSourceCount");
        // At least one damage source is required, with no upper limit.
        IntField(po, "damageSourceCount", customDamage, 1, int.MaxValue);

        var toDropdown = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "ChallengedList");
        StringDropDown(toDropdown, po, "listToBeAffected", FindAvaliableLists(ao, po), "CURRENT PLAYER GROUP", false);
    }

    void PopulateEndPhase(GameObject go, AdventureObject ao, PhaseObject po, int index)
    {
        if (po.HaveModiers())
        {
            var bg = go.GetComponent<Image>();
            bg.color = haveNodeModifiers;
        }

        var header = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Heading");
        header.text = index + " : " + Localization.Translate("UI_ADVENTURE_END");

        var xpAward = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go, "XPAward");
        // Both awards are limited to 0..1000 by IntField.
        IntField(po, "xpBonus", xpAward, 0, 1000);

        var rpAward = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go, "RPAward");
        IntField(po, "researchBonus", rpAward, 0, 1000);
    }

    void PopulateProduceDropPhase(GameObject go, AdventureObject ao, PhaseObject po, int index)
    {
        if (po.HaveModiers())
        {
            var bg = go.GetComponent<Image>();
            bg.color = haveNodeModifiers;
        }

        var header = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Heading");
        header.text = index + " : " + Localization.Translate("UI_PRODUCE_DROP");

        var eventControl = GameObjectUtils.FindByNameGetComponent<Toggle>(go, "FromEventOwner");
        BoolField(po, "challengeEventOwner", eventControl);

        var combo = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "FromGroup");
        EnumDropDown(combo, po, "challengedGroup", po.challengedGroup, null);

        var customTransfer = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go, "CargoPercentage");
        // Both cargo fields are percentages limited to 0..100.
        IntField(po, "giveCargo", customTransfer, 0, 100);

        var customCargoDrop = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go, "DropCargoPercentage");
        IntField(po, "giveCargoDrop", customCargoDrop, 0, 100);

        var toDropdown = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "ChallengedList");
        StringDropDown(toDropdown, po, "listToBeAffected", FindAvaliableLists(ao, po), "CURRENT PLAYER GROUP", false);
    }

    void PopulateSpawnPhase(GameObject go, AdventureObject ao, PhaseObject po, int index)
    {

        if (po.HaveModiers())
        {
            var bg = go.GetComponent<Image>();
            bg.color = haveNodeModifiers;
        }

        var header = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Heading");
        header.text = index + " : " + Localization.Translate("UI_SPAWN_ON_MAP");

        var spawnType = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "TargetGroup");
        EnumDropDown(spawnType, po, "spawnType", po.spawnType, UpdateEventGraphAsEvent);

        var spawnSource = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "SpawnSource");
        // The source dropdown edits a different field per spawn type. DestroyEventOwner has no
        // source, so the dropdown is hidden.
        switch (po.spawnType)
        {
            case PhaseObject.SpawnType.Group:
                EnumDropDown(spawnSource, po, "spawnedGroup", po.spawnedGroup, null);
                break;
            case PhaseObject.SpawnType.Place:
                EnumDropDown(spawnSource, po, "spawnedSettlement", po.spawnedSettlement, null);
                break;
            case PhaseObject.SpawnType.DestroyEventOwner:
                spawnSource.gameObject.SetActive(false);
                break;
        }

        var custom = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go, "Radius");
        // The radius is kept within 1..50.
        IntField(po, "radius", custom, 1, 50);

        var intoEvent = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "LinkedEvent");
        var eventNames = new List<string>();
        // Linked events are chosen and stored by name, so adventures with equal names cannot be
        // told apart here.
        selectedMasterObject.dialogues.ForEach((o) => eventNames.Add(o.name));
        StringDropDown(intoEvent, po, "spawnLinkedEvent", eventNames, "---", false);
    }

    /// <summary>
    /// Moves the selection highlight. The ids of the old selection (-1 for none, which means the
    /// start node's arrows) and of the new node are collected and only their arrows are redrawn.
    /// The redraw coroutine waits a frame, so it runs after the selection below has changed and
    /// draws with the new highlight.
    /// </summary>
    public void SelectedNodeTo(DraggableHeader draggableHeader)
    {

        List<int> pids = new List<int>();
        if (selectedNode != null)
        {
            var id = phases.Find(o => o.t1 == selectedNode.wholeObjectRoot).t0.id;
            pids.Add(id);
        }
        else
            pids.Add(-1);
        if (selectedNode != draggableHeader && draggableHeader != null)
        {
            var id = phases.Find(o => o.t1 == draggableHeader.wholeObjectRoot).t0.id;
            pids.Add(id);
        }
        connectonsForNodeListUpdate = StartCoroutine(UpdateArrowsForNodes(pids));
        selectedNode = draggableHeader;
    }
    private DraggableHeader draggedNode;
    /// <summary>
    /// Turns off the enclosing ScrollRect while a node is dragged so the drag moves the node
    /// instead of scrolling the graph; null turns scrolling back on.
    /// </summary>
    public void SetDraggedNodeTo(DraggableHeader draggableHeader)
    {
        draggedNode = draggableHeader;
        var sr = phasesRoot.GetComponentInParent<ScrollRect>();
        if (sr != null)
            sr.enabled = draggedNode == null;
    }

    /// <summary>
    /// After a node moves, its arrows are redrawn, its position is stored in the model by
    /// UpdateArrowsForNode and the scroll bounds are recomputed.
    /// </summary>
    public void NodeChanged(DraggableHeader draggableHeader)
    {
        var po = phases.Find(o => o.t1 == draggableHeader.wholeObjectRoot).t0;
        int id = po.id;
        UpdateArrowsForNode(id);
        UpdateEventBoundries();
    }

    /// <summary>
    /// Spawns a node. A PhaseObject is registered in phases and placed at its stored position; a
    /// Vector2 places the unregistered start node. Positions are mirrored into x at or above 0 and
    /// y at or below 0, so (-50, 20) becomes (50, -20). Phase nodes get their sockets, logic,
    /// add-output and remove buttons wired.
    /// </summary>
    GameObject SpawnPhaseAt(AdventureObject ao, PhaseObjectEnum type, object obj)
    {

        GameObject go = GameObject.Instantiate<GameObject>(phaseObjectBases[type]);
        PhaseObject po = null;
        Vector2 pos;
        if (obj is PhaseObject)
        {
            po = obj as PhaseObject;

            phases.Add(new Multitype<PhaseObject, GameObject, List<Coroutine>>(po, go, new List<Coroutine>()));
            pos = (Vector2)po.position;
        }
        else
            pos = (Vector2)obj;
        if (pos.x < 0)
            pos.x *= -1;
        if (pos.y > 0)
            pos.y *= -1;
        go.transform.SetParent(phasesRoot.transform);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = pos;
        var tmps = go.GetComponentsInChildren<TextMeshProUGUI>();
        foreach (var i in tmps)
        {
            i.text = Localization.Translate(i.text);
        }
        if (po != null)
        {
            var outs = GameObjectUtils.FindAllByName(go, "SocketOut");
            for (int i = 0; i < outs.Count; i++)
            {
                // A C# for loop shares one variable across iterations, so the index is copied for
                // each closure to keep the right socket number.
                int ID = i;
                var webb = outs[ID].GetComponent<Button>();
                webb.onClick.RemoveAllListeners();
                webb.onClick.AddListener(() =>
                {
                    if (linkingNodesUpdate != null)
                        StopCoroutine(linkingNodesUpdate);
                    linkingTarget = -1;
                    // The source phase is selected when a link starts, without redrawing arrow
                    // highlights.
                    selectedNodePhase = po;
                    linkingNodesUpdate = StartCoroutine(StartConnector(ao, po, ID));
                });
            }
            var socketin = GameObjectUtils.FindByName(go, "SocketIn");
            var web = socketin.GetComponent<Button>();
            web.onClick.RemoveAllListeners();
            web.onClick.AddListener(() =>
            {
                // An input socket counts only while a link is being drawn; StartConnector sees the
                // target id on its next frame.
                if (linkingNodesUpdate != null)
                {
                    linkingTarget = po.id;
                }
            });
        }

        var btnLogic = GameObjectUtils.FindByNameGetComponent<Button>(go, "LogicEditor");
        if (btnLogic != null)
        {
            btnLogic.onClick.RemoveAllListeners();
            btnLogic.onClick.AddListener(() =>
            {
                // Selects the node before opening the logic editor because the modifier section
                // reads selectedNodePhase for its list names.
                var mt = phases.Find(o => o.t0 == po);
                if (mt != null)
                {
                    var holder = nodeDragComponents.Find(o => o.t1 == mt.t1);
                    DraggableHeader actuallyHolding = holder != null ? holder.t0 : null;
                    SelectedNodeTo(actuallyHolding);
                }
                OpenLogicEditor(true, po);
            });


            var bText = btnLogic.gameObject.GetComponentInChildren<Text>();
            bText.text = Localization.Translate(bText.text);
        }
        var btnNewOutput = GameObjectUtils.FindByNameGetComponent<Button>(go, "AddNewOutput");
        if (btnNewOutput != null)
        {
            btnNewOutput.onClick.RemoveAllListeners();
            btnNewOutput.onClick.AddListener(() =>
            {
                AddOutput(ao, po);
            });


            var bText = btnNewOutput.gameObject.GetComponentInChildren<Text>();
            bText.text = Localization.Translate(bText.text);
        }
        var remPhaseOutput = GameObjectUtils.FindByNameGetComponent<Button>(go, "RemovePhase");
        if (remPhaseOutput != null)
        {
            remPhaseOutput.onClick.RemoveAllListeners();
            remPhaseOutput.onClick.AddListener(() =>
            {
                // Removes the phase from the model and rebuilds the whole graph.
                ao.removePhase(po.id);
                UpdateEventGraph();
            });
        }


        return go;
    }

    /// <summary>
    /// Builds one output row for choice index. The row's color comes from the choice's group when
    /// that group has a color, otherwise it uses the modifier tint if the phase has modifiers.
    /// Text, difficulty hint and group are bound to the phase's lists at index. Both dropdowns use
    /// the same names and values, and a group change rebuilds the node through UpdatePhase(object).
    /// </summary>
    GameObject SpawnOut(GameObject root, AdventureObject ao, PhaseObject po, int index, bool phaseHaveFilters)
    {

        GameObject go = GameObject.Instantiate<GameObject>(ListItemBases[ListItemEnums.AdventureOutputListItem]);
        go.transform.SetParent(root.transform);
        go.transform.localScale = Vector3.one;
        var img = go.GetComponent<Image>();
        if (img != null)
        {
            if (po.group[index] > -1 && PhaseObject.groupSelectionColors.Length > po.group[index])
            {
                img.color = PhaseObject.groupSelectionColors[po.group[index]];
            }
            else
            {
                if (phaseHaveFilters)
                    img.color = haveNodeModifiers;
            }
        }
        var outputText = GameObjectUtils.FindByName(go, "OutputText");
        var input = GameObjectUtils.FindByNameGetComponent<InputField>(outputText, "Text");
        StringField(po, po.choices, index, input);

        var comboBoxDiff = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "DifficultyHint");
        List<string> optn = new List<string>(PhaseObject.diffSelectioNames);
        List<int> vlus = new List<int>(PhaseObject.diffSelectionValues);
        IntDropDown(comboBoxDiff, po.difficulties, index, optn, vlus, null);

        var comboBoxGroup = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go, "DialogueGroup");
        List<string> optn2 = new List<string>(PhaseObject.diffSelectioNames);
        List<int> vlus2 = new List<int>(PhaseObject.diffSelectionValues);
        IntDropDown(comboBoxGroup, po.group, index, optn2, vlus2, UpdatePhase);



        var outleft = GameObjectUtils.FindByName(go, "SocketOut");
        var button = outleft.GetComponent<Button>();
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() =>
        {
            if (linkingNodesUpdate != null)
                StopCoroutine(linkingNodesUpdate);
            linkingTarget = -1;
            // The row's index is captured, which stays correct because removing a choice rebuilds
            // the node and all its rows.
            linkingNodesUpdate = StartCoroutine(StartConnector(ao, po, index));
        });
        var outrem = GameObjectUtils.FindByName(go, "RemoveOutput");
        button = outrem.GetComponent<Button>();
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() =>
        {
            RemoveOutput(ao, po, index);
        });
        return go;
    }

    /// <summary>
    /// Draws a link from an out socket. An existing link from that socket is removed first. Each
    /// frame the previous line is destroyed and a new one drawn from the socket to the mouse. Right
    /// mouse release or -2 cancels. A target id sets the link: for example, out 2 of phase 5
    /// followed by a click on phase 9's input stores 9 in outs[2]. linkingTarget returns to -1 at
    /// the end.
    /// </summary>
    IEnumerator StartConnector(AdventureObject ao, PhaseObject po, int outIndex)
    {

        if (po == null)
        {
            // For the start node, -1 as slot matches any slot. Only the arrow is removed;
            // startConnectorLinkedId keeps its value until a new target is chosen.
            ClearLinkage(-1, ao.startConnectorLinkedId, -1);
            UpdateArrowsForNode(-1);
        }
        else if (po.outs[outIndex] > -1)
        {
            ClearLinkage(po.id, po.outs[outIndex], outIndex);
            po.outs[outIndex] = -1;
            UpdateArrowsForNode(po.id);
        }
        while (true)
        {
            if (connectingLine != null)
            {
                VectorLine.Destroy(ref connectingLine);
                connectingLine = null;
            }
            if (Input.GetMouseButtonUp(1) || linkingTarget == -2)
            {
                linkingNodesUpdate = null;
                break;
            }
            else if (linkingTarget != -1)
            {
                if (po != null)
                {
                    linkingNodesUpdate = null;
                    po.outs[outIndex] = linkingTarget;
                    // The arrow is created with placeholder end points and registered, and the
                    // redraw scheduled below replaces it next frame with one between the real
                    // sockets.
                    var vl = UICurvedArrow.CreateArrow(Vector2.zero, Vector2.one, UICurvedArrow.Mode.SelectedConditional);
                    AddLinkage(vl, po.id, linkingTarget, outIndex);
                    UpdateArrowsForNode(po.id);
                }
                else
                {
                    linkingNodesUpdate = null;
                    ao.startConnectorLinkedId = linkingTarget;
                    var vl = UICurvedArrow.CreateArrow(Vector2.zero, Vector2.one, UICurvedArrow.Mode.SelectedConditional);
                    AddLinkage(vl, -1, linkingTarget, 0);
                    UpdateArrowsForNode(-1);
                }
                break;
            }
            else
            {
                var mousePosition = (Vector2)Input.mousePosition;
                var nodePosition = po != null ? GetOutPosition(po, outIndex) : GetOutPositionForStart();
                var rt = phasesRoot.transform as RectTransform;
                mousePosition = (Vector2)rt.InverseTransformPoint(mousePosition);
                connectingLine = UICurvedArrow.CreateArrow(nodePosition, mousePosition, UICurvedArrow.Mode.SelectedConditional);
            }
            yield return null;
        }
        linkingTarget = -1;
        yield break;
    }


    /// <summary>
    /// Unlinks the output if it has a target, removes the choice, rebuilds the node and redraws its
    /// arrows. An index beyond the outs list does nothing.
    /// </summary>
    void RemoveOutput(AdventureObject ao, PhaseObject po, int outIndex)
    {
        if (po != null && po.outs.Count > outIndex)
        {
            if (po.outs[outIndex] > -1)
            {
                ClearLinkage(po.id, po.outs[outIndex], outIndex);
                po.outs[outIndex] = -1;
            }
            po.removeChoiceAt(outIndex);
            UpdatePhase(ao, po);
            PostUpdatePhase(ao, po);
            UpdateArrowsForNode(po.id);
        }
    }

    /// <summary>
    /// Adds a choice and rebuilds the node so the new output row and socket exist.
    /// </summary>
    void AddOutput(AdventureObject ao, PhaseObject po)
    {
        if (po != null)
        {
            po.addNewChoice();
            UpdatePhase(ao, po);
            PostUpdatePhase(ao, po);
            UpdateArrowsForNode(po.id);
        }
    }

    /// <summary>
    /// Applies only when the text was changed, then refreshes both the list and the graph header.
    /// </summary>
    void RenameAdventure(object b, object s)
    {
        if (((bool)b) && selectedAdventure != null && !string.IsNullOrEmpty(s.ToString()))
        {
            selectedAdventure.name = s.ToString();
            UpdateEventsList();
            UpdateEventGraph(selectedAdventure);
        }
    }

    /// <summary>
    /// Input socket of a phase in graph space, or the origin when the phase has no node.
    /// </summary>
    Vector2 GetInPosition(PhaseObject po)
    {
        var data = phases.Find(o => o.t0 == po);
        if (data == null)
            return Vector2.zero;
        var inSocket = GameObjectUtils.FindByName(data.t1, "SocketIn");

        return GetSlotFloatingPosition(inSocket);
    }

    Vector2 GetOutPositionForStart()
    {
        var startNode = GameObjectUtils.FindByName(phasesRoot, "StartAdventure(Clone)");
        var outSockets = GameObjectUtils.FindByName(startNode, "SocketOut");
        return GetSlotFloatingPosition(outSockets);
    }

    /// <summary>
    /// Out socket position in graph space. Single-output phase types always use their only socket,
    /// whatever index is given. Event and challenge phases use the index-th socket found, so socket
    /// order must match choice order. Other types, and a missing socket, give the origin.
    /// </summary>
    Vector2 GetOutPosition(PhaseObject po, int index)
    {
        var data = phases.Find(o => o.t0 == po);
        if (data == null)
            return Vector2.zero;
        var outSockets = GameObjectUtils.FindAllByName(data.t1, "SocketOut");
        switch (po.type)
        {
            case DialogueEditorPhaseTypes.SpawnPhase:
            case DialogueEditorPhaseTypes.ProduceDrop:
            case DialogueEditorPhaseTypes.DealDamage:
                if (outSockets.Count != 1)
                {
                    Debug.LogError("Phase have more than one outcome, and should not");
                }
                else
                {
                    return GetSlotFloatingPosition(outSockets[0]);
                }
                break;
            case DialogueEditorPhaseTypes.EventPhase:
            case DialogueEditorPhaseTypes.ChallengePhase:
                if (outSockets.Count <= index)
                {
                    Debug.LogError("Challenge Phase have more than one outcome");
                }
                else
                {
                    return GetSlotFloatingPosition(outSockets[index]);
                }
                break;
        }
        return Vector2.zero;
    }

    /// <summary>
    /// Takes the socket's local origin to world space and then into phasesRoot's local space, the
    /// space the arrows are drawn in.
    /// </summary>
    Vector2 GetSlotFloatingPosition(GameObject slot)
    {
        var slotRect = slot.transform as RectTransform;
        var graphRect = phasesRoot.transform as RectTransform;
        var worldSpace = slotRect.TransformPoint(Vector3.zero);
        var floating = (Vector2)graphRect.InverseTransformPoint(worldSpace);

        return floating;
    }

    /// <summary>
    /// Treats the screen-space mouse position as a world point and converts it into graph space,
    /// the same way the paste and link code do.
    /// </summary>
    Vector2 GetGraphToMousePosition()
    {
        var mousePosition = (Vector2)Input.mousePosition;
        var graphRT = phasesRoot.transform as RectTransform;
        return (Vector2)graphRT.InverseTransformPoint(mousePosition);
    }

    /// <summary>
    /// Schedules a redraw of one node's arrows and copies the node's current local position back
    /// into the model, so drags are kept. The start node (-1) is not in phases, so its position is
    /// not stored.
    /// </summary>
    void UpdateArrowsForNode(int index)
    {
        List<int> pids = new List<int>();
        pids.Add(index);
        connectonsForNodeListUpdate = StartCoroutine(UpdateArrowsForNodes(pids));

        var po = phases.Find(o => o.t0 != null && o.t0.id == index);
        if (po != null)
        {
            var rawPos = (Vector2)po.t1.transform.localPosition;
            po.t0.position = rawPos;
        }
    }

    /// <summary>
    /// Draws all arrows after waiting one frame. The start arrow always uses a Selected style,
    /// conditional if its target has filters. Every other arrow is highlighted when either end is
    /// the selected node and drawn conditional when its target has filters.
    /// </summary>
    IEnumerator UpdateAllArrows(AdventureObject ao)
    {
        yield return null;

        var startPhase = ao.phases.Find(o => o.id == ao.startConnectorLinkedId);
        if (startPhase != null)
        {
            var start = GetOutPositionForStart();
            var end = GetInPosition(startPhase);

            var vls = new VectorLineData();

            vls.fromID = -1;
            vls.toID = startPhase.id;
            if (startPhase.HaveFilters())
            {
                vls.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.SelectedConditional);
            }
            else
            {
                vls.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.Selected);
            }
            this.vls.Add(vls);
        }

        foreach (var i in phases)
        {
            for (int k = 0; k < i.t0.outs.Count; k++)
            {
                var o = i.t0.outs[k];
                // An unlinked output holds -1 and a link to a removed phase matches nothing, so
                // neither draws an arrow.
                var nextPhase = phases.Find(p => p.t0.id == o);
                if (nextPhase != null)
                {
                    var start = GetOutPosition(i.t0, k);
                    var end = GetInPosition(nextPhase.t0);

                    var vls = new VectorLineData();
                    if (i.t0.id == _selectedNode || nextPhase.t0.id == _selectedNode)
                    {
                        if (nextPhase.t0.HaveFilters())
                        {
                            vls.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.SelectedConditional);
                        }
                        else
                        {
                            vls.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.Selected);
                        }
                    }
                    else
                    {
                        if (nextPhase.t0.HaveFilters())
                        {
                            vls.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.NormalConditional);
                        }
                        else
                        {
                            vls.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.Normal);
                        }
                    }
                    vls.toID = nextPhase.t0.id;
                    vls.fromID = i.t0.id;
                    vls.outIndex = k;

                    this.vls.Add(vls);
                }
            }
        }
        connectonsForNodeListUpdate = null;
        yield break;
    }

    /// <summary>
    /// Redraws, in place, each recorded arrow that starts or ends at one of the given ids, keeping
    /// the list entries and replacing only their lines. Here from holds the arrow's target phase
    /// and to its source phase; styles follow the same rules as UpdateAllArrows.
    /// </summary>
    IEnumerator UpdateArrowsForNodes(List<int> nodeIDs)
    {
        yield return null;
        { //lets redo all targeted ones
            for (int i = 0; i < vls.Count; i++)
            {
                var item = vls[i];
                if (nodeIDs.Contains(item.fromID) || nodeIDs.Contains(item.toID))
                {
                    var vlss = item.vl;
                    VectorLine.Destroy(ref vlss);
                    PhaseObject to = null;
                    var from = phases.Find(o => o.t0.id == item.toID).t0;
                    Vector2 start;
                    if (item.fromID != -1)
                    {
                        to = phases.Find(o => o.t0.id == item.fromID).t0;
                        start = GetOutPosition(to, item.outIndex);
                    }
                    else
                    {
                        start = GetOutPositionForStart();
                    }
                    Vector2 end = GetInPosition(from);

                    //make the new connection
                    if (to != null && to.id == _selectedNode || from.id == _selectedNode)
                    {
                        if (from.HaveFilters())
                        {
                            item.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.SelectedConditional);
                        }
                        else
                        {
                            item.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.Selected);
                        }
                    }
                    else
                    {
                        if (from.HaveFilters())
                        {
                            item.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.NormalConditional);
                        }
                        else
                        {
                            item.vl = UICurvedArrow.CreateArrow(start, end, UICurvedArrow.Mode.Normal);
                        }
                    }
                }
            }
        }
        connectonsForNodeListUpdate = null;
        yield break;
    }

    /// <summary>
    /// Removes the first arrow matching source, target and slot; -1 as slot matches any slot.
    /// </summary>
    private void ClearLinkage(int from, int to, int outIndex)
    {
        var target = vls.Find(o => o.fromID == from && o.toID == to && (outIndex == -1 || o.outIndex == outIndex));
        if (target != null)
        {
            VectorLine.Destroy(ref target.vl);
            vls.Remove(target);
        }
    }

    /// <summary>
    /// Registers a new arrow so later partial redraws and unlinking can find it.
    /// </summary>
    void AddLinkage(VectorLine vl, int from, int to, int outSlot)
    {
        VectorLineData vline = new VectorLineData();

        vline.vl = vl;
        vline.toID = to;
        vline.fromID = from;
        vline.outIndex = outSlot;

        vls.Add(vline);
    }

    /// <summary>
    /// Builds options for every integer from min to max inclusive, so 0..10 gives eleven entries
    /// "0" to "10". A reversed range makes no dropdown at all.
    /// </summary>
    void IntDropDown(AutoCompleteComboBox combo, object source, string variable, int min, int max, Callback cb = null)
    {
        if (max - min < 0)
            return;
        var liteOptions = new List<string>();
        var liteValues = new List<int>();
        for (int i = min; i <= max; i++)
        {
            liteValues.Add(i);
            liteOptions.Add(i.ToString());
        }
        IntDropDown(combo, source, variable, liteOptions, liteValues, cb);
    }

    /// <summary>
    /// The boxed cast to int only works for enums whose underlying type is int; any other throws
    /// InvalidCastException.
    /// </summary>
    void EnumAsIntDropDown<T>(AutoCompleteComboBox combo, object source, string variable, T curent)
    {
        var liteOptions = new List<string>();
        var liteValues = new List<int>();
        foreach (T n in Enum.GetValues(typeof(T)))
        {
            int val = (int)(object)(n);
            liteValues.Add(val);
            liteOptions.Add(n.ToString());
        }
        IntDropDown(combo, source, variable, liteOptions, liteValues);
    }

    /// <summary>
    /// Offers and stores enum member names as strings.
    /// </summary>
    void EnumAsStringDropDown<T>(AutoCompleteComboBox combo, object source, string variable, T curent)
    {
        var liteOptions = new List<string>();
        foreach (T n in Enum.GetValues(typeof(T)))
        {
            liteOptions.Add(n.ToString());
        }
        StringDropDown(combo, source, variable, liteOptions);
    }

    /// <summary>
    /// Binds an enum field by reflection, so the name must be a public field of the source's
    /// runtime type. The combo is preset only when the current value is among the names. A
    /// selection writes the enum value and then calls cb. For Tags.rowIds fields, a shift-held
    /// selection also opens the global tag picker with this combo as owner.
    /// </summary>
    void EnumDropDown<T>(AutoCompleteComboBox combo, object source, string variable, T curent, Callback cb = null) where T : struct
    {
        var options = new List<string>();
        var optionsInt = new List<T>();
        foreach (T n in Enum.GetValues(typeof(T)))
        {
            options.Add(n.ToString());
            optionsInt.Add(n);
        }
        if (options.Count < 1)
            return;
        var sourceType = source.GetType();
        var fi = sourceType.GetField(variable);
        var val = (T)fi.GetValue(source);

        combo.AvailableOptions = options;
        combo.Initialize();
        if (options.IndexOf(val.ToString()) < 0)
        {
            Debug.Log("Enum: " + val + " not found! ");
            val = optionsInt[0];
        }
        else
            combo.update = val.ToString();
        combo.overlayLayer = transform;
        combo.OnSelectionChangedByName += (str) =>
        {
            var id = options.IndexOf(str);
            if (id > -1)
            {
                fi.SetValue(source, optionsInt[id]);
                if (cb != null)
                    cb(source);
            }
        };

        if (typeof(T) == typeof(Tags.rowIds))
        {
            combo.OnSelected += () =>
            {
                if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
                {
                    SwitchTagSelector(true, combo, false);

                }
            };
        }
    }

    /// <summary>
    /// Binds an int field to a list of labels and values. A value not in values shows the first
    /// label, but the model keeps its value until the user picks. cb runs on every selection, even
    /// one whose name is not found.
    /// </summary>
    void IntDropDown(AutoCompleteComboBox combo, object source, string variable, List<string> options, List<int> values, Callback cb = null)
    {
        var sourceType = source.GetType();
        var fi = sourceType.GetField(variable);
        int val = (int)fi.GetValue(source);
        int id = values.IndexOf(val);
        if (id < 0)
            id = 0;
        combo.AvailableOptions = options;
        combo.Initialize();
        combo.overlayLayer = transform;
        combo.update = options[id];
        combo.OnSelectionChangedByName += (i) =>
        {
            int indx = options.IndexOf(i);
            if (indx >= 0)
            {
                fi.SetValue(source, values[indx]);
            }
            if (cb != null)
                cb(source);
        };
    }

    /// <summary>
    /// Same binding for one element of an int list. cb receives the whole list, which
    /// UpdatePhase(object) relies on to find the phase.
    /// </summary>
    void IntDropDown(AutoCompleteComboBox combo, List<int> source, int variable, List<string> options, List<int> values, Callback cb = null)
    {
        int val = source[variable];
        int id = values.IndexOf(val);
        if (id == -1)
            id = 0;
        combo.AvailableOptions = options;
        combo.Initialize();
        combo.overlayLayer = transform;
        combo.update = options[id];
        combo.OnSelectionChangedByName += (i) =>
        {
            int indx = options.IndexOf(i);
            if (indx >= 0)
            {
                source[variable] = values[indx];
            }
            if (cb != null)
                cb(source);
        };
    }

    /// <summary>
    /// Binds a string field. An empty value is shown as asEmpty, a value not among the options
    /// leaves the combo without a preset, and choosing asEmpty stores an empty string. With
    /// asCustomPlayerTags a shift-held selection opens the custom tag picker.
    /// </summary>
    void StringDropDown(AutoCompleteComboBox combo, object source, string variable, List<string> options, string asEmpty = "---", bool asCustomPlayerTags = false)
    {
        var sourceType = source.GetType();
        var fi = sourceType.GetField(variable);
        string val = (string)fi.GetValue(source);
        combo.AvailableOptions = options;
        combo.Initialize();
        if (string.IsNullOrEmpty(val))
            val = asEmpty;
        if (options.IndexOf(val) < 0)
        {
            val = string.Empty;
        }
        else
        {
            combo.update = val;
        }
        combo.overlayLayer = transform;
        combo.OnSelectionChangedByName += (str) =>
        {
            if (str == asEmpty)
                fi.SetValue(source, string.Empty);
            else
                fi.SetValue(source, str);
        };
        if (asCustomPlayerTags)
        {
            combo.OnSelected += () =>
            {
                if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
                {
                    SwitchTagSelector(true, combo, true);

                }
            };
        }
    }


    /// <summary>
    /// Offers "CURRENT PLAYER GROUP" first and then every list name the phase can see within the
    /// adventure.
    /// </summary>
    List<string> FindAvaliableLists(AdventureObject owner, PhaseObject phase)
    {
        var data = new List<string>();
        data.Add("CURRENT PLAYER GROUP");
        var list = phase.GetAvaliableListNames(owner);
        list.ForEach(o => data.Add(o.name));
        return data;
    }


    /// <summary>
    /// Binds an int field by reflection on the static type T, so T must be the concrete type
    /// declaring the public field. Text is written only when it parses and lies within min..max;
    /// otherwise it is ignored. With 1..99, "0", "150" and "abc" all leave the value unchanged.
    /// </summary>
    void IntField<T>(T source, string variable, InputField field, int min, int max)
    {
        var sourceType = typeof(T);
        var fi = sourceType.GetField(variable);
        field.onEndEdit.RemoveAllListeners();
        field.text = fi.GetValue(source).ToString();
        field.onEndEdit.AddListener((s) =>
        {
            if (s != null)
            {
                try
                {
                    int val = Convert.ToInt32(s);
                    if (val >= min && val <= max)
                        fi.SetValue(source, val);
                }
                catch { }
            }
        });
    }

    /// <summary>
    /// Binds a string field on end of edit and then calls callback. A missing input field only logs
    /// a warning.
    /// </summary>
    void StringField<T>(T source, string variable, InputField field, Callback callback = null)
    {
        if (field == null)
        {
            Debug.LogWarning("Field does not exist!!!");
            return;
        }
        var sourceType = typeof(T);
        var fi = sourceType.GetField(variable);
        field.onEndEdit.RemoveAllListeners();
        field.text = (string)fi.GetValue(source);
        field.onEndEdit.AddListener((s) =>
        {
            if (s != null)
            {
                fi.SetValue(source, s);
                if (callback != null)
                    callback(source);
            }
        });
    }

    /// <summary>
    /// Binds one string element of a list by its captured index; the node is rebuilt whenever the
    /// list changes length.
    /// </summary>
    void StringField(PhaseObject source, List<string> dataList, int index, InputField field)
    {
        field.onEndEdit.RemoveAllListeners();
        field.text = dataList[index];
        field.onEndEdit.AddListener((s) =>
        {
            if (s != null)
            {
                dataList[index] = s;
            }
        });
    }

    /// <summary>
    /// Binds a bool field by reflection on the runtime type. All toggle listeners are removed
    /// first, so any extra listener must be added after this call.
    /// </summary>
    void BoolField(object source, string variable, Toggle toggle, Callback cb = null)
    {
        var sourceType = source.GetType();
        var fi = sourceType.GetField(variable);
        toggle.onValueChanged.RemoveAllListeners();
        toggle.isOn = (bool)fi.GetValue(source);
        toggle.onValueChanged.AddListener(b =>
        {
            fi.SetValue(source, b);

            if (cb != null)
                cb(source);
        });
    }



    public delegate void ToggleAction(bool b);
    /// <summary>
    /// Shape of the callbacks passed to the binding helpers; the argument is the edited object or
    /// list.
    /// </summary>
    public delegate void Callback(object o);
    public delegate void SelectionAction(int b);





    /// <summary>
    /// Hides or shows the right-click menu. When shown, each button is rewired to add its phase
    /// kind at the mouse position in graph space, build its node and close the menu. The click
    /// catcher closes the menu on a left click and is registered once for right clicks. The menu is
    /// placed at the mouse.
    /// </summary>
    void OpenNewNodeMenu(bool visible)
    {
        var menu = GameObjectUtils.FindByName(gameObject, "AdventureEditorRBMenu");
        menu.SetActive(visible);

        if (visible)
        {
            var adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "AddAdventurePhase");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {
                OpenNewNodeMenu(false);
            });

            adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "AddAdventurePhase");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    var po = selectedAdventure.addPhase(DialogueEditorPhaseTypes.EventPhase, GetGraphToMousePosition ());
                    UpdatePhase(selectedAdventure, po);
                    PostUpdatePhase(selectedAdventure, po);
                }
                OpenNewNodeMenu(false);
            });

            adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "AddChallengePhase");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    var po = selectedAdventure.addPhase(DialogueEditorPhaseTypes.ChallengePhase, GetGraphToMousePosition());
                    UpdatePhase(selectedAdventure, po);
                    PostUpdatePhase(selectedAdventure, po);
                }
                OpenNewNodeMenu(false);
            });
            adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "SpawnOnMap");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    var po = selectedAdventure.addPhase(DialogueEditorPhaseTypes.SpawnPhase, GetGraphToMousePosition());
                    UpdatePhase(selectedAdventure, po);
                    PostUpdatePhase(selectedAdventure, po);
                }
                OpenNewNodeMenu(false);
            });

            adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "AdventureEnd");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    var po = selectedAdventure.addPhase(DialogueEditorPhaseTypes.EndPhase, GetGraphToMousePosition());
                    UpdatePhase(selectedAdventure, po);
                    PostUpdatePhase(selectedAdventure, po);
                }
                OpenNewNodeMenu(false);
            });
            adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "ProduceDrop");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    var po = selectedAdventure.addPhase(DialogueEditorPhaseTypes.ProduceDrop, GetGraphToMousePosition());
                    UpdatePhase(selectedAdventure, po);
                    PostUpdatePhase(selectedAdventure, po);
                }
                OpenNewNodeMenu(false);
            });

            adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "DealDamage");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    var po = selectedAdventure.addPhase(DialogueEditorPhaseTypes.DealDamage, GetGraphToMousePosition());
                    UpdatePhase(selectedAdventure, po);
                    PostUpdatePhase(selectedAdventure, po);
                }
                OpenNewNodeMenu(false);
            });

            adv = GameObjectUtils.FindByNameGetComponent<Button>(menu, "ClickCatcher");

            adv.onClick.RemoveAllListeners();
            adv.onClick.AddListener(() =>
            {

                OpenNewNodeMenu(false);
            });
            // The click catcher gets its DynamicListItemActions and right-click mapping only once,
            // on the first opening.
            if (adv.gameObject.GetComponent<DynamicListItemActions>() == null)
            {
                adv.gameObject.AddComponent<DynamicListItemActions>();
                rightMouseButtons[adv.gameObject] = "Node MiniMenu ClickCatcher";
            }

            var menuu = GameObjectUtils.FindByName(menu, "Menu");
            var mousePosition = (Vector2)Input.mousePosition;
            menuu.transform.position = mousePosition;
        }
    }












    /// <summary>
    /// Rebuilds the logic panel for po: it destroys every previously created row and rewires the
    /// add buttons for the entry section (filters, processing, results) and the modifier section
    /// (filters, processing, modifier results). The containers are created when first needed. Every
    /// add, remove or change that alters the layout calls this again to rebuild. activeLogicObject
    /// records po for those nested callbacks.
    /// </summary>
    void OpenLogicEditor(bool visible, PhaseObject po)
    {
        activeLogicObject = po;
        logicObjectPanel.SetActive(visible);
        foreach (var go in logicGliphs)
            Destroy(go);
        logicGliphs.Clear();
        if (visible)
        {
            var addFilterButton = GameObjectUtils.FindByNameGetComponent<Button>(logicObjectPanel, "AddFilter1");

            addFilterButton.onClick.RemoveAllListeners();
            addFilterButton.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    if (po.entryLogic == null)
                    {
                        po.entryLogic = new AdventureLogic();
                    }
                    po.entryLogic.filters.Add(new AdventureFilter());
                    OpenLogicEditor(true, po);
                }
            });

            var addProccesingButton = GameObjectUtils.FindByNameGetComponent<Button>(logicObjectPanel, "AddProcessing1");

            addProccesingButton.onClick.RemoveAllListeners();
            addProccesingButton.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    if (po.entryLogic == null)
                    {
                        po.entryLogic = new AdventureLogic();
                    }
                    po.entryLogic.operations.Add(new AdventureProcessing());
                    OpenLogicEditor(true, po);
                }
            });
            var addResultButton = GameObjectUtils.FindByNameGetComponent<Button>(logicObjectPanel, "AddResults1");

            addResultButton.onClick.RemoveAllListeners();
            addResultButton.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    if (po.entryLogic == null)
                    {
                        po.entryLogic = new AdventureLogic();
                    }
                    po.entryLogic.results.Add(new AdventureLogicResult());
                    OpenLogicEditor(true, po);
                }
            });

            var addFilterButton2 = GameObjectUtils.FindByNameGetComponent<Button>(logicObjectPanel, "AddFilter2");

            addFilterButton2.onClick.RemoveAllListeners();
            addFilterButton2.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    if (po.modifiersLogic == null)
                    {
                        po.modifiersLogic = new AdventureModifier();
                    }
                    po.modifiersLogic.filters.Add(new AdventureFilter());
                    OpenLogicEditor(true, po);
                }
            });

            var addProccesingButton2 = GameObjectUtils.FindByNameGetComponent<Button>(logicObjectPanel, "AddProcessing2");

            addProccesingButton2.onClick.RemoveAllListeners();
            addProccesingButton2.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    if (po.modifiersLogic == null)
                    {
                        po.modifiersLogic = new AdventureModifier();
                    }
                    po.modifiersLogic.operations.Add(new AdventureProcessing());
                    OpenLogicEditor(true, po);
                }
            });
            var addResultButton2 = GameObjectUtils.FindByNameGetComponent<Button>(logicObjectPanel, "AddResults2");

            addResultButton2.onClick.RemoveAllListeners();
            addResultButton2.onClick.AddListener(() =>
            {
                if (selectedAdventure != null)
                {
                    if (po.modifiersLogic == null)
                    {
                        po.modifiersLogic = new AdventureModifier();
                    }
                    po.modifiersLogic.results.Add(new AdventureModifierResult());
                    OpenLogicEditor(true, po);
                }
            });


            // Each list name the phase can see appears once, even when several lists share a name.
            var modHolders = new List<string>();

            var boo = po.GetAvaliableListNames(selectedAdventure);
            foreach (var o in boo)
            {
                if (!modHolders.Contains(o.name))
                    modHolders.Add(o.name);
            }

            // Rows go into the parent of each add button, so each section's items appear beside
            // the button that adds them.
            LogicUpdateFilters(addFilterButton.transform.parent, po.entryLogic.filters);
            LogicUpdateProcessingList(addProccesingButton.transform.parent, po.entryLogic.operations, modHolders);
            LogicFilteringResult(addResultButton.transform.parent, po.entryLogic.results, modHolders);

            LogicUpdateFilters(addFilterButton2.transform.parent, po.modifiersLogic.filters);
            LogicUpdateProcessingList(addProccesingButton2.transform.parent, po.modifiersLogic.operations, modHolders);
            LogicModifierResult(addResultButton2.transform.parent, po.modifiersLogic.results, modHolders);

            var exitButton = GameObjectUtils.FindByNameGetComponentInChildren<Button>(logicObjectPanel, "ExitLogicEditor");

            exitButton.onClick.RemoveAllListeners();
            // Closing redraws the graph so node tints reflect the edited logic.
            exitButton.onClick.AddListener(() =>
            {
                OpenLogicEditor(false, po);
                UpdateEventGraph();
            });
        }
    }

    /// <summary>
    /// Callback-shaped adapter that rebuilds the logic panel for the phase being edited, used when
    /// a choice changes which controls are shown.
    /// </summary>
    void UpdateCurentlyOpenPhaseLogic(object obj)
    {
        OpenLogicEditor(true, activeLogicObject);
    }

    /// <summary>
    /// One block per filter. Group, Village and Anywhere get a name in the heading;
    /// TerrainLocation, Chance and Player do not. Every filter has a source dropdown. All but
    /// Chance get a button for tag cases, and Player gets a second "+*+" button for custom tag
    /// cases. Chance gets a percentage from 1 to 99; the others list their cases.
    /// </summary>
    void LogicUpdateFilters(Transform root, List<AdventureFilter> filters)
    {
        for (int i = 0; i < filters.Count; i++)
        {
            GameObject go = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.EventLogicListItem]);
            go.transform.SetParent(root, false);
            logicGliphs.Add(go);
            var goT = go.transform;
            var filter = filters[i];
            switch (filter.what)
            {
                case AdventureFilter.What.Group:
                case AdventureFilter.What.Village:
                case AdventureFilter.What.Anywhere:
                    var go2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEHeadingInput]);
                    go2.transform.SetParent(goT, false);
                    var removeBtn2 = GameObjectUtils.FindByNameGetComponentInChildren<Button>(go2, "Remove");
                    removeBtn2.onClick.RemoveAllListeners();
                    removeBtn2.onClick.AddListener(() =>
                    {
                        if (filters.Contains(filter))
                        {
                            filters.Remove(filter);
                            OpenLogicEditor(true, activeLogicObject);
                        }
                    });
                    var input2 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go2, "Name");
                    StringField(filter, "name", input2, UpdateCurentlyOpenPhaseLogic);
                    break;
                case AdventureFilter.What.TerrainLocation:
                case AdventureFilter.What.Chance:
                case AdventureFilter.What.Player:
                    var go3 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEHeadingNoInput]);
                    go3.transform.SetParent(goT, false);
                    var removeBtn3 = GameObjectUtils.FindByNameGetComponentInChildren<Button>(go3, "Remove");
                    removeBtn3.onClick.RemoveAllListeners();
                    removeBtn3.onClick.AddListener(() =>
                    {

                        if (filters.Contains(filter))
                        {
                            filters.Remove(filter);
                            OpenLogicEditor(true, activeLogicObject);
                        }
                    });
                    break;
            }
            GameObject goFilter = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
            goFilter.transform.SetParent(goT, false);
            var dropdown = goFilter.GetComponentInChildren<AutoCompleteComboBox>();
            EnumDropDown(dropdown, filter, "what", filter.what, UpdateCurentlyOpenPhaseLogic);
            var name = goFilter.GetComponentInChildren<TextMeshProUGUI>();
            name.text = Localization.Translate("UI_FILTER_SOURCE");
            switch (filter.what)
            {
                case AdventureFilter.What.Group:
                case AdventureFilter.What.Village:
                case AdventureFilter.What.Anywhere:
                case AdventureFilter.What.TerrainLocation:
                case AdventureFilter.What.Player:
                    var certainAddButton = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEAddButton]);
                    certainAddButton.transform.SetParent(goT, false);
                    var certAddBtn3 = certainAddButton.GetComponent<Button>();
                    certAddBtn3.onClick.RemoveAllListeners();
                    certAddBtn3.onClick.AddListener(() =>
                    {
                        filter.cases.Add(new AdventureFilterCase());
                        OpenLogicEditor(true, activeLogicObject);
                    });
                    if (filter.what == AdventureFilter.What.Player)
                    {
                        certainAddButton = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEAddButton]);
                        certainAddButton.transform.SetParent(goT, false);
                        certAddBtn3 = certainAddButton.GetComponent<Button>();
                        var addText = certAddBtn3.GetComponentInChildren<Text>();
                        addText.text = "+*+";
                        certAddBtn3.onClick.RemoveAllListeners();
                        certAddBtn3.onClick.AddListener(() =>
                        {
                            filter.customPlayerTags.Add(new AdventureFilterCase());
                            OpenLogicEditor(true, activeLogicObject);
                        });
                    }
                    break;
            }
            switch (filter.what)
            {
                case AdventureFilter.What.Chance:
                    GameObject go5f = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEInputField]);
                    go5f.transform.SetParent(goT, false);
                    var inp5f = go5f.GetComponentInChildren<InputField>();
                    IntField(filter, "chances", inp5f, 1, 99);
                    break;
                case AdventureFilter.What.Group:
                case AdventureFilter.What.Village:
                case AdventureFilter.What.Anywhere:
                case AdventureFilter.What.TerrainLocation:
                case AdventureFilter.What.Player:

                    for (int j = 0; j < filter.cases.Count; j++)
                    {
                        var pafcLambda = filter.cases[j];
                        GameObject go5 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEFilter]);
                        go5.transform.SetParent(goT, false);
                        var removeBtn5 = GameObjectUtils.FindByNameGetComponent<Button>(go5, "Remove");
                        removeBtn5.onClick.RemoveAllListeners();
                        removeBtn5.onClick.AddListener(() =>
                        {

                            if (filter.cases.Contains(pafcLambda))
                            {
                                filter.cases.Remove(pafcLambda);
                                OpenLogicEditor(true, activeLogicObject);
                            }
                        });

                        var dropdown5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagCondition");
                        EnumDropDown(dropdown5, pafcLambda, "logic", pafcLambda.logic, UpdateCurentlyOpenPhaseLogic);
                        // The old value is converted after the dropdown is bound, so the dropdown
                        // shows it until the next rebuild while the model already holds Have.
                        if (pafcLambda.logic == AdventureFilterCase.Logic.Obsolete_Chance)
                        {
                            pafcLambda.logic = AdventureFilterCase.Logic.Have;
                        }

                        var rc5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagSelection");
                        rc5.gameObject.SetActive(true);
                        EnumDropDown(rc5, pafcLambda, "tagID", pafcLambda.tagID);

                        var inp5 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go5, "Input");
                        IntField(pafcLambda, "value", inp5, int.MinValue, int.MaxValue);
                    }
                    if (filter.what == AdventureFilter.What.Player)
                        for (int j = 0; j < filter.customPlayerTags.Count; j++)
                        {
                            var pafcLambda = filter.customPlayerTags[j];
                            GameObject go5 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEFilter]);
                            go5.transform.SetParent(goT, false);
                            var removeBtn5 = GameObjectUtils.FindByNameGetComponent<Button>(go5, "Remove");
                            removeBtn5.onClick.RemoveAllListeners();
                            removeBtn5.onClick.AddListener(() =>
                            {

                                if (filter.customPlayerTags.Contains(pafcLambda))
                                {
                                    filter.customPlayerTags.Remove(pafcLambda);
                                    OpenLogicEditor(true, activeLogicObject);
                                }
                            });

                            var dropdown5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagCondition");
                            EnumDropDown(dropdown5, pafcLambda, "logic", pafcLambda.logic, UpdateCurentlyOpenPhaseLogic);
                            if (pafcLambda.logic == AdventureFilterCase.Logic.Obsolete_Chance)
                            {
                                pafcLambda.logic = AdventureFilterCase.Logic.Have;
                            }

                            var rc5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagSelection");
                            rc5.gameObject.SetActive(true);
                            // Custom tag cases choose from the module's own custom tag list, with
                            // shift-click opening the custom tag picker.
                            StringDropDown(rc5, pafcLambda, "customPlayerTag", selectedMasterObject.GetCustomPlayerTags(), "---", true);

                            var inp5 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go5, "Input");
                            IntField(pafcLambda, "value", inp5, int.MinValue, int.MaxValue);
                        }
                    break;
            }
        }
    }

    /// <summary>
    /// One block per processing step: a name, an operation dropdown and, when any lists exist, the
    /// first list. The operation decides the rest: two-list operations add a second list, and
    /// keep-X operations add a count of at least 1. Without lists only the name and operation are
    /// shown.
    /// </summary>
    void LogicUpdateProcessingList(Transform root, List<AdventureProcessing> processes, List<string> avaliableLists)
    {
        for (int i = 0; i < processes.Count; i++)
        {
            GameObject go = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.EventLogicListItem]);
            go.transform.SetParent(root, false);
            logicGliphs.Add(go);
            var goT = go.transform;
            var process = processes[i];

            var go2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEHeadingInput]);
            go2.transform.SetParent(goT, false);
            var removeBtn2 = GameObjectUtils.FindByNameGetComponentInChildren<Button>(go2, "Remove");
            removeBtn2.onClick.RemoveAllListeners();
            removeBtn2.onClick.AddListener(() =>
            {
                if (processes.Contains(process))
                {
                    processes.Remove(process);
                    OpenLogicEditor(true, activeLogicObject);
                }
            });

            var input2 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go2, "Name");
            StringField(process, "name", input2);





            GameObject goFilter = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
            goFilter.transform.SetParent(goT, false);
            var dropdown = goFilter.GetComponentInChildren<AutoCompleteComboBox>();
            EnumDropDown(dropdown, process, "operation", process.operation, UpdateCurentlyOpenPhaseLogic);
            var name = goFilter.GetComponentInChildren<TextMeshProUGUI>();
            name.text = Localization.Translate("UI_PROCESS");


            if (avaliableLists.Count < 1)
                continue;


            GameObject goFilter2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
            goFilter2.transform.SetParent(goT, false);
            var dropdown2 = goFilter2.GetComponentInChildren<AutoCompleteComboBox>();
            StringDropDown(dropdown2, process, "listName1", avaliableLists, "---", false);
            var name2 = goFilter2.GetComponentInChildren<TextMeshProUGUI>();
            name2.text = Localization.Translate("UI_LIST") + " 1";

            switch (process.operation)
            {
                case AdventureProcessing.Operation.AddLists:
                case AdventureProcessing.Operation.InFirstButNotInSecond:
                    GameObject go3 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                    go3.transform.SetParent(goT, false);
                    var dropdown3 = go3.GetComponentInChildren<AutoCompleteComboBox>();
                    StringDropDown(dropdown3, process, "listName2", avaliableLists, "---", false);
                    var name3 = go3.GetComponentInChildren<TextMeshProUGUI>();
                    name3.text = Localization.Translate("UI_LIST") + " 2";
                    break;
                case AdventureProcessing.Operation.LeaveTopXElements:
                case AdventureProcessing.Operation.LeaveBottomXElements:
                case AdventureProcessing.Operation.LeaveRandomXElements:
                    GameObject goFilter3 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEInputField]);
                    goFilter3.transform.SetParent(goT, false);
                    var textInput3 = GameObjectUtils.FindByNameGetComponent<InputField>(goFilter3, "Text");

                    IntField(process, "count", textInput3, 1, int.MaxValue);
                    break;
            }





        }
    }

    /// <summary>
    /// One block per result: a requirement dropdown and, when any lists exist, the list it checks
    /// and a minimum size of at least 1.
    /// </summary>
    void LogicFilteringResult(Transform root, List<AdventureLogicResult> results, List<string> avaliableLists)
    {
        for (int i = 0; i < results.Count; i++)
        {
            GameObject go = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.EventLogicListItem]);
            go.transform.SetParent(root, false);
            logicGliphs.Add(go);
            var goT = go.transform;
            var result = results[i];
            var go2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEHeadingNoInput]);
            go2.transform.SetParent(goT, false);
            var removeBtn2 = GameObjectUtils.FindByNameGetComponentInChildren<Button>(go2, "Remove");
            removeBtn2.onClick.RemoveAllListeners();
            removeBtn2.onClick.AddListener(() =>
            {

                if (results.Contains(result))
                {
                    results.Remove(result);
                    OpenLogicEditor(true, activeLogicObject);
                }
            });

            GameObject go3 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
            go3.transform.SetParent(goT, false);
            var dropdown3 = go3.GetComponentInChildren<AutoCompleteComboBox>();
            EnumDropDown(dropdown3, result, "condition", result.condition, UpdateCurentlyOpenPhaseLogic);
            var name3 = go3.GetComponentInChildren<TextMeshProUGUI>();
            name3.text = Localization.Translate("UI_REQUIREMENT");

            if (avaliableLists.Count < 1)
                continue;

            GameObject goFilter = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
            goFilter.transform.SetParent(goT, false);
            var dropdown = goFilter.GetComponentInChildren<AutoCompleteComboBox>();
            StringDropDown(dropdown, result, "listName", avaliableLists, "---", false);
            var name = goFilter.GetComponentInChildren<TextMeshProUGUI>();
            name.text = Localization.Translate("UI_LIST") + " 1";


            GameObject goFilter2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEInputField]);
            goFilter2.transform.SetParent(goT, false);
            var textInput = GameObjectUtils.FindByNameGetComponent<InputField>(goFilter2, "Text");
            IntField(result, "listSize", textInput, 1, int.MaxValue);
        }
    }

    /// <summary>
    /// Creates one block per modifier result. The controls depend on the chosen modification.
    /// Add picks a target and a type, Modify and ModifyPlayer edit tag changes, and
    /// ModifyPlayer also edits custom tag changes.
    /// </summary>
    void LogicModifierResult(Transform root, List<AdventureModifierResult> results, List<string> avaliableLists)
    {
        for (int i = 0; i < results.Count; i++)
        {
            GameObject go = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.EventLogicListItem]);
            go.transform.SetParent(root, false);
            logicGliphs.Add(go);
            var goT = go.transform;
            var result = results[i];
            var go2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEHeadingNoInput]);
            go2.transform.SetParent(goT, false);
            var removeBtn2 = GameObjectUtils.FindByNameGetComponentInChildren<Button>(go2, "Remove");
            removeBtn2.onClick.RemoveAllListeners();
            removeBtn2.onClick.AddListener(() =>
            {
                if (results.Contains(result))
                {
                    results.Remove(result);
                    OpenLogicEditor(true, activeLogicObject);
                }
            });

            GameObject goAction = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
            goAction.transform.SetParent(goT, false);
            var dropdownAction = goAction.GetComponentInChildren<AutoCompleteComboBox>();
            EnumDropDown(dropdownAction, result, "modification", result.modification, UpdateCurentlyOpenPhaseLogic);
            var nameAction = goAction.GetComponentInChildren<TextMeshProUGUI>();
            nameAction.text = Localization.Translate("UI_ACTION");


            switch (result.modification)
            {
                case AdventureModifierResult.Modification.ForwardListToNextEvent:
                    if (avaliableLists.Count > 0)
                    {
                        if ((result.modification == AdventureModifierResult.Modification.Add && result.target == AdventureModifierResult.Target.List) ||
                            result.modification != AdventureModifierResult.Modification.Add)
                        {
                            GameObject goFilter = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                            goFilter.transform.SetParent(goT, false);
                            var dropdown = goFilter.GetComponentInChildren<AutoCompleteComboBox>();

                            // Unlike the other cases, the names come from the selected node's
                            // phase, which the node's logic button selects before opening the
                            // editor.
                            StringDropDown(dropdown, result, "listName", selectedNodePhase.GetAvaliableListStringNames(), "---", false);
                            var name = goFilter.GetComponentInChildren<TextMeshProUGUI>();
                            name.text = Localization.Translate("UI_LIST");
                        }
                    }

                    break;
                case AdventureModifierResult.Modification.Add:
                case AdventureModifierResult.Modification.Remove:
                case AdventureModifierResult.Modification.Modify:
                    if (avaliableLists.Count > 0)
                    {
                        // Add shows a list only when its target is List; Remove and Modify always
                        // show one when any list exists.
                        if ((result.modification == AdventureModifierResult.Modification.Add && result.target == AdventureModifierResult.Target.List) ||
                            result.modification != AdventureModifierResult.Modification.Add)
                        {
                            GameObject goFilter = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                            goFilter.transform.SetParent(goT, false);
                            var dropdown = goFilter.GetComponentInChildren<AutoCompleteComboBox>();
                            StringDropDown(dropdown, result, "listName", avaliableLists, "---", false);
                            var name = goFilter.GetComponentInChildren<TextMeshProUGUI>();
                            name.text = Localization.Translate("UI_LIST");
                        }
                    }
                    break;
            }

            switch (result.modification)
            {
                case AdventureModifierResult.Modification.Add:
                    GameObject goFilter3 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                    goFilter3.transform.SetParent(goT, false);
                    var dropdown3 = goFilter3.GetComponentInChildren<AutoCompleteComboBox>();
                    EnumDropDown(dropdown3, result, "target", result.target, UpdateCurentlyOpenPhaseLogic);
                    var name3 = goFilter3.GetComponentInChildren<TextMeshProUGUI>();
                    name3.text = Localization.Translate("UI_WHERE");
                    break;
            }

            switch (result.modification)
            {
                case AdventureModifierResult.Modification.Add:
                    GameObject goFilter = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                    goFilter.transform.SetParent(goT, false);
                    var dropdown = goFilter.GetComponentInChildren<AutoCompleteComboBox>();
                    EnumDropDown(dropdown, result, "type", result.type, UpdateCurentlyOpenPhaseLogic);
                    var name = goFilter.GetComponentInChildren<TextMeshProUGUI>();
                    name.text = Localization.Translate("UI_WHAT");
                    // The created object is made when first needed and then edited in place: a
                    // character has race, extra points, a count range and default equipment; an
                    // item has a collection and a count range; a list is copied from another list.
                    switch (result.type)
                    {
                        case AdventureModifierResult.Type.Character:
                            if (result.characterCreation == null)
                                result.characterCreation = new AdventureCharacterCreation();

                            GameObject goFilter2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                            goFilter2.transform.SetParent(goT, false);
                            var dropdown2 = goFilter2.GetComponentInChildren<AutoCompleteComboBox>();
                            EnumDropDown(dropdown2, result.characterCreation, "subrace", result.characterCreation.subrace, UpdateCurentlyOpenPhaseLogic);
                            var name2 = goFilter2.GetComponentInChildren<TextMeshProUGUI>();
                            name2.text = Localization.Translate("UI_RACE");

                            GameObject goFilter3 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndInput]);
                            goFilter3.transform.SetParent(goT, false);
                            var input3 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(goFilter3, "InputField");
                            IntField(result.characterCreation, "extraPointsValue", input3, 0, int.MaxValue);
                            var name3 = goFilter3.GetComponentInChildren<TextMeshProUGUI>();
                            name3.text = Localization.Translate("UI_EXTRA_ADVANCEMENT_POINTS");

                            GameObject goFilter4 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndInput]);
                            goFilter4.transform.SetParent(goT, false);
                            var input4 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(goFilter4, "InputField");
                            IntField(result.characterCreation, "minCount", input4, 0, int.MaxValue);
                            var name4 = goFilter4.GetComponentInChildren<TextMeshProUGUI>();
                            name4.text = Localization.Translate("UI_MIN_COUNT");

                            GameObject goFilter5 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndInput]);
                            goFilter5.transform.SetParent(goT, false);
                            var input5 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(goFilter5, "InputField");
                            IntField(result.characterCreation, "maxCount", input5, 0, int.MaxValue);
                            var name5 = goFilter5.GetComponentInChildren<TextMeshProUGUI>();
                            name5.text = Localization.Translate("UI_MAX_COUNT");

                            GameObject goFilter6 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEToggle]);
                            goFilter6.transform.SetParent(goT, false);
                            var name6 = goFilter6.GetComponentInChildren<TextMeshProUGUI>();
                            name6.text = Localization.Translate("UI_USE_DEFAULT_EQUIPMENT");
                            var toggle6 = GameObjectUtils.FindByNameGetComponent<Toggle>(goFilter6, "Toggle");
                            BoolField(result.characterCreation, "addDefaultEquipment", toggle6);
                            break;
                        case AdventureModifierResult.Type.Item:
                            if (result.itemCreation == null)
                                result.itemCreation = new AdventureInstanceCreation();
                            goFilter2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                            goFilter2.transform.SetParent(goT, false);
                            dropdown2 = goFilter2.GetComponentInChildren<AutoCompleteComboBox>();
                            EnumDropDown(dropdown2, result.itemCreation, "item", result.itemCreation.item, UpdateCurentlyOpenPhaseLogic);
                            name2 = goFilter2.GetComponentInChildren<TextMeshProUGUI>();
                            name2.text = Localization.Translate("UI_COLLECTION");

                            goFilter3 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndInput]);
                            goFilter3.transform.SetParent(goT, false);
                            input3 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(goFilter3, "InputField");
                            IntField(result.itemCreation, "minCount", input3, 0, int.MaxValue);
                            name3 = goFilter3.GetComponentInChildren<TextMeshProUGUI>();
                            name3.text = Localization.Translate("UI_MIN_COUNT");

                            goFilter4 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndInput]);
                            goFilter4.transform.SetParent(goT, false);
                            input4 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(goFilter4, "InputField");
                            IntField(result.itemCreation, "maxCount", input4, 0, int.MaxValue);
                            name4 = goFilter4.GetComponentInChildren<TextMeshProUGUI>();
                            name4.text = Localization.Translate("UI_MAX_COUNT");
                            break;
                        case AdventureModifierResult.Type.List:
                            if (avaliableLists.Count > 0)
                            {
                                goFilter2 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LELabelAndDropdown]);
                                goFilter2.transform.SetParent(goT, false);
                                dropdown2 = goFilter2.GetComponentInChildren<AutoCompleteComboBox>();
                                StringDropDown(dropdown2, result, "listName2", avaliableLists, "---", false);
                                name2 = goFilter2.GetComponentInChildren<TextMeshProUGUI>();
                                name2.text = Localization.Translate("UI_FROM_LIST");
                            }
                            break;
                    }
                    break;
            }

            switch (result.modification)
            {
                case AdventureModifierResult.Modification.Modify:
                case AdventureModifierResult.Modification.ModifyPlayer:
                    // Tag changes live in listInstanceModifier, created when first needed. Each
                    // row has a remove button, a condition, a tag and a value.
                    if (result.listInstanceModifier == null)
                        result.listInstanceModifier = new AdventureListInstanceModifier();

                    var certainAddButton = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEAddButton]);
                    certainAddButton.transform.SetParent(goT, false);
                    var certAddBtn3 = certainAddButton.GetComponent<Button>();
                    certAddBtn3.onClick.RemoveAllListeners();
                    certAddBtn3.onClick.AddListener(() =>
                    {
                        result.listInstanceModifier.modifications.Add(new AdventureListInstanceModificationDetail());
                        OpenLogicEditor(true, activeLogicObject);
                    });


                    var modifiers = result.listInstanceModifier.modifications;
                    for (int j = 0; j < modifiers.Count; j++)
                    {
                        var modifierDetail = modifiers[j];
                        GameObject go5 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEFilter]);
                        go5.transform.SetParent(goT, false);
                        var removeBtn5 = GameObjectUtils.FindByNameGetComponent<Button>(go5, "Remove");
                        removeBtn5.onClick.RemoveAllListeners();
                        removeBtn5.onClick.AddListener(() =>
                        {

                            if (modifiers.Contains(modifierDetail))
                            {
                                modifiers.Remove(modifierDetail);
                                OpenLogicEditor(true, activeLogicObject);
                            }
                        });

                        var dropdown5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagCondition");
                        EnumDropDown(dropdown5, modifierDetail, "logic", modifierDetail.logic, UpdateCurentlyOpenPhaseLogic);

                        var rc5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagSelection");
                        EnumDropDown(rc5, modifierDetail, "tagID", modifierDetail.tagID);

                        var inp5 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go5, "Input");
                        IntField(modifierDetail, "value", inp5, int.MinValue, int.MaxValue);
                    }
                    if (result.modification == AdventureModifierResult.Modification.ModifyPlayer)
                    {
                        certainAddButton = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEAddButton]);
                        certainAddButton.transform.SetParent(goT, false);
                        certAddBtn3 = certainAddButton.GetComponent<Button>();
                        var addText = certAddBtn3.GetComponentInChildren<Text>();
                        addText.text = "+*+";
                        certAddBtn3.onClick.RemoveAllListeners();
                        certAddBtn3.onClick.AddListener(() =>
                        {
                            result.listInstanceModifier.cusomTagModifiers.Add(new AdventurePlayerCustomTagModification());
                            OpenLogicEditor(true, activeLogicObject);
                        });
                        var customTags = result.listInstanceModifier.cusomTagModifiers;
                        // Rows read the module's customPlayerTags field directly, while the tag
                        // picker uses GetCustomPlayerTags.
                        var owlist = selectedMasterObject.customPlayerTags;
                        for (int j = 0; j < customTags.Count; j++)
                        {
                            var modifierDetail = customTags[j];
                            GameObject go5 = GameObject.Instantiate(logicListItemBases[LogicItemsEnum.LEFilter]);
                            go5.transform.SetParent(goT, false);
                            var removeBtn5 = GameObjectUtils.FindByNameGetComponent<Button>(go5, "Remove");
                            removeBtn5.onClick.RemoveAllListeners();
                            removeBtn5.onClick.AddListener(() =>
                            {

                                if (customTags.Contains(modifierDetail))
                                {
                                    customTags.Remove(modifierDetail);
                                    OpenLogicEditor(true, activeLogicObject);
                                }
                            });

                            var dropdown5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagCondition");
                            EnumDropDown(dropdown5, modifierDetail, "logic", modifierDetail.logic, UpdateCurentlyOpenPhaseLogic);

                            var rc5 = GameObjectUtils.FindByNameGetComponent<AutoCompleteComboBox>(go5, "TagSelection");
                            StringDropDown(rc5, modifierDetail, "customTag", owlist, "---", true);
                            
                            var inp5 = GameObjectUtils.FindByNameGetComponentInChildren<InputField>(go5, "Input");
                            IntField(modifierDetail, "value", inp5, int.MinValue, int.MaxValue);
                        }
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Opens the image picker for a phase, or for the adventure when po is null. The current image
    /// is preselected and thumbnails are refreshed on each opening, since the image names were
    /// fixed in Start.
    /// </summary>
    void SwitchImageSelector(bool visible, PhaseObject po = null)
    {
        phaseObjecttargettedForImage = po;
        imageSelectorObject.SetActive(visible);
        if (visible)
        {

            imageSelectorObject.transform.SetAsLastSibling();

            if (phaseObjecttargettedForImage == null && selectedAdventure != null)
                selectedImage = selectedAdventure.image;
            else if (phaseObjecttargettedForImage != null && selectedAdventure != null)
                selectedImage = phaseObjecttargettedForImage.image;

            foreach (var imageN in imageNames)
            {
                var obb = imageDynamicList.GetObjectFor(imageN);
                var ri = GameObjectUtils.FindByNameGetComponent<RawImage>(obb, "Image");
                if (ri != null)
                {
                    ri.texture = GUIManager.GetInstance().GetEventSprite(imageN);
                }
            }
            UpdateImegeInImageSelector();
        }
    }
    /// <summary>
    /// Shows the chosen image with its size and name. The size line is updated only when a texture
    /// is found, so a missing image keeps the previous size text.
    /// </summary>
    void UpdateImegeInImageSelector()
    {
        var imgPath = selectedImage;
        var imageRoot = GameObjectUtils.FindByName(imageSelectorObject, "SelectedImage");
        var ri = GameObjectUtils.FindByNameGetComponent<RawImage>(imageRoot, "Image");
        var tex = GUIManager.GetInstance().GetEventSprite(imgPath);
        ri.texture = tex;

        imageRoot = GameObjectUtils.FindByName(imageSelectorObject, "ImageInfo");
        var text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(imageRoot, "ImageSize");
        if (tex != null)
            text.text = tex.width + "x" + tex.height;
        var text2 = GameObjectUtils.FindByNameGetComponent<Text>(imageRoot, "ImageName");
        if (text2 != null)
            text2.text = imgPath;
    }
    /// <summary>
    /// Collects the names of all images GUIManager has loaded and fills the picker; it is active
    /// only while the list is built and hidden again afterwards.
    /// </summary>
    void PopulateImageSelectorScreen()
    {
        imageSelectorObject.SetActive(true);
        imageNames = new List<string>();
        foreach (var img in GUIManager.GetInstance().loadedImages)
        {
            imageNames.Add(img.Key);
        }
        imageDynamicList.Update(imageNames, DynamicUIItem.Mode.StringToggleItemTMPro, false);
        imageSelectorObject.SetActive(false);
    }

    /// <summary>
    /// Appends a line to the report when a report string is given, otherwise writes to the Unity
    /// console.
    /// </summary>
    public static void Log(ref string displayTarget, string info)
    {
        if (displayTarget != null)
            displayTarget = displayTarget + info + "\n";
        else
            Debug.Log(info);
    }

    private GameObject moduleManager;
    private DynamicUIList<string> moduleList;
    /// <summary>
    /// Module being edited. Most actions check it for null, and UpdateSelectedModule changes it
    /// from the module list toggles.
    /// </summary>
    private MasterObject selectedMasterObject;
    private GameObject tagSelectorObject;
    private DynamicUIList<string> tagDynamicList;
    private List<Tag> tagList;
    private InputField searchName;
    /// <summary>
    /// Text of the clicked tag entry as displayed, including any '*' prefixes, so custom tags carry
    /// one extra '*' in filter mode.
    /// </summary>
    private string selectedTag;
    private DynamicUIList<AdventureObject> adventureList;
    private InputField advDiffName;
    private InputField advSearchName;
    private Animator listAnimation;
    private GameObject renamePopup;
    private GameObject phasesRoot;
    private GameObject arrowRoot;
    private Coroutine linkingNodesUpdate;
    private Coroutine connectonsForNodeListUpdate;
    private List<string> avaliablePlayerTags;
    private VectorLine connectingLine;
    /// <summary>
    /// Link state read by StartConnector: -1 waiting or idle, -2 cancel, and any other value is the
    /// id of the target phase.
    /// </summary>
    private int linkingTarget;
    /// <summary>
    /// Copy buffers for the function keys: copyingCollection holds serialized phases and
    /// copyingAdventure a serialized adventure.
    /// </summary>
    private List<MemoryStream> copyingCollection;
    private MemoryStream copyingAdventure;
    private GameObject selectionListDisplayObject;
    private DynamicUIList<string> selectionList;
    private PhaseObject activeLogicObject;
    private GameObject logicObjectPanel;
    /// <summary>
    /// Light green tint for nodes and output rows whose phase has modifiers.
    /// </summary>
    private Color haveNodeModifiers = new Color(0.8f, 1f, 0.8f);

    private GameObject imageSelectorObject;
    private DynamicUIList<string> imageDynamicList;
    private string selectedImage;
    private PhaseObject phaseObjecttargettedForImage;
    /// <summary>
    /// Top-level rows created in the logic panel, destroyed and cleared on every rebuild.
    /// </summary>
    private List<GameObject> logicGliphs = new List<GameObject>();
    private Dictionary<LogicItemsEnum, GameObject> logicListItemBases = new Dictionary<LogicItemsEnum, GameObject>();

    /// <summary>
    /// Prefab names for logic panel rows; the member names must equal the resource names, and MAX
    /// is only the count used by the loading loop in Start.
    /// </summary>
    enum LogicItemsEnum
    {
        EventLogicListItem,
        LEHeadingInput,
        LEInputField,
        LEHeadingNoInput,
        LELabelAndDropdown,
        LEFilter,
        LEDropdownBox,
        LEDropdownAndInput,
        LEAddButton,
        LELabelAndInput,
        LEToggle,
        MAX,
    }
    private List<string> imageNames = new List<string>();
    /// <summary>
    /// Maps an object that can be right-clicked to a role string that RightMouseButton switches on.
    /// </summary>
    private Dictionary<GameObject, string> rightMouseButtons = new Dictionary<GameObject, string>();

    private enum ListItemEnums
    {
        AdventureOutputListItem,
        MAX,
    }

    /// <summary>
    /// Node kinds whose member names are also prefab names. StartAdventure's instance is looked up
    /// by the name "StartAdventure(Clone)", so renaming the member or prefab breaks that lookup.
    /// </summary>
    private enum PhaseObjectEnum
    {
        StartAdventure,
        AdventurePhase,
        AdventureEndPhase,
        ChallengePhase,
        DealDamage,
        ProduceDrop,
        SpawnOnMap,
        MAX,
    }
}
