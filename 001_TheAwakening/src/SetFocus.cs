using UnityEngine;

using TheAwakening;

/// <summary>
/// Holds no behaviour; Start is empty.
/// </summary>
public class SetFocus : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
}
