/*
 * Fills a deity information panel with the player's progress when the panel starts, then switches
 * between four sub-panels as their toggles turn on. Start calls each Update method to write ticks,
 * descriptions and counts into the QuestVictory, GiantsQuest, AdvancementVictory and Difficulty
 * children. It then draws the selected god's portrait and level tiers, and finally leaves only
 * QuestVictory visible. All values are read from the Player, PlayerProfile and Gameplay singletons
 * at that moment, so the contents are a snapshot taken when Start runs. Every child is found by
 * name, so renaming an object in the hierarchy breaks the lookup that uses it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using TMPro;

using HoneyFramework;

using TheAwakening;

using GoogleFu;
using static GoogleFu.Tags;

public class DeityInfo : global::Panel {

    static private Dictionary<string, int> diffSelections;

    #region overrides
    /// <summary>
    /// Handles closing and tab switching. The name switch and the toggle check are independent.
    /// Only a toggle that is now on changes which sub-panel is visible, so a toggle turning off
    /// leaves the current tab in place. The method returns false in every case.
    /// </summary>
    protected override bool ButtonClick(Selectable button) {

        bool result = false;

        switch (button.name) {
            case "CloseButton":
                ClosePanel();
                break;
        }

        Toggle toggle = button as Toggle;
        // The isOn test matters because toggle events fire both when a toggle turns on and when it
        // turns off. Without it, the toggle being switched off could also reset the tabs.
        if (toggle != null && toggle.isOn) {

            // Each branch activates exactly one of the four sub-panels and hides the other three.
            // A new tab needs its own branch, and every existing branch must hide it.
            if (toggle.name == "ToggleDifficulty") {
                GameObjectUtils.FindByName(gameObject, "AdvancementVictory").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "QuestVictory").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "Difficulty").SetActive(true);
                GameObjectUtils.FindByName(gameObject, "GiantsQuest").SetActive(false);
            } else if (toggle.name == "ToggleAdvancement") {
                GameObjectUtils.FindByName(gameObject, "AdvancementVictory").SetActive(true);
                GameObjectUtils.FindByName(gameObject, "QuestVictory").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "Difficulty").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "GiantsQuest").SetActive(false);
            } else if (toggle.name == "ToggleMainQuest") {
                GameObjectUtils.FindByName(gameObject, "AdvancementVictory").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "QuestVictory").SetActive(true);
                GameObjectUtils.FindByName(gameObject, "Difficulty").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "GiantsQuest").SetActive(false);
            } else if (toggle.name == "ToggleGiantsQuest") {
                GameObjectUtils.FindByName(gameObject, "AdvancementVictory").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "QuestVictory").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "Difficulty").SetActive(false);
                GameObjectUtils.FindByName(gameObject, "GiantsQuest").SetActive(true);
            }
        }

        return result;

    }

    #endregion


    #region overrides
    /// <summary>
    /// base.Start runs first so the base panel is set up before its children are filled. The
    /// sub-panels are filled before their visibility is set, so each tab already has content when
    /// it is first shown.
    /// </summary>
    public override void Start() {
        base.Start();

        UpdateQuestVictory();
        UpdateGiantQuest();
        UpdateAdvancementVictory();
        UpdateDifficultyInfo();

        GodGraphic();
        GodProgress();

        // default state
        GameObjectUtils.FindByName(gameObject, "AdvancementVictory").SetActive(false);
        // QuestVictory is the default tab, matching the ToggleMainQuest branch in ButtonClick. The
        // toggles' own isOn states are not changed here.
        GameObjectUtils.FindByName(gameObject, "QuestVictory").SetActive(true);
        GameObjectUtils.FindByName(gameObject, "Difficulty").SetActive(false);
        GameObjectUtils.FindByName(gameObject, "GiantsQuest").SetActive(false);
    }

    #endregion

    #region private

    /// <summary>
    /// Shows up to eight main-quest steps, rows Req1 to Req8, as a chain. Row 1 is always visible.
    /// Each later row appears only when a player attribute (tag plus value) is present, and its
    /// Tick shows when a second attribute is present. Rows that stay hidden keep whatever Tick
    /// state the scene gave them.
    /// </summary>
    private void UpdateQuestVictory() {
        GameObject questPanel = GameObjectUtils.FindByName(gameObject, "QuestVictory");
        for (int i = 1; i <= 8; i++) {
            GameObject requirement = GameObjectUtils.FindByName(questPanel, "Req" + i);

            switch (i) {
              case 1:
                requirement.SetActive(true);
                // Each quest check is written as Contains(tag, value), and the same tag with a
                // different value is a separate condition. For example, TAG_QUEST_MAIN1 with 1
                // ticks row 1, and TAG_QUEST_MAIN1 with 2 ticks row 2.
                bool msq1 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN1, 1);
                if (msq1) {
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq1);
                } else {
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(false);
                    // The description is replaced only while row 1 is not done. Once it is done,
                    // the description set in the scene is left as it is.
                    GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(requirement, "Description").text = Localization.Translate("UI_MAIN_QUEST_STEP_0");
                }
                break;
              case 2:
                bool msq3 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN1, 1);
                requirement.SetActive(msq3);
                if (msq3) {
                    // Row 2's tick condition, TAG_QUEST_MAIN1 with 2, is the same condition that
                    // makes rows 3 and 4 visible. Completing row 2 therefore reveals both rows
                    // together.
                    bool msq4 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN1, 2);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq4);
                }
                break;
              case 3:
                bool msq4_5 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN1, 2);
                requirement.SetActive(msq4_5);
                if (msq4_5) {
                    // Row 3's tick condition, TAG_QUEST_MAIN9 with 1, is what makes row 5 visible.
                    bool msq6 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN9, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq6);
                }
                break;
              case 4:
                bool msq7 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN1, 2);
                requirement.SetActive(msq7);
                if (msq7) {
                    bool msq5 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN5, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq5);
                }
                break;
              case 5:
                bool msq6_1 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN9, 1);
                requirement.SetActive(msq6_1);
                if (msq6_1) {
                    // Row 5's tick condition, TAG_QUEST_MAIN4 with 1, reveals both rows 6 and 7.
                    // Row 7's tick, TAG_QUEST_MAIN9 with 2, in turn reveals row 8.
                    bool msq4_2 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN4, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq4_2);
                }
                break;
              case 6:
                bool msq4_3 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN4, 1);
                requirement.SetActive(msq4_3);
                if (msq4_3) {
                    bool msq4_4 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN6, 2);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq4_4);
                }
                break;
              case 7:
                bool msq4_6 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN4, 1);
                requirement.SetActive(msq4_6);
                if (msq4_6) {
                    bool msq6_2 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN9, 2);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq6_2);
                }
                break;
              case 8:
                bool msq4_7 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN9, 2);
                requirement.SetActive(msq4_7);
                if (msq4_7) {
                    bool msq8 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_MAIN8, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(msq8);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Shows up to nine steps of the giants quest using the same visible-then-ticked pattern as
    /// UpdateQuestVictory, but with branches. Row 3 is ticked by either of two tags, and each of
    /// those tags opens a different row (4 or 7). Row 4 splits the same way into rows 5 and 6. Row
    /// 9 appears if any one of three tags is present.
    /// </summary>
    private void UpdateGiantQuest() {
        GameObject questPanel = GameObjectUtils.FindByName(gameObject, "GiantsQuest");
        for (int i = 1; i <= 9; i++) {
            GameObject requirement = GameObjectUtils.FindByName(questPanel, "Req" + i);

            switch (i)
            {
              case 1:
                requirement.SetActive(true);
                bool omen = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTOMEN, 1);
                if (omen) {
                    // The Tick is set to omen, which is true inside this branch. Only the else
                    // branch also swaps the description text.
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(omen);
                }
                else {
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(false);
                    GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(requirement, "Description").text = Localization.Translate("UI_GIANTS_QUEST_STEP_0");
                }
                break;
              case 2:
                bool omen1 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTOMEN, 1);
                requirement.SetActive(omen1);
                if (omen1)
                {
                    bool inv1 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTSINV, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(inv1);
                }
                break;
              case 3:
                bool inv1_5 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTSINV, 1);
                requirement.SetActive(inv1_5);
                if (inv1_5)
                {
                    // Row 3 counts as done if either route has started. For example, holding only
                    // TAG_QUEST_SHADOWK ticks row 3 and reveals row 7, while row 4 stays hidden.
                    bool poges = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_POGSEARCH, 1) || Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_SHADOWK, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(poges);
                }
                break;
              case 4:
                bool poges1 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_POGSEARCH, 1);
                requirement.SetActive(poges1);
                if (poges1)
                {
                    // Either hint tag ticks row 4. Each hint tag then opens its own row, 5 or 6,
                    // so holding TAG_QUEST_POGHLP2 alone shows row 6 but not row 5.
                    bool pogHints1 =  Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_POGHLP1, 1) || Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_POGHLP2, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(pogHints1);
                }
                break;
              case 5:
                bool pogHints2 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_POGHLP1, 1);
                requirement.SetActive(pogHints2);
                if (pogHints2)
                {
                    bool shakes_pogs1 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_FINDSHK2, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(shakes_pogs1);
                }
                break;
              case 6:
                bool pogHints3 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_POGHLP2, 1);
                requirement.SetActive(pogHints3);
                if (pogHints3)
                {
                    bool shakes_pogs2 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_FINDSHK3, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(shakes_pogs2);
                }
                break;
              case 7:
                bool pogsFound = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_SHADOWK, 1);
                requirement.SetActive(pogsFound);
                if (pogsFound)
                {
                    bool mission = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTS4, 1) || Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTS5, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(mission);
                }
                break;
              case 8:
                bool damsel7 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTS4, 1);
                requirement.SetActive(damsel7);
                if (damsel7)
                {
                    bool mission1 = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_FINDSHK, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(mission1);
                }
                break;

              case 9:
                // Row 9 becomes visible after any of TAG_QUEST_FINDSHK, TAG_QUEST_FINDSHK2 or
                // TAG_QUEST_FINDSHK3. These are the tick conditions of rows 8, 5 and 6, so the
                // branches all meet here.
                bool foundShaks = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_FINDSHK, 1) ||
                                  Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_FINDSHK2, 1) ||
                                  Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_FINDSHK3, 1);
                requirement.SetActive(foundShaks);
                if (foundShaks)
                {
                    bool fin = Player.GetInstance().GetAttributes().Contains(rowIds.TAG_QUEST_GIANTSWIN, 1);
                    GameObjectUtils.FindByName(requirement, "Tick").SetActive(fin);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Fills the four advancement-victory rows. Each row gets a current count and a Tick, and the
    /// number of conditions met is written at the end. Ticks are only ever hidden here and never
    /// shown, so a met condition relies on its Tick already being active in the scene.
    /// </summary>
    private void UpdateAdvancementVictory() {
        GameObject advPanel = GameObjectUtils.FindByName(gameObject, "AdvancementVictory");

        Text metVictoryConditions = GameObjectUtils.FindByNameGetComponent<Text>(advPanel, "RequirementsMet");

        // Counts down from all four conditions, losing one per failed check. For example, if
        // population and research pass but constructions and challenges fail, the total is 4 - 2 =
        // 2.
        int conditionsInSuccess = 4;

        GameObject req = GameObjectUtils.FindByName(advPanel, "Req1");
        // population
        int currentCount = Player.GetInstance().DominationByPopulationCount();
        // The child named CurrentPopulation is reused as the current-value label on all four rows,
        // not just the population row.
        GameObjectUtils.FindByNameGetComponent<Text>(req, "CurrentPopulation").text = Localization.Translate("UI_CURRENT_POPULATION") + " " + currentCount;
        // The setting is cast to int and passed as the first argument to the translated
        // UI_HAVE_POPULATION format string.
        int minRequired = (int)MHSettings.Get(GoogleFu.Settings.rowIds.SET_POPULATION_WIN_VALUE);
        GameObjectUtils.FindByNameGetComponent<Text>(req, "Description").text = string.Format(Localization.Translate("UI_HAVE_POPULATION"), minRequired);

        if (!Player.GetInstance().DominationByPopulation()) {
            GameObjectUtils.FindByName(req, "Tick").SetActive(false);
            conditionsInSuccess--;
        }

        // research
        req = GameObjectUtils.FindByName(advPanel, "Req2");
        currentCount = Player.GetInstance().DominationByResearchCount();
        // The research count is displayed with a percent sign appended to it.
        GameObjectUtils.FindByNameGetComponent<Text>(req, "CurrentPopulation").text = Localization.Translate("UI_CURRENTLY_UNLOCKED") + " " + currentCount + "%";
        int minResearch = (int)MHSettings.Get(GoogleFu.Settings.rowIds.SET_RESEARCH_POINTS_WIN);
        GameObjectUtils.FindByNameGetComponent<Text>(req, "Description").text = string.Format(Localization.Translate("UI_UNLOCK_RESEARCH"), minResearch);

        if (!Player.GetInstance().DominationByResearch()) {
            GameObjectUtils.FindByName(req, "Tick").SetActive(false);
            conditionsInSuccess--;
        }

        // great construction
        req = GameObjectUtils.FindByName(advPanel, "Req3");
        currentCount = Player.GetInstance().DominationByConstructionsCount();
        GameObjectUtils.FindByNameGetComponent<Text>(req, "CurrentPopulation").text = Localization.Translate("UI_CURRENTLY_BUILT") + " " + currentCount;
        int minCount = (int)MHSettings.Get(GoogleFu.Settings.rowIds.SET_GREAT_BUILDINGS_WIN);
        // The minimum building cost comes from the Player rather than from the settings. It is
        // passed as the second format argument after the count.
        int minCost = Player.GetInstance().DominationByConstructionsBuildingCost();
        GameObjectUtils.FindByNameGetComponent<Text>(req, "Description").text = string.Format(Localization.Translate("UI_GRAND_BUILDINGS"), minCount, minCost);

        if (!Player.GetInstance().DominationByConstructions()) {
            GameObjectUtils.FindByName(req, "Tick").SetActive(false);
            conditionsInSuccess--;
        }

        // defeat challenges
        req = GameObjectUtils.FindByName(advPanel, "Req4");
        // This row only updates its current count; its description is left as set in the scene.
        currentCount = Player.GetInstance().DominationByDifficultChallengesCount();
        GameObjectUtils.FindByNameGetComponent<Text>(req, "CurrentPopulation").text = Localization.Translate("UI_OPPONENTS_DEFEATED") + " " + currentCount;
        
        if (!Player.GetInstance().DominationByDifficultChallenges()) {
            GameObjectUtils.FindByName(req, "Tick").SetActive(false);
            conditionsInSuccess--;
        }

        metVictoryConditions.text = Localization.Translate("UI_CURRENTLY_MET") + " " + conditionsInSuccess;
    }

    /// <summary>
    /// Writes the chosen option label for each difficulty setting, then the overall score
    /// multiplier and difficulty name. The keys of difficultySettings are DifficultyOptions member
    /// names, and each value is an index into that option's list from Difficulty.GetOptions.
    /// </summary>
    private void UpdateDifficultyInfo() {
        GameObject difficulty = GameObjectUtils.FindByName(gameObject, "Difficulty");
        int numOptions = 12;

        // The loop covers the enum values 0 to 11. A value with no named member converts to its
        // digits, such as "11", and is then skipped unless a key with that text exists.
        for (int i = 0; i < numOptions; i++) {
            DifficultyOptions option = (DifficultyOptions)i;
            string key = option.ToString();
            if (Gameplay.GetInstance().difficultySettings.ContainsKey(key)) {
                int index = Gameplay.GetInstance().difficultySettings[key];
                List<string> fields = Difficulty.GetOptions(key);
                // The label is written only if the index is valid. For example, index 2 with a
                // three-entry list translates fields[2], while index 3, index -1 or a null list
                // leaves the scene's text unchanged.
                if (index > -1 && fields != null && fields.Count > index) {
                    GameObject option_obj = GameObjectUtils.FindByName(difficulty, key);
                    if (option_obj != null) {
                        GameObjectUtils.FindByNameGetComponent<Text>(option_obj, "Text").text = Localization.Translate(fields[index]);
                    }
                }
            } 
        }

        // check magic trio / difficulty
        int final = Difficulty.ProduceScoreMultiplierFrom(Gameplay.GetInstance().difficultySettings);
        Text percent = GameObjectUtils.FindByNameGetComponent<Text>(difficulty, "FinalMultiplier");
        percent.text = final.ToString() + "%";
        GameObjectUtils.FindByNameGetComponent<Text>(difficulty, "DiffName").text = TheAwakening.Localization.Translate(Difficulty.ProduceNameFrom(Gameplay.GetInstance().difficultySettings));

    }

    /// <summary>
    /// Looks up the selected god's definition from its tag. The portrait sprite name is the god's
    /// image name with "1" appended, taken from the DeitySelection atlas.
    /// </summary>
    private void GodGraphic() {
        GameObject godBigGraphic = GameObjectUtils.FindByName(gameObject, "GodBig");
        God god = God.Get(Player.GetInstance().selectedGod.Get());

        // load graphics
        godBigGraphic.GetComponent<Image>().sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, god.image + "1");
        GameObjectUtils.FindByNameGetComponent<Text>(godBigGraphic, "GodImageName").text = Localization.Translate(god.name);
    }

    /// <summary>
    /// Shows the selected god's profile level, the XP progress toward the next level, and five tier
    /// rows. Each tier is marked Unlocked, Normal or Locked by comparing it with the current level.
    /// </summary>
    private void GodProgress()
    {
        GameObject bonusPanel = GameObjectUtils.FindByName(gameObject, "BonusPanel");

        Tag god = Player.GetInstance().selectedGod.Get();
        // currentXP is the XP within the current level, and requiredXP is the amount needed for
        // that level. Their ratio fills the progress slider.
        int currentLevel = PlayerProfile.GetInstance().GetCurrentLevel(god), currentXP = PlayerProfile.GetInstance().GetCurrentLevelXP(god), 
            requiredXP = PlayerProfile.GetInstance().GetXPRequiredForLevel(currentLevel);
        God _god = God.Get(god);

        // update level progress
        Text xp = GameObjectUtils.FindByNameGetComponent<Text>(bonusPanel, "XP");
        Slider progress = GameObjectUtils.FindByNameGetComponent<Slider>(bonusPanel, "Progress");
        
        List<TextMeshProUGUI> texts = new List<TextMeshProUGUI>();
        List<Image> images = new List<Image>();
        // The lists are filled in tier order, so index i - 1 holds tier i. Both the text and the
        // image for a tier are found under the same TierN object.
        for (int i = 1; i <= 5; i++)
        {
            texts.Add(GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(bonusPanel, "Tier" + i));
            images.Add(GameObjectUtils.FindByNameGetComponentInChildren<Image>(bonusPanel, "Tier" + i));
        }

        if (currentLevel > 0)
        {
            // The float casts prevent integer division. For example, 30 XP of 120 gives 0.25,
            // where integer division would give 0.
            float value = (float)currentXP / (float)requiredXP;
            progress.value = value;
            xp.text = currentXP + "/" + requiredXP + " " + Localization.Translate("UI_XP", xp);
        }
        else
        {
            // Level 0 means the god is not yet unlocked, so the slider is emptied and an unlock
            // message replaces the XP figures.
            progress.value = 0;
            xp.text = Localization.Translate("UI_REQUIRES_UNLOCK", xp);
        }

        // update tiers

        for (int i = 1; i <= 5; i++)
        {
            int iIndex = i - 1;
            // Tiers below the current level are unlocked, the tier at the current level is shown
            // as Normal, and higher tiers are locked. For example, at level 2, tiers 1 and 2 are
            // unlocked, tier 3 is Normal and tiers 4 and 5 are locked. At level 0, tier 1 is
            // Normal.
            if (iIndex < currentLevel)
            {
                images[iIndex].sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, "Tier"+i+"Unlocked");
                texts[iIndex].text = Localization.Translate(_god.GetTierDescription(i), texts[iIndex]);
            } else if (iIndex == currentLevel)
            {
                images[iIndex].sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, "Tier" + i + "Normal");
                texts[iIndex].text = Localization.Translate(_god.GetTierDescription(i), texts[iIndex]);
            }
            else
            {
                images[iIndex].sprite = GUIManager.GetSprite(GUIManager.Atlasses.DeitySelection, "Tier" + i + "Locked");
                // Locked tiers show a generic locked message instead of the god's tier
                // description.
                texts[iIndex].text = Localization.Translate("UI_GOD_TIER_LOCKED", texts[iIndex]);
            }
        }

    }

    #endregion

}
