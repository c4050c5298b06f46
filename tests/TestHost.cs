using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts each test on a fresh stand-in: the shipped Data folder and an empty persistent folder.
static class TestHost
{
    public static string DataPath { get { return Path.Combine(AppContext.BaseDirectory, "Data"); } }

    public static string Begin()
    {
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        string persistent = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(persistent);
        UnityHost.Reset();
        UnityHost.Configure(DataPath, persistent);
        return persistent;
    }

    // what the game logged as errors while the action ran
    public static string Errors(Action action)
    {
        TextWriter old = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try { action(); }
        finally { Console.SetError(old); }
        string errors = "";
        foreach (string line in log.ToString().Split('\n'))
            if (line.StartsWith("Error") || line.StartsWith("Exception")) errors += line + "\n";
        return errors;
    }
}
