/*
 * Logs this object's hierarchy through GameObjectUtils.PrintHierarchy when it is created and again
 * when it is destroyed.
 */
using UnityEngine;
using HoneyFramework;

namespace TheAwakening
{
    public class DebugMonoBehaviour : MonoBehaviour
    {
        void Awake()
        {
            GameObjectUtils.PrintHierarchy(transform, "Item " + gameObject.name + " created ");
        }

        void OnDestroy()
        {
            GameObjectUtils.PrintHierarchy(transform, "Item " + gameObject.name + " Destroyed ");
        }
    }
}
