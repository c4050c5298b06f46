/*
 * Shows a popup with a heading, body text and up to three buttons. Open gets the panel from
 * GUIManager, translates the texts and stores one callback per button. It then defers button setup
 * to LateUpdate through AfterStart, packing the three names and the popup into a HoneyEvent.
 * LateUpdate hides each button whose name is empty and binds Escape and Return to visible buttons.
 * While the panel is open, a key press or click goes to ButtonClick, which runs the close delegate
 * before the matching button's event.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;

public class GenericPopup : Panel
{
	public event ButtonAction bt1;
	public event ButtonAction bt2;
	public event ButtonAction bt3;
	/// <summary>
	/// A plain field rather than an event; Open sets it to close the popup, and ButtonClick calls
	/// it before any button event.
	/// </summary>
	public ButtonAction close;

	public delegate void ButtonAction();

	#region Static Methods

	/// <summary>
	/// Returns null when GUIManager gives no panel; a panel without a GenericPopup component also
	/// yields null.
	/// </summary>
	public static GenericPopup Open(string title, string body, string btName1, GenericPopup.ButtonAction btEvent1 = null, string btName2 = "", GenericPopup.ButtonAction btEvent2 = null, string btName3 = "", GenericPopup.ButtonAction btEvent3 = null)
	{
		GameObject res = GUIManager.GetPanel(GUIManager.Panels.GenericPopup, title, true, GUIManager.UILayer.LayerOverlays);
		if (res != null)
		{
			Text head = GameObjectUtils.FindByNameGetComponent<Text>(res, "Heading");
			head.text = Localization.Translate(title, res);

			Text text = GameObjectUtils.FindByNameGetComponent<Text>(res, "Text1");
			text.text = Localization.Translate(body, res);

			GenericPopup popup = res.GetComponentInChildren<GenericPopup>();
			if (popup != null)
			{
				popup.close = delegate() { popup.ClosePanel(); };
				popup.bt1 = btEvent1;
				popup.bt2 = btEvent2;
				popup.bt3 = btEvent3;
				// Button setup waits for AfterStart; the names travel as t0 to t2 and the popup as
				// t3 of the HoneyEvent.
				popup.AfterStart(LateUpdate, false, new HoneyEvent<string, string, string, Panel>(btName1, btName2, btName3, popup));
			}
			return popup;
		}
		return null;
	}

	private static void LateUpdate(object obj)
	{
		HoneyEvent<string, string, string, Panel> he = obj as HoneyEvent<string, string, string, Panel>;
		string btName1 = he.t0;
		string btName2 = he.t1;
		string btName3 = he.t2;
		GenericPopup popup = he.t3 as GenericPopup;

		// defEnter ends up as the first visible button and defEsc as the last; with only Button1
		// and Button3 named, Escape goes to Button1 and Return to Button3.
		string defEnter = string.Empty;
		string defEsc = string.Empty;
		GameObject bt = GameObjectUtils.FindByName(popup.gameObject, "Button1");
		if (btName1 == string.Empty)
		{
			bt.SetActive(false);
		} else
		{
			UIUtils.SetText(bt, "Text", Localization.Translate(btName1, bt));
			defEnter = "Button1";
			defEsc = "Button1";
		}

		bt = GameObjectUtils.FindByName(popup.gameObject, "Button2");
		if (btName2 == string.Empty)
		{
			bt.SetActive(false);
		} else
		{
			UIUtils.SetText(bt, "Text", Localization.Translate(btName2, bt));
			if (defEnter == string.Empty)
			{
				defEnter = "Button2";
			}
			defEsc = "Button2";
		}

		bt = GameObjectUtils.FindByName(popup.gameObject, "Button3");
		if (btName3 == string.Empty)
		{
			bt.SetActive(false);
		} else
		{
			UIUtils.SetText(bt, "Text", Localization.Translate(btName3, bt));
			if (defEnter == string.Empty)
			{
				defEnter = "Button3";
			}
			defEsc = "Button3";
		}

		// With a single visible button, both keys map to that same button.
		if (defEnter != string.Empty)
		{
			popup.MapTo(defEnter, KeyCode.Escape);
		}
		if (defEsc != string.Empty)
		{
			popup.MapTo(defEsc, KeyCode.Return);
		}
	}
	#endregion

	#region Public Methods
	#endregion

	#region Callbacks

	/// <summary>
	/// Creates the key mapping on first use; each key holds a list, so every call adds another
	/// entry, including repeats.
	/// </summary>
	private void MapTo(string button, KeyCode code)
	{
		Selectable sll = GetButton(button);
		if (mapping == null)
		{
			mapping = new Dictionary<KeyCode, List<Selectable>> ();
		}
		if (mapping.ContainsKey(code))
		{
			mapping[code].Add(sll);
		} else
		{
			mapping[code] = new List<Selectable>();
			mapping[code].Add(sll);
		}
	}

	/// <summary>
	/// Always returns true; mapped keys are processed only while the panel status is Open.
	/// </summary>
	public override bool InputHandler()
	{
		if (Status != PanelStatus.Open)
		{
			return true;
		}
		if (mapping != null)
		{
			ProcessMappings();
		}
		return true;
	}

	protected override bool ButtonClick(Selectable button)
	{
		bool ret = base.ButtonClick(button);
		// Runs for every click, so any button closes the popup before its own callback runs; the
		// three named buttons force a true return.
		if (close != null)
		{
			close();
		}
		switch (button.name)
		{
			case "Button1":
				if (bt1 != null)
				{
					bt1();
				}
				ret = true;
				break;
			case "Button2":
				if (bt2 != null)
				{
					bt2();
				}
				ret = true;
				break;
			case "Button3":
				if (bt3 != null)
				{
					bt3();
				}
				ret = true;
				break;
		}
		return ret;
	}
	#endregion
}
