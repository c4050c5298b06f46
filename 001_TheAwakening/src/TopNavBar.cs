/*
 * Runs a top navigation bar that switches between screens for the player's camp, settlement or
 * groups on one map tile, which is held in pos. The last awakened bar is kept in a static field.
 * Get opens the bar, SetPrefferedGroup points it at a group and that group's tile, and Remove
 * closes it unless one of the screens it opens is showing. Each toggle first runs and clears the
 * callbacks queued through RegisterForNavBar. It then opens its screen for the chosen group or the
 * selected tile, and closes the bar when no suitable group exists. Left and Right cycle the chosen
 * group among the player groups at pos and announce the new choice by event.
 */
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;

public class TopNavBar : Panel
{
	public delegate void ButtonAction();

	/// <summary>
	/// Set in Awake and cleared in ClosePanel; the static helpers below do nothing while it is
	/// null.
	/// </summary>
	public static TopNavBar instance;
	/// <summary>
	/// Callbacks queued by other code; every toggle that opens a screen invokes them in order and
	/// then empties the list, so each registration runs at most once.
	/// </summary>
	public List<ButtonAction> backCall = new List<ButtonAction>();

	/// <summary>
	/// Group whose name the bar shows and that the Equip, supplies and new expedition screens act
	/// on; direct writes to this field skip the label refresh the property performs.
	/// </summary>
	private GroupBase preferredSelectedGroup;

	/// <summary>
	/// Tile whose player groups the bar cycles through; SetPrefferedGroup sets it from the chosen
	/// group's position.
	/// </summary>
	public Vector3i pos;

	public GroupBase PreferredSelectedGroup
	{
		get { return preferredSelectedGroup; }
		// UpdateGroupNameArea may assign this property again when the group is not at pos; that
		// nested call finds the group present, fills the label and ends.
		set { preferredSelectedGroup = value; UpdateGroupNameArea(); }
	}

	public override void Awake()
	{
		instance = this;
		base.Awake();
	}

	public void RefreshButtons()
	{
		// Routed through AfterStart rather than calling RefreshButtonsUnSafe directly, which looks
		// up the named buttons.
		AfterStart(RefreshButtonsUnSafe, true, null);
	}

	private void RefreshButtonsUnSafe(object obj = null)
	{
		// Overview and production need a player camp or settlement on the tile, so both toggles
		// are disabled without one.
		bool privateSettleFound = GroupBase.CampOrSettlement(pos, GroupBase.GroupOwner.Player) != null;

		GetButton("VillageOverviewToggle").interactable = privateSettleFound;
		GetButton("ProductionToggle").interactable = privateSettleFound;

		// Turns on the toggle for whichever screen is already open, checked in this order; if none
		// is open, no toggle changes.
		if (GUIManager.IsOpen(GUIManager.Panels.SettlementOverview) || GUIManager.IsOpen(GUIManager.Panels.ExpeditionOverview))
			GetSellectableAsToggle("VillageOverviewToggle").isOn = true;
		else if (GUIManager.IsOpen(GUIManager.Panels.SettlementTasks))
			GetSellectableAsToggle("ProductionToggle").isOn = true;
		else if (GUIManager.IsOpen(GUIManager.Panels.Inventory))
			GetSellectableAsToggle("InventoryToggle").isOn = true;
		else if (GUIManager.IsOpen(GUIManager.Panels.Equip))
			GetSellectableAsToggle("EquipToggle").isOn = true;
		else if (GUIManager.IsOpen(GUIManager.Panels.GroupInfo))
			GetSellectableAsToggle("ManageSupplies").isOn = true;
		else if (GUIManager.IsOpen(GUIManager.Panels.NewExpedition))
			GetSellectableAsToggle("NewExpeditionToggle").isOn = true;

		UpdateGroupNameArea();
	}

	public override void ClosePanel()
	{
		// Clearing the static instance makes the next Get open a new bar.
		Player.GetInstance().SetVirtualGroup(null);
		instance = null;
		base.ClosePanel();
	}

	protected override bool ButtonClick(Selectable button)
	{
		// Every name handled in the switch claims the click, so the method returns true for it
		// whatever the base result.
		bool baseHandle = base.ButtonClick(button);

		switch (button.name)
		{
			case "VillageOverviewToggle" :
				baseHandle = true;
				VillageOverviewToggle(button as Toggle);
				break;

			case "ProductionToggle" :
				baseHandle = true;
				ProductionToggle(button as Toggle);
				break;

			case "InventoryToggle":
				baseHandle = true;
				InventoryToggle(button as Toggle);
				break;

			case "EquipToggle":
				baseHandle = true;
				EquipToggle(button as Toggle);
				break;

			case "ManageSupplies":
				baseHandle = true;
				SuppliesToggle(button as Toggle);
				break;

			case "NewExpeditionToggle":
				baseHandle = true;
				NewExpeditionToggle(button as Toggle);
				break;

			case "ButtonRename":
				baseHandle = true;
				RenamePopup.Open(preferredSelectedGroup, null, BackAndRefresh);
				break;
			
			case "Left":
				{
					baseHandle = true;
					// The list is rebuilt on each click in GetGroups order. With three groups and
					// index 1 selected, Left picks 0 and a second Left wraps to 2. A selection not
					// in the list resets to the first group.
					List<GroupBase> groupList = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(o => o.GetPosition() == pos);

					if (groupList.Count == 0)
						break;

					int curInd = groupList.IndexOf(preferredSelectedGroup);
					if (curInd == -1)
						preferredSelectedGroup = groupList[0];
					else
					{
						--curInd;
						if (curInd < 0)
							curInd = groupList.Count - 1;
						preferredSelectedGroup = groupList[curInd];
					}

					UpdateGroupNameArea();

					MHEventSystem.TriggerEvent(MHEvent.Name.UI_GROUP_SELECTION, this, new HoneyEvent<GroupBase>(preferredSelectedGroup));
				}
				break;

			case "Right":
				{
					baseHandle = true;
					// With three groups and index 2 selected, Right wraps to 0; an empty list
					// leaves everything unchanged and raises no event.
					List<GroupBase> groupList = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(o => o.GetPosition() == pos);

					if (groupList.Count == 0)
						break;

					int curInd = groupList.IndexOf(preferredSelectedGroup);
					if (curInd == -1)
						preferredSelectedGroup = groupList[0];
					else
					{
						++curInd;
						if (curInd >= groupList.Count)
							curInd = 0;
						preferredSelectedGroup = groupList[curInd];
					}

					UpdateGroupNameArea();

					MHEventSystem.TriggerEvent(MHEvent.Name.UI_GROUP_SELECTION, this, new HoneyEvent<GroupBase>(preferredSelectedGroup));
				}
				break;
		}

		return baseHandle;
	}

	/// <summary>
	/// Passed to RenamePopup; refreshes the label and the group's map marker, then announces the
	/// rename.
	/// </summary>
	private void BackAndRefresh()
	{
		UpdateGroupNameArea();
		preferredSelectedGroup.RefreshMarker();
		MHEventSystem.TriggerEvent(MHEvent.Name.UI_GROUP_RENAME, this, new HoneyEvent<GroupBase>(preferredSelectedGroup));
	}

	public void RegisterForNavBar(ButtonAction action)
	{
		backCall.Add(action);
	}

	private void UpdateGroupNameArea(object obj = null)
	{
		List<GroupBase> groupsAtPos = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(o => o.GetPosition() == pos);

		// Cycling is disabled while the overview or tasks screens are open; otherwise it needs at
		// least two groups on the tile.
		if (GUIManager.IsOpen(GUIManager.Panels.SettlementOverview) || GUIManager.IsOpen(GUIManager.Panels.ExpeditionOverview) || GUIManager.IsOpen(GUIManager.Panels.SettlementTasks))
		{
			GetButton("Left").interactable = false;
			GetButton("Right").interactable = false;
		}
		else
		{
			GetButton("Left").interactable = groupsAtPos.Count > 1;
			GetButton("Right").interactable = groupsAtPos.Count > 1;
		}

		// If no group is there, the label keeps its old text.
		if (!groupsAtPos.Contains(PreferredSelectedGroup))
		{
			if (groupsAtPos.Count == 0)
				return;

			PreferredSelectedGroup = groupsAtPos[0];
			return;
		}

		// The name label sits under the child object GroupSwiitch.
		GameObject groupInfo = GameObjectUtils.FindByName(gameObject, "GroupSwiitch");

		GameObjectUtils.FindByNameGetComponent<Text>(groupInfo, "GroupName").text = PreferredSelectedGroup.name;
	}

	private void VillageOverviewToggle(Toggle t)
	{
		// Only switching a toggle on acts. An already open target screen returns early, so queued
		// callbacks are not run again.
		if (t != null && t.isOn)
		{
			if (GUIManager.IsOpen(GUIManager.Panels.SettlementOverview) || GUIManager.IsOpen(GUIManager.Panels.ExpeditionOverview))
				return;

			if (backCall != null)
			{
				backCall.ForEach(o => o());
				backCall.Clear();
			}

			// Uses Gameplay.SelectedPosition rather than pos. A settlement opens the settlement
			// overview, an expedition the expedition overview, and no camp or settlement closes
			// the bar.
			GroupBase selGroup = GroupBase.CampOrSettlement(Gameplay.SelectedPosition, GroupBase.GroupOwner.Player);

			if (selGroup == null)
			{
				ClosePanel();
				return;
			}

			if (selGroup is Settlement)
			{
				SettlementOverview so = GUIManager.GetPanelThenClass<SettlementOverview>(GUIManager.Panels.SettlementOverview, GUIManager.UILayer.LayerScreens);
				so.SetVillage(selGroup as Settlement);
			}
			else if (selGroup is Expedition)
			{
				ExpeditionOverview eo = GUIManager.GetPanelThenClass<ExpeditionOverview>(GUIManager.Panels.ExpeditionOverview, GUIManager.UILayer.LayerScreens);
				eo.Set(selGroup as Expedition);
			}
		}
	}

	private void ProductionToggle(Toggle t)
	{
		if (t != null && t.isOn)
		{
			if (GUIManager.IsOpen(GUIManager.Panels.SettlementTasks))
				return;

			if (backCall != null)
			{
				backCall.ForEach(o => o());
				backCall.Clear();
			}

			GroupBase selGroup = GroupBase.CampOrSettlement(Gameplay.SelectedPosition, GroupBase.GroupOwner.Player);

			if (selGroup == null)
			{
				ClosePanel();
				return;
			}

			SettlementTasks st = GUIManager.GetPanelThenClass<SettlementTasks>(GUIManager.Panels.SettlementTasks, GUIManager.UILayer.LayerScreens);
			// The tasks screen opens on the gathering task type.
			st.SetGroup(selGroup, TaskInstance.Type.Gathering);
		}
	}

	private void InventoryToggle(Toggle t)
	{
		if (t != null && t.isOn)
		{
			if (GUIManager.IsOpen(GUIManager.Panels.Inventory))
				return;
			if (backCall != null)
			{
				backCall.ForEach(o => o());
				backCall.Clear();
			}
			Inventory inventory = GUIManager.GetPanelThenClass<Inventory>(GUIManager.Panels.Inventory, GUIManager.UILayer.LayerScreens);
			// When StartAt reports failure, both the inventory and the bar close.
			if (!inventory.StartAt(Gameplay.SelectedPosition))
			{
				inventory.ClosePanel();
				ClosePanel();
			}
		}
	}

	private void EquipToggle(Toggle t)
	{
		if (t != null && t.isOn)
		{
			if (GUIManager.IsOpen(GUIManager.Panels.Equip))
				return;
			if (backCall != null)
			{
				backCall.ForEach(o => o());
				backCall.Clear();
			}

			// The preferred group must still be among the player's groups; otherwise the bar
			// closes instead of opening Equip.
			if (preferredSelectedGroup != null && GroupBase.GetGroups(GroupBase.GroupOwner.Player).Contains(preferredSelectedGroup))
			{
				Equip equip = GUIManager.GetPanelThenClass<Equip>(GUIManager.Panels.Equip, GUIManager.UILayer.LayerScreens);
				equip.AddGroupToManage(preferredSelectedGroup, false);
			}
			else
				ClosePanel();
		}
	}

	private void SuppliesToggle(Toggle t)
	{
		if (t != null && t.isOn)
		{
			if (GUIManager.IsOpen(GUIManager.Panels.GroupInfo))
				return;
			if (backCall != null)
			{
				backCall.ForEach(o => o());
				backCall.Clear();
			}

			if (preferredSelectedGroup != null && GroupBase.GetGroups(GroupBase.GroupOwner.Player).Contains(preferredSelectedGroup))
			{
				GroupInfo suppliesManager = GUIManager.GetPanelThenClass<GroupInfo>(GUIManager.Panels.GroupInfo, GUIManager.UILayer.LayerScreens);
				suppliesManager.Setup(preferredSelectedGroup);
			}
			else
				ClosePanel();
		}
	}

	private void NewExpeditionToggle(Toggle t)
	{
		if (t != null && t.isOn)
		{
			if (GUIManager.IsOpen(GUIManager.Panels.NewExpedition))
				return;

			if (backCall != null)
			{
				backCall.ForEach(o => o());
				backCall.Clear();
			}

			if (preferredSelectedGroup != null && GroupBase.GetGroups(GroupBase.GroupOwner.Player).Contains(preferredSelectedGroup))
			{
				NewExpedition newExpedition = GUIManager.GetPanelThenClass<NewExpedition>(GUIManager.Panels.NewExpedition, GUIManager.UILayer.LayerScreens);
				// Set before the group is handed over.
				newExpedition.overviewAfterClose = true;
				newExpedition.AddGroupToManage(preferredSelectedGroup);
			}
			else
				ClosePanel();
		}
	}

	#region Static

	public static TopNavBar Get()
	{
		// Relies on Unity's object truthiness, so a destroyed bar also counts as absent and a new
		// panel opens on the under-overlays layer.
		return instance ? instance : GUIManager.GetPanelThenClass<TopNavBar>(GUIManager.Panels.TopNavBar, GUIManager.UILayer.LayerUnderOverlays);
	}

	public static void Remove()
	{
		if (instance == null)
			return;

		// Keeps the bar while any screen it can open is showing.
		if (GUIManager.IsOpen(GUIManager.Panels.SettlementOverview) || GUIManager.IsOpen(GUIManager.Panels.ExpeditionOverview) || GUIManager.IsOpen(GUIManager.Panels.SettlementTasks) || GUIManager.IsOpen(GUIManager.Panels.Inventory) || GUIManager.IsOpen(GUIManager.Panels.Equip) || GUIManager.IsOpen(GUIManager.Panels.GroupInfo) || GUIManager.IsOpen(GUIManager.Panels.NewExpedition))
			return;

		instance.ClosePanel();
	}

	public static void SetPrefferedGroup(GroupBase gb)
	{
		if (instance == null)
			return;

		// With no group passed and none chosen, falls back to the first player group at the
		// selected position, logging an error if there is none. Null passed while a group is
		// already chosen does nothing.
		if (gb == null && instance.preferredSelectedGroup == null)
		{
			List<GroupBase> groupsAtPos = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(o => o.GetPosition() == Gameplay.SelectedPosition);

			if (groupsAtPos.Count < 1)
			{
				Debug.LogError("Group count at selected position == 0!!!!");
				return;
			}

			gb = instance.preferredSelectedGroup = groupsAtPos[0];
		}
		else if (gb == null)
			return;

		// A group the player no longer owns closes the bar; otherwise the bar moves to that
		// group's tile and refreshes its label through AfterStart.
		if (GroupBase.GetGroups(GroupBase.GroupOwner.Player).Contains(gb))
		{
			instance.preferredSelectedGroup = gb;
			instance.pos = gb.GetPosition();
			instance.AfterStart(instance.UpdateGroupNameArea, false, null);
		}
		else
			instance.ClosePanel();
	}

	#endregion

	public override bool InputHandler()
	{
		// Always returns false.
		return false;
	}
}
