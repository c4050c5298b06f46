/*
 * Each test starts a new game, drives the HUD's panels with keys, clicks and drags, and checks the
 * result on Settlement, Expedition and Character objects as well as on screen text. Count reads
 * stock without worn items. Row maps a stack to its typed list row by sorting the given list the
 * way the inventory does. EndTurn advances turns and answers fights and events on the way. Stacks
 * and row numbers come from the game objects, so the typed names stay in step with what each panel
 * shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GoogleFu;
using TheAwakening;
using UnityEngine;
using Xunit;

// The village and expedition screens from a new game's HUD, driven by typed lines: production,
// crafting and building, new expeditions, the inventory of a hex, equipment.
public class VillageTests
{
    static Settlement Village() { return Player.GetInstance().FindPlayerVillage(); }

    static int Count(GroupBase g, string name)
    {
        // Items with an owner are equipped and left out, so a worn weapon is not counted as stock;
        // with no match the sum is 0.
        return g.entities.Where(c => c.entity.GetName() == name && !(c.entity is Item i && i.owner != null)).Sum(c => c.count);
    }

    static string Do(params string[] lines)
    {
        // Lines run in order and only the last one's result is returned, so a trailing "screen"
        // gives the screen after all the others.
        string r = "";
        foreach (string line in lines) r = Play.Do(line);
        return r;
    }

    // the typed name of a stack's row in a list shown in the inventory's sort order
    static string Row(string list, List<CountEntityBase> shown, CountEntityBase row)
    {
        // Sorts the given list in place; the row number is the 1-based index, so the stack at
        // index 0 is "#1".
        CountEntityBase.SortInventory(shown);
        return list + "/InventoryListItem(Clone)#" + (shown.IndexOf(row) + 1);
    }

    // ends the turn, then runs frames until the next one has started and the HUD takes input again;
    // an enemy that reaches a group on the way is fought out and its event answered
    static string EndTurn(int turn)
    {
        Play.Do("click EndTurnButton");
        // At most 90 passes of 10 frames; the loop stops once the turn number reaches the target
        // and the end-turn phase is over.
        for (int i = 0; i < 90 && (Gameplay.GetInstance().turnNumber < turn || HUD.IsEndTurnActive()); i++)
        {
            // A fight prompt is auto-resolved, and an event screen is answered by NewGame.ToHUD,
            // which brings the HUD back.
            if (Play.Do("screen").Contains("[FightPrompt]")) Play.Do("click ButtonAutoResolve");
            else if (Play.Do("screen").Contains("[ResolveEvent]")) NewGame.ToHUD();
            UnityHost.Frames(10);
        }
        // Fails if 900 frames were not enough to reach the turn.
        Assert.Equal(turn, Gameplay.GetInstance().turnNumber);
        return Play.Do("screen");
    }

    // materials into the clothes recipe: strings as primary, leather as secondary, strings as catalyst
    static void FillClothes()
    {
        // The popup must be for clothes, so its first inventory rows are that recipe's materials.
        Assert.Contains("[RecipePopup]\n  \"Clothes\"", Play.Do("screen"));
        Do("click RecipePopup/Inventory/InventoryListItem(Clone)#1 shift", "click RecipePopup/Inventory/InventoryListItem(Clone)#2 shift");
        Play.Do("drag RecipePopup/Inventory/InventoryListItem(Clone)#1 Catalyst/TAG_STRING");
    }

    [Fact]
    public void ACraftingTaskPaysItsMaterialsAndYieldsItsItemWhenTheTurnEnds()
    {
        NewGame.Start();
        Settlement village = Village();
        int strings = Count(village, "DES_STRING"), leather = Count(village, "DES_LEATHER");
        Do("key V", "click ButtonCraft", "click AddTaskButton#1");
        FillClothes();
        Play.Do("click ButtonConfirm");
        // Single fails unless confirming made exactly one crafting task.
        TaskInstance task = village.groupTasks.Single(t => t.GetTaskType() == TaskInstance.Type.Crafting);
        // Materials leave the stock on confirm, not at turn end: four strings and one leather.
        Assert.Equal(strings - 4, Count(village, "DES_STRING"));
        Assert.Equal(leather - 1, Count(village, "DES_LEATHER"));
        // Each drag takes the first villager in the list, so three drags put three workers on the
        // task.
        for (int i = 0; i < 3; i++) Play.Do("drag ProductionVillagerListItem(Clone)#1 CraftingCurrentTaskListItem(Clone)");
        Assert.Equal(3, task.workers.Count);
        // Read before the turn ends, since the task is removed then.
        Item made = task.entity.Get();
        Do("click SettlementTasks/Close");

        // One turn with three workers completes the item, adds one to stock and removes the task.
        Assert.Contains("button TSI_CraftingComplete(Clone)", EndTurn(2));
        Assert.Equal(1, Count(village, made.GetName()));
        Assert.DoesNotContain(task, village.groupTasks);
    }

    [Fact]
    public void ARecipeCannotBeConfirmedWithoutAllItsMaterials()
    {
        NewGame.Start();
        Settlement village = Village();
        Do("key V", "click ButtonCraft", "click AddTaskButton#1");
        // Play reports the disabled button instead of clicking it; it is still disabled after the
        // two shift-clicks FillClothes also starts with, since no catalyst is set yet.
        Assert.Equal("ButtonConfirm is not interactable", Play.Do("click ButtonConfirm"));
        Do("click RecipePopup/Inventory/InventoryListItem(Clone)#1 shift", "click RecipePopup/Inventory/InventoryListItem(Clone)#2 shift");
        Assert.Equal("ButtonConfirm is not interactable", Play.Do("click ButtonConfirm"));
        Play.Do("click ButtonCancel");
        Assert.DoesNotContain("[RecipePopup]", Play.Do("screen"));
        Assert.DoesNotContain(village.groupTasks, t => t.GetTaskType() == TaskInstance.Type.Crafting);
        // Cancelling leaves no crafting task, and the village keeps its starting 10 strings.
        Assert.Equal(10, Count(village, "DES_STRING"));
    }

    [Fact]
    public void SwitchingTheProductionTabChangesTheOfferedRecipes()
    {
        NewGame.Start();
        Do("key V", "click ButtonCraft", "click AddTaskButton#1");
        Assert.Contains("[RecipePopup]\n  \"Clothes\"", Play.Do("screen"));
        Do("click ButtonCancel", "click ToggleConstruction", "click AddTaskButton#1");
        Assert.Contains("[RecipePopup]\n  \"Palisade\"", Play.Do("screen"));
    }

    [Fact]
    public void ABuildingIsBuiltOverTurnsAndDemolishedFromTheOverview()
    {
        NewGame.Start();
        Settlement village = Village();
        Do("key V", "click ButtonConstruct", "click AddTaskButton#1");
        Assert.Contains("[RecipePopup]\n  \"Palisade\"", Play.Do("screen"));
        // wood, strings, leather: one of each kind the recipe asks for
        foreach (string tag in new[] { "TAG_WOOD", "TAG_STRING", "TAG_LEATHER" })
        {
            // The row is the stack's place among the village's wood, string and leather stacks in
            // entity order, the order the popup's list is expected to follow; a missing tag gives
            // FindIndex -1 and row 0.
            int row = village.entities.Where(c => c.entity is Item i && i.sourceTag != null && new[] { "TAG_WOOD", "TAG_STRING", "TAG_LEATHER" }.Contains(i.sourceTag.OIDstring)).ToList().FindIndex(c => ((Item)c.entity).sourceTag.OIDstring == tag);
            Play.Do("click RecipePopup/Inventory/InventoryListItem(Clone)#" + (row + 1) + " shift");
        }
        Play.Do("click ButtonConfirm");
        for (int i = 0; i < 4; i++) Play.Do("drag ProductionVillagerListItem(Clone)#1 CraftingCurrentTaskListItem(Clone)");
        Do("click SettlementTasks/Close");
        // Turns end from 2 on until the palisade stands; each EndTurn asserts that its turn began.
        for (int turn = 2; village.GetBuildings().Count == 0; turn++) EndTurn(turn);
        CountEntityBase building = village.GetBuildings().Single();

        string overview = Do("click VillageButton", "screen");
        // The overview counts buildings against MAX_BUILDING_COUNT: 1 after the build, 0 after
        // Button2 confirms the demolition.
        Assert.Contains("\"1/" + Settlement.MAX_BUILDING_COUNT + "\"", overview);
        Play.Do("click Buildings/Button");
        Assert.Contains("[DemolishPopup]", Play.Do("screen"));
        string after = Do("click Button2", "screen");
        Assert.Empty(village.GetBuildings());
        Assert.Contains("\"0/" + Settlement.MAX_BUILDING_COUNT + "\"", after);
    }

    [Fact]
    public void ANewExpeditionLeavesTheVillageWithAVillagerAndCargo()
    {
        NewGame.Start();
        Settlement village = Village();
        Play.Do("key N");
        List<CountEntityBase> people = village.GetCharacters();
        // Sorted as the panel sorts them, so people[0] is row #1.
        CountEntityBase.SortInventory(people);
        Character chosen = (Character)people[0].entity;
        Play.Do("click LeftPanelSmall/InventoryListItem(Clone)#1 shift");
        Play.Do("click Cargo");
        // The cargo tab lists the items without TAG_EQUIPMENT; Row sorts them to find the strings'
        // row.
        List<CountEntityBase> cargo = village.GetItems().FindAll(o => !o.entity.GetBaseAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT));
        Play.Do("click " + Row("LeftPanelBig", cargo, village.entities.Single(c => c.entity.GetName() == "DES_STRING")) + " shift");
        // no food goes along: the warning asks first
        Play.Do("click CreateExpedition");
        Assert.Contains("\"Your expedition should have food. Are you sure?\"", Play.Do("screen"));
        // Button3 sends the expedition despite the warning.
        Play.Do("click Button3");

        Expedition party = Expedition.expeditions.Single(e => e.Owner == GroupBase.GroupOwner.Player && e.GetPosition() == village.GetPosition());
        Assert.Same(chosen, party.GetCharacters().Single().entity);
        // All 10 strings go with the chosen villager, who is no longer in the village.
        Assert.Equal(10, Count(party, "DES_STRING"));
        Assert.Equal(0, Count(village, "DES_STRING"));
        Assert.DoesNotContain(village.entities, c => c.entity == chosen);
        // The map marker shows the party's name and 1, and the new expedition screen has closed.
        Assert.DoesNotContain("[NewExpedition]", Play.Until("button Marker_Expedition \"" + party.name + "\" / \"1\""));
    }

    [Fact]
    public void AStackSplitOnTheInventoryMovesTheChosenCountToTheOtherGroup()
    {
        NewGame.Start();
        Settlement village = Village();
        Play.Do("key I");
        CountEntityBase strings = village.entities.Single(c => c.entity.GetName() == "DES_STRING");
        Play.Do("drag " + Row("LeftPanel", village.GetNonBuildings(), strings) + " RightPanel");
        Assert.Contains("[MoveStack]", Play.Do("screen"));
        // Typing 4 into the second stack's count moves 4: the village keeps 6 of its 10 and the
        // ground at its hex gets 4.
        Do("type Stack2/Count 4", "click ConfirmButton");
        Assert.Equal(6, Count(village, "DES_STRING"));
        Assert.Equal(4, Count(GroupBase.GetGround(village.GetPosition()), "DES_STRING"));
    }

    [Fact]
    public void AnItemOnThePaperdollAddsItsPropertiesToTheCharacter()
    {
        NewGame.Start();
        Settlement village = Village();
        // The single item with an owner is a new game's one equipped weapon.
        Item weapon = village.GetItems().Select(c => c.entity.GetAsItem()).Single(i => i.owner != null);
        Character owner = weapon.owner;
        // The first final property whose tag has useCount set; its value on the owner is read
        // while the weapon is worn.
        Tag property = weapon.GetAttributes().GetFinalProperties().First(p => p.tag.useCount).tag;
        int with = owner.GetAttributes().GetAttributeNotNull(property).count;
        Play.Do("key E");
        Play.Do("click " + Row("VillagersList", village.GetCharacters(), village.FindCoutEntityBase(owner)));
        // shift-click on the slot takes it off, a drag onto the paperdoll puts it back on
        Play.Do("click Paperdoll/" + (Item.EquipmentSlot)(weapon.lastSocket - 1) + " shift");
        Assert.Null(weapon.owner);
        Assert.True(owner.GetAttributes().GetAttributeNotNull(property).count < with);
        // Row 1 of the equipment list is then the weapon just taken off.
        Play.Do("drag EquipmentList/InventoryListItem(Clone)#1 Paperdoll/Background");
        Assert.Same(owner, village.GetItems().Single(c => c.entity.GetName() == weapon.GetName()).entity.GetAsItem().owner);
        // Worn again, the weapon brings the property back to its earlier value exactly.
        Assert.Equal(with, owner.GetAttributes().GetAttributeNotNull(property).count);
    }

    [Fact]
    public void AClassThatMayNotWearArmourIsRefusedArmourButTakesAWeapon()
    {
        NewGame.Start();
        Settlement village = Village();
        SubRacesRow sage = SubRaces.Instance.Rows[(int)SubRaces.rowIds.SR_HUMAN_SAGE];
        // The row's flag is cleared and SubRace.Initialize rebuilds subraces from the rows so the
        // change takes effect; finally restores both even if an assertion throws.
        sage._canusearmour = false;
        try
        {
            SubRace.Initialize();
            // A character wearing nothing, so neither slot is filled beforehand.
            Character c = village.GetCharacters().Select(o => o.entity.GetAsCharacter()).First(o => o.equipment.slots.Values.All(i => i == null));
            c.subrace = SubRace.Get(SubRaces.rowIds.SR_HUMAN_SAGE);
            Item shirt = village.AddEntity(Item.list.First(i => i.sourceRecipe != null && i.sourceRecipe.OID == Recipes.rowIds.REC_CLOTHES).Clone()).entity.GetAsItem();
            Item staff = village.AddEntity(Item.list.First(i => i.sourceRecipe != null && i.sourceRecipe.OID == Recipes.rowIds.REC_STAFF).Clone()).entity.GetAsItem();
            shirt.EquipTo(c);
            staff.EquipTo(c);
            // EquipTo refuses the clothes without throwing: Armour stays empty while the staff
            // fills RightHand.
            Assert.Null(c.equipment.slots[Item.EquipmentSlot.Armour]);
            Assert.Equal(staff.GetName(), c.equipment.slots[Item.EquipmentSlot.RightHand].GetName());
        }
        finally
        {
            sage._canusearmour = true;
            SubRace.Initialize();
        }
    }

    [Fact]
    public void MassDismantleTurnsAGroupsUnequippedItemsIntoTheirMaterials()
    {
        NewGame.Start();
        Settlement village = Village();
        // A wood staff, so its materials show up in the wood count.
        Item staff = Item.list.First(i => i.sourceRecipe != null && i.sourceRecipe.OID == Recipes.rowIds.REC_STAFF && i.material1.tag.OIDstring == "TAG_WOOD");
        village.AddEntity(staff.Clone(), 3);
        int wood = Count(village, "DES_WOOD"), leather = Count(village, "DES_LEATHER");
        Play.Do("key I");
        // The left panel's dismantle button asks which side to dismantle from; FromRight is
        // labelled with the village's name.
        Play.Do("click DismantleUnequippedLeft");
        Assert.Contains("button FromRight \"Dismantle from " + village.name + "\"", Play.Do("screen"));
        // A fixed seed makes the materials rolled by dismantling repeatable.
        Random.seed = 1;
        Play.Do("click FromRight");
        Assert.Equal(0, Count(village, staff.GetName()));
        // All 3 staffs are gone and wood plus leather rose, while the one equipped item stays.
        Assert.True(Count(village, "DES_WOOD") + Count(village, "DES_LEATHER") > wood + leather);
        Assert.NotNull(village.GetItems().Single(c => c.entity.GetAsItem().owner != null));
    }

    [Fact]
    public void DismantlingThroughTheInventoryCountsTowardsItsAchievement()
    {
        NewGame.Start();
        Settlement village = Village();
        int before = PlayerPrefs.GetInt("ACH_DismantleItems");
        Item weapon = village.GetItems().Select(c => c.entity.GetAsItem()).Single(i => i.owner != null);
        Play.Do("key I");
        // Dragging the worn weapon's row onto Dismantle asks first; Button2 confirms, removing it
        // and raising the PlayerPrefs counter by one.
        Play.Do("drag " + Row("LeftPanel", village.GetNonBuildings(), village.FindCoutEntityBase(weapon)) + " Dismantle");
        Assert.Contains("[DismantlePopup]", Play.Do("screen"));
        Play.Do("click Button2");
        Assert.DoesNotContain(village.entities, c => c.entity == weapon);
        Assert.Equal(before + 1, PlayerPrefs.GetInt("ACH_DismantleItems"));
    }

    [Fact]
    public void TheTurnSummaryOpensTheLevelUpAndTheGatheringIncome()
    {
        NewGame.Start();
        Settlement village = Village();
        Do("key V", "click ButtonGather");
        for (int i = 0; i < 4; i++) Play.Do("drag ProductionVillagerListItem(Clone)#1 GatheringCurrentTaskListItem(Clone)");
        Play.Do("click SettlementTasks/Close");
        // Xp at the next level's cost makes turn 2's summary offer a level-up.
        Player.GetInstance().xp = Player.GetInstance().NextXpCost();

        Assert.Contains("button TSI_LevelUp(Clone)", EndTurn(2));
        string levelUp = Do("click TSI_LevelUp(Clone)", "screen");
        Assert.Contains("[LevelUp]\n  \"" + village.name + " - ", levelUp);
        Play.Do("click OkButton");
        string screen = "";
        // Ends turns from 3 on until the summary shows gathering income.
        for (int turn = 3; !screen.Contains("TSI_GatheringIncome"); turn++) screen = EndTurn(turn);
        string income = Do("click TSI_GatheringIncome(Clone)", "screen");
        Assert.Contains("[ResourceIncome]", income);
        Assert.Contains("\"" + village.name + " - Resources added\"", income);
        // An income line looks like "+12(3)": digits, then digits in parentheses.
        Assert.Matches("\"\\+\\d+\\(\\d+\\)\"", income);
    }

    [Fact]
    public void ShiftClickPutsAVillagerOnTheFirstGatheringTaskAndASecondTakesThemOff()
    {
        NewGame.Start();
        Settlement village = Village();
        // ShowAll lists every gathering task, and the first shift-click puts villager 1 on the
        // first one.
        Do("key V", "click ButtonGather", "click ShowAll");
        Play.Do("click ProductionVillagerListItem(Clone)#1 shift");
        TaskInstance first = village.groupTasks.First(t => t.GetTaskType() == TaskInstance.Type.Gathering);
        Character worker = first.workers.Single().Get();
        // While the task has a worker, its row shows the effectiveness as "(+N)".
        string working = "(+" + first.GetProductionEffectiveness() + ")\"";
        Assert.Contains(working, Play.Do("screen"));
        Play.Do("click ProductionVillagerListItem(Clone)#1 shift");
        // The second shift-click takes the worker off: no current task, and the text is gone.
        Assert.Null(village.GetCurentTaskFor(worker));
        Assert.DoesNotContain(working, Play.Do("screen"));
    }

    [Fact]
    public void TheNewExpeditionScreenOpenedFromTheOverviewReturnsToIt()
    {
        NewGame.Start();
        // Opened from the overview, the new expedition screen replaces it and Close returns to it;
        // opened by key N from the HUD, Close leaves the overview shut.
        Do("key V", "click SettlementOverview/NewExpedition");
        Assert.DoesNotContain("[SettlementOverview]", Play.Do("screen"));
        Assert.Contains("[SettlementOverview]", Do("click NewExpedition/Close", "screen"));
        Do("click SettlementOverview/Close", "key N");
        Assert.DoesNotContain("[SettlementOverview]", Do("click NewExpedition/Close", "screen"));
    }

    [Fact]
    public void ARightClickOnAVillagerShowsTheCharacterAndPagesThroughTheGroup()
    {
        NewGame.Start();
        Settlement village = Village();
        List<CountEntityBase> people = village.GetCharacters();
        CountEntityBase.SortInventory(people);
        Play.Do("key I");
        // A right click on row 1 opens EntityInfo for the first character in sorted order, with
        // name and health.
        Play.Do("click LeftPanel/InventoryListItem(Clone)#1 right");
        Character first = (Character)people[0].entity, second = (Character)people[1].entity;
        Assert.Contains("[EntityInfo]\n  \"" + first.GetName() + "\"\n  \"" + first.GetHealth() + "\"", Play.Do("screen"));
        Play.Do("click EntityInfo/RightButton");
        Assert.Contains("[EntityInfo]\n  \"" + second.GetName() + "\"", Play.Do("screen"));
    }

    [Fact]
    public void TheSuppliesScreenForbidsAFoodTheGroupWouldEat()
    {
        NewGame.Start();
        Settlement village = Village();
        Do("key I", "click Supplies1/ButtonInfo");
        Assert.Contains("[GroupInfo]\n  \"" + village.name + " - Manage Supplies\"", Play.Do("screen"));
        CountEntityBase food = village.GetFood()[0];
        Assert.False(village.IsForbiddenFood(food.entity));
        // Clicking the first consumed food forbids it, and the filtered food list then leaves it
        // out.
        Play.Do("click FoodConsumed/ConsumableListItem(Clone)#1");
        Assert.True(village.IsForbiddenFood(food.entity));
        Assert.DoesNotContain(food, village.GetFilteredFood());
    }

    [Fact]
    public void AnInventoryOfASingleGroupShowsItOnBothPanels()
    {
        NewGame.Start();
        Settlement village = Village();
        GUIManager.GetPanelThenClass<Inventory>(GUIManager.Panels.Inventory, GUIManager.UILayer.LayerScreens).AddGroupToManage(village);
        string screen = Do("wait 3", "screen");
        // Cut from [Inventory] to the next panel header, so only this panel is searched.
        screen = screen.Substring(screen.IndexOf("[Inventory]"));
        // Both the left and right panels show a disabled Left button over the village's name.
        Assert.Equal(2, Regex.Matches(screen.Substring(0, screen.IndexOf("\n[")), "button Left \\(not interactable\\)\n  \"" + village.name + "\"").Count);
    }
}
