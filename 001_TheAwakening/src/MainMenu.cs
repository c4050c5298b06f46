/*
 * Runs the main menu panel. On Start it reads the save file into the static streamData, enables
 * Continue only when that read reports no error, reloads terrain definitions and the player
 * profile, and waits for Steam before unlocking the buttons. Clicks are routed by the clicked
 * object's name. Continue hands the stream to SaveManager and polls it in a coroutine until the
 * load succeeds or fails. The screenBusy flag and LockButtons/UnlockButtons keep clicks out while
 * coroutines run. The shared stream is closed and cleared when it is re-read, when a load fails
 * and when the panel closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;
using HoneyFramework;
using TMPro;
using Steamworks;

public class MainMenu : Panel {
    
    /// <summary>
    /// Holds the save bytes read by SaveManager.LoadTo. It is static, so it outlives any one menu
    /// instance, and Start closes any stream left by an earlier menu before reading again.
    /// </summary>
    public static MemoryStream streamData;

    /// <summary>Helper to stop double pressing buttons</summary>
    bool screenBusy;
    public static string buildVersion = "v1.20.2412.0";

    public MainMenu() {

    }
    /// <summary>
    /// Handles the button click event.
    /// </summary>
    /// <returns><c>true</c>, if the click was handled, <c>false</c> otherwise.</returns>
    /// <param name="button">The clicked button.</param>
    protected override bool ButtonClick(Selectable button) {
        // Reporting the click as handled while busy stops it from reaching the base panel as well
        // as this switch.
        if (screenBusy) return true;

        bool retVal = base.ButtonClick(button);
        switch (button.name) {
            case "NewGame":
                // A save only counts as present when Continue is enabled and the stream exists.
                // Then the popup's No button gets no action and Yes goes on to
                // OpenPreviousGameSummary; otherwise deity selection opens directly.
                if (GetButton("Continue").interactable && streamData != null) {
                    GenericPopup.Open("UI_WARNING", "UI_NEW_GAME_WILL_DESTROY_SAVE", "UI_NO", null, "UI_YES",
                        OpenPreviousGameSummary);
                } else {
                    OpenDeitySelection();
                }
                retVal = true;
            break;
            case "Continue":
                // Continue is disabled at once. If the stream is null it stays disabled and the
                // click result is whatever the base panel returned.
                GetButton("Continue").interactable = false;
                if (streamData != null) {
                    SaveManager.StartReadingBinary(streamData);
                    // StartCoroutine runs Waiting up to its first yield straight away, so
                    // screenBusy is already set when this call returns.
                    StartCoroutine(Waiting());
                    retVal = true;
                }
                break;
            case "EventsEditor":
                GUIManager.OpenPanel(GUIManager.Panels.AdventureEditor, GUIManager.UILayer.LayerScreens);
                retVal = true;
                break;
            case "Credits":
                GUIManager.OpenPanel(GUIManager.Panels.Credits, GUIManager.UILayer.LayerOverlays);
                retVal = true;
                break;
            case "Settings":
                GUIManager.OpenPanel(GUIManager.Panels.SettingsScreen, GUIManager.UILayer.LayerOverlays);
                retVal = true;
                break;
            case "ChangeProfile":
                GUIManager.OpenPanel(GUIManager.Panels.Profiles, GUIManager.UILayer.LayerScreens);
                retVal = true;
                break;
            case "Language":
                GUIManager.OpenPanel(GUIManager.Panels.LanguageSelect, GUIManager.UILayer.LayerOverlays);
                // The menu closes after the language overlay opens, which also closes and drops
                // the save stream.
                ClosePanel();
                retVal = true;
                break;

            case "Quit":
                GenericPopup.ButtonAction qapp = () => { Debug.Log("App Quit (does not work in editor)"); Application.Quit(); };
                GenericPopup.Open("UI_QUIT_GAME", "UI_ARE_YOU_SURE_QUIT", "UI_NO", null, string.Empty, null, "UI_YES", qapp);
            
                retVal = true;
                break;
        
            default:
                // Unknown buttons keep the base panel's result.
                Debug.LogWarning("Missing handler for "+button.name);
                break;
        }

        return retVal ;
    }

    void OpenPreviousGameSummary() {
        // Score data for the current save decides the path. With it, the summary panel opens in
        // main-menu mode once that panel has started. Without it, the flow falls through to deity
        // selection.
        if (PlayerProfile.GetInstance().curentSaveScoreData != null) { // skip game summary if saved game is empty/nonexistent
            ClosePanel();

            GameSummaryStats panel = GUIManager.GetPanelThenClass<GameSummaryStats>(GUIManager.Panels.GameSummaryStats, GUIManager.UILayer.LayerScreens);
            panel.AfterStart(panel.UpdateScreenMainMenuMode);

            
            return;
        }
        OpenDeitySelection();
    }

    void OpenDeitySelection() {
            
            ClosePanel();
            GUIManager.OpenPanel(GUIManager.Panels.DeitySelection, GUIManager.UILayer.LayerScreens);
    }

    IEnumerator Waiting() {
        screenBusy = true;
        LockButtons();
        // SaveManager.Busy is polled once per frame while the stream is read.
        while (SaveManager.Busy()) {
            yield return null;
        }
        // Both a non-null postLoadingData and a true Load result are needed. On success ClosePanel
        // also closes the stream before game loading starts.
        if (SaveManager.postLoadingData != null && SaveManager.Load()) {
            ClosePanel();
            Loading.StartLoadingGame();
            if (Player.GetInstance() != null && Gameplay.GetInstance() != null) {
                
            }

        } else {
            GenericPopup.Open("UI_WARNING", "UI_SAVE_VERSION_INVALID", string.Empty, null, string.Empty, null, "UI_OK");
            // Dropping the stream makes UnlockButtons leave Continue disabled, so the failed save
            // cannot be retried.
            streamData = null;
            UnlockButtons();
        }
        screenBusy = false;
    }

    public override void Start() {
        base.Start();
        
        // The buttons stay locked until SteamCheck finishes. SteamCheck also sets screenBusy on
        // its first synchronous step, so clicks are ignored even after Continue is re-enabled
        // below.
        LockButtons();
        Debug.Log("Game version: " + buildVersion);
        Text buildVersionText = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "BuildVersion");
        if (buildVersionText != null)
            buildVersionText.text = buildVersion;


        if (streamData!= null) {
            streamData.Close();
            streamData = null;
        }

        FileError error = SaveManager.LoadTo(out streamData);
        // On a read error any partial stream is closed, so Continue becomes disabled both here and
        // in UnlockButtons.
        if (error != FileError.None && streamData != null) {
            streamData.Close();
            streamData = null;
            Debug.LogError("Loading file error: " + error);
        }

        GetButton("Continue").interactable = (error == FileError.None);


        TerrainDefinition.ReloadDefinitions();
        PlayerProfile.InitializePlayerProfile();
        StartCoroutine(SteamCheck());
        TextMeshProUGUI cpUGUI = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(gameObject, "CurrentPlayer");
        if (cpUGUI != null) {
            PlayerProfile pp = PlayerProfile.GetInstance();
            if (String.IsNullOrEmpty(pp.name)) {
                pp.name = "CurrentPlayer";
            }
            cpUGUI.text = PlayerProfile.GetInstance().name;
        }

        // GetInt returns 0 when the key was never saved, so the first LNG value is used by
        // default. The flag sprite is named "Flag" plus the enum member's name.
        int selectedLang = PlayerPrefs.GetInt("SelectedLanguage");
        Localization.LNG lType = (Localization.LNG)selectedLang;
        Image languageButtonImage = GameObjectUtils.FindByNameGetComponent<Image>(gameObject, "Language");
        
        //Use Atlas for Language
        languageButtonImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Misc, "Flag" + lType.ToString());




        if (Gameplay.GetInstance().myGenerator) {
            TheaRPG.FunkyGame();

        }

    }

    public void RefreshAfterProfileChange() {
        StartCoroutine(RefreshAfterProfileChangeCoroutine());
    }

    /// <summary>
    /// Re-reads the save for the newly chosen profile, waits one frame, then refreshes the player
    /// name label. UnlockButtons then enables Continue only if a stream was kept.
    /// </summary>
    IEnumerator RefreshAfterProfileChangeCoroutine() {
        LockButtons();

        FileError error = SaveManager.LoadTo(out streamData);
        if (error != FileError.None && streamData != null) {
            streamData.Close();
            streamData = null;
            Debug.LogError("Loading file error: " + error);
        }


        yield return null;

        TextMeshProUGUI tm = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(gameObject, "CurrentPlayer");
        if (tm != null) {
             PlayerProfile pp = PlayerProfile.GetInstance();
            if (String.IsNullOrEmpty(pp.name)) {
                pp.name = "CurrentPlayer";
            }
            tm.text = PlayerProfile.GetInstance().name;
        }


        UnlockButtons();
    }

    void LockButtons() {
        foreach (var kv in screenButtons) {
            kv.Value.interactable = false;
        }
    }
    void UnlockButtons() {
        foreach (var kv in screenButtons) {
            if (kv.Key == "Continue") {
                kv.Value.interactable = (streamData != null);
            } else {
                kv.Value.interactable = true;
            }
        }
    }

    /// <summary>
    /// Every exit path clears screenBusy and unlocks the buttons, so the menu never stays locked
    /// after this check.
    /// </summary>
    IEnumerator SteamCheck() {
        screenBusy = true;
        if (!SteamManager.IsSteamRunning()) {
            screenBusy = false;
            UnlockButtons();
            yield break;
        }

        // The budget shrinks by each frame's duration, about 120 frames at 60 fps. An exception
        // from the Initialized check counts as not ready yet.
        float timeout = 2f; // give max 2 sec for steamsdk to initialize. 
        while (timeout > 0) {
            timeout -= Time.deltaTime;
            try {
                if (SteamManager.Initialized) break;
            }catch {
            } 
            yield return null;
        }

        if (!SteamManager.Initialized) {
            screenBusy = false;
            UnlockButtons();
            yield break;
        }

        Debug.Log("Steam is running for:" + SteamFriends.GetPersonaName());
        Debug.Log("State:" + SteamFriends.GetPersonaState());
        SteamManager.AttachSteamActions();

        screenBusy = false;
        UnlockButtons();
    }

    /// <summary>
    /// The stream is released whenever the menu closes, including after a successful load, so no
    /// file data stays in memory behind the game.
    /// </summary>
    public override void ClosePanel() {
        base.ClosePanel();
        if (streamData != null) {
            streamData.Close();
            streamData = null;
        }
    }
}
