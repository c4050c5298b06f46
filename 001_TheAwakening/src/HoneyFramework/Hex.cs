using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ProtoBuf;
using TheAwakening;

namespace HoneyFramework
{
    /// <summary>
    /// One map cell: its terrain, the tags on it (terrain tags and resources) and how much of it the
    /// player sees. Saved with the game (SaveStructure.hexes).
    /// </summary>
    [ProtoContract]
    public class Hex : IMHSerializer
    {
        /// <summary>
        /// FullyVisible (what the fog of war sets) and HIGHLIGHTED are the same state as Visible:
        /// seen at this moment. Shadowed was seen before.
        /// </summary>
        public enum Visibility
        {
            NotVisible,
            Shadowed,
            Visible,
            FullyVisible = Visible,
            HIGHLIGHTED = Visible
        }

        [ProtoMember(1)]
        public Vector3i position;

        /// <summary>
        /// The terrain is saved by name and looked up again on load.
        /// </summary>
        [ProtoMember(2)]
        public string TerrainType_s
        {
            get { return terrainType != null ? terrainType.source.name : string.Empty; }
            set { terrainType = TerrainDefinition.Get(value); }
        }

        [ProtoMember(3)]
        public Attributes terrainAttributes = new Attributes();

        [ProtoMember(4)]
        public Visibility visibility = Visibility.NotVisible;

        /// <summary>
        /// Movement points to enter this hex; below 1 the hex cannot be entered.
        /// </summary>
        [ProtoMember(5)]
        public int terrainMPCost = 1;

        public TerrainDefinition terrainType;

        /// <summary>
        /// The resource tags on this hex, rebuilt from the tags by UpdateLocalResources.
        /// </summary>
        public List<RefDBWrapper<Tag>> localResources = new List<RefDBWrapper<Tag>>();

        /// <summary>
        /// Real time of the last change of the hex's resources.
        /// </summary>
        public float lastUpdateTime;

        /// <summary>
        /// Set by the world when it builds its chunks; resource models go under its object.
        /// </summary>
        public Chunk chunk;

        List<Tag> spawnedModels = new List<Tag>();

        public Hex()
        {
        }

        public Attributes GetTags()
        {
            return terrainAttributes;
        }

        public Visibility GetVisibility()
        {
            return visibility;
        }

        /// <summary>
        /// A change (or force) queues the hex for the fog texture and updates the groups standing
        /// here: settlements show once the hex was ever seen, expeditions only while it is seen.
        /// </summary>
        public void SetVisibility(Visibility value, bool force)
        {
            if (visibility == value && !force)
                return;
            visibility = value;
            FogOfWar.AddDirtyHex(this);

            foreach (Settlement s in Settlement.settlements.ToArray())
            {
                if (s.GetPosition() == position)
                    s.SetVisibility(value != Visibility.NotVisible, false);
            }
            foreach (Expedition e in Expedition.expeditions.ToArray())
            {
                if (e.LocalFormation != null && e.GetPosition() == position)
                    e.SetVisibility(value == Visibility.Visible, false);
            }
        }

        public int GetMPCost()
        {
            return terrainMPCost;
        }

        /// <summary>
        /// Free, enterable dry land with no group on it.
        /// </summary>
        public bool GoodForSettlementSpawnPoint()
        {
            return GoodForExpeditionSpawnPoint()
                && !terrainAttributes.Contains(GoogleFu.Tags.rowIds.TAG_MOUNTAINS, 1)
                && Settlement.staticSettlements.Find(o => o.GetPosition() == position) == null;
        }

        public bool GoodForExpeditionSpawnPoint()
        {
            return terrainMPCost > 0
                && !terrainAttributes.Contains(GoogleFu.Tags.rowIds.TAG_LAKE, 1)
                && Settlement.settlements.Find(o => o.GetPosition() == position) == null
                && Expedition.expeditions.Find(o => o.GetPosition() == position) == null;
        }

        /// <summary>
        /// The nearest hex within radius of center (center first) fit for an expedition or a
        /// settlement; center when none is.
        /// </summary>
        public static Vector3i FindSpawnPoint(int radius, Vector3i center, bool expedition)
        {
            foreach (Vector3i p in HexNeighbors.GetRange(center, radius))
            {
                Hex h = World.GetInstance().GetHexAt(p);
                if (h != null && (expedition ? h.GoodForExpeditionSpawnPoint() : h.GoodForSettlementSpawnPoint()))
                    return p;
            }
            return center;
        }

        /// <summary>
        /// Rebuilds localResources from the resource tags on the hex.
        /// </summary>
        public void UpdateLocalResources()
        {
            localResources.Clear();
            foreach (Tag t in terrainAttributes.GetBaseAttributes().Keys)
            {
                if (t.resourceTag)
                    localResources.Add(t);
            }
            lastUpdateTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Places the model of resource t on this hex once, if the hex has t and t has a model.
        /// </summary>
        public void SpawnResourceModelIfValid(Tag t)
        {
            if (t.modelName == null || t.modelName.Count == 0 || chunk == null || spawnedModels.Contains(t)
                || !terrainAttributes.GetBaseAttributes().ContainsKey(t))
                return;

            GameObject prefab = Resources.Load("MapObjects/" + t.modelName[0]) as GameObject;
            if (prefab == null)
                return;

            GameObject model = GameObject.Instantiate(prefab) as GameObject;
            model.transform.SetParent(chunk.chunkObject.transform, false);
            model.transform.localPosition = HexCoordinates.HexToWorld3D(position);
            spawnedModels.Add(t);
        }

        /// <summary>
        /// Redraws the group markers of this hex from the groups now standing on it.
        /// </summary>
        public void UpdateMarkerHere()
        {
            HexMarkers.ClearMarkerLayer(position, HexMarkers.Layer.Ownership);
            foreach (Settlement s in Settlement.settlements)
            {
                if (s.GetPosition() == position)
                    s.SetMarker();
            }
            foreach (Expedition e in Expedition.expeditions)
            {
                if (e.GetPosition() == position)
                    e.SetMarker();
            }
        }

        /// <summary>
        /// Runs after all loaded hexes are in the world; the resources are not saved, they follow
        /// from the tags.
        /// </summary>
        public void PostLoadProcess()
        {
            UpdateLocalResources();
        }

        public override void Serialize(BinaryWriter stream)
        {
            MHSerializer.Serialize(stream, position);
            MHSerializer.Serialize(stream, TerrainType_s);
            MHSerializer.Serialize(stream, terrainAttributes);
            MHSerializer.SerializeEnum(stream, visibility);
            MHSerializer.Serialize(stream, terrainMPCost);
        }

        public override void Deserialize(BinaryReader stream)
        {
            string terrainName;
            MHSerializer.Deserialize(stream, out position);
            MHSerializer.Deserialize(stream, out terrainName);
            TerrainType_s = terrainName;
            MHSerializer.Deserialize(stream, out terrainAttributes);
            MHSerializer.DeserializeEnum(stream, out visibility);
            MHSerializer.Deserialize(stream, out terrainMPCost);
        }
    }
}
