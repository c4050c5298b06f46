/*
 * Creates building actors by instantiating a prefab from Resources under the world's "ActorsRoot"
 * object and adding a BuildingActor component. The component also keeps its own copy of the hex
 * position it was last given.
 */
using HoneyFramework;
using UnityEngine;

public class BuildingActor : Actor
{
    public Vector3i position;

    public BuildingActor()
    {

    }

    /// <summary>
    /// Returns null and logs an error when the prefab is missing; scale is applied uniformly on all
    /// three axes.
    /// </summary>
    public static BuildingActor CreateBuilding(string path, float scale = 1f)
    {
        GameObject prefab = Resources.Load(path, typeof(GameObject)) as GameObject;
        if (prefab == null)
        {
            Debug.LogError("Missing resource: " + path);
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        if (go == null) return null;

        GameObject actorsRoot = GameObjectUtils.FindByName(World.instance.gameObject, "ActorsRoot");
        go.transform.SetParent(actorsRoot.transform);
        go.transform.localScale = Vector3.one * scale;


        BuildingActor ba = go.AddComponent<BuildingActor>();
        return ba;

    }

    public override void SetHexPosition(Vector3i position)
    {
        base.SetHexPosition(position);

        // Stored after the base call so the public field mirrors the last placement.
        this.position = position;

    }
}
