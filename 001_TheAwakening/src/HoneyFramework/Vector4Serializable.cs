namespace HoneyFramework
{
    /// <summary>
    /// A Vector4 (or colour) that protobuf and MHSerializer can store.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class Vector4Serializable
    {
        [ProtoBuf.ProtoMember(1)]
        public float x;
        [ProtoBuf.ProtoMember(2)]
        public float y;
        [ProtoBuf.ProtoMember(3)]
        public float z;
        [ProtoBuf.ProtoMember(4)]
        public float w;
    }
}
