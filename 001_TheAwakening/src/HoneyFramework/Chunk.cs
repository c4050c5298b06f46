using System.Collections.Generic;
using UnityEngine;

namespace HoneyFramework
{
    /// <summary>
    /// A block of map hexes sharing one scene object (with its renderer and ChunkBehaviour).
    /// </summary>
    public class Chunk
    {
        public Dictionary<Vector3i, Hex> hexesCovered = new Dictionary<Vector3i, Hex>();
        public GameObject chunkObject;
    }
}
