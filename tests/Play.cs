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
        UnityHost.Reset();
        Persistent = persistent ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        StartScene.Build(TestHost.DataPath, Persistent);
    }

    // runs frames until the screen shows the text, at most the given number of frames
    public static string Until(string text, int frames = 600)
    {
        string screen = "";
        for (int i = 0; i < frames; i += 10)
        {
            screen = Do("screen");
            if (screen.Contains(text)) return screen;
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
