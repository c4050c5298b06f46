/*
 * Raises the UI right-click event with itself as the sender on right-button clicks. Clicks with
 * any other button are ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using HoneyFramework;

class UIEventTrigger : MonoBehaviour, IPointerClickHandler {

	public void OnPointerClick(PointerEventData data) {
		if (data.button == PointerEventData.InputButton.Right) {
			MHEventSystem.TriggerEvent(MHEvent.Name.UI_RIGHT_CLICK, this);
		}
	}
}
