/*
 * Modal name-entry popup for creating or renaming a profile and choosing where it is stored. Open
 * fetches the panel, wires the caller's callbacks and fills the input field. UpdateToggles then
 * sets the storage toggles once the panel has started. A button click closes the panel and passes
 * the typed name, plus the location resolved by GetLocaltion, to the matching callback. Return and
 * Escape map to the two buttons.
 */
using TheAwakening;
using HoneyFramework;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NewProfilePopup : Panel
{
	/// <summary>
	/// Callback signature for both buttons: the entered name and the resolved save location.
	/// </summary>
	public delegate void ButtonAction(string str, TheAwakening.SaveManager.Location location);

	private InputField inputField;

	/// <summary>
	/// Open sets this to a delegate that only closes the panel, and that delegate ignores its
	/// arguments.
	/// </summary>
	public NewProfilePopup.ButtonAction close;

	private Text itemInfo;

	private Slider itemSlider;

	private TheAwakening.SaveManager.Location location;

	public event NewProfilePopup.ButtonAction bt1;

	public event NewProfilePopup.ButtonAction bt2;

    /// <summary>
    /// True when the popup was opened with OldLocation; GetLocaltion then reports OldLocation
    /// whatever the toggles show.
    /// </summary>
    private bool oldPersistent;

	public static void Open(string defaultValue, NewProfilePopup.ButtonAction btEvent1, NewProfilePopup.ButtonAction btEvent2, TheAwakening.SaveManager.Location location = TheAwakening.SaveManager.Location.PersistentData, bool blockSwitch = false)
	{
		GameObject panel = GUIManager.GetPanel(GUIManager.Panels.NewProfilePopup, "NewProfile", true, GUIManager.UILayer.LayerTopOverlays);
		if (panel != null)
		{
			NewProfilePopup popup = panel.GetComponentInChildren<NewProfilePopup>();
            popup.oldPersistent = location == TheAwakening.SaveManager.Location.OldLocation;
			// Plain assignment replaces any handlers previously added to these events.
			popup.bt1 = btEvent1;
			popup.bt2 = btEvent2;
			popup.close = delegate(string str, TheAwakening.SaveManager.Location loc)
			{
				popup.ClosePanel();
			};
			popup.inputField = GameObjectUtils.FindByNameGetComponent<InputField>(popup.gameObject, "InputField");
			popup.inputField.text = defaultValue;
			popup.inputField.Select();
			popup.inputField.ActivateInputField();
			popup.blockSwitch = blockSwitch;
			popup.location = location;
			// Deferred through AfterStart, so the toggles are set after the panel's start-up
			// rather than inside Open.
			popup.AfterStart(new Panel.DelayedCallWithData(popup.UpdateToggles), false, null);
		}
	}

	private void UpdateToggles(object obj)
	{
		// OldLocation has no toggle of its own, so it is shown on the SystemProfile toggle;
		// oldPersistent keeps it reported as OldLocation.
		switch (location)
		{
            case TheAwakening.SaveManager.Location.OldLocation:
                case TheAwakening.SaveManager.Location.PersistentData:
				GetSellectableAsToggle("SystemProfile").isOn = true;
				break;
			case TheAwakening.SaveManager.Location.GameDirectory:
				GetSellectableAsToggle("GameFolder").isOn = true;
				break;
		}
		if (blockSwitch)
		{
			GetSellectableAsToggle("GameFolder").interactable = false;
            GetSellectableAsToggle("SystemProfile").interactable = false;
		}
	}

    private bool blockSwitch;

	protected override bool ButtonClick(Selectable button)
	{
		bool result = base.ButtonClick(button);
		string name = button.name;
		if (name != null)
		{
			// Both buttons close the panel first and then call their callback only if the text is
			// non-empty, so an empty name just dismisses the popup.
			if (name == "Button1")
			{
				if (close != null)
				{
					close(string.Empty, GetLocaltion());
				}
				if (inputField.text.Length > 0 && this.bt1 != null)
				{
					this.bt1(inputField.text, GetLocaltion());
				}
				result = true;
			}
			else if (name == "Button2")
			{
				if (close != null)
				{
					close(string.Empty, GetLocaltion());
				}
                if (inputField.text.Length > 0 && this.bt2 != null)
				{
					this.bt2(inputField.text, GetLocaltion());
				}
				result = true;
			}
		}
		return result;
	}

	public override bool InputHandler()
	{
		bool result;
		if (Status != Panel.PanelStatus.Open)
		{
			result = true;
		}
		else
		{
			// Return triggers Button2 and Escape triggers Button1; the handler reports true
			// whether or not the panel is open.
			if (Input.GetKeyDown(KeyCode.Return))
			{
				this.ClickSelectable("Button2");
			}
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				this.ClickSelectable("Button1");
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Resolution order is oldPersistent first, then SystemProfile to PersistentData, then
	/// GameFolder to GameDirectory. With neither toggle on, it falls back to OldLocation.
	/// </summary>
	private TheAwakening.SaveManager.Location GetLocaltion()
	{
        if (oldPersistent)
        {
            return TheAwakening.SaveManager.Location.OldLocation;
        }
        else if (GetSellectableAsToggle("SystemProfile").isOn)
		{
			return TheAwakening.SaveManager.Location.PersistentData;
		}
		else if (GetSellectableAsToggle("GameFolder").isOn)
		{
			return TheAwakening.SaveManager.Location.GameDirectory;
		}
        return TheAwakening.SaveManager.Location.OldLocation;
	}
}
