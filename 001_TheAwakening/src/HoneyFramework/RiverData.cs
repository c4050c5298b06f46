/*
 * RiverData is one serializable point of a river, a chain of nodes in cube hex coordinates where
 * each node links to the next through SetNext. GetNeighbours finds the hex cells lying around a
 * node's position, and IsTheSameAs matches positions with a tolerance. Every field is written
 * twice: as a protobuf member and through the MHSerializer pair.
 */
using System.Collections.Generic;
using UnityEngine;


namespace HoneyFramework {

    [ProtoBuf.ProtoContract]
    public class RiverData : IMHSerializer {

        /// <summary>
        /// The protobuf tag numbers identify the fields in stored data, so each must stay unchanged
        /// and unique.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Vector3Serializable position;
        [ProtoBuf.ProtoMember(2)]
        public Vector3Serializable nextDirection;
        [ProtoBuf.ProtoMember(3)]
        public RiverData next = null;
        [ProtoBuf.ProtoMember(4)]
        public bool usedByPostProcess = false;
        [ProtoBuf.ProtoMember(5)]
        public List<Vector3i> neighbours = new List<Vector3i>();
        [ProtoBuf.ProtoMember(6)]
        public int streamDistance = 0;

        public RiverData(Vector3 pos, bool customPositions) {
            position = pos;
        }

        public RiverData() {
        }

        public RiverData(Vector3 pos) {
            position = pos;
        }


        /// <summary>
        /// Each loop runs only for offsets -0.5 and 0.5, so at most four candidate cells are
        /// rounded and tested.
        /// </summary>
        public List<Vector3i> GetNeighbours() {
            List<Vector3i> neighbourPositions = new List<Vector3i>();

            for (float x = -0.5f; x <= 0.5f; x++) {
                for (float y = -0.5f; y <= 0.5f; y++) {

                    Vector3i neighbourPos = Convert(position.x + x, position.y + y);

                    if (IsNextToThisPoint(neighbourPos))
                        neighbourPositions.Add(neighbourPos);
                }
            }
            return neighbourPositions;
        }

        public Vector3i Convert(float x, float y) {
            // The third cube coordinate is derived so that x + y + z = 0 before each component is
            // rounded.
            Vector3 v = new Vector3(x, y, -x - y);

            return new Vector3i(Mathf.RoundToInt(v.x), Mathf.RoundToInt(v.y), Mathf.RoundToInt(v.z));
        }

        public bool IsNextToThisPoint(Vector3i hexPos) {
            // A cell counts as adjacent only if every component differs from this position by less
            // than 0.51.
            Vector3 neighbourToThisPosition = hexPos - position.GetVector();
            if (neighbourToThisPosition.x > -0.51f && neighbourToThisPosition.x < 0.51f
                && neighbourToThisPosition.y > -0.51f && neighbourToThisPosition.y < 0.51f
                && neighbourToThisPosition.z > -0.51f && neighbourToThisPosition.z < 0.51f)
                return true;
            return false;
        }



        public bool IsTheSameAs(Vector3 pos) {
            // The squared distance is compared, so positions match within about 0.316 units: an
            // offset of (0.3, 0, 0) gives 0.09 and matches.
            if ((pos - position).sqrMagnitude < 0.1f)
                return true;
            return false;
        }

        public Vector2 WorldPosition() {
            return HexCoordinates.HexToWorld(position);
        }

        public void SetNext(RiverData nextRiverElement) {
            next = nextRiverElement;
            // nextDirection is the offset from this node to the next one. A null argument throws
            // when its position is read.
            nextDirection = nextRiverElement.position.GetVector() - position.GetVector();
        }

        /// <summary>
        /// The write order here must match the read order in Deserialize, field for field.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter stream) {

            MHSerializer.Serialize(stream, position);
            MHSerializer.Serialize(stream, nextDirection);
            MHSerializer.Serialize(stream, next);
            MHSerializer.Serialize(stream, usedByPostProcess);
            MHSerializer.Serialize(stream, neighbours);
            MHSerializer.Serialize(stream, streamDistance);
        }

        public override void Deserialize(System.IO.BinaryReader stream) {

            MHSerializer.Deserialize(stream, out position);
            MHSerializer.Deserialize(stream, out nextDirection);
            MHSerializer.Deserialize(stream, out next);
            MHSerializer.Deserialize(stream, out usedByPostProcess);
            MHSerializer.Deserialize(stream, out neighbours);
            MHSerializer.Deserialize(stream, out streamDistance);
        }

    }
}
