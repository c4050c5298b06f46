/*
 * Wraps a DynamicUIList of counted entities under a panel root. The list is built from the
 * inventory list item prefab, with item activation actions turned off and item-level drag and drop
 * turned on. Set records the group and writes its localized name into the header. It then takes
 * the group's non-building entries through Filter, can drop equipped items, sorts the result and
 * pushes it to the list. GetList returns the last list built this way.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using HoneyFramework;

public class InventoryPanel {

	public Text header;
    public TheAwakening.GroupBase group = null;
    public GameObject root;

	TheAwakening.DynamicUIList<TheAwakening.CountEntityBase> dynamicList;
	GameObject itemBase;

	/// <summary>
	/// Holds the most recent filtered and sorted view, which GetList returns. It starts empty so
	/// GetList has a list before the first Set.
	/// </summary>
	List<TheAwakening.CountEntityBase> curentViewLsit = new List<TheAwakening.CountEntityBase>();

	public InventoryPanel(Panel owner, GameObject panelRoot) {

		header = GameObjectUtils.FindByNameGetComponent<Text>(panelRoot, "Header");
		itemBase = Resources.Load("UI/ListItems/InventoryListItem") as GameObject;

		dynamicList = new TheAwakening.DynamicUIList<TheAwakening.CountEntityBase>(owner, panelRoot, itemBase);

        dynamicList.UseItemActivationsActions(false);
        dynamicList.SetDragAndDropMode(TheAwakening.DynamicUIList<TheAwakening.CountEntityBase>.DragAndDrop.Item, itemBase, TheAwakening.DynamicUIItem.Mode.CountEntity1Liner);

        root = panelRoot;
	}







	/// <summary>
	/// The order matters: the list is filtered, then trimmed of equipped items, then sorted in
	/// place, and only then displayed.
	/// </summary>
	public void Set(TheAwakening.GroupBase group, GameObject itemPrototype, Inventory.FilterMode filterMode, bool showEquipped) {
		this.group = group;

        if (header)
            header.text = TheAwakening.Localization.Translate(group == null ? string.Empty : group.name, header);

        curentViewLsit = Filter(filterMode, group.GetNonBuildings());

        if (showEquipped == false) {
            // This keeps every non-item entry and only those items whose owner is null. Items that
            // have an owner are therefore left out.
            curentViewLsit = curentViewLsit.FindAll(o => !(o.entity is TheAwakening.Item) || o.entity.GetAsItem().owner == null);
        }


        TheAwakening.CountEntityBase.SortInventory(curentViewLsit);
       
        dynamicList.Update(curentViewLsit, TheAwakening.DynamicUIItem.Mode.CountEntity1Liner, true, false);
    }

	public List<TheAwakening.CountEntityBase> GetList() {
		return curentViewLsit;
	}

	/// <summary>
	/// Returns the lowest offsetMin.y among the direct children of root, or 0 when none is
	/// negative. For example, children at -40 and -120 give -120. Grandchildren are not visited.
	/// </summary>
	public float RecalculateHeight(Transform root) {
		float total = 0;
		foreach(Transform tr in root) {
			RectTransform rectTransform = tr.GetComponent<RectTransform>();
			if(rectTransform != null && rectTransform.offsetMin.y < total) {
				total = rectTransform.offsetMin.y;
			}			
		}

		return total;
	}





	/// <summary>
	/// Everything returns a copy, and each FindAll returns a new list, so the in-place sort in Set
	/// never reorders the list passed in. A mode that no case handles returns null.
	/// </summary>
	List<TheAwakening.CountEntityBase> Filter(Inventory.FilterMode filterMode, List<TheAwakening.CountEntityBase> list) {
		List<TheAwakening.CountEntityBase> l = null;
		switch(filterMode) {
            case Inventory.FilterMode.Everything:
                l = new List<TheAwakening.CountEntityBase>(list);
                break;
            case Inventory.FilterMode.Villagers:
                l = list.FindAll(o => o.entity is TheAwakening.Character);
                break;
            case Inventory.FilterMode.Food:
                // Food and Equipment keep only items whose attributes satisfy Contains with the
                // given tag and 1. CraftResources keeps items that have any sourceTag.
                l = list.FindAll(o => o.entity is TheAwakening.Item && (o.entity as TheAwakening.Item).attributes.Contains(GoogleFu.Tags.rowIds.TAG_FOOD, 1));
                break;
            case Inventory.FilterMode.CraftResources:
                l = list.FindAll(o => o.entity is TheAwakening.Item && (o.entity as TheAwakening.Item).sourceTag != null);
                break;
            case Inventory.FilterMode.Equipment:
                l = list.FindAll(o => o.entity is TheAwakening.Item && (o.entity as TheAwakening.Item).attributes.Contains(GoogleFu.Tags.rowIds.TAG_EQUIPMENT, 1));
                break;
        }

        return l;
    }
}
