/*
 * Builds a test setup in code: a player expedition with three characters, items that are picked
 * from templates by tag combinations, cloned and equipped, and stacks of resources. It also spawns
 * an AI rat group at the origin. A hard-coded mode then either starts a fight challenge between
 * the two groups or opens the Inventory panel for the player group; as written, it opens the
 * inventory.
 */
using System.Collections.Generic;
using GoogleFu;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;

public class TheaRPG
{
    /// <summary>
    /// Characters must exist before ProduceItem can equip items to them, which is why creation and
    /// item steps alternate. Marcin gets no item.
    /// </summary>
    public static void FunkyGame()
    {
        Expedition player = new Expedition();
        player.Owner = GroupBase.GroupOwner.Player;
        Character mila = Mila(player);

        ProduceItem(player,
            new TagAdvanced(1, Tags.rowIds.TAG_CLUB),
            new TagAdvanced(3, Tags.rowIds.TAG_IRON),
            new TagAdvanced(2, Tags.rowIds.TAG_LEATHER),
            mila);

        Character marcin = Marcin(player);
        Character shellu = Shellu(player);

        ProduceItem(player,
            new TagAdvanced(1, Tags.rowIds.TAG_SHIELD),
            new TagAdvanced(8, Tags.rowIds.TAG_BONE),
            new TagAdvanced(6, Tags.rowIds.TAG_AMBER),
            shellu);


        ProduceItem(player,
            new TagAdvanced(1, Tags.rowIds.TAG_AXE),
            new TagAdvanced(4, Tags.rowIds.TAG_IRON),
            new TagAdvanced(5, Tags.rowIds.TAG_DARK_WOOD),
            shellu);

        // Each call clones the resource template whose source tag is the given tag, then adds the
        // clone to the group with that count.
        AddResource(player, Tags.rowIds.TAG_BIRD_MEAT, 15);
        AddResource(player, Tags.rowIds.TAG_BONE, 1);        
        AddResource(player, Tags.rowIds.TAG_MEAT, 2);
        AddResource(player, Tags.rowIds.TAG_MUSHROOM, 5);
        AddResource(player, Tags.rowIds.TAG_NUTS, 5);
        AddResource(player, Tags.rowIds.TAG_GRAIN, 5);
        AddResource(player, Tags.rowIds.TAG_IRON, 5);
        AddResource(player, Tags.rowIds.TAG_DARK_WOOD, 10);
        AddResource(player, Tags.rowIds.TAG_HERBS, 10);
        AddResource(player, Tags.rowIds.TAG_SPIDERWEB, 2);

        // Spawned in both modes, though only the fight branch uses it.
        Expedition enemy = Group.SpawnGroup(Groups.rowIds.GR_RAT_FEW, Vector3i.zero, 100, false, GroupBase.GroupOwner.AI);

        // Fixed to INVENTORY, so the fight branch does not run as written.
        MODE mode = MODE.INVENTORY;
        switch (mode)
        {
            case MODE.FIGHT:
                ChallengeManager challenge = new ChallengeManager();
                challenge.StartChallenge(Challenges.rowIds.CH_FIGHT, player.GetCharacters(), enemy.GetCharacters(), 100, 100, 1);
                break;
            case MODE.INVENTORY:
                Inventory i = GUIManager.GetPanelThenClass<Inventory>(GUIManager.Panels.Inventory, GUIManager.UILayer.LayerScreens);
                i.AddGroupToManage(player);
                i.AddGroupToManage(player);
                break;
        }
    }
    
    /// <summary>
    /// Builds a human villager with fixed base attributes and adds it to g. The display name and
    /// graphic are set in the code and differ from the method name. The static ID counter is
    /// incremented before it is assigned, so each character gets a new value. Race and subrace are
    /// set before ProduceID, and CalculateLevel runs after all attributes are added so that the
    /// level reflects them.
    /// </summary>
    public static Character Mila(GroupBase g)
    {
        SubRace s = SubRace.Get(SubRaces.rowIds.SR_HUMAN_VILLAGER);

        Character c = new Character();
        c.uniqueCharacterID = Character.UniqueCharacerIDBase += 1;
        c.race = s.race;
        c.subrace = s;
        c.ProduceID(false);

        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_GENDER_FEMALE, 1);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_HEALTH, 8);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_STRENGTH, 5);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_INTELLIGENCE, 5);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_DEXTERITY, 4);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_SPEECH, 11);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_WILL, 12);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_CRAFT, 7);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_FOLKLORE, 2);
        c.CalculateLevel();

        c.name = "Deya";
        c.graphic = "VillagerFemale23";

        g.AddEntity(c);
        return c;
    }

    /// <summary>
    /// Same steps as Mila, for a human medic with its own attribute set.
    /// </summary>
    public static Character Marcin(GroupBase g)
    {
        SubRace s = SubRace.Get(SubRaces.rowIds.SR_HUMAN_MEDIC);

        Character c = new Character();
        c.uniqueCharacterID = Character.UniqueCharacerIDBase += 1;
        c.race = s.race;
        c.subrace = s;
        c.ProduceID(false);

        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_HEALTH, 7);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_STRENGTH, 3);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_RANGED_DAMAGE, 1);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_MEDIC, 5);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_WILL, 11);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_INTELLIGENCE, 6);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_SPEECH, 7);
        c.CalculateLevel();

        c.name = "Borin";
        c.graphic = "VillagerMale21";

        g.AddEntity(c);
        return c;
    }

    /// <summary>
    /// Same steps as Mila, for a human warrior with high strength.
    /// </summary>
    public static Character Shellu(GroupBase g)
    {
        SubRace s = SubRace.Get(SubRaces.rowIds.SR_HUMAN_WARRIOR);

        Character c = new Character();
        c.uniqueCharacterID = Character.UniqueCharacerIDBase += 1;
        c.race = s.race;
        c.subrace = s;
        c.ProduceID(false);

        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_HEALTH, 9);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_STRENGTH, 11);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_WILL, 2);
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_INTELLIGENCE, 2);        
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_SPEECH, 3);      
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_ATTRACTIVENESS, 2);        
        c.GetBaseAttributes().AddAttribute(Tags.rowIds.TAG_TACTICS, 2);
        c.CalculateLevel();

        c.name = "Garrick";
        c.graphic = "VillagerMale16";

        g.AddEntity(c);
        return c;
    }

    /// <summary>
    /// Takes the first template in Item.list whose attributes contain all three tag-and-value
    /// pairs, such as a club with 3 iron and 2 leather. It clones that template, adds the clone to
    /// g, and equips the clone to c when one is given.
    /// </summary>
    private static Item ProduceItem(GroupBase g, TagAdvanced ta1, TagAdvanced ta2, TagAdvanced ta3, Character c = null)
    {
        List<TagAdvanced> stats = new List<TagAdvanced>();
        stats.Add(ta1);
        stats.Add(ta2);
        stats.Add(ta3);

        Item i = Item.list.Find(o => o.attributes.ContainsAll(stats, false));
        i = i.Clone();
        g.AddEntity(i);
        if (c != null)
            i.EquipTo(c, false);

        return i;
    }

    /// <summary>
    /// Converts the row id to a Tag and matches templates by reference identity of sourceTag; the
    /// object casts bypass any overloaded equality.
    /// </summary>
    private static void AddResource(GroupBase g, Tags.rowIds tag, int count)
    {
        Tag t = tag;
        Item i = Item.list.Find(o => (object)o.sourceTag == (object)t);
        i = i.Clone();
        g.AddEntity(i, count);
    }

    /// <summary>
    /// Selects what FunkyGame does after setup.
    /// </summary>
    private enum MODE
    {
        FIGHT,INVENTORY
    }
}
