using UnityEngine;

public class TargetPointer {

	private static GameObject arrowBase;
	private static GameObject previousArrow;

	/// <summary>
	/// Creates and maintains arrow object.
	/// </summary>
	/// <param name="root">Something but game object, arrow will be generated there.</param>
	/// <param name="animator">The rect transform of anything inside minigame canvas</param>
	/// <param name="from">From.</param>
	/// <param name="to">To.</param>
	public static void Target(GameObject root, RectTransform animator, Vector3 from, Vector3 to){

		if(arrowBase == null){
			arrowBase = Resources.Load (Card.EFFECT_PATH+"/TargetArrow") as GameObject;
			if (arrowBase == null) {
				Debug.LogError ("Missing "+Card.EFFECT_PATH+"/TargetArrow asset for minigame");
				return;
			}
		}
		// Only one arrow exists at a time; the previous one is destroyed first.
		Clear ();
		
		previousArrow = GameObject.Instantiate (arrowBase) as GameObject;
		previousArrow.transform.SetParent (root.transform);
		float dist = (to - from).magnitude;
		if (dist > 0f) {
			
			// 430 is the arrow's length at scale 1, so the arrow is stretched along its local up
			// axis to reach the target.
			float scaler = dist/430f;
			
			previousArrow.transform.localScale = new Vector3(1,scaler,1);
		}
		
		// The arrow model points up, so it is rotated from up toward the target.
		Quaternion intendedRot = Quaternion.FromToRotation (Vector3.up, to - from);
		
		previousArrow.transform.localRotation = intendedRot;
		previousArrow.transform.position = from;
	}

	/// <summary>
	/// Clears this arrow object.
	/// </summary>
	public static void Clear(){
		if (previousArrow != null)
			GameObject.Destroy(previousArrow);
		
		previousArrow = null;
	}
}
