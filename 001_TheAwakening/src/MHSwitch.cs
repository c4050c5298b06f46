using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;

/// <summary>
/// A left/right selector that steps through localized option strings shown in a Text under root.
/// Assigning Value fires the callback and then refreshes the text and button states. Increase and
/// Decrease keep the value inside the options, and a -1 "negative" entry is reachable once
/// AddNegative has set a non-empty label. Inside a Panel, the button states are refreshed again
/// after the panel starts.
/// </summary>
class MHSwitch {
	public delegate void ButtonAction(MHSwitch source, int value);
	ButtonAction callback;
	List<string> options;

	string negative = null;

	Text text;
	Button up;
	Button down;
	int mValue = 0;

	public GameObject root;

	bool interactable = true;
	public int Value {
		get { return mValue; }
		// The callback fires on every assignment, including one that repeats the current value and
		// the one made by OverrideOptions. The constructor never uses this setter, so the callback
		// does not fire during construction.
		set {
			mValue = value;
			if (callback != null) {
				callback(this, Value);
			}
			UpdateText();
		}
	}

	public MHSwitch(GameObject root, List<string> options, ButtonAction callback) {
		this.callback = callback;
		this.options = options;
		this.root = root;

		down = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Button>(root, "Left");
		up = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Button>(root, "Right");
		text = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Text>(root, "Text");
		down.onClick.AddListener(()=> { Decrease(); } );
		up.onClick.AddListener(()=> { Increase(); });

		UpdateText();

		Panel panel = root.GetComponentInParent<Panel>();
		if(panel != null) {
			panel.AfterStart(UpdateButtonStatus);
		}
	}

	public MHSwitch(GameObject root, List<string> options) : this(root, options, null) { }
	
	/// <summary>
	/// A value of -1 shows the negative label only when one is set. A value outside the options
	/// leaves the text unchanged. The buttons are refreshed in every case.
	/// </summary>
	void UpdateText() {
		if(options != null && text != null) {
			if(mValue < options.Count) {
				if(mValue > -1) {
					text.text = Localization.Translate(options[mValue], text);
				} else if(mValue == -1 && negative != null && negative.Length > 0) {
					text.text = Localization.Translate(negative, text);
				}
			}
		}

		UpdateButtonStatus();
	}



	/// <summary>
	/// The unused parameter lets this method be passed to AfterStart. Down is disabled at 0 unless
	/// a negative label exists. Up is disabled at the last option; for example, with 3 options it
	/// turns off at value 2.
	/// </summary>
	void UpdateButtonStatus(object obj = null) {
		if(interactable == false || ((negative == null || negative.Length == 0) && Value == 0)) {
			down.interactable = false;
		} else {
			down.interactable = true;
		}

		if(interactable == false || Value >= options.Count - 1) {
			up.interactable = false;
		} else {
			up.interactable = true;
		}
	}

	void Increase() {
		if(options != null && options.Count > Value + 1) {
			Value++;
		}
	}

	/// <summary>
	/// From 0, this steps to -1 only when a negative label exists. Otherwise it does nothing.
	/// </summary>
	void Decrease() {
		if(options != null) {
			if(Value > 0 && options.Count > 0) {
				Value--;
			} else if(negative != null && negative.Length > 0) {
				Value = -1;
			}
		}
	}

	/// <summary>
	/// This only stores the label. The text and buttons reflect it on the next update.
	/// </summary>
	public void AddNegative(string negative) {
		this.negative = negative;
	}

	public void Interactable(bool value) {
		interactable = value;
		UpdateButtonStatus();
	}

	public List<string> GetOptions() {
		return options;
	}

	/// <summary>
	/// The call is ignored when selection is not below the new option count.
	/// </summary>
	public void OverrideOptions(List<string> options, int selection) {
		if (selection < options.Count) {
			this.options = options;
			Value = selection;
		}
	}

	public string GetName() {
		return root.name;
	}
	public GameObject GetRoot() {
		return root;
	}
}
