/*
 * Tests the card duel. One test plays a whole adventure fight through the UI to a win. The others
 * open the CardMinigame panel directly and add hand-built cards to check the redeal between rounds
 * and how a strike's damage meets shields and defense. LoadGame sets Normal difficulty with the
 * Reshuffles and GroupLimits options overridden. OpenDuel waits for the splash because the UI
 * layers must exist first, and Fighter puts a card in play on one side and in the fight order.
 */
using System.Collections.Generic;
using GoogleFu;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using Xunit;

public class CardMinigameTests
{
    static void LoadGame(int reshuffles = 0, int groupLimits = 0)
    {
        // The data manager is created before any difficulty settings are written.
        TADataManager.GetInstance();
        Gameplay.GetInstance().difficultySettings = Difficulty.CreateDifficulty(DifficultyPresets.Normal);
        // Difficulty options are keyed by their enum name as a string.
        Gameplay.GetInstance().difficultySettings[DifficultyOptions.Reshuffles.ToString()] = reshuffles;
        Gameplay.GetInstance().difficultySettings[DifficultyOptions.GroupLimits.ToString()] = groupLimits;
    }

    // the card screen as FightPrompt's ButtonBegin opens it; a team without members gets challenge cards
    static CardMinigame OpenDuel(int skulls)
    {
        Play.Until("[Splash2]"); // the UI layers are made just before the splash opens
        CardMinigame minigame = GUIManager.GetPanelThenClass<CardMinigame>(GUIManager.Panels.CardMinigame, GUIManager.UILayer.LayerScreens);
        minigame.Initialize(Challenge.Get(Challenges.rowIds.CH_FIGHT), null, null, new ChallengeManager(), 100, skulls);
        return minigame;
    }

    static Card Fighter(CardMinigame minigame, bool player, int offense, int defense, int shield, Card.DmgForm form)
    {
        // The card is built from the fight challenge with the same 100 that OpenDuel passes, then
        // its numbers are overwritten.
        Card c = new Card(Challenge.Get(Challenges.rowIds.CH_FIGHT), player, 100);
        c.cardSkills[Challenge.Action.DES_OFFENSE].attribute.count = offense;
        c.cardSkills[Challenge.Action.DES_DEFENSE].attribute.count = defense;
        c.defenseBoost = shield;
        c.dmgForm = form;
        // Poison and leech damage are zeroed, so a strike's result comes only from offense against
        // shield and defense.
        c.poisonDmg = c.leechDmg = 0;
        (player ? minigame.challengeStatus.playerSide : minigame.challengeStatus.enemySide)[CardMinigame.Location.InPlay].Add(c);
        // The card also joins the fight order, which a kill removes it from.
        minigame.challengeStatus.fightOrder.Add(c);
        return c;
    }

    [Fact]
    public void AFightChallengeOfAnAdventureIsWonInTheCardDuelAndTheAdventureTakesTheWinningChoice()
    {
        Play.ToMainMenu();
        LoadGame();
        Expedition party = new Expedition();
        party.Owner = GroupBase.GroupOwner.Player;
        TheaRPG.Mila(party);
        TheaRPG.Shellu(party);
        Expedition rats = Group.SpawnGroup(Groups.rowIds.GR_RAT_FEW, Vector3i.zero, 34, false, GroupBase.GroupOwner.AI);
        AdventureManager.TriggerAdventure(0, AdventureManager.DEFAULT_CHALLENGE, rats, party);
        AdventureInstance adventure = AdventureManager.GetCurrentAdventure();
        AdventureManager.GetInstance().ShowEventResolveScreenIfNeeded();
        Play.Until("[ResolveEvent]");
        // Alpha1 takes the first choice, which leads into the fight prompt.
        Play.Do("key Alpha1");
        Assert.Contains("\"1x Hulking Rat\"", Play.Until("\"Fight\""));

        Play.Do("click ButtonBegin");
        string screen = Play.Until("button ButtonKeep");
        Assert.DoesNotContain("[FightPrompt]", screen);
        // This takes at most 60 steps. Any offered hand is kept, and on the player's turn the
        // first offense card is played while moves remain, otherwise the turn is ended. Each step
        // waits 150 and reads the screen again.
        for (int i = 0; i < 60 && screen.Contains("[CardMinigame]"); i++)
        {
            if (screen.Contains("button ButtonKeep"))
                Play.Do("click ButtonKeep");
            else if (screen.Contains("\"Your Turn\""))
                Play.Do(screen.Contains("button OffenseCard1") && !screen.Contains("UI_NO_MORE_MOVES") ? "click OffenseCard1" : "click ButtonEndTurn");
            Play.Do("wait 150");
            screen = Play.Do("screen");
        }

        Assert.DoesNotContain("[CardMinigame]", screen);
        Assert.Contains("[ResolveEvent]", screen);
        // Two recorded choices of 0 mean the first choice, then the branch taken after the won
        // fight.
        Assert.Equal(new List<int> { 0, 0 }, adventure.choices);
        Assert.Contains(party.GetEntityList(), o => !(o.entity is Character));
    }

    [Fact]
    public void EachRoundRedealsTheCardsStillAliveHalfToEachHandWithinTheGroupLimits()
    {
        Play.Start();
        LoadGame(reshuffles: 2, groupLimits: 2);
        CardMinigame minigame = OpenDuel(7);
        ChallengeStatus status = minigame.challengeStatus;
        // The player's 20 cards all start in the discard pile.
        Assert.Equal(20, status.playerSide[CardMinigame.Location.Discard].Count);
        // A card with boosts in play, and one card moved to the graveyard, check that the redeal
        // skips dead cards and clears boosts.
        Card boosted = Fighter(minigame, true, 3, 5, 4, Card.DmgForm.Slash);
        boosted.offenseBoost = 2;
        Card dead = status.playerSide[CardMinigame.Location.Discard][0];
        status.playerSide[CardMinigame.Location.Discard].Remove(dead);
        status.playerSide[CardMinigame.Location.Graveyard].Add(dead);

        // Frames are stepped until the round counter leaves 1, at most 100.
        for (int i = 0; i < 100 && minigame.round == 1; i++)
            UnityHost.Frame();

        Assert.Equal(2, minigame.round);
        // 20 live cards: 10 and 10, trimmed to 12 for the player; the enemy's limit is 25
        Assert.Equal(6, status.playerSide[CardMinigame.Location.OffensiveHand].Count);
        Assert.Equal(6, status.playerSide[CardMinigame.Location.TacticalHand].Count);
        // The 19 discard cards plus the boosted card make the 20 live ones. That gives 6 + 6 in
        // hand and the 8 trimmed cards back in the discard.
        Assert.Equal(8, status.playerSide[CardMinigame.Location.Discard].Count);
        Assert.Equal(new List<Card> { dead }, status.playerSide[CardMinigame.Location.Graveyard]);
        Assert.Empty(status.playerSide[CardMinigame.Location.InPlay]);
        Assert.Empty(status.fightOrder);
        Assert.Equal(10, status.enemySide[CardMinigame.Location.OffensiveHand].Count);
        Assert.Equal(10, status.enemySide[CardMinigame.Location.TacticalHand].Count);
        // Boosts from the previous round are gone after the redeal.
        Assert.Equal(0, boosted.offenseBoost + boosted.defenseBoost);
    }

    [Fact]
    public void AStrikeBreaksTheShieldFirstAndKillsTheTargetItsDamageReaches()
    {
        Play.Start();
        LoadGame();
        CardMinigame minigame = OpenDuel(1);
        // The first reshuffle prompt shows the duel is set up before cards are added.
        Play.Until("[ReshufflePopup]");
        Card slash = Fighter(minigame, true, 6, 9, 0, Card.DmgForm.Slash);
        Card target = Fighter(minigame, false, 1, 7, 2, Card.DmgForm.Slash);

        // Slash 6 against shield 2 and defense 7: the shield takes 2 and the remaining 4 lowers
        // defense to 3.
        minigame.ResolveFight(slash, target, null);
        Assert.Equal(0, target.defenseBoost);
        Assert.Equal(3, target.GetDefense());
        // The next 6 is more than defense 3, so the target dies, moves to the graveyard and leaves
        // the fight order.
        minigame.ResolveFight(slash, target, null);
        Assert.Equal(CardMinigame.Location.Graveyard, minigame.challengeStatus.GetCardLocation(target));
        Assert.DoesNotContain(target, minigame.challengeStatus.fightOrder);

        // a Point strike passes the shield unless it is lethal
        Card point = Fighter(minigame, true, 6, 9, 0, Card.DmgForm.Point);
        target = Fighter(minigame, false, 1, 7, 2, Card.DmgForm.Slash);
        // Point 6 against defense 7 is not lethal, so the shield stays at 2 and defense drops to
        // 1.
        minigame.ResolveFight(point, target, null);
        Assert.Equal(2, target.defenseBoost);
        Assert.Equal(1, target.GetDefense());

        // what is left of a Blunt kill strikes again, past the next shield
        Card blunt = Fighter(minigame, true, 10, 9, 0, Card.DmgForm.Blunt);
        // Blunt 10 against shield 2 and defense 1 kills the target with 10 - 2 - 1 = 7 left over.
        minigame.ResolveFight(blunt, target, null);
        Assert.Equal(CardMinigame.Location.Graveyard, minigame.challengeStatus.GetCardLocation(target));
        Card next = Fighter(minigame, false, 1, 9, 5, Card.DmgForm.Slash);
        // The leftover 7 passes the next card's shield of 5 and lowers defense 9 to 2, and
        // producedDmg is then used up.
        minigame.ResolveFight(blunt, next, null);
        Assert.Equal(5, next.defenseBoost);
        Assert.Equal(9 - (10 - 2 - 1), next.GetDefense());
        Assert.Equal(0, blunt.producedDmg);
    }
}
