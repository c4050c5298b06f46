/*
 * Holds the state of the single human player in a game session: research and unlock points,
 * experience and levels, unlocked resources and recipes, the chosen patron god's bonuses, quest
 * attributes, visited event nodes and victory flags. Each new Player registers itself as
 * Gameplay's current player, and GetInstance returns that instance or creates one. At game start
 * InitializeGroups places and stocks the village and a starting expedition, then calls
 * InitializeGodBonnuses, which needs the village to exist already. During play, AddResearchPoints
 * turns research into unlock points that UnlockResource and UnlockRecipe spend, XP builds up until
 * TryToLevelUp advances characters, and IsEndGame, CheckDominationWin and the Victory methods
 * decide when the summary screen opens. State is persisted through protobuf member numbers and
 * also through the hand-ordered Serialize and Deserialize pair.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using ProtoBuf;
using HoneyFramework;

namespace TheAwakening {
    /// <summary>
    /// Class that handles all information about player, inluding stats, unlocked resources, gothering power bonuses
    /// </summary>
    [ProtoContract]
    public class Player : IMHSerializer
    {
        /// <summary>
        /// Unlock points that can still be spent. AddResearchPoints and god bonuses add to it;
        /// UnlockResource and UnlockRecipe take requiresResearch - 1 from it when there is enough.
        /// </summary>
        [ProtoMember(3)]
        public int unlockPoints = 0;
        /// <summary>
        /// Running count of every unlock point ever granted. It is never reduced, and
        /// NextResearchCost grows with it, so each point earned makes the next one dearer.
        /// </summary>
        [ProtoMember(4)]
        public int totalUnlockedPoints = 0;
        /// <summary>
        /// Research progress toward the next unlock point. AddResearchPoints keeps it below
        /// NextResearchCost after each call.
        /// </summary>
        [ProtoMember(5)]
        public int researchPoints = 0;
        /// <summary>
        /// XP toward the next level. TryToLevelUp spends it, while totalXp keeps the lifetime sum.
        /// </summary>
        [ProtoMember(6)]
        public int xp = 0;
        [ProtoMember(7)]
        public int totalXp = 0;
        
        /// <summary>
        /// Set once the main-quest victory screen has been shown. IsEndGame stops checking
        /// VictoryMainQuest after that, so the screen opens only once.
        /// </summary>
        [ProtoMember(8)]
        public bool optionalEndGameShowed = false;

        /// <summary>
        /// Village settlement which ID stored here
        /// </summary>
        [ProtoMember(9)]
        public RefWrapper<Settlement> village = null;

        /// <summary>
        /// Stored reference ID for selected starting village "god"
        /// </summary>
        [ProtoMember(10)]
        public RefDBWrapper<Tag> selectedGod = null;
        /// <summary>
        /// Stored all weather/background-based tags that player receives thank to its "god" bonus
        /// </summary>
        [ProtoMember(11, OverwriteList = true)]
        public List<TagAdvanced> bonusTags = new List<TagAdvanced>();
        /// <summary>
        /// Indicator that recalculation is need in order to recollect tags since some of them are weather-depended
        /// </summary>
        [ProtoMember(12)]
        public int bonusIteration = 0;

        /// <summary>
        /// Stored collected "god" bonuses from upgrades
        /// </summary>
        [ProtoMember(13)]
        public List<GodBonusses> godSpecialBonusses = new List<GodBonusses>();

        /// <summary>
        /// Stored references for all aviable for gather resources
        /// </summary>
        [ProtoMember(14)]
        public List<RefDBWrapper<Tag>> unlockedResources = null;

        /// <summary>
        /// Stored reference for all unlock kownledges
        /// </summary>
        [ProtoMember(15)]
        public List<RefDBWrapper<Recipe>> unlockedRecipesList = null;

        /// <summary>
        /// Written and read by both the protobuf contract and the binary Serialize pair; this class
        /// does nothing else with it.
        /// </summary>
        [ProtoMember(16)]
        public int gameID = 0;

        /// <summary>
        /// Log records keyed by a tag's OIDstring. CleanupAdventureLogBook drops any key whose tag
        /// is unknown or is no longer among the player's attributes. The field may be null, which
        /// that method checks for.
        /// </summary>
        [ProtoMember(17)]
        public Dictionary<string, List<LogRecorder>> eventRecord;

        /// <summary>
        /// Player levels reached so far. NextXpCost scales with it and TryToLevelUp raises it by
        /// one per successful call.
        /// </summary>
        [ProtoMember(18)]
        public int achievedLevels = 0;

        /// <summary>
        /// Count of enemies defeated at difficulty 4 or higher, raised by EnemyDefeated and
        /// compared against a setting for the domination win.
        /// </summary>
        [ProtoMember(19)]
        public int opponentsDefeated = 0;

        [ProtoMember(20)]
        public VirtualGroup groupPreset = null;

        /// <summary>
        /// Included in both persistence paths; this class does not read it otherwise.
        /// </summary>
        [ProtoMember(21)]
        public float progressDelayWorld = 0.0f;

        /// <summary>
        /// Set once the giant-quest victory screen has been shown. It is kept only through the
        /// protobuf contract; the binary Serialize and Deserialize below do not include it.
        /// </summary>
        [ProtoMember(22)]
        public bool giantEndGameShowed = false;

        /// <summary>
        /// Created empty in the constructor and carried through both persistence paths; this class
        /// does not read its entries.
        /// </summary>
        [ProtoMember(23)]
        public Dictionary<string, int> customPlayerTags = null;

        /// <summary>
        /// Kept only through the protobuf contract; the binary Serialize pair does not include it.
        /// </summary>
        [ProtoMember(24)]
        public bool showBusyWorkersOnProduction = false;

        /// <summary>
        /// Runtime-only group set through SetVirtualGroup. It has no ProtoMember and is not written
        /// by Serialize, so it is not kept across a save.
        /// </summary>
        private VirtualGroup temporaryGroup;

        /// <summary>
        /// Questlines - dynamic attributes that are stored in player, but doesn't have anything in common with units/items
        /// </summary>
        [ProtoMember(1)]
        public Attributes attributes = new Attributes();

        /// <summary>
        /// Keys are built by RegisterEventNodeVisited as "eventID_nodeID"; only the count of
        /// distinct keys matters to GetEventPercentage.
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<string /*eventid_nodeid*/, bool> eventNodesVisited = new Dictionary<string, bool>();

        /// <summary>
        /// Special bonuses a patron god can grant. InitializeGodBonnuses fills godSpecialBonusses
        /// from them. In this class, EXP_FASTER lowers NextXpCost by 1 and RESEARCH_FASTER lowers
        /// NextResearchCost by 2; other code checks the rest through HaveGodBonus. The enum's
        /// member names are part of the persisted list written by SerializeEnumList.
        /// </summary>
        public enum GodBonusses
        {
            EXP_FASTER,
            GATHER_FASTER,
            RESEARCH_FASTER,
            CRAFT_FASTER,
            MP_PLUS1,
            MP_PLUS2_NIGHT,
            NIGHT_VISION,
            SUN_REPELS_ENEMIES_FROM_VILLAGE,
            RESEARCH_PLUS1,
            FOOD_SPAWN_PLUS1,
            RESOURCE_SPAWN_PLUS1,
            EXTRA_SKILL_POINT,
            EXTRA_RESEARCH_POINT,
            VELES_DEFENSES_AGAINST_EG_HEX_PLUS2
        }
        /// <summary>
        /// Initializer of the player. Also assigns itself to the singleton as actual player
        /// </summary>
        public Player()
        {
            // Registration comes first, so every new Player replaces whichever player Gameplay
            // held before, however it is created.
            Singleton<Gameplay>.Instance.playerInstance = this;

            // The lists and dictionary are rebuilt here, so a fresh player starts with nothing
            // unlocked and no god bonuses.
            this.godSpecialBonusses = new List<GodBonusses>();
            unlockedResources = new List<RefDBWrapper<Tag>>();
            unlockedRecipesList = new List<RefDBWrapper<Recipe>>();
            customPlayerTags = new Dictionary<string, int>();
        }

        public void Clear()
        {
            // Resets only the god bonus list and the group preset. Points, unlocks, attributes and
            // the village reference are left as they are.
            godSpecialBonusses = new List<GodBonusses>();
            groupPreset = null;
        }
        /// <summary>
        /// Returns singleton instance of the player. If it doesn't exists, it creates default player profile.
        /// </summary>
        public static Player GetInstance(){
            // If no player exists, the constructor both builds and registers one, so later calls
            // return that same object.
            Player result = Singleton<Gameplay>.Instance.playerInstance;
            if (result == null)
            {
                result = new Player();
            }
            return result;
        }

        public Attributes GetAttributes()
        {
            return attributes;
        }

        public List<RefDBWrapper<Recipe>> GetUnlockedRecipes()
        {
            return unlockedRecipesList;
        }

        /// <summary>
        /// Recipes with requiresResearch below 2 need no research and always count as unlocked.
        /// Others must appear in unlockedRecipesList, where Get() is compared to r by reference.
        /// </summary>
        public bool IsUnlocked(Recipe r)
        {
            // The same threshold as MaxUnlocks and CurentUnlocks, which count only entries with
            // requiresResearch > 1.
            if (r.requiresResearch < 2)
                return true;

            return (unlockedRecipesList.FindIndex(o => o.Get() == r) > -1);
        }

        public List<RefDBWrapper<Tag>> GetUnlockedResources()
        {
            return unlockedResources;
        }

        /// <summary>
        /// Same rule as the Recipe overload: requiresResearch below 2 means always available,
        /// otherwise the tag must be in unlockedResources.
        /// </summary>
        public bool IsUnlocked(Tag r)
        {
            if (r.requiresResearch < 2)
                return true;

            return (unlockedResources.FindIndex(o => o.Get() == r) > -1);
        }

        public Settlement FindPlayerVillage()
        {
            // Falls back to the first settlement owned by the player and stores it, so later calls
            // use the stored reference without searching again.
            if (village.Get() == null)
            {
                this.village = Settlement.settlements.Find(o => o.Owner == GroupBase.GroupOwner.Player);
            }
            return village.Get();
        }

        /// <summary>
        /// Adds research and converts it into as many unlock points as it covers. The cost is asked
        /// for again on every pass because it grows with totalUnlockedPoints. Example with economy
        /// factor 0 and no bonus: researchPoints 10 plus 30 gives 40; cost 15 leaves 25 (total 1);
        /// cost 16 leaves 9 (total 2); cost 17 is above 9, so the loop stops with 2 new unlock
        /// points. The loop ends only because the cost stays positive.
        /// </summary>
        public void AddResearchPoints(int count)
        {
            researchPoints += count;
            while (researchPoints >= NextResearchCost())
            {
                researchPoints -= NextResearchCost();
                // Both counters rise together: unlockPoints can be spent, totalUnlockedPoints only
                // records and drives the cost curve.
                unlockPoints++;
                totalUnlockedPoints++;
                // award player xp for obtaining new research
                AddXP(MHSettings.Get(GoogleFu.Settings.rowIds.SET_XP_PER_UNLOCK));
            }
        }


        /// <summary>
        /// Adds XP only. Levelling happens separately in TryToLevelUp, which the caller has to
        /// invoke.
        /// </summary>
        public void AddXP(int points)
        {
            xp += points;
            totalXp += points;
        }

        /// <summary>
        /// Cost of the next level: 10 plus achievedLevels times the cube of the challenge scale,
        /// cut to an int, minus 1 with EXP_FASTER, then multiplied by the snail-mode delay.
        /// Example: 4 levels at scale 1.5 gives 4 * 3.375 = 13.5, cut to 13, so 23; with EXP_FASTER
        /// 22; with a delay of 2 that makes 44.
        /// </summary>
        public int NextXpCost()
        {
            float curve = Gameplay.GetChallengeScale();
            int result = 10 + (int)(achievedLevels * curve * curve * curve);
            if (godSpecialBonusses.Contains(GodBonusses.EXP_FASTER))
                result -= 1;
            return result * Gameplay.GetSnailModeResearchAndXPDelay();
        }

        /// <summary>
        /// Raises at most one level per call, even when xp covers several costs. Any leftover xp
        /// stays for the next call.
        /// </summary>
        public void TryToLevelUp()
        {
            int cost = NextXpCost();
            if (xp >= cost)
            {
                xp -= cost;
                achievedLevels++;
                //get all characters
                List<GroupBase> groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
                // Every player group with at least one character gets its own LevelUp summary
                // event. Groups with no characters are skipped and get no event.
                foreach (GroupBase group in groups)
                {
                    List<CountEntityBase> characters = group.GetCharacters();
                    if (characters.Count < 1)
                        continue;
                    TurnSummaryEvent ev = new TurnSummaryEvent();
                    ev.type = TurnSummary.Type.LevelUp;
                    ev.group = group;
                    ev.levelUp = new Dictionary<Character, TagAdvanced>();
                    foreach (CountEntityBase c in characters)
                    {
                        Character ch = c.entity.GetAsCharacter();
                        // Each character advances. Only a non-null result is recorded, so
                        // characters that gained nothing are left out of the event's levelUp map.
                        TagAdvanced tag = ch.AdvanceCharacter(true);
                        if (tag != null)
                        {
                            ev.levelUp[ch] = tag;
                        }
                    }
                    TurnSummary.AddEvent(ev);
                }
            }
        }
        /// <summary>
        /// Cost of the next unlock point: 15 plus totalUnlockedPoints times (1 + 2.5 * economy
        /// factor), rounded; minus 2 with RESEARCH_FASTER; then multiplied by the snail-mode delay.
        /// Example: economy factor 1 gives a curve of 3.5; with 6 points unlocked, 3.5 * 6 = 21, so
        /// 36, or 34 with the bonus.
        /// </summary>
        public int NextResearchCost()
        {
            float curve = 1 + Gameplay.EconomyBlocker() * 2.5f;
            int result = 15 + Mathf.RoundToInt(curve * totalUnlockedPoints);
            if (godSpecialBonusses.Contains(GodBonusses.RESEARCH_FASTER))
                result -= 2;

            return result * Gameplay.GetSnailModeResearchAndXPDelay();
        }

        /// <summary>
        /// Fraction of the way to the next unlock point, normally between 0 and 1 because
        /// AddResearchPoints keeps researchPoints below the cost. It is computed in float to avoid
        /// integer division giving 0.
        /// </summary>
        public float GetResearchProgress()
        {
            return (((float)researchPoints)/((float)NextResearchCost()));
        }

        /// <summary>
        /// Method for unlocking single collect-able resource. Only adds - never try to unlock same tag twice (it will appear multiple times in the list)
        /// </summary>
        public void UnlockResource(Tag t)
        {
            // Charges requiresResearch - 1 points, e.g. 2 for a tag with requiresResearch 3. If
            // the player has fewer points, nothing is charged but the tag is still unlocked below.
            int research_points_debited = t.requiresResearch - 1;
            if (this.unlockPoints >= research_points_debited)
                this.unlockPoints -= research_points_debited;
                
            // The tag is converted into its wrapper when added, and nothing checks for duplicates
            // first.
            unlockedResources.Add(t);
            
            Hex foundHex = null;
            int minHexDistance = int.MaxValue;
            Vector3i villagePos = FindPlayerVillage().GetPosition();

            List<Vector3i> alreadySpawn = new List<Vector3i>();

            //Check if other standard worlds are good for adding such tag, and also set a hex to spawn if there's no appropriate one
            foreach (KeyValuePair<Vector3i, Hex> pair in HoneyFramework.World.GetInstance().hexes)
            {
                // Scans every world hex whose base attributes already hold the tag. Visible ones
                // show the resource model right away and are recorded for the summary, and among
                // all matching hexes, seen or not, the one nearest the village is kept as the main
                // spot.
                Dictionary<Tag, int> tags = pair.Value.GetTags().GetBaseAttributes();

                if (tags.ContainsKey(t)) {
                    if (pair.Value.GetVisibility() != Hex.Visibility.NotVisible)
                    {
                        pair.Value.SpawnResourceModelIfValid(t);
                        alreadySpawn.Add(pair.Value.position);
                    }

                    int dist = HexCoordinates.HexDistance(pair.Key, villagePos);
                    // The comparison is strict, so if two hexes are the same distance from the
                    // village, the first one found in the dictionary's order is kept.
                    if (dist < minHexDistance)
                    {
                        minHexDistance = dist;
                        foundHex = pair.Value;
                    }
                }
                
            }

            //Spawn resource in the closest to village hex
            //If there is no appropriate hex on a world, then choose random.
            if (foundHex == null)
            {
                // No hex carries the resource yet, so one land hex is picked at random (Unity's
                // int Range leaves out the upper bound) and given the tag with count 1 plus a
                // matching local resource.
                int position = UnityEngine.Random.Range(0, HoneyFramework.World.GetInstance().land.Count);
                foundHex = HoneyFramework.World.GetInstance().land[position];
                foundHex.GetTags().AddAttribute(new TagAdvanced(1, t));
                foundHex.localResources.Add(t);
            }
            // Runs for the chosen hex whether or not the scan already spawned its model. Hidden
            // hexes get no model here.
            if (foundHex.GetVisibility() != Hex.Visibility.NotVisible)
            {
                foundHex.SpawnResourceModelIfValid(t);
            }

            List<Vector3i> hexList = new List<Vector3i>() { foundHex.position };
            
            // Only the chosen hex is revealed temporarily, even when the resource was also spotted
            // in several visible hexes.
            FogOfWar.ShowTemporarlyPartOfTheMap(hexList);

            //Add events to the summary

            TurnSummaryEvent ev = null;
            // Reuses last turn's ResourceSpotted event with the same icon, so unlocking the same
            // resource again updates one entry instead of adding another.
            if (TurnSummary.pastTurnEvents != null)
                ev = TurnSummary.pastTurnEvents.Find(o => o.type == TurnSummary.Type.ResourceSpotted
                                                     && o.icon == t.GetIconPath());
            if (ev == null)
                ev = new TurnSummaryEvent();
            else
                ev.positions.Clear();

            ev.type = TurnSummary.Type.ResourceSpotted;
            ev.data = 0;
            // The summary points to every visible hex that already had the resource, or only to
            // the chosen hex when none were visible.
            if (alreadySpawn.Count > 0)
                ev.positions = alreadySpawn;
            else
                ev.positions = new List<Vector3i> { foundHex.position };
            ev.icon = t.GetIconPath();
            TurnSummary.AddEvent(ev, true);

            //Check for achievement
            bool awardAchevement = true;
            // The gathering achievement fires when every tag with requiresResearch exactly 2 is in
            // unlockedResources. The search stops at the first one missing. Wrappers are compared
            // to tags with Equals.
            foreach(Tag tag in Tag.list)
            {
                if (tag.requiresResearch == 2 && unlockedResources.FindIndex(o => o.Equals(tag)) == -1)
                {
                    awardAchevement = false;
                    break;
                }
            }
            if (awardAchevement)
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.MASTER_GATHERER, 1));
        }

        /// <summary>
        /// Places one unit of resource t on a random hex within the ring band from minRadius to
        /// radius around start, skipping missing hexes, lakes and mountains. If none qualify, start
        /// itself is used even if it is a lake or mountain. The model is spawned only when the hex
        /// is visible.
        /// </summary>
        public void SpawnResource(Tag t, Vector3i start, int radius, int minRadius)
        {
            // For Mokosh's level-3 bonus this is called with radius 1 and minRadius 1, which gives
            // the hexes right next to the village.
            List<Vector3i> good = HexNeighbors.GetRange(start, radius, minRadius);
            good = good.FindAll(o => 
                HoneyFramework.World.GetInstance().GetHexAt(o) != null && !HoneyFramework.World.GetInstance().GetHexAt(o).GetTags().Contains(GoogleFu.Tags.rowIds.TAG_LAKE) &&
                    !HoneyFramework.World.GetInstance().GetHexAt(o).GetTags().Contains(GoogleFu.Tags.rowIds.TAG_MOUNTAINS));

            Hex hex = null;
            if (good.Count > 0)
            {
                int pos = UnityEngine.Random.Range(0, good.Count);
                hex = HoneyFramework.World.GetInstance().GetHexAt(good[pos]);
            }
            else
            {
                hex = HoneyFramework.World.GetInstance().GetHexAt(start);
            }

            // Adding both the attribute and the local resource keeps the hex's tags and its
            // gatherable list in step, the same pair of steps UnlockResource uses for its fallback
            // hex.
            hex.GetTags().AddAttribute(new TagAdvanced(1, t));
            hex.localResources.Add(t);
            if (hex.GetVisibility() != Hex.Visibility.NotVisible)
            {
                hex.SpawnResourceModelIfValid(t);
            }
        }


        /// <summary>
        /// Method for unlocking recipes
        /// </summary>
        public void UnlockRecipe(Recipe t)
        {
            // Same charge as UnlockResource: requiresResearch - 1 when affordable, otherwise the
            // recipe is unlocked for free.
            int research_points_debited = t.requiresResearch - 1;
            if (this.unlockPoints >= research_points_debited)
                this.unlockPoints -= research_points_debited;

            // Added without a duplicate check. CurentUnlocks counts entries, so a repeated unlock
            // would be counted twice.
            unlockedRecipesList.Add(t);

            //check for achievements
            bool achBuilder = true, achCrafter = true;
            Tag buildingTag = GoogleFu.Tags.rowIds.TAG_BUILDING;
            // Checks only recipes with requiresResearch exactly 2. A missing recipe that carries
            // the building tag clears achCrafter, and any other missing recipe clears achBuilder.
            // The loop stops early once both are cleared, and each flag still set triggers its
            // event below.
            foreach (Recipe r in Recipe.list)
            {
                if (r.requiresResearch == 2 && unlockedRecipesList.FindIndex(o => o.Equals(r)) == -1)
                {
                    if (r.itemAtributes.Find(o => o.tag == buildingTag) != null)
                        achCrafter = false;
                    else
                        achBuilder = false;
                    if (!achCrafter && !achBuilder)
                        break;
                }
            }
            if (achBuilder)
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.MASTER_CRAFTSMAN, 1));
            if (achCrafter)
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.MASTER_BUILDER, 1));
        }

        /// <summary>
        /// Tags that are gatherable resources, shown to the player and unlocked by the IsUnlocked
        /// rule.
        /// </summary>
        public List<Tag> GetAllAvaliableToPlayerResources()
        {
            return Tag.list.FindAll(o => o.resourceTag && o.visibleTag && IsUnlocked(o));
        }

        /// <summary>
        /// Maps each resource shown to the player to 0 when it is available. When the
        /// ShowUnresearchedResources setting is on, resource tags that are also visible, item and
        /// terrain tags and are not available get 1, but only if they have no parent or their
        /// parent is available. The 0/1 value tells callers which entries are actually unlocked.
        /// </summary>
        public Dictionary<Tag, int> GetAllAvaliableToPlayerResourcesDict()
        {
            var firstList = GetAllAvaliableToPlayerResources();

            Dictionary<Tag, int> ret = new Dictionary<Tag, int>();
            foreach (var tag in firstList)
                ret[tag] = 0;
            if (SettingsScreen.GetBool(SettingsScreen.SettingsBool.ShowUnresearchedResources))
            {
                foreach (var tag in Tag.list)
                {
                    if (tag.resourceTag && tag.visibleTag && tag.itemTag && tag.terrainTag && !ret.ContainsKey(tag))
                    {
                        if (tag.parent == null || firstList.Contains(tag.parent))
                            ret[tag] = 1;
                    }
                }
            }
            
            return ret;
        }
        /// <summary>
        /// Every recipe passing IsUnlocked, including those that need no research.
        /// </summary>
        public List<Recipe> GetAllAvaliableToPlayerRecipes()
        {
            return Recipe.list.FindAll(o => IsUnlocked(o));
        }
        /// <summary>
        /// Builds the player's start: it places the village and the expedition, spawns the starting
        /// people for the chosen village focus, stocks the village, converts food to raw meat and
        /// applies god bonuses. The order matters: InitializeGodBonnuses uses FindPlayerVillage and
        /// spawns or removes characters, so it has to run after the village and its people exist.
        /// </summary>
        public void InitializeGroups()
        {
            int startRange = 0, randIterator = 0;
            Vector3i startingHex = Vector3i.zero;
            bool good = false;
            List<Vector3i> goodHexes;
            // Searches rings outward from the world centre, one radius per pass, for the first hex
            // that exists and is neither mountain nor lake. If no hex qualifies before hexRadius,
            // startingHex stays at the centre.
            while (!good && startRange < World.instance.hexRadius)
            {
                //Find land for creating of a village (will be different than for an AI)
                goodHexes = HexNeighbors.GetRange(Vector3i.zero, startRange, startRange);
                
                foreach(Vector3i hex in goodHexes)
                {
                    Hex candidateHex = HoneyFramework.World.GetInstance().GetHexAt(hex);
                    if (candidateHex != null && (!candidateHex.GetTags().Contains(GoogleFu.Tags.rowIds.TAG_MOUNTAINS) 
                        && !candidateHex.GetTags().Contains(GoogleFu.Tags.rowIds.TAG_LAKE)))
                    {
                        startingHex = hex;
                        good = true;
                        break;
                    }
                }
                startRange++;
            }

            // temporaryHex keeps the first good hex for the expedition. The village then moves to
            // the first neighbour that GoodForSettlementSpawnPoint accepts, so the two start one
            // hex apart. If no neighbour is accepted, both share startingHex.
            randIterator = 1;
            Vector3i temporaryHex = startingHex;

            goodHexes = HexNeighbors.GetRange(startingHex, randIterator, randIterator);
            foreach (Vector3i hex in goodHexes)
            {
                Hex candidateHex = HoneyFramework.World.GetInstance().GetHexAt(hex);
                if (candidateHex != null && candidateHex.GoodForSettlementSpawnPoint())
                {
                    startingHex = hex;
                    good = true;
                    break;
                }
            }

            //GetVillage
            Settlement goodVillage = Settlement.CreateSettlement(startingHex, "Village", "Ostoya", GroupBase.GroupOwner.Player);
            // The village sees two hexes around itself and counts as already fuelled. Both new
            // consumption modes follow the same AllowUsingNewConsumables setting.
            goodVillage.visibilityRadius = 2;
            goodVillage.GetGatheringArea();
            goodVillage.groupHadFuel = true;
            goodVillage.newFuelConsumptionMode = SettingsScreen.GetBool(SettingsScreen.SettingsBool.AllowUsingNewConsumables);
            goodVillage.newFoodConsumptionMode = SettingsScreen.GetBool(SettingsScreen.SettingsBool.AllowUsingNewConsumables);

            // Storing the village here is what lets FindPlayerVillage and the later bonus code
            // find it without searching.
            village = goodVillage;
            // The village's own hex gets a movement cost of 1 whatever its terrain.
            HoneyFramework.World.GetInstance().GetHexAt(goodVillage.GetPosition()).terrainMPCost = 1;

            //Expedition
            Expedition ex = Expedition.CreateExpedition(temporaryHex, owner: GroupBase.GroupOwner.Player,
                name:Expedition.GetFreePlayerExpeditionName());

            // Each focus gives the village one villager and two workers, plus a fourth person when
            // the starting population is above 9. The expedition gets four people, plus two more
            // when the population is above 7. Example: population 10 gives 4 + 6 = 10, population
            // 8 gives 3 + 6 = 9, population 7 gives 3 + 4 = 7. A focus value outside 0 to 2 spawns
            // no one.
            switch (Gameplay.GetInstance().villageFocus)//0 - balanced; 1 - gathering; 2 - defensive
            {
                case 0:
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    if (Gameplay.GetStartinPopulationCount() > 9)
                        Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_MEDIC));
                    if (Gameplay.GetStartinPopulationCount() > 7)
                        Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    if (Gameplay.GetStartinPopulationCount() > 7)
                        Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    break;
                case 1:
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    if (Gameplay.GetStartinPopulationCount() > 9)
                        Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_HUNTER));
                    if (Gameplay.GetStartinPopulationCount() > 7)
                        Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    if (Gameplay.GetStartinPopulationCount() > 7)
                        Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    break;
                case 2:
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WORKER));
                    if (Gameplay.GetStartinPopulationCount() > 9)
                        Character.Spawn(goodVillage, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_HUNTER));
                    if (Gameplay.GetStartinPopulationCount() > 7)
                        Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_VILLAGER));
                    if (Gameplay.GetStartinPopulationCount() > 7)
                        Character.Spawn(ex, SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_WARRIOR));
                    break;
            }


            // The starting amount of IC_CHILD items follows population: 2 by default, 3 above 7, 4
            // above 9. It gets 2 more if any hex within range 2 of the village has snow terrain;
            // the break makes that bonus count once however many hexes are snowy. Example:
            // population 8 beside snow gives 3 + 2 = 5.
            int startRep = 2;
            if (Gameplay.GetStartinPopulationCount() > 9)
                startRep = 4;
            else if (Gameplay.GetStartinPopulationCount() > 7)//small start
                startRep = 3;

            //Set snow multiplier
            List<Vector3i> snowList = HexNeighbors.GetRange(goodVillage.GetPosition(), 2);
            foreach (Vector3i h in snowList)
            {
                //Neigbours to village!
                Hex candidateHex = HoneyFramework.World.GetInstance().GetHexAt(h);
                if (candidateHex != null && candidateHex.terrainAttributes.Contains(GoogleFu.Tags.rowIds.TAG_SNOW))
                {
                    startRep += 2;
                    break;
                }
            }

            //give village child resource

            var voov = Item.ProduceItem("IC_CHILD", false, false);
            goodVillage.AddEntity(voov, startRep);

            //give to village child resources
            List<CountEntityBase> list = ex.GetEntityList().FindAll(o => o.entity is Item && o.entity.GetAsItem().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_CHILD));
            foreach (CountEntityBase ceb in list)
            {
                goodVillage.AddEntity(ceb.entity, ceb.count);
            }

            // The gatherable resources are read once, before the fixes below, so adding vegetables
            // does not change the wood or fuel checks that follow.
            Attributes avaliableAttrs = goodVillage.GetAvailableGatherResources();

            // Makes sure the village can gather food by adding one vegetable tag to its own hex
            // and refreshing that hex's local resources.
            if (!avaliableAttrs.Contains(GoogleFu.Tags.rowIds.TAG_FOOD))
            {
                Debug.LogWarning("There was no food in the village. Providing veggies!");
                var tile = HoneyFramework.World.GetInstance().GetHexAt(goodVillage.GetPosition());
                tile.GetTags().AddAttribute(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_VEGETABLE));
                tile.UpdateLocalResources();
            }

            // At economy difficulty below 2 the village needs wood. At higher settings it needs
            // any fuel. In both cases a missing resource is fixed by adding wood to the village
            // hex.
            if (Difficulty.GetDifficultyFor(DifficultyOptions.Economy) < 2)
            {
                if (!avaliableAttrs.Contains(GoogleFu.Tags.rowIds.TAG_WOOD))
                {
                    Debug.LogWarning("There was no wood in the village. Providing wood!");
                    var tile = HoneyFramework.World.GetInstance().GetHexAt(goodVillage.GetPosition());
                    tile.GetTags().AddAttribute(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_WOOD));
                    tile.UpdateLocalResources();
                }
            }
            else
            {
                //Use comsumables version
                if (!avaliableAttrs.Contains(GoogleFu.Tags.rowIds.TAG_FUEL))
                {
                    Debug.LogWarning("There was no wood in the village. Providing wood!");
                    var tile = HoneyFramework.World.GetInstance().GetHexAt(goodVillage.GetPosition());
                    tile.GetTags().AddAttribute(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_WOOD));
                    tile.UpdateLocalResources();
                }
            }

            //NEW FOOD CONSUMPTION
            Item meatRawItem = Item.list.Find(o => (o.sourceTag != null && o.sourceTag.OID == GoogleFu.Tags.rowIds.TAG_MEAT));
            Tag foodTag = GoogleFu.Tags.rowIds.TAG_FOOD;

            list = goodVillage.GetItems();
            foreach (CountEntityBase cb in list)
            {
                if (cb.entity.GetAttributes().Contains(foodTag))
                {
                    int count = cb.count;

                    goodVillage.SplitAndGet(cb.entity, count);

                    goodVillage.AddEntity(meatRawItem.Clone(), count);
                }
            }

            list = ex.GetItems();
            foreach (CountEntityBase cb in list)
            {
                if (cb.entity.GetAttributes().Contains(foodTag))
                {
                    int count = cb.count;
                    
                    ex.SplitAndGet(cb.entity, count);

                    ex.AddEntity(meatRawItem.Clone(), count);
                }
            }

            //END NEW FOOD CONSOLIDATION

            InitializeGodBonnuses();
            // Movement points are refreshed only after InitializeGodBonnuses, which can spawn
            // characters into the village or remove one.
            goodVillage.RefreshMP(true);

            //rebuild actor
            ex.RebuildActor();
            ex.RefreshMP(true);

            // Fixed starting stock for the village: 5 wood, 10 string and 5 leather, each a clone
            // of the first item made from that source tag.
            Item itemB = Item.list.Find(o => (o.sourceTag != null && o.sourceTag.OID == GoogleFu.Tags.rowIds.TAG_WOOD));
            goodVillage.AddEntity(itemB.Clone(), 5);

            itemB = Item.list.Find(o => (o.sourceTag != null && o.sourceTag.OID == GoogleFu.Tags.rowIds.TAG_STRING));
            goodVillage.AddEntity(itemB.Clone(), 10);

            itemB = Item.list.Find(o => (o.sourceTag != null && o.sourceTag.OID == GoogleFu.Tags.rowIds.TAG_LEATHER));
            goodVillage.AddEntity(itemB.Clone(), 5);
        }

        /// <summary>
        /// Moves non-food items from the expedition to the village while the expedition carries
        /// more than its maximum. Unowned items are chosen first, then any non-food item. The loop
        /// exits when no such item is left, so food is never moved.
        /// </summary>
        private void SanitizeStartingGroup(Expedition e)
        {
            while (e.GetMaxCarry() < e.GetWeight())
            {
                CountEntityBase c = e.GetItems().Find(o => o.entity.GetAsItem().owner == null && o.entity.GetAsItem().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD) == false);
                if (c == null) //excessive weight of clothing, but no one has some food on them
                    c = e.GetItems().Find(o => o.entity.GetAsItem().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD) == false);

                if (c != null)
                {
                    village.Get().AddEntity(c.entity, c.count);
                }
                else
                    break;//Nothing to remove!
            }            
        }

        /// <summary>
        /// Shortcut to "So do we have god X (that features special bonus)
        /// </summary>
        /// <param name="en">Special bonus from set</param>
        /// <returns></returns>
        public static bool HaveGodBonus(GodBonusses en)
        {
            // Goes through GetInstance, so when no player exists this creates and registers a
            // fresh one, which has no bonuses, and returns false.
            return GetInstance().godSpecialBonusses.Contains(en);
        }

        /// <summary>
        /// Rebuilds the god-derived bonuses for the selected god at the level PlayerProfile reports
        /// for it. Levels are cumulative (&gt;= checks), so level 3 gets the level 1, 2 and 3
        /// rewards. Only bonusTags and godSpecialBonusses are reset, so items, characters and
        /// unlock points granted here are added again on each call. Example: Perun at level 3 gives
        /// faster crafting, gathering and XP, armour and damage tags, and 3 unlock points.
        /// </summary>
        public void InitializeGodBonnuses()
        {
            // Bumping the iteration tells whatever reads bonusTags that the set has changed and
            // must be collected again.
            bonusIteration++;
            bonusTags.Clear();
            godSpecialBonusses.Clear();
            // The god's level comes from the profile and not from this save, so the same save can
            // gain different bonuses.
            int currentLevel = PlayerProfile.GetInstance().GetCurrentLevel(selectedGod.Get());

            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_ZORYA)
            {
                if (currentLevel >= 1)
                {
                    godSpecialBonusses.Add(GodBonusses.EXP_FASTER);
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_DAMAGE));
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_RANGED_DAMAGE));
                }
                if (currentLevel >= 3)
                {
                    bonusTags.Add(new TagAdvanced(3, GoogleFu.Tags.rowIds.TAG_ARMOUR));
                }
                // Grants one IC_ADV_WEAPON at rarity 100 to the village.
                if (currentLevel >= 4)
                {
                    Item lanceOfEternity = Item.ProduceItem(GoogleFu.ItemCargos.rowIds.IC_ADV_WEAPON);
                    lanceOfEternity.rarity = 100;
                    FindPlayerVillage().AddEntity(lanceOfEternity);
                }
                if (currentLevel >= 5)
                {
                    // Every character-granting level first removes one existing character, so the
                    // head count stays the same.
                    RemoveRandomVillager();
                    Character character = Character.Spawn(FindPlayerVillage(), SubRace.Get(GoogleFu.SubRaces.rowIds.SR_SON_OF_ZORYA));
                }
            }

            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_HOROS)
            {
                if (currentLevel >= 1)
                {
                    // The night bonus depends on the weather at the moment of the call.
                    // UpdateGodBonnuses repeats this check during play.
                    if (WeatherManager.GetInstance().IsNight())
                    {
                        bonusTags.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_DAMAGE));
                        bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_RANGED_DAMAGE));
                    }
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_STEALTH));
              
                }

                if (currentLevel >= 3)
                {
                    godSpecialBonusses.Add(GodBonusses.NIGHT_VISION);
                }

                if (currentLevel >= 4)
                {
                    RemoveRandomVillager();
                    Character.Spawn(FindPlayerVillage(), SubRace.Get(GoogleFu.SubRaces.rowIds.SR_NIGHTSTALKER));
                }

                if (currentLevel >= 5)
                {
                    godSpecialBonusses.Add(GodBonusses.MP_PLUS2_NIGHT);
                }
            }

            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_SVAROG)
            {
                if (currentLevel >= 1)
                {
                    godSpecialBonusses.Add(GodBonusses.EXP_FASTER);
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_SPEECH));
                    bonusTags.Add(new TagAdvanced(3, GoogleFu.Tags.rowIds.TAG_ATTRACTIVENESS));
                }
                if (currentLevel >= 3)
                {
                    godSpecialBonusses.Add(GodBonusses.SUN_REPELS_ENEMIES_FROM_VILLAGE);
                }
                if (currentLevel >= 4)
                {
                    // Builds an item from two building-related tags with the given numeric
                    // arguments and gives it to the village.
                    List<TagAdvanced> listA = new List<TagAdvanced>();
                    listA.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_BUILDING));
                    listA.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_VISION));
                    Item sunBlade = Item.ProduceItem(80, 100, listA, new List<TagAdvanced>());

                    FindPlayerVillage().AddEntity(sunBlade);
                }
                if (currentLevel >= 5)
                {
                    godSpecialBonusses.Add(GodBonusses.MP_PLUS1);
                }
            }

            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_MOKOSH)
            {
                if (currentLevel >= 1) //bonuses gatherins and productions
                {
                    godSpecialBonusses.Add(GodBonusses.GATHER_FASTER);
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_GATHERING));
                }
                if (currentLevel >= 3)
                {
                    SpawnResource(GoogleFu.Tags.rowIds.TAG_GRAIN, FindPlayerVillage().GetPosition(), 1, 1);
                }
                if (currentLevel >= 4)
                {
                    List<TagAdvanced> listA = new List<TagAdvanced>();
                    listA.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_BUILDING));
                    listA.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_BUILDING_PASTURE));
                    Item pasture = Item.ProduceItem(100, 100, listA, new List<TagAdvanced>());
                    FindPlayerVillage().AddEntity(pasture);
                }
                if (currentLevel >= 5)
                {
                    bonusTags.Add(new TagAdvanced(4, GoogleFu.Tags.rowIds.TAG_HEALTH));
                    godSpecialBonusses.Add(GodBonusses.CRAFT_FASTER);
                }
            }
            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_MORENA)
            {
                if (currentLevel >= 1) //increase research
                {
                    godSpecialBonusses.Add(GodBonusses.RESEARCH_FASTER);
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_FOLKLORE));
                    bonusTags.Add(new TagAdvanced(3, GoogleFu.Tags.rowIds.TAG_ANIMAL_KINSHIP));
                }
                if (currentLevel >= 3)
                {
                    bonusTags.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_MEDIC));
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_TACTICS));
                }
                if (currentLevel >= 4)
                {
                    // Six separate gadget items are produced, each added with count 1.
                    for (int i = 0; i < 6; i++)
                    {
                        Item item = Item.ProduceItem(GoogleFu.ItemCargos.rowIds.IC_ADV_GADGET, true, false);
                        FindPlayerVillage().AddEntity(item, 1);
                    }
                }
                if (currentLevel >= 5)
                {
                    // Raises both counters, so these points can be spent, and NextResearchCost
                    // also rises. At curve 1, 2 extra total points add 2 to every later cost.
                    unlockPoints += 2;
                    totalUnlockedPoints += 2;
                }
            }

            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_VELES)
            {
                if (currentLevel >= 1)
                {
                    godSpecialBonusses.Add(GodBonusses.RESEARCH_FASTER);
                }

                if (currentLevel >= 2)
                {
                    godSpecialBonusses.Add(GodBonusses.VELES_DEFENSES_AGAINST_EG_HEX_PLUS2);
                }
                if (currentLevel >= 3)
                {
                    RemoveRandomVillager();
                    // The third argument to Spawn is passed through as written.
                    Character.Spawn(FindPlayerVillage(), SubRace.Get(GoogleFu.SubRaces.rowIds.SR_HUMAN_SAGE), 25);
                }

                if (currentLevel >= 4)
                {
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_MAGIC));
                }
                if (currentLevel >= 5)
                {
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_POISON));
                }
            }
            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_PERUN)
            {
                if (currentLevel >= 1) //bonuses gatherins and productions
                {
                    godSpecialBonusses.Add(GodBonusses.CRAFT_FASTER);
                    godSpecialBonusses.Add(GodBonusses.GATHER_FASTER);
                    godSpecialBonusses.Add(GodBonusses.EXP_FASTER);
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_ARMOUR));
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_RANGED_DAMAGE));
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_DAMAGE));
                }
                if (currentLevel >= 3) //add three skill points
                {
                    // Same effect on research costs as Morena's level 5: the 3 points also count
                    // toward totalUnlockedPoints.
                    unlockPoints += 3;
                    totalUnlockedPoints += 3;
                }
                if (currentLevel >= 4)
                {
                    // Each building is a clone of the first catalogue item made from that recipe
                    // with rarity 90 or more. A missing match is skipped without error.
                    Item temporarly = Item.list.Find(o => o.sourceRecipe != null
                    && o.sourceRecipe.OID == GoogleFu.Recipes.rowIds.REC_PALISADE && o.rarity >= 90);
                    if (temporarly != null)
                        FindPlayerVillage().AddEntity(temporarly.Clone());


                    temporarly = Item.list.Find(o => o.sourceRecipe != null
                    && o.sourceRecipe.OID == GoogleFu.Recipes.rowIds.REC_WATCHTOWER && o.rarity >= 90);
                    if (temporarly != null)
                        FindPlayerVillage().AddEntity(temporarly.Clone());

                    temporarly = Item.list.Find(o => o.sourceRecipe != null
                    && o.sourceRecipe.OID == GoogleFu.Recipes.rowIds.REC_SMITHY && o.rarity >= 90);
                    if (temporarly != null)
                        FindPlayerVillage().AddEntity(temporarly.Clone());
                }
                if (currentLevel >= 5)
                {
                    // Takes the crossbow whose first material is mithrill, clones it, marks it
                    // good quality and recalculates its weight because the attributes changed. Two
                    // of them go to the village at rarity 100.
                    Item crossBow = Item.list.Find(o => o.sourceRecipe != null
                    && o.sourceRecipe.OID == GoogleFu.Recipes.rowIds.REC_CROSSBOW && o.material1.tag.OID == GoogleFu.Tags.rowIds.TAG_MITHRILL);
                    if (crossBow != null)
                    {
                        Item mithrilCrossbow = crossBow.Clone() as Item;
                        mithrilCrossbow.GetBaseAttributes().SetAttributeTo(GoogleFu.Tags.rowIds.TAG_GOOD_QUALITY, 1);
                        mithrilCrossbow.CalculateWeight();
                        mithrilCrossbow.rarity = 100;
                        FindPlayerVillage().AddEntity(mithrilCrossbow, 2);
                    }
                    bonusTags.Add(new TagAdvanced(5, GoogleFu.Tags.rowIds.TAG_HEALTH));
                }
            }
            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_LADA)
            {
                if (currentLevel >= 1) //small bonus to production
                {
                    godSpecialBonusses.Add(GodBonusses.RESEARCH_FASTER);
                    godSpecialBonusses.Add(GodBonusses.GATHER_FASTER);
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_WILL));
                    bonusTags.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_INTELLIGENCE));
                    bonusTags.Add(new TagAdvanced(3, GoogleFu.Tags.rowIds.TAG_HEALTH));
                }
                if (currentLevel >= 3)
                {
                    bonusTags.Add(new TagAdvanced(3, GoogleFu.Tags.rowIds.TAG_ATTRACTIVENESS));
                    Item item;
                    for (int i = 0; i < 5; i++)
                    {
                        // Five food items are produced, each added with count 10, which gives the
                        // village 50 food units in total.
                        item = Item.ProduceItem(GoogleFu.ItemCargos.rowIds.IC_FOOD, false, false);
                        FindPlayerVillage().AddEntity(item, 10);
                    }
                }
                if (currentLevel >= 4)
                {
                    Item item;
                    item = Item.ProduceItem(GoogleFu.ItemCargos.rowIds.IC_ADV_RANGED_WEAPON);
                    FindPlayerVillage().AddEntity(item, 1);
                    item = Item.ProduceItem(GoogleFu.ItemCargos.rowIds.IC_ADV_WEAPON);
                    FindPlayerVillage().AddEntity(item, 1);
                    item = Item.ProduceItem(GoogleFu.ItemCargos.rowIds.IC_ADV_SHIELD);
                    FindPlayerVillage().AddEntity(item, 1);
                    item = Item.ProduceItem(GoogleFu.ItemCargos.rowIds.IC_ADV_ARMOUR);
                    FindPlayerVillage().AddEntity(item, 1);
                }
                if (currentLevel >= 5)
                {
                    Character.Spawn(FindPlayerVillage(), Race.Get(GoogleFu.Races.rowIds.RA_HUMAN_SAGE));
                }
            }
        }

        /// <summary>
        /// Only Horos bonuses depend on the time of day, so only that god's bonusTags are rebuilt
        /// here, with the same level 1 and 2 rules as InitializeGodBonnuses. For any other god this
        /// does nothing and leaves bonusIteration unchanged. godSpecialBonusses is not touched.
        /// </summary>
        public void UpdateGodBonnuses()
        {
            if (selectedGod.Get().OID == GoogleFu.Tags.rowIds.TAG_BOG_HOROS)
            {
                bonusIteration++;
                int currentLevel = PlayerProfile.GetInstance().GetCurrentLevel(selectedGod.Get());
                bonusTags.Clear();

                if (currentLevel >= 1)
                {
                    if (WeatherManager.GetInstance().IsNight())
                    {
                        bonusTags.Add(new TagAdvanced(1, GoogleFu.Tags.rowIds.TAG_DAMAGE));
                        bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_RANGED_DAMAGE));
                    }
                }

                if (currentLevel >= 2)
                {
                    bonusTags.Add(new TagAdvanced(2, GoogleFu.Tags.rowIds.TAG_STEALTH));

                }
            }
        }

        /// <summary>
        /// Quite easy check for ending of the game. If conditions are true, stops the gameplay and gets to score evalution
        /// </summary>
        /// <returns></returns>
        public bool IsEndGame()
        {
            // No end state is checked during the first turn.
            if (Gameplay.GetInstance().turnNumber < 2)
                return false;
            
            //get all groups that owned by player - if there are none - game over
            List<GroupBase> playerForces = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
            bool lost = true;
            int winQuest = 0, winGiant = 0;

            // The player has lost only when none of their groups has any character left.
            foreach (GroupBase futureGO in playerForces)
            {
                if (futureGO.GetCharacters().Count > 0)
                {//there are some, so no loss here
                    lost = false;
                    break;
                }
            }

            // Each victory is checked only until its screen has been shown. After that its value
            // stays 0, so it cannot reopen the summary.
            if (!optionalEndGameShowed)
                winQuest = VictoryMainQuest();

            if (!giantEndGameShowed)
                winGiant = VictoryGiantQuest();

            // Opens the summary when the player has lost or when a new victory appears. Example:
            // the main quest is completed on turn 50; the first call shows the screen and sets
            // optionalEndGameShowed; later calls return false unless the player loses or the giant
            // quest is won.
            if (lost || (winQuest > 0 && !optionalEndGameShowed) || ((winGiant > 0 && !giantEndGameShowed)))
            {
                // The flags are set before the panel opens, so a later call cannot show the same
                // victory again.
                optionalEndGameShowed = optionalEndGameShowed || winQuest > 0;
                giantEndGameShowed = giantEndGameShowed || winGiant > 0;

                GameSummaryStats gameSummary = GUIManager.GetPanelThenClass<GameSummaryStats>(
                    GUIManager.Panels.GameSummaryStats, GUIManager.UILayer.LayerScreens);

                // After a win the player may keep playing; after a loss that choice is not
                // offered.
                gameSummary.AllowKeepPlaying(!lost);

                gameSummary.AfterStart(gameSummary.UpdateScreen);

                // VictoryMainQuest is called again here without the shown-flag guard, so these
                // achievement events also fire when the summary opened for a loss or a giant win
                // after an earlier main victory.
                if (VictoryMainQuest() > 0)//If we definetly won, then:
                {

                    HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                        new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.SAVING_HAND, 1));

                    if (Gameplay.GetInstance().turnNumber <= 100)
                        HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                            new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.WHOA_WHERES_THE_FIRE, 1));

                    // The score multiplier from the difficulty settings decides the two difficulty
                    // achievements; at 300 or more both fire.
                    int multi = Difficulty.ProduceScoreMultiplierFrom(Gameplay.GetInstance().difficultySettings);
                    if (multi >= 210)
                        HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                            new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.NO_EASY_TASKS, 1));

                    if (multi >= 300)
                        HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                            new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.PIECE_OF_CAKE, 1));

                    if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_POPULATION_WIN))
                        HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                            new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.OVERLORD, 1));

                    if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_GIANTSWIN))
                    {
                        if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_POGODNIK))
                            HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                                new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.DIPLOMAT, 1));

                        if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_SHADOWK))
                            HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                                new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.WARMONGER, 1));

                        if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN)
                            || this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN2)
                            || this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN3))
                        {
                            if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_GODWIN))
                                HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.STORYTELLER, 1));
                        }
                    }

                    
                }

                if (lost)
                {
                    GenericPopup.Open("UI_GAME_OVER", "UI_UNPROTECTED_VILLAGE_FALL", "UI_CONTINUE");
                }

                // True means the summary screen was opened on this call, not that the game is over
                // for good.
                return true;
            }
            return false;
        }

        /// <summary>
        /// The first matching tag wins, so the checks go in order: the three main questlines return
        /// 1 to 3, and the domination win that CheckDominationWin sets returns 4. 0 means no main
        /// victory yet.
        /// </summary>
        public int VictoryMainQuest()
        {
            //There are four victory conditions, three are questlines, one is about total domination
            if (attributes.Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN))
                return 1;
            else if (attributes.Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN2))
                return 2;
            else if (attributes.Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN3))
                return 3;
            else if (attributes.Contains(GoogleFu.Tags.rowIds.TAG_POPULATION_WIN))
                return 4;
            return 0;
        }
        public int VictoryGiantQuest()
        {
            if (attributes.Contains(GoogleFu.Tags.rowIds.TAG_QUEST_GIANTSWIN))
                return 1;
            return 0;
        }
        /// <summary>
        /// Sets the domination win when at least three of the four criteria hold. Once the tag is
        /// set it returns false, so true is returned only on the call that grants it. Example:
        /// enough strong enemies, population and research but too few great buildings gives 3
        /// points, so the win is granted.
        /// </summary>
        public bool CheckDominationWin()
        {
            if (GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_POPULATION_WIN))
                return false;

            int tomePointsForDomination = 0;
            
            //1 - check if enough strong enemies were defeated
            if (DominationByDifficultChallenges())
                tomePointsForDomination++;
            
            //2 - Check if the villager's race population count is greater than X
            if (DominationByPopulation())
                tomePointsForDomination++;
            
            //3 - check research progress
            if (DominationByResearch())
                tomePointsForDomination++;
            
            //4 - check great constructions
            if (DominationByConstructions())
                tomePointsForDomination++;

            if (tomePointsForDomination >= 3)
            {
                GetAttributes().SetAttributeTo(GoogleFu.Tags.rowIds.TAG_POPULATION_WIN, 1);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the count on the selected god's third quest tag, read through
        /// GetAttributeNotNull. A god not listed here returns 0.
        /// </summary>
        public int VictoryGodQuest()
        {
            switch (selectedGod.Get().OID)
            {
                case GoogleFu.Tags.rowIds.TAG_BOG_HOROS:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_HOROS3);
                        return t.count;
                    }
                case GoogleFu.Tags.rowIds.TAG_BOG_LADA:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_LADA3);
                        return t.count;
                    }
                case GoogleFu.Tags.rowIds.TAG_BOG_MOKOSH:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_MOKOSH3);
                        return t.count;
                    }
                case GoogleFu.Tags.rowIds.TAG_BOG_MORENA:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_MORENA3);
                        return t.count;
                    }
                case GoogleFu.Tags.rowIds.TAG_BOG_PERUN:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_PERUN3);
                        return t.count;
                    }
                case GoogleFu.Tags.rowIds.TAG_BOG_SVAROG:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_SVAROG3);
                        return t.count;
                    }
                case GoogleFu.Tags.rowIds.TAG_BOG_VELES:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_VELES3);
                        return t.count;
                    }
                case GoogleFu.Tags.rowIds.TAG_BOG_ZORYA:
                    {
                        TagAdvanced t = attributes.GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_QUEST_ZORYA3);
                        return t.count;
                    }
            }
            return 0;
        }

        public int TotalResearchPoints()
        {
            return totalUnlockedPoints;
        }

        /// <summary>
        /// Example: event 12, node 3 gives the key "12_3". Visiting the same node again only
        /// overwrites true, so the dictionary counts distinct nodes.
        /// </summary>
        public void RegisterEventNodeVisited(int eventID, int nodeID)
        {
            string identifier = eventID+"_"+nodeID;
            eventNodesVisited[identifier] = true;
        }

        /// <summary>
        /// Distinct visited nodes divided by the total phase count of all adventures. The float
        /// division does not throw; with no phases at all it gives NaN or infinity.
        /// </summary>
        public float GetEventPercentage()
        {
            float max = 0;
            foreach (DialoguerEditor.AdventureObject ao in AdventureManager.GetAllAventures())
            {
                max += ao.phases.Count;
            }
            return ((float)eventNodesVisited.Count)/max;
        }

        /// <summary>
        /// The adventures played so far, oldest first; callers trim it from the front.
        /// </summary>
        public List<AdventureInstance> GetLogBook()
        {
            return AdventureManager.GetInstance().turnEvents;
        }

        /// <summary>
        /// Drops log records whose key names no known tag, or a tag the player no longer has. Keys
        /// are collected first and removed in a second pass because a Dictionary cannot be changed
        /// while it is being enumerated.
        /// </summary>
        public void CleanupAdventureLogBook()
        {
            if (eventRecord == null)
                return;

            List<string> keysToRemove = new List<string>();

            //Go through the entire list and check if there are enough attributes - whether it leads to existing effects or not
            foreach (KeyValuePair<string, List<LogRecorder>> pair in eventRecord)
            {
                Tag findCorrespondingTag = Tag.list.Find(o => o.OIDstring == pair.Key);
                if (findCorrespondingTag == null)
                    keysToRemove.Add(pair.Key);//clear logbook, cause there in no such tag in list
                else
                {
                    if (!(attributes.Contains(findCorrespondingTag))) 
                        keysToRemove.Add(pair.Key);//remove exessive log records
                }
            }

            foreach(string keyValue in keysToRemove)
            {
                eventRecord.Remove(keyValue);
            }
        }

        /// <summary>
        /// Difficulty 4 or higher counts toward the domination challenge total. 5 or higher also
        /// fires two achievement events. Example: 4 only adds to opponentsDefeated; 5 adds to it
        /// and fires both events.
        /// </summary>
        public void EnemyDefeated(int difficulty)
        {
            if (difficulty >= 4)//dragon or bunch of dragon
                opponentsDefeated++;
            if (difficulty >= 5)
            {
                //dragon
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, 
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.LOCAL_HERO, 1));
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                   new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.DRAGON_SLAYER, 1));
            }
        }

        /// <summary>
        /// Each of the four domination checks compares its count with a threshold from settings,
        /// and CheckDominationWin needs three of them to hold.
        /// </summary>
        public bool DominationByDifficultChallenges()
        {
            int requiredOpponentsDefeatedToCountAchievement = MHSettings.Get(GoogleFu.Settings.rowIds.SET_DIFFICULT_VICTORY_WIN);
            return (DominationByDifficultChallengesCount() >= requiredOpponentsDefeatedToCountAchievement);
        }

        public bool DominationByPopulation()
        {
            int requiredPopulationToCountAchievement = MHSettings.Get(GoogleFu.Settings.rowIds.SET_POPULATION_WIN_VALUE);
            return (DominationByPopulationCount() >= requiredPopulationToCountAchievement);
        }

        public bool DominationByResearch()
        {
            int requiredResearchLevelToCountAchievement = MHSettings.Get(GoogleFu.Settings.rowIds.SET_RESEARCH_POINTS_WIN);
            return (DominationByResearchCount() >= requiredResearchLevelToCountAchievement);
        }

        public bool DominationByConstructions()
        {
            int requiredConstructionsToCountAchievement = MHSettings.Get(GoogleFu.Settings.rowIds.SET_GREAT_BUILDINGS_WIN);
            return (DominationByConstructionsCount() >= requiredConstructionsToCountAchievement);
        }

        public int DominationByDifficultChallengesCount()
        {
            return opponentsDefeated;
        }

        /// <summary>
        /// Counts characters in every player-owned group, the village and expeditions alike.
        /// </summary>
        public int DominationByPopulationCount()
        {
            int population = 0;

            List<GroupBase> groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
            foreach(GroupBase group in groups)
                population += group.GetCharacters().Count;

            return population;
        }

        /// <summary>
        /// Total unlockable entries: tags plus recipes that need research, using the same &gt; 1
        /// cut as IsUnlocked.
        /// </summary>
        public int MaxUnlocks()
        {
            int maxTags = Tag.list.FindAll(o => o.requiresResearch > 1).Count;
            int maxRec = Recipe.list.FindAll(o => o.requiresResearch > 1).Count;
            return maxTags + maxRec;
        }

        /// <summary>
        /// Counts unlocked entries that needed research, so entries with requiresResearch 1 or less
        /// are left out here as in MaxUnlocks.
        /// </summary>
        public int CurentUnlocks()
        {
            List<RefDBWrapper<Recipe>> recs = unlockedRecipesList.FindAll(o => o.Get().requiresResearch > 1);
            List<RefDBWrapper<Tag>> tags = unlockedResources.FindAll(o => o.Get().requiresResearch > 1);
            return recs.Count + tags.Count;
        }

        /// <summary>
        /// Research progress as a whole percentage, cut down. Example: 30 of 120 unlocks gives 25.
        /// </summary>
        public int DominationByResearchCount()
        {
            float cur = CurentUnlocks();
            float max = MaxUnlocks();
            return (int)(100 * cur / max);
        }

        /// <summary>
        /// Minimum production cost for a building to count as great: the setting plus 430 for each
        /// step of the economy factor. Example: setting 500 with factor 1 gives 930.
        /// </summary>
        public int DominationByConstructionsBuildingCost()
        {
            int costB = MHSettings.Get(GoogleFu.Settings.rowIds.SET_GREAT_BUILDINGS_COST);
            costB += Gameplay.EconomyBlocker() * 430;
            return costB;
        }

        /// <summary>
        /// Adds up the counts of village buildings whose production cost reaches the threshold, so
        /// two copies of one qualifying building count as 2. With no village the count is 0.
        /// </summary>
        public int DominationByConstructionsCount()
        {
            int requiredConstructionCostToCountAchievement = DominationByConstructionsBuildingCost();
            int constructionsConsidered = 0;

            //Iterate through built constructions
            if (village.Get() != null)
            {
                List<CountEntityBase> constructions = village.Get().GetBuildings();
                foreach (CountEntityBase ce in constructions)
                {
                    if (ce.entity.GetAsItem().CalculateProductionCost() >= requiredConstructionCostToCountAchievement)
                    {
                        constructionsConsidered += ce.count;
                    }
                }
            }
            return (constructionsConsidered);
        }

        /// <summary>
        /// Removes one character from the subrace with the most members across all player groups.
        /// It picks the character at which that subrace's running tally first reached its final
        /// maximum, so the choice depends on group and list order and is not random. Example:
        /// worker, villager, worker picks the second worker.
        /// </summary>
        public void RemoveRandomVillager()
        {
            List<GroupBase> playerVillages = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
            List<CountEntityBase> villagersOnly = new List<CountEntityBase>();
            foreach (GroupBase go in playerVillages)
            {
                villagersOnly.AddRange(go.GetCharacters());
            }

            Dictionary<GoogleFu.SubRaces.rowIds, int> villageSubraces = new Dictionary<GoogleFu.SubRaces.rowIds, int>();
            Character chosenCharacter = null;
            int maxVillagerSubraceCount = 0;

            foreach (CountEntityBase person in villagersOnly)//Village population count
            {
                GoogleFu.SubRaces.rowIds subraceOfPerson = person.entity.GetAsCharacter().subrace.OID;
                if (villageSubraces.ContainsKey(subraceOfPerson))
                {
                    villageSubraces[subraceOfPerson] += 1;
                }
                else
                {
                    villageSubraces[subraceOfPerson] = 1;
                }
                int counter = villageSubraces[subraceOfPerson];
                // The strict comparison means that when two subraces are tied, the one that
                // reached the tied count first keeps the choice.
                if (counter > maxVillagerSubraceCount)
                {
                    chosenCharacter = person.entity.GetAsCharacter();
                    maxVillagerSubraceCount = counter;
                }
            }

            CountEntityBase candidate = null;
            if (chosenCharacter != null)
                candidate = chosenCharacter.group.Get().entities.Find(o => o.entity.Equals(chosenCharacter));
            if (candidate != null)
            {
                // The character is moved onto a temporary Ground object, which is then destroyed.
                Ground ground = new Ground();
                ground.AddEntity(candidate.entity);
                ground.DestroyObject();
            }
        }

        public VirtualGroup GetVirtualGroup()
        {
            return temporaryGroup;
        }

        public void SetVirtualGroup(VirtualGroup vg)
        {
            temporaryGroup = vg;
        }
        /// <summary>
        /// Repeats the victory achievement checks from IsEndGame, except PIECE_OF_CAKE, and also
        /// the gathering, building and crafting checks. Unlike UnlockResource and UnlockRecipe, it
        /// checks every entry with requiresResearch of 2 or more, not only those equal to 2.
        /// </summary>
        public void GeneralAchievementCheck()
        {
            if (VictoryMainQuest() > 0)//If we definetly won, then:
            {

                HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.SAVING_HAND, 1));

                if (Gameplay.GetInstance().turnNumber <= 100)
                    HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                        new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.WHOA_WHERES_THE_FIRE, 1));

                int multi = Difficulty.ProduceScoreMultiplierFrom(Gameplay.GetInstance().difficultySettings);
                if (multi >= 210)
                    HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                        new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.NO_EASY_TASKS, 1));

                if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_POPULATION_WIN))
                    HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                        new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.OVERLORD, 1));

                if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_GIANTSWIN))
                {
                    if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_POGODNIK))
                        HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                            new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.DIPLOMAT, 1));

                    if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_SHADOWK))
                        HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                            new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.WARMONGER, 1));

                    if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN)
                        || this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN2)
                        || this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_MAINWIN3))
                    {
                        if (this.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_QUEST_GODWIN))
                            HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                                new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.STORYTELLER, 1));
                    }
                }


            }

            //check for achievements
            bool achGather = true;
            foreach (Tag tag in Tag.list)
            {
                if (tag.requiresResearch >= 2 && unlockedResources.FindIndex(o => o.Equals(tag)) == -1)
                {
                    achGather = false;
                    break;
                }
            }
            if (achGather)
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.MASTER_GATHERER, 1));


            bool achBuilder = true, achCrafter = true;
            Tag buildingTag = GoogleFu.Tags.rowIds.TAG_BUILDING;

            foreach (Recipe r in Recipe.list)
            {
                if (r.requiresResearch >= 2 && unlockedRecipesList.FindIndex(o => o.Equals(r)) == -1)
                {
                    if (r.itemAtributes.Find(o => o.tag == buildingTag) != null)
                        achCrafter = false;
                    else
                        achBuilder = false;
                    if (!achCrafter && !achBuilder)
                        break;
                }
            }
            if (achBuilder)
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.MASTER_CRAFTSMAN, 1));
            if (achCrafter)
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this,
                    new HoneyFramework.HoneyEvent<Achievement, int>(Achievement.MASTER_BUILDER, 1));
        }

        /// <summary>
        /// Writes fields in a fixed order that Deserialize must read back in the same order; adding
        /// a field means inserting it at the same position in both. giantEndGameShowed,
        /// showBusyWorkersOnProduction and temporaryGroup are not written here.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter stream)
        {
            MHSerializer.Serialize<Attributes>(stream, this.attributes);
            MHSerializer.Serialize(stream, eventNodesVisited);
            MHSerializer.Serialize(stream, this.unlockPoints);
            MHSerializer.Serialize(stream, this.totalUnlockedPoints);
            MHSerializer.Serialize(stream, this.researchPoints);
            MHSerializer.Serialize(stream, this.xp);
            MHSerializer.Serialize(stream, this.totalXp);
            MHSerializer.Serialize(stream, this.optionalEndGameShowed);
            MHSerializer.Serialize<Settlement>(stream, this.village);
            MHSerializer.Serialize<Tag>(stream, this.selectedGod);
            MHSerializer.Serialize<TagAdvanced>(stream, this.bonusTags);
            MHSerializer.Serialize(stream, this.bonusIteration);
            MHSerializer.SerializeEnumList<GodBonusses>(stream, godSpecialBonusses);
            MHSerializer.Serialize<Tag>(stream, unlockedResources);
            MHSerializer.Serialize<Recipe>(stream, unlockedRecipesList);
            MHSerializer.Serialize(stream, gameID);
            MHSerializer.Serialize(stream, eventRecord);
            MHSerializer.Serialize(stream, achievedLevels);
            MHSerializer.Serialize(stream, opponentsDefeated);
            MHSerializer.Serialize<VirtualGroup>(stream, groupPreset);
            MHSerializer.Serialize(stream, progressDelayWorld);
            MHSerializer.Serialize(stream, customPlayerTags);
        }

        /// <summary>
        /// Reads in exactly the order Serialize writes. A mismatch would shift every later field,
        /// because the binary stream has no field tags.
        /// </summary>
        public override void Deserialize(System.IO.BinaryReader stream)
        {
            MHSerializer.Deserialize<Attributes>(stream, out this.attributes);
            MHSerializer.Deserialize(stream, out this.eventNodesVisited);
            MHSerializer.Deserialize(stream, out this.unlockPoints);
            MHSerializer.Deserialize(stream, out this.totalUnlockedPoints);
            MHSerializer.Deserialize(stream, out this.researchPoints);
            MHSerializer.Deserialize(stream, out this.xp);
            MHSerializer.Deserialize(stream, out this.totalXp);
            MHSerializer.Deserialize(stream, out this.optionalEndGameShowed);
            MHSerializer.Deserialize<Settlement>(stream, out this.village);
            MHSerializer.Deserialize<Tag>(stream, out this.selectedGod);
            MHSerializer.Deserialize<TagAdvanced>(stream, out this.bonusTags);
            MHSerializer.Deserialize(stream, out this.bonusIteration);
            MHSerializer.DeserializeEnumList<GodBonusses>(stream, out this.godSpecialBonusses);
            MHSerializer.Deserialize<Tag>(stream, out unlockedResources);
            MHSerializer.Deserialize<Recipe>(stream, out unlockedRecipesList);
            MHSerializer.Deserialize(stream, out gameID);
            MHSerializer.Deserialize(stream, out eventRecord);
            MHSerializer.Deserialize(stream, out achievedLevels);
            MHSerializer.Deserialize(stream, out opponentsDefeated);
            MHSerializer.Deserialize<VirtualGroup>(stream, out groupPreset);
            MHSerializer.Deserialize(stream, out progressDelayWorld);
            MHSerializer.Deserialize(stream, out customPlayerTags);
        }
    }
}
