/*
 * Shows the deity choice screen before a new game. Start binds the deity toggles, bonus tiers,
 * deity card, difficulty switch and village focus switch, then restores the saved god and focus
 * from PlayerPrefs and draws the screen. Clicking a god toggle updates selectedGod and redraws
 * through UpdateScreen. PlayButton saves the choices, passes god, difficulty and focus to Gameplay
 * and Player, and starts loading. The RefreshDiff overloads keep the difficulty switch matched to
 * Difficulty's current setting, including after the customise overlay closes.
 */
using GoogleFu;
using HoneyFramework;
using System;
using System.Collections.Generic;
using System.Text;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;

public class DeitySelection : Panel {
    /// <summary>
    /// Maps toggle GameObject names in the panel to god tags. Start and ButtonClick find gods only
    /// through these names, so a renamed toggle drops out of selection.
    /// </summary>
    public Dictionary<string, Tag> buttonNames;

    private Tag selectedGod;

    private Slider xpProgress;
    private Text xpText;
    private List<TMPro.TextMeshProUGUI> tierDescription;
    private List<Image> tierImage;

    private Image selectedGodImage;
    private Text selectedGodImageName;
    private Text selectedGodName;
    private Text selectedGodDescription;
    private Button playButton;

    private MHSwitch focusSwitch;
    private MHSwitch difficultySwitch;

    public DeitySelection() {
        buttonNames = new Dictionary<string, Tag>{
            { "VelesButton", Tags.rowIds.TAG_BOG_VELES },
            { "SvarogButton", Tags.rowIds.TAG_BOG_SVAROG },
            { "ZoryaButton", Tags.rowIds.TAG_BOG_ZORYA },
            { "HorosButton", Tags.rowIds.TAG_BOG_HOROS },
            { "MokoshButton", Tags.rowIds.TAG_BOG_MOKOSH },
            { "MorenaButton", Tags.rowIds.TAG_BOG_MORENA },
            { "LadaButton", Tags.rowIds.TAG_BOG_LADA },
            { "PerunButton", Tags.rowIds.TAG_BOG_PERUN } };

        selectedGod = Tags.rowIds.TAG_BOG_VELES;
    }

    public override void Start() {
        base.Start();

        Toggle sellectTgl = null;
        Toggle[] toggles = gameObject.GetComponentsInChildren<Toggle>(true);
        foreach(Toggle tgl in toggles) {
            if(buttonNames.ContainsKey(tgl.name)) {
                Tag godTag = buttonNames[tgl.name];
                int lvl = PlayerProfile.GetProgress(godTag);
                // Negative progress swaps the toggle background to the god's "2" sprite, the same
                // variant UpdateScreen shows for a god with no level. The first toggle with
                // progress of zero or more becomes the default choice.
                if(lvl < 0) {
                    God god = God.Get(godTag);
                    Image img = tgl.gameObject.FindByNameGetComponent<Image>("Background");
                    img.sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, god.image + "2");
                } else if(sellectTgl == null) {
                    sellectTgl = tgl;
                }
            }
        }
        // Relies on at least one mapped toggle having non-negative progress, since sellectTgl is
        // read here.
        selectedGod = buttonNames[sellectTgl.name];

        playButton = gameObject.FindByNameGetComponent<Button>("PlayButton");

        //Bonus Panel
        GameObject go = gameObject.FindByName("BonusPanel");
        xpProgress = go.FindByNameGetComponent<Slider>("Progress");
        xpText = go.FindByNameGetComponent<Text>("XP");

        tierDescription = new List<TMPro.TextMeshProUGUI>();
        tierImage = new List<Image>();
        // Five tiers, Tier1 to Tier5, are stored at indices 0 to 4, so UpdateScreen reaches them
        // by tier number minus one.
        for(int i = 1; i <= 5; i++) {
            tierDescription.Add(go.FindByNameGetComponentInChildren<TMPro.TextMeshProUGUI>("Tier" + i));
            tierImage.Add(go.FindByNameGetComponentInChildren<Image>("Tier" + i));
        }

        //Deity Panel
        selectedGodImage = gameObject.FindByNameGetComponent<Image>("GodBig");
        selectedGodImageName = gameObject.FindByNameGetComponent<Text>("GodImageName");
        selectedGodName = gameObject.FindByNameGetComponent<Text>("GodName");
        selectedGodDescription = gameObject.FindByNameGetComponent<Text>("GodDescription");

        // This first call creates the difficulty switch, because difficultySwitch is still null.
        RefreshDiff();

        //Village Focus
        List<string> focusOptions = new List<string> { "UI_FOCUS_WARRIORS", "UI_FOCUS_WORKERS", "UI_FOCUS_VILLAGERS" };
        GameObject gameObject2 = gameObject.FindByName("VillageFocus");
        focusSwitch = new MHSwitch(gameObject2, focusOptions);

        //Preffered god and Focus
        try {
            if(PlayerPrefs.HasKey(PREFFERED_GOD)) {
                string godOID = PlayerPrefs.GetString(PREFFERED_GOD);
                // An unknown OID gives null, which keeps the default god chosen above.
                selectedGod = Tag.Get(godOID) ?? selectedGod;

                // Reverse lookup from tag to toggle name, so the restored god's card is the one
                // switched on below.
                foreach(var pair in buttonNames) {
                    if(pair.Value == selectedGod) {
                        sellectTgl = GetSellectableAsToggle(pair.Key);
                        break;
                    }
                }
            }

            if(PlayerPrefs.HasKey(PREFFERED_FOCUS)) {
                focusSwitch.Value = PlayerPrefs.GetInt(PREFFERED_FOCUS);
            }
        } catch { }

        sellectTgl.isOn = true; //Sets the card selection
        UpdateScreen();
    }

    private const string PREFFERED_GOD = "Setting Preffered God";
    private const string PREFFERED_FOCUS = "Setting Preffered Focus";

    protected override bool ButtonClick(Selectable button) {
        // God toggles are handled here and return true without reaching base.ButtonClick.
        if(buttonNames.ContainsKey(button.name)) {
            selectedGod = buttonNames[button.name];
            UpdateScreen();
            return true;
        }

        bool consumed = base.ButtonClick(button);
        switch(button.name) {
            case "PlayButton":
                ClosePanel();

                try {
                    // Stores the god as its OID string, the form Start reads back with Tag.Get.
                    PlayerPrefs.SetString(PREFFERED_GOD, selectedGod.OIDstring);
                    PlayerPrefs.SetInt(PREFFERED_FOCUS, focusSwitch.Value);
                    PlayerPrefs.Save();
                } catch { }

                Gameplay.GetInstance().difficulty = this.difficultySwitch.Value;
                Gameplay.GetInstance().villageFocus = this.focusSwitch.Value;
                // The switch index is cast straight to DifficultyPresets, so the option order in
                // RefreshDiff must match that enum's values. An appended custom option gives index
                // 4.
                Gameplay.GetInstance().difficultySettings = Difficulty.CreateDifficulty((DifficultyPresets)this.difficultySwitch.Value);

                // The chosen god's tag is set to 1 as a player attribute before Loading starts the
                // game.
                Player.GetInstance().GetAttributes().SetAttributeTo(selectedGod, 1);
                Player.GetInstance().selectedGod = selectedGod;
                Loading.StartLoadingGame();

                consumed = true;
                break;
            case "CustomiseDifficultyButton":
                Panel diffPanel = GUIManager.OpenPanel(GUIManager.Panels.Difficulty, GUIManager.UILayer.LayerOverlays);
                // When the overlay closes, RefreshDiff rereads the difficulty so the switch shows
                // whatever was set there.
                diffPanel.AfterClosed(RefreshDiff);
                consumed = true;
                break;
            case "BackButton":
                ClosePanel();
                GUIManager.OpenPanel(GUIManager.Panels.MainMenu);
                consumed = true;
                break;
        }
        
        return consumed;
    }

    void RefreshDiff() {
        // null binds to the object overload, which rebuilds the switch.
        RefreshDiff(null);
    }

    /// <summary>
    /// Change callback handed to the difficulty switch when it is created. Only indices 0 to 3, the
    /// four presets, are saved under DIFFICULTY_LEVEL. An appended custom option at index 4 fails
    /// the check 4 &lt; 4 and is not saved.
    /// </summary>
    void RefreshDiff(MHSwitch source, int value) {
        List<string> difficultyOptions = new List<string> { "UI_EASY", "UI_NORMAL", "UI_DIFFICULT", "UI_GODLIKE" };

        if(value > -1 && difficultyOptions.Count > value) {
            PlayerPrefs.SetInt(Difficulty.DIFFICULTY_LEVEL, value);
            PlayerPrefs.Save();
        }

        RefreshDiff(null);
    }

    void RefreshDiff(object obj) {
        List<string> difficultyOptions = new List<string> { "UI_EASY", "UI_NORMAL", "UI_DIFFICULT", "UI_GODLIKE" };
        string curDifficulty = Difficulty.GetScoreMultiplayerName();
        // When the current name is not a preset, such as a customised setting, it is appended as a
        // fifth option and selected, so curIndex becomes 4.
        int curIndex = difficultyOptions.IndexOf(curDifficulty);
        if(curIndex == -1) {
            difficultyOptions.Add(curDifficulty);
            curIndex = difficultyOptions.Count - 1;
        }

        if(difficultySwitch == null) {
            GameObject gameObject2 = gameObject.FindByName("Difficulty");
            this.difficultySwitch = new MHSwitch(gameObject2, difficultyOptions, RefreshDiff);
            this.difficultySwitch.Value = curIndex;
        } else {
            List<string> prevOptions = difficultySwitch.GetOptions();
            // Skips the rebuild when the count, the current entry and the selected index already
            // match. The count check runs first, so prevOptions[curIndex] cannot run past a
            // shorter list.
            if(prevOptions.Count == difficultyOptions.Count && prevOptions[curIndex] == difficultyOptions[curIndex] && difficultySwitch.Value == curIndex) {
                return;
            }
            this.difficultySwitch.OverrideOptions(difficultyOptions, curIndex);
        }
    }

    public void UpdateScreen() {
        int curLevel = PlayerProfile.GetInstance().GetCurrentLevel(selectedGod);
        int curXp = PlayerProfile.GetInstance().GetCurrentLevelXP(selectedGod);
        int xpForCurLvl = PlayerProfile.GetInstance().GetXPRequiredForLevel(curLevel);

        God godData = God.Get(selectedGod);

        if(curLevel > 0) {
            // Fraction of the current level filled. For example, 50 of 200 XP gives 0.25 and the
            // text "50/200" followed by the translated UI_XP.
            float progressValue = (float)curXp / (float)xpForCurLvl;
            xpProgress.value = progressValue;
            xpText.text = curXp + "/" + xpForCurLvl + " " + Localization.Translate("UI_XP", xpText);
        } else {
            xpProgress.value = 0;
            xpText.text = Localization.Translate("UI_REQUIRES_UNLOCK", xpText);
        }

        for(int i = 1; i <= 5; i++) {
            int j = i - 1;
            // Tiers below the level show as unlocked and the tier at the level shows as Normal.
            // Higher tiers are locked with generic text. With curLevel 2, Tier1 and Tier2 are
            // unlocked, Tier3 is Normal, and Tier4 and Tier5 are locked.
            if(j < curLevel) {
                tierImage[j].sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, "Tier" + i + "Unlocked");
                tierDescription[j].text = Localization.Translate(godData.GetTierDescription(i), tierDescription[j]);
            } else if(j == curLevel) {
                tierImage[j].sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, "Tier" + i + "Normal");
                tierDescription[j].text = Localization.Translate(godData.GetTierDescription(i), tierDescription[j]);
            } else {
                tierImage[j].sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, "Tier" + i + "Locked");
                tierDescription[j].text = Localization.Translate("UI_GOD_TIER_LOCKED", tierDescription[j]);
            }
        }

        if(curLevel > 0) {
            selectedGodImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, godData.image + "1");
            selectedGodDescription.text = Localization.Translate(godData.description, selectedGodDescription);
        } else {
            selectedGodImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, godData.image + "2");
            selectedGodDescription.text = Localization.Translate(godData.unlockDesc, selectedGodDescription);
        }
        selectedGodImageName.text = Localization.Translate(godData.name, selectedGodImageName);
        selectedGodName.text = Localization.Translate(godData.name, selectedGodName);

        // Play is enabled only for a god whose level is above zero.
        if(curLevel > 0) {
            playButton.interactable = true;
        } else {
            playButton.interactable = false;
        }
    }
}
