/*
 * Drives the research screen of a started game through Play's typed clicks and checks the game's
 * state after each step. The steps are spending an unlock point on a resource or a recipe,
 * scouting an owned resource instead of buying it, and refusing unlocks without points or behind a
 * locked parent. The static helpers read what the screen text does not show: a button's Animator
 * "Mode", a group's count of items from one tag, and the number of visible land hexes holding a
 * tag. Scouted turns that number into the popup line the test expects. The last test builds a bare
 * Player on freshly loaded tables to check the arithmetic of research costs, unlock points and xp
 * without any screen.
 */
using System.Linq;
using GoogleFu;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResearchTests
{
    /// <summary>
    /// Reads the integer "Mode" parameter of the named research button's Animator; the tests expect
    /// 0 for an unlocked entry, 1 and 2 for the two resources at game start, and 3 for one shown
    /// locked.
    /// </summary>
    static int Mode(string button)
    {
        return Object.FindObjectOfType<Research>().gameObject.FindByName(button).GetComponent<Animator>().GetInteger("Mode");
    }

    /// <summary>
    /// Sums the stack counts of the group's items whose sourceTag is t; entities that are not items
    /// fail the null check and are skipped.
    /// </summary>
    static int Count(GroupBase g, Tag t)
    {
        return g.GetItems().Where(c => c.entity.GetAsItem() != null && c.entity.GetAsItem().sourceTag == t).Sum(c => c.count);
    }

    // the visible land hexes that hold the tag, as a scout counts them
    static int Seen(Tag t)
    {
        return World.GetInstance().land.Count(h => h.visibility != Hex.Visibility.NotVisible && h.terrainAttributes.Contains(t, 1, false));
    }

    static string Scouted(int seen)
    {
        // With seen at 3 the expected line is "Resource found at 3 locations."; with 0 it is the
        // not-found line, so any gap between Seen and the game's own scouting fails the test.
        return seen > 0 ? "\"Resource found at " + seen + " locations.\"" : "\"Resource not found nearby.\"";
    }

    [Fact]
    public void PointsUnlockAResourceOnTheMapAndARecipeForTheVillageAndAnOwnedResourceIsScouted()
    {
        NewGame.Start();
        Player player = Player.GetInstance();
        Settlement village = player.FindPlayerVillage();
        Tag iron = Tag.Get(Tags.rowIds.TAG_IRON);
        Recipe smithy = Recipe.Get(Recipes.rowIds.REC_SMITHY);
        // A new game starts with exactly one unlock point, which the turn-1 unlock spends.
        Assert.Equal(1, player.unlockPoints);

        // turn 1: the HUD's Research, a resource for the point the game starts with
        Play.Do("click Research");
        string screen = Play.Until("[Research]");
        // The panel's first lines are the tab name, research progress as 0 over the next cost, and
        // the unlock points held, 1.
        Assert.Contains("[Research]\n  \"Gathering\"\n  \"0/" + player.NextResearchCost() + "\"\n  \"1\"", screen);
        Assert.Contains("button TAG_IRON \"1\"", screen);
        Assert.Contains("button TAG_MITHRILL \"2\"", screen);
        Assert.Equal(1, Mode("TAG_IRON"));
        Assert.Equal(2, Mode("TAG_MITHRILL"));
        Play.Do("click TAG_IRON");
        Assert.Contains("[ResearchConfirm]\n  \"Iron\"", Play.Do("screen"));
        Play.Do("click ButtonConfirm");

        Assert.DoesNotContain("[ResearchConfirm]", Play.Do("screen"));
        Assert.Equal(0, player.unlockPoints);
        Assert.True(player.IsUnlocked(iron));
        Assert.Contains(iron, player.GetAllAvaliableToPlayerResources());
        // Unlocking a resource puts five of it into the village's stock.
        Assert.Equal(5, Count(village, iron));
        Assert.Equal(0, Mode("TAG_IRON"));
        // Single also asserts that the unlock recorded exactly one ResourceSpotted event.
        TurnSummaryEvent spotted = TurnSummary.GetPastEvents().Single(e => e.type == TurnSummary.Type.ResourceSpotted);
        Assert.Equal(iron.GetIconPath(), spotted.icon);
        Assert.All(spotted.positions, p => Assert.NotEqual(Hex.Visibility.NotVisible, World.GetInstance().GetHexAt(p).GetVisibility()));
        // Every spotted position must be visible, and at least one must carry iron among its base
        // tags.
        Assert.Contains(spotted.positions, p => World.GetInstance().GetHexAt(p).GetTags().GetBaseAttributes().ContainsKey(iron));
        Play.Do("click Research/ButtonClose");
        screen = Play.Do("screen");
        // The HUD's Research button now shows 0 points, and the turn summary holds the spotted
        // item.
        Assert.Contains("button Research \"0\"", screen);
        Assert.Contains("button TSI_ResourceSpotted(Clone)", screen);

        // turn 2: a point earned, the turn summary's research item
        player.AddResearchPoints(player.NextResearchCost());
        Play.Do("click EndTurnButton");
        Play.Until("button TSI_Research(Clone)");
        Assert.Equal(2, Gameplay.GetInstance().turnNumber);
        Play.Do("click TSI_Research(Clone)");
        Play.Until("[Research]");
        // the owned resource is scouted anew this turn
        int seen = Seen(iron);
        Play.Do("click TAG_IRON");
        Assert.Contains(Scouted(seen), Play.Do("screen"));
        // An iron ResourceSpotted event is expected among the past events exactly when seen is
        // above zero.
        Assert.Equal(seen > 0, TurnSummary.GetPastEvents().Any(e => e.type == TurnSummary.Type.ResourceSpotted && e.icon == iron.GetIconPath()));
        // Button1 closes the scouting popup; scouting an owned resource spends no point, so the
        // recipe unlock below still has one.
        Play.Do("click Button1");

        // Before the unlock the village cannot start a smithy.
        Assert.DoesNotContain(village.ProducePossibleTasks(TaskInstance.Type.Constructing), t => t.recipe.Get() == smithy);
        Play.Do("click ToggleConstruction");
        Assert.Contains("[Research]\n  \"Constructing\"\n  \"0/" + player.NextResearchCost() + "\"\n  \"1\"", Play.Do("screen"));
        Play.Do("click REC_SMITHY");
        Assert.Contains("[ResearchConfirm]\n  \"Smithy\"", Play.Do("screen"));
        Play.Do("click ButtonConfirm");
        Assert.Equal(0, player.unlockPoints);
        Assert.True(player.IsUnlocked(smithy));
        Assert.Equal(0, Mode("REC_SMITHY"));
        // After the unlock the smithy is among the construction tasks the village can produce.
        Assert.Contains(village.ProducePossibleTasks(TaskInstance.Type.Constructing), t => t.recipe.Get() == smithy);
        Play.Do("click Research/ButtonClose");
        // With no point left, closing the screen removes the research item from the turn summary.
        Assert.DoesNotContain("button TSI_Research(Clone)", Play.Do("screen"));
    }

    [Fact]
    public void WithoutPointsOrWithALockedParentNothingUnlocks()
    {
        NewGame.Start();
        Player player = Player.GetInstance();
        // With zero points the screen still opens, but no purchase goes through.
        player.unlockPoints = 0;
        Play.Do("click Research");
        Play.Until("[Research]");

        // a resource: no confirm at all
        Play.Do("click TAG_IRON");
        Assert.DoesNotContain("[ResearchConfirm]", Play.Do("screen"));
        // a recipe: the confirm opens without its confirm button
        Play.Do("click ToggleCrafting");
        Play.Do("click REC_AXE_2H");
        string screen = Play.Do("screen");
        Assert.Contains("[ResearchConfirm]\n  \"2-Handed Axes\"", screen);
        // The recipe's popup shows its details but has no confirm button, so cancel is the only
        // way out.
        Assert.DoesNotContain("button ButtonConfirm", screen);
        Play.Do("click ButtonCancel");
        Assert.DoesNotContain("[ResearchConfirm]", Play.Do("screen"));
        Assert.False(player.IsUnlocked(Tag.Get(Tags.rowIds.TAG_IRON)));
        Assert.False(player.IsUnlocked(Recipe.Get(Recipes.rowIds.REC_AXE_2H)));

        // with no points, a tag whose parent is owned is scouted instead: its visible places
        Tag darkWood = Tag.Get(Tags.rowIds.TAG_DARK_WOOD);
        int seen = Seen(darkWood);
        Play.Do("click ToggleGathering");
        Play.Do("click TAG_DARK_WOOD");
        screen = Play.Do("screen");
        Assert.Contains(Scouted(seen), screen);
        // The ?. and == true keep the check false when there are no past events yet.
        Assert.Equal(seen > 0, TurnSummary.GetPastEvents()?.Any(e => e.icon == darkWood.GetIconPath()) == true);
        Assert.False(player.IsUnlocked(darkWood));

        // a tag whose parent is locked is shown locked, and its click opens nothing
        Play.Do("click Button1");
        // Three points, so the refusal below can only come from the locked parent.
        player.unlockPoints = 3;
        Tag mithrill = Tag.Get(Tags.rowIds.TAG_MITHRILL);
        // Iron is locked in this game, so mithrill gets a locked parent; the finally block puts
        // back null even when an assertion throws.
        mithrill.parent = Tag.Get(Tags.rowIds.TAG_IRON);
        try
        {
            Play.Do("click ToggleGathering");
            Assert.Contains("button TAG_MITHRILL \"2\" (not interactable)", Play.Do("screen"));
            Assert.Equal(3, Mode("TAG_MITHRILL"));
            // Play's click reports a non-interactable button instead of pressing it, so the
            // handler is invoked directly to show it refuses the locked tag on its own.
            Object.FindObjectOfType<Research>().gameObject.FindByName("TAG_MITHRILL").GetComponent<Button>().onClick.Invoke();
            // One frame lets any popup the click opened reach the screen.
            UnityHost.Frame();
            Assert.DoesNotContain("[ResearchConfirm]", Play.Do("screen"));
            Assert.False(player.IsUnlocked(mithrill));
            Assert.Equal(3, player.unlockPoints);
        }
        finally { mithrill.parent = null; }
    }

    [Fact]
    public void ResearchPointsBuyUnlockPointsAtACostThatRisesWithEachAndUnlocksChargeTheirPrice()
    {
        TestHost.Begin();
        // Clearing the instance makes GetInstance load the tables anew for this host.
        HoneyFramework.DataManager.instance = null;
        TADataManager.GetInstance();
        // Costs read the difficulty settings of the Gameplay instance, so one is made with the
        // Normal preset and its Economy and SnailMode values are changed per case.
        Gameplay gameplay = new GameObject("Gameplay").AddComponent<Gameplay>();
        gameplay.difficultySettings = Difficulty.CreateDifficulty(DifficultyPresets.Normal);
        // (economy, snail mode, faster research, unlocks so far, points added) -> (unlock points, points left, next cost)
        var cases = new (int economy, int snail, bool faster, int total, int added, int unlocks, int left, int cost)[] {
            (0, 0, false, 4, 40, 2, 1, 21),     // 19 then 20
            (1, 0, false, 0, 40, 2, 6, 22),     // 15 then 15 + round(3.5)
            (1, 0, true, 0, 13, 1, 0, 17),      // exactly the cost, 15 - 2
            (0, 1, false, 0, 59, 1, 29, 32) };  // snail mode doubles each cost
        // Case one traced: at 4 unlocks so far the cost is 19, then 20 at 5, so 40 - 19 - 20
        // leaves 1 and the next cost is 21; in the snail case 30 is paid from 59, leaving 29, and
        // the next cost is 32.
        foreach (var c in cases)
        {
            gameplay.difficultySettings["Economy"] = c.economy;
            gameplay.difficultySettings["SnailMode"] = c.snail;
            Player player = new Player { totalUnlockedPoints = c.total };
            if (c.faster) player.godSpecialBonusses.Add(Player.GodBonusses.RESEARCH_FASTER);
            player.AddResearchPoints(c.added);
            Assert.Equal((c.unlocks, c.left, c.cost), (player.unlockPoints, player.researchPoints, player.NextResearchCost()));
            // Each bought point also counts in totalUnlockedPoints and earns SET_XP_PER_UNLOCK xp.
            Assert.Equal(c.total + c.unlocks, player.totalUnlockedPoints);
            Assert.Equal(c.unlocks * MHSettings.Get(Settings.rowIds.SET_XP_PER_UNLOCK), player.xp);
        }

        // an unlock costs requiresResearch - 1 points; the Player adds it even when they fall short
        Player p = new Player { unlockPoints = 3 };
        Recipe sword = Recipe.Get(Recipes.rowIds.REC_SWORD_2H), axe = Recipe.Get(Recipes.rowIds.REC_AXE_2H);
        p.UnlockRecipe(sword);
        // The sword costs 2 points here: 3 - 2 = 1.
        Assert.Equal(1, p.unlockPoints);
        p.unlockPoints = 0;
        p.UnlockRecipe(axe);
        // With no points the axe still unlocks and the count stays at 0.
        Assert.Equal(0, p.unlockPoints);
        Assert.True(p.IsUnlocked(sword) && p.IsUnlocked(axe) && p.IsUnlocked(Recipe.Get(Recipes.rowIds.REC_CLOTHES)));
        Assert.False(p.IsUnlocked(Recipe.Get(Recipes.rowIds.REC_CROSSBOW)));
    }
}
