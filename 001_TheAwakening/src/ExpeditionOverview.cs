/*
 * Shows an expedition's gathering state and sets up its gathering tasks. Awake builds the
 * gathering-task list and the resource list, so it must run before Set. Set stores the expedition
 * and creates any missing infinite gathering tasks. It then fills the counters and lists, marks
 * the owned hexes on the map, centres the camera and shows map resources. ClosePanel undoes the
 * map marking and stops the resource display. The buttons hand the same expedition on to the task,
 * inventory or new-expedition panels.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using HoneyFramework;
using TheAwakening;
using GoogleFu;
using TtALoader;

public class ExpeditionOverview : Panel {
	private Expedition expedition;
	private Text gatherrersCount;
	private Text constructWorkersCount;
	private Text gatherWorkersCount;
	private Text craftWorkersCount;
	private DynamicUIList<TaskInstance> constuctionTasks;
	private DynamicUIList<TaskInstance> gatherTasks;
	private DynamicUIList<TaskInstance> craftTasks;
	private DynamicUIList<TagAdvanced> resources;
	private DynamicUIList<CountEntityBase> buildings;


	public override void Awake() {
		base.Awake();
		// Only the gathering widgets and the resource list are looked up and built here.
		GameObject prefabTaskGathering = (GameObject) Resources.Load("UI/ListItems/ProductionListItem");
		GameObject prefabTagAdvanced = (GameObject) Resources.Load("UI/ListItems/ResourcesListItem");

		this.gatherrersCount = GameObjectUtils.FindByNameGetComponentInChildren<Text>(this.gameObject, "GatheringCount");

		GameObject group = GameObjectUtils.FindByName(this.gameObject, "Gather");
		this.gatherWorkersCount = GameObjectUtils.FindByNameGetComponentInChildren<Text>(group, "LabelCraftersCount");
		this.gatherTasks = new DynamicUIList<TaskInstance>(this, group, prefabTaskGathering);


		group = GameObjectUtils.FindByName(this.gameObject, "Resources");
		this.resources = new DynamicUIList<TagAdvanced>(this, group, prefabTagAdvanced);
	}

	public void Set(Expedition exp) {
		this.expedition = exp;
		// The return value of GetGatheringArea is not used.
		exp.groupHadFuel = exp.GetFuel().Count > 0;
		exp.GetGatheringArea();

		// Tasks are created before RefreshScreen so the new ones already appear in the gathering
		// list.
		this.RefreshGatherTasks(exp);
		this.RefreshScreen();

		List<Vector3i> area = exp.ownedHexes;
		// Each owned hex gets ownership value 1; ClosePanel later clears this marking through
		// ClearMarkedArea.
		foreach (Vector3i v in area) {
			Roads.GetInstance().SetTerrainOwnership(v, 1);
 		}

		CameraControler.GetInstance().CenterAt(this.expedition.GetPosition());
		MapResources.GetInstance().ShowResourcesAt(this.expedition.GetPosition());

		this.SetTopNavbar(exp);
	}

	/// <summary>
	/// Makes sure each visible, unlocked gatherable resource has as many recipe-less tasks as its
	/// count asks for. Existing tasks are never removed.
	/// </summary>
	void RefreshGatherTasks(GroupBase group) {
		List<TagAdvanced> desiredResources = group.GetAvailableGatherResources().GetBaseAttributesAsList();
		desiredResources = desiredResources.FindAll(o => o.tag.visibleTag && Player.GetInstance().IsUnlocked(o.tag));
		// Only tasks with no recipe are counted as existing gathering tasks.
		List<TaskInstance> tasks = group.groupTasks.FindAll(o => o.recipe.Get() == null);

		// Integer division, so for example 3 or 2 both give 1.
		int expectedLow = Gameplay.EconomyBlocker()/2;

		foreach (TagAdvanced t in desiredResources) {

			int currentCount = tasks.FindAll(o => o.entity.Get() != null && o.entity.Get().GetAsItem().sourceTag == t.tag).Count;

			// If currentCount already meets or exceeds t.count, the loop body never runs. Each new
			// task uses the first Item whose sourceTag matches, and nothing is added when no such
			// Item exists.
			for (int i = 0; i < t.count - currentCount; i++) { //Create missing tasks
				Item src = Item.list.Find(o => o.sourceTag == t.tag);
				if (src != null) {

					// Example: with gatherMultiplier 1.5 and expectedLow 1, duration is 4 +
					// (int)(1.5 × 3) = 4 + 4 = 8.
					int duration = 4 + (int) (t.tag.gatherMultiplier * (4-expectedLow));

					TaskInstance newTask = new TaskInstance(src, group, duration);
					newTask.infinityCount = true;
					group.groupTasks.Add(newTask);
				}
			}
		}
	}

	public override void ClosePanel() {
		base.ClosePanel();
		HoneyFramework.Roads.GetInstance().ClearMarkedArea();
		MapResources.GetInstance().Stop();
	}

	void RefreshScreen() {
		int total = this.expedition.GetCharacters().Count;

		//update worker counters
		int assigned = 0;
		// Workers are summed over every group task, not only gathering ones. The same total is
		// shown both as assigned/total and as the "x" gather count.
		foreach (TaskInstance task in this.expedition.groupTasks) {
			if (task.workers != null) {
				assigned += task.workers.Count;
			}
		}
		this.gatherrersCount.text = assigned + "/" + total;
		List<TaskInstance> tasksGather = this.expedition.groupTasks.FindAll(o => o.GetTaskType() == TaskInstance.Type.Gathering);
		this.gatherWorkersCount.text = "x" + assigned;
		
		this.gatherTasks.Update(tasksGather, DynamicUIItem.Mode.MiniIconTasks);

		List<TagAdvanced> desiredResources = this.expedition.GetAvailableGatherResources().GetBaseAttributesAsList();
		desiredResources = desiredResources.FindAll(o => o.tag.visibleTag && Player.GetInstance().IsUnlocked(o.tag));
		this.resources.Update(desiredResources, DynamicUIItem.Mode.TagAdvancedXLiner);
	}

	protected override bool ButtonClick(Selectable button) {
		bool processed = base.ButtonClick(button);

		switch (button.name) {
			case "ButtonGather":
				this.ClosePanel();
				// This panel closes first, and then the task panel opens filtered to gathering for
				// this expedition.
				SettlementTasks settleTasks = GUIManager.GetPanelThenClass<SettlementTasks>(GUIManager.Panels.SettlementTasks, GUIManager.UILayer.LayerScreens);
				settleTasks.SetGroup(this.expedition, TaskInstance.Type.Gathering);
				break;
			case "ButtonInventory":
				Inventory inv = GUIManager.GetPanelThenClass<Inventory>(GUIManager.Panels.Inventory, GUIManager.UILayer.LayerScreens);
				// StartAt reports whether there is anything to show at the position; if not, the
				// inventory panel is closed again at once.
				bool open = inv.StartAt(this.expedition.GetPosition());
				if (!open) {
					inv.ClosePanel();
				}
				break;
			case "Close":
				this.ClosePanel();
				break;
			case "NewExpedition":
				NewExpedition newExp = GUIManager.GetPanelThenClass<NewExpedition>(GUIManager.Panels.NewExpedition, GUIManager.UILayer.LayerScreens);
				newExp.overviewAfterClose = true;
				newExp.AddGroupToManage(this.expedition);
				this.ClosePanel();
				break;
			// Any unhandled name logs a warning, even when the base handler already processed it.
			default:
				Debug.LogWarning("Missing handler for " + button.name);
				break;
		}
		return processed;
	}
}
