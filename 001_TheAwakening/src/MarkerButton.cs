/*
 * A pointer handler on a marker inside a Panel that connects clicks to group selection. Awake
 * finds the parent Panel and, when a Button is present, has its click call SelectOwner.
 * SelectOwner picks the panel's attached owner, or else the settlement on the panel's world hex.
 * Right press and release raise hex events, either for gb or for the hex under the mouse. A left
 * press on the already selected group calls HUD.SelectedGroup(false).
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using HoneyFramework;

public class MarkerButton : MonoBehaviour, IPointerDownHandler, IPointerClickHandler, IPointerUpHandler {

	Panel panel;
	public TheAwakening.GroupBase gb;

	void Awake() {
		panel = GetComponentInParent<Panel>();
		// The click listener is added only when both a parent Panel and a Button are found.
		if(panel != null) {
			Button b = GetComponent<Button>();
			if(b != null) {
				b.onClick.AddListener(() =>SelectOwner());
			}
		}
	}

	void SelectOwner() {
		if(panel.attachedToOwner != null) {
			TheAwakening.Gameplay.SelectedExpedition = panel.attachedToOwner;
		} else {
			// The panel's world position is converted to a hex, and a settlement on that same hex
			// is selected and announced with a MouseHexPress event. If no settlement is there,
			// nothing happens.
			Vector3i pos = HexCoordinates.GetHexCoordAt(panel.attachedToWorldPosition);
			TheAwakening.Settlement s = TheAwakening.Settlement.settlements.Find(o => { return o.GetPosition() == pos; });
			if(s != null) {
				TheAwakening.Gameplay.SelectedExpedition = s;
				MHEventSystem.TriggerEvent(InputManager.Event.MouseHexPress, this, new HexSelectionEvent(s.GetPosition()));
			}
		}
	}

	public void OnPointerClick(PointerEventData eventData) {
	}

    public void OnPointerDown(PointerEventData eventData) {
		// RightClick
		if(eventData.button == PointerEventData.InputButton.Right) {
			// Right-press events are raised only for markers not attached to an owner, and only
			// when gb is not already the selected group.
			if(panel.attachedToOwner == null && TheAwakening.Gameplay.SelectedExpedition != gb) {
				MHEventSystem.TriggerEvent(InputManager.Event.MouseHexRightPress, this, new HexSelectionEvent(gb.GetPosition(), true));
				MHEventSystem.TriggerEvent(InputManager.Event.MouseHexOver, this, new HexSelectionEvent(gb.GetPosition(), true));
			}
		} 
		
		// LeftClick
		if(eventData.button == PointerEventData.InputButton.Left) {
			if(panel.attachedToOwner != null) {
				if(TheAwakening.Gameplay.SelectedExpedition == panel.attachedToOwner) {
					HUD.SelectedGroup(false);
				}
			} else {
				if(TheAwakening.Gameplay.SelectedExpedition == gb) {
					HUD.SelectedGroup(false);
				}
			}
		}
	}

	public void OnPointerUp(PointerEventData eventData) {		
		if(eventData.button == PointerEventData.InputButton.Right) {
			// When the pointer is not over any UI object, the mouse ray is cast onto the
			// horizontal plane through the origin, but only while the world is ready. The hex at
			// the hit point becomes the release target. In the other cases the release goes to
			// gb's hex, provided gb is set.
			if(!EventSystem.current.IsPointerOverGameObject() && panel.attachedToOwner == null && TheAwakening.Gameplay.SelectedExpedition != gb) {
				Plane hPlane = new Plane(Vector3.up, Vector3.zero);
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// The initial value is replaced by Raycast's out parameter before it is used.
				float distance = 100;
				if(World.instance != null && (World.instance.status == World.Status.WORLD_READY) && hPlane.Raycast(ray, out distance)) {
					Vector3 target = ray.GetPoint(distance);
					Vector3i coords = HexCoordinates.GetHexCoordAt(target);
					MHEventSystem.TriggerEvent(InputManager.Event.MouseHexRightRelease, this, new HexSelectionEvent(coords, true));
				}
			} else if(gb != null) {
				MHEventSystem.TriggerEvent(InputManager.Event.MouseHexRightRelease, this, new HexSelectionEvent(gb.GetPosition(), true));
			}
		}
	}
}
