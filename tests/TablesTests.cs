/*
 * Checks the generated text and data tables: the English text table's keys, rows and enum ids stay
 * aligned, every tag id resolves to its row after a full load, and Localization turns English keys
 * into text while German returns the key.
 */
using System;
using GoogleFu;
using TheAwakening;
using UnityEngine;
using Xunit;

public class TablesTests
{
    /// <summary>
    /// Clears the data manager instance so the tables load anew on a fresh host, and fails if the
    /// load logs any line starting with Error or Exception.
    /// </summary>
    static void Load()
    {
        TestHost.Begin();
        HoneyFramework.DataManager.instance = null;
        Assert.Equal("", TestHost.Errors(() => TADataManager.GetInstance()));
    }

    [Fact]
    public void TextTableKeysTextsAndIdsStayPairedByPosition()
    {
        // Equal lengths let rowNames[i] and Rows[i] describe the same row.
        Assert.Equal(DES_EN.Instance.rowNames.Length, DES_EN.Instance.Rows.Count);
        foreach (DES_EN.rowIds id in Enum.GetValues(typeof(DES_EN.rowIds)))
            Assert.Equal(id.ToString(), DES_EN.Instance.rowNames[(int)id]);
        Assert.Equal("Armoured Bear", ((DES_ENRow)DES_EN.Instance.GetGenRow("DES_BEAR_ARMOURED"))._text);
        Assert.Equal(DES_FR.Instance.rowNames.Length, DES_FR.Instance.Rows.Count);
        Assert.Equal(DES_RU.Instance.rowNames.Length, DES_RU.Instance.Rows.Count);
        Assert.Equal(DES_FRC.Instance.rowNames.Length, DES_FRC.Instance.Rows.Count);
    }

    [Fact]
    public void EveryTableLoadsInOrderAndEveryNamedTagResolvesToItsRow()
    {
        Load();
        foreach (Tags.rowIds id in Enum.GetValues(typeof(Tags.rowIds)))
        {
            Assert.Equal(id.ToString(), Tags.Instance.rowNames[(int)id]);
            Assert.Equal(id, Tag.Get(id).OID);
        }
        // Every material of every recipe must name a tag in the loaded list.
        foreach (Recipe r in Recipe.list)
            foreach (TagAdvanced m in r.material1)
                Assert.Contains(m.tag, Tag.list);
        Assert.NotEmpty(Item.list);
    }

    [Fact]
    public void LocalizationTranslatesEnglishAndFallsBackToTheKey()
    {
        Load();
        // Cleared first, so Initialize rebuilds the dictionary for the language stored in
        // PlayerPrefs.
        Localization.translation.Clear();
        PlayerPrefs.SetInt("SelectedLanguage", (int)Localization.LNG.EN);
        Localization.Initialize();
        Assert.Equal("Armoured Bear", Localization.Translate("DES_BEAR_ARMOURED"));
        Assert.Equal("Yes", Localization.Translate("UI_YES"));
        Assert.Equal(GoogleFu.HELP_EN.Instance.Rows[0]._text, Localization.Translate(GoogleFu.HELP_EN.Instance.rowNames[0]));
        Localization.translation.Clear();
        PlayerPrefs.SetInt("SelectedLanguage", (int)Localization.LNG.DE);
        Localization.Initialize();
        // With German selected, the key comes back unchanged.
        Assert.Equal("DES_BEAR_ARMOURED", Localization.Translate("DES_BEAR_ARMOURED"));
    }
}
