/*
 * Plain data holder pairing a prefab string with a Vector3 position.
 */
using UnityEngine;

public class BuildingData {
    public string prefab;
    public Vector3 position;
}
