/*
 * Holds one foreground decoration's scale, position, two colours, name and horizontal flip. It can
 * be serialized two ways: through protobuf by the member tags, or through the hand-written binary
 * writer and reader pair.
 */
using UnityEngine;

namespace HoneyFramework
{
	[ProtoBuf.ProtoContract]
	public class ForegroundData : IMHSerializer
	{
		[ProtoBuf.ProtoMember(1)]
		public float					scale;
		[ProtoBuf.ProtoMember(2)]
		public Vector3Serializable 		position;
		[ProtoBuf.ProtoMember(3)]
		public Vector4Serializable		color;
		[ProtoBuf.ProtoMember(4)]
		public Vector4Serializable 		colorFinal;
		[ProtoBuf.ProtoMember(5)]
		public string 					name;
		[ProtoBuf.ProtoMember(6)]
		public bool 					horizontalInverse;
		
		
		public ForegroundData()
		{
		}
		
		public override void Serialize(System.IO.BinaryWriter stream)
		{
			MHSerializer.Serialize(		stream,			scale);
			MHSerializer.Serialize(		stream,			position);
			MHSerializer.Serialize(		stream,			color);
			MHSerializer.Serialize(		stream,			colorFinal);
			MHSerializer.Serialize(		stream,			name);
			MHSerializer.Serialize(stream, horizontalInverse);
		}
		
		/// <summary>
		/// Reads the fields in exactly the order Serialize writes them; changing the order in one
		/// method but not the other misaligns every later field in the stream.
		/// </summary>
		public override void Deserialize(System.IO.BinaryReader stream)
		{
			MHSerializer.Deserialize(stream, out scale);
			MHSerializer.Deserialize(stream, out position);
			MHSerializer.Deserialize(stream, out color);
			MHSerializer.Deserialize(stream, out colorFinal);
			MHSerializer.Deserialize(stream, out name);
			MHSerializer.Deserialize(stream, out horizontalInverse);
		}
	}
}
