/*
 * Drives the game through Play's typed lines ("click", "key", "screen", "wait") and checks
 * adventures in two places: on the screen printout and in the game's own objects. It covers the
 * turn-one tutorial and its logbook record, an auto-resolved fight, the built-in adventure module
 * against its XML loader file, option filters, list operations, auto-challenge card rules,
 * attribute clamping and race extras. Tests that need only the data tables call LoadTables instead
 * of starting a game. Count and Wounds are read before and after a step so each assertion compares
 * totals. AutoChallenge's non-public members are reached by reflection, through Call or a direct
 * field lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DialoguerEditor;
using GoogleFu;
using TheAwakening;
using UnityEngine;
using Xunit;

public class AdventureTests
{
    // a new game up to the turn-1 tutorial in ResolveEvent, once the loading screen is gone
    static string ToTutorial()
    {
        Play.ToMainMenu();
        Play.Do("click NewGame");
        Play.Until("[DeitySelection]");
        Play.Do("click PlayButton");
        // Ten frames run after each check, for up to 90 checks. A screen that lists ResolveEvent
        // while a Loading_ panel is still present is not returned. If no such screen appears, the
        // final Until accepts any screen showing ResolveEvent.
        for (int i = 0; i < 90; i++, UnityHost.Frames(10))
        {
            string screen = Play.Do("screen");
            if (screen.Contains("[ResolveEvent]") && !screen.Contains("[Loading_")) return screen;
        }
        return Play.Until("[ResolveEvent]");
    }

    /// <summary>
    /// Sums every item stack's count, so stacks of 3 and 1 give 4. Either a new stack or a larger
    /// stack raises the total.
    /// </summary>
    static int Count(GroupBase g) { return g.GetItems().Sum(c => c.count); }

    static int Wounds(GroupBase g)
    {
        // Sums the final TAG_WOUND count over the group's characters, so a new wound on any member
        // raises the total.
        return g.GetCharacters().Sum(c => c.entity.GetAttributes().GetFinalAttributeNotNull(Tags.rowIds.TAG_WOUND).count);
    }

    [Fact]
    public void TheTurnOneTutorialGoesByTypedChoicesToItsEndAndIsLogged()
    {
        string screen = ToTutorial();
        Assert.Contains("The Darkness is gone", screen);
        Assert.Contains("button EventTextButtonSpecial(Clone) \"1. Lead them into the ruins.\"", screen);
        Settlement village = Player.GetInstance().FindPlayerVillage();
        // Taken before the first choice, so the assertion below can require exactly one more item.
        int items = Count(village);

        // Alpha1 answers the option labelled "1.". The chosen text is echoed with a leading dash,
        // and the adventure stays open: there is no CloseButton yet.
        Play.Do("key Alpha1");
        screen = Play.Do("screen");
        Assert.Contains("\"- Lead them into the ruins.\"", screen);
        Assert.Contains("\"Resources acquired\"", screen);
        Assert.Contains("\"1. Return to the village.\"", screen);
        Assert.DoesNotContain("button CloseButton", screen);
        Assert.Equal(items + 1, Count(village));

        Play.Do("key Alpha1");
        Assert.Contains("button CloseButton", Play.Do("screen"));
        // The time is taken before the close click, so the save must have been written by closing.
        // The one-second allowance tolerates file timestamps coarser than the clock.
        DateTime closed = DateTime.Now;
        Play.Do("click CloseButton");
        Assert.DoesNotContain("[ResolveEvent]", Play.Do("screen"));
        string save = SaveManager.GetPath(SaveManager.saveName);
        Assert.True(File.Exists(save) && File.GetLastWriteTime(save) >= closed.AddSeconds(-1));

        // Single requires exactly one record for the main quest. Its next link holds the second
        // choice, so the chain reads first choice, then second.
        LogRecorder record = Player.GetInstance().eventRecord["TAG_QUEST_MAIN1"].Single();
        Assert.StartsWith("The Darkness is gone", record.bodyText);
        Assert.Equal("Lead them into the ruins.", record.optionText);
        Assert.Equal("Return to the village.", record.next.optionText);
        Play.Do("click LogButton");
        screen = Play.Until("[Logbook]");
        Assert.Contains("\"Record 1\"", screen);
        Assert.Contains("\"- Return to the village.\"", screen);
    }

    [Fact]
    public void AChallengeChoiceAutoResolvedChangesTheGroup()
    {
        NewGame.Start();
        // the setup: the expedition stands on the city ruins and is selected
        Expedition exp = Expedition.expeditions.First(e => e.Owner == GroupBase.GroupOwner.Player);
        Settlement ruins = Settlement.settlements.First(s => s.LinkedEvent == "TE_City Ruins");
        // Placement and selection are set directly on the objects rather than through clicks, so
        // key X starts from a known expedition on the ruins.
        exp.LocalFormation.position = ruins.GetPosition();
        Gameplay.SelectedExpedition = exp;
        int items = Count(exp), wounds = Wounds(exp);

        Play.Do("key X");
        string screen = Play.Until("[ResolveEvent]");
        Assert.Contains("Crumbling walls of an old city", screen);
        Play.Do("key Alpha1");
        Assert.Contains("[FightPrompt]", Play.Until("button ButtonAutoResolve"));
        Play.Do("click ButtonAutoResolve");
        Play.Do("wait 30");
        screen = Play.Do("screen");
        Assert.DoesNotContain("[FightPrompt]", screen);
        // The auto-resolved fight can go either way, and each outcome is checked by its follow-up
        // option. A win offers "Take it and go." and must add items; otherwise "Retreat." is
        // offered and wounds must rise.
        if (screen.Contains("1. Take it and go."))
            Assert.True(Count(exp) > items);
        else
        {
            Assert.Contains("1. Retreat.", screen);
            Assert.True(Wounds(exp) > wounds);
        }
    }

    static void LoadTables()
    {
        TestHost.Begin();
        // Clearing the shared instance before GetInstance makes the tables load again rather than
        // reuse the ones an earlier test left.
        HoneyFramework.DataManager.instance = null;
        TADataManager.GetInstance();
    }

    [Fact]
    public void TheBuiltInModuleHoldsEveryNamedAdventureAndTheLoaderFileMatchesItPhaseByPhase()
    {
        LoadTables();
        MasterObject mo = AdventureManager.Load();
        // Distinct lets an adventure named by several settlement or group rows be checked once.
        // Single fails on a missing or duplicated name, and each adventure must sit in module 0
        // with a first phase.
        List<string> named = new List<string> { "Tutorial 1 Thea awakens", "Those who never return", "Kids Grow", AdventureManager.DEFAULT_CHALLENGE };
        named.AddRange(Settlements.Instance.Rows.SelectMany(r => new[] { r._defaultevent, r._profiledchallenge }));
        named.AddRange(Groups.Instance.Rows.Select(r => r._profiledchallenge));
        foreach (string name in named.Distinct())
        {
            AdventureObject ao = mo.dialogues.Single(d => d.name == name);
            Assert.Equal(0, ao.uniqueModuleID);
            Assert.NotNull(ao.GetFirstPhase());
        }
        TtALoader.MasterDump file = (TtALoader.MasterDump)new System.Xml.Serialization.XmlSerializer(typeof(TtALoader.MasterDump))
            .Deserialize(File.OpenRead(Path.Combine(TestHost.DataPath, "tl", "Adventures.xml")));
        // The comparison is ordered: the loader file must list the same names with the same phase
        // counts in the same sequence as the module.
        Assert.Equal(mo.dialogues.Select(d => d.name + ":" + d.phases.Count), file.adventures.Select(a => a.name + ":" + a.phases.Count));
    }

    [Fact]
    public void AFilterOnATagTheGroupLacksTakesTheOtherChoiceOfItsGroup()
    {
        ToTutorial();
        AdventureInstance ai = AdventureManager.GetCurrentAdventure();
        // Before any wound, only option 1 passes its filter and one option counts as unavailable.
        Assert.Equal(new[] { 1 }, ai.avaliableOptions);
        Assert.Equal(1, ai.unavaliableOptionCount);

        Character hurt = ai.affectedGroup.GetCharacters()[0].entity.GetAsCharacter();
        // One wound on the first character flips the filters, so after reprocessing only option 0
        // is available.
        hurt.GetBaseAttributes().SetAttributeTo(Tag.Get(Tags.rowIds.TAG_WOUND), 1);
        ai.ProcessAvaliableOptions();
        Assert.Equal(new[] { 0 }, ai.avaliableOptions);
        ai.AddChoiceMade(0);
        Assert.Equal("You tend to the wounded first. Their pain eases under your hand and they rise to follow you.", ai.GetCurentPhase().text);
        // Choosing option 0 records exactly the wounded character in the adventure's "wounded"
        // list.
        Assert.Equal(new EntityBase[] { hurt }, ai.adventureRecordedDataLists["wounded"]);
    }

    [Fact]
    public void AddingListsKeepsRepeatsOnceInBothTwinsOfTheOperation()
    {
        ToTutorial();
        AdventureInstance ai = AdventureManager.GetCurrentAdventure();
        List<CountEntityBase> chars = ai.affectedGroup.GetCharacters();
        EntityBase x = chars[0].entity, y = chars[1].entity;
        PhaseObject po = new PhaseObject();
        // The same operation goes into both entry logic and modifier logic, so the criteria path
        // and the modificator path evaluate identical input.
        AdventureProcessing add = new AdventureProcessing { name = "sum", operation = AdventureProcessing.Operation.AddLists, listName1 = "A", listName2 = "B" };
        po.entryLogic.operations.Add(add);
        po.modifiersLogic.operations.Add(add);
        Dictionary<string, List<EntityBase>> lists = new Dictionary<string, List<EntityBase>>
        {
            { "A", new List<EntityBase> { x } }, { "B", new List<EntityBase> { x, x, y } }
        };

        // A holds x and B holds x, x, y. Plain concatenation would give four entries and a set
        // union two; both paths must give three.
        Assert.Equal(3, AdventureManager.EvaluateEventGroupCriteria(null, po, lists)["sum"].Count);
        // The modificator path writes its result back into lists by ref, under the operation's
        // name.
        ai.EvaluateEventModificators(ai.affectedGroup, po, ref lists);
        Assert.Equal(3, lists["sum"].Count);
    }

    static Card Fighter(bool player, int offense, int defense, Card.DmgForm form)
    {
        // Clearing the defense boost, received damage, poison and leech leaves offense, defense
        // and damage form as the only inputs a test varies.
        Card c = new Card(Challenge.Get(Challenges.rowIds.CH_FIGHT), player, 100);
        c.cardSkills[Challenge.Action.DES_OFFENSE].attribute.count = offense;
        c.cardSkills[Challenge.Action.DES_DEFENSE].attribute.count = defense;
        c.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count = 0;
        c.receivedDamages = 0;
        c.poisonDmg = c.leechDmg = 0;
        c.dmgForm = form;
        return c;
    }

    static void Call(AutoChallenge auto, string method, params object[] args)
    {
        // The named method is private, so it is found with NonPublic and Instance flags. An
        // exception thrown inside it surfaces wrapped in TargetInvocationException.
        typeof(AutoChallenge).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(auto, args);
    }

    [Fact]
    public void AutoResolveStrikesWithAPointCardAsItEntersAndRepeatsABluntHit()
    {
        LoadTables();
        AutoChallenge auto = new GameObject("auto").AddComponent<AutoChallenge>();

        // a Point card entering next to an enemy strikes it for half its offense; each card enters once
        Card enemy = Fighter(false, 0, 10, Card.DmgForm.Slash);
        List<Card> battlefield = new List<Card> { enemy };
        Call(auto, "PlayCard", 0, 1, new List<Card> { Fighter(true, 6, 5, Card.DmgForm.Point) }, battlefield);
        // The Point card's offense of 6 halved is 3, taken from the enemy's defense of 10, which
        // leaves 7.
        Assert.Equal(7, enemy.GetDefense());
        Call(auto, "PlayCard", 0, 1, new List<Card> { Fighter(true, 1, 5, Card.DmgForm.Slash) }, battlefield);
        // The enemy plus two played cards make three, so the first card was not entered a second
        // time.
        Assert.Equal(3, battlefield.Count);

        // a Blunt hit that deals damage is dealt again by the next attacker
        enemy = Fighter(false, 0, 20, Card.DmgForm.Slash);
        Call(auto, "SimulateFight", new List<Card> { Fighter(true, 4, 5, Card.DmgForm.Blunt), Fighter(true, 1, 5, Card.DmgForm.Slash), enemy });
        // A defense of 20 ending at 12 means 8 points lost, twice the Blunt card's offense of 4.
        Assert.Equal(12, enemy.GetDefense());

        // a card killed exactly loses all its health
        enemy = Fighter(false, 0, 10, Card.DmgForm.Slash);
        // This case also needs the private teamB list to hold the enemy, so it is set by
        // reflection before the fight.
        typeof(AutoChallenge).GetField("teamB", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(auto, new List<Card> { enemy });
        Call(auto, "SimulateFight", new List<Card> { Fighter(true, 10, 5, Card.DmgForm.Slash), enemy });
        // Offense 10 against defense 10 kills exactly; a receivedDamages of 1 is read as all of
        // its health gone.
        Assert.Equal(1f, enemy.receivedDamages);
    }

    [Fact]
    public void ANegativeBonusNeverLeavesAFinalValueAtZeroOrBelow()
    {
        LoadTables();
        Attributes building = new Attributes();
        building.SetAttributeTo(Tag.Get(Tags.rowIds.TAG_BUILDING), 1);
        building.SetAttributeTo(Tag.Get(Tags.rowIds.TAG_DAMAGE), 3);
        building.SetAttributeTo(Tag.Get(Tags.rowIds.TAG_MULTIPLY), -200);
        // With a multiplier of -200, the damage value would drop to zero or below. The assertions
        // require every final value to stay positive and TAG_DAMAGE to be dropped entirely.
        building.Recalculate(false);
        Assert.DoesNotContain(building.GetFinalAttributes(), p => p.Value <= 0);
        Assert.False(building.GetFinalAttributes().ContainsKey(Tag.Get(Tags.rowIds.TAG_DAMAGE)));
    }

    [Fact]
    public void ARacesRareExtrasComeAtTheirOwnChance()
    {
        LoadTables();
        Race human = Race.Get(Races.rowIds.RA_HUMAN);
        Dictionary<Tag, int> common = human.commonExtrass, rare = human.rareExtras;
        Tag female = Tag.Get(Tags.rowIds.TAG_GENDER_FEMALE);
        // The race's extras tables are replaced in place, so finally restores them and the change
        // does not outlive this test.
        try
        {
            human.commonExtrass = new Dictionary<Tag, int>();
            human.rareExtras = new Dictionary<Tag, int> { { female, 1 } };
            // a 10% chance: about 20 of 200
            Ground ground = new Ground();
            // With no common extras and female as the only rare extra, the count of women over 200
            // spawns measures the rare chance alone. The 1 to 50 range fails only on none at all
            // or far too many.
            int women = Enumerable.Range(0, 200).Count(i =>
                Character.Spawn(ground, SubRace.Get(SubRaces.rowIds.SR_HUMAN_WORKER), 0, false).GetBaseAttributes().Contains(female, 1));
            Assert.InRange(women, 1, 50);
        }
        finally
        {
            human.commonExtrass = common;
            human.rareExtras = rare;
        }
    }
}
