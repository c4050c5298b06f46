using UnityEngine;

namespace HoneyFramework
{
    /// <summary>
    /// Pointy-top hexes on the ground plane (world x and z, y up). Cube x is the column axis and
    /// cube z the row axis; a hex is HEX_SIZE from its centre to a corner.
    /// </summary>
    public class HexCoordinates
    {
        public const float HEX_SIZE = 1f;

        static readonly float SQRT3 = (float)System.Math.Sqrt(3);

        public static int HexDistance(Vector3i a, Vector3i b)
        {
            return (System.Math.Abs(a.x - b.x) + System.Math.Abs(a.y - b.y) + System.Math.Abs(a.z - b.z)) / 2;
        }

        /// <summary>
        /// World x and z of a cube position; fractional positions (river points) are allowed.
        /// </summary>
        public static Vector2 HexToWorld(Vector3 cube)
        {
            return new Vector2(HEX_SIZE * SQRT3 * (cube.x + cube.z * 0.5f), HEX_SIZE * 1.5f * cube.z);
        }

        public static Vector3 HexToWorld3D(Vector3i position)
        {
            Vector2 p = HexToWorld(position);
            return new Vector3(p.x, 0f, p.y);
        }

        /// <summary>
        /// The hex containing a world point (its y is ignored). Inverse of HexToWorld3D.
        /// </summary>
        public static Vector3i GetHexCoordAt(Vector3 worldPosition)
        {
            float x = (SQRT3 / 3f * worldPosition.x - worldPosition.z / 3f) / HEX_SIZE;
            float z = (2f / 3f * worldPosition.z) / HEX_SIZE;
            float y = -x - z;

            int rx = Mathf.RoundToInt(x);
            int ry = Mathf.RoundToInt(y);
            int rz = Mathf.RoundToInt(z);
            float dx = Mathf.Abs(rx - x);
            float dy = Mathf.Abs(ry - y);
            float dz = Mathf.Abs(rz - z);

            // The coordinate that rounded furthest is rebuilt from the other two.
            if (dx > dy && dx > dz)
                rx = -ry - rz;
            else if (dy > dz)
                ry = -rx - rz;
            else
                rz = -rx - ry;

            return new Vector3i(rx, ry, rz);
        }
    }
}
