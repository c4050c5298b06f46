using UnityEngine;

namespace HoneyFramework
{
    /// <summary>
    /// A Vector2 that protobuf and MHSerializer can store; converts to and from Vector2.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class Vector2Serializable
    {
        [ProtoBuf.ProtoMember(1)]
        public float x;
        [ProtoBuf.ProtoMember(2)]
        public float y;

        public static implicit operator Vector2Serializable(Vector2 v)
        {
            Vector2Serializable result = new Vector2Serializable();
            result.x = v.x;
            result.y = v.y;
            return result;
        }

        public static implicit operator Vector2(Vector2Serializable v)
        {
            return new Vector2(v.x, v.y);
        }
    }
}
