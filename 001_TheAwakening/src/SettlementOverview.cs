/*
 * A Unity UI panel shows one settlement's workforce, task lists, gatherable resources and
 * buildings, and lets the player demolish buildings or open other panels. Awake finds the child
 * widgets, binds dynamic lists to row prefabs and registers for list item events. SetVillage must
 * then be called to give the panel its settlement; it seeds gathering tasks, fills the screen and
 * marks owned hexes on the map. Building rows raise right-click and change events that open entity
 * info or a demolish popup, whose callback removes buildings, grants a random share of materials
 * and refreshes. The refresh and button handlers read the village field, so they rely on
 * SetVillage having run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;
using Random = UnityEngine.Random;

public class SettlementOverview : Panel 
{
	/// <summary>
	/// Stays null until SetVillage; RefreshScreen, UpdatePostDemolish and most button cases
	/// dereference it without a check.
	/// </summary>
	Settlement village = null;

    Text productivVilagerCount;
    Text constructWorkersCount;
    Text gatherWorkersCount;
    Text craftWorkersCount;
    /// <summary>
    /// The three task lists share one row prefab and differ only in the section object they are
    /// bound under.
    /// </summary>
    DynamicUIList<TaskInstance> constuctionTasks;
    DynamicUIList<TaskInstance> gatherTasks;
    DynamicUIList<TaskInstance> craftTasks;
    DynamicUIList<TagAdvanced> resources;
    Text buildingCount;
    DynamicUIList<CountEntityBase> buildings;

    public SettlementOverview()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // The `as` cast yields null if a prefab is missing or is not a GameObject.
        GameObject prefabItemList = Resources.Load("UI/ListItems/ProductionListItem") as GameObject;
		GameObject prefabResourceList = Resources.Load("UI/ListItems/ResourcesListItem") as GameObject;
		GameObject prefabBuildingsList = Resources.Load("UI/ListItems/BuildingsListItem") as GameObject;

		productivVilagerCount = GameObjectUtils.FindByNameGetComponentInChildren<Text>(gameObject, "ProductionCount");

        GameObject constructGameObject = GameObjectUtils.FindByName(gameObject, "Construct");
        // Each section has a label named LabelCraftersCount, so the search starts from that
        // section's object to pick the right one.
        constructWorkersCount = GameObjectUtils.FindByNameGetComponentInChildren<Text>(constructGameObject, "LabelCraftersCount");
        constuctionTasks = new DynamicUIList<TaskInstance>(this, constructGameObject, prefabItemList);
        
        GameObject gatherGameObject = GameObjectUtils.FindByName(gameObject, "Gather");
        gatherWorkersCount = GameObjectUtils.FindByNameGetComponentInChildren<Text>(gatherGameObject, "LabelCraftersCount");
        gatherTasks = new DynamicUIList<TaskInstance>(this, gatherGameObject, prefabItemList);

        GameObject craftGameObject = GameObjectUtils.FindByName(gameObject, "Craft");
        craftWorkersCount = GameObjectUtils.FindByNameGetComponentInChildren<Text>(craftGameObject, "LabelCraftersCount");
        craftTasks = new DynamicUIList<TaskInstance>(this, craftGameObject, prefabItemList);
        
        GameObject resourcesGameObject = GameObjectUtils.FindByName(gameObject, "Resources");
        resources = new DynamicUIList<TagAdvanced>(this, resourcesGameObject, prefabResourceList);

        GameObject buildingsGameObject = GameObjectUtils.FindByName(gameObject, "Buildings");
        buildings = new DynamicUIList<CountEntityBase>(this, buildingsGameObject, prefabBuildingsList);
        // Item actions go on each row itself, not on its selectables: right-click opens info, and
        // the row's button raises the change event that leads to demolition.
        buildings.UseItemActivationsActions(false);
        buildingCount = GameObjectUtils.FindByNameGetComponent<Text>(buildingsGameObject, "BuildingsCount");

        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, ItemEntityInfo, this);
        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, ItemChanged, this);

		// Gather1 opens until it is finished; after that, Craft1 opens only while Gather2 is
		// finished and Craft3 is not.
		if (Singleton<Theodor>.Instance.IsFinished (Theodor.Lesson.Gather1) == false)
		{
			Singleton<Theodor>.Instance.Open (Theodor.Lesson.Gather1, true);
		}
		else if (Singleton<Theodor>.Instance.IsFinished(Theodor.Lesson.Gather2) && Singleton<Theodor>.Instance.IsFinished(Theodor.Lesson.Craft3) == false)
		{
			Singleton<Theodor>.Instance.Open (Theodor.Lesson.Craft1, true);
		}
   }

	public void SetVillage (Settlement village)
	{
		this.village = village;
		if (village != null)
		{
			// groupHadFuel is true when the filtered fuel list has at least one entry; the
			// GetGatheringArea result is discarded.
			village.groupHadFuel = village.GetFilteredFuel().Count > 0;
			village.GetGatheringArea();
		}

		// Gathering tasks are topped up before RefreshScreen so that the lists drawn next already
		// include them.
		RefreshGatherTasks(village);
		RefreshScreen ();

		foreach (Vector3i hex in village.ownedHexes)
		{
			Roads.GetInstance().SetTerrainOwnership(hex, 1);
		}

		CameraControler.GetInstance().CenterAt (village.GetPosition());
		MapResources.GetInstance().ShowResourcesAt (village.GetPosition(), 3);

		SetTopNavbar (village);
	}

	/// <summary>
	/// Runs after a demolition. Overflow gathering tasks are trimmed before missing ones are
	/// re-added, and the marked area is cleared before the owned hexes are re-marked with ownership
	/// 1.
	/// </summary>
	void UpdatePostDemolish()
	{
		village.CleanupOverflowGatheringTasks();
		RefreshGatherTasks(village);
		RefreshScreen();
		Roads.GetInstance().ClearMarkedArea();
		foreach (Vector3i hex in village.ownedHexes)
		{
			Roads.GetInstance().SetTerrainOwnership(hex, 1);
		}
	}

	/// <summary>
	/// Adds tasks only and never removes them. For each visible, unlocked resource it counts the
	/// existing tasks for that resource and adds the shortfall. With t.count 3 and one matching
	/// task, two tasks are added; at or above t.count, none are.
	/// </summary>
	void RefreshGatherTasks(GroupBase group)
	{
		List<TagAdvanced> needed = group.GetAvailableGatherResources().GetBaseAttributesAsList();
		needed = needed.FindAll (o => o.tag.visibleTag && Player.GetInstance ().IsUnlocked (o.tag));

		// Only tasks whose recipe reference is null are counted as existing gathering tasks here.
		List<TaskInstance> tasksInprogress = group.groupTasks.FindAll(o => o.recipe.Get() == null);
		// Integer division, so an EconomyBlocker of 3 gives 1.
		int reduct = Gameplay.EconomyBlocker() / 2;
		foreach (TagAdvanced t in needed) 
		{
			int count = tasksInprogress.FindAll(o => o.entity.Get() != null && o.entity.Get().GetAsItem().sourceTag == t.tag).Count;
			for (int i = 0; i < t.count - count; i++) 
			{
				// Takes the first item whose sourceTag matches. If there is none, the iteration
				// adds nothing.
				Item item = Item.list.Find(o => o.sourceTag == t.tag);
				if (item != null) 
				{
                    // The cast truncates. With gatherMultiplier 1.5 and reduct 1, the value is 4 +
                    // (int)(1.5 * 3) = 4 + 4 = 8. A reduct above 4 makes the multiplied part
                    // negative.
                    int aimedAccurancy = 4 + (int)(t.tag.gatherMultiplier * (4 - reduct));
                    TaskInstance task = new TaskInstance(item, group, aimedAccurancy);
                    task.infinityCount = true;
					group.groupTasks.Add(task);
				}
			}
		}
	}
	
	/// <summary>
	/// Closes the tutorial, then the panel, then clears map markings and stops the resource
	/// display. Every button path that calls this therefore also closes the tutorial.
	/// </summary>
	public override void ClosePanel ()
	{
		Singleton<Theodor>.Instance.Close ();
		base.ClosePanel();
		Roads.GetInstance().ClearMarkedArea();
		MapResources.GetInstance ().Stop ();
	}

    void RefreshScreen()
    {
        // A null worker list counts as zero. With tasks holding 2, 1 and 0 workers among 5
        // characters, the header reads "3/5".
        int groupCount = village.GetCharacters().Count;

        int assignedCount = 0;
        foreach (TaskInstance ti in village.groupTasks)
        {
            if (ti.workers != null)
                assignedCount += ti.workers.Count;
            
        }
        
		productivVilagerCount.text = assignedCount + "/" + groupCount;

        // Each section shows only its own task type, while the header above counts workers on
        // every task.
        List<TaskInstance> constructionTasks = village.groupTasks.FindAll(o => (o.GetTaskType()) == TaskInstance.Type.Constructing);
        assignedCount = 0;
        foreach (TaskInstance ti in constructionTasks)
        {
            if (ti.workers != null)
                assignedCount+= ti.workers.Count;

        }
        constructWorkersCount.text = "x" + assignedCount;
        constuctionTasks.Update(constructionTasks, DynamicUIItem.Mode.MiniIconTasks, true);

        List<TaskInstance> gatheringTasks = village.groupTasks.FindAll(o => (o.GetTaskType()) == TaskInstance.Type.Gathering);
        assignedCount = 0;
        foreach (TaskInstance ti in gatheringTasks)
        {
            if (ti.workers != null)
                assignedCount += ti.workers.Count;
        }
        gatherWorkersCount.text = "x" + assignedCount;
        gatherTasks.Update(gatheringTasks, DynamicUIItem.Mode.MiniIconTasks, true);

        List<TaskInstance> craftingTasks = village.groupTasks.FindAll(o => (o.GetTaskType()) == TaskInstance.Type.Crafting);
        assignedCount = 0;
        foreach (TaskInstance ti in craftingTasks)
        {
            if (ti.workers != null)
                assignedCount += ti.workers.Count;
        }
        craftWorkersCount.text = "x" + assignedCount;
        craftTasks.Update(craftingTasks, DynamicUIItem.Mode.MiniIconTasks, true);
		
        // Uses the same visible-and-unlocked filter as RefreshGatherTasks, so the resource list
        // matches the resources that get seeded tasks.
        List<TagAdvanced> availableResources = village.GetAvailableGatherResources().GetBaseAttributesAsList();
        availableResources = availableResources.FindAll(o => o.tag.visibleTag && Player.GetInstance().IsUnlocked(o.tag));
		resources.Update (availableResources, DynamicUIItem.Mode.TagAdvancedXLiner, true);
		
		List<CountEntityBase> bs = village.GetBuildings();
		buildings.Update(bs, DynamicUIItem.Mode.BuildingList, true);
		// CountAllInstances totals the building entries against the fixed cap.
		buildingCount.text = CountEntityBase.CountAllInstances(bs) + "/" + Settlement.MAX_BUILDING_COUNT;
	}

    /// <summary>
    /// The switch's result is ignored; whatever the base class returns is passed through unchanged.
    /// </summary>
    protected override bool ButtonClick(Selectable button)
    {
        bool pressed = base.ButtonClick(button);

        switch (button.name)
        {
            case "ButtonConstruct":
				Singleton<Theodor>.Instance.Close();
                ClosePanel();
                SettlementTasks panelConstruct = GUIManager.GetPanelThenClass<SettlementTasks>(GUIManager.Panels.SettlementTasks, GUIManager.UILayer.LayerScreens);
                panelConstruct.SetGroup(village, TaskInstance.Type.Constructing);
                break;

            case "ButtonGather":
                ClosePanel();
                SettlementTasks panelGather = GUIManager.GetPanelThenClass<SettlementTasks>(GUIManager.Panels.SettlementTasks, GUIManager.UILayer.LayerScreens);
                panelGather.SetGroup(village, TaskInstance.Type.Gathering);
                break;

            case "ButtonCraft":
                ClosePanel();
                SettlementTasks panelCraft = GUIManager.GetPanelThenClass<SettlementTasks>(GUIManager.Panels.SettlementTasks, GUIManager.UILayer.LayerScreens);
                panelCraft.SetGroup(village, TaskInstance.Type.Crafting);
                break;

            // The expedition panel is told to return to the overview when it closes. This panel is
            // closed only after the expedition panel has the group.
            case "NewExpedition":
				Singleton<Theodor>.Instance.Close();
				NewExpedition newExpedition = GUIManager.GetPanelThenClass<NewExpedition> (GUIManager.Panels.NewExpedition, GUIManager.UILayer.LayerScreens);
				newExpedition.overviewAfterClose = true;
				newExpedition.AddGroupToManage(village);
                ClosePanel();
                break;

            case "ButtonInventory":
                Inventory inventory = GUIManager.GetPanelThenClass<Inventory> (GUIManager.Panels.Inventory, GUIManager.UILayer.LayerScreens);
                // If the inventory cannot start at the settlement's position, it is closed again
                // and this panel stays open.
                if (inventory.StartAt(village.GetPosition()) == false)
                {
                    inventory.ClosePanel();
                }
                break;


			case "Close":
				Singleton<Theodor>.Instance.Close ();
				ClosePanel ();
				break;

            // Names without a case only log a warning; nothing else happens.
            default:
                Debug.LogWarning("Missing handler for " + button.name);
                break;
        }

        return pressed;
    }

    /// <summary>
    /// Handles right-clicks. It ignores events that do not carry a CountEntityBase and entries that
    /// are not Items. It opens EntityInfo on the overlay layer over the owning group's building
    /// list, starting at the clicked entry's index.
    /// </summary>
    public void ItemEntityInfo(object pObject, EventArgs e)
    {
        HoneyEvent<CountEntityBase> listEvent = e as HoneyEvent<CountEntityBase>;
        if (listEvent == null)
        {
            return;
        }

        CountEntityBase cb = listEvent.t0;
        if (cb.entity is Item)
        {
            EntityInfo entityInfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
            List<CountEntityBase> items = cb.entity.group.Get().GetBuildings();
            entityInfo.SetupList(items, items.IndexOf(cb));
        }
    }

    /// <summary>
    /// Accepts only events whose payload is a CountEntityBase. Only items tagged as buildings get a
    /// demolish popup; anything else returns silently.
    /// </summary>
    public void ItemChanged(object pObject, EventArgs e)
    {
        HoneyEvent<object> listEvent = e as HoneyEvent<object>;
        if (listEvent == null || (listEvent.t0 is CountEntityBase) == false)
        {
            return;
        }

        CountEntityBase countEntity = listEvent.t0 as CountEntityBase;

        if (countEntity.entity is Item)
        {
            Item item = countEntity.entity as Item;
			if (item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING) == false)
				return;
				
            // The popup supplies how many buildings to demolish. Dismantle materials are read
            // before the buildings are removed from the group.
            DemolishPopup.ButtonAction action = delegate(int buildingCount)
            {
                // determine the resources of the item
                List<TagAdvanced> items = item.GetDismantleMaterials();
                // remove the house
                GroupBase village = item.group.Get();
                village.SplitAndGet(item, buildingCount);
                // give player the items
                foreach (TagAdvanced t in items)
                {
                    // The int overload of Random.Range excludes its maximum. With t.count 2 and 3
                    // buildings, the result is 0 to 5, and a roll of 0 grants nothing for that
                    // material.
                    int count = UnityEngine.Random.Range (0, t.count * buildingCount);
                    if (count > 0)
                    {
                        Item demolishedItem = Item.list.Find(o => o.sourceTag == t.tag);
                        village.AddEntity(demolishedItem.Clone(), count);
                    }
                }
                // Refreshes from this panel's village field, not from the local group taken from
                // the item.
                UpdatePostDemolish();
            };

            // The action is handed to the popup as its callback; the panel does no demolition
            // itself.
            DemolishPopup.Open(countEntity, null,  action);
        }
    }
}
