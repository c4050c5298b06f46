using System.Collections.Generic;

namespace HoneyFramework
{
    /// <summary>
    /// Map overlays kept as data: the marked area (hex -> owner mark, e.g. a group's gathering area
    /// or reach) and the road of a planned path.
    /// </summary>
    public class Roads
    {
        static Roads instance;

        public Dictionary<Vector3i, int> markedArea = new Dictionary<Vector3i, int>();
        public List<Vector3i> road = new List<Vector3i>();

        public static Roads GetInstance()
        {
            if (instance == null)
                instance = new Roads();
            return instance;
        }

        public void SetTerrainOwnership(Vector3i position, int owner)
        {
            markedArea[position] = owner;
        }

        public void ClearMarkedArea()
        {
            markedArea.Clear();
        }

        public static void ClearRoads()
        {
            GetInstance().road.Clear();
        }

        public static void SetRoad(Vector3i position, bool isRoad)
        {
            List<Vector3i> road = GetInstance().road;
            if (!isRoad)
                road.Remove(position);
            else if (!road.Contains(position))
                road.Add(position);
        }
    }
}
