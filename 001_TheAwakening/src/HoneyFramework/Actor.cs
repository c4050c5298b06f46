/*
 * Base component for objects placed on the hex world. It moves its transform either from hex
 * coordinates, converted through HexCoordinates.HexToWorld3D, or from a world position whose
 * height is replaced by the terrain height. Subclasses can override hex placement, destruction and
 * the rendering flag.
 */
using UnityEngine;

namespace HoneyFramework
{
    public class Actor : MonoBehaviour {

        public bool isRendering;

        /// <summary>
        /// Forwards the hex's position, so overriding the Vector3i overload changes both entry
        /// points.
        /// </summary>
        public void SetHexPosition(Hex location)
        {
            SetHexPosition(location.position);
        }

        public virtual void SetHexPosition(Vector3i position)
        {
            Vector3 worldposition = HexCoordinates.HexToWorld3D(position);
            transform.localPosition = worldposition;
        }

        public void SetWorldPosition(Vector3 position)
        {
           // Only x and z of the argument are kept; y is snapped to the world height, and the
           // result is written as a local position, relative to the parent.
           float height = World.GetWorldHeightAt(position);
            position.y = height;

            transform.localPosition = position;
        }

        public virtual void DestroyObject()
        {
            GameObject.Destroy(gameObject);
        }

        public virtual void IsRendering(bool value)
        {
            isRendering = value;
        }
    }
}
