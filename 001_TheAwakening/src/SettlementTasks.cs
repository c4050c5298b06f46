/*
 * Runs the production panel where a group's villagers are assigned to gathering, crafting or
 * construction tasks. SetGroup stores the group and mode and defers UpdateWithGroup, which tops up
 * gather tasks, refreshes crafting resources, redraws the lists and shows the sub-panels and
 * toggles for the mode. Afterwards, shift-clicks, drags and list-change events move workers
 * between tasks with RemoveWorkerIfNeeded and AddWorkerIfPossible and end in RefreshScreen, which
 * rebuilds the villager list and the task lists. Update checks tutorial progress every frame. The
 * event listeners registered in Awake are removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using HoneyFramework;
using System;
using TheAwakening;

public class SettlementTasks : Panel
{
    /// <summary>
    /// Null until SetGroup runs; the refresh methods dereference it without a check, so they must
    /// not run before a group is set.
    /// </summary>
    private GroupBase managedGroup;

    private Text vilagerCount;

    private DynamicUIList<CountEntityBase> villagers;
    private DynamicUIList<TaskInstance> gatheringTasks;
    private DynamicUIList<TaskInstance> craftingTasks;
    private DynamicUIList<TaskInstance> availableTasks;

    GameObject constructionIcon;
    GameObject craftingIcon;
    GameObject gatheringIcon;

    GameObject getheringSubPanel;
    GameObject craftingSubPanel1;
    GameObject craftingSubPanel2;

    /// <summary>
    /// Picks the sub-panels, the skill used for sorting, the task lists and the tutorial checks;
    /// Crafting and Constructing share the crafting lists.
    /// </summary>
    TaskInstance.Type mode;

    /// <summary>
    /// Looked up on first use by Update or RefreshVilalgersArea rather than in Awake.
    /// </summary>
    private Toggle showAllVillagers;


    public override void Awake()
    {
        base.Awake();

        GameObject vilagerListItemPrefab = Resources.Load("UI/ListItems/ProductionVillagerListItem") as GameObject;
        GameObject gatheringTaskInstanceListItemPrefab = Resources.Load("UI/ListItems/GatheringCurrentTaskListItem") as GameObject;
        GameObject craftingCurrentTaskInstanceListItemPrefab = Resources.Load("UI/ListItems/CraftingCurrentTaskListItem") as GameObject;
        GameObject craftingAvailableTasksInstanceListItemPrefab = Resources.Load("UI/ListItems/CraftingAvailableTaskListItem") as GameObject;
        GameObject gatherItemsInteracted = Resources.Load("UI/ListItems/InventoryListItem") as GameObject;

        vilagerCount = GameObjectUtils.FindByNameGetComponentInChildren<Text>(gameObject, "AvailableVillagers");
        GameObject objectVilagerList = GameObjectUtils.FindByName(gameObject, "VillagersList");
        villagers = new DynamicUIList<CountEntityBase>(this, objectVilagerList, vilagerListItemPrefab);
        // Villager entries can be dragged, using the inventory list item prefab, which lets
        // DragFinished receive them.
        villagers.SetDragAndDropMode(DynamicUIList<CountEntityBase>.DragAndDrop.Item, gatherItemsInteracted, DynamicUIItem.Mode.CountEntityWithName_OptionalDescr);
        villagers.UseItemActivationsActions(false);

        constructionIcon = GameObjectUtils.FindByName(gameObject, "IconConstruction");
        craftingIcon = GameObjectUtils.FindByName(gameObject, "IconCrafting");
        gatheringIcon = GameObjectUtils.FindByName(gameObject, "IconGathering");


        getheringSubPanel = GameObjectUtils.FindByName(gameObject, "CurrentGatheringTasks");
        gatheringTasks = new DynamicUIList<TaskInstance>(this, getheringSubPanel, gatheringTaskInstanceListItemPrefab);
        gatheringTasks.UseItemActivationsActions(false);

        craftingSubPanel1 = GameObjectUtils.FindByName(gameObject, "CurrentCraftingTasks");
        craftingTasks = new DynamicUIList<TaskInstance>(this, craftingSubPanel1, craftingCurrentTaskInstanceListItemPrefab);
        craftingTasks.UseItemActivationsActions(false);

        craftingSubPanel2 = GameObjectUtils.FindByName(gameObject, "AvailableCraftingTasks");
        // Unlike the other three lists, this one keeps its default item activation setting.
        availableTasks = new DynamicUIList<TaskInstance>(this, craftingSubPanel2, craftingAvailableTasksInstanceListItemPrefab);

        // DragFinished raises UI_DYNAMIC_ITEM_CHANGED itself with null args, so every drag that
        // changes an assignment is redrawn through ListUpdate.
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, ListUpdate, this);
        MHEventSystem.RegisterListener(MHEvent.Name.DRAG_FINISHED, DragFinished, this);

        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, ItemEntityInfo, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, ItemSelected, this);
    }

    void OnDestroy()
    {
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
    }

    /// <summary>
    /// A shift-click on a villager moves them into the first task of the current mode that has a
    /// free slot. Shift-clicking a villager who already works in this mode only removes them, so
    /// the click acts as a toggle. Ignored while the recipe popup is open.
    /// </summary>
    public void ItemSelected(System.Object obj, System.EventArgs e)
    {
        if (GUIManager.IsOpen(GUIManager.Panels.RecipePopup))
        {
            return;
        }

        HoneyEvent<CountEntityBase> evt = e as HoneyEvent<CountEntityBase>;
        if (evt != null && Input.GetKey(KeyCode.LeftShift))
        {
            CountEntityBase characterBeng = evt.t0;
            if (characterBeng.entity is Character)
            {
                Character character = characterBeng.entity.GetAsCharacter();

                TaskInstance currentTask = character.group.Get().GetCurentTaskFor(character);
                if (currentTask != null)
                {
                    if (currentTask.GetTaskType() == mode)
                    {
                        currentTask.RemoveWorkerIfNeeded(character);
                        RefreshScreen(true);
                        return;
                    }
                    else
                    {
                        // A worker from a task of another mode is taken off it before a slot in
                        // this mode is sought.
                        currentTask.RemoveWorkerIfNeeded(character);
                    }
                }
                // Only the first task below MAX_WORKER_COUNT is tried. If AddWorkerIfPossible
                // refuses, or no task has room, the villager is left with no task.
                List<TaskInstance> checkForFreeSlots = managedGroup.groupTasks.FindAll(o => o.GetTaskType() == mode);

                for (int i = 0; i < checkForFreeSlots.Count; i++)
                {
                    if (checkForFreeSlots[i].workers.Count < TaskInstance.MAX_WORKER_COUNT)
                    {
                        checkForFreeSlots[i].AddWorkerIfPossible(character);
                        break;
                    }
                }
                RefreshScreen(true);
            }
        }
    }

    /// <summary>
    /// A right-click opens EntityInfo. For a villager, the whole shown villager list is passed with
    /// the clicked index so the panel can page through it; for a task, a one-item list with the
    /// task's entity is passed, and tasks with no entity are ignored.
    /// </summary>
    public void ItemEntityInfo(System.Object o, System.EventArgs e)
    {
        if (GUIManager.IsOpen(GUIManager.Panels.RecipePopup))
        {
            return;
        }

        HoneyEvent<CountEntityBase> evt = e as HoneyEvent<CountEntityBase>;
        if (evt != null)
        {
            CountEntityBase countEntityClicked = evt.t0;
            EntityInfo entityInfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
            List<CountEntityBase> cebs = villagers.GetListElements();
            entityInfo.SetupList(cebs, cebs.IndexOf(countEntityClicked));
            return;
        }

        HoneyEvent<TaskInstance> evtTask = e as HoneyEvent<TaskInstance>;
        if (evtTask != null)
        {
            TaskInstance taskInstance = evtTask.t0;
            if (taskInstance != null)
            {
                if (taskInstance.entity.Get() != null)
                {
                    EntityInfo entityInfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
                    CountEntityBase countatable = new CountEntityBase(taskInstance.entity.Get());
                    entityInfo.SetupList(new List<CountEntityBase> { countatable }, 0);
                }
            }
            return;
        }
    }

    /// <summary>
    /// A HoneyEvent&lt;bool&gt; payload forces the refresh even while the recipe popup is open. Any
    /// other payload, including the null sent by DragFinished, gives a refresh that the popup
    /// blocks.
    /// </summary>
    public void ListUpdate(System.Object o, System.EventArgs e)
    {
        HoneyEvent<bool> evtStatus = (e as HoneyEvent<bool>);
        if (evtStatus != null)
        {
            RefreshScreen(true);
        }
        else
        {
            RefreshScreen(false);
        }
    }

    void Update()
    {
        if (managedGroup != null)
        {
            // Gather2 is marked done, along with Gather1, as soon as a food task that is not a
            // building has at least one worker.
            if (this.mode == TaskInstance.Type.Gathering)
            {
                if (Theodor.GetInstance().CurentLessonIs(Theodor.Lesson.Gather2))
                {
                    TaskInstance foodTask = managedGroup.groupTasks.Find(o => o.entity.Get() != null && o.entity.Get().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD, 1)
                        && !o.entity.Get().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING, 1));
                    if (foodTask != null)
                    {
                        if (foodTask.workers != null && foodTask.workers.Count > 0)
                        {
                            Theodor.GetInstance().MarkFinished(Theodor.Lesson.Gather1);
                            Theodor.GetInstance().MarkFinished(Theodor.Lesson.Gather2);
                        }
                    }
                }
            }

            // These checks run every frame, so each THEODOR_EVENT fires again on every frame while
            // its state and condition both hold.
            if (mode == TaskInstance.Type.Crafting)
            {
                if (Theodor.IsState("E1"))
                {
                    int index = managedGroup.groupTasks.FindIndex(o => o.entity.Get() != null && o.recipe.Get() == Recipe.Get(GoogleFu.Recipes.rowIds.REC_CLOTHES));
                    if (index > -1)
                    {
                        MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string, float>("E1", 2));
                    }
                }

                if (Theodor.IsState("G1"))
                {
                    TaskInstance clothesTask = managedGroup.groupTasks.Find(o => o.entity.Get() != null && o.recipe.Get() == Recipe.Get(GoogleFu.Recipes.rowIds.REC_CLOTHES));
                    if (clothesTask != null)
                    {
                        if (clothesTask.workers != null && clothesTask.workers.Count > 0)
                        {
                            MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string, float>("G1", 2));
                        }
                    }
                }
            }

            if (showAllVillagers == null)
            {
                showAllVillagers = GetSellectableAsToggle("ShowAll");
            }
            // The toggle is reset from the player setting each frame; RefreshVilalgersArea writes
            // the toggle back to that setting.
            showAllVillagers.isOn = Player.GetInstance().showBusyWorkersOnProduction;
        }
    }

    public override void ClosePanel()
    {
        base.ClosePanel();
        // Closes the tutorial only when it shows one of the lessons that RefreshScreen opens.
        if (Theodor.GetInstance().CurentLessonIs(Theodor.Lesson.Gather2) || Theodor.GetInstance().CurentLessonIs(Theodor.Lesson.Craft2) || Theodor.GetInstance().CurentLessonIs(Theodor.Lesson.Craft4))
            Theodor.GetInstance().Close();
    }

    public void SetGroup(GroupBase group, TaskInstance.Type mode)
    {
        // Any open lesson is closed first; the deferred refresh reopens whichever lesson fits the
        // new mode.
        Theodor.GetInstance().Close();

        managedGroup = group;
        this.mode = mode;

        if (managedGroup != null)
            managedGroup.groupHadFuel = (managedGroup.GetFilteredFuel().Count > 0);

        // The rebuild is deferred through AfterStart, so the widget fields filled in Awake are
        // ready when it runs; once the panel is open it runs on every mode switch.
        AfterStart(UpdateWithGroup, true);

        SetTopNavbar(managedGroup);
    }


    /// <summary>
    /// Gather tasks are topped up before RefreshScreen so that newly added tasks already appear in
    /// the lists it draws.
    /// </summary>
    private void UpdateWithGroup(System.Object obj = null)
    {
        RefreshGatherTasks(managedGroup);
        managedGroup.RefreshCurentlyAvaliableCraftingResoures();
        RefreshScreen(true);

        switch (mode)
        {
            case TaskInstance.Type.Crafting:
            case TaskInstance.Type.Constructing:
                constructionIcon.SetActive(false);
                craftingIcon.SetActive(true);
                gatheringIcon.SetActive(false);

                getheringSubPanel.SetActive(false);
                craftingSubPanel1.SetActive(true);
                craftingSubPanel2.SetActive(true);
                break;
            case TaskInstance.Type.Gathering:
                constructionIcon.SetActive(false);
                craftingIcon.SetActive(false);
                gatheringIcon.SetActive(true);

                getheringSubPanel.SetActive(true);
                craftingSubPanel1.SetActive(false);
                craftingSubPanel2.SetActive(false);
                break;
        }

        // Expeditions hide the crafting and construction toggles; other groups get the toggle for
        // the current mode switched on.
        if (this.managedGroup is Expedition)
        {
            GetSellectableAsToggle("ToggleCrafting").gameObject.SetActive(false);
            GetSellectableAsToggle("ToggleConstruction").gameObject.SetActive(false);
        }
        else
        {
            switch (mode)
            {
                case TaskInstance.Type.Gathering:
                    GetSellectableAsToggle("ToggleGathering").isOn = true;
                    break;
                case TaskInstance.Type.Crafting:
                    GetSellectableAsToggle("ToggleCrafting").isOn = true;
                    break;
                case TaskInstance.Type.Constructing:
                    GetSellectableAsToggle("ToggleConstruction").isOn = true;
                    break;
            }
        }
    }

    /// <summary>
    /// For each visible, unlocked gather resource, endless gather tasks are added until the number
    /// of tasks for that tag reaches its count. Gather tasks are those with no recipe. Example:
    /// count 3 with 1 existing task adds 2. Surplus tasks are never removed, and a tag with no
    /// matching Item gets no task.
    /// </summary>
    private void RefreshGatherTasks(GroupBase group)
    {
        List<TagAdvanced> tags = group.GetAvailableGatherResources().GetBaseAttributesAsList();
        tags = tags.FindAll(o => o.tag.visibleTag && Player.GetInstance().IsUnlocked(o.tag));
        List<TaskInstance> currentGatherTask = group.groupTasks.FindAll(o => o.recipe.Get() == null);

        int litamiredDueMarkets = Gameplay.EconomyBlocker() / 2;
        foreach (TagAdvanced t in tags)
        {
            int count = currentGatherTask.FindAll(o => o.entity.Get() != null && o.entity.Get().GetAsItem().sourceTag == t.tag).Count;
            for (int i = 0; i < (t.count - count); i++)
            {
                Item item = Item.list.Find(o => o.sourceTag == t.tag);
                if (item != null)
                {
                    // The EconomyBlocker value is halved with integer division, and the product is
                    // truncated toward zero. Example: a multiplier of 1.5 and an EconomyBlocker of
                    // 2 give 4 + (int)(1.5 * 3) = 8.
                    int time = 4 + (int)((t.tag.gatherMultiplier) * (4 - litamiredDueMarkets));
                    TaskInstance extraGather = new TaskInstance(item, group, time);
                    extraGather.infinityCount = true;
                    group.groupTasks.Add(extraGather);
                }
            }
        }
    }

    /// <summary>
    /// A refresh that is not forced is skipped while the recipe popup is open. After redrawing, it
    /// opens the tutorial lesson for the mode: Gather2 for gathering, Craft2 when there is no
    /// clothes task, and Craft4 when the clothes task has no workers.
    /// </summary>
    private void RefreshScreen(bool forceRefresh)
    {
        if (!forceRefresh)
        {
            if (GUIManager.IsOpen(GUIManager.Panels.RecipePopup))
            {
                return;
            }
        }

        if (managedGroup != null)
            managedGroup.groupHadFuel = (managedGroup.GetFilteredFuel().Count > 0);

        RefreshVilalgersArea();
        RefreshTasksArea();

        if (this.mode == TaskInstance.Type.Gathering)
        {
            Theodor.GetInstance().Open(Theodor.Lesson.Gather2, false);
        }

        if (mode == TaskInstance.Type.Crafting)
        {
            TaskInstance clothesTask = managedGroup.groupTasks.Find(o => o.entity.Get() != null && o.recipe.Get() == Recipe.Get(GoogleFu.Recipes.rowIds.REC_CLOTHES));
            if (clothesTask == null)
            {
                Theodor.GetInstance().Open(Theodor.Lesson.Craft2, false);
            }
            else
            {
                if (clothesTask.workers == null || clothesTask.workers.Count < 1)
                    Theodor.GetInstance().Open(Theodor.Lesson.Craft4, false);
            }
        }
    }

    private void RefreshVilalgersArea()
    {
        List<CountEntityBase> list = managedGroup.GetCharacters();

        // The count shows every character in the group, taken before busy villagers are filtered
        // out.
        vilagerCount.text = list.Count.ToString();

        if (showAllVillagers == null)
        {
            showAllVillagers = GetSellectableAsToggle("ShowAll");
        }

        // With the toggle off, only villagers with no current task are listed.
        if (!showAllVillagers.isOn)
        {
            list = list.FindAll(o => o.entity.group.Get().GetCurentTaskFor(o.entity.GetAsCharacter()) == null);
        }
        Player.GetInstance().showBusyWorkersOnProduction = showAllVillagers.isOn;

        switch (mode)
        {
            case TaskInstance.Type.Gathering:
                CountEntityBase.SortBySkill(list, GoogleFu.Tags.rowIds.TAG_GATHERING);
                break;
            case TaskInstance.Type.Crafting:
            case TaskInstance.Type.Constructing:
                CountEntityBase.SortBySkill(list, GoogleFu.Tags.rowIds.TAG_CRAFT);
                break;
        }

        villagers.Update(list, DynamicUIItem.Mode.VillageWorkers);
    }

    private void RefreshTasksArea()
    {
        if (this.mode == TaskInstance.Type.Gathering)
        {
            // Constructing falls into the else branch and uses the crafting lists, which
            // ProduceActiveTasks and ProducePossibleTasks fill for that mode.
            gatheringTasks.Update(managedGroup.ProduceActiveTasks(mode), DynamicUIItem.Mode.CurrentGatheringTaskFull);
        }
        else
        {
            craftingTasks.Update(managedGroup.ProduceActiveTasks(mode), DynamicUIItem.Mode.CurrentCraftingTaskFull);
            availableTasks.Update(managedGroup.ProducePossibleTasks(mode), DynamicUIItem.Mode.AvailableCraftingTaskFull);
        }
    }

    protected override bool ButtonClick(Selectable button)
    {
        bool anyPanelClosed = base.ButtonClick(button);
        switch (button.name)
        {
            case "ToggleGathering":
                // A toggle acts only when it turns on for a different mode, so switching the old
                // toggle off or clicking the active one again does not rebuild the panel.
                if (this.mode != TaskInstance.Type.Gathering)
                {
                    if (button is Toggle && (button as Toggle).isOn)
                    {
                        this.mode = TaskInstance.Type.Gathering;
                        SetGroup(managedGroup, this.mode);
                    }
                }
                break;
            case "ToggleCrafting":
                if (this.mode != TaskInstance.Type.Crafting)
                {
                    if (button is Toggle && (button as Toggle).isOn)
                    {
                        mode = TaskInstance.Type.Crafting;
                        SetGroup(managedGroup, this.mode);
                    }
                }
                break;
            case "ToggleConstruction":
                if (this.mode != TaskInstance.Type.Constructing)
                {
                    if (button is Toggle && (button as Toggle).isOn)
                    {
                        mode = TaskInstance.Type.Constructing;
                        SetGroup(managedGroup, this.mode);
                    }
                }
                break;
            case "ShowAll":
                RefreshVilalgersArea();
                break;
            case "Close":
                ClosePanel();
                return anyPanelClosed;
        }
        return anyPanelClosed;
    }

    /// <summary>
    /// Args must be this four-part HoneyEvent; evt is used without a null check. A dropped villager
    /// joins the task of the target container or, when dropped onto another villager, that
    /// villager's current task. A drop with no target task takes the villager off their task.
    /// </summary>
    public void DragFinished(System.Object o, System.EventArgs e)
    {
        HoneyEvent<DragContainer, DragContainer, DragItem, System.Object> evt = e as HoneyEvent<DragContainer, DragContainer, DragItem, System.Object>;

        DragContainer container = evt.t1;
        DragItem item = evt.t2;
        System.Object visitor = evt.t3;



        if (visitor is CountEntityBase || visitor is Character)
        {
            Character character = null;
            if (visitor is Character)
            {
                character = visitor as Character;
            }
            else
            {
                character = (visitor as CountEntityBase).entity as Character;
            }
            if (character == null)
            {
                return;
            }

            TaskInstance newTask = null;
            if (container != null && container.GetData() is TaskInstance)
            {
                newTask = container.GetData() as TaskInstance;
            }
            else if (item != null && item.GetData() is Character)
            {
                Character otherDraggedCharacter = item.GetData() as Character;
                newTask = character.group.Get().GetCurentTaskFor(otherDraggedCharacter);
            }

            if (newTask != null)
            {
                TaskInstance oldTask = character.group.Get().GetCurentTaskFor(character);
                // Dropping a villager onto the task they already work on changes nothing and
                // raises no event.
                if (oldTask != newTask)
                {
                    if (oldTask != null)
                    {
                        oldTask.RemoveWorkerIfNeeded(character);
                    }
                    if (newTask != null)
                    {
                        newTask.AddWorkerIfPossible(character);
                    }
                    MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, this, null);
                }
            }
            else
            {
                TaskInstance oldTask = character.group.Get().GetCurentTaskFor(character);
                if (oldTask != null)
                {
                    oldTask.RemoveWorkerIfNeeded(character);
                    MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, this, null);
                }
            }
        }
        else
        {
            // Drags that carry anything other than a villager are only logged.
            Debug.Log("Unhandled case for " + (visitor == null ? "NULL" : visitor.ToString()));
        }
    }
}
