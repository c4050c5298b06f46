/*
 * Scores a finished or conceded game, shows the breakdown, and then turns the score into XP for
 * the chosen god. BuildGameStatsData converts player and world state into per-category points,
 * keyed by the names of the Text objects that display them, and stores the result in
 * PlayerProfile.curentSaveScoreData. PopulateScreen reads only that stored data, fills the
 * matching Texts and starts a coroutine that animates the god's XP bar upward from its saved
 * progress by the score. Concede leads to ShowStoryEnding, which adds the XP, saves the profile,
 * clears the game save and opens either deity selection or the story summary. UpdateScreen
 * rebuilds the data first, while UpdateScreenMainMenuMode shows whatever data is already stored.
 */
using GoogleFu;
using HoneyFramework;
using System.Collections;
using System.Collections.Generic;
using TheAwakening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class GameSummaryStats : Panel
{
    /// <summary>
    /// Score of the displayed data; it stays -1 until PopulateScreen runs, which keeps Concede
    /// inert before then.
    /// </summary>
    private int progress = -1;
    /// <summary>
    /// Controls whether the Keep Playing button appears, whether conceding asks for confirmation,
    /// and whether the ending counts as unfinished rather than failed.
    /// </summary>
    private bool keepPlayingAllowed = true;

    /// <summary>
    /// Set when the panel is shown from the main menu: it relabels the Concede button and title,
    /// and sends ShowStoryEnding to deity selection.
    /// </summary>
    private bool mainMenuMode;

    /// <summary>
    /// Each category writes a raw value and its points under Text names, and gameScore sums the
    /// points before the difficulty multiplier is applied. The result replaces the profile's stored
    /// score data.
    /// </summary>
    public static void BuildGameStatsData(bool allowKeepPlaying)
    {
        GameStatsData scoreData = new GameStatsData();
        scoreData.fieldToValue = new Dictionary<string, string>();

        Player player = Player.GetInstance();
        scoreData.mainQuest = player.VictoryMainQuest();
        scoreData.godQuest = player.VictoryGodQuest();
        scoreData.giantQuest = player.VictoryGiantQuest();
        Dictionary<string, string> fieldToValue = scoreData.fieldToValue;
        // The headline text depends only on the main quest.
        fieldToValue["Text"] = scoreData.mainQuest > 0 ? Localization.Translate("DES_VICTORY") : Localization.Translate("DES_LEARN_FROM_THE_PAST");

        int gameScore = 0;
        int cellScore = 0;
        int sourceScore = 0;

        //calculate other stats
        sourceScore = Gameplay.GetInstance().turnNumber;
        // Turn points are snail-mode progression times turns, divided by ten, truncated and capped
        // at 50. Example: factor 1.5 and 120 turns gives 18; factor 2 and 300 turns gives 60,
        // capped to 50.
        cellScore = Mathf.Min(50, (int)(Gameplay.GetSnailModeDifficultyProgression() * sourceScore / 10.0f));
        fieldToValue["TurnsSurvived"] = sourceScore.ToString();
        fieldToValue["PtsTurns"] = cellScore.ToString();
        gameScore += cellScore;

        sourceScore = player.TotalResearchPoints();
        // Scores one point less than the research points, never negative: 5 gives 4, and 0 gives
        // 0.
        cellScore = Mathf.Max(0, sourceScore - 1);
        fieldToValue["RecipesResearched"] = sourceScore.ToString();
        fieldToValue["PtsRecipes"] = cellScore.ToString();
        gameScore += cellScore;

        // The fraction is scaled to a percentage and each percent is worth four points: 0.25 shows
        // as 25.00% and scores 100.
        float eventPercentage = player.GetEventPercentage() * 100;
        cellScore = (int)(eventPercentage * 4);
        fieldToValue["Events"] = eventPercentage.ToString("0.00") + "%";
        fieldToValue["PtsEvents"] = cellScore.ToString();
        gameScore += cellScore;

        //most valuable item
        List<GroupBase> playerGroups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
        // Only items with no sourceTag count, and the strict comparison keeps the first item found
        // on ties.
        Item biggestRare = null;
        foreach (GroupBase group in playerGroups)
        {
            foreach (CountEntityBase cEb in group.GetEntityList())
            {
                if (cEb.entity is Item
                    && cEb.entity.GetAsItem().sourceTag == null
                    && (biggestRare == null || biggestRare.GetItemScoreValue() < cEb.entity.GetAsItem().GetItemScoreValue()))
                {
                    biggestRare = cEb.entity as Item;
                }
            }
        }

        if (biggestRare != null)
        {
            cellScore = biggestRare.GetItemScoreValue();
            scoreData.itemImagePath = biggestRare.GetIconPath();
            fieldToValue["ItemName"] = Localization.Translate(biggestRare.GetName());
        }
        else
        {
            // With no such item, the row still shows the wood tag's icon and name but scores zero.
            cellScore = 0;
            Tag wood = Tag.Get(Tags.rowIds.TAG_WOOD);
            scoreData.itemImagePath = wood.GetIconPath();
            fieldToValue["ItemName"] = Localization.Translate(wood.name);
        }

        fieldToValue["PtsRareItem"] = cellScore.ToString();
        gameScore += cellScore;

        // we won the game
        cellScore = scoreData.mainQuest > 0 ? 150 : 0;
        fieldToValue["VictoryConditionsMet"] = scoreData.mainQuest > 0 ? Localization.Translate("DES_VICTORY_CONDITIONS_MET") : Localization.Translate("DES_VICTORY_NOT_ACHIEVED");
        fieldToValue["PtsVictory"] = cellScore.ToString();
        gameScore += cellScore;

        cellScore = scoreData.godQuest > 0 ? 70 : 0;
        fieldToValue["GodQuestFinished"] = scoreData.godQuest > 0 ? Localization.Translate("DES_GOD_QUEST_FINISHED") : Localization.Translate("DES_GOD_QUEST_NOT_ACHIEVED");
        fieldToValue["PtsGodQuest"] = cellScore.ToString();
        gameScore += cellScore;

        cellScore = scoreData.giantQuest > 0 ? 70 : 0;
        fieldToValue["GiantsQuestFinished"] = scoreData.giantQuest > 0 ? Localization.Translate("DES_GOD_QUEST_FINISHED") : Localization.Translate("DES_GOD_QUEST_NOT_ACHIEVED");
        fieldToValue["PtsGiantsQuest"] = cellScore.ToString();
        gameScore += cellScore;

        sourceScore = 0;
        // Counts land hexes in any visibility state other than NotVisible.
        foreach (Hex h in World.GetInstance().land)
        {
            if (h.GetVisibility() != Hex.Visibility.NotVisible)
            {
                sourceScore++;
            }
        }

        // One point per full 20 hexes beyond the first 20: 95 hexes gives 75/20 = 3. Integer
        // division truncates toward zero, and Max keeps totals below 20 at 0.
        cellScore = Mathf.Max(0, (sourceScore - 20) / 20);
        fieldToValue["HexesScouted"] = sourceScore.ToString();
        fieldToValue["PtsHexesScouted"] = cellScore.ToString();
        gameScore += cellScore;

        sourceScore = player.totalXp;
        // Ten points per full 50 XP: 149 XP gives 20.
        cellScore = 10 * (sourceScore / 50);
        fieldToValue["XpGained"] = sourceScore.ToString();
        fieldToValue["PtsXpGained"] = cellScore.ToString();
        gameScore += cellScore;

        string difficultyName = Difficulty.ProduceNameFrom(Gameplay.GetInstance().difficultySettings);
        int difficultyMultiplier = Difficulty.ProduceScoreMultiplierFrom(Gameplay.GetInstance().difficultySettings);

        fieldToValue["DifficultyValue"] = Localization.Translate(difficultyName) + " (" + difficultyMultiplier + "%)";
        float mult = difficultyMultiplier * 0.01f;
        // The multiplier is a percentage and the total is rounded up: 233 points at 120% gives
        // 279.6, stored as 280.
        gameScore = Mathf.CeilToInt(gameScore * mult);
        fieldToValue["TotalPoints"] = gameScore.ToString();


        // Keep Playing is offered only if this flag and the panel's own keepPlayingAllowed are
        // both true.
        scoreData.continuePlay = allowKeepPlaying;
        scoreData.overallScore = gameScore;
        scoreData.selectedGod = player.selectedGod.Get();
        scoreData.gameID = player.gameID;


        PlayerProfile.GetInstance().curentSaveScoreData = scoreData;
    }

    public void UpdateScreen(object obj = null)
    {
        // Rebuilds with the current keepPlayingAllowed, so AllowKeepPlaying must be called before
        // this to affect continuePlay.
        BuildGameStatsData(keepPlayingAllowed);
        PopulateScreen();
    }

    private void PopulateScreen()
    {
        GameStatsData scoreData = PlayerProfile.GetInstance().curentSaveScoreData;

        GameObject pointsPanel = GameObjectUtils.FindByName(gameObject, "PointsPanel");

        Text[] texts = pointsPanel.GetComponentsInChildren<Text>(true);

        // Only Texts whose GameObject name matches a key are filled, inactive ones included.
        foreach(Text t in texts)
        {
            if(scoreData.fieldToValue.ContainsKey(t.name))
            {
                t.text = scoreData.fieldToValue[t.name];
            }
        }

        // Children of GodPic named after a tag other than the selected god are hidden; children
        // whose name yields no tag are left as they are.
        Transform godFolder = GameObjectUtils.FindByName(gameObject, "GodPic").transform;
        foreach(Transform t in godFolder)
        {
            Tag god = Tag.Get(t.name);

            if(god != null && scoreData.selectedGod.Get() != god)
            {
                t.gameObject.SetActive(false);
            }
        }


        GameObjectUtils.FindByNameGetComponent<Image>(pointsPanel, "ImageSprite").sprite = GUIManager.GetSpriteFromPathString(scoreData.itemImagePath);

        GetButton("ButtonKeepPlaying").gameObject.SetActive(scoreData.continuePlay && keepPlayingAllowed);

        if (mainMenuMode)
        {
            GetButton("ButtonConcede").GetComponentInChildren<Text>().text = Localization.Translate("UI_CLOSE");
            GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "Title").text = Localization.Translate("UI_SUMMARY_OF_PREVIOUS_GAME");
        }

        // The score also becomes the XP gain that ShowStoryEnding adds, and setting it enables
        // Concede.
        progress = scoreData.overallScore;
        int from = PlayerProfile.GetProgress(scoreData.selectedGod.Get());
        // The bar animates from the god's stored progress to that value plus the score.
        StartCoroutine(UpdateProgressBar(from, from + progress));
    }

    private IEnumerator UpdateProgressBar(int from, int to)
    {
        Slider slider = GameObjectUtils.FindByNameGetComponent<Slider>(gameObject, "Progress");

        Text fromLevel = GameObjectUtils.FindByNameGetComponent<Text>(slider.gameObject, "GodCurrentLevel");
        Text toLevel = GameObjectUtils.FindByNameGetComponent<Text>(slider.gameObject, "GodNextLevel");

        Text xp = GameObjectUtils.FindByNameGetComponent<Text>(slider.gameObject, "XP");

        // The per-frame XP step is the gain divided by 60, kept between 1 and 5: a gain of 180
        // moves 3 per frame, 30 moves 1, and 600 moves 5.
        int frameStep = Mathf.Clamp((to - from)/60, 1, 5);
        int curentXP = from;
        while(true)
        {
            int curentLevel = 0;
            int curentLevelCost = 0;
            // The current level is the highest index from 1 whose godLevelXPValues entry curentXP
            // reaches, and scanning stops at the first entry it does not reach; if none is
            // reached, the level and its cost stay 0.
            for (int i = 1; i < PlayerProfile.GetInstance().godLevelXPValues.Length; i++)
            {
                if(curentXP >= PlayerProfile.GetInstance().godLevelXPValues[i])
                {
                    curentLevelCost = PlayerProfile.GetInstance().godLevelXPValues[i];
                    curentLevel = i;
                }
                else
                {
                    break;
                }
            }

            fromLevel.text = curentLevel.ToString();

            int nextLevelCost = PlayerProfile.GetInstance().GetXPRequiredForLevel(curentLevel + 1);

            float progress = 0;
            // A zero cost for the next level is handled as no further level: XP is set to the
            // current level's requirement, the target is lowered to match and the bar is shown
            // full, so the loop ends.
            if (nextLevelCost == 0)
            {
                curentXP = PlayerProfile.GetInstance().GetXPRequiredForLevel(curentLevel);
                to = curentXP;
                toLevel.text = (curentLevel + 1).ToString();
                progress = 1.0f;
                slider.value = 1.0f;
                xp.text = string.Empty;
            }
            else
            {
                // The bar fraction is XP above the current level's threshold divided by the next
                // level's cost: a threshold of 100, a cost of 200 and 150 XP give 0.25.
                progress = (float)(curentXP - curentLevelCost)/ (float)(nextLevelCost);
                toLevel.text = (curentLevel + 1).ToString();
            }

            // Advances one step per frame until the bar fills; the outer loop then recomputes the
            // level from the new XP and repeats until curentXP reaches to.
            while (progress < 1)
            {
                curentXP = Mathf.Min(to, curentXP + frameStep);
                progress = (float)(curentXP - curentLevelCost) / (float)(nextLevelCost);
                slider.value = progress;
                if(nextLevelCost == 0)
                {
                    xp.text = string.Empty;
                }
                else
                {
                    xp.text = (curentXP - curentLevelCost) + "/" + nextLevelCost;
                }
                yield return null;
            }

            if (curentXP >= to)
            {
                break;
            }
        }
    }

    public void AllowKeepPlaying(bool value)
    {
        keepPlayingAllowed = value;
    }

    /// <summary>
    /// Shows the data already stored in the profile without rebuilding it, with Keep Playing hidden
    /// and Concede leading to deity selection.
    /// </summary>
    public void UpdateScreenMainMenuMode(object obj = null)
    {
        mainMenuMode = true;
        keepPlayingAllowed = false;
        PopulateScreen();
    }

    protected override bool ButtonClick(Selectable button)
    {
        bool result = base.ButtonClick(button);

        switch (button.name)
        {
            case "ButtonKeepPlaying":
                ClosePanel();
                break;

            case "ButtonConcede":
                // Ignored until PopulateScreen has set a score. While the game can still be
                // continued the player must confirm; otherwise the ending is shown at once.
                if (progress >= 0)
                {
                    if (keepPlayingAllowed)
                    {
                        GenericPopup.Open("UI_CONCEDE", "UI_CONCEDE_DES", "UI_NO", null, "UI_YES", ShowStoryEnding);
                    }
                    else
                    {
                        ShowStoryEnding();
                    }
                }
                break;
        }

        return result;
    }

    void ShowStoryEnding()
    {
        GameStatsData sd = PlayerProfile.GetInstance().curentSaveScoreData;

        // The score is added as XP to the selected god, together with the game ID.
        PlayerProfile.AddXp(sd.selectedGod.Get(), progress, sd.gameID);

        if(sd.mainQuest > 0)
        {
            PlayerProfile.UnlockLada();
        }

        // Every step below runs only if the profile save succeeds; on failure the panel stays open
        // and an error popup is shown.
        if (SaveManager.SaveProfile())
        {
            SaveManager.ClearSave(false);

            if (mainMenuMode)
            {
                GUIManager.OpenPanel(GUIManager.Panels.DeitySelection, GUIManager.UILayer.LayerScreens);
            }
            else
            {
                int godQuest = sd.godQuest;
                int mainQuest = sd.mainQuest;
                int giantQuest = sd.giantQuest;


                GameSummaryStory story = GUIManager.GetPanelThenClass<GameSummaryStory>(GUIManager.Panels.GameSummaryStory, GUIManager.UILayer.LayerScreens);

                GameSummaryStory.WinState winState;
                // Completing the main quest is a win; otherwise a game that could still be
                // continued counts as unfinished, and one that could not counts as failed.
                if (mainQuest > 0)
                {
                    winState = GameSummaryStory.WinState.Win;
                }
                else if (keepPlayingAllowed)
                {
                    winState = GameSummaryStory.WinState.Unfinished;
                }
                else
                {
                    winState = GameSummaryStory.WinState.Failed;
                }

                story.Setup(winState, godQuest, mainQuest, giantQuest);

                // Setup runs first so the win state and quest values are in place when
                // UpdateScreen is invoked through AfterStart.
                story.AfterStart(new Panel.DelayedCallWithData(story.UpdateScreen));
            }

            ClosePanel();
        }
        else
        {
            GenericPopup.Open("UI_SAVING_ERROR", "UI_GAME_FAILED_TO_SAVE_PROGRESS", "UI_OK");
        }
    }
}
