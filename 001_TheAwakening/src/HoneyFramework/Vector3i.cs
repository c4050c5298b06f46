using UnityEngine;

namespace HoneyFramework
{
    /// <summary>
    /// Cube hex coordinates; a valid hex has x + y + z == 0. Compared by value, so it works as a
    /// dictionary key.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public struct Vector3i
    {
        [ProtoBuf.ProtoMember(1)]
        public int x;
        [ProtoBuf.ProtoMember(2)]
        public int y;
        [ProtoBuf.ProtoMember(3)]
        public int z;

        public Vector3i(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3i zero { get { return new Vector3i(0, 0, 0); } }
        public static Vector3i Zero { get { return zero; } }

        public static Vector3i operator +(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3i operator -(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static bool operator ==(Vector3i a, Vector3i b)
        {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(Vector3i a, Vector3i b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The same cube coordinates as floats, as river points and HexToWorld use them.
        /// </summary>
        public static implicit operator Vector3(Vector3i v)
        {
            return new Vector3(v.x, v.y, v.z);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3i && this == (Vector3i)obj;
        }

        public override int GetHashCode()
        {
            return (x * 73856093) ^ (y * 19349663) ^ (z * 83492791);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }
}
