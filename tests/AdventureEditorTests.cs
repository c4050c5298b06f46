/*
 * Drives the adventure editor through Play.Do script commands. Each test checks the effect on the
 * module objects held by AdventureManager and on the files under StreamingAssets/Adventures. Each
 * test instance gets its own random module name, and Dispose deletes every file starting with it.
 * OpenNewModule creates and loads that module from the main menu with one adventure open, and
 * BuildAdventure wires a small graph into it. Do stops at the first command that returns text,
 * reporting the command and the screen dump. The last two tests work on the model classes
 * directly, without the UI.
 */
using System;
using System.IO;
using System.Linq;
using DialoguerEditor;
using GoogleFu;
using TheAwakening;
using UnityEngine;
using Xunit;

public class AdventureEditorTests : IDisposable
{
    // the editor writes its modules, texts and reports into the shipped data folder: all under this name
    readonly string module = "Ed" + Guid.NewGuid().ToString("N").Substring(0, 8);

    public void Dispose()
    {
        // All subfolders are searched, so .mod files, exported .txt files and TEST ID reports in
        // the data root are all removed.
        foreach (string f in Directory.GetFiles(TestHost.DataPath, module + "*", SearchOption.AllDirectories))
            File.Delete(f);
    }

    static string Adventures(string file) { return Path.Combine(TestHost.DataPath, "StreamingAssets", "Adventures", file); }

    static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            string r = Play.Do(line);
            // An empty result means success. Otherwise the message names the command, gives its
            // result and appends the current screen.
            Assert.True(r == "", line + ": " + r + "\n" + Play.Do("screen"));
        }
    }

    static byte[] Proto(MasterObject mo)
    {
        MemoryStream ms = new MemoryStream();
        // protobuf-net serialization lets two modules, or a module and its saved .mod file, be
        // compared byte for byte.
        ProtoBuf.Serializer.Serialize(ms, mo);
        return ms.ToArray();
    }

    // the module's row in the manager (modules without a name are not listed)
    static string Row(string name)
    {
        // FindIndex is zero-based and the path suffix is one-based. The first named module becomes
        // #1, and an unknown name gives -1 and so #0.
        int n = AdventureManager.GetInstance().adventureDataObjects.Where(m => !string.IsNullOrEmpty(m.moduleName)).ToList().FindIndex(m => m.moduleName == name);
        return "ModulesManager/AdventureModuleListItem(Clone)#" + (n + 1);
    }

    // from the menu: a new module, loaded, with one new adventure open in the graph
    MasterObject OpenNewModule()
    {
        Play.ToMainMenu();
        Do("click EventsEditor", "click NewModule", "type RenamePopup/InputField " + module, "click ConfirmName", "wait 5",
            "click " + Row(module), "click LoadModule", "click New", "click AdventureListItem(Clone)");
        // The returned object is the one the editor changes, so later assertions read UI edits
        // straight from it.
        return AdventureManager.GetModule(module);
    }

    // start -> an adventure phase with two choices -> an end (the second choice only when asked)
    static void BuildAdventure(bool linkSecondChoice)
    {
        // The phase is placed before the end, so it gets id 0 and the end gets id 1. The phase
        // starts with one output, and AddNewOutput adds the second, so both Text#1 and Text#2
        // exist. Output #1 is always linked to the end.
        Do("mouse 300 200 1", "click AddAdventurePhase", "mouse 600 200 1", "click AdventureEnd",
            "click StartAdventure(Clone)/SocketOut", "click AdventurePhase(Clone)/SocketIn",
            "type PhaseTextInput/InputField A storm comes.", "click AddNewOutput",
            "type OutputText/Text#1 Hide", "type OutputText/Text#2 Run",
            "click AdventurePhase(Clone)/SocketOut#1", "click AdventureEndPhase(Clone)/SocketIn");
        if (linkSecondChoice)
            Do("click AdventurePhase(Clone)/SocketOut#2", "click AdventureEndPhase(Clone)/SocketIn");
    }

    [Fact]
    public void ModulesAreCreatedRenamedAndDeletedAsFiles()
    {
        OpenNewModule();
        Assert.True(File.Exists(Adventures(module + ".mod")));
        Do("click OpenManager", "click NewModule", "type RenamePopup/InputField " + module, "click ConfirmName");
        // A second module under an existing name is refused with a message rather than a new file.
        Assert.Contains("A module with this name already exists.", Play.Do("screen"));
        string renamed = module + "b";
        // Button1 dismisses the duplicate-name message before the rename starts.
        Do("click Button1", "click " + Row(module), "click RenameModule", "type RenamePopup/InputField " + renamed, "click ConfirmName", "wait 5");
        // A rename moves the file: the old .mod must be gone.
        Assert.False(File.Exists(Adventures(module + ".mod")));
        // The renamed module still holds the one adventure created by OpenNewModule.
        Assert.Single(AdventureManager.GetModule(renamed).dialogues);
        Do("click " + Row(renamed), "click DeleteModule");
        Assert.Contains("You are about to remove module " + renamed, Play.Do("screen"));
        // Button2 confirms the removal popup, after which the file, the manager entry and the list
        // row are all gone.
        Do("click Button2", "wait 5");
        Assert.False(File.Exists(Adventures(renamed + ".mod")));
        Assert.Null(AdventureManager.GetModule(renamed));
        Assert.DoesNotContain(renamed, Play.Do("screen"));
    }

    [Fact]
    public void RenamingAModuleToAnotherModulesNameIsRefusedAndKeepsBothFiles()
    {
        OpenNewModule();
        string other = module + "b";
        Do("click OpenManager", "click NewModule", "type RenamePopup/InputField " + other, "click ConfirmName", "wait 5");
        // The other module's bytes are kept to show the refused rename left that file untouched.
        byte[] second = File.ReadAllBytes(Adventures(other + ".mod"));
        Do("click " + Row(module), "click RenameModule", "type RenamePopup/InputField " + other, "click ConfirmName", "wait 5");
        Assert.Contains("A module with this name already exists.", Play.Do("screen"));
        Assert.True(File.Exists(Adventures(module + ".mod")));
        Assert.Equal(second, File.ReadAllBytes(Adventures(other + ".mod")));
    }

    [Fact]
    public void RemovingAPhaseBeforeTheFirstPhaseKeepsTheStartLink()
    {
        MasterObject mo = OpenNewModule();
        // Start is linked straight to the end (id 1), then the unlinked phase 0 is removed.
        // Removal renumbers the ids, so the start link must follow the end from 1 to 0 for
        // GetFirstPhase to still return it.
        Do("mouse 300 200 1", "click AddAdventurePhase", "mouse 600 200 1", "click AdventureEnd",
            "click StartAdventure(Clone)/SocketOut", "click AdventureEndPhase(Clone)/SocketIn",
            "click AdventurePhase(Clone)/RemovePhase");
        AdventureObject ao = mo.dialogues.Single();
        Assert.Equal(DialogueEditorPhaseTypes.EndPhase, ao.GetFirstPhase().type);
    }

    [Fact]
    public void TheAdventureListMakesClonesDeletesAndFiltersAdventures()
    {
        MasterObject mo = OpenNewModule();
        // The open adventure is renamed and given difficulty 3 and the village flag, then cloned,
        // then a blank one is added. The clone copies name and settings, and each new adventure
        // takes the next uniqueID.
        Do("click ButtonRename", "type RenamePopup/InputField Storm", "click ConfirmName",
            "type Difficulty/Box 3", "click VillageTypeToggle", "click Clone", "click New");
        Assert.Equal(new[] { "Storm", "Storm", "" }, mo.dialogues.Select(a => a.name));
        Assert.Equal(new[] { 1, 2, 3 }, mo.dialogues.Select(a => a.uniqueID));
        string list = Play.Do("screen");
        // Each row reads index and name / difficulty / V, where V appears for the village flag.
        Assert.Contains("\"0. Storm\" / \"3\" / \"V\"", list);
        Assert.Contains("\"1. Storm\" / \"3\" / \"V\"", list);
        // The range 5-2 keeps both difficulty-3 clones and hides the blank adventure.
        Do("type DifficultySearch 5-2");
        list = Play.Do("screen");
        Assert.Contains("1. Storm", list);
        Assert.DoesNotContain("\"2. \"", list);
        // Typing nothing clears the range. ToggleVillage then hides the village adventures, so
        // only the blank one remains.
        Do("type DifficultySearch", "click ToggleVillage");
        list = Play.Do("screen");
        Assert.DoesNotContain(". Storm", list);
        Assert.Contains("\"2. \"", list);
        // The name search sTo still matches Storm, so it ignores case, and it hides the unnamed
        // adventure.
        Do("click ToggleVillage", "type AdventuresList/NameSearch sTo");
        Assert.DoesNotContain("\"2. \"", Play.Do("screen"));
        // Deleting the second row removes uniqueID 2 without renumbering the others.
        Do("click AdventureListItem(Clone)#2", "click Delete");
        Assert.Equal(new[] { 1, 3 }, mo.dialogues.Select(a => a.uniqueID));
    }

    [Fact]
    public void AnAdventureBuiltInTheGraphSavesAndLoadsBackEqual()
    {
        MasterObject mo = OpenNewModule();
        BuildAdventure(true);
        Do("click SaveModule");
        AdventureObject ao = mo.dialogues.Single();
        // The start links to phase id 0, and both outs of that phase point at id 1, the end.
        Assert.Equal(0, ao.startConnectorLinkedId);
        Assert.Equal(new[] { DialogueEditorPhaseTypes.EventPhase, DialogueEditorPhaseTypes.EndPhase }, ao.phases.Select(p => p.type));
        Assert.Equal("A storm comes.", ao.phases[0].text);
        Assert.Equal(new[] { "Hide", "Run" }, ao.phases[0].choices);
        Assert.Equal(new[] { 1, 1 }, ao.phases[0].outs);
        // The saved file must equal a fresh serialization of the in-memory module.
        Assert.Equal(Proto(mo), File.ReadAllBytes(Adventures(module + ".mod")));

        // the game's own loading reads it back
        AdventureManager.InitializeModules();
        // Loading spreads over frames, so at most 30 frames are stepped until IsReady.
        for (int i = 0; i < 30 && !AdventureManager.IsReady(); i++)
            UnityHost.Frame();
        MasterObject loaded = AdventureManager.GetModule(module);
        // A different object shows the module was rebuilt from the file, and equal bytes show
        // nothing was lost on the way.
        Assert.NotSame(mo, loaded);
        Assert.Equal(Proto(mo), Proto(loaded));
        Assert.Contains(loaded.dialogues[0], AdventureManager.GetAllAventures());
    }

    [Fact]
    public void ExportedStoryTextImportsBackChanged()
    {
        MasterObject mo = OpenNewModule();
        BuildAdventure(true);
        Do("click Export");
        string file = Adventures(module + ".txt");
        string text = File.ReadAllText(file);
        // Carriage returns are stripped, so the check holds whichever line endings Export writes.
        Assert.Contains("<PHASE>ID: 0\n<STORY>A storm comes.\n<ANS>Hide\n<ANS>Run", text.Replace("\r", ""));
        // The edit keeps the file's shape, with the same phase and the same number of answers, so
        // the import accepts it.
        File.WriteAllText(file, text.Replace("A storm comes.", "The storm passes.").Replace("<ANS>Run", "<ANS>Flee"));
        Do("click Import", "click AdventureListItem(Clone)");
        Assert.Equal("The storm passes.", mo.dialogues[0].phases[0].text);
        Assert.Equal(new[] { "Hide", "Flee" }, mo.dialogues[0].phases[0].choices);
        // Opening the adventure again must show the imported story in the phase input.
        Assert.Contains("input InputField \"The storm passes.\"", Play.Do("screen"));
    }

    [Fact]
    public void TestModuleReportsAChoiceLeftUnconnected()
    {
        OpenNewModule();
        BuildAdventure(false);
        Do("click TestModule");
        // The report is written straight into the data folder, named after the module with TEST
        // ID. Single requires exactly one match.
        string report = Directory.GetFiles(TestHost.DataPath, module + " TEST ID *.txt").Single();
        Assert.Contains("Log saved at " + report, Play.Do("screen"));
        // The unnamed adventure shows as '' and the unlinked Run output makes phase 0's out link
        // invalid. The report holds nothing else.
        Assert.Equal("Module " + module + "\nAdventure ''(0) have phase ID '0' have invalid Out link\n", File.ReadAllText(report));
    }

    [Fact]
    public void SavingTheBuiltInModuleIsRefused()
    {
        Play.ToMainMenu();
        // a built-in module with a name is listed and can be loaded
        AdventureManager.GetInstance().adventureDataObjects[0].moduleName = module;
        Do("click EventsEditor", "click " + Row(module), "click LoadModule", "click SaveModule");
        Assert.Contains("The default module cannot be saved.", Play.Do("screen"));
        // No file is written for the built-in module, even under its temporary name.
        Assert.False(File.Exists(Adventures(module + ".mod")));
    }

    [Fact]
    public void PhasesAndAdventuresAreCopiedAndPasted()
    {
        MasterObject mo = OpenNewModule();
        BuildAdventure(true);
        // F5 and F6 copy and paste the selected phase. The paste becomes id 2 with the same text,
        // but every out is reset to -1, meaning unconnected.
        Do("click AdventurePhase(Clone)", "key F5", "key F6");
        AdventureObject ao = mo.dialogues[0];
        PhaseObject copy = ao.phases[2];
        Assert.Equal(2, copy.id);
        Assert.Equal("A storm comes.", copy.text);
        Assert.Equal(new[] { -1, -1 }, copy.outs);
        // F7 and F8 copy and paste the whole adventure. It takes the next uniqueID and the
        // module's ID, and keeps its internal links, so phase 0's outs still point at 1.
        Do("key F7", "key F8");
        AdventureObject pasted = mo.dialogues[1];
        Assert.Equal(2, pasted.uniqueID);
        Assert.Equal(mo.uniqueID, pasted.uniqueModuleID);
        Assert.Equal(ao.phases.Select(p => p.text), pasted.phases.Select(p => p.text));
        Assert.Equal(new[] { 1, 1 }, pasted.phases[0].outs);
    }

    [Fact]
    public void APhaseLogicTagAndTheAdventureImageArePickedInTheirPopups()
    {
        MasterObject mo = OpenNewModule();
        // A phase is added and its logic editor opened. One filter with one case gets the tag
        // picked through the popup's search for WOOD and a value of 2.
        Do("mouse 300 200 1", "click AddAdventurePhase", "click LogicEditor", "click AddFilter1", "click LEAddButton(Clone)",
            "click TagSelection/Arrow shift", "type SelectTagPopup/NameSearch WOOD", "click SelectTagPopup/AdventureModuleListItem(Clone)#1",
            "click ConfirmTag", "type LEFilter(Clone)/Input 2", "click ExitLogicEditor");
        AdventureFilterCase c = mo.dialogues[0].phases[0].entryLogic.filters.Single().cases.Single();
        Assert.Equal(Tags.rowIds.TAG_WOOD, c.tagID);
        Assert.Equal(2, c.value);
        // The event image is picked from the second entry of the image popup and stored on the
        // adventure by name.
        Do("click StartAdventure(Clone)/SetEventImage", "click SelectImagePopup/AdventureImageListItem(Clone)#2", "click ConfirmImage");
        Assert.Equal("Event082", mo.dialogues[0].image);
    }

    [Fact]
    public void AStoryFileOfAnotherShapeIsNotImported()
    {
        // This runs without the UI, with both paths UnityHost takes pointed at the folder Begin
        // returns, so LoadFromFile finds Mod.txt there.
        string persistent = TestHost.Begin();
        UnityHost.Configure(persistent, persistent);
        MasterObject mo = new MasterObject { moduleName = "Mod", uniqueID = 7 };
        mo.addDialogue(1);
        PhaseObject po = mo.dialogues[0].addPhase(DialogueEditorPhaseTypes.EventPhase, Vector2.zero);
        po.text = "Old";
        po.addNewChoice("Two");
        Directory.CreateDirectory(Path.Combine(persistent, "StreamingAssets", "Adventures"));
        string file = Path.Combine(persistent, "StreamingAssets", "Adventures", "Mod.txt");
        // The file gives one answer, but the phase holds two choices, so the import must leave the
        // phase as it was.
        File.WriteAllText(file, "<ADVENTURE>ID:0 NAME:\n<PHASE>ID: 0\n<STORY>New\n<ANS>One\n");
        DialogManipulator.LoadFromFile(mo);
        Assert.Equal("Old", po.text);
        // With a second answer appended, the shape matches and both the story and the answers are
        // replaced.
        File.AppendAllText(file, "<ANS>Two more\n");
        DialogManipulator.LoadFromFile(mo);
        Assert.Equal("New", po.text);
        Assert.Equal(new[] { "One", "Two more" }, po.choices);
    }

    [Fact]
    public void ACopiedPhaseKeepsItsLogicAndRemovingAPhaseRelinksTheRest()
    {
        // Three phases get ids 0, 1 and 2. Phase 0 receives an entry filter with one case, a
        // modifier result, a position and an out pointing at phase 2.
        AdventureObject ao = new AdventureObject();
        PhaseObject a = ao.addPhase(DialogueEditorPhaseTypes.EventPhase, new Vector2(5, -7));
        ao.addPhase(DialogueEditorPhaseTypes.ChallengePhase, Vector2.zero);
        ao.addPhase(DialogueEditorPhaseTypes.EndPhase, Vector2.zero);
        AdventureFilter filter = new AdventureFilter { what = AdventureFilter.What.Player, chances = 30 };
        filter.cases.Add(new AdventureFilterCase { tagID = Tags.rowIds.TAG_WOOD, value = 2, logic = AdventureFilterCase.Logic.DoesNotHave });
        a.entryLogic.filters.Add(filter);
        a.modifiersLogic.results.Add(new AdventureModifierResult { modification = AdventureModifierResult.Modification.Add, listName = "loot" });
        a.outs[0] = 2;
        // The clone must carry the filter with its case, the result list, the position and the
        // outs.
        PhaseObject copy = a.Clone();
        AdventureFilter f = copy.entryLogic.filters.Single();
        AdventureFilterCase c = f.cases.Single();
        Assert.Equal((AdventureFilter.What.Player, 30), (f.what, f.chances));
        Assert.Equal((Tags.rowIds.TAG_WOOD, 2, AdventureFilterCase.Logic.DoesNotHave), (c.tagID, c.value, c.logic));
        Assert.Equal("loot", copy.modifiersLogic.results.Single().listName);
        Assert.Equal((5f, -7f), (copy.position.x, copy.position.y));
        Assert.Equal(new[] { 2 }, copy.outs);

        // Both the start link and phase 0's path via phase 1 touch the phase being removed.
        // Removing phase 1 drops the start link to -1 and renumbers phase 2 to 1, so phase 0's out
        // to 2 becomes 1.
        ao.startConnectorLinkedId = 1;
        ao.phases[1].outs[0] = 2;
        ao.phases[1].outs[1] = 0;
        ao.removePhase(1);
        Assert.Equal(-1, ao.startConnectorLinkedId);
        Assert.Equal(new[] { 0, 1 }, ao.phases.Select(p => p.id));
        Assert.Equal(new[] { 1 }, ao.phases[0].outs);
    }
}
