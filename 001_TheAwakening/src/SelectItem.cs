/*
 * On any pointer click, raises the item-selected event by its name string, passing itself as the
 * sender and wrapped in a HoneyEvent.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using HoneyFramework;

public class SelectItem : MonoBehaviour, IPointerClickHandler {

	public void OnPointerClick(PointerEventData eventData) {
		HoneyEvent<SelectItem> data = new HoneyEvent<SelectItem>(this);
		MHEventSystem.TriggerEvent(MHEvent.Name.ITEM_SELECTED.ToString(), this, data);
	}
}
