/*
 * Xunit tests that drive the started game through its screens with typed lines through Play, then
 * read the game's static singletons, PlayerPrefs and files to check what a new game produced.
 * NewGame is the shared route from the main menu to the HUD. ToHUD also serves tests that pick
 * their own deity or difficulty before Play. The tests share global state (World, Player,
 * Gameplay, the settlement lists, PlayerPrefs), so each one begins with Play.ToMainMenu,
 * NewGame.Start or TestHost.Begin. The difficulty tests compare the preset tables, the score
 * multiplier and the difficulty names against fixed numbers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using Xunit;

// Other tests' way to the HUD of a new game: from the start, NewGame, the deity the screen offers,
// Play, then the opening tutorial event answered with its first choices and closed.
public static class NewGame
{
    public static string Start(string persistent = null)
    {
        Play.ToMainMenu(persistent);
        Play.Do("click NewGame");
        // with a save present: the overwrite warning, then the previous game's summary
        if (Play.Do("screen").Contains("[GenericPopup]")) Play.Do("click Button2");
        // A game already in the save offers its summary before the deity screen; conceding it is
        // the way through.
        if (Play.Do("screen").Contains("[GameSummaryStats]")) Play.Do("click ButtonConcede");
        Play.Until("[DeitySelection]");
        Play.Do("click PlayButton");
        return ToHUD();
    }

    // answers the events that are open with their first choice and closes them, until the HUD shows
    public static string ToHUD()
    {
        // at least 600 frames, and up to ten seconds for a save read by a background worker
        var clock = System.Diagnostics.Stopwatch.StartNew();
        // Each pass runs 10 frames, so the 60 passes give the 600 frames. After that the loop
        // keeps going on the stopwatch alone, sleeping 20 ms per pass so background work gets real
        // time.
        for (int i = 0; i < 60 || clock.ElapsedMilliseconds < 10000; i++)
        {
            string screen = Play.Do("screen");
            // The HUD can already be on screen under a loading overlay, so the screen only counts
            // as reached once no loading panel is listed.
            if (screen.Contains("[HUD]") && !screen.Contains("[Loading_")) return screen;
            // A close button wins over an open event's choices. Otherwise Alpha1 picks the event's
            // first choice, and a later pass closes it.
            if (screen.Contains("button CloseButton")) Play.Do("click CloseButton");
            else if (screen.Contains("[ResolveEvent]")) Play.Do("key Alpha1");
            if (i >= 60) System.Threading.Thread.Sleep(20);
            UnityHost.Frames(10);
        }
        // If the loop runs out, Until waits again and fails the test with the last screen text.
        return Play.Until("[HUD]");
    }
}

public class NewGameTests
{
    [Fact]
    public void ANewGameMakesTheWorldThePlayersVillageAndTurnOneWithItsAutosave()
    {
        // The time is taken before the menu, so the autosave check further down only passes for a
        // file written by this game.
        System.DateTime begun = System.DateTime.Now;
        Play.ToMainMenu();
        Play.Do("click NewGame");
        Play.Until("[DeitySelection]");
        // the last of the unlocked deities (the screen offers the first)
        string[] gods = { "Veles", "Svarog", "Zorya", "Horos", "Mokosh", "Morena", "Lada", "Perun" };
        // Last throws if no deity has an unlocked level, and the test fails there.
        string god = gods.Last(g => PlayerProfile.GetInstance().GetCurrentLevel(Tag.Get("TAG_BOG_" + g.ToUpper())) > 0);
        Play.Do("click " + god + "Button");
        Assert.Contains("toggle " + god + "Button on", Play.Do("screen"));
        Play.Do("click PlayButton");
        // The loading panel is named after the chosen deity, so this proves the choice reached the
        // game before ToHUD waits past the loading screen.
        Assert.Contains("[Loading_" + god + "]", Play.Do("screen"));
        string hud = NewGame.ToHUD();

        Assert.Equal(World.Status.WORLD_READY, World.GetInstance().status);
        Assert.NotEmpty(World.GetInstance().land);
        Assert.All(World.GetInstance().land, h => Assert.NotNull(h.terrainType));
        Assert.Equal(1, Gameplay.GetInstance().turnNumber);
        Assert.Equal("TAG_BOG_" + god.ToUpper(), Player.GetInstance().selectedGod.Get().OIDstring);
        Settlement village = Player.GetInstance().FindPlayerVillage();
        int villagers = village.GetCharacters().Count;
        Assert.True(villagers > 0);
        Assert.Equal(GroupBase.GroupOwner.Player, village.Owner);
        Assert.Contains(Settlement.settlements, s => s.Owner == GroupBase.GroupOwner.AI);
        // The HUD's first texts are the turn, the village name and its count with an x. For
        // example, "1", the village name, then "x3" for three villagers.
        Assert.Contains("[HUD]\n  \"1\"\n  \"" + village.name + "\"\n  \"x" + villagers + "\"", hud);
        Assert.Contains("button Marker_Village \"" + village.name + "\" / \"" + villagers + "\"", hud);
        string autosave = SaveManager.GetPath(SaveManager.autosaveName);
        Assert.True(File.Exists(autosave) && File.GetLastWriteTime(autosave) >= begun);
        Assert.True(File.Exists(SaveManager.GetPath(SaveManager.profileSaveName)));
    }

    [Fact]
    public void ACustomDifficultyChosenBeforePlayIsTheGamesDifficulty()
    {
        Play.ToMainMenu();
        Play.Do("click NewGame");
        Play.Until("[DeitySelection]");
        Play.Do("click CustomiseDifficultyButton");
        // Normal first, then two steps right on StartingVillagers, turns the selection into
        // Custom. The screen then shows a 110% multiplier and the Adventurer name.
        Play.Do("click ButtonNormal");
        Play.Do("click StartingVillagers/Right");
        Play.Do("click StartingVillagers/Right");
        string custom = Play.Do("screen");
        Assert.Contains("toggle ButtonCustom on", custom);
        Assert.Contains("\"110%\"", custom);
        Assert.Contains("\"Adventurer\"", custom);
        Play.Do("click ButtonConfirm");
        string deities = Play.Do("screen");
        Assert.DoesNotContain("[Difficulty]", deities);
        Assert.Contains("\"Adventurer\"", deities);
        Play.Do("click PlayButton");
        NewGame.ToHUD();

        // 4 is the custom difficulty index, the same value the custom-naming test sets.
        Assert.Equal(4, Gameplay.GetInstance().difficulty);
        Assert.Equal(2, Difficulty.GetDifficultyFor(DifficultyOptions.StartingVillagers));
        Assert.Equal(110, Difficulty.ProduceScoreMultiplierFrom(Gameplay.GetInstance().difficultySettings));
        // Option 2 gives a three-person village, matching the (2, 3, 4) row of the
        // starting-villagers test.
        Assert.Equal(3, Player.GetInstance().FindPlayerVillage().GetCharacters().Count);
    }

    [Fact]
    public void EachPresetGivesItsOptionsMultiplierAndName()
    {
        TestHost.Begin();
        Gameplay gameplay = new GameObject("Gameplay").AddComponent<Gameplay>();
        var expected = new Dictionary<DifficultyPresets, int> {
            { DifficultyPresets.Easy, 70 }, { DifficultyPresets.Normal, 90 }, { DifficultyPresets.Difficult, 190 }, { DifficultyPresets.Godlike, 230 } };
        string[] names = { "UI_EASY", "UI_NORMAL", "UI_DIFFICULT", "UI_GODLIKE" };
        // With no level saved in PlayerPrefs, the name falls back to UI_NORMAL.
        Assert.Equal("UI_NORMAL", Difficulty.GetScoreMultiplayerName());
        foreach (var p in expected)
        {
            Dictionary<string, int> settings = Difficulty.CreateDifficulty(p.Key);
            // The 12 options are keyed by their enum names, so index i in the preset table must
            // match ((DifficultyOptions)i).ToString().
            for (int i = 0; i < 12; i++)
                Assert.Equal(Difficulty.presets[p.Key][i], settings[((DifficultyOptions)i).ToString()]);
            Assert.Equal(p.Value, Difficulty.ProduceScoreMultiplierFrom(settings));
            // The difficulty is set on Gameplay before ProduceNameFrom, and the saved level before
            // GetScoreMultiplayerName, so both name calls see the preset.
            gameplay.difficulty = (int)p.Key;
            Assert.Equal(names[(int)p.Key], Difficulty.ProduceNameFrom(settings));
            PlayerPrefs.SetInt(Difficulty.DIFFICULTY_LEVEL, (int)p.Key);
            Assert.Equal(names[(int)p.Key], Difficulty.GetScoreMultiplayerName());
        }
    }

    [Fact]
    public void ACustomDifficultyIsNamedByItsMultiplier()
    {
        TestHost.Begin();
        Gameplay gameplay = new GameObject("Gameplay").AddComponent<Gameplay>();
        gameplay.difficulty = 4;
        PlayerPrefs.SetInt(Difficulty.DIFFICULTY_LEVEL, 4);
        // Each pair of cases sits on both sides of a name boundary at 100, 150, 200 and 300. All
        // options at 0 give the base of 50.
        var cases = new (int[] options, int multiplier, string name)[] {
            (new[] { 0 }, 50, "UI_NOVICE"),
            (new[] { 1, 0, 1, 1, 0, 0, 0, 1 }, 90, "UI_NOVICE"),
            (new[] { 2, 0, 3 }, 100, "UI_ADVENTURER"),
            (new[] { 2, 2, 3, 2 }, 140, "UI_ADVENTURER"),
            (new[] { 2, 2, 3, 3 }, 150, "UI_REBORN"),
            (new[] { 2, 2, 2, 2, 1, 1, 1, 2, 0, 1, 0, 0 }, 190, "UI_REBORN"),
            (new[] { 2, 2, 3, 3, 3, 2 }, 200, "UI_LORD_OF_THEA"),
            (new[] { 2, 2, 3, 3, 3, 2, 1, 3, 1, 2, 2, 0 }, 290, "UI_LORD_OF_THEA"),
            (new[] { 2, 2, 3, 3, 3, 2, 1, 3, 1, 2, 2, 1 }, 300, "UI_TRUE_GOD_OF_THEA") };
        foreach (var c in cases)
        {
            for (int i = 0; i < 12; i++)
                PlayerPrefs.SetInt(((DifficultyOptions)i).ToString(), i < c.options.Length ? c.options[i] : 0);
            Assert.Equal(c.multiplier, Difficulty.GetScoreMultiplier());
            Assert.Equal(c.name, Difficulty.GetScoreMultiplayerName());
            // MAX builds its settings from the saved options, so they must give the same
            // multiplier and name as the PlayerPrefs readers.
            Dictionary<string, int> settings = Difficulty.CreateDifficulty(DifficultyPresets.MAX);
            Assert.Equal(c.multiplier, Difficulty.ProduceScoreMultiplierFrom(settings));
            Assert.Equal(c.name, Difficulty.ProduceNameFrom(settings));
        }
        // an option never saved counts nothing in the multiplier and takes the Easy value in a custom game
        TestHost.Begin();
        for (int i = 1; i < 12; i++)
            PlayerPrefs.SetInt(((DifficultyOptions)i).ToString(), 1);
        // Option 0 is left unsaved, and the eleven options at 1 add 110 on top of the base 50.
        Assert.Equal(50 + 110, Difficulty.GetScoreMultiplier());
        Assert.Equal(Difficulty.presets[DifficultyPresets.Easy][0], Difficulty.CreateDifficulty(DifficultyPresets.MAX)["WorldSize"]);
    }

    [Fact]
    public void TheStartingVillageAndExpeditionFollowTheStartingVillagersOption()
    {
        NewGame.Start();
        Player player = Player.GetInstance();
        // The village and expedition sizes are checked for every village focus. The expected
        // counts depend only on the starting-villagers option.
        var expected = new (int option, int village, int expedition)[] { (0, 4, 6), (1, 3, 6), (2, 3, 4) };
        foreach (int focus in new[] { 0, 1, 2 })
            foreach (var e in expected)
            {
                Gameplay.GetInstance().villageFocus = focus;
                Gameplay.GetInstance().difficultySettings["StartingVillagers"] = e.option;
                // The groups are rebuilt for each combination inside the one running game that
                // NewGame.Start produced.
                player.InitializeGroups();
                Assert.Equal(e.village, player.village.Get().GetCharacters().Count);
                // Last takes the final player-owned entry in the expedition list.
                Expedition expedition = Expedition.expeditions.Last(o => o.Owner == GroupBase.GroupOwner.Player);
                Assert.Equal(e.expedition, expedition.GetCharacters().Count);
            }
    }
}
