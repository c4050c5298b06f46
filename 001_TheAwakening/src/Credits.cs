/*
 * A Panel that closes itself on a button click after the base Panel handles it, and returns the
 * base result unchanged.
 */
using UnityEngine;

public class Credits : Panel {

	public Credits() : base() {

	}

	protected override bool ButtonClick(UnityEngine.UI.Selectable button) {
		bool consumed = base.ButtonClick(button);

		switch(button.name) {
			// The close case falls through into default, so any button, named or not, closes the
			// panel.
			case "ButtonClose":
			default:
				ClosePanel();
				break;
		}
		
		return consumed;
	}
}
