/*
 * Checks the TtALoader text files end to end. A changed ui.xml text reaches the main menu, and a
 * changed adventure text reaches the first event screen. A dumped table loads back unchanged,
 * while a file one row short throws partway. Texts on an opened panel get a loaded font. Tl finds
 * the shipped tl folder through the loader's private static path. WithChangedFile edits one file
 * for the length of an action, then restores it and reloads the loader and Localization so later
 * tests see the English texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DialoguerEditor;
using GoogleFu;
using TheAwakening;
using TMPro;
using TtALoader;
using UnityEngine;
using Xunit;

public class LoaderTests
{
    // the loader reads its files from the data folder it saw first in this process
    static string Tl(string file)
    {
        // An empty dataPath means no host is set up yet in this process, so Begin runs before the
        // path is read.
        if (Application.dataPath == "") TestHost.Begin();
        string path = (string)typeof(global::TtALoader.TtALoader).GetField("path", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        return Path.Combine(path, "tl", file);
    }

    // runs the action with a shipped tl/ file changed, then puts the file and the English texts back
    static void WithChangedFile(string file, Func<string, string> change, Action action)
    {
        string original = File.ReadAllText(Tl(file));
        try
        {
            File.WriteAllText(Tl(file), change(original));
            action();
        }
        finally
        {
            // This runs in finally, so a failed assertion still puts the file back. LoadData and
            // Localization.Initialize then rebuild the texts from it.
            File.WriteAllText(Tl(file), original);
            global::TtALoader.TtALoader.LoadData();
            Localization.Initialize();
        }
    }

    [Fact]
    public void ATextChangedInTheUiFileShowsOnTheMainMenu()
    {
        WithChangedFile("ui.xml", s => s.Replace("<text>Quit Game</text>", "<text>Leave the Game</text>"), () =>
        {
            // The framework's data manager is cleared, so it is created again on the way to the
            // menu.
            HoneyFramework.DataManager.instance = null;
            string menu = Play.ToMainMenu();
            Assert.Contains("button Quit \"Leave the Game\"", menu);
            // Continue keeps its English text, so only the replaced entry changed.
            Assert.Contains("button Continue \"Continue\"", menu);
        });
    }

    [Fact]
    public void ATableDumpedAndLoadedBackIsUnchangedAndAFileShorterThanItsTableFails()
    {
        string dir = TestHost.Begin();
        string[] texts = UI_EN.Instance.Rows.Select(r => r._text).ToArray();
        // Dump takes a path without extension, and the file it writes is read back as ui.xml.
        DBDump<UI_EN, UI_ENRow>.Dump(UI_EN.Instance, Path.Combine(dir, "ui"));
        UI_EN.Instance.Rows[0]._text = "changed";
        // Loading again over the restored rows must leave them as they are.
        DBDump<UI_EN, UI_ENRow>.Load(UI_EN.Instance, Path.Combine(dir, "ui.xml"));
        DBDump<UI_EN, UI_ENRow>.Load(UI_EN.Instance, Path.Combine(dir, "ui.xml"));
        Assert.Equal(texts, UI_EN.Instance.Rows.Select(r => r._text).ToArray());

        // rows are taken by position: the rows the file has are written, then the first missing row throws
        string xml = File.ReadAllText(Path.Combine(dir, "ui.xml"));
        int last = xml.LastIndexOf("<RowDump ");
        // The last RowDump element is cut out of the text, so the file holds one row fewer than
        // the table.
        xml = xml.Substring(0, last) + xml.Substring(xml.IndexOf("</RowDump>", last) + "</RowDump>".Length);
        // Row 0's text is changed to first, to show that rows before the failing one are written.
        File.WriteAllText(Path.Combine(dir, "short.xml"), xml.Replace("<text>" + texts[0] + "</text>", "<text>first</text>"));
        Assert.Throws<ArgumentOutOfRangeException>(() => DBDump<UI_EN, UI_ENRow>.Load(UI_EN.Instance, Path.Combine(dir, "short.xml")));
        Assert.Equal("first", UI_EN.Instance.Rows[0]._text);
        // LoadData rebuilds the table from the shipped files, undoing both edits.
        global::TtALoader.TtALoader.LoadData();
        Assert.Equal(texts, UI_EN.Instance.Rows.Select(r => r._text).ToArray());
    }

    [Fact]
    public void APhaseTextChangedInTheAdventuresFileShowsInTheEventScreen()
    {
        // The adventures file is edited through the MasterDump type, so the changed text keeps the
        // file's XML shape.
        XmlSerializer xs = new XmlSerializer(typeof(MasterDump));
        WithChangedFile("Adventures.xml", s =>
        {
            MasterDump dump = (MasterDump)xs.Deserialize(new StringReader(s));
            dump.adventures[0].phases[0].text = "Translated awakening.";
            MemoryStream changed = new MemoryStream();
            xs.Serialize(changed, dump);
            // XmlSerializer writes a stream as UTF-8 by default, so the bytes are decoded as
            // UTF-8.
            return System.Text.Encoding.UTF8.GetString(changed.ToArray());
        }, () =>
        {
            Play.ToMainMenu();
            Play.Do("click NewGame");
            Play.Until("[DeitySelection]");
            Play.Do("click PlayButton");
            // A new game, after the deity choice, must show the first adventure's first phase with
            // the translated text.
            Assert.Contains("\"Translated awakening.\"", Play.Until("[ResolveEvent]", 900));
        });
    }

    [Fact]
    public void APanelsTmpTextsGetTheLoadedFontOfTheNearestSize()
    {
        Play.ToMainMenu();
        Panel panel = GUIManager.OpenPanel(GUIManager.Panels.GenericPopup, GUIManager.UILayer.LayerOverlays);
        GameObject label = new GameObject("Label");
        label.transform.SetParent(panel.transform, false);
        TextMeshProUGUI text = label.AddComponent<TextMeshProUGUI>();
        // The font is created empty at size 30 with a 1×1 atlas, and after two frames it must have
        // been replaced with a loaded one.
        text.font = new TMP_FontAsset();
        text.font.name = "LoaderTestFont";
        text.font.fontInfo.PointSize = 30;
        text.font.atlas = new Texture2D(1, 1);
        // Two frames must pass with no logged errors while the panel swaps its fonts.
        Assert.Equal("", TestHost.Errors(() => UnityHost.Frames(2)));
        // fonts/ has the sizes 18 and 36; 30 is nearest to 36, whose atlas is 256 wide and glyphs 36 high
        Assert.Equal(36, text.font.fontInfo.PointSize);
        Assert.Equal(256, text.font.atlas.width);
        Assert.Equal(256, text.font.fontInfo.AtlasWidth);
        Assert.Equal(36, text.font.characterDictionary['A'].height);
        // The stored character count must match the glyphs actually in the dictionary.
        Assert.Equal(text.font.characterDictionary.Count, text.font.fontInfo.CharacterCount);
    }
}
