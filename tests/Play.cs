using System;
using UnityEngine;
using Xunit;

// Starts the program as `start` does (the same scene-building code) and drives it with typed lines.
static class Play
{
    public static string Persistent;

    public static void Start(string persistent = null)
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // as in the started program, no synchronization context: the game's background workers
        // (saves) report on a pool thread, not on the test runner's context
        System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        // the game's own reset of its static registries (groups, ids, player), as a return to the main menu does
        if (UnityEngine.Object.FindObjectOfType<TheAwakening.Gameplay>() != null) TheAwakening.Gameplay.GetInstance().Clear();
        // a started program begins with no event listeners: the objects of the last one are gone
        ((System.Collections.IDictionary)typeof(HoneyFramework.MHEventSystem).GetField("listeners", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
        // after a test begun with TestHost.Begin there is no Gameplay to reset: the last game's groups go here
        TheAwakening.Settlement.settlements.Clear(); TheAwakening.Settlement.staticSettlements.Clear(); TheAwakening.Expedition.expeditions.Clear(); TheAwakening.GroupBase.ClearGroups();
        UnityHost.Reset();
        // the engine seeds its random numbers from the clock; a test starts from one seed, so each
        // run plays the same map
        UnityEngine.Random.seed = 1;
        Persistent = TestHost.NewFolders(persistent);
        StartScene.Build(TestHost.DataPath, Persistent);
        TheAwakening.SaveManager.persistentPath = Application.persistentDataPath;
        TheAwakening.SaveManager.gameDirPath = Application.dataPath;
    }

    // runs frames until the screen shows the text: at least the given number of frames, and, for
    // the game's background workers (saves), up to ten seconds of real time
    public static string Until(string text, int frames = 600)
    {
        string screen = "";
        var clock = System.Diagnostics.Stopwatch.StartNew();
        for (int i = 0; i < frames || clock.ElapsedMilliseconds < 10000; i += 10)
        {
            screen = Do("screen");
            if (screen.Contains(text)) return screen;
            if (i >= frames) System.Threading.Thread.Sleep(20);
            UnityHost.Frames(10);
        }
        Assert.Fail("never showed " + text + ":\n" + screen);
        return screen;
    }

    public static string Do(string line)
    {
        return UnityHost.Execute(line);
    }

    // from the start to the main menu: the splash, then the intro, which waits for a key
    public static string ToMainMenu(string persistent = null)
    {
        Start(persistent);
        Until("[Intro]");
        Do("key Space");
        return Until("[MainMenu]");
    }
}
