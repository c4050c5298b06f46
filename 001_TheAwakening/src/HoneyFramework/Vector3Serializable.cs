/*
 * Conversion from a Vector3 builds a new instance each time, and conversion back goes through
 * GetVector, so each side can change without touching the other.
 */
using UnityEngine;

namespace HoneyFramework
{
    /// <summary>
    /// A Vector3 that protobuf and MHSerializer can store; converts to and from Vector3.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class Vector3Serializable
    {
        /// <summary>
        /// Saved data names fields by these numbers; renumbering them breaks reading data already
        /// saved.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public float x;
        [ProtoBuf.ProtoMember(2)]
        public float y;
        [ProtoBuf.ProtoMember(3)]
        public float z;

        public Vector3 GetVector()
        {
            return new Vector3(x, y, z);
        }

        public static implicit operator Vector3Serializable(Vector3 v)
        {
            Vector3Serializable result = new Vector3Serializable();
            result.x = v.x;
            result.y = v.y;
            result.z = v.z;
            return result;
        }

        public static implicit operator Vector3(Vector3Serializable v)
        {
            // The instance must not be null, since GetVector is called on it.
            return v.GetVector();
        }
    }
}
