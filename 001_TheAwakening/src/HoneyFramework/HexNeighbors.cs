using System.Collections.Generic;
using UnityEngine;

namespace HoneyFramework
{
    public class HexNeighbors
    {
        /// <summary>
        /// The six steps to the adjacent hexes.
        /// </summary>
        public static Vector3i[] neighbours = new Vector3i[] {
            new Vector3i(1, -1, 0), new Vector3i(1, 0, -1), new Vector3i(0, 1, -1),
            new Vector3i(-1, 1, 0), new Vector3i(-1, 0, 1), new Vector3i(0, -1, 1)
        };

        /// <summary>
        /// Every hex within radius of center, the center included, ring by ring outwards.
        /// </summary>
        public static List<Vector3i> GetRange(Vector3i center, int radius)
        {
            return GetRange(center, radius, 0);
        }

        /// <summary>
        /// The hexes whose distance from center lies between the two bounds, ring by ring outwards.
        /// Callers pass the bounds in either order, so the smaller one is taken as the inner ring.
        /// </summary>
        public static List<Vector3i> GetRange(Vector3i center, int radius, int minRadius)
        {
            int inner = Mathf.Max(0, Mathf.Min(radius, minRadius));
            int outer = Mathf.Max(radius, minRadius);
            List<Vector3i> result = new List<Vector3i>();

            for (int ring = inner; ring <= outer; ring++)
            {
                for (int x = -ring; x <= ring; x++)
                {
                    for (int y = Mathf.Max(-ring, -x - ring); y <= Mathf.Min(ring, -x + ring); y++)
                    {
                        int z = -x - y;
                        if (System.Math.Abs(x) + System.Math.Abs(y) + System.Math.Abs(z) == ring * 2)
                            result.Add(new Vector3i(center.x + x, center.y + y, center.z + z));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A width by height block of hexes centred on the origin: height rows (cube z) of width
        /// hexes, every other row shifted half a hex, so the block is rectangular on the map.
        /// </summary>
        public static List<Vector3i> GetRectangularLikeHexArea(int width, int height)
        {
            List<Vector3i> result = new List<Vector3i>();
            for (int row = -height / 2; row < height - height / 2; row++)
            {
                for (int column = -width / 2; column < width - width / 2; column++)
                {
                    int x = column - (row - (row & 1)) / 2;
                    result.Add(new Vector3i(x, -x - row, row));
                }
            }
            return result;
        }
    }
}
