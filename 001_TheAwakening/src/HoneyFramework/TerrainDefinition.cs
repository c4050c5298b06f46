using System.Collections.Generic;

namespace HoneyFramework
{
    /// <summary>
    /// The terrains the map generator uses, one per MHTerrain row.
    /// </summary>
    public class TerrainDefinition
    {
        public static List<TerrainDefinition> definitions = new List<TerrainDefinition>();

        public MHTerrain source;

        /// <summary>
        /// Rebuilds the definitions from the loaded MHTerrain table.
        /// </summary>
        public static void ReloadDefinitions()
        {
            definitions.Clear();
            foreach (MHTerrain t in MHTerrain.list)
            {
                TerrainDefinition d = new TerrainDefinition();
                d.source = t;
                definitions.Add(d);
            }
        }

        public static TerrainDefinition Get(string name)
        {
            return definitions.Find(o => o.source.name == name);
        }
    }
}
