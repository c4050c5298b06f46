/*
 * Shows and edits a group's supplies: member count, movement points, food and fuel time, food
 * variety ticks and two lists of consumables. Awake caches the text and toggle references, builds
 * the food and fuel lists and registers three event listeners. Setup, or a group-selection event,
 * stores the group and defers UpdateScreen through AfterStart. UpdateScreen refreshes the labels,
 * both lists and the two toggles, while an item-change event refreshes only the labels. Clicking a
 * toggle writes its state back to the group, and a right-clicked item opens EntityInfo on the list
 * that holds it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;

public class GroupInfo : Panel
{
	/// <summary>
	/// Set by Setup or GroupChanged; UpdateScreen and UpdateScreenNoList read it without a null
	/// check, so it must be set before they run.
	/// </summary>
	private GroupBase group;

	private Text heading;
	private Text groupSize;
	private Text movementPoints;
	private Text foodSupplies;
	private Text fuelSupplies;
	private Text foodVarierities;

	private DynamicUIList<CountEntityBase> fuelList;
	private DynamicUIList<CountEntityBase> foodList;

	/// <summary>
	/// Ten objects named "1" to "10" under ActiveBonus; index i holds the child named i+1.
	/// </summary>
	private List<GameObject> ticks;

	private Toggle newFuelMode;
	private Toggle newFoodMode;

	public GroupInfo() : base()
	{
	}

	#region Public Methods

	public override void Awake()
	{
		base.Awake();
		GameObject go = GameObjectUtils.FindByName(gameObject, "Heading");
		heading = GameObjectUtils.FindByNameGetComponent<Text>(go, "Text");
		go = GameObjectUtils.FindByName(gameObject, "CurrentSupplies");
		groupSize = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "VillagersCount");
		movementPoints = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "MP");
		foodSupplies = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "FoodTime");
		fuelSupplies = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "FuelTime");
		go = GameObjectUtils.FindByName(gameObject, "FoodBonus");
		GameObject bonus = GameObjectUtils.FindByName(go, "ActiveBonus");
		ticks = new List<GameObject>();
		// Exactly ten ticks are collected, matching the fixed bound of the loop in
		// UpdateScreenNoList.
		for (int i = 1; i <= 10; i++) {
			ticks.Add(GameObjectUtils.FindByName(bonus, i.ToString()));
		}
		foodVarierities = GameObjectUtils.FindByNameGetComponent<Text>(go, "FoodVarieties");

		GameObject itemPrefab = Resources.Load("UI/ListItems/ConsumableListItem") as GameObject;
		go = GameObjectUtils.FindByName(gameObject, "FuelConsumed");
		fuelList = new DynamicUIList<CountEntityBase>(this, go, itemPrefab);
		fuelList.UseItemActivationsActions(false);
		newFuelMode = GameObjectUtils.FindByNameGetComponent<Toggle>(go, "UseNewToggle");

		go = GameObjectUtils.FindByName(gameObject, "FoodConsumed");
		foodList = new DynamicUIList<CountEntityBase>(this, go, itemPrefab);
		foodList.UseItemActivationsActions(false);
		newFoodMode = GameObjectUtils.FindByNameGetComponent<Toggle>(go, "UseNewToggle");

		// Item changes refresh only the labels, not the lists, since the lists already show the
		// changed item.
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, UpdateScreenNoList, this);
		MHEventSystem.RegisterListener(MHEvent.Name.UI_GROUP_SELECTION, GroupChanged, this);
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, ShowEntityInfo, this);

		// Opens the GroupInfo lesson when the panel wakes; ClosePanel closes it again with
		// CloseIf.
		Singleton<Theodor>.Instance.Open(Theodor.Lesson.GroupInfo, false);
	}

	public override void ClosePanel()
	{
		base.ClosePanel();
		Singleton<Theodor>.Instance.CloseIf(Theodor.Lesson.GroupInfo);
	}

	/// <summary>
	/// Ignores events that carry no group and defers the switch through AfterStart.
	/// </summary>
	public void GroupChanged(object obj, EventArgs data)
	{
		HoneyEvent<GroupBase> he = data as HoneyEvent<GroupBase>;
		if (he == null || he.t0 == null)
		{
			return;
		}
		AfterStart(GroupChangedDelayCall, true, he.t0);
	}

	private void GroupChangedDelayCall(object o)
	{
		group = o as GroupBase;
		UpdateScreen();
	}

	/// <summary>
	/// Setup with specified Group.
	/// </summary>
	/// <param name="gb">The Group to be displayed in GUI and manipulated.</param>
	public void Setup(GroupBase gb)
	{
		// The group is stored before the deferred UpdateScreen runs, so that refresh reads the new
		// group.
		group = gb;
		AfterStart(UpdateScreen, false, null);
		SetTopNavbar(gb);
	}

	public void UpdateScreen(object obj = null)
	{
		UpdateScreenNoList(null, null);
		foodList.Update(group.GetFood(), DynamicUIItem.Mode.CountEntityAsSwitch, true, false);
		fuelList.Update(group.GetFuel(), DynamicUIItem.Mode.CountEntityAsSwitch, true, false);
		// Toggles are set from the group here; ButtonClick writes them back.
		newFuelMode.isOn = group.newFuelConsumptionMode;
		newFoodMode.isOn = group.newFoodConsumptionMode;
	}

	/// <summary>
	/// Searches fuel first, then food, and opens EntityInfo at the item's index. If the item is in
	/// neither list, the panel still opens but SetupList is never called.
	/// </summary>
	public void ShowEntityInfo(object obj, EventArgs e)
	{
		HoneyEvent<CountEntityBase> he = e as HoneyEvent<CountEntityBase>;
		if (he == null)
		{
			return;
		}
		CountEntityBase cb = he.t0;
		EntityInfo pc = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
		List<CountEntityBase> fuel = group.GetFuel();
		if (fuel.Contains(cb))
		{
			pc.SetupList(fuel, fuel.IndexOf(cb));
		} else
		{
			List<CountEntityBase> list = group.GetFood();
			if (list.Contains(cb))
			{
				pc.SetupList(list, list.IndexOf(cb));
			}
		}
	}

	public void UpdateScreenNoList(object obj, EventArgs e)
	{
		heading.text = group.name + " - " + Localization.Translate("UI_MANAGE_SUPPLIES", heading);
		groupSize.text = group.GetCharacters().Count.ToString();
		movementPoints.text = group.GetMP() + "/" + group.GetMaxMP();

		foodSupplies.text = group.GetFoodSuppliesTime().ToString();
		fuelSupplies.text = group.GetFuelSuppliesTime().ToString();

		// Variety count drives the ticks: 3 varieties light ticks 0 to 2 and hide the rest, and 10
		// or more light all ten.
		List<CountEntityBase> cbFood = group.GetFilteredFood();
		foodVarierities.text = cbFood.Count.ToString() + " " + Localization.Translate("UI_FOOD_VARIETIES", foodVarierities);
		int varieties = group.GetFilteredFood().Count;
		for (int i = 0; i < 10; i++)
		{
			ticks[i].SetActive(i < varieties);
		}
	}
	#endregion

	#region Callbacks

	protected override bool ButtonClick(Selectable button)
	{
		bool ret = base.ButtonClick(button);
		switch (button.name)
		{
			case "ButtonClose":
				ClosePanel();
				break;
		}
		// Toggles are found by reference to the clicked Selectable, and each one writes its isOn
		// value into the group only when a group is set.
		if (group != null)
		{
			if (button == newFuelMode)
			{
				group.newFuelConsumptionMode = newFuelMode.isOn;
			}
			if (button == newFoodMode)
			{
				group.newFoodConsumptionMode = newFoodMode.isOn;
			}
		}
		return ret;
	}
	#endregion
}
