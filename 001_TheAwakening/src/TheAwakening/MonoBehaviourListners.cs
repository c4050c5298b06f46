/*
 * A component that calls an assignable onDestroy delegate when its object is destroyed, and that
 * can close a Panel on the same object.
 */
using UnityEngine;

namespace TheAwakening {
	public class MonoBehaviourListners : MonoBehaviour {
		public delegate void FunctionDelegate();

		public FunctionDelegate onDestroy;

		void OnDestroy() {
			if(onDestroy != null) {
				onDestroy();
			}
		}

		public void CloseIfPanel() {
			Panel panel = GetComponent<Panel>();
			if(panel != null) {
				panel.ClosePanel();
			}
		}
	}
}
