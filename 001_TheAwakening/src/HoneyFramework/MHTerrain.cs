using System.Collections.Generic;

namespace HoneyFramework
{
    /// <summary>
    /// A terrain type of the map, loaded by MHDatabase from StreamingAssets/HoneyFramework.MHTerrain.xml.
    /// Tags and resources are tag OIDs (e.g. TAG_MOUNTAINS); names missing from the tag table are
    /// skipped.
    /// </summary>
    public class MHTerrain : MHType
    {
        public static List<MHTerrain> list = new List<MHTerrain>();

        /// <summary>
        /// Relative share of the map.
        /// </summary>
        public int weight;
        /// <summary>
        /// Water hexes are not land.
        /// </summary>
        public bool water;
        /// <summary>
        /// Tags every hex of this terrain carries.
        /// </summary>
        public List<string> tags = new List<string>();
        /// <summary>
        /// Resources that can lie on this terrain; a hex gets one of them with resourceChance
        /// percent.
        /// </summary>
        public List<string> resources = new List<string>();
        public int resourceChance;
    }
}
