/*
 * Scene singleton that maps material names to the Material assets listed in its materials list, so
 * other code can fetch a material by name through the static GetMaterial.
 */
using UnityEngine;
using System.Collections.Generic;

public class MHMaterialLibrary : MonoBehaviour {

    public static MHMaterialLibrary instance = null;

    private void Awake()
    {
        instance = this;
    }

    public List<Material> materials = new List<Material>();
    private Dictionary<string, Material> matDictionary = new Dictionary<string, Material>();

    // Use this for initialization
    void Start () {
        foreach (Material m in materials)
        {
            // A later entry with a duplicate name overwrites an earlier one.
            matDictionary[m.name] = m;
        }
    }

    /// <summary>
    /// Returns null before Awake has run and for unknown names; a lookup made before Start finds an
    /// empty dictionary.
    /// </summary>
    public static Material GetMaterial(string name)
    {
        if (instance == null)
            return null;
        if (instance.matDictionary.ContainsKey(name) == false)
            return null;

        return instance.matDictionary[name];
    }
}
