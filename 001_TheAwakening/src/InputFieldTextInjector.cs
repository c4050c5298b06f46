using UnityEngine;
using System.Collections;

//InputField has a bug that puts an empty space after settings the text through code
class InputFieldTextInjector : MonoBehaviour {

	string text;
	UnityEngine.UI.InputField inputField;

	/// <summary>
	/// inputField is only set in Start, so text set earlier is still applied one frame later.
	/// </summary>
	void Start () {
		inputField = GetComponent<UnityEngine.UI.InputField>();
	}

	public void SetText(string s) {
		text = s;

		// Null or empty text is stored but never applied.
		if(!string.IsNullOrEmpty(text)) {
			StartCoroutine(LateTextUpdate());
		}
	}

	IEnumerator LateTextUpdate() {
		// Waits one frame before writing to the field.
		yield return null;
		
		if(inputField != null) {
			inputField.text = text;
		}
	}
}
