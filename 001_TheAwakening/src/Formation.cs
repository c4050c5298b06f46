using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using HoneyFramework;
using SyroVia;
using TheAwakening;

/// <summary>
/// A group's figure on the map: an object under the world's "ActorsRoot" that stands on its hex and
/// holds the character models side by side across its direction. GoTo walks it hex by hex,
/// raising FORMATION_MOVING (with the hex it left) on each hex and FORMATION_STOPPED at the end.
/// </summary>
public class Formation : MonoBehaviour
{
    const float MODEL_SPACING = 0.3f;
    const float STEP_TIME = 0.25f;

    public Vector3 direction = Vector3.forward;
    public bool isVisible = true;
    /// <summary>
    /// Set while walking; Gameplay clears it when the formation stops.
    /// </summary>
    public bool formationMovementStarted;

    Vector3i hexPosition;
    List<Actor> characters = new List<Actor>();

    public Vector3i position
    {
        get { return hexPosition; }
        set
        {
            hexPosition = value;
            transform.position = World.GetWorldPositionFromHexPosition(value);
        }
    }

    public static Formation CreateFormation(string name, Vector3i position)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(GameObjectUtils.FindByName(World.instance.gameObject, "ActorsRoot").transform);
        Formation f = go.AddComponent<Formation>();
        f.position = position;
        return f;
    }

    /// <summary>
    /// A missing model adds no character.
    /// </summary>
    public void AddCharacter(string resourcePath, float scale)
    {
        GameObject prefab = Resources.Load(resourcePath, typeof(GameObject)) as GameObject;
        if (prefab == null)
        {
            Debug.LogError("Missing resource: " + resourcePath);
            return;
        }
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        go.transform.SetParent(transform, false);
        go.transform.localScale = Vector3.one * scale;
        characters.Add(go.AddComponent<Actor>());
    }

    public List<Actor> GetCharacterActors()
    {
        return characters;
    }

    public void InitializeModelPositions()
    {
        Vector3 side = new Vector3(direction.z, 0f, -direction.x);
        for (int i = 0; i < characters.Count; i++)
            characters[i].transform.localPosition = side * ((i - (characters.Count - 1) * 0.5f) * MODEL_SPACING);
    }

    public void UpdateModelsVisibility()
    {
        foreach (Actor a in characters)
        {
            a.gameObject.SetActive(isVisible);
            a.IsRendering(isVisible);
        }
    }

    /// <summary>
    /// Takes the same route as Gameplay's path preview, lets Gameplay cut it to what the group can
    /// walk (MP, encounters), then walks it. Gameplay stays busy until the formation stops.
    /// </summary>
    public void GoTo(Vector3i target)
    {
        if (formationMovementStarted)
            return;
        SearcherData data = new SearcherData();
        data.from = position;
        data.to = target;
        Expedition exp = Expedition.expeditions.Find(o => o.LocalFormation == this);
        if (exp != null && exp.Owner == GroupBase.GroupOwner.Player)
            data.FindDiscountAreas();
        List<Vector3i> hexes = Gameplay.GetInstance().mhPathfinder.FindPath(data);
        if (hexes == null)
            return;

        List<Vector3> path = hexes.ConvertAll(h => World.GetWorldPositionFromHexPosition(h));
        Gameplay.GetInstance().ProcessMovementPath(this, ref path);
        formationMovementStarted = true;
        Gameplay.GetInstance().GameplayBusy = true;
        StartCoroutine(Walk(path));
    }

    IEnumerator Walk(List<Vector3> path)
    {
        for (int i = 1; i < path.Count; i++)
        {
            Vector3 from = transform.position;
            for (float t = 0f; t < STEP_TIME; t += Time.deltaTime)
            {
                transform.position = Vector3.Lerp(from, path[i], t / STEP_TIME);
                yield return null;
            }
            Vector3i left = hexPosition;
            position = HexCoordinates.GetHexCoordAt(path[i]);
            MHEventSystem.TriggerEvent(MHEvent.Name.FORMATION_MOVING, this, new DataEvent(left));
        }
        MHEventSystem.TriggerEvent(MHEvent.Name.FORMATION_STOPPED, this, null);
    }

    public void DestroyObject()
    {
        GameObject.Destroy(gameObject);
    }
}
