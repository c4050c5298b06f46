/*
 * Caches each GoogleFu settings row's integer value by row ID. Get reads the cache directly, so it
 * throws until Initialize has run.
 */
using System.Collections.Generic;

public class MHSettings
{
  private static System.Collections.Generic.Dictionary<GoogleFu.Settings.rowIds, int> settings = new System.Collections.Generic.Dictionary<GoogleFu.Settings.rowIds, int>();
  public static void Initialize()
  {
    for (int i = 0; i < GoogleFu.Settings.Instance.Rows.Count; i++)
    {
      var id = (GoogleFu.Settings.rowIds)i;
      settings[id] = GoogleFu.Settings.Instance.Rows[i]._value;
    }
  }

  public static int Get(GoogleFu.Settings.rowIds ID)
  {
    return settings[ID];
  }
}
