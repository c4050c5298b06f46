using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts each test on a fresh stand-in: its own copy of the shipped Data folder (the game writes
// saves, modules and reports there) and an empty persistent folder beside it.
static class TestHost
{
    public static string DataPath { get; private set; } = Path.Combine(AppContext.BaseDirectory, "Data");

    // the run's test folders; the loader keeps reading the data it first saw, so they stay till the
    // run ends, and a new run removes those of runs older than an hour
    static readonly string RunFolder = NewRunFolder();

    static string NewRunFolder()
    {
        foreach (string old in Directory.GetDirectories(Path.GetTempPath(), "game-tests-*"))
            if (Directory.GetLastWriteTimeUtc(old) < DateTime.UtcNow.AddHours(-1))
                try { Directory.Delete(old, true); } catch (IOException) { }
        return Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
    }

    // a new test folder holding a copy of Data; or, given a persistent folder, the Data beside it
    public static string NewFolders(string persistent = null)
    {
        if (persistent == null)
        {
            string root = Path.Combine(RunFolder, Guid.NewGuid().ToString("N"));
            string shipped = Path.Combine(AppContext.BaseDirectory, "Data");
            foreach (string f in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(root, "Data", Path.GetRelativePath(shipped, f));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(f, copy);
            }
            persistent = Path.Combine(root, "persistent");
        }
        Directory.CreateDirectory(persistent);
        DataPath = Path.Combine(Path.GetDirectoryName(persistent), "Data");
        return persistent;
    }

    public static string Begin()
    {
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        GC.Collect();
        GC.WaitForPendingFinalizers();
        string persistent = NewFolders();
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
