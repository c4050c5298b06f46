/*
 * Lets the player pick a language with toggles named after Localization.LNG values. Start switches
 * on the toggle for the saved language, and the first switch-on after that is swallowed, so
 * opening the panel does not reapply a language. Every later switch-on sets the language, closes
 * the panel and opens the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;

public class LanguageSelect : Panel
{
    bool initializedToggle = false;

    public override void Start()
    {
        base.Start();

        //SET LANGUAGE
        int selectedLanguage = PlayerPrefs.GetInt("SelectedLanguage");
        Localization.LNG lng = (Localization.LNG)selectedLanguage;
        // A toggle that is already on raises no change, so the flag is set here instead.
        if (!GetSellectableAsToggle(lng.ToString()).isOn)
            GetSellectableAsToggle(lng.ToString()).isOn = true;
        else
            initializedToggle = true;
    }

    protected override bool ButtonClick(Selectable button)
    {
        bool finished = base.ButtonClick(button);
        if (button is Toggle)
        {
            if ((button as Toggle).isOn)
            {
                if (!initializedToggle)
                {
                    initializedToggle = true;
                    return true;
                }
                switch (button.name)
                {
                    case "EN":
                        // English also reloads the default module before the language switches.
                        AdventureManager.ReloadDefaultModule();
                        Localization.SetLanguage(Localization.LNG.EN);
                        break;
                    case "DE":
                        Localization.SetLanguage(Localization.LNG.DE);
                        break;
                    case "FR":
                        Localization.SetLanguage(Localization.LNG.FR);
                        break;
                    case "FRC":
                        Localization.SetLanguage(Localization.LNG.FRC);
                        break;
                    case "RU":
                        Localization.SetLanguage(Localization.LNG.RU);
                        break;
                    case "PL":
                        Localization.SetLanguage(Localization.LNG.PL);
                        break;
                    case "CUSTOM":
                        Localization.SetLanguage(Localization.LNG.CUSTOM);
                        break;
                }
            }
            else
            {
                // Turning a toggle off does nothing and keeps the panel open.
                return true;
            }
        }
        // Non-toggle buttons also close the panel and return to the main menu.
        ClosePanel();

        GUIManager.OpenPanel(GUIManager.Panels.MainMenu, GUIManager.UILayer.LayerScreens);
        return finished;
    }
}
