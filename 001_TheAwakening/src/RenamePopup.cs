/*
 * Shows a rename dialog for a GroupBase or a Character. Open fills and focuses the reused panel's
 * input field and stores two callbacks. ButtonClick closes the panel on every button; Button2 then
 * writes non-empty text back to the target's name before bt2 runs, and Button1 only runs bt1.
 * InputHandler maps Return to Button2 and Escape to Button1.
 */
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;
using HoneyFramework;


public class RenamePopup : Panel
{
	private InputField inputField;
	
	public RenamePopup.ButtonAction close;
	public event RenamePopup.ButtonAction bt1;
	public event RenamePopup.ButtonAction bt2;
	public delegate void ButtonAction();

	public object item;
	private Text itemInfo;
	private Slider itemSlider;
	
	public RenamePopup () : 
			base()
	{
		return;
	}
	
	public static void Open(object target, RenamePopup.ButtonAction btEvent1, RenamePopup.ButtonAction btEvent2)
	{
		// A null target or any other type opens nothing.
		if (target == null || (!(target is GroupBase) && !(target is Character))) return;
		GameObject panel = GUIManager.GetPanel(GUIManager.Panels.RenamePopup, "Rename", true, GUIManager.UILayer.LayerTopOverlays);
		
		if (panel != null) 
		{
			RenamePopup popup = panel.GetComponentInChildren<RenamePopup>();
			popup.item = target;
			// Plain assignment replaces any handlers left from an earlier opening of the reused
			// panel.
			popup.bt1 = btEvent1;
			popup.bt2 = btEvent2;
			popup.close = ()=>
			{
				popup.ClosePanel();
			};
			popup.inputField = GameObjectUtils.FindByNameGetComponent<InputField>(popup.gameObject, "InputField");
			
			if (target is GroupBase){ 
				popup.inputField.text = (target as GroupBase).name;
			} else {
 				// A Character starts from its translated name, so confirming without edits stores
 				// that translated text as its name.
 				popup.inputField.text = Localization.Translate((target as Character).GetName());
			}
			popup.inputField.Select();
			popup.inputField.ActivateInputField();
		}
		return;
	}
	
	protected override bool ButtonClick(Selectable button)
	{
		bool ret = base.ButtonClick(button);
		
		// Runs before the switch, so the panel closes on any button, and bt1 and bt2 fire after
		// the close.
		if (close != null) {
			close();
		}
		switch (button.name)
		{
			case "Button1":
				if (bt1 != null) bt1();
				ret = true;
				break;
			case "Button2":
				// An empty field leaves the name unchanged, but bt2 still fires.
				if (inputField.text.Length > 0) {
					if (item is GroupBase) {
						(item as GroupBase).name = inputField.text;
					} else if (item is Character) {
						(item as Character).name = inputField.text;
					}
				}
				if (bt2 != null) bt2();
				ret = true;
				break;
		}
		return ret;
	}

	/// <summary>
	/// Handle the keystroke. The same key kan be handled in multiple places as events is procesed refore this is called.
	/// </summary>
	/// <returns><c>true</c>, if handler was inputed, <c>false</c> otherwise.</returns>
	public override bool InputHandler()
	{
		if (Status != PanelStatus.Open) {
			return true;
		}

		if(Input.GetKeyDown(KeyCode.Return)){
			ClickSelectable("Button2");
		}

		if(Input.GetKeyDown(KeyCode.Escape)){
			ClickSelectable("Button1");
		}
		return true;
	}

}
