/*
 * Plays whole games through the pause menu, main menu and end-of-game screens, and checks what
 * reaches disk and the player profile. It covers manual saves, exit and continue across a restart,
 * refusal of a save from another version, conceding, victory and defeat, the turn limit and the
 * Saves difficulty option. GameState flattens the turn, the player's group positions and the
 * village stock into one string, so a load is proven by comparing that string before and after.
 * MoveExpedition and PauseMenu are the shared steps that change the state and open the menu. The
 * last tests use a bare host to call SaveManager and PlayerProfile directly: which file LoadTo
 * reads first, what ClearSave deletes, and how xp from one game number is recorded only once.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HoneyFramework;
using ProtoBuf;
using TheAwakening;
using UnityEngine;
using Xunit;

public class SavesTests
{
    // turn, the player's groups and where they stand, the village's stock
    static string GameState()
    {
        // Sorted, so two equal states give equal strings whatever order the groups and stacks come
        // in; name plus position makes a move show up.
        var groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player).Select(g => g.name + " " + g.GetPosition()).OrderBy(s => s);
        var stock = Player.GetInstance().FindPlayerVillage().GetEntityList().Select(c => c.entity.GetName() + " x" + c.count).OrderBy(s => s);
        return Gameplay.GetInstance().turnNumber + "\n" + string.Join("\n", groups) + "\n" + string.Join("\n", stock);
    }

    // walks the player's expedition to the first neighbouring hex it reaches
    static void MoveExpedition()
    {
        Expedition expedition = Expedition.expeditions.First(e => e.Owner == GroupBase.GroupOwner.Player);
        Vector3i from = expedition.GetPosition();
        // Neighbours are tried in turn because a step may be blocked; the first one that moves the
        // group ends the walk.
        foreach (Vector3i step in HexNeighbors.neighbours)
        {
            expedition.LocalFormation.GoTo(from + step);
            // Waits up to 30 batches of 10 frames while the game is busy, then checks whether the
            // position changed.
            for (int i = 0; i < 30 && Gameplay.GetInstance().GameplayBusy; i++) UnityHost.Frames(10);
            if (expedition.GetPosition() != from) return;
        }
        Assert.Fail("the expedition could not move from " + from);
    }

    static void PauseMenu(string button)
    {
        Play.Do("key Escape");
        // Waiting for Resume makes sure the menu is open before the click lands.
        Play.Until("button ButtonResume \"Resume\"");
        Play.Do("click " + button);
    }

    [Fact]
    public void ASavedGameLoadsBackWithItsTurnPositionsAndStock()
    {
        NewGame.Start();
        MoveExpedition();
        string saved = GameState();
        PauseMenu("ButtonSave");
        Assert.Contains("\"The game has been saved.\"", Play.Until("[GenericPopup]"));
        Play.Do("click Button1");
        Assert.True(File.Exists(SaveManager.GetPath(SaveManager.saveName)));

        // the game goes on after the save: the group walks on, the village gains stock
        MoveExpedition();
        Player.GetInstance().FindPlayerVillage().AddEntity(Item.ProduceItem("IC_FOOD", false, false), 7);
        Assert.NotEqual(saved, GameState());

        Play.Do("click ButtonLoad");
        NewGame.ToHUD();
        Assert.Equal(saved, GameState());
        // Loading also leaves the pause menu closed.
        Assert.DoesNotContain("[PauseMenu]", Play.Do("screen"));
    }

    [Fact]
    public void ExitSavesAndContinueLoadsTheGameAfterARestart()
    {
        NewGame.Start();
        // from the second turn on, each change of open screens checks for the end of the game
        Gameplay.GetInstance().turnNumber = 3;
        MoveExpedition();
        string saved = GameState();
        PauseMenu("ButtonExit");
        // The trailing "\n" after the label means no "(not interactable)" follows, so Continue is
        // enabled.
        Play.Until("button Continue \"Continue\"\n");
        Assert.True(File.Exists(SaveManager.GetPath(SaveManager.saveName)));
        // Exit writes the main save only, not the autosave.
        Assert.False(File.Exists(SaveManager.GetPath(SaveManager.autosaveName)));

        // Restarts the program on the same persistent folder, so Continue finds the save written
        // above.
        Play.ToMainMenu(Play.Persistent);
        Play.Do("click Continue");
        NewGame.ToHUD();
        Assert.Equal(saved, GameState());
        // the HUD fills in its texts a few frames after it opens
        Play.Until("[HUD]\n  \"" + Gameplay.GetInstance().turnNumber + "\"");
        // Five more frames pass with no popup: loading this game does not end it.
        Assert.DoesNotContain("[GenericPopup]", Play.Do("wait 5") + Play.Do("screen"));
    }

    [Fact]
    public void ASaveOfAnotherVersionIsRefused()
    {
        Play.ToMainMenu();
        // Written with protobuf-net in the SaveStructure form the game reads, but with a
        // saveVersion the game refuses.
        using (FileStream s = File.Create(SaveManager.GetPath(SaveManager.saveName)))
            Serializer.Serialize(s, new SaveStructure { saveVersion = 9179, turnNumber = 7 });

        Play.ToMainMenu(Play.Persistent);
        Play.Do("click Continue");
        string popup = Play.Until("[GenericPopup]");
        Assert.Contains("\"The saved game is from another version and cannot be loaded.\"", popup);
        Play.Do("click Button3");
        // After the refusal Continue is disabled and no loaded data is kept.
        Assert.Contains("button Continue \"Continue\" (not interactable)", Play.Do("screen"));
        Assert.Null(SaveManager.postLoadingData);
        Assert.DoesNotContain("[HUD]", Play.Do("screen"));
    }

    [Fact]
    public void ConcedingAddsTheScoreToTheGodsXpAndClearsTheSave()
    {
        NewGame.Start();
        Tag god = Player.GetInstance().selectedGod.Get();
        int before = PlayerProfile.GetProgress(god);
        PauseMenu("ButtonScore");
        // Waits for the score screen's difficulty line before reading the score it shows.
        Play.Until("\"Normal (90%)\"");
        int score = PlayerProfile.GetInstance().curentSaveScoreData.overallScore;
        Assert.True(score > 0);
        Play.Do("click ButtonConcede");
        Assert.Contains("\"Do you want to end this game now?\"", Play.Until("[GenericPopup]"));
        // Button2 confirms conceding; the story opens without the stats page.
        Play.Do("click Button2");
        string story = Play.Until("[GameSummaryStory]");
        Assert.DoesNotContain("[GameSummaryStats]", story);

        // The score goes into the god's progress, both save files are deleted, and reloading the
        // profile from disk shows the sum was written.
        Assert.Equal(before + score, PlayerProfile.GetProgress(god));
        Assert.False(File.Exists(SaveManager.GetPath(SaveManager.saveName)));
        Assert.False(File.Exists(SaveManager.GetPath(SaveManager.autosaveName)));
        Assert.Equal(FileError.None, SaveManager.LoadProfile());
        Assert.Equal(before + score, PlayerProfile.GetProgress(god));

        Play.Do("click ButtonClose");
        Play.Until("button Continue \"Continue\" (not interactable)");

        // after a restart, the summary of the game that a new game replaces offers no Keep Playing
        Play.Do("click NewGame");
        Play.Do("click PlayButton");
        NewGame.ToHUD();
        Play.ToMainMenu(Play.Persistent);
        Play.Do("click NewGame");
        Play.Until("[GenericPopup]");
        Play.Do("click Button2");
        Play.Until("[GameSummaryStats]");
        Assert.DoesNotContain("ButtonKeepPlaying", Play.Do("screen"));
    }

    [Fact]
    public void AMainQuestVictoryOpensTheSummaryAndTheWinningStory()
    {
        NewGame.Start();
        // The quest attribute set to 1 is the main-quest victory condition the end check finds.
        Gameplay.GetInstance().turnNumber = 2;
        Player.GetInstance().GetAttributes().SetAttributeTo(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN, 1);
        // the next change of open screens checks for the end of the game
        Play.Do("click God");
        Play.Until("[DeityInfo]");
        Play.Do("click CloseButton");
        string summary = Play.Until("\"Victory conditions met\"");
        // A victory, unlike the defeat below, offers to keep playing.
        Assert.Contains("button ButtonKeepPlaying", summary);
        Play.Do("click ButtonConcede");
        Play.Until("[GenericPopup]");
        Play.Do("click Button2");
        string story = Play.Until("[GameSummaryStory]");
        Assert.Contains(Localization.Translate("DES_GOD_MAIN_QUEST_WIN_A"), story);
        Assert.True(PlayerProfile.GetProgress(Tag.Get(GoogleFu.Tags.rowIds.TAG_BOG_LADA)) > 0);
    }

    [Fact]
    public void ALostGameEndsInGameOverAndItsStoryClosesToACleanMainMenu()
    {
        NewGame.Start();
        Gameplay.GetInstance().turnNumber = 2;
        // Removing every character from each player group leaves the village with no defenders.
        foreach (GroupBase g in GroupBase.GetGroups(GroupBase.GroupOwner.Player))
            foreach (CountEntityBase c in g.GetCharacters()) g.RemoveStack(c);
        Play.Do("click God");
        Play.Until("[DeityInfo]");
        Play.Do("click CloseButton");
        Play.Until("\"Your unprotected village has fallen.\"");
        // Button1 closes the defeat popup; the summary that follows offers only Concede.
        Play.Do("click Button1");
        Assert.DoesNotContain("button ButtonKeepPlaying", Play.Until("button ButtonConcede"));
        Play.Do("click ButtonConcede");
        Play.Until("[GameSummaryStory]");
        Play.Do("click ButtonClose");
        // Five frames after the main menu opens, no popup or stats page is left over.
        string menu = Play.Until("[MainMenu]") + Play.Do("wait 5") + Play.Do("screen");
        Assert.DoesNotContain("[GenericPopup]", menu);
        Assert.DoesNotContain("[GameSummaryStats]", menu);
    }

    [Fact]
    public void DeityInfoShowsTheVictoryConditionsAndTheirProgress()
    {
        NewGame.Start();
        Player player = Player.GetInstance();
        // With step 1 met, the quest list shows a check, then step 1, step 2 and the god's name.
        player.GetAttributes().SetAttributeTo(GoogleFu.Tags.rowIds.TAG_QUEST_MAIN1, 1);
        Play.Do("click God");
        string quest = Play.Until("toggle ToggleMainQuest on \"Main Quest\"");
        Assert.Contains("\"✓\"\n  \"Main quest, step 1\"\n  \"Main quest, step 2\"\n  \"" + Localization.Translate(God.Get(player.selectedGod.Get()).name) + "\"", quest);

        Play.Do("click ToggleAdvancement");
        string advancement = Play.Do("screen");
        Assert.DoesNotContain("Main quest, step 1", advancement);
        Assert.Contains("\"Current population: " + player.DominationByPopulationCount() + "\"", advancement);
        Assert.Contains("\"Currently met: 0\"", advancement);

        Play.Do("click ToggleDifficulty");
        Assert.Contains("\"90%\"\n  \"Normal\"", Play.Do("screen"));
        Play.Do("click CloseButton");
        Assert.DoesNotContain("[DeityInfo]", Play.Do("screen"));
    }

    [Fact]
    public void TheTurnLimitOpensTurnLimiterWhoseQuitEndsTheProgram()
    {
        NewGame.Start();
        int limit = MHGameSettings.GetInstance().turnLimiter;
        // One turn before the limit, so a single end turn reaches it.
        Gameplay.GetInstance().turnNumber = limit - 1;
        Play.Do("click EndTurnButton");
        Play.Until("[TurnLimiter]");
        Assert.Equal(limit, Gameplay.GetInstance().turnNumber);
        Assert.Contains("\"The turn limit has been reached.\"", Play.Do("wait 1") + Play.Do("screen"));
        // the limiter holds the game: the map's keys reach nothing under it
        Play.Do("key Escape");
        // Under the limiter Escape opens no pause menu, and only Quit requests the program's exit.
        Assert.DoesNotContain("[PauseMenu]", Play.Do("wait 5") + Play.Do("screen"));
        Assert.False(UnityHost.QuitRequested);
        Play.Do("click Quit");
        Assert.True(UnityHost.QuitRequested);
    }

    [Fact]
    public void TheSavesOptionLocksManualSaveAndLoadButNotTheAutosave()
    {
        NewGame.Start();
        // Saves option set to 1 on the running game's difficulty settings.
        Gameplay.GetInstance().difficultySettings[DifficultyOptions.Saves.ToString()] = 1;
        Play.Do("key Escape");
        string menu = Play.Until("button ButtonResume \"Resume\"");
        Assert.Contains("button ButtonSave \"Save Game\" (not interactable)", menu);
        Assert.Contains("button ButtonLoad \"Load Game\" (not interactable)", menu);
        // The trailing "\n" means no "(not interactable)" suffix: the autosave load and Exit stay
        // enabled.
        Assert.Contains("button ButtonLoadAutosave \"Load Autosave\"\n", menu);
        Assert.Contains("button ButtonExit \"Exit\"\n", menu);
    }

    [Fact]
    public void LoadingTakesTheAutosaveFirstAndClearingCanSpareTheMainSave()
    {
        TestHost.Begin();
        new GameObject("Gameplay").AddComponent<Gameplay>();
        SaveManager.gameDirPath = Application.dataPath;
        // The save folder is created, so the missing-file error comes from the absent file alone.
        Directory.CreateDirectory(SaveManager.GetPath(string.Empty));
        MemoryStream data;
        // With neither file present LoadTo reports FileNotFoundException and leaves data null.
        Assert.Equal(FileError.FileNotFoundException, SaveManager.LoadTo(out data));
        Assert.Null(data);
        File.WriteAllBytes(SaveManager.GetPath(SaveManager.saveName), new byte[] { 1 });
        Assert.Equal(FileError.None, SaveManager.LoadTo(out data));
        Assert.Equal(new byte[] { 1 }, data.ToArray());
        File.WriteAllBytes(SaveManager.GetPath(SaveManager.autosaveName), new byte[] { 2 });
        // With both files the autosave is read; passing false reads the main save instead.
        Assert.Equal(FileError.None, SaveManager.LoadTo(out data));
        Assert.Equal(new byte[] { 2 }, data.ToArray());
        Assert.Equal(FileError.None, SaveManager.LoadTo(out data, false));
        Assert.Equal(new byte[] { 1 }, data.ToArray());

        // true deletes the autosave only; false then deletes the main save.
        SaveManager.ClearSave(true);
        Assert.False(File.Exists(SaveManager.GetPath(SaveManager.autosaveName)));
        Assert.True(File.Exists(SaveManager.GetPath(SaveManager.saveName)));
        SaveManager.ClearSave(false);
        Assert.False(File.Exists(SaveManager.GetPath(SaveManager.saveName)));
    }

    [Fact]
    public void AGameAddsXpOnceAndLevelsUnlockMoreGods()
    {
        TestHost.Begin();
        new GameObject("Gameplay").AddComponent<Gameplay>();
        TADataManager.GetInstance();
        PlayerProfile profile = new PlayerProfile();
        profile.InitializeData();
        // A god counts as open when its progress is above 0; a new profile opens 2.
        List<Tag> open = GodsAbove(0);
        Assert.Equal(2, open.Count);
        Tag god = open[0];

        // Trace: starting progress 1 plus 100 is 101; the repeated call for game 5 adds nothing.
        PlayerProfile.AddXp(god, 100, 5);
        PlayerProfile.AddXp(god, 100, 5);
        Assert.Equal(101, PlayerProfile.GetProgress(god));
        Assert.Equal(2, profile.GetCurrentLevel(god));
        Assert.Equal(2, GodsAbove(0).Count);
        // crossing level 3 unlocks one more of the regular gods
        PlayerProfile.AddXp(god, 150, 6);
        Assert.Equal(3, profile.GetCurrentLevel(god));
        Assert.Equal(3, GodsAbove(0).Count);
        Assert.DoesNotContain(Tag.Get(GoogleFu.Tags.rowIds.TAG_BOG_PERUN), GodsAbove(0));
        // an unknown god records nothing, not even the game
        PlayerProfile.AddXp(null, 100, 7);
        PlayerProfile.AddXp(god, 1, 7);
        Assert.Equal(252, PlayerProfile.GetProgress(god));
    }

    static List<Tag> GodsAbove(int xp)
    {
        // Gods are the tags whose OIDstring starts with "TAG_BOG_".
        return Tag.list.Where(t => t.OIDstring.StartsWith("TAG_BOG_") && PlayerProfile.GetProgress(t) > xp).ToList();
    }
}
