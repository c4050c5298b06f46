using Steamworks;
using UnityEngine;

/// <summary>
/// Owns the Steam API for the program's life. Made on first use of Initialized: it runs the restart
/// check and Init, pumps Steam's callbacks every frame and shuts the API down when destroyed.
/// </summary>
public class SteamManager : MonoBehaviour
{
    // The game's store app id is not in the sources; 0 is the invalid id.
    const uint appId = 0;

    static SteamManager instance;

    bool initialized;

    static SteamManager Instance
    {
        get
        {
            if (instance == null)
                new GameObject("SteamManager").AddComponent<SteamManager>();
            return instance;
        }
    }

    public static bool Initialized
    {
        get { return Instance.initialized; }
    }

    public static bool IsSteamRunning()
    {
        return SteamAPI.IsSteamRunning();
    }

    /// <summary>
    /// Adds the achievement recorder beside the manager, once.
    /// </summary>
    public static void AttachSteamActions()
    {
        if (Instance.GetComponent<SteamActions>() == null)
            Instance.gameObject.AddComponent<SteamActions>();
    }

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);

        // Started outside Steam: Steam starts the game again, so this copy quits.
        if (SteamAPI.RestartAppIfNecessary(appId))
        {
            Application.Quit();
            return;
        }

        initialized = SteamAPI.Init();
        if (!initialized)
            Debug.LogError("SteamAPI.Init() failed");
    }

    void Update()
    {
        if (initialized)
            SteamAPI.RunCallbacks();
    }

    void OnDestroy()
    {
        if (!ReferenceEquals(instance, this))
            return;
        instance = null;
        if (initialized)
            SteamAPI.Shutdown();
    }
}
