/*
 * Tracks the game's Steam achievements. On enable, when Steam is initialized, it registers
 * Steamworks callbacks, builds one record per Achievement value, requests current stats, starts a
 * polling coroutine and listens for ACHIEVEMENTS and GAMEPLAY_NEW_TURN events. NewTurnCheck turns
 * the player's state into ACHIEVEMENTS events. RecordAchievement counts some of those events in
 * PlayerPrefs and unlocks the rest at once through UnlockAchievement, which flags stats for
 * storing. Initialize waits until OnUserStatsReceived marks stats valid, then runs the profile
 * check every frame and calls StoreStats while the flag is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using Steamworks;

internal class SteamActions : MonoBehaviour
{
    /// <summary>
    /// Local record per achievement: the name starts as the enum name, and m_bAchieved is read from
    /// Steam when stats arrive and set locally on unlock.
    /// </summary>
    private class Achievement_t
    {
        public Achievement m_eAchievementID;
        
        public string m_strName;
        
        public string m_strDescription;
        
        public bool m_bAchieved;

        public Achievement_t(Achievement achievementID, string name, string desc)
        {
            this.m_eAchievementID=achievementID;
            this.m_strName=name;
            this.m_strDescription=desc;
            this.m_bAchieved=false;
        }
    }

    /// <summary>
    /// Holds one entry per Achievement value from 0 to MAX-1, searched by id in RecordAchievement.
    /// </summary>
    private List<Achievement_t> m_Achievements;

    private CGameID m_GameID;

    /// <summary>
    /// True once RequestCurrentStats has returned true; RecordAchievement drops events until then.
    /// </summary>
    private bool m_bRequestedStats;

    /// <summary>
    /// Set only by an OK stats-received callback; the Initialize loop waits on it.
    /// </summary>
    private bool m_bStatsValid;

    /// <summary>
    /// Set by UnlockAchievement and cleared only when StoreStats returns true, so a failed store is
    /// tried again on the next frame.
    /// </summary>
    public bool m_bStoreStats;
    
    protected Callback<UserStatsReceived_t> m_UserStatsReceived;

    protected Callback<UserStatsStored_t> m_UserStatsStored;

    protected Callback<UserAchievementStored_t> m_UserAchievementStored;
    
    private void OnEnable()
    {
        if (SteamManager.Initialized)
        {
            // The app ID is kept so each callback can ignore results meant for another game ID.
            this.m_GameID = new CGameID(SteamUtils.GetAppID());
            this.m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(new Callback<UserStatsReceived_t>.DispatchDelegate(this.OnUserStatsReceived));
            this.m_UserStatsStored = Callback<UserStatsStored_t>.Create(new Callback<UserStatsStored_t>.DispatchDelegate(this.OnUserStatsStored));
            this.m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(new Callback<UserAchievementStored_t>.DispatchDelegate(this.OnAchievementStored));
            this.m_bRequestedStats = false;
            this.m_bStatsValid = false;
            List<SteamActions.Achievement_t> list = new List<SteamActions.Achievement_t>();
            // Casts each integer below MAX to Achievement, so MAX itself gets no entry; the Steam
            // API name is the enum name and the description starts empty.
            for (int i = 0; i < (int)Achievement.MAX; i++)
            {
                Achievement achievement = (Achievement)i;
                list.Add(new SteamActions.Achievement_t(achievement, achievement.ToString(), string.Empty));
            }
            this.m_Achievements = list;
            if (!this.m_bRequestedStats)
            {
                if (!SteamManager.Initialized)
                {
                    this.m_bRequestedStats = true;
                    return;
                }
                // If the request returns false, the flag stays false and Initialize requests
                // again.
                this.m_bRequestedStats = SteamUserStats.RequestCurrentStats();
            }
            base.StartCoroutine(this.Initialize());
            // Listeners are added only when Steam is initialized; otherwise this component does
            // nothing.
            MHEventSystem.RegisterListener(MHEvent.Name.ACHIEVEMENTS, new MHEventHandler(this.RecordAchievement), this);
            MHEventSystem.RegisterListener(MHEvent.Name.GAMEPLAY_NEW_TURN, new MHEventHandler(this.NewTurnCheck), this);
        }
    }

    public void NewTurnCheck(object pObject, EventArgs e)
    {
        // Scales the turn number by the snail-mode factor and truncates it, e.g. turn 200 times
        // 1.5 gives 300. The result is used only for the EVERY_DECISION_COUNTS check.
        int turn = (int)((float)Gameplay.GetInstance().turnNumber * Gameplay.GetSnailModeDifficultyProgression());
        // Fires once per turn, and each event adds one to the LONG_DAYS_LONG_NIGHTS counter, which
        // unlocks at 1000.
        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.LONG_DAYS_LONG_NIGHTS, 1));

        // Totals characters across every player group; 40 or more fires DIVINE_ARMY on each turn,
        // and RecordAchievement ignores it once unlocked.
        int chars = 0;
        List<GroupBase> groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
        groups.ForEach(delegate (GroupBase o)
        {
            chars += o.GetCharacters().Count;
        });

        if (chars >= 40)
        {
            MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.DIVINE_ARMY, 1));
        }

        int kids = 0;
        Tag kid = (Tag)GoogleFu.Tags.rowIds.TAG_CHILD;
        for (int i = 0; i < groups.Count; i++)
        {
            // Find returns only the first child-tagged item entry per group. For example, groups
            // holding 8 and 7 children give 15, which fires BABY_BOOM.
            CountEntityBase item = groups[i].entities.Find(delegate (CountEntityBase k)
            {
                return k.entity is Item && k.entity.GetAsItem().sourceTag == kid;
            });
            if (item != null)
            {
                kids += item.count;
            }
        }

        if (kids >= 15)
        {
            MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.BABY_BOOM, 1));
        }

        
        // Needs both a scaled turn of at least 300 and a difficulty score multiplier of at least
        // 250.
        if (turn >= 300 && Difficulty.ProduceScoreMultiplierFrom(Gameplay.GetInstance().difficultySettings) >= 250)
        {
            MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.EVERY_DECISION_COUNTS, 1));
        }
    }


    public void RecordAchievement(object pObject, EventArgs e)
    {
        HoneyEvent<Achievement, int> honeyEvent = e as HoneyEvent<Achievement, int>;
        // Events with another payload type are dropped, as are all events before stats were
        // requested.
        if (this.m_bRequestedStats && honeyEvent != null)
        {
            SteamActions.Achievement_t achievement_t = this.m_Achievements.Find(
                delegate(SteamActions.Achievement_t o)
                {
                    return o.m_eAchievementID == honeyEvent.t0;
                });
            bool bAchieved = achievement_t.m_bAchieved;
            // Already unlocked achievements are skipped, so their counters stop growing too.
            if (!bAchieved)
            {
                switch (honeyEvent.t0)
                {
                    case Achievement.FROM_SAND_TO_GOLD:
                    {
                        // The counter lives under the key "ACH_" plus the enum name and starts at
                        // 0 when missing. Each event adds one regardless of the event's int value
                        // and is saved right away, so progress survives restarts. For example, the
                        // tenth FROM_SAND_TO_GOLD event makes the count 10 and unlocks it.
                        int count = PlayerPrefs.GetInt("ACH_" + honeyEvent.t0.ToString());
                        count++;
                        PlayerPrefs.SetInt("ACH_" + honeyEvent.t0.ToString(), count);
                        PlayerPrefs.Save();
                        if (count >= 10)
                        {
                            this.UnlockAchievement(achievement_t);
                        }

                        break;
                    }

                    // The same counter pattern follows, with thresholds of 100, 50, 1000 and 20
                    // for the next counted achievements.
                    case Achievement.FROM_GOLD_TO_MITHRILL:
                    {
                        int count = PlayerPrefs.GetInt("ACH_" + honeyEvent.t0.ToString());
                        count++;
                        PlayerPrefs.SetInt("ACH_" + honeyEvent.t0.ToString(), count);
                        PlayerPrefs.Save();
                        if (count >= 100)
                        {
                            this.UnlockAchievement(achievement_t);
                        }

                        break;
                    }

                    case Achievement.DRAGON_SLAYER:
                    {
                        int count = PlayerPrefs.GetInt("ACH_" + honeyEvent.t0.ToString());
                        count++;
                        PlayerPrefs.SetInt("ACH_" + honeyEvent.t0.ToString(), count);
                        PlayerPrefs.Save();
                        if (count >= 50)
                        {
                            this.UnlockAchievement(achievement_t);
                        }

                        break;
                    }

                    case Achievement.LONG_DAYS_LONG_NIGHTS:
                    {
                        int count = PlayerPrefs.GetInt("ACH_" + honeyEvent.t0.ToString());
                        count++;
                        PlayerPrefs.SetInt("ACH_" + honeyEvent.t0.ToString(), count);
                        PlayerPrefs.Save();
                        if (count >= 1000)
                        {
                            this.UnlockAchievement(achievement_t);
                        }

                        break;
                    }

                    case Achievement.LEGENDARY_CRAFTSMAN:
                    {
                        int count = PlayerPrefs.GetInt("ACH_" + honeyEvent.t0.ToString());
                        count++;
                        PlayerPrefs.SetInt("ACH_" + honeyEvent.t0.ToString(), count);
                        PlayerPrefs.Save();
                        if (count >= 20)
                        {
                            this.UnlockAchievement(achievement_t);
                        }

                        break;
                    }


                    // All other achievements unlock on their first event.
                    default:
                        this.UnlockAchievement(achievement_t);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Called every frame by Initialize once stats are valid, handing the check to the player
    /// profile.
    /// </summary>
    public void RefreshCheck()
    {
        PlayerProfile.GetInstance().CheckAchievements();
    }

    private IEnumerator Initialize()
    {
        if (!SteamManager.Initialized)
        {
            yield break;
        }

        // Runs for the life of the coroutine, doing one pass per frame.
        for (; ;)
        {
            if (!this.m_bRequestedStats)
            {
                if (!SteamManager.Initialized)
                {
                    this.m_bRequestedStats = true;
                    yield break;
                }

                bool bSuccess = SteamUserStats.RequestCurrentStats();
                this.m_bRequestedStats = bSuccess;
            }

            // Waits frame by frame until Steam has sent stats and is still initialized.
            while (!this.m_bStatsValid || !SteamManager.Initialized)
            {
                yield return null;
            }

            this.RefreshCheck();
            if (this.m_bStoreStats)
            {
                bool bSuccess2 = SteamUserStats.StoreStats();
                // A failed store leaves the flag set, so the next frame tries again.
                this.m_bStoreStats = !bSuccess2;
            }

            yield return null;
        }
    }

    /// <summary>
    /// Marks the record at once so repeated events are ignored, while the upload waits for the
    /// StoreStats call in Initialize.
    /// </summary>
    private void UnlockAchievement(SteamActions.Achievement_t achievement)
    {
        achievement.m_bAchieved = true;
        SteamUserStats.SetAchievement(achievement.m_eAchievementID.ToString());
        this.m_bStoreStats = true;
    }

    private void OnUserStatsReceived(UserStatsReceived_t pCallback)
    {
        if (SteamManager.Initialized)
        {
            if ((ulong)this.m_GameID == pCallback.m_nGameID)
            {
                if (pCallback.m_eResult == EResult.k_EResultOK)
                {
                    Debug.Log("Received stats and achievements from Steam\n");
                    this.m_bStatsValid = true;
                    foreach (Achievement_t achievement_t in this.m_Achievements)
                    {
                        // GetAchievement writes the unlocked state straight into the record;
                        // display name and description are read only when that call succeeds.
                        if (SteamUserStats.GetAchievement(achievement_t.m_eAchievementID.ToString(), out achievement_t.m_bAchieved))
                        {
                            achievement_t.m_strName = SteamUserStats.GetAchievementDisplayAttribute(achievement_t.m_eAchievementID.ToString(), "name");
                            achievement_t.m_strDescription = SteamUserStats.GetAchievementDisplayAttribute(achievement_t.m_eAchievementID.ToString(), "desc");
                        }
                        else
                        {
                            Debug.LogWarning(string.Concat(new object[]
                            {
                        "SteamUserStats.GetAchievement failed for Achievement ",
                        achievement_t.m_eAchievementID,
                        "\nIs it registered in the Steam Partner site?"
                            }));
                        }
                    }
                }
                else
                {
                    Debug.Log("RequestStats - failed, " + pCallback.m_eResult);
                }
            }
        }
    }

    private void OnUserStatsStored(UserStatsStored_t pCallback)
    {
        if ((ulong)this.m_GameID == pCallback.m_nGameID)
        {
            if (pCallback.m_eResult == EResult.k_EResultOK)
            {
                Debug.Log("StoreStats - success");
            }
            else if (pCallback.m_eResult == EResult.k_EResultInvalidParam)
            {
                Debug.Log("StoreStats - some failed to validate");
                // When some stats fail to validate, a built OK received-callback replays
                // OnUserStatsReceived so every local record is read again from Steam.
                UserStatsReceived_t pCallback2 = default(UserStatsReceived_t);
                pCallback2.m_eResult = EResult.k_EResultOK;
                pCallback2.m_nGameID = (ulong)this.m_GameID;
                this.OnUserStatsReceived(pCallback2);
            }
            else
            {
                Debug.Log("StoreStats - failed, " + pCallback.m_eResult);
            }
        }
    }

    private void OnAchievementStored(UserAchievementStored_t pCallback)
    {
        if ((ulong)this.m_GameID == pCallback.m_nGameID)
        {
            // A max progress of 0 marks a full unlock rather than a progress update.
            if (pCallback.m_nMaxProgress == 0u)
            {
                Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
            }
            else
            {
                Debug.Log(string.Concat(new object[]
                {
                    "Achievement '",
                    pCallback.m_rgchAchievementName,
                    "' progress callback, (",
                    pCallback.m_nCurProgress,
                    ",",
                    pCallback.m_nMaxProgress,
                    ")"
                }));
            }
        }
    }
}
