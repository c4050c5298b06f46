/*
 * Holds the per-search state for a hex path-finder: the start and goal positions, the hexes near
 * the player's village that get discounted, and the hexes near visible AI groups that get
 * penalized. FindDiscountAreas and FindVisibleEnemies fill the two lists, and MovementCost reads
 * them when it prices each step, so they should be filled and from/to set before a search runs.
 * While a list is null or empty, MovementCost ignores it and uses the node's stored cost.
 */
using HoneyFramework;
using System.Collections.Generic;
using System.Linq;
using TheAwakening;

namespace SyroVia
{
    // temporary view data, helps in path-finding
    public class SearcherData
    {
        /// <summary>
        /// Set by FindDiscountAreas; stepping onto any hex in this list costs 1.
        /// </summary>
        public List<Vector3i> discountLocations = null;

        // temp store costy locations outside us
        public List<Vector3i> extraCosty = null;

        public Vector3i from = Vector3i.Zero;
        public Vector3i to = Vector3i.Zero; 

        
        /// <summary>
        /// A step into the goal or start keeps its stored cost. Otherwise the penalty is checked
        /// before the discount, so a hex in both lists is penalized. With a stored cost of 3, a
        /// penalized hex costs 13, a discounted one costs 1, and any other costs 3.
        /// </summary>
        public int MovementCost(Node fromNode, Node toNode)
        {
            // Nodes with no recorded cost to toNode fall through to the 1000 charge below.
            if (fromNode.goingToCost.TryGetValue(toNode, out int t))
            {
                // its okay, since the location were going we already know its buildable
                if (toNode.position == to)
                {
                    return t;
                }
                
                if (toNode.position == from)
                {
                    // no need lol
                    return t;
                }

                // costy outside
                if (extraCosty != null)
                {
                    if (extraCosty.Count > 0)
                    {
                        if (extraCosty.Contains(toNode.position))
                        {
                            return t + 10;
                        }
                    }                    
                }


                // discounts reduce their cost
                if (discountLocations != null)
                {
                    if (discountLocations.Count > 0)
                    {
                        if (discountLocations.Contains(toNode.position))
                        {
                            return 1;
                        }
                    }
                }

                return t;
            }

            // very costy
            return 1000;
        }

        public void FindDiscountAreas()
        {
            discountLocations = FindDiscountAreasSD();
        }

        public static List<Vector3i> FindDiscountAreasSD()
        {
            Settlement settlement = Player.GetInstance().FindPlayerVillage();
            // Banners with the radius-2 tag are searched first, so the widest matching range wins.
            CountEntityBase findBanner = settlement.GetBuildings().Find((o) => { return o.entity.GetAsItem().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_INCREASE_GATHERING_RADIUS_2, 1); });
            if (findBanner != null)
            {
                // Returns the hexes within this radius of the village position: 3 for the first
                // tag, 2 for the second, and 1 if neither is present.
                return HexNeighbors.GetRange(settlement.GetPosition(), 3);
            }

            findBanner = settlement.GetBuildings().Find((o) => { return o.entity.GetAsItem().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_INCREASE_GATHERING_RADIUS_1, 1); });
            if (findBanner != null)
            {
                return HexNeighbors.GetRange(settlement.GetPosition(), 2);
            }
            return HexNeighbors.GetRange(settlement.GetPosition(), 1);
        }

        public void FindVisibleEnemies(Vector3i nearLocation)
        {
            // Builds a new list on each call, so penalties from an earlier call are dropped.
            extraCosty = new List<Vector3i>();

            for (int e = 0; e < Expedition.expeditions.Count; e++)
            {
                Expedition exp = Expedition.expeditions[e];
                Vector3i expLoc = exp.GetPosition();

                // only ai is an issue
                if (exp.Owner == GroupBase.GroupOwner.AI)
                {

                    // dont need to calc for things far away
                    if (HexCoordinates.HexDistance(expLoc, nearLocation) <= 10)
                    {
                        Hex captureHex = World.GetInstance().GetHexAt(expLoc);

                        // Expeditions count only when their hex is fully Visible.
                        if (captureHex.GetVisibility() == Hex.Visibility.Visible)
                        {
                            extraCosty.Add(captureHex.position);
                        }
                    }
                }
            }

            for (int e = 0; e < Settlement.settlements.Count; e++)
            {
                Settlement exp = Settlement.settlements[e];
                Vector3i expLoc = exp.GetPosition();

                // only ai is an issue
                if (exp.Owner == GroupBase.GroupOwner.AI)
                {

                    // dont need to calc for things far away
                    if (HexCoordinates.HexDistance(expLoc, nearLocation) <= 10)
                    {
                        Hex captureHex = World.GetInstance().GetHexAt(expLoc);

                        // Settlements count in any visibility state other than NotVisible.
                        if (captureHex.GetVisibility() != Hex.Visibility.NotVisible)
                        {
                            extraCosty.Add(captureHex.position);
                        }
                    }
                }
            }

        }
    }

}
