/*
 * Lets the player dismantle, in one step, every eligible item held by one of two groups into raw
 * materials that go back into that same group. SetGroup stores the pair and queues UpdateScreen,
 * which labels the two buttons with each group's name. ButtonClick dismantles from the side whose
 * button was pressed and then closes the panel.
 */
using HoneyFramework;
using System;
using System.Collections.Generic;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;

public class MassDismantle : Panel {
	GroupBase left;
	GroupBase right;

	public MassDismantle() {
	}

	public void SetGroup(GroupBase left, GroupBase right) {
		this.left = left;
		this.right = right;
		AfterStart(UpdateScreen, false);
	}

	private void UpdateScreen(object obj) {
		TMPro.TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>(gameObject, "FromLeft");
		text.text = Localization.Translate("UI_DISMANTLE_FROM_GROUP") + " " + left.name;
		text = GameObjectUtils.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>(gameObject, "FromRight");
		text.text = Localization.Translate("UI_DISMANTLE_FROM_GROUP") + " " + right.name;
	}

	protected override bool ButtonClick(Selectable button) {
		bool result = base.ButtonClick(button);
		switch (button.name) {
			case "FromLeft":
				// Only unowned items whose source recipe exists and is marked canBeDismantled
				// qualify. FindAll returns a new list, so removing entries from left.entities
				// inside the loop does not disturb this iteration.
				List<CountEntityBase> itemsToDismantle = left.GetItems().FindAll(o => { return o.entity.GetAsItem().owner == null && o.entity.GetAsItem().sourceRecipe != null && o.entity.GetAsItem().sourceRecipe.canBeDismantled; });
				foreach (CountEntityBase itemToDissasemble in itemsToDismantle) {
					Item toDismantle = itemToDissasemble.entity.GetAsItem();
					List<TagAdvanced> materials = toDismantle.GetDismantleMaterials();
					foreach (TagAdvanced tag in materials) {
						// The yield factor is drawn between the recipe's reyieldChancePerMat and
						// the material's tag count, then scaled by stack size. For example, a
						// stack of 3 with r = 0.6 gives 1.8, which rounds to 2 materials; results
						// that round to 0 add nothing.
						float r = UnityEngine.Random.Range(toDismantle.sourceRecipe.reyieldChancePerMat, (float)tag.count);
						int amount = Mathf.RoundToInt(itemToDissasemble.count * r);
						if (amount > 0) {
							Item material = Item.list.Find(o => o.sourceTag == tag.tag);
							if (material != null) {
								left.AddEntity(material.Clone(), amount);
							}
						}
					}
					// The stack is removed even when it yielded nothing or when no Item matched
					// the material tag.
					left.entities.Remove(itemToDissasemble);
				}
			break;
			case "FromRight":
				// Same steps as FromLeft, applied to the right group.
				itemsToDismantle = right.GetItems().FindAll(o => { return o.entity.GetAsItem().owner == null && o.entity.GetAsItem().sourceRecipe != null && o.entity.GetAsItem().sourceRecipe.canBeDismantled; });
				foreach (CountEntityBase itemToDissasemble in itemsToDismantle) {
					Item toDismantle = itemToDissasemble.entity.GetAsItem();
					List<TagAdvanced> materials = toDismantle.GetDismantleMaterials();
					foreach (TagAdvanced tag in materials) {
						float r = UnityEngine.Random.Range(toDismantle.sourceRecipe.reyieldChancePerMat, (float)tag.count);
						int amount = Mathf.RoundToInt(itemToDissasemble.count * r);
						if (amount > 0) {
							Item material = Item.list.Find(o => o.sourceTag == tag.tag);
							if (material != null) {
								right.AddEntity(material.Clone(), amount);
							}
						}
					}
					right.entities.Remove(itemToDissasemble);
				}
			break;
		}
		// Any button, including one not handled above, closes the panel.
		ClosePanel();
		return result;
	}

}
