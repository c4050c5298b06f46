/*
 * Lets Unity keep a name-to-sprite-list dictionary, which it cannot serialize, by flattening it
 * into two parallel lists before saving and rebuilding the dictionary after loading. Entry i in
 * sprites belongs to the atlas named at entry i in referenceAtlasNames.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ImageManager : MonoBehaviour,  ISerializationCallbackReceiver {

    public HoneyFramework.Dictionary<List<Sprite>> atlasses = new HoneyFramework.Dictionary<List<Sprite>>();

    [SerializeField]
    List<Sprite> sprites = new List<Sprite>();
    [SerializeField]
    List<string> referenceAtlasNames = new List<string>();

    public void OnBeforeSerialize()
    {
        sprites.Clear();
        referenceAtlasNames.Clear();

        // Each sprite is stored with its atlas name beside it: atlas "A" with two sprites gives
        // two entries, both named "A". An empty atlas gives no entries, so it does not survive a
        // save and load.
        foreach (var atlasName in atlasses.names)
        {
            foreach (var atlas in atlasses[atlasName])
            {
                sprites.Add(atlas);
                referenceAtlasNames.Add(atlasName);
            }
        }
    }

    /// <summary>
    /// The dictionary is rebuilt from the parallel lists. The parallel lists are
    /// then emptied.
    /// </summary>
    public void OnAfterDeserialize()
    {
        atlasses = new HoneyFramework.Dictionary<List<Sprite>>();
        for (int i = 0; i < sprites.Count; i++)
        {
            string referenceAtlasName = referenceAtlasNames[i];
            if (!atlasses.ContainsKey(referenceAtlasName))
            {
                atlasses[referenceAtlasName] = new List<Sprite>();
            }
            atlasses[referenceAtlasName].Add(sprites[i]);
        }

        sprites.Clear();
        referenceAtlasNames.Clear();
    }
}
