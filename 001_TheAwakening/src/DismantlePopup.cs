/*
 * Opens a popup for taking apart a stack of items: the player picks a count on a slider and sees
 * the materials the items break into. Open fetches the panel, wires the two button callbacks, sets
 * up the slider from the stack size and fills in the icons. Clicking any button first runs close,
 * then the matching callback gets 0 or the chosen count.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TheAwakening;
using HoneyFramework;

public class DismantlePopup : Panel
{
	public delegate void ButtonAction(int value);
	public event ButtonAction bt1;
	public event ButtonAction bt2;
	/// <summary>
	/// Plain delegate set by Open, so that any button click closes the popup.
	/// </summary>
	public ButtonAction close;

	public TheAwakening.CountEntityBase item;
	private Text itemInfo;
	private Slider itemSlider;
	
	public static void Open(TheAwakening.CountEntityBase item, ButtonAction btEvent1, ButtonAction btEvent2)
	{
		GameObject root = GUIManager.GetPanel(GUIManager.Panels.DismantlePopup, "DismantleItem", true, GUIManager.UILayer.LayerOverlays);
		
		if (root != null)
		{
			DismantlePopup popup = root.GetComponentInChildren<DismantlePopup>();

			popup.item = item;
			popup.bt1 = btEvent1;
			popup.bt2 = btEvent2;
			popup.itemSlider = GameObjectUtils.FindByNameGetComponent<Slider>(root, "Slider");
			popup.itemInfo =GameObjectUtils.FindByNameGetComponent<Text>(root, "Text2");


			Text labelMin = GameObjectUtils.FindByNameGetComponent<Text>(popup.itemSlider.gameObject, "MinCount");
			Text labelMax =GameObjectUtils.FindByNameGetComponent<Text>(popup.itemSlider.gameObject, "MaxCount");
			popup.itemSlider.minValue = 1f;
			// The slider runs from 1 to the stack size in whole steps and starts at the full
			// stack.
			popup.itemSlider.maxValue = (float) item.count;
			popup.itemSlider.wholeNumbers = true;
			labelMin.text = "1";
			labelMax.text = item.count.ToString();


			// A single item needs no slider, so it is hidden and the text is set directly.
			if (item.count < 2)
			{
				popup.itemSlider.gameObject.SetActive(false);
				popup.UpdateValue();
			}

			popup.itemSlider.onValueChanged.AddListener((float a) => { popup.UpdateValue(); });
			popup.itemSlider.value = (float) item.count;



			popup.close = ((int value) => { popup.ClosePanel(); });
			Image stackIcon = GameObjectUtils.FindByNameGetComponentInChildren<Image>(root, "Stack", true);
			stackIcon.sprite = item.entity.GetIcon();
			Item i = item.entity as Item;

			GameObject itemParent = GameObjectUtils.FindByName(root, "RecoveredAutoLayout");
			GameObject item1 = GameObjectUtils.FindByName(itemParent, "Item1");
			GameObject item2 = GameObjectUtils.FindByName(itemParent, "Item2");


			// When both materials share a tag, only one icon is shown and the second slot is
			// hidden.
			if (i.material1 != null && i.material2 != null)
			{
				if (i.material1.tag == i.material2.tag)
				{
					GameObjectUtils.FindByNameGetComponentInChildren<Image>(item1, "Image").sprite = i.material1.tag.GetIcon();
					item2.SetActive(false);
				}
				else
				{
					GameObjectUtils.FindByNameGetComponentInChildren<Image>(item1,"Image").sprite = i.material1.tag.GetIcon();
					GameObjectUtils.FindByNameGetComponentInChildren<Image>(item2,"Image").sprite = i.material2.tag.GetIcon();
				}
			}
		}
	}

	protected override bool ButtonClick(Selectable button)
	{
		bool result = base.ButtonClick(button);

		// Runs before the switch, so the panel closes on any button, including ones not listed
		// below.
		if (close != null)
			close(0);

		switch(button.name)
		{
			
			case "Button1":

				if (bt1 != null)
					bt1(0);

				result = true;
				break;
				
			case "Button2":

				if (bt2 != null) 
					bt2(Mathf.RoundToInt(itemSlider.value));

				result = true;
				break;
				
		}
		
		return result;
	}

	public void UpdateValue()
	{
		// Adds an "N x " prefix only for stacks of two or more, where the slider is visible.
		if (item.count < 2)
			itemInfo.text = Localization.Translate(item.entity.GetName(), itemInfo);	
		else
			itemInfo.text = itemSlider.value +" x "+ Localization.Translate(item.entity.GetName(), itemInfo);	

	}
}
