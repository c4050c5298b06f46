/*
 * Builds Race objects from GoogleFu race rows, copying the name, the icon and three tag-to-number
 * tables filled by TagAdvanced. Initialize rebuilds the static list and expects tags to be loaded
 * first. Get finds a race by enum or by its ID string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Xml.Serialization;
using GoogleFu;

public class Race : DBExport
{
  public GoogleFu.Races.rowIds OID;
  public string name;
  public string description;
  public string icon;
  public Dictionary<Tag, int> minAttributes = new Dictionary<Tag, int>();
  public Dictionary<Tag, int> commonExtrass = new Dictionary<Tag, int>();
  public Dictionary<Tag, int> rareExtras = new Dictionary<Tag, int>();

  private Race(RacesRow data)
  {
    // OID comes from the row's position in the table, and OIDstring from the enum name, which the
    // string overload of Get matches.
    int index = GoogleFu.Races.Instance.Rows.IndexOf(data);
    OID = (GoogleFu.Races.rowIds)index;
    OIDstring = OID.ToString();
    name = data._family;
    icon = data._icon;

    TagAdvanced.ApplyArrayTODictionary(data._minattributes, minAttributes);
    TagAdvanced.ApplyArrayTODictionary(data._commonextras, commonExtrass);
    TagAdvanced.ApplyArrayTODictionary(data._rareextras, rareExtras);
  }

  public static List<Race> list = new List<Race>();
  public static void Initialize()
  {
    if (Tag.list.Count <= 0)
      Debug.LogError("Missing Tags at race stage");
    // Clearing first lets Initialize run again without duplicating races.
    list.Clear();
    foreach (var element in GoogleFu.Races.Instance.Rows)
    {
      list.Add(new Race(element));
    }
  }

  public static Race Get(GoogleFu.Races.rowIds e)
  {
    // List.Find returns null when no race has this ID.
    return list.Find(o => o.OID == e);
  }
  public static Race Get(string s)
  {
    return list.Find(o => o.OIDstring == s);
  }
}
