using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// The host's part of the start: the settings, then the scene and the frame loop.
/// Settings: --data PATH or GAME_DATA_PATH (default: the Data folder beside the program),
/// --persistent PATH or GAME_PERSISTENT_PATH (default: ~/.game-persistent).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string data = Setting(args, "--data", "GAME_DATA_PATH", Path.Combine(AppContext.BaseDirectory, "Data"));
        string persistent = Setting(args, "--persistent", "GAME_PERSISTENT_PATH",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-persistent"));
        // what the scripts write to the console goes to the log, as in the engine's player; the
        // display keeps standard output
        TextWriter display = Console.Out;
        Console.SetOut(Console.Error);
        StartScene.Build(data, persistent);
        UnityHost.Run(Console.In, display);
    }

    static string Setting(string[] args, string option, string variable, string fallback)
    {
        int i = Array.IndexOf(args, option);
        if (i >= 0 && i + 1 < args.Length)
            return args[i + 1];
        return Environment.GetEnvironmentVariable(variable) ?? fallback;
    }
}

/// <summary>
/// The objects the scene held: what the code finds by name or expects to be there rather than
/// creating itself. Singletons that make themselves on first use are left to do so.
/// </summary>
public static class StartScene
{
    public static void Build(string dataPath, string persistentPath)
    {
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
        Directory.CreateDirectory(persistentPath);
        UnityHost.Configure(dataPath, persistentPath);

        // GUIManager.Awake looks this one up by name.
        new GameObject("EventSystem").AddComponent<EventSystem>();

        // found by name for shadows; the world's light for the day cycle
        Light light = new GameObject("Directional light").AddComponent<Light>();

        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        CameraControler controler = cam.AddComponent<CameraControler>();
        cam.transform.position = new Vector3(0, controler.targetHeight, 0);
        controler.ssao = cam.AddComponent<SESSAO>();
        controler.antiAliasing = cam.AddComponent<Antialiasing>();

        // the icon camera moves its parent over the selected hex
        GameObject iconRig = new GameObject("TerrainIcon");
        GameObject iconCam = new GameObject("TerrainIconCamera");
        iconCam.transform.SetParent(iconRig.transform, false);
        iconCam.AddComponent<Camera>();
        iconCam.AddComponent<TerrainIconManager>();

        // the fog plane stays off until the map is made (FogOfWar.SetVisibility)
        GameObject world = new GameObject("World");
        GameObject fog = new GameObject("FOG");
        fog.SetActive(false);
        fog.transform.SetParent(world.transform, false);
        fog.AddComponent<MeshRenderer>();
        // buildings and group actors are parented here
        new GameObject("ActorsRoot").transform.SetParent(world.transform, false);
        world.AddComponent<World>().worldLight = light;
        // the per-hex data texture the fog reads
        world.AddComponent<HexTextureData>();

        new GameObject("WeatherManager").AddComponent<WeatherManager>();
        new GameObject("InputManager").AddComponent<InputManager>();
        new GameObject("MHMaterialLibrary").AddComponent<MHMaterialLibrary>();
        new GameObject("Gameplay").AddComponent<Gameplay>();

        GameObject gui = new GameObject("GUIManager");
        GameObject root = new GameObject("UI Root");
        root.transform.SetParent(gui.transform, false);
        root.AddComponent<Canvas>();
        GameObject layer = new GameObject("Layer");
        layer.transform.SetParent(root.transform, false);
        layer.AddComponent<CanvasGroup>();
        new GameObject("EndTurnCover").transform.SetParent(root.transform, false);
        gui.AddComponent<GUIManager>();

        UnityHost.Panels = OpenPanels;
    }

    /// <summary>
    /// The open panels, top first: layers in reverse draw (sibling) order, each layer's panels last
    /// child first.
    /// </summary>
    public static IEnumerable<GameObject> OpenPanels()
    {
        GUIManager gui = GUIManager.GetInstance();
        if (gui == null)
            return new GameObject[0];
        return gui.layers.Values.Where(l => l != null).OrderByDescending(l => l.transform.GetSiblingIndex())
            .SelectMany(l => Enumerable.Range(0, l.transform.childCount).Reverse().Select(i => l.transform.GetChild(i).gameObject))
            .Where(g => g.activeInHierarchy && g.GetComponent<Panel>() != null).ToList();
    }
}
