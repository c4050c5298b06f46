/*
 * Loads every GoogleFu color row into a static dictionary of Unity colors keyed by row ID.
 * Initialize must run before Get, because Get reads the dictionary directly and throws for an ID
 * not yet loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MHColors
{
  private static System.Collections.Generic.Dictionary<GoogleFu.Colors.rowIds, UnityEngine.Color> colors = new System.Collections.Generic.Dictionary<GoogleFu.Colors.rowIds, UnityEngine.Color>();

  public static void Initialize()
  {
    for (int i = 0; i < GoogleFu.Colors.Instance.Rows.Count; i++)
    {
      // The row index doubles as the enum key.
      var id = (GoogleFu.Colors.rowIds)i;
      var c = GoogleFu.Colors.Instance.Rows[i];
      var color = new UnityEngine.Color(c._r, c._g, c._b, c._a);

      colors[id] = color;
    }
      
  }

  public static UnityEngine.Color Get(GoogleFu.Colors.rowIds ID)
  {
    return colors[ID];
  }
}
