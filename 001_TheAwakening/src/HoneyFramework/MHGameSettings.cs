using System.Collections.Generic;

namespace HoneyFramework
{
    /// <summary>
    /// Game-wide settings, loaded by MHDatabase from StreamingAssets/HoneyFramework.MHGameSettings.xml.
    /// The first row is the one in force.
    /// </summary>
    public class MHGameSettings : MHType
    {
        public static List<MHGameSettings> list = new List<MHGameSettings>();

        /// <summary>
        /// A non-zero value fixes the world seed.
        /// </summary>
        public int worldSeed;
        /// <summary>
        /// The turn on which the game stops for the turn limiter.
        /// </summary>
        public int turnLimiter;
        /// <summary>
        /// Names of the StreamingAssets tables DataTable loads.
        /// </summary>
        public List<string> dataTables = new List<string>();

        public static MHGameSettings GetInstance()
        {
            return list.Count > 0 ? list[0] : null;
        }

        public static int GetWorldSeed()
        {
            return GetInstance().worldSeed;
        }
    }
}
