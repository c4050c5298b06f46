/*
 * Collects notable game events into a per-turn summary and shows each one as a clickable button in
 * a panel. During a turn, AddEvent queues events in newCollectionTurnEvents and merges resource
 * changes per group. SwitchToNewTurn adds checks on villagers, enemies, research points and tasks,
 * stacks repeated enemy and crafting events, and publishes the result as pastTurnEvents. The panel
 * builds one button per published event, pairs each button with its event in eventButtons, and
 * prunes stale entries in SanitizeInfo when shown. Clicks move the camera or open another screen,
 * right-clicks dismiss one entry, and the panel hides once no buttons remain.
 */
using System.Collections.Generic;
using System;
using HoneyFramework;
using UnityEngine;
using TheAwakening;
using System.Collections;
using UnityEngine.UI;

public class TurnSummary : Panel
{
    /// <summary>
    /// Kinds of summary entry; SpawnEventButton picks the prefab and click action from this value,
    /// and NoFuel has no case there, so such events get no button.
    /// </summary>
    public enum Type
    {
        NotWorkingVillagers,
        EnemySpotted,
        ResourceSpotted,
        NoFoodOrNoFuel,
        NoFuel,
        UnspendResearchPints,
        CraftingFinished,
        NewVillager,
        LevelUp,
        UnassignedTask,
        EventLocation,
        ResourceChange
    }

    /// <summary>
    /// The "Grid" child found in Start; every spawned button is parented under it.
    /// </summary>
    private GameObject root;

    /// <summary>
    /// Events published for the current turn; Show, ShouldOpen and BuildEventList treat a null list
    /// and an empty one alike as nothing to show.
    /// </summary>
    public static List<TurnSummaryEvent> pastTurnEvents = null;
    /// <summary>
    /// Events gathered while a turn runs; SwitchToNewTurn folds them into pastTurnEvents and then
    /// resets this to null, so AddEvent recreates it on demand.
    /// </summary>
    public static List<TurnSummaryEvent> newCollectionTurnEvents = null;

    /// <summary>
    /// Pairs each spawned button object (t0) with the event it shows (t1); removal and sanitizing
    /// look entries up here, and an empty list makes the panel hide.
    /// </summary>
    private List<Multitype<GameObject, TurnSummaryEvent>> eventButtons = new List<Multitype<GameObject, TurnSummaryEvent>>();

    /// <summary>
    /// Returns the live list, not a copy, so callers see later removals; it is null until the first
    /// turn switch or immediate event.
    /// </summary>
    public static List<TurnSummaryEvent> GetPastEvents()
    {
        return pastTurnEvents;
    }

    /// <summary>
    /// With immediate set, the event goes straight into pastTurnEvents and onto the panel;
    /// otherwise it waits in newCollectionTurnEvents until SwitchToNewTurn.
    /// </summary>
    public static void AddEvent(TurnSummaryEvent ev, bool immediate = false)
    {
        if (immediate)
        {
            if (pastTurnEvents == null)
                pastTurnEvents = new List<TurnSummaryEvent>();

            pastTurnEvents.Add(ev);

            // GetIfOpen gives null when no summary panel is open, and the cast also yields null
            // for any other panel type.
            TurnSummary turnSummaryPanel = GUIManager.GetIfOpen(GUIManager.Panels.TurnSummary) as TurnSummary;
            if (turnSummaryPanel == null)
            {   // First time spawning the panel in this turn.
                // A new panel builds its whole list from pastTurnEvents after Start, which already
                // holds ev, so no separate spawn is needed; Hide then keeps it out of sight until
                // Show.
                turnSummaryPanel = GUIManager.GetPanelThenClass<TurnSummary>(GUIManager.Panels.TurnSummary, GUIManager.UILayer.LayerTurnSummary);
                turnSummaryPanel.AfterStart(turnSummaryPanel.BuildEventList, false, null);
                Hide();
            }
            else if (turnSummaryPanel.Status == Panel.PanelStatus.Open)
            {
                // An open panel gets just the new button; in any other status the event is only
                // stored and will appear on the next build.
                turnSummaryPanel.SpawnEventButton(ev);
            }
        }
        else
        {
            if (newCollectionTurnEvents == null)
                newCollectionTurnEvents = new List<TurnSummaryEvent>();

            // Resource changes merge into one event per group: a later change for the same group
            // appends its entry to the stored event, so wood and then stone for one group give a
            // single event listing both.
            if(ev.type == Type.ResourceChange)
            {
                TurnSummaryEvent storedEv = newCollectionTurnEvents.Find(o => o.type == Type.ResourceChange && o.group.Get() == ev.group.Get());
                CountEntityBase cETotal = null;
                if(ev.group.Get() != null)
                {
                    // The entry's second value is overwritten with the group's current stock for
                    // that resource tag when the group holds it; only the first entry of the
                    // incoming event is read.
                    cETotal = ev.group.Get().GetItems().Find(o => o.entity.GetAsTagResource() == ev.resourcesGained[0].t0.tag);
                    if (cETotal != null)
                        ev.resourcesGained[0].t1 = cETotal.count;
                }
                if (storedEv != null)
                {
                    storedEv.resourcesGained.Add(ev.resourcesGained[0]);
                }
                else
                    newCollectionTurnEvents.Add(ev);
            }
            else
                newCollectionTurnEvents.Add(ev);
        }
    }

    /// <summary>
    /// Adds state-based events at turn end by scanning player groups, expeditions, research points
    /// and tasks; all of them go through AddEvent without immediate, so they land in
    /// newCollectionTurnEvents.
    /// </summary>
    static void CollectRestOfTheEvents()
    {
        var settlements = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
        foreach (var group in settlements)
        {
            // Expeditions take part only while camping; a moving expedition is skipped for the
            // idle-villager check.
            if ((group as Expedition) != null && !((group as Expedition).IsCamping))
                continue;
            var charactersInSettList = group.GetCharacters();
            foreach (var character in charactersInSettList)
            {
                // One character without a task is enough: the group gets a single
                // NotWorkingVillagers event and the break stops the scan of that group.
                if (group.GetCurentTaskFor(character.entity.GetAsCharacter()) == null)
                {
                    AddEvent(new TurnSummaryEvent()
                    {
                        group = group,
                        type = Type.NotWorkingVillagers
                    });
                    break;
                }
            }

        }
        // Each visible AI expedition gives its own EnemySpotted event here; SwitchToNewTurn later
        // stacks them.
        foreach (var exped in Expedition.expeditions)
        {
            if (exped.Owner == GroupBase.GroupOwner.AI && exped.isVisible)
            {
                AddEvent(new TurnSummaryEvent()
                {
                    group = exped,
                    type = Type.EnemySpotted
                });
            }
        }
        if (Player.GetInstance().unlockPoints > 0)
        {
            AddEvent(new TurnSummaryEvent()
            {
                type = Type.UnspendResearchPints
            });
        }

        // Level-up is attempted between the research check and the task scan; any event it
        // produces is decided inside Player.
        Player.GetInstance().TryToLevelUp();

        foreach (var group in settlements)
        {
            foreach (var task in group.groupTasks)
            {
                // Tasks of type Max are skipped; every other task whose worker list exists but is
                // empty gives its own UnassignedTask event, so one group can get several, each
                // with that task's icon.
                if (task.GetTaskType() != TaskInstance.Type.Max)
                {
                    if (task.workers != null)
                    {
                        if (task.workers.Count < 1)
                        {
                            AddEvent(new TurnSummaryEvent()
                            {
                                type = Type.UnassignedTask,
                                icon = task.entity.Get().GetIconPath(),
                                group = group
                            });
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called at the turn boundary: it collects state events, folds the queue into a new list and
    /// makes that list pastTurnEvents, replacing last turn's list entirely.
    /// </summary>
    public static void SwitchToNewTurn()
    {
        CollectRestOfTheEvents();
        List<TurnSummaryEvent> newTurnEvents = new List<TurnSummaryEvent>();
        if (newCollectionTurnEvents == null)
            newCollectionTurnEvents = new List<TurnSummaryEvent>();
        // Queued events are handled in the order they were added, so the first event of a stacked
        // kind keeps its group and other fields.
        foreach (var tse in newCollectionTurnEvents)
        {
            switch (tse.type)
            {
                case Type.EnemySpotted:
                    {
                        // All EnemySpotted events collapse into the first one, which gathers every
                        // enemy position; three visible AI expeditions give one event with three
                        // positions and a stack count of 3.
                        var alreadyExistingResourceEv = newTurnEvents.FindIndex(o => o.type == Type.EnemySpotted);
                        if (alreadyExistingResourceEv > -1 && tse.group.Get() != null)
                        { // Stack same typed events 
                            var stackedEv = newTurnEvents[alreadyExistingResourceEv];
                            if (stackedEv.positions == null)
                                stackedEv.positions = new List<Vector3i>(); //At spawn only one at creation time
                            stackedEv.positions.Add(tse.group.Get().GetPosition());
                            newTurnEvents[alreadyExistingResourceEv] = stackedEv;
                        }
                        else
                        {
                            TurnSummaryEvent newEv = tse;
                            if (newEv.positions == null)
                                newEv.positions = new List<Vector3i>(); //At spawn only one at creation time
                            newEv.positions.Add(tse.group.Get().GetPosition());
                            newTurnEvents.Add(newEv);
                        }
                    }
                    break;
                case Type.CraftingFinished:
                    {
                        // Crafting results stack only when group and icon both match, so two
                        // finished batches of the same item in one settlement become one entry
                        // with two positions, while different items stay separate.
                        var alreadyExistingResourceEv = newTurnEvents.FindIndex(o => o.type == Type.CraftingFinished && o.group.Get() == tse.group.Get() && o.icon == tse.icon);
                        if (alreadyExistingResourceEv > -1)
                        { // Stack same typed events 
                            var stackedEv = newTurnEvents[alreadyExistingResourceEv];
                            if (stackedEv.positions == null)
                                stackedEv.positions = new List<Vector3i>(); //At spawn only one at creation time
                            stackedEv.positions.Add(tse.group.Get().GetPosition());
                            newTurnEvents[alreadyExistingResourceEv] = stackedEv;
                        }
                        else
                        {
                            TurnSummaryEvent newEv = tse;
                            if (newEv.positions == null)
                                newEv.positions = new List<Vector3i>(); //At spawn only one at creation time
                            newEv.positions.Add(tse.group.Get().GetPosition());
                            newTurnEvents.Add(newEv);
                        }
                    }
                    break;
                default:
                    {
                        // Every other type passes through unchanged, duplicates included.
                        TurnSummaryEvent newEv = tse;
                        newTurnEvents.Add(newEv);
                    }
                    break;
            }
        }
        // Clearing the queue right after publishing means any event added from here on counts
        // toward the next turn.
        pastTurnEvents = newTurnEvents;
        newCollectionTurnEvents = null;
        Debug.Log("SwitchToNewTurn");
    }

    /// <summary>
    /// Clears every button from an open panel without touching pastTurnEvents. The index is
    /// decremented and incremented on each pass, so it stays at 0 and each pass removes the current
    /// first entry; the loop ends once Remove has emptied the list, which also hides the panel.
    /// </summary>
    public static void EndTurn()
    {
        TurnSummary turnSummaryPanel = GUIManager.GetIfOpen(GUIManager.Panels.TurnSummary) as TurnSummary;

        if (turnSummaryPanel != null)
        {
            for (int i = 0; i < turnSummaryPanel.eventButtons.Count; i--,i++)
            {
                turnSummaryPanel.Remove(turnSummaryPanel.eventButtons[i]);
            }
        }
    }

    /// <summary>
    /// Reactivates the panel's object if it was deactivated; it neither rebuilds nor sanitizes the
    /// buttons.
    /// </summary>
    public static void NewTurn()
    {
        TurnSummary turnSummaryPanel = GUIManager.GetIfOpen(GUIManager.Panels.TurnSummary) as TurnSummary;
        if (turnSummaryPanel != null && (turnSummaryPanel.gameObject.activeSelf == false))
            turnSummaryPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Deactivates the panel's GameObject rather than closing it, so buttons and event pairs
    /// survive for a later Show or NewTurn.
    /// </summary>
    public static void Hide()
    {
        TurnSummary turnSummaryPanel = GUIManager.GetIfOpen(GUIManager.Panels.TurnSummary) as TurnSummary;
        if (turnSummaryPanel != null && (turnSummaryPanel.gameObject.activeSelf == true))
            turnSummaryPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the panel only when events are published, then runs SanitizeInfo so entries that no
    /// longer apply are removed before the player acts on them.
    /// </summary>
    public static void Show()
    {
        TurnSummary turnSummaryPanel = GUIManager.GetIfOpen(GUIManager.Panels.TurnSummary) as TurnSummary;
        if (turnSummaryPanel != null && pastTurnEvents != null && pastTurnEvents.Count>0)
        {
            turnSummaryPanel.gameObject.SetActive(true);
            turnSummaryPanel.SanitizeInfo();
        }
    }

    /// <summary>
    /// True when at least one event is published; a null list counts as empty.
    /// </summary>
    public static bool ShouldOpen()
    {
        if (pastTurnEvents == null || pastTurnEvents.Count == 0)
            return false;
        return true;
    }

    /// <summary>
    /// Finds the button container before base.Start runs and subscribes RightClick to dynamic-item
    /// right-click events, passing this panel along with the handler.
    /// </summary>
    public override void Start()
    {
        root = GameObjectUtils.FindByName(gameObject, "Grid");

        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, RightClick, this);

        base.Start();
    }

    /// <summary>
    /// The object parameter lets this serve as the AfterStart callback in AddEvent; it spawns one
    /// button per published event, in list order, and does nothing for a null or empty list.
    /// </summary>
    public void BuildEventList(object obj = null)
    {
        if (pastTurnEvents == null || pastTurnEvents.Count == 0)
            return;

        Debug.Log("BuildEventList");
        foreach (var ev in pastTurnEvents)
        {
            SpawnEventButton(ev);
        }

    }

    /// <summary>
    /// Each case loads a prefab from Resources by path, instantiates it under root and resets
    /// localScale to one, since SetParent keeps world scale and could rescale the item. Types with
    /// no case leave go null, so nothing is tracked for them.
    /// </summary>
    private void SpawnEventButton(TurnSummaryEvent ev)
    {
        GameObject spawnedObj = null;
        GameObject go = null;
        switch (ev.type)
        {
            case Type.CraftingFinished:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_CraftingComplete") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    GameObjectUtils.FindByNameGetComponent<Image>(go, "Image").sprite = GUIManager.GetSpriteFromPathString(ev.icon);
                    GameObject stackObj = GameObjectUtils.FindByName(go, "StackBg");
                    // The stack badge and count appear only for stacked events, so two positions
                    // show "2"; with one or no positions the badge is hidden.
                    if (ev.positions != null && ev.positions.Count > 1)
                    {
                        stackObj.SetActive(true);
                        var count = GameObjectUtils.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>(go, "Count");
                        count.text = ev.positions.Count.ToString();
                    }
                    else
                    { stackObj.SetActive(false); }
                    // Clicking opens the owning group's task screen on the tab matching the
                    // crafted item's icon.
                    go.GetComponent<Button>().onClick.AddListener(() => { CenterAtOwnerAndOpenCrafting(ev); });
                }
                break;
            case Type.NewVillager:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_NewVillager") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    go.GetComponent<Button>().onClick.AddListener(() => { OpenEntityInfo(ev); });
                }
                break;
            case Type.EnemySpotted:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_Enemy") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    GameObject stackObj = GameObjectUtils.FindByName(go, "StackBg");
                    if (ev.positions != null && ev.positions.Count > 1)
                    {
                        stackObj.SetActive(true);
                        var count = GameObjectUtils.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>(go, "Count");
                        count.text = ev.positions.Count.ToString();
                    }
                    else
                    { stackObj.SetActive(false); }
                    // Enemy clicks cycle the camera through the stacked positions with the
                    // resource overlay off and no selection.
                    go.GetComponent<Button>().onClick.AddListener(() => { CycleThroughOwner(ev, false, false); });
                }
                break;
            case Type.ResourceSpotted:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_ResourceSpotted") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    GameObjectUtils.FindByNameGetComponent<Image>(go, "Image").sprite = GUIManager.GetSpriteFromPathString(ev.icon);
                    GameObject stackObj = GameObjectUtils.FindByName(go, "StackBg");
                    if (ev.positions != null && ev.positions.Count > 1)
                    {
                        stackObj.SetActive(true);
                        var count = GameObjectUtils.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>(go, "Count");
                        count.text = ev.positions.Count.ToString();
                    }
                    else
                    { stackObj.SetActive(false); }
                    // Resource clicks cycle through the positions with the resource overlay turned
                    // on.
                    go.GetComponent<Button>().onClick.AddListener(() => { CycleThroughOwner(ev, true, false); });
                }
                break;
            case Type.EventLocation:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_EventLocation") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    GameObject stackObj = GameObjectUtils.FindByName(go, "StackBg");
                    if (ev.positions != null && ev.positions.Count > 1)
                    {
                        stackObj.SetActive(true);
                        var count = GameObjectUtils.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>(go, "Count");
                        count.text = ev.positions.Count.ToString();
                    }
                    else
                    { stackObj.SetActive(false); }
                    // Event-location clicks cycle through the positions and also select any AI
                    // group standing at the chosen one.
                    go.GetComponent<Button>().onClick.AddListener(() => { CycleThroughOwner(ev, false, true); });
                }
                break;
            case Type.LevelUp:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_LevelUp") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    go.GetComponent<Button>().onClick.AddListener(() => { ShowLevelUpScreen(ev); });
                }
                break;
            case Type.NoFoodOrNoFuel:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_LowSupplies") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    // Low-supply entries open the group info screen for the owning group.
                    go.GetComponent<Button>().onClick.AddListener(() => { CenterAtOwnerAndOpenGroupInfo(ev); });
                }
                break;
            case Type.UnassignedTask:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_ProductionStopped") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    GameObjectUtils.FindByNameGetComponent<Image>(go, "Image").sprite = GUIManager.GetSpriteFromPathString(ev.icon);
                    // The task's icon is passed on, so CenterAtOwnerAndOpenCrafting can choose the
                    // constructing or crafting tab from it.
                    go.GetComponent<Button>().onClick.AddListener(() => { CenterAtOwnerAndOpenCrafting(ev); });
                }
                break;
            case Type.UnspendResearchPints:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_Research") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    go.GetComponent<Button>().onClick.AddListener(() => { OpenResearchScreen(); });
                }
                break;
            case Type.NotWorkingVillagers:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_Unassigned") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    // Events built in CollectRestOfTheEvents set no icon here, so the task screen
                    // opens on the tab chosen for an unmatched icon.
                    go.GetComponent<Button>().onClick.AddListener(() => { CenterAtOwnerAndOpenCrafting(ev); });
                }
                break;
            case Type.ResourceChange:
                {
                    spawnedObj = Resources.Load("UI/ListItems/TSI_GatheringIncome") as GameObject;
                    go = UnityEngine.Object.Instantiate(spawnedObj);
                    go.transform.SetParent(root.transform);
                    go.transform.localScale = Vector3.one;
                    // The resource income screen is set up with the merged event for that group.
                    go.GetComponent<Button>().onClick.AddListener(() => { ShowResourceUpScreen(ev); });
                }
                break;
        }
        if(go != null)
        {
            // Only created buttons get the right-click component and are recorded; RightClick,
            // Remove and SanitizeInfo later look up this recorded pair.
            go.AddComponent<DynamicListItemActions>();
            eventButtons.Add(new Multitype<GameObject, TurnSummaryEvent>(go, ev));
        }
    }

    /// <summary>
    /// Opens the entity info panel listing just the new character at index 0; events without a
    /// character do nothing.
    /// </summary>
    private void OpenEntityInfo(TurnSummaryEvent ev)
    {
        if (ev.newCharacter == null)
            return;
        EntityInfo p = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
        var charList = new List<CountEntityBase>();
        charList.Add(ev.newCharacter);
        p.SetupList(charList, 0);
    }

    /// <summary>
    /// Uses ev.data as a position index, steps it to the next position with wrap-around and centers
    /// the camera there. A null index starts at 0 and is incremented first, so with three positions
    /// the clicks visit 1, 2, 0, 1; with one position every click stays on 0.
    /// </summary>
    private void CycleThroughOwner(TurnSummaryEvent ev, bool resources, bool selectEnemyAtPosition = false)
    {
        if (ev.positions == null || ev.positions.Count < 1)
            return;
        if (ev.data == null)
            ev.data = 0;
        int pointer = (int)ev.data;
        pointer++;
        if (pointer >= ev.positions.Count)
        {
            pointer = 0;
        }
        ev.data = pointer;
        CameraControler.GetInstance().CenterAt(ev.positions[pointer]);

        // The resource overlay is turned on for resource events and off for all others, toggling
        // only when its current state differs.
        if (resources && !MapResources.IsVisible())
        {
            MapResources.SwitchResourcesVisibility();
        }
        else if (!resources && MapResources.IsVisible())
        {
            MapResources.SwitchResourcesVisibility();
        }

        if (selectEnemyAtPosition)
        {
            // Matches by exact tile position; when no AI group stands there the selection is left
            // unchanged.
            var possibleGroup = GroupBase.GetGroups(GroupBase.GroupOwner.AI).Find(o => o.GetPosition() == ev.positions[pointer]);
            if(possibleGroup != null)
            {
                Gameplay.SelectedExpedition = possibleGroup;
            }
        }
    }

    /// <summary>
    /// Acts only while the group is still in the settlement or expedition registry, so events for
    /// groups removed since the summary was built are ignored; it then selects the group, opens its
    /// info screen and centers the camera.
    /// </summary>
    private void CenterAtOwnerAndOpenGroupInfo(TurnSummaryEvent ev)
    {
        if (ev.group.Get() == null)
            return;
        if (((ev.group.Get() as Settlement) != null && Settlement.settlements.Contains(ev.group.Get() as Settlement)) ||
            ((ev.group.Get() as Expedition) != null && Expedition.expeditions.Contains(ev.group.Get() as Expedition))
            )
        {
            TheAwakening.Gameplay.SelectedExpedition = ev.group.Get();
            GroupInfo groupPanel = GUIManager.GetPanelThenClass<GroupInfo>(GUIManager.Panels.GroupInfo, GUIManager.UILayer.LayerScreens);
            groupPanel.Setup(TheAwakening.Gameplay.SelectedExpedition);
            CameraControler.GetInstance().CenterAt(ev.group.Get().GetPosition());
        }
    }

    /// <summary>
    /// Uses the same registry check as above, then opens the group's task screen on a tab derived
    /// from ev.icon.
    /// </summary>
    private void CenterAtOwnerAndOpenCrafting(TurnSummaryEvent ev)
    {
        if (ev.group.Get() == null)
            return;
        if (((ev.group.Get() as Settlement) != null && Settlement.settlements.Contains(ev.group.Get() as Settlement)) ||
            ((ev.group.Get() as Expedition) != null && Expedition.expeditions.Contains(ev.group.Get() as Expedition))
            )
        {
            TheAwakening.Gameplay.SelectedExpedition = ev.group.Get();
            SettlementTasks p = GUIManager.GetPanelThenClass<SettlementTasks>(GUIManager.Panels.SettlementTasks, GUIManager.UILayer.LayerScreens);
            // The tab comes from the item whose icon path equals ev.icon: items tagged as
            // buildings open Constructing, other items open Crafting, and when no item matches,
            // Gathering opens.
            var item = Item.list.Find(o => o.GetIconPath() == ev.icon);
            if (item != null)
            {
                if (item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING, 1))
                {   // Is a Building
                    p.SetGroup(TheAwakening.Gameplay.SelectedExpedition, TaskInstance.Type.Constructing);
                }
                else
                    p.SetGroup(TheAwakening.Gameplay.SelectedExpedition, TaskInstance.Type.Crafting);
            }
            else
                p.SetGroup(TheAwakening.Gameplay.SelectedExpedition, TaskInstance.Type.Gathering);
            CameraControler.GetInstance().CenterAt(ev.group.Get().GetPosition());
        }
    }

    /// <summary>
    /// Only centers the camera on the group and selects it, after the same registry check; no
    /// screen opens.
    /// </summary>
    private void CenterAtOwner(TurnSummaryEvent ev)
    {
        if (ev.group.Get() == null)
            return;
        if (((ev.group.Get() as Settlement) != null && Settlement.settlements.Contains(ev.group.Get() as Settlement)) ||
            ((ev.group.Get() as Expedition) != null && Expedition.expeditions.Contains(ev.group.Get() as Expedition))
            )
        {
            CameraControler.GetInstance().CenterAt(ev.group.Get().GetPosition());
            TheAwakening.Gameplay.SelectedExpedition = ev.group.Get();
        }
    }

    /// <summary>
    /// Passes the event to the level-up screen and schedules UpdateScreen through AfterStart, as
    /// AddEvent does for BuildEventList.
    /// </summary>
    private void ShowLevelUpScreen(TurnSummaryEvent ev)
    {
        LevelUp p = GUIManager.GetPanelThenClass<LevelUp>(GUIManager.Panels.LevelUp, GUIManager.UILayer.LayerScreens);
        p.Setup(ev);
        p.AfterStart(p.UpdateScreen, false, null);
    }

    private void ShowResourceUpScreen(TurnSummaryEvent ev)
    {
        ResourceIncome p = GUIManager.GetPanelThenClass<ResourceIncome>(GUIManager.Panels.ResourceIncome, GUIManager.UILayer.LayerScreens);
        p.Setup(ev);
        p.AfterStart(p.UpdateScreen, false, null);
    }

    /// <summary>
    /// Opening the research panel is the whole action; no event data is needed.
    /// </summary>
    private void OpenResearchScreen()
    {
        GUIManager.GetPanelThenClass<Research>(GUIManager.Panels.Research, GUIManager.UILayer.LayerScreens);
    }

    /// <summary>
    /// obj should be the component of the right-clicked item; a matching button is destroyed and
    /// its event is also dropped from pastTurnEvents, so a later BuildEventList does not recreate
    /// it. Any other sender only triggers the empty-list check.
    /// </summary>
    public virtual void RightClick(object obj, EventArgs e)
    {
        Component source;

        if ((source = obj as Component) != null)
        {
            var buttonToDestroy = eventButtons.Find(o => o.t0 == source.gameObject);
            if (buttonToDestroy != null && buttonToDestroy.t0 != null)
            {
                if (pastTurnEvents.Contains(buttonToDestroy.t1))
                { pastTurnEvents.Remove(buttonToDestroy.t1); }
                eventButtons.Remove(buttonToDestroy);
                UnityEngine.Object.Destroy(buttonToDestroy.t0);
            }
        }
        if (eventButtons.Count == 0)
        {
            Hide();
        }
    }

    /// <summary>
    /// Removes by index, and an out-of-range index changes nothing. Returns false, after hiding the
    /// panel, whenever the list ends up empty, and true while buttons remain.
    /// </summary>
    public bool Remove(int index)
    {
        if (eventButtons.Count > index && index >= 0)
        {
            GameObject buttonToDestroy = eventButtons[index].t0;
            if (buttonToDestroy != null)
            {
                UnityEngine.Object.Destroy(buttonToDestroy);
            }
            eventButtons.RemoveAt(index);
        }
        if (eventButtons.Count == 0)
        {
            Hide();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same contract as the index overload but finds the pair with Contains; unlike RightClick it
    /// leaves pastTurnEvents untouched, so a rebuild from that list would bring the entry back.
    /// </summary>
    public bool Remove(Multitype<GameObject, TurnSummaryEvent> data)
    {
        if (eventButtons.Contains(data))
        {
            GameObject buttonToDestroy = data.t0;
            if (buttonToDestroy != null)
            {
                UnityEngine.Object.Destroy(buttonToDestroy);
            }
            eventButtons.Remove(data);
        }
        if (eventButtons.Count == 0)
        {
            Hide();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Walks the buttons and removes entries whose condition no longer holds. After each removal, i
    /// steps back so the entry that slid into slot i is checked next, and a false return means the
    /// list is empty, so the scan stops. CraftingFinished, resource and other types are never
    /// pruned here.
    /// </summary>
    public void SanitizeInfo()
    {
        for (int i = 0; i < eventButtons.Count; i++)
        {
            var data = eventButtons[i];
            switch (data.t1.type)
            {

                case Type.UnspendResearchPints:
                    // Research entries go once no unlock points remain; the FindIndex result only
                    // confirms that an entry of this type is still listed.
                    if (Player.GetInstance().unlockPoints == 0)
                    {
                        int pos = eventButtons.FindIndex(o => o.t1.type == Type.UnspendResearchPints);
                        if(pos >= 0)
                        {
                            if(Remove(data))
                            {
                                i--;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    break;
                case Type.EnemySpotted:
                    // Positions where no AI expedition now stands are dropped, with j stepped back
                    // after each removal. With positions A, B and C and only B still occupied, [B]
                    // remains, the badge hides and the entry stays; if none remain the entry is
                    // removed, and two or more update the count.
                    if (data.t1.positions != null && data.t1.positions.Count > 0)
                    {
                        for (int j = 0; j < data.t1.positions.Count; j++)
                        {
                            Vector3i pos = data.t1.positions[j];
                            var possibleCaravan = Expedition.expeditions.Find(o => o.Owner == GroupBase.GroupOwner.AI && o.GetPosition() == pos);
                            if (possibleCaravan == null)
                            {
                                data.t1.positions.RemoveAt(j);
                                j--;
                            }
                        }
                        if (data.t1.positions.Count > 1)
                        {
                            var count = GameObjectUtils.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>(data.t0, "Count");
                            count.text = data.t1.positions.Count.ToString();
                        }
                        else if (data.t1.positions.Count == 1)
                        {
                            GameObject stackObj = GameObjectUtils.FindByName(data.t0, "StackBg");
                            stackObj.SetActive(false);
                        }
                        else
                        {
                            if (Remove(data))
                            {
                                i--;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else if(data.t1.group.Get() is Expedition && Expedition.expeditions.IndexOf(data.t1.group.Get() as Expedition)<0)
                    {
                        if (Remove(data))
                        {
                            i--;
                        }
                        else
                        {
                            return;
                        }
                    }
                    break;
                case Type.NotWorkingVillagers:
                    {
                        if (data.t1.group.Get() != null)
                        {
                            GroupBase group = data.t1.group.Get();
                            // Expeditions that stopped camping lose their entry; the break after a
                            // removal leaves the switch, so the idle scan below is skipped for it.
                            if(group is Expedition && !(group as Expedition).isCamping)
                            {
                                if (Remove(data))
                                {
                                    i--;
                                    break;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // The flag turns true as soon as one character has no current task,
                            // the same test CollectRestOfTheEvents used; when every character has
                            // a task, the entry is removed.
                            bool isWorkingVillagers = false;
                            var charactersInSettList = group.GetCharacters();
                            foreach (var character in charactersInSettList)
                            {
                                if (group.GetCurentTaskFor(character.entity.GetAsCharacter()) == null)
                                {
                                    isWorkingVillagers = true;
                                    break;
                                }
                            }
                            if(!isWorkingVillagers)
                            {
                                if (Remove(data))
                                {
                                    i--;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }

                    }
                    break;
                case Type.UnassignedTask:
                    {
                        if (data.t1.group.Get() != null)
                        {
                            GroupBase group = data.t1.group.Get();
                            bool isUnassignedTask = false;
                            // Rescans with the same rules as CollectRestOfTheEvents and removes
                            // the entry only once no non-Max task of the group has an existing but
                            // empty worker list, so an entry survives while any other task of that
                            // group is still empty.
                            foreach (var task in group.groupTasks)
                            {
                                if (task.GetTaskType() != TaskInstance.Type.Max)
                                {
                                    if (task.workers != null)
                                    {
                                        if (task.workers.Count < 1)
                                        {
                                            isUnassignedTask = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if(!isUnassignedTask)
                            {
                                if (Remove(data))
                                {
                                    i--;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }

                    }
                    break;
            }
        }
    }
}
