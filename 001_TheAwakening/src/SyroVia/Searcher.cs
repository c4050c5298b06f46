/*
 * Finds routes and reachable areas over the world's hex grid. The constructor builds a node graph
 * once from the world's hexes, leaving out hexes that carry the TAG_LAKE tag. FindPath runs a
 * best-first search that orders open nodes by accumulated cost plus hex distance to the
 * destination, then rebuilds the route from predecessor links. FindArea grows outward from a point
 * and returns every hex reachable within a cost budget. Both reset the shared dictionaries and
 * open list on each call, so one instance serves one search at a time, and step costs come from
 * the SearcherData passed in.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;

namespace SyroVia
{
    public class Searcher
    {
        protected Dictionary<Vector3i, Node> graph;
        /// <summary>
        /// Maps each reached node to its predecessor on the cheapest known route; the start node
        /// maps to itself.
        /// </summary>
        protected Dictionary<Node, Node> searched;
        protected Dictionary<Node, int> cumulativeCost;
        protected Dictionary<Node, int> heuristicCost;
        /// <summary>
        /// Open list scanned linearly by FindPath and used as a stack by FindArea.
        /// </summary>
        protected List<Node> potentials;
        protected Node start;
        protected Node destination;
        protected int maxCost;

        public Searcher()
        {
            // Hexes with this tag get no node, so no path or area can include them.
            var tag = (Tag)GoogleFu.Tags.rowIds.TAG_LAKE;
            graph = new Dictionary<Vector3i, Node>();
            foreach (var hex in World.GetInstance().hexes)
            {
                if (!hex.Value.GetTags().Contains(tag))
                    graph[hex.Key] = new Node(hex.Key);
            }

            foreach (var item in graph)
            {
                for (int i = 0; i < HexNeighbors.neighbours.Length; i++)
                {
                    Vector3i neighbourIndex = HexNeighbors.neighbours[i] + item.Key;
                    if (graph.ContainsKey(neighbourIndex))
                    {
                        // Stores the neighbour's movement-point cost, the cost of entering it. The
                        // search reads step costs from SearcherData.MovementCost and uses these
                        // entries only as the adjacency list.
                        item.Value.goingToCost[graph[neighbourIndex]] = World.GetInstance().hexes[neighbourIndex].GetMPCost();
                    }
                }
            }
        }

        public List<Vector3i> FindPath(SearcherData data)
        {
            // Returns null when either endpoint is not in the graph, or (through RecreatePath)
            // when the destination is never reached.
            if (!graph.ContainsKey(data.from) || !graph.ContainsKey(data.to))
                return null;

            start = graph[data.from];
            destination = graph[data.to];
            searched = new Dictionary<Node, Node>();
            cumulativeCost = new Dictionary<Node, int>();
            heuristicCost = new Dictionary<Node, int>();
            potentials = new List<Node>();

            searched[start] = start;
            cumulativeCost[start] = 0;
            PotentNeightbours(start, data);
            while (potentials.Count > 0)
            {
                // The loop stops as soon as the destination has been recorded, not when it is
                // picked from the open list. When from equals to, the destination is recorded
                // before the loop, and the path is just the start position.
                if (searched.ContainsKey(destination))
                {
                    break;
                }
                Node current = GetBestNext();
                if (current == null)
                {
                    break;
                }
                PotentNeightbours(current, data);
            }
            return RecreatePath();
        }

        protected virtual void PotentNeightbours(Node from, SearcherData data)
        {
            potentials.Remove(from);
            foreach (var node in from.goingToCost)
            {
                if (AddNode(from, node.Key, data))
                    potentials.Add(node.Key);

            }
        }

        protected virtual bool AddNode(Node from, Node current, SearcherData data)
        {
            // Relaxation updates a neighbour only when the new route is strictly cheaper. Example:
            // from at cost 3 plus a step cost of 2 gives 5, and a neighbour 4 hexes from the
            // destination then gets priority 9.
            int newCost = cumulativeCost[from] + data.MovementCost(from, current);
            if (cumulativeCost.ContainsKey(current) && cumulativeCost[current] <= newCost)
                return false;

            searched[current] = from;
            cumulativeCost[current] = newCost;
            heuristicCost[current] = newCost + HexCoordinates.HexDistance(current.position, destination.position);

            return true;
        }

        protected virtual Node GetBestNext()
        {
            Node best = null;
            foreach (var node in potentials)
            {
                // The strict comparison keeps the earliest of equally ranked nodes.
                if (best == null || heuristicCost[best] > heuristicCost[node])
                {
                    best = node;
                }
            }
            return best;
        }

        protected virtual List<Vector3i> RecreatePath()
        {
            if (!searched.ContainsKey(destination))
            {
                return null;
            }
            var currentNode = destination;
            List<Vector3i> path = new List<Vector3i>();
            // Walks predecessors back to start and inserts each at the front, so the list runs
            // from start to destination inclusive.
            while (currentNode != start)
            {
                path.Insert(0, currentNode.position);
                currentNode = searched[currentNode];
            }
            path.Insert(0, start.position);
            return path;
        }

        public List<Vector3i> FindArea(Vector3i from, int max, SearcherData data)
        {
            if (!graph.ContainsKey(from) || max < 1)
                return null;

            // Overwrites the from and to fields of the caller's data.
            data.from = from;
            data.to = from;
            start = graph[from];
            maxCost = max;
            searched = new Dictionary<Node, Node>();
            cumulativeCost = new Dictionary<Node, int>();
            potentials = new List<Node>();

            searched[start] = start;
            cumulativeCost[start] = 0;
            PotentNeightboursArea(start, data);
            while (potentials.Count > 0)
            {
                // Takes the most recently added node; a node can be expanded again whenever
                // AddNodeArea finds it a cheaper route.
                Node current = potentials[potentials.Count - 1];
                if (current == null)
                {
                    break;
                }
                PotentNeightboursArea(current, data);
            }
            return RecreatePathArea();
        }

        protected virtual void PotentNeightboursArea(Node from, SearcherData data)
        {
            potentials.Remove(from);
            if (cumulativeCost[from] == maxCost)
                return;

            foreach (var node in from.goingToCost)
            {
                // A neighbour is always recorded when its route is cheaper, but queued only while
                // below maxCost. Example with max 3: a neighbour at cost 2 is queued, one at 3 is
                // kept unexpanded, and one at 4 is stored but filtered out later.
                if (AddNodeArea(from, node.Key, data) && cumulativeCost[node.Key] < maxCost)
                    potentials.Add(node.Key);
            }
        }

        protected virtual bool AddNodeArea(Node from, Node current, SearcherData data)
        {
            int newCost = cumulativeCost[from] + data.MovementCost(from, current);
            if (cumulativeCost.ContainsKey(current) && cumulativeCost[current] <= newCost)
                return false;

            searched[current] = from;
            cumulativeCost[current] = newCost;

            return true;
        }

        protected virtual List<Vector3i> RecreatePathArea()
        {
            List<Vector3i> area = new List<Vector3i>();
            // Includes start at cost 0 and every recorded node within maxCost, in dictionary
            // order.
            foreach (var node in cumulativeCost)
            {
                if (node.Value <= maxCost)
                {
                    area.Add(node.Key.position);
                }
            }
            return area;
        }
    }
}
