/*
 * Opens a popup for destroying items from a counted stack. Open fills the panel with the item
 * icon, a slider from 1 to the stack count and the two callbacks. Any button click closes the
 * popup before running the matching callback.
 */
using GoogleFu;
using HoneyFramework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DestroyPopup : Panel {

    public delegate void ButtonAction(int value);
    public event ButtonAction bt1;
    public event ButtonAction bt2;
    public ButtonAction close;
    public TheAwakening.CountEntityBase item;

    Text itemInfo;
    Slider itemSlider;

    public static void Open(TheAwakening.CountEntityBase item, ButtonAction btEvent1, ButtonAction btEvent2) {
        GameObject go = GUIManager.GetPanel(GUIManager.Panels.DestroyPopup, "DestroyItem", true, GUIManager.UILayer.LayerOverlays);
        if(go != null) {
            DestroyPopup popup = go.GetComponentInChildren<DestroyPopup>();
            popup.item = item;
            popup.bt1 = btEvent1;
            popup.bt2 = btEvent2;
            popup.itemSlider = go.FindByNameGetComponent<Slider>("Slider");
            popup.itemInfo = go.FindByNameGetComponent<Text>("Text2");

            Text min = popup.itemSlider.gameObject.FindByNameGetComponent<Text>("MinCount");
            Text max = popup.itemSlider.gameObject.FindByNameGetComponent<Text>("MaxCount");

            popup.itemSlider.minValue = 1;
            popup.itemSlider.maxValue = item.count;
            popup.itemSlider.wholeNumbers = true;

            min.text = "1";
            max.text = item.count.ToString();

            // The listener is added before the value is set to the full count, so the label tracks
            // the slider.
            popup.itemSlider.onValueChanged.AddListener((float a) => { popup.UpdateValue(); });
            popup.itemSlider.value = item.count;
            // For a single item the slider is hidden and the label is filled directly.
            if(item.count < 2) {
                popup.itemSlider.gameObject.SetActive(false);
                popup.UpdateValue();
            }

            popup.close = (value) => {
                popup.ClosePanel();
            };

            Image icon = go.FindByNameGetComponentInChildren<Image>("Stack", true);
            icon.sprite = item.entity.GetIcon();
        }
    }

    protected override bool ButtonClick(Selectable button) {
        bool consumed = base.ButtonClick(button);

        // Called on every click before the button switch, so any button closes the popup.
        if(close != null) {
            close(0);
        }

        switch(button.name) {
            case "Button1":
                if(bt1 != null) {
                    // Button1 always passes 0 rather than the slider count; only Button2 passes
                    // the chosen amount.
                    bt1(0);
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
        // Shows the bare name for a single item; otherwise the count comes first, for example "2 x
        // " before the name.
        if(item.count < 2) {
            itemInfo.text = TheAwakening.Localization.Translate(item.entity.GetName(), itemInfo);
        } else {
            itemInfo.text = itemSlider.value + " x " + TheAwakening.Localization.Translate(item.entity.GetName(), itemInfo);
        }
    }
}
