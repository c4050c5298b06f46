/*
 * Plays the main menu's jobs through Play (profiles, settings, language, credits and help) and
 * checks both the screen printout and what persists: profile folders, PlayerPrefs and engine
 * settings. The printout is a run of panels, each opened by a "[Name]" header line. Panel cuts out
 * one panel so assertions stay inside it, Row turns a listed label into its "ROW#N" click name,
 * and Open clicks a button and waits for its panel. The last tests call SettingsScreen or
 * SaveManager directly after TestHost.Begin rather than going through the menu.
 */
using System.IO;
using System.Linq;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuJobsTests
{
    // the lines one panel shows on the screen printout
    static string Panel(string screen, string name)
    {
        // The panel runs from its header up to the next line that starts with "[", or to the end
        // of the printout. For "[A]\nx\n[B]\ny", asking for A gives "[A]\nx".
        int start = screen.IndexOf("[" + name + "]");
        Assert.True(start >= 0, name + " is not open:\n" + screen);
        int end = screen.IndexOf("\n[", start + 1);
        return end < 0 ? screen.Substring(start) : screen.Substring(start, end - start);
    }

    // the click name of the list row that shows the label: "ROW#N"
    static string Row(string panel, string row, string label)
    {
        // Only lines naming the row object between spaces count, in printed order. The label must
        // end the line, quoted exactly.
        string[] rows = panel.Split('\n').Where(l => l.Contains(" " + row + " ")).ToArray();
        int i = System.Array.FindIndex(rows, l => l.EndsWith("\"" + label + "\""));
        Assert.True(i >= 0, label + " is not listed:\n" + panel);
        // FindIndex is 0-based and the click name counts from 1, so the second matching row
        // becomes "ROW#2".
        return row + "#" + (i + 1);
    }

    static string Open(string button, string panel)
    {
        Play.Do("click " + button);
        // Returns only the opened panel's lines, not the whole screen.
        return Panel(Play.Until("[" + panel + "]"), panel);
    }

    [Fact]
    public void AProfileIsCreatedRenamedSelectedAndDeleted()
    {
        Play.ToMainMenu();
        Open("ChangeProfile", "Profiles");
        Assert.Contains("input InputField \"My Profile\"", Open("NewProfile", "NewProfilePopup"));
        Play.Do("type InputField Alice");
        Play.Do("click Button2");
        string profiles = Panel(Play.Until("\"Alice\""), "Profiles");
        // Assert.Single requires exactly one profile folder under Saves. Its folder name is the
        // profile id that PlayerPrefs must hold once the profile is selected.
        string folder = Assert.Single(Directory.GetDirectories(Path.Combine(Play.Persistent, "Saves")));
        int id = int.Parse(Path.GetFileName(folder));

        Play.Do("click " + Row(profiles, "ProfileListItem(Clone)", "Alice"));
        Assert.Contains("toggle ProfileListItem(Clone) on \"Alice\"", Panel(Play.Do("screen"), "Profiles"));
        string rename = Open("RenameProfile", "NewProfilePopup");
        Assert.Contains("input InputField \"Alice\"", rename);
        // While renaming, the game-folder toggle shows off and cannot be changed.
        Assert.Contains("toggle GameFolder off \"Game folder\" (not interactable)", rename);
        Play.Do("type InputField Bob");
        Play.Do("click Button2");
        Assert.Contains("on \"Bob\"", Panel(Play.Until("\"Bob\""), "Profiles"));
        // The new name reaches the profile file inside the same folder, not only the list.
        Assert.Contains("Bob", File.ReadAllText(Path.Combine(folder, "profile")));

        Play.Do("click ButtonSelect");
        string menu = Play.Until("\"Bob\"");
        Assert.DoesNotContain("[Profiles]", menu);
        Assert.Equal((int)SaveManager.Location.PersistentData, PlayerPrefs.GetInt("SaveLocation"));
        // Selecting stores both the persistent-data location and the new profile's id.
        Assert.Equal(id, PlayerPrefs.GetInt("ProfileID"));

        Play.Do("click ChangeProfile");
        Assert.Contains("on \"Bob\"", Panel(Play.Until("toggle ProfileListItem(Clone) on"), "Profiles"));
        Assert.Contains("\"You are about to delete this profile.\"", Open("DeleteProfile", "GenericPopup"));
        Play.Do("click Button2");
        Play.Do("wait 5");
        Assert.DoesNotContain("\"Bob\"", Panel(Play.Do("screen"), "Profiles"));
        Assert.False(Directory.Exists(folder));
        // Once the profile is deleted, its folder is gone and the stored location falls back to
        // the game directory.
        Assert.Equal((int)SaveManager.Location.GameDirectory, PlayerPrefs.GetInt("SaveLocation"));
    }

    [Fact]
    public void AnEmptyProfileNameIsRefused()
    {
        Play.ToMainMenu();
        Open("ChangeProfile", "Profiles");
        Open("NewProfile", "NewProfilePopup");
        // Typing nothing leaves the field empty. Button2 then closes the popup without creating
        // any folder.
        Play.Do("type InputField");
        Play.Do("click Button2");
        Play.Do("wait 5");
        string screen = Play.Do("screen");
        Assert.DoesNotContain("[NewProfilePopup]", screen);
        Assert.Contains("[Profiles]", screen);
        Assert.Empty(Directory.GetDirectories(Path.Combine(Play.Persistent, "Saves")));
    }

    [Fact]
    public void AppliedSettingsStayAfterARestart()
    {
        Play.ToMainMenu();
        string settings = Open("Settings", "SettingsScreen");
        Assert.Contains("toggle PlayIntro on", settings);
        Assert.Contains("\"1280x720\"", settings);
        Play.Do("click PlayIntro");
        // with vsync off, a typed frame limit applies at once
        Play.Do("click VSync/Left");
        Play.Do("type Count 45");
        // The frame limit is set on the engine before Apply is pressed.
        Assert.Equal(45, Application.targetFrameRate);
        Play.Do("click Resolution/Right");
        Play.Do("click ButtonApply");
        Assert.Contains("\"Please confirm this is the resolution you want.\"", Panel(Play.Until("[GenericPopup]"), "GenericPopup"));
        Play.Do("click Button2");
        Play.Do("wait 2");
        Assert.DoesNotContain("[SettingsScreen]", Play.Do("screen"));

        // the game's objects start again on the same persistent folder: the intro, which waits for a key, is skipped
        Play.Start(Play.Persistent);
        Play.Until("[MainMenu]");
        settings = Open("Settings", "SettingsScreen");
        Assert.Contains("toggle PlayIntro off", settings);
        // One step right from 1280x720 lands on 1920x1080. The width is also stored in
        // PlayerPrefs, so it survives the restart.
        Assert.Contains("\"1920x1080\"", settings);
        Assert.Equal(1920, PlayerPrefs.GetInt("ResolutionWidth"));
    }

    [Fact]
    public void CancelRevertsStagedSettingsAndAnUnconfirmedResolution()
    {
        Play.ToMainMenu();
        Open("Settings", "SettingsScreen");
        SESSAO ssao = Camera.main.GetComponent<SESSAO>();
        Play.Do("click ToggleAO");
        // Ambient occlusion switches off as soon as its toggle is clicked, before Apply.
        Assert.False(ssao.enabled);

        Play.Do("click Resolution/Right");
        Play.Do("click Resolution/Left");
        Play.Do("click ButtonApply");
        Play.Until("[GenericPopup]");
        // While the confirmation popup is up, the chosen 1280 width is already applied.
        Assert.Equal(1280, Screen.width);
        Play.Do("click Button1");
        Play.Do("wait 2");
        // Declining with Button1 restores the earlier 1024x768 screen and leaves the settings
        // screen open.
        Assert.Equal(1024, Screen.width);
        Assert.Equal(768, Screen.height);
        Assert.Contains("[SettingsScreen]", Play.Do("screen"));

        Play.Do("click ButtonCancel");
        Play.Do("wait 2");
        Assert.DoesNotContain("[SettingsScreen]", Play.Do("screen"));
        // Cancel undoes the staged occlusion change, and the stored prefs keep it on with the
        // width at 1024.
        Assert.True(ssao.enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("ToggleAO"));
        Assert.Equal(1024, PlayerPrefs.GetInt("ResolutionWidth"));
        Assert.Contains("toggle ToggleAO on", Open("Settings", "SettingsScreen"));
    }

    [Fact]
    public void ResetProfileRelocksTheGodsAndRemovesTheSave()
    {
        Play.ToMainMenu();
        PlayerProfile profile = new PlayerProfile();
        profile.ID = 7;
        profile.name = "Tester";
        profile.InitializeData();
        // A profile with everything unlocked is saved and made active, and a dummy save file is
        // written. The reset then has both a save and unlocks to remove.
        profile.UnlockAll();
        SaveManager.SaveProfile(profile, SaveManager.GetPath(SaveManager.Location.PersistentData, 7));
        SaveManager.SetActiveProfile(SaveManager.Location.PersistentData, 7);
        string save = SaveManager.GetPath(SaveManager.saveName);
        File.WriteAllText(save, "save");

        Open("Settings", "SettingsScreen");
        Open("ButtonResetProfile", "GenericPopup");
        Play.Do("click Button2");
        Play.Do("wait 2");
        Assert.False(File.Exists(save));
        Assert.Equal(FileError.None, SaveManager.LoadProfile());
        // After the reset, the profile still loads and keeps its name, but only two gods keep a
        // progress of zero or more.
        Assert.Equal(2, PlayerProfile.GetInstance().GodsProgress.Values.Count(v => v >= 0));
        Assert.Equal("Tester", PlayerProfile.GetInstance().name);
    }

    [Fact]
    public void AnotherLanguageReopensTheMainMenuInThatLanguage()
    {
        Assert.Contains("button Continue \"Continue\"", Play.ToMainMenu());
        Assert.Contains("toggle EN on", Open("Language", "LanguageSelect"));
        // the menu under the language screen finishes its closing animation
        Play.Do("wait 2");
        Play.Do("click FR");
        string menu = Panel(Play.Until("[MainMenu]"), "MainMenu");
        Assert.DoesNotContain("[LanguageSelect]", Play.Do("screen"));
        // The choice is stored as the French enum value and the menu's Language image shows the
        // French flag.
        Assert.Equal((int)Localization.LNG.FR, PlayerPrefs.GetInt("SelectedLanguage"));
        Panel mainMenu = GUIManager.GetIfOpen(GUIManager.Panels.MainMenu);
        Assert.Equal("FlagFR", GameObjectUtils.FindByNameGetComponent<Image>(mainMenu.gameObject, "Language").sprite.name);
        // the first commit's French tables hold only DES texts: UI keys fall back to the key itself
        Assert.Contains("button Continue \"UI_CONTINUE\"", menu);
        Assert.Equal("Défense", Localization.Translate("DES_DEFENSE"));

        Assert.Contains("toggle FR on", Open("Language", "LanguageSelect"));
        Play.Do("wait 2");
        Play.Do("click EN");
        Assert.Contains("button Continue \"Continue\"", Panel(Play.Until("[MainMenu]"), "MainMenu"));
        // Switching back restores both the menu text and the English translation of DES_DEFENSE.
        Assert.Equal("Defence", Localization.Translate("DES_DEFENSE"));
    }

    [Fact]
    public void CreditsCloseWithTheirButton()
    {
        Play.ToMainMenu();
        Open("Credits", "Credits");
        Play.Do("click ButtonClose");
        Play.Do("wait 2");
        string screen = Play.Do("screen");
        Assert.DoesNotContain("[Credits]", screen);
        // Closing the credits leaves the main menu on screen.
        Assert.Contains("[MainMenu]", screen);
    }

    [Fact]
    public void HelpShowsTheScreensTopicsAndAllTopicsOnRequest()
    {
        Play.ToMainMenu();
        string help = Open("ButtonHelp", "Help");
        Assert.Contains("HelpSubjectListItem(Clone) off \"Main menu\"", help);
        Assert.Contains("\"Start a new game or continue", help);
        // Help first lists only the topics of the screen it was opened from, so Settings is absent
        // from the main menu's help.
        Assert.DoesNotContain("\"Settings\"", help);

        Play.Do("click ButtonAllTopics");
        help = Panel(Play.Do("screen"), "Help");
        Assert.Contains("\"Profiles\"", help);
        Play.Do("click " + Row(help, "HelpSubjectListItem(Clone)", "Settings"));
        help = Panel(Play.Do("screen"), "Help");
        Assert.Contains("\"Changes take effect when applied", help);

        Play.Do("click ButtonAllTopics");
        // A second click on ButtonAllTopics returns to the screen's own topics, so Profiles
        // disappears again.
        Assert.DoesNotContain("\"Profiles\"", Panel(Play.Do("screen"), "Help"));
        Play.Do("click ButtonClose");
        Play.Do("wait 2");
        Assert.DoesNotContain("[Help]", Play.Do("screen"));
    }

    [Fact]
    public void StoredFramePacingGoesToTheDisplay()
    {
        TestHost.Begin();
        PlayerPrefs.SetInt("VSync", 0);
        PlayerPrefs.SetInt("FPSLimit", 30);
        SettingsScreen.InitializeDisplay();
        Assert.Equal(0, QualitySettings.vSyncCount);
        // With vsync stored as 0, the stored limit of 30 becomes the target frame rate.
        Assert.Equal(30, Application.targetFrameRate);
        PlayerPrefs.SetInt("VSync", 2);
        SettingsScreen.InitializeDisplay();
        Assert.Equal(2, QualitySettings.vSyncCount);
        // With vsync stored as 2, the vsync count follows it and the target rate becomes 1000,
        // ignoring the stored limit of 30.
        Assert.Equal(1000, Application.targetFrameRate);
    }

    [Fact]
    public void DeletingAProfileNeverRemovesTheOldLocation()
    {
        string persistent = TestHost.Begin();
        SaveManager.persistentPath = persistent;
        File.WriteAllText(Path.Combine(persistent, "profile"), "old");
        string folder = SaveManager.GetPath(SaveManager.Location.PersistentData, 5);
        Directory.CreateDirectory(folder);
        SaveManager.DeleteProfile(SaveManager.Location.OldLocation, 0);
        // Deleting from the old location, which is the persistent root here, leaves its profile
        // file in place. A profile under persistent data is removed with its whole folder.
        Assert.True(File.Exists(Path.Combine(persistent, "profile")));
        SaveManager.DeleteProfile(SaveManager.Location.PersistentData, 5);
        Assert.False(Directory.Exists(folder));
    }
}
