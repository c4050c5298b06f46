// Stand-in for Steamworks.NET (the Steam client API, namespace Steamworks). There is no Steam client
// here: the API reports that Steam isn't running, Init fails, no callback fires and stats calls return
// false. Only a test may set SteamAPI.SimulatedClientRunning to act as a running client, which keeps
// achievements in memory and answers requests through callbacks dispatched by RunCallbacks.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public enum EResult { k_EResultOK = 1, k_EResultInvalidParam = 8 }

    public enum EPersonaState { k_EPersonaStateOffline, k_EPersonaStateOnline }

    public struct CGameID
    {
        ulong m_GameID;
        public CGameID(ulong gameID) { m_GameID = gameID; }
        public static explicit operator ulong(CGameID id) { return id.m_GameID; }
    }

    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserStatsStored_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    public class Callback<T>
    {
        public delegate void DispatchDelegate(T param);

        public static Callback<T> Create(DispatchDelegate func)
        {
            SteamAPI.handlers.Add(func);
            return new Callback<T>();
        }
    }

    public static class SteamAPI
    {
        // Set only by a test, to act as if a Steam client were running.
        public static bool SimulatedClientRunning;

        internal static bool initialized;
        internal static readonly List<Delegate> handlers = new List<Delegate>();
        static readonly Queue<Action> pending = new Queue<Action>();

        public static bool IsSteamRunning() { return SimulatedClientRunning; }

        // The game was not started by a Steam client that would have to start it again.
        public static bool RestartAppIfNecessary(uint ownAppId) { return false; }

        public static bool Init()
        {
            initialized = SimulatedClientRunning;
            return initialized;
        }

        public static void RunCallbacks()
        {
            while (initialized && pending.Count > 0)
                pending.Dequeue()();
        }

        // The simulated client forgets its callbacks, pending results and achievements.
        public static void Shutdown()
        {
            initialized = false;
            handlers.Clear();
            pending.Clear();
            SteamUserStats.achievements.Clear();
            SteamUserStats.unstored.Clear();
        }

        internal static void Post<T>(T result)
        {
            pending.Enqueue(() =>
            {
                foreach (Delegate d in handlers.ToArray())
                    if (d is Callback<T>.DispatchDelegate f)
                        f(result);
            });
        }
    }

    public static class SteamUtils
    {
        // The app id the simulated client runs the game under.
        const uint SimulatedAppId = 1;

        public static uint GetAppID() { return SteamAPI.initialized ? SimulatedAppId : 0; }
    }

    public static class SteamFriends
    {
        public static string GetPersonaName() { return SteamAPI.initialized ? Environment.UserName : string.Empty; }

        public static EPersonaState GetPersonaState()
        {
            return SteamAPI.initialized ? EPersonaState.k_EPersonaStateOnline : EPersonaState.k_EPersonaStateOffline;
        }
    }

    public static class SteamUserStats
    {
        internal static readonly Dictionary<string, bool> achievements = new Dictionary<string, bool>();
        internal static readonly List<string> unstored = new List<string>();

        public static bool RequestCurrentStats()
        {
            if (!SteamAPI.initialized)
                return false;
            SteamAPI.Post(new UserStatsReceived_t { m_nGameID = SteamUtils.GetAppID(), m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = false;
            if (!SteamAPI.initialized)
                return false;
            achievements.TryGetValue(name, out achieved);
            return true;
        }

        public static bool SetAchievement(string name)
        {
            if (!SteamAPI.initialized)
                return false;
            if (!achievements.TryGetValue(name, out bool had) || !had)
            {
                achievements[name] = true;
                unstored.Add(name);
            }
            return true;
        }

        // The simulated client has no display texts for achievements.
        public static string GetAchievementDisplayAttribute(string name, string key) { return string.Empty; }

        public static bool StoreStats()
        {
            if (!SteamAPI.initialized)
                return false;
            foreach (string name in unstored)
                SteamAPI.Post(new UserAchievementStored_t { m_nGameID = SteamUtils.GetAppID(), m_rgchAchievementName = name });
            unstored.Clear();
            SteamAPI.Post(new UserStatsStored_t { m_nGameID = SteamUtils.GetAppID(), m_eResult = EResult.k_EResultOK });
            return true;
        }
    }
}
