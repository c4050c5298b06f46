/*
 * Fills a static key-to-text dictionary from the GoogleFu UI, description and help tables of the
 * language stored in PlayerPrefs. It then rewrites TextMeshPro sprite tags in each English-table
 * key it finds. SetLanguage stores the choice, clears the dictionary, reloads it and asks
 * AdventureManager to refresh its texts. Translate returns the stored text, or the key itself when
 * there is no entry, and TranslateDynamic then fills format placeholders. Until Initialize runs,
 * every key comes back untranslated.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

namespace TheAwakening
{
  public class Localization
  {
    /// <summary>
    /// Old and new TextMeshPro sprite tag openings; TMProSpriteFix swaps the first for the second.
    /// </summary>
    private const string sTMProOldString = "<sprite=";

    private const string sTMProNewString = "<sprite name=";

    /// <summary>
    /// Keys are row names from the GoogleFu tables. Initialize only adds or overwrites entries, so
    /// stale keys stay until SetLanguage clears the dictionary.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, string> translation = new System.Collections.Generic.Dictionary<string, string>();

    /// <summary>
    /// These numbers are what is saved in PlayerPrefs under SelectedLanguage, so renumbering
    /// changes which language a saved player gets.
    /// </summary>
    public enum LNG
    {
      EN = 0,
      DE = 1,
      RU = 2,
      PL = 3,
      FR = 4,
      FRC = 5,
      CUSTOM = 6,
      DATA_LOC = 7,
    }

    public static Localization.LNG GetLanguage()
    {
      // PlayerPrefs.GetInt returns 0 for a key never set, so a fresh install reads as EN.
      int lng = PlayerPrefs.GetInt("SelectedLanguage");
      return (Localization.LNG)lng;
    }

    public static void SetLanguage(Localization.LNG language)
    {
      // Save writes the preference out at once rather than waiting for the application to quit.
      PlayerPrefs.SetInt("SelectedLanguage", (int)language);
      PlayerPrefs.Save();
      // Clearing before Initialize drops keys that exist only in the old language, since
      // Initialize merely overwrites matching keys.
      translation.Clear();
      Initialize();
      // Runs after the dictionary is rebuilt, so reloaded adventure texts see the new language.
      AdventureManager.GetInstance().ReloadAdventureLocalizations();
    }

    public static void Initialize()
    {
      int lng = PlayerPrefs.GetInt("SelectedLanguage");
      Localization.LNG language = (Localization.LNG)lng;
      // A stored number with no case here loads nothing, and each English key below then logs a
      // missing-key warning.
      switch (language)
      {
        // Each case copies its three tables pairwise, with rowNames[i] as the key and
        // Rows[i]._text as the value. Tables are applied in UI, DES, HELP order, so on a shared
        // key the later table wins.
        case Localization.LNG.EN:
          for (int i = 0; i < GoogleFu.UI_EN.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.UI_EN.Instance.rowNames[i]] = GoogleFu.UI_EN.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.DES_EN.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.DES_EN.Instance.rowNames[i]] = GoogleFu.DES_EN.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.HELP_EN.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.HELP_EN.Instance.rowNames[i]] = GoogleFu.HELP_EN.Instance.Rows[i]._text;
          }
          break;
        case Localization.LNG.DE:
          for (int i = 0; i < GoogleFu.UI_DE.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.UI_DE.Instance.rowNames[i]] = GoogleFu.UI_DE.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.DES_DE.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.DES_DE.Instance.rowNames[i]] = GoogleFu.DES_DE.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.HELP_DE.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.HELP_DE.Instance.rowNames[i]] = GoogleFu.HELP_DE.Instance.Rows[i]._text;
          }
          break;
        case Localization.LNG.RU:
          for (int i = 0; i < GoogleFu.UI_RU.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.UI_RU.Instance.rowNames[i]] = GoogleFu.UI_RU.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.DES_RU.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.DES_RU.Instance.rowNames[i]] = GoogleFu.DES_RU.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.HELP_RU.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.HELP_RU.Instance.rowNames[i]] = GoogleFu.HELP_RU.Instance.Rows[i]._text;
          }
          break;
        case Localization.LNG.PL:
          for (int i = 0; i < GoogleFu.UI_PL.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.UI_PL.Instance.rowNames[i]] = GoogleFu.UI_PL.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.DES_PL.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.DES_PL.Instance.rowNames[i]] = GoogleFu.DES_PL.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.HELP_PL.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.HELP_PL.Instance.rowNames[i]] = GoogleFu.HELP_PL.Instance.Rows[i]._text;
          }
          break;
        case Localization.LNG.FR:
          for (int i = 0; i < GoogleFu.UI_FR.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.UI_FR.Instance.rowNames[i]] = GoogleFu.UI_FR.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.DES_FR.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.DES_FR.Instance.rowNames[i]] = GoogleFu.DES_FR.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.HELP_FR.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.HELP_FR.Instance.rowNames[i]] = GoogleFu.HELP_FR.Instance.Rows[i]._text;
          }
          break;
        case Localization.LNG.FRC:
          for (int i = 0; i < GoogleFu.UI_FRC.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.UI_FRC.Instance.rowNames[i]] = GoogleFu.UI_FRC.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.DES_FRC.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.DES_FRC.Instance.rowNames[i]] = GoogleFu.DES_FRC.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.HELP_FRC.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.HELP_FRC.Instance.rowNames[i]] = GoogleFu.HELP_FRC.Instance.Rows[i]._text;
          }
          break;
        // CUSTOM loads the same English tables as EN.
        case Localization.LNG.CUSTOM:
          for (int i = 0; i < GoogleFu.UI_EN.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.UI_EN.Instance.rowNames[i]] = GoogleFu.UI_EN.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.DES_EN.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.DES_EN.Instance.rowNames[i]] = GoogleFu.DES_EN.Instance.Rows[i]._text;
          }
          for (int i = 0; i < GoogleFu.HELP_EN.Instance.rowNames.Length; i++)
          {
            translation[GoogleFu.HELP_EN.Instance.rowNames[i]] = GoogleFu.HELP_EN.Instance.Rows[i]._text;
          }
          break;
      }
      // The English tables serve as the reference key set. Each key present gets its sprite tags
      // rewritten and each absent key is logged, while keys found only in another language's
      // tables are left unrewritten.
      for (int i = 0; i < GoogleFu.UI_EN.Instance.rowNames.Length; i++)
      {
        if (translation.ContainsKey(GoogleFu.UI_EN.Instance.rowNames[i]))
        {
          translation[GoogleFu.UI_EN.Instance.rowNames[i]] = TMProSpriteFix(translation[GoogleFu.UI_EN.Instance.rowNames[i]]);
        }
        else
        {
          Debug.LogWarning("Missing key in " + language.ToString() + " for " + GoogleFu.UI_EN.Instance.rowNames[i]);
        }
      }
      for (int i = 0; i < GoogleFu.DES_EN.Instance.rowNames.Length; i++)
      {
        if (translation.ContainsKey(GoogleFu.DES_EN.Instance.rowNames[i]))
        {
          translation[GoogleFu.DES_EN.Instance.rowNames[i]] = TMProSpriteFix(translation[GoogleFu.DES_EN.Instance.rowNames[i]]);
        }
        else
        {
          Debug.LogWarning("Missing key in " + language.ToString() + " for " + GoogleFu.DES_EN.Instance.rowNames[i]);
        }
      }
      for (int i = 0; i < GoogleFu.HELP_EN.Instance.rowNames.Length; i++)
      {
        if (translation.ContainsKey(GoogleFu.HELP_EN.Instance.rowNames[i]))
        {
          translation[GoogleFu.HELP_EN.Instance.rowNames[i]] = TMProSpriteFix(translation[GoogleFu.HELP_EN.Instance.rowNames[i]]);
        }
        else
        {
          Debug.LogWarning("Missing key in " + language.ToString() + " for " + GoogleFu.HELP_EN.Instance.rowNames[i]);
        }
      }
    }

    public static string Translate(string source)
    {
      // Passes a null owner, so a null source logs the error without an object name.
      return Translate(source, (GameObject)null);
    }

    public static string Translate(string source, GameObject owner)
    {
      // A null key logs an error, naming the owner when one is given, and yields an empty string
      // instead of reaching ContainsKey, which would throw on null.
      if (source == null)
      {
        if (owner != null)
        {
          Debug.LogError("Null string assigned for localization to :" + owner.name);
        }
        else
        {
          Debug.LogError("Null string assigned for localization without object to identify");
        }
        return string.Empty;
      }
      if (translation.ContainsKey(source))
      {
        return translation[source];
      }
      // Unknown keys fall through unchanged, so a missing translation shows the raw key.
      return source;
    }

    public static string Translate(string source, Component c)
    {
      // c must not be null, since its gameObject is read before the null-source check.
      return Translate(source, c.gameObject);
    }

    public static string TranslateDynamic(string source, params object[] args)
    {
      // Translates first, then formats. With translated text "Gold: {0}" and argument 5 the result
      // is "Gold: 5"; a placeholder index beyond the arguments throws FormatException.
      return string.Format(Translate(source), args);
    }

    public static string TMProSpriteFix(string s)
    {
      // Replaces every occurrence, so "<sprite=3>" becomes "<sprite name=3>"; a null s throws
      // NullReferenceException.
      return s.Replace(sTMProOldString, sTMProNewString);
    }
  }
}
