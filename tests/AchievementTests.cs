/*
 * Drives the game to its main menu and checks how achievements are wired in two states. With no
 * simulated Steam client, New Game stays interactable and neither a SteamManager nor a
 * SteamActions behaviour exists. With a simulated client running, three kills of 5 starting from a
 * stored count of 48 end at 50, and the store callback fires once.
 */
using System.Linq;
using Steamworks;
using TheAwakening;
using UnityEngine;
using Xunit;

public class AchievementTests
{
    static MonoBehaviour[] SteamActions()
    {
        // The recorder is matched by its type name, so the test needs no reference to its type.
        return Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.GetType().Name == "SteamActions").ToArray();
    }

    [Fact]
    public void WithoutASteamClientTheMenuUnlocksAndNoAchievementRecorderIsAttached()
    {
        Play.ToMainMenu();
        string menu = Play.Until("button NewGame \"");
        Assert.DoesNotContain("(not interactable)", menu.Split('\n').First(l => l.Contains("button NewGame")));
        Assert.Empty(Object.FindObjectsOfType<SteamManager>());
        Assert.Empty(SteamActions());
    }

    [Fact]
    public void WithARunningClientADragonKillThresholdSetsItsAchievementOnce()
    {
        SteamAPI.SimulatedClientRunning = true;
        try
        {
            Play.ToMainMenu();
            UnityHost.Frames(5);
            Assert.Single(SteamActions());
            int stored = 0;
            Callback<UserAchievementStored_t>.Create(r => { if (r.m_rgchAchievementName == "DRAGON_SLAYER") stored++; });
            // The stored count starts at 48. After the loop it must read 50, and DRAGON_SLAYER
            // must have been stored only once across the three kills.
            PlayerPrefs.SetInt("ACH_DRAGON_SLAYER", 48);
            for (int i = 0; i < 3; i++)
            {
                Player.GetInstance().EnemyDefeated(5);
                // Three frames after each kill give the recorder time to react before the next
                // kill.
                UnityHost.Frames(3);
            }
            Assert.Equal(50, PlayerPrefs.GetInt("ACH_DRAGON_SLAYER"));
            Assert.True(SteamUserStats.GetAchievement("DRAGON_SLAYER", out bool achieved) && achieved);
            Assert.Equal(1, stored);
        }
        finally
        {
            // This runs in finally, so a failed assertion cannot leave the simulated client on for
            // tests that expect it off.
            SteamAPI.SimulatedClientRunning = false;
            SteamAPI.Shutdown();
        }
    }
}
