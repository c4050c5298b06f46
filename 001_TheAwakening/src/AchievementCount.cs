using UnityEngine;

/// <summary>
/// Counts player actions across games in PlayerPrefs, under "ACH_" plus the event name like the
/// achievement counters of SteamActions; each increment is saved at once.
/// </summary>
public class AchievementCount
{
    public enum EventTypes
    {
        DismantleItems
    }

    public static readonly AchievementCount Instance = new AchievementCount();

    public void Increment(EventTypes type)
    {
        string key = "ACH_" + type.ToString();
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
        PlayerPrefs.Save();
    }
}
