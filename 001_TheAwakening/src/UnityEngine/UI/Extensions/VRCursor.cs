using UnityEngine;

namespace UnityEngine.UI.Extensions{
	[AddComponentMenu("UI/Extensions/VR Cursor")]
	public class VRCursor : MonoBehaviour {

		//Public variables
		public float xSens;	//The sensitivity of the X mouse movement
		public float ySens; //The sensitivity of the Y mouse movement

		//Private variables
		Collider currentCollider;	//The collider we're currently pointing at

		///Once every frame
		void Update () {

			//Change the X and Y of the mouse position into actual lengths using sensitivity, then use this as the Cursor's position

			Vector3 position;
			// Screen pixels times sensitivity become world units; with xSens 0.01 a mouse x of 500
			// puts the cursor at x 5.
			position.x = Input.mousePosition.x * xSens;
			// With ySens 0.01 a mouse y of 300 gives 3 - 1 = 2.
			position.y = Input.mousePosition.y * ySens -1 ;
			// Depth comes from the current transform, so only x and y follow the mouse.
			position.z = this.transform.position.z;

			this.transform.position = position;

			VRInputModule.cursorPosition = this.transform.position; //Keep the VRInputModule updated on where the cursor is

			// If the mousebutton is pressed
			if (Input.GetMouseButtonDown (0)) {
				if (currentCollider) {
					VRInputModule.PointerSubmit(currentCollider.gameObject);	//Submit if it is
				}
			}
		}

		///When we enter another collider, like a button
		///Trigger
		void OnTriggerEnter(Collider other){
			VRInputModule.PointerEnter(other.gameObject);
			currentCollider = other;
		}

		///When we exit the collider
		///Trigger
		void OnTriggerExit(Collider other){
			VRInputModule.PointerExit(other.gameObject);
			// Any exit clears the target, so with overlapping colliders a click submits nothing
			// until the next enter.
			currentCollider = null;
		}
	}
}
