/*
 * Opens a popup for dismantling some of a counted item stack. Open fills the reusable panel with
 * the item, a slider from 1 to the stack count and the dismantle material icons, and stores the
 * caller's two callbacks. A click on any button first closes the popup through close. Button1 or
 * Button2 then calls its callback with the rounded slider count.
 */
using GoogleFu;
using HoneyFramework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DemolishPopup : Panel {
    public delegate void ButtonAction(int count);
    public event ButtonAction bt1;
    public event ButtonAction bt2;
    public ButtonAction close;
    /// <summary>
    /// Stack being dismantled; UpdateValue reads its count and entity.
    /// </summary>
    public TheAwakening.CountEntityBase item;

    Text itemInfo;
    Slider itemSlider;

    public static void Open(TheAwakening.CountEntityBase item, ButtonAction btEvent1, ButtonAction btEvent2) {
        GameObject go = GUIManager.GetPanel(GUIManager.Panels.DemolishPopup, "DemolishPopup", true, GUIManager.UILayer.LayerOverlays);
        if(go != null) {
            DemolishPopup popup = go.GetComponentInChildren<DemolishPopup>();
            popup.item = item;
            popup.bt1 = btEvent1;
            popup.bt2 = btEvent2;
            popup.itemSlider = go.FindByNameGetComponent<Slider>("Slider");
            popup.itemInfo = go.FindByNameGetComponent<Text>("Text2");

            Text min = popup.itemSlider.gameObject.FindByNameGetComponent<Text>("MinCount");
            Text max = popup.itemSlider.gameObject.FindByNameGetComponent<Text>("MaxCount");
            min.text = "1";
            max.text = item.count.ToString();
            popup.itemSlider.minValue = 1;
            popup.itemSlider.maxValue = item.count;
            popup.itemSlider.wholeNumbers = true;
            // The listener is added before value is set to the full count, so the label follows
            // every slider move.
            popup.itemSlider.onValueChanged.AddListener((float a) => { popup.UpdateValue(); });
            popup.itemSlider.value = item.count;
            // A single item hides the slider and fills the label directly instead of through the
            // listener.
            if(item.count < 2) {
                popup.itemSlider.gameObject.SetActive(false);
                popup.UpdateValue();
            }

            go.FindByNameGetComponentInChildren<Image>("Stack", true).sprite = item.entity.GetIcon();

            List<TagAdvanced> upgradeItems = item.entity.GetAsItem().GetDismantleMaterials();
            // Two materials show both icons. Any other count shows only the first and hides Item2,
            // so the list must hold at least one entry.
            if(upgradeItems.Count == 2) {
                go.FindByNameGetComponentInChildren<Image>("Item1", true).sprite = upgradeItems[0].tag.GetIcon();
                go.FindByNameGetComponentInChildren<Image>("Item2", true).sprite = upgradeItems[1].tag.GetIcon();
            } else {
                go.FindByNameGetComponentInChildren<Image>("Item1", true).sprite = upgradeItems[0].tag.GetIcon();
                go.FindByName("Item2").SetActive(false);
            }

            popup.close = (count) => {
                popup.ClosePanel();
            };
        }
    }

    protected override bool ButtonClick(Selectable button) {
        bool consumed = base.ButtonClick(button);

        // Runs on every button, including ones base.ButtonClick handles, so any click closes the
        // popup.
        if(close != null) {
            close(0);
        }

        switch(button.name) {
            case "Button1":
                if(bt1 != null) {
                    // The slider is whole-number, so rounding only converts, for example, 3.0 to
                    // 3.
                    bt1(Mathf.RoundToInt(itemSlider.value));
                }
                consumed = true;
                break;
            case "Button2":
                if(bt2 != null) {
                    bt2(Mathf.RoundToInt(itemSlider.value));
                }
                consumed = true;
                break;
        }
        return consumed;
    }

    public void UpdateValue() {
        // The label is the bare name for a single item; otherwise the count comes first, for
        // example "3 x " before the translated name.
        if(item.count < 2) {
            itemInfo.text = TheAwakening.Localization.Translate(item.entity.GetName(), itemInfo);
        } else {
            itemInfo.text = itemSlider.value + " x " + TheAwakening.Localization.Translate(item.entity.GetName(), itemInfo);
        }
    }
}
