/*
 * Keeps hex markers in static dictionaries, one per layer, with at most one marker per hex in each
 * layer. SetMarkerType picks the layer from the marker type, and the clear methods empty a whole
 * layer, one hex of a layer, or one type across all layers.
 */
using System.Collections.Generic;

namespace HoneyFramework
{
    /// <summary>
    /// Markers drawn on hexes, kept as data in two layers: Ownership holds the group markers
    /// (enemies), Extra the passing ones (movement).
    /// </summary>
    public class HexMarkers
    {
        public enum Layer
        {
            Extra,
            Ownership
        }

        public enum MarkerType
        {
            Enemy,
            Movement
        }

        public static Dictionary<Layer, Dictionary<Vector3i, MarkerType>> markers = new Dictionary<Layer, Dictionary<Vector3i, MarkerType>>() {
            { Layer.Extra, new Dictionary<Vector3i, MarkerType>() },
            { Layer.Ownership, new Dictionary<Vector3i, MarkerType>() }
        };

        public static void SetMarkerType(Vector3i position, MarkerType type)
        {
            // Movement goes to Extra and every other type to Ownership, so setting Enemy on a hex
            // replaces whatever Ownership marker it had.
            Layer layer = type == MarkerType.Movement ? Layer.Extra : Layer.Ownership;
            markers[layer][position] = type;
        }

        public static void ClearMarkerLayer(Layer layer)
        {
            markers[layer].Clear();
        }

        public static void ClearMarkerLayer(Vector3i position, Layer layer)
        {
            // Removing a hex that has no marker does nothing.
            markers[layer].Remove(position);
        }

        /// <summary>
        /// Removes every marker of that type, whatever its layer.
        /// </summary>
        public static void ClearMarkerLayerOf(MarkerType type)
        {
            foreach (Dictionary<Vector3i, MarkerType> layer in markers.Values)
            {
                // Keys are collected first and removed afterwards, because a Dictionary cannot be
                // changed while it is being enumerated.
                List<Vector3i> found = new List<Vector3i>();
                foreach (KeyValuePair<Vector3i, MarkerType> kv in layer)
                {
                    if (kv.Value == type)
                        found.Add(kv.Key);
                }
                foreach (Vector3i position in found)
                    layer.Remove(position);
            }
        }
    }
}
