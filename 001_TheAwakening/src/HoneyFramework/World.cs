using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TheAwakening;

namespace HoneyFramework
{
    /// <summary>
    /// The hex map. Initialize builds it over several frames, reporting each stage's progress as an
    /// event named after the stage (a FloatDataEvent with the stage and 0..1), then raises
    /// Status.WORLD_READY. A map already filled by a loaded save is kept and only completed.
    /// </summary>
    public class World : MonoBehaviour
    {
        public enum Status
        {
            WORLD_NOT_READY,
            WORLD_READY
        }

        /// <summary>
        /// The generation stages; each value is the stage's weight in percent of the whole, so
        /// the weights add up to 100.
        /// </summary>
        public enum WorldGenerationEvents
        {
            TERRAIN_GENERATION = 40,
            RIVERS_GENERATION = 10,
            RESOURCES_GENERATION = 20,
            CHUNKS_GENERATION = 30
        }

        /// <summary>
        /// Hexes per chunk side, counted in columns and rows.
        /// </summary>
        const int CHUNK_SIZE = 8;

        public static World instance;

        /// <summary>
        /// A non-zero seed is used for the game's random numbers when no settings seed is given.
        /// </summary>
        public int seed;
        /// <summary>
        /// The map's reach in rings of hexes around the centre hex.
        /// </summary>
        public int hexRadius;
        public Light worldLight;
        public Status status = Status.WORLD_NOT_READY;

        public Dictionary<Vector3i, Hex> hexes = new Dictionary<Vector3i, Hex>();
        /// <summary>
        /// Every hex that is not water.
        /// </summary>
        public List<Hex> land = new List<Hex>();
        public Dictionary<Vector3i, Chunk> chunks = new Dictionary<Vector3i, Chunk>();
        public List<RiverData> riversStart = new List<RiverData>();

        int width;
        int height;

        void Awake()
        {
            instance = this;
        }

        public static World GetInstance()
        {
            return instance;
        }

        public Hex GetHexAt(Vector3i position)
        {
            Hex h;
            hexes.TryGetValue(position, out h);
            return h;
        }

        /// <summary>
        /// Columns and rows of the map (x and y).
        /// </summary>
        public Vector3i WorldSize()
        {
            return new Vector3i(width, height, 0);
        }

        /// <summary>
        /// The ground is flat at 0; water lies a little below it.
        /// </summary>
        public static float GetWorldHeightAt(Vector3 position)
        {
            Hex h = instance.GetHexAt(HexCoordinates.GetHexCoordAt(position));
            if (h != null && h.terrainType != null && h.terrainType.source.water)
                return -0.1f;
            return 0f;
        }

        public static Vector3 GetWorldPositionFromHexPosition(Vector3i position)
        {
            Vector3 p = HexCoordinates.HexToWorld3D(position);
            p.y = GetWorldHeightAt(p);
            return p;
        }

        public void Initialize()
        {
            status = Status.WORLD_NOT_READY;
            StartCoroutine(Generate());
        }

        public void UnInitialize()
        {
            StopAllCoroutines();
            status = Status.WORLD_NOT_READY;
            foreach (Chunk c in chunks.Values)
                Destroy(c.chunkObject);
            chunks.Clear();
            hexes.Clear();
            land.Clear();
            riversStart = new List<RiverData>();
        }

        /// <summary>
        /// Puts every map resource (resource and terrain tag) that lies nowhere on one land hex,
        /// preferring a terrain that lists it.
        /// </summary>
        public void EnsureWorldAllResourcesExists()
        {
            foreach (Tag t in Tag.list)
            {
                if (!t.resourceTag || !t.terrainTag || land.Count == 0)
                    continue;
                if (land.Exists(o => o.terrainAttributes.GetBaseAttributes().ContainsKey(t)))
                    continue;

                List<Hex> candidates = land.FindAll(o => o.terrainType.source.resources.Contains(t.OIDstring));
                if (candidates.Count == 0)
                    candidates = land;
                Hex h = candidates[Random.Range(0, candidates.Count)];
                h.terrainAttributes.AddAttribute(t, 1);
                h.UpdateLocalResources();
            }
        }

        void Report(WorldGenerationEvents stage, float progress)
        {
            MHEventSystem.TriggerEvent(stage, this, new FloatDataEvent(progress, stage));
        }

        IEnumerator Generate()
        {
            // One frame first, so the loading screen opened after Initialize is listening.
            yield return null;

            bool newWorld = hexes.Count == 0;
            if (newWorld)
                Gameplay.GetInstance().worldSize = Difficulty.GetDifficultyFor(DifficultyOptions.WorldSize);
            width = 30 + 10 * Gameplay.GetInstance().worldSize;
            height = width;
            hexRadius = width / 2;

            if (newWorld)
            {
                // Terrain regions: each hex takes the terrain of the nearest of a set of random
                // region centres.
                List<Vector3i> area = HexNeighbors.GetRectangularLikeHexArea(width, height);
                List<Vector3i> centres = new List<Vector3i>();
                List<TerrainDefinition> centreTerrains = new List<TerrainDefinition>();
                for (int i = 0; i < area.Count / 12; i++)
                {
                    centres.Add(area[Random.Range(0, area.Count)]);
                    centreTerrains.Add(RandomTerrain());
                }

                for (int i = 0; i < area.Count; i++)
                {
                    int best = 0;
                    for (int c = 1; c < centres.Count; c++)
                    {
                        if (HexCoordinates.HexDistance(area[i], centres[c]) < HexCoordinates.HexDistance(area[i], centres[best]))
                            best = c;
                    }
                    Hex h = new Hex();
                    h.position = area[i];
                    SetTerrain(h, centreTerrains[best]);
                    hexes[h.position] = h;

                    if (i % 500 == 499)
                    {
                        Report(WorldGenerationEvents.TERRAIN_GENERATION, (float)i / area.Count);
                        yield return null;
                    }
                }
            }
            land.Clear();
            foreach (Hex h in hexes.Values)
            {
                if (h.terrainType != null && !h.terrainType.source.water)
                    land.Add(h);
            }
            Report(WorldGenerationEvents.TERRAIN_GENERATION, 1f);
            yield return null;

            if (newWorld)
                GenerateRivers();
            Report(WorldGenerationEvents.RIVERS_GENERATION, 1f);
            yield return null;

            if (newWorld)
            {
                foreach (Hex h in land)
                {
                    MHTerrain t = h.terrainType.source;
                    if (t.resources.Count > 0 && Random.Range(0, 100) < t.resourceChance)
                    {
                        Tag resource = Tag.Get(t.resources[Random.Range(0, t.resources.Count)]);
                        if (resource != null)
                        {
                            h.terrainAttributes.AddAttribute(resource, 1);
                            h.UpdateLocalResources();
                        }
                    }
                }
            }
            Report(WorldGenerationEvents.RESOURCES_GENERATION, 1f);
            yield return null;

            BuildChunks();
            Report(WorldGenerationEvents.CHUNKS_GENERATION, 1f);

            status = Status.WORLD_READY;
            MHEventSystem.TriggerEvent(Status.WORLD_READY, this, null);
        }

        TerrainDefinition RandomTerrain()
        {
            int total = 0;
            foreach (TerrainDefinition d in TerrainDefinition.definitions)
                total += d.source.weight;
            int pick = Random.Range(0, total);
            foreach (TerrainDefinition d in TerrainDefinition.definitions)
            {
                pick -= d.source.weight;
                if (pick < 0)
                    return d;
            }
            return null;
        }

        /// <summary>
        /// The hex takes the terrain's tags; its movement cost is the highest cost among them, at
        /// least 1 on land and 0 (impassable) on water without a cost.
        /// </summary>
        void SetTerrain(Hex h, TerrainDefinition terrain)
        {
            h.terrainType = terrain;
            if (terrain == null)
                return;
            int cost = 0;
            foreach (string name in terrain.source.tags)
            {
                Tag t = Tag.Get(name);
                if (t == null)
                    continue;
                h.terrainAttributes.AddAttribute(t, 1);
                cost = Mathf.Max(cost, t.movementCost);
            }
            h.terrainMPCost = terrain.source.water ? cost : Mathf.Max(1, cost);
        }

        /// <summary>
        /// One river per 300 land hexes, each from a random land hex through up to 12 land hexes,
        /// one random step at a time; its points are the middles of the edges it crosses.
        /// </summary>
        void GenerateRivers()
        {
            riversStart = new List<RiverData>();
            for (int r = 0; r < land.Count / 300; r++)
            {
                Vector3i from = land[Random.Range(0, land.Count)].position;
                RiverData first = null;
                RiverData last = null;
                for (int step = 0; step < 12; step++)
                {
                    Vector3i to = from + HexNeighbors.neighbours[Random.Range(0, HexNeighbors.neighbours.Length)];
                    Hex h = GetHexAt(to);
                    if (h == null || !land.Contains(h))
                        break;

                    RiverData point = new RiverData(((Vector3)from + (Vector3)to) * 0.5f);
                    point.neighbours = point.GetNeighbours();
                    point.streamDistance = step;
                    if (last != null)
                        last.SetNext(point);
                    else
                        first = point;
                    last = point;
                    from = to;
                }
                if (first != null)
                    riversStart.Add(first);
            }
        }

        /// <summary>
        /// Groups the hexes into square blocks of rows and columns, each with a scene object under
        /// the world holding a renderer and a ChunkBehaviour.
        /// </summary>
        void BuildChunks()
        {
            foreach (Hex h in hexes.Values)
            {
                int row = h.position.z;
                int column = h.position.x + (row - (row & 1)) / 2;
                Vector3i key = new Vector3i(Mathf.FloorToInt(column / (float)CHUNK_SIZE), Mathf.FloorToInt(row / (float)CHUNK_SIZE), 0);

                Chunk c;
                if (!chunks.TryGetValue(key, out c))
                {
                    c = new Chunk();
                    c.chunkObject = new GameObject("Chunk " + key.x + " " + key.y);
                    c.chunkObject.transform.SetParent(transform, false);
                    c.chunkObject.AddComponent<MeshRenderer>();
                    c.chunkObject.AddComponent<ChunkBehaviour>().owner = c;
                    chunks[key] = c;
                }
                c.hexesCovered[h.position] = h;
                h.chunk = c;
            }
        }
    }
}
