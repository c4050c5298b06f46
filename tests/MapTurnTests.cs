/*
 * Plays a new game on the map through the UI and checks selection, movement, camping, turn ending,
 * enemy attacks, resource markers and autosave. It then tests the pathfinder and the camp's food
 * and fuel rules on a small built world. Route asks the game's pathfinder for a path to a hex at
 * an exact distance, whose later hexes are free of groups and which passes a test. Cost prices
 * each step the way the expected results are worked out. ClickHex and MouseOver turn a hex into
 * screen mouse commands through the main camera. EndTurn steps frames until a new turn has begun
 * and the end-turn state is over.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GoogleFu;
using HoneyFramework;
using SyroVia;
using TheAwakening;
using UnityEngine;
using Xunit;

public class MapTurnTests
{
    // a map click as a player makes it: the mouse moves over the hex, then presses there
    static void ClickHex(Vector3i hex)
    {
        // The hex centre is projected to screen pixels and truncated to whole numbers for the
        // command text.
        Vector3 p = Camera.main.WorldToScreenPoint(HexCoordinates.HexToWorld3D(hex));
        Play.Do("mouse " + (int)p.x + " " + (int)p.y);
        Play.Do("mouse " + (int)p.x + " " + (int)p.y + " 0");
    }

    static string MouseOver(Vector3i hex)
    {
        Vector3 p = Camera.main.WorldToScreenPoint(HexCoordinates.HexToWorld3D(hex));
        Play.Do("mouse " + (int)p.x + " " + (int)p.y);
        return Play.Do("screen");
    }

    // the expedition the HUD selects, the camera centred on it
    static Expedition SelectExpedition()
    {
        Play.Do("click ExpeditionButton");
        Play.Do("wait 60");
        return (Expedition)Gameplay.SelectedExpedition;
    }

    static bool Free(Vector3i p)
    {
        // Route applies this to every hex after the first, since the start holds the moving
        // expedition itself.
        return !Settlement.settlements.Any(s => s.GetPosition() == p) && !Expedition.expeditions.Any(e => e.GetPosition() == p);
    }

    // what entering the hex costs a player group: 1 in the village's area, else the terrain's MP
    static int Cost(Vector3i p)
    {
        // For example, a hex outside the village area costs its terrain's MP, while inside the
        // area the same hex costs 1.
        return SearcherData.FindDiscountAreasSD().Contains(p) ? 1 : World.GetInstance().GetHexAt(p).GetMPCost();
    }

    // the game's route to a hex that far, over hexes no group stands on, that fits
    static List<Vector3i> Route(Vector3i from, int distance, System.Func<List<Vector3i>, bool> fits)
    {
        SearcherData data = new SearcherData();
        // The village's discount areas go into the search, so the path matches the one the
        // player's move would take.
        data.discountLocations = SearcherData.FindDiscountAreasSD();
        data.from = from;
        // Both radii equal the distance, so only the ring of hexes exactly that far is tried, in
        // GetRange order, and the first fitting path is returned.
        foreach (Vector3i p in HexNeighbors.GetRange(from, distance, distance))
        {
            data.to = p;
            // Hexes off the map are skipped before searching. A null path means the hex cannot be
            // reached.
            List<Vector3i> path = World.GetInstance().GetHexAt(p) == null ? null : Gameplay.GetInstance().mhPathfinder.FindPath(data);
            if (path != null && path.Skip(1).All(Free) && fits(path))
                return path;
        }
        return null;
    }

    static void Shows(string text, string screen)
    {
        // The message carries the whole screen, so a failure shows what was there instead.
        Assert.True(screen.Contains(text), "not shown: " + text + "\n" + screen);
    }

    // the end of the turn, until the next turn has started and the day part has faded in
    static string EndTurn()
    {
        int turn = Gameplay.GetInstance().turnNumber;
        Play.Do("click EndTurnButton");
        // Five frames per step, at most 100 steps, until the turn number has changed and the
        // end-turn state is off.
        for (int i = 0; i < 100 && (Gameplay.GetInstance().turnNumber == turn || HUD.IsEndTurnActive()); i++)
            UnityHost.Frames(5);
        return Play.Do("screen");
    }

    [Fact]
    public void TheHudButtonsMarkersAndAMapClickSelectGroups()
    {
        NewGame.Start();
        Settlement village = Player.GetInstance().FindPlayerVillage();
        Expedition exp = SelectExpedition();
        Assert.Equal("Expedition 1", exp.name);
        string hud = Play.Do("screen");
        // The HUD shows turn 1, the expedition's name, x6 for its six characters, and MP 5/5.
        Shows("[HUD]\n  \"1\"\n  \"Expedition 1\"\n  \"x6\"\n  \"5/5\"", hud);
        Assert.DoesNotContain("[MiniHUD]", hud);
        // the marker of the selected group opens its ring; the ring's arrows step through the groups
        Play.Do("click Marker_Expedition");
        Shows("[MiniHUD]\n  \"Expedition 1\"\n  \"5/5\"\n  button LeftArrow\n  button ButtonMove\n  button ButtonCamp", Play.Do("screen"));
        Play.Do("click RightArrow");
        Assert.Same(village, Gameplay.SelectedExpedition);
        Shows("[MiniHUD]\n  \"Ostoya\"\n  button LeftArrow\n  button ButtonOverview\n  button ButtonInventory\n  button ButtonEquip\n  button ButtonNewExpedition", Play.Do("screen"));

        // two enemy groups on one seen hex: a click there selects one, Next and Previous step through them
        Vector3i camp = Route(exp.GetPosition(), 2, r => true).Last();
        Expedition a = Group.SpawnGroup(Group.list[0].OID, camp, 100, true, GroupBase.GroupOwner.AI);
        Expedition b = Group.SpawnGroup(Group.list[0].OID, camp, 100, true, GroupBase.GroupOwner.AI);
        Assert.Equal(Hex.Visibility.Visible, World.GetInstance().GetHexAt(camp).GetVisibility());
        ClickHex(camp);
        // The click picks the first of the two groups, the counter reads 1/2, and no ring opens
        // for an enemy.
        Assert.Same(a, Gameplay.SelectedExpedition);
        string enemy = Play.Do("screen");
        Shows("\"" + Localization.Translate(a.name) + "\"\n  \"x" + a.GetCharacters().Count + "\"", enemy);
        Shows("button PreviousButton\n  \"1/2\"\n  button NextButton", enemy);
        Assert.DoesNotContain("[MiniHUD]", enemy);
        Play.Do("click NextButton");
        Assert.Same(b, Gameplay.SelectedExpedition);
        Shows("\"2/2\"", Play.Do("screen"));
        Play.Do("click PreviousButton");
        Assert.Same(a, Gameplay.SelectedExpedition);

        // VillageButton both selects the village and opens its overview.
        Play.Do("click VillageButton");
        Assert.Same(village, Gameplay.SelectedExpedition);
        Shows("[SettlementOverview]", Play.Do("screen"));
    }

    [Fact]
    public void ADoubleClickOnTheVillagesHexOpensItsOverview()
    {
        NewGame.Start();
        Vector3i village = Player.GetInstance().FindPlayerVillage().GetPosition();
        // The first click alone only selects. A second click five waits later counts as a double
        // click and opens the overview.
        ClickHex(village);
        Assert.DoesNotContain("[SettlementOverview]", Play.Do("screen"));
        Play.Do("wait 5");
        ClickHex(village);
        Assert.Contains("[SettlementOverview]", Play.Do("screen"));
    }

    [Fact]
    public void AnExpeditionWalksToAHexWithinReachAndTheFogOpensAroundIt()
    {
        NewGame.Start();
        // A zero chance of interrupting events keeps a random event from stopping the walk.
        AdventureManager.interuptEventChances = 0;
        Expedition exp = SelectExpedition();
        List<Vector3i> unseen = null;
        // The target is a hex two away whose path costs at most the full 5 MP and which has unseen
        // hexes within 2. Since unseen is assigned only for affordable paths, its last value
        // belongs to the chosen route.
        List<Vector3i> route = Route(exp.GetPosition(), 2, r => r.Skip(1).Sum(Cost) <= 5 && (unseen = HexNeighbors.GetRange(r.Last(), 2)
            .Where(p => World.GetInstance().GetHexAt(p) != null && World.GetInstance().GetHexAt(p).GetVisibility() != Hex.Visibility.Visible).ToList()).Count > 0);
        Vector3i target = route.Last();
        int cost = route.Skip(1).Sum(Cost);

        Play.Do("click Marker_Expedition");
        // The move button on the expedition's ring turns movement mode on.
        Play.Do("click ButtonMove");
        Assert.True(Gameplay.GetInstance().movementMode);
        // the reach shown holds the target; the path's cost follows the mouse
        Assert.Contains(target, Roads.GetInstance().markedArea.Keys);
        Shows("[MarkerMovementCost]\n  \"" + cost + "\"", MouseOver(target));
        ClickHex(target);
        Play.Do("wait 30");

        Assert.Equal(target, exp.GetPosition());
        // MP drops by the summed step costs. For example, steps of 1 and 2 leave 2 of 5.
        Assert.Equal(5 - cost, exp.GetMP());
        Assert.False(Gameplay.GetInstance().movementMode);
        string hud = Play.Do("screen");
        Shows("\"Expedition 1\"\n  \"x6\"\n  \"" + (5 - cost) + "/5\"", hud);
        Assert.DoesNotContain("[MarkerMovementCost]", hud);
        Assert.All(unseen, p => Assert.Equal(Hex.Visibility.Visible, World.GetInstance().GetHexAt(p).GetVisibility()));
    }

    [Fact]
    public void AMoveBeyondTheMPLeftStopsWhereTheMPRunOut()
    {
        NewGame.Start();
        AdventureManager.interuptEventChances = 0;
        Expedition exp = SelectExpedition();
        List<Vector3i> path = Route(exp.GetPosition(), 7, r => true);
        int mp = exp.GetMP(), stop = 0, cost = 0;
        // The walk is simulated step by step, continuing only while each next step fits the MP
        // left. stop is the last hex reached, mp the rest, and cost sums the whole path. For
        // example, with 5 MP and steps of 2, 2, 3, it stops after two steps with 1 MP.
        for (int i = 1; i < path.Count; i++)
        {
            cost += Cost(path[i]);
            if (stop == i - 1 && Cost(path[i]) <= mp) { mp -= Cost(path[i]); stop = i; }
        }
        // The path must end beyond reach, or no stop partway would happen.
        Assert.True(stop < path.Count - 1);

        Play.Do("key M");
        Assert.True(Gameplay.GetInstance().movementMode);
        string planned = MouseOver(path.Last());
        // The cost label is checked only when the target hex is not fully hidden.
        if (World.GetInstance().GetHexAt(path.Last()).GetVisibility() != Hex.Visibility.NotVisible)
            Shows("[MarkerMovementCost]\n  \"" + cost + "\"", planned);
        // A plan costing more than the MP left colours the cost label red.
        Assert.Equal(Color.red, Object.FindObjectOfType<MarkerMovementCost>().GetComponentInChildren<UnityEngine.UI.Text>().color);
        ClickHex(path.Last());
        Play.Do("wait 90");
        // The expedition must stop on the last affordable hex with exactly the predicted MP left.
        Assert.Equal(path[stop], exp.GetPosition());
        Assert.Equal(mp, exp.GetMP());
        if (mp == 0)
        {
            // with no MP left there is no reach and the ring's move is greyed out
            Play.Do("key M");
            Assert.Empty(Roads.GetInstance().markedArea);
            Play.Do("key Escape");
            Play.Do("click Marker_Expedition");
            Shows("button ButtonMove (not interactable)", Play.Do("screen"));
        }
    }

    [Fact]
    public void AnExpeditionCampsBreaksCampAndJoinsTheVillage()
    {
        NewGame.Start();
        AdventureManager.interuptEventChances = 0;
        Settlement village = Player.GetInstance().FindPlayerVillage();
        Expedition exp = SelectExpedition();
        Play.Do("key C");
        Assert.True(exp.isCamping);
        // Making camp with C takes the full 5 MP down to 4 and opens the expedition overview.
        Assert.Equal(4, exp.GetMP());
        string camp = Play.Do("screen");
        Shows("[ExpeditionOverview]", camp);
        Shows("button Marker_Camp \"Expedition 1\"", camp);
        Play.Do("click Close");
        Play.Do("click Marker_Camp");
        string ring = Play.Do("screen");
        Shows("button ButtonBreakCamp", ring);
        // A camping group's ring offers breaking camp and no move.
        Assert.DoesNotContain("ButtonMove", ring);
        Play.Do("click ButtonBreakCamp");
        Play.Do("wait 2");
        Assert.False(exp.isCamping);
        Shows("button Marker_Expedition \"Expedition 1\"", Play.Do("screen"));

        Play.Do("key M");
        // With movement mode on, a click on the village's hex moves the expedition into the
        // village.
        ClickHex(village.GetPosition());
        Play.Do("wait 30");
        Assert.Equal(village.GetPosition(), exp.GetPosition());
        // the click on the village's hex selected the village: the marker selects the expedition, then opens its ring
        Assert.Same(village, Gameplay.SelectedExpedition);
        Play.Do("click Marker_Expedition");
        Play.Do("click Marker_Expedition");
        Play.Do("click ButtonJoin");
        Assert.DoesNotContain(exp, Expedition.expeditions);
        // The village's four villagers plus the expedition's six make 10.
        Assert.Equal(10, village.GetCharacters().Count);
        Shows("button Marker_Village \"Ostoya\" / \"10\"", Play.Do("screen"));
    }

    [Fact]
    public void EndingTheTurnFeedsTheVillageBurnsFuelGathersAndAdvancesTheDay()
    {
        NewGame.Start();
        Settlement village = Player.GetInstance().FindPlayerVillage();
        // the overview makes the village's gathering tasks; the four villagers go to the quickest
        Play.Do("click VillageButton");
        Play.Do("click Close");
        TaskInstance task = village.groupTasks.OrderBy(t => t.GetPointCost()).First();
        foreach (CountEntityBase c in village.GetCharacters())
            task.AddWorkerIfPossible(c.entity.GetAsCharacter());
        // The gathered item decides which count a finished pack raises: food, or fuel when it is
        // tagged fuel or branch.
        Item gathered = task.entity.Get();
        bool isFood = gathered.GetAttributes().Contains(Tags.rowIds.TAG_FOOD);
        bool isFuel = gathered.GetAttributes().Contains(Tags.rowIds.TAG_FUEL) || gathered.GetAttributes().Contains(Tags.rowIds.TAG_BRANCH);
        int packs = 0;
        for (int turn = 2; turn <= 4; turn++)
        {
            // God bonuses are cleared each turn, so they cannot change the counts predicted below.
            Player.GetInstance().godSpecialBonusses.Clear();
            int food = CountEntityBase.CountAllInstances(village.GetFilteredFood());
            int fuel = CountEntityBase.CountAllInstances(village.GetFilteredFuel());
            // The prediction adds the points carried to this turn's effectiveness, and each whole
            // point cost makes packCount items. For example, 3 carried plus 8 with a cost of 5
            // gives 2 packs and carries 1 point.
            int points = task.points + task.GetProductionEffectiveness();
            int made = points / task.GetPointCost() * task.packCount;
            packs += made;

            string screen = EndTurn();
            Shows("[HUD]\n  \"" + turn + "\"", screen);
            // four villagers eat one unit each, the village burns one unit of fuel, the workers
            // add their points and every full point cost gives a pack
            Assert.Equal(points % task.GetPointCost(), task.points);
            // Food drops by at most 4 and never below zero, and made packs are added back only
            // when the item is food.
            Assert.Equal(food - System.Math.Min(food, 4) + (isFood ? made : 0), CountEntityBase.CountAllInstances(village.GetFilteredFood()));
            Assert.Equal(fuel - 1 + (isFuel ? made : 0), CountEntityBase.CountAllInstances(village.GetFilteredFuel()));
            if (made > 0)
            {
                // A turn that made packs puts a gathering entry in the turn summary, which opens
                // the income panel.
                Play.Do("click TSI_GatheringIncome(Clone)");
                Shows("[ResourceIncome]", Play.Do("screen"));
                Play.Do("click OkButton");
            }
        }
        Assert.True(packs > 0);
        // three turns to a part of the day: turn 4 is noon
        Assert.Equal(WeatherManager.PartOfTheDay.Noon, WeatherManager.GetInstance().partOfTheDay);
        // The HUD's Top animator must be at state 2 along with noon.
        Assert.Equal(2, GameObjectUtils.FindByNameGetComponentInChildren<Animator>(GUIManager.GetIfOpen(GUIManager.Panels.HUD).gameObject, "Top").GetInteger("Animation"));
        Play.Do("click TSI_Research(Clone)");
        Shows("[Research]", Play.Do("screen"));
    }

    [Fact]
    public void AnEnemyGroupInReachAttacksAtTheEndOfTheTurnAndOneFarOffStays()
    {
        NewGame.Start();
        Expedition exp = SelectExpedition();
        Vector3i village = Player.GetInstance().FindPlayerVillage().GetPosition();
        // One enemy is spawned two steps from the expedition and at least 2 from the village. The
        // other is seven away and at least 6 from the village.
        List<Vector3i> near = Route(exp.GetPosition(), 2, r => HexCoordinates.HexDistance(r.Last(), village) >= 2);
        Expedition rats = Group.SpawnGroup(Group.list[0].OID, near.Last(), 100, true, GroupBase.GroupOwner.AI);
        List<Vector3i> away = Route(exp.GetPosition(), 7, r => HexCoordinates.HexDistance(r.Last(), village) >= 6);
        Expedition far = Group.SpawnGroup(Group.list[0].OID, away.Last(), 100, true, GroupBase.GroupOwner.AI);

        Play.Do("click EndTurnButton");
        Play.Until("[ResolveEvent]");
        // the attack waits for its event: the turn has not ended yet
        Assert.Equal(1, Gameplay.GetInstance().turnNumber);
        GroupBase attacked = Assert.Single(rats.attackedThisTurnTargets);
        Assert.Equal(GroupBase.GroupOwner.Player, attacked.Owner);
        // The attacked player group stands next to the rats.
        Assert.Equal(1, HexCoordinates.HexDistance(attacked.GetPosition(), rats.GetPosition()));

        // The attack's screens are worked through: a fight is auto-resolved, result windows are
        // closed, and the first event choice is taken, with ten frames per step until turn 2.
        for (int i = 0; i < 60 && Gameplay.GetInstance().turnNumber == 1; i++)
        {
            string screen = Play.Do("screen");
            if (screen.Contains("[FightPrompt]")) Play.Do("click ButtonAutoResolve");
            else if (screen.Contains("button CloseButton")) Play.Do("click CloseButton");
            else if (screen.Contains("[ResolveEvent]")) Play.Do("key Alpha1");
            UnityHost.Frames(10);
        }
        Assert.Equal(2, Gameplay.GetInstance().turnNumber);
        // every AI group has its MP back; the one out of reach has not moved
        Assert.Equal(away.Last(), far.GetPosition());
        Assert.Equal(6, far.GetMP());
    }

    [Fact]
    public void TheResourceMarkersShowWhatTheSeenHexesHold()
    {
        NewGame.Start();
        Dictionary<Tag, int> known = Player.GetInstance().GetAllAvaliableToPlayerResourcesDict();
        Dictionary<Vector3i, int> expected = new Dictionary<Vector3i, int>();
        foreach (Hex h in World.GetInstance().hexes.Values)
        {
            // Only resources the player knows of are counted, and each seen hex with at least one
            // should get a marker named after its count.
            int n = h.localResources.Count(r => known.ContainsKey(r.Get()));
            if (h.GetVisibility() != Hex.Visibility.NotVisible && n > 0)
                expected[h.position] = n;
        }
        Assert.NotEmpty(expected);
        CanvasGroup markers = GUIManager.GetInstance().layers[GUIManager.UILayer.LayerMarkers].GetComponent<CanvasGroup>();

        Play.Do("click MarkerVisibilityButton");
        Assert.True(MapResources.IsVisible());
        List<string> shown = MapResources.GetInstance().transform.Cast<Transform>().Select(t => t.name).OrderBy(n => n).ToList();
        // Markers are named by count, such as MarkerResource2(Clone), and both lists are sorted so
        // their order does not matter.
        Assert.Equal(expected.Values.Select(n => "MarkerResource" + n + "(Clone)").OrderBy(n => n), shown);
        // While resource markers show, the layer of the other markers is hidden with alpha 0.
        // Toggling off removes the resource markers and restores alpha 1.
        Assert.Equal(0, markers.alpha);

        Play.Do("click MarkerVisibilityButton");
        Assert.False(MapResources.IsVisible());
        Assert.Equal(0, MapResources.GetInstance().transform.childCount);
        Assert.Equal(1, markers.alpha);
    }

    [Fact]
    public void TheGameAutosavesEveryFifthTurnAndStopsAtTheTurnLimit()
    {
        NewGame.Start();
        string autosave = SaveManager.GetPath(SaveManager.autosaveName);
        // Ending turn 4 starts turn 5, a fifth turn, so an autosave is written. Ending turn 5
        // writes none.
        Gameplay.GetInstance().turnNumber = 4;
        File.Delete(autosave);
        EndTurn();
        Assert.True(File.Exists(autosave));
        File.Delete(autosave);
        EndTurn();
        Assert.False(File.Exists(autosave));

        // the limit turn (a fifth turn too) opens the limiter instead of saving; the turn stays ended
        Gameplay.GetInstance().turnNumber = MHGameSettings.GetInstance().turnLimiter - 1;
        string limit = EndTurn();
        Assert.Equal(MHGameSettings.GetInstance().turnLimiter, Gameplay.GetInstance().turnNumber);
        Shows("[TurnLimiter]", limit);
        Assert.False(File.Exists(autosave));
        Assert.True(Gameplay.GetInstance().EndTurnActive);
        Play.Do("click Quit");
        // Quit on the limiter asks the host to quit the game.
        Assert.True(UnityHost.QuitRequested);
    }

    // rules

    static World SmallWorld()
    {
        // The world is all 37 hexes within 3 of the origin (1 + 6 + 12 + 18), each a plain hex
        // with only its position set.
        TestHost.Begin();
        TADataManager.GetInstance();
        World world = new GameObject("World").AddComponent<World>();
        foreach (Vector3i p in HexNeighbors.GetRange(Vector3i.zero, 3))
            world.hexes[p] = new Hex() { position = p };
        return world;
    }

    [Fact]
    public void ThePathSearchGoesAroundLakesAndCostlyHexesWithinTheMap()
    {
        World world = SmallWorld();
        // From start to (2, 0, -2) is 4 steps straight through the origin. The lake there and the
        // costly hex beside the start force a detour of 5 steps, 6 hexes in all.
        Vector3i start = new Vector3i(-2, 0, 2), east = new Vector3i(1, -1, 0);
        // a lake right on the straight line, a costly hex beside it
        world.hexes[new Vector3i(0, 0, 0)].terrainAttributes.AddAttribute(Tag.Get(Tags.rowIds.TAG_LAKE), 1);
        world.hexes[new Vector3i(-1, 0, 1)].terrainMPCost = 4;
        Searcher searcher = new Searcher();

        List<Vector3i> path = searcher.FindPath(new SearcherData() { from = start, to = new Vector3i(2, 0, -2) });
        Assert.Equal(start, path[0]);
        Assert.Equal(new Vector3i(2, 0, -2), path.Last());
        Assert.DoesNotContain(new Vector3i(0, 0, 0), path);
        Assert.DoesNotContain(new Vector3i(-1, 0, 1), path);
        for (int i = 1; i < path.Count; i++)
            Assert.Equal(1, HexCoordinates.HexDistance(path[i - 1], path[i]));
        Assert.Equal(6, path.Count);

        // A lake as the target and a hex off the map both give null, while a path from a hex to
        // itself is just the start.
        Assert.Null(searcher.FindPath(new SearcherData() { from = start, to = new Vector3i(0, 0, 0) }));
        Assert.Null(searcher.FindPath(new SearcherData() { from = start, to = new Vector3i(4, 0, -4) }));
        Assert.Equal(new List<Vector3i> { start }, searcher.FindPath(new SearcherData() { from = start, to = start }));

        // the reach for 2 MP: the costly hex and the lake are out, the start is in
        List<Vector3i> area = searcher.FindArea(start, 2, new SearcherData());
        Assert.Contains(start, area);
        Assert.DoesNotContain(new Vector3i(-1, 0, 1), area);
        Assert.All(area, p => Assert.True(HexCoordinates.HexDistance(start, p) <= 2));
        // The costly hex and the lake at the origin are both within 2 of the start and left out,
        // hence the 2 subtracted from the on-map hexes of the range.
        Assert.Equal(HexNeighbors.GetRange(start, 2).Count(p => world.hexes.ContainsKey(p)) - 2, area.Count);
        // With 0 MP the search gives null rather than a list holding the start.
        Assert.Null(searcher.FindArea(start, 0, new SearcherData()));
        // a discount makes the costly hex cost 1; an enemy's hex costs 10 more
        Assert.Contains(new Vector3i(-1, 0, 1), searcher.FindArea(start, 2, new SearcherData() { discountLocations = new List<Vector3i> { new Vector3i(-1, 0, 1) } }));
        // east + (-2, 0, 2) is (-1, -1, 2), one step from the start, yet with 10 added it stays
        // out of reach even with 5 MP.
        Assert.DoesNotContain(east + new Vector3i(-2, 0, 2), searcher.FindArea(start, 5, new SearcherData() { extraCosty = new List<Vector3i> { east + new Vector3i(-2, 0, 2) } }));
    }

    [Fact]
    public void EachCharacterEatsOneUnitTheHungryAreWoundedAndAFireHealsTheFed()
    {
        NewGame.Start();
        // A camping player expedition at the origin gets three warriors, two meat and one wood.
        Expedition camp = Expedition.CreateExpedition(Vector3i.zero, "Camp", GroupBase.GroupOwner.Player);
        camp.isCamping = true;
        for (int i = 0; i < 3; i++)
            Character.Spawn(camp, SubRace.Get(SubRaces.rowIds.SR_HUMAN_WARRIOR), 0, false);
        camp.AddEntity(Item.list.Find(o => o.sourceTag == Tag.Get(Tags.rowIds.TAG_MEAT)).Clone(), 2);
        camp.AddEntity(Item.list.Find(o => o.sourceTag == Tag.Get(Tags.rowIds.TAG_WOOD)).Clone(), 1);
        List<Character> chars = camp.GetCharacters().Select(c => c.entity.GetAsCharacter()).ToList();
        chars[0].GetBaseAttributes().SetAttributeTo(Tag.Get(Tags.rowIds.TAG_WOUND), 5);
        int health = chars[0].GetBaseAttributes().GetAttributeNotNull(Tags.rowIds.TAG_HEALTH).count;

        // The single wood is burned, and the camp records that it had fuel.
        Assert.True(camp.ConsumeFuel());
        Assert.True(camp.groupHadFuel);
        Assert.Equal(0, CountEntityBase.CountAllInstances(camp.GetFilteredFuel()));
        // Two meat feed the first two characters. The third goes hungry, takes one wound, and a
        // NoFoodOrNoFuel summary event is recorded for the camp.
        camp.ConsumeResourcesAndHeal();
        Assert.Empty(camp.GetFilteredFood());
        // fed: one wound off, then the fire's 20% of health (rounded up), no more than is left
        Assert.Equal(System.Math.Max(0, 4 - Mathf.CeilToInt(health * 0.2f)), chars[0].GetBaseAttributes().GetAttributeNotNull(Tags.rowIds.TAG_WOUND).count);
        Assert.Equal(0, chars[1].GetBaseAttributes().GetAttributeNotNull(Tags.rowIds.TAG_WOUND).count);
        Assert.Equal(1, chars[2].GetBaseAttributes().GetAttributeNotNull(Tags.rowIds.TAG_WOUND).count);
        Assert.Contains(TurnSummary.newCollectionTurnEvents, e => e.type == TurnSummary.Type.NoFoodOrNoFuel && e.group.Get() == camp);

        // no fuel left: no fire, and without food everyone goes hungry
        Assert.False(camp.ConsumeFuel());
        Assert.False(camp.groupHadFuel);
        camp.ConsumeResourcesAndHeal();
        Assert.Equal(new[] { 1, 2 }, new[] { chars[1], chars[2] }.Select(c => c.GetBaseAttributes().GetAttributeNotNull(Tags.rowIds.TAG_WOUND).count));
    }
}
