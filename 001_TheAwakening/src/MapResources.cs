/*
 * Shows resource markers over map hexes. ShowResources hides the marker layer, builds a panel for
 * each hex with a matching resource in the chunks that are rendered now, and subscribes to chunk
 * visibility and camera events. Stop destroys every panel, clears all tracking, restores the
 * marker layer and unsubscribes. hexPanels maps each hex to its panel, and requestingChunks lists
 * the visible chunks that need that panel; a panel is destroyed when its list empties. The single
 * instance is created by Initialize and stored in Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Linq;

using HoneyFramework;
using TheAwakening;

public class MapResources : MonoBehaviour {
    static MapResources instance;
    /// <summary>
    /// Five prefabs indexed by resource count minus one, so a hex showing three resources uses
    /// MarkerResource3 at index 2.
    /// </summary>
    GameObject[] visualBases;
    Coroutine positionUpdater;
    
    Dictionary<Hex, GameObject> hexPanels = new Dictionary<Hex, GameObject>();
    Dictionary<Hex, List<Chunk>> requestingChunks = new Dictionary<Hex, List<Chunk>>();
    List<Chunk> visibleChunks = new List<Chunk>();
    bool showing;


    public static MapResources GetInstance() { 
        return instance;
    }

    /// <summary>
    /// Must run before the static helpers below, which dereference GetInstance without a null
    /// check.
    /// </summary>
    public static void Initialize() {
        if (instance == null) {
            GameObject go = new GameObject("MapResources");
            
            go.transform.SetParent (GUIManager.GetInstance().layers [GUIManager.UILayer.LayerResources].transform);
            go.AddComponent<MapResources>(); 


        }
    }

    void Awake() {
        instance = this;
        List<GameObject> vbf = new List<GameObject>();
        for(int i=1; i <=5; i++) {
            vbf.Add(Resources.Load("UI/MarkerResource" + i) as GameObject);
        }
        visualBases = vbf.ToArray();
    }
    public void Stop() {
        // When nothing is shown a second call does nothing.
        if (showing == false) return;
        if (positionUpdater != null) {
            StopCoroutine(positionUpdater);
            positionUpdater = null;
        }

        foreach(var kv in hexPanels) {
            Destroy(kv.Value);
        }
        hexPanels.Clear();
        requestingChunks.Clear();
        visibleChunks.Clear();
        
        CanvasGroup plg = GUIManager.GetInstance().layers[GUIManager.UILayer.LayerMarkers].GetComponent<CanvasGroup>();
        plg.alpha = 1;

        MHEventSystem.UnRegisterListenersLinkedToObject(this);
        showing = false;
    }

    public void OnDestroy() {
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
    }

    public static void SwitchResourcesVisibility() {
        if (GetInstance().showing) {
            GetInstance().Stop();
        } else {
            GetInstance().ShowResources();
        }
    }

    public static bool IsVisible() {
        return GetInstance().showing;
    }

    public static void StopResourcesVisibility() {
        if (GetInstance().showing) {
            GetInstance().Stop();
        }
    }

    public void ShowResources() {
        // Stopping first makes each show rebuild every panel from scratch.
        Stop();

        // First initial pass.
        InitializingVisibleResources();
        MHEventSystem.RegisterListener(MHEvent.Name.CHUNK_VISIBLE, ChunkVisible, this);
        MHEventSystem.RegisterListener(MHEvent.Name.CHUNK_INVISIBLE, ChunkInVisible, this);
        MHEventSystem.RegisterListener(MHEvent.Name.CAMERA_MOVED, CameraMoved, this);

        CanvasGroup plg = GUIManager.GetInstance().layers[GUIManager.UILayer.LayerMarkers].GetComponent<CanvasGroup>();
        plg.alpha = 0;
        showing = true;
    }
    /// <summary>
    /// Adds panels around one position without a chunk and without registering listeners. Those
    /// hexes record a null chunk, and a later Stop removes them.
    /// </summary>
    public void ShowResourcesAt(Vector3i position, int radius = 1) {
        InitializingResources(HexNeighbors.GetRange(position, radius));

        CanvasGroup plg = GUIManager.GetInstance().layers[GUIManager.UILayer.LayerMarkers].GetComponent<CanvasGroup>();
        plg.alpha = 0;
        showing = true;
    }

    void InitializingResources(List<Vector3i> hexes) {
        var prs = Player.GetInstance().GetAllAvaliableToPlayerResourcesDict();
        foreach (var h in hexes) {
            Hex hex = World.GetInstance().GetHexAt(h);
            if (hex != null && hex.localResources.Count > 0) {
                AddHex(hex, null, prs);
            }
        }
    }
    void InitializingVisibleResources() {
        var prs = Player.GetInstance().GetAllAvaliableToPlayerResourcesDict();


        foreach (var chunk in World.GetInstance().chunks) {
            Renderer r = chunk.Value.chunkObject.GetComponent<Renderer>();
            if (r.isVisible) {
                visibleChunks.Add(chunk.Value);
                var hxEnum = chunk.Value.hexesCovered.GetEnumerator();
                while (hxEnum.MoveNext()) {
                    AddHex(hxEnum.Current.Value, chunk.Value, prs);
                }

            }
        }
    }

    void AddHex(Hex hex, Chunk chunk, Dictionary<Tag, int> resources) {
        // Hidden hexes, hexes with no resources and null hexes never get a panel.
        if (hex == null || hex.GetVisibility() == Hex.Visibility.NotVisible || hex.localResources.Count ==0) return;
        // A hex already tracked for some chunk only gains this chunk as another requester, with no
        // duplicates, so the panel survives until every requesting chunk goes invisible.
        if (chunk != null && requestingChunks.ContainsKey(hex)) {
            if (!requestingChunks[hex].Contains(chunk)) {
                requestingChunks[hex].Add(chunk);
            }
        } else {
            // Only resources present in the player's dictionary are shown. More than five cannot
            // be laid out because only five prefabs exist.
            List<RefDBWrapper<Tag>> found = hex.localResources.FindAll(o => { return resources.ContainsKey(o.Get()) == true; });
            if (found.Count > 5) {
                Debug.LogError("More resources than expected! " + found.Count);
                return;
            }
            if (found.Count > 0) {
                requestingChunks[hex] = new List<Chunk>();
                requestingChunks[hex].Add(chunk);

                GameObject visual = visualBases[found.Count-1];
                GameObject newPanel = GameObject.Instantiate (visual);
                newPanel.transform.SetParent (gameObject.transform);
                GUIManager.MovePanelToPosition(newPanel, HexCoordinates.HexToWorld3D(hex.position));


                hexPanels[hex] = newPanel;
                for (int i=0; i< found.Count; i++) {
                    Tag icon = found[i].Get();

                    // The child slots are named Res1 to Res5, so found[0] fills Res1.
                    GameObject res = GameObjectUtils.FindByName(newPanel,"Res"+(i+1));
                    Image bckgrnd = res.GetComponent<Image>();
                    Image icn = GameObjectUtils.FindByNameGetComponent<Image>(res, "SpriteImage");
                    icn.sprite = icon.GetIcon();

                    GliphExtras gl = res.AddComponent<GliphExtras>();
                    gl.itemIdentifier = icon.OIDstring;

                    // A resource whose dictionary value is 0 loses its materials. Any other value
                    // is tinted at 0.7 alpha.
                    if (resources[icon] == 0) {
                        icn.material = null;
                        bckgrnd.material = null;
                    } else {
                        Color tint = new Color(1,1,1, 0.7f);
                        icn.color = tint;
                        bckgrnd.color = tint;
                    }
                }


            }
        }
    }

    /// <summary>
    /// Drops one chunk's claim on a hex. The panel is destroyed only when no chunk is left
    /// requesting it.
    /// </summary>
    void ClearHexByChunk(Hex hex, Chunk chunk) {
        if (requestingChunks.ContainsKey(hex)) {
            List<Chunk> chnks = requestingChunks[hex];
            if (chnks.Contains(chunk)) {
                chnks.Remove(chunk);
                
                if (chnks.Count < 1) {
                    requestingChunks.Remove(hex);
                    Destroy(hexPanels[hex]);
                    requestingChunks.Remove(hex);
                    hexPanels.Remove(hex);
                }
            }
        }
    }
    void ClearNotFrom(List<Chunk> chunks) {
        
        List<Hex> toClear = new List<Hex>();
        // Requester lists are edited in place, but hexes are removed afterwards through toClear,
        // because removing keys during enumeration would break the loop.
        foreach (var chunk in requestingChunks) {
            for (int i = 0; i < chunk.Value.Count; i++) {
                Chunk c = chunk.Value[i];
                // A null chunk comes from ShowResourcesAt. It empties the whole list, so that hex
                // is cleared.
                if (c == null) {
                    chunk.Value.Clear();
                    break;
                }

                if (!chunks.Contains(c)) {
                    chunk.Value.RemoveAt(i);
                    // Stepping back after RemoveAt keeps the next element from being skipped.
                    i--;
                }
            }
            if (chunk.Value.Count == 0) {
                toClear.Add(chunk.Key);
            }
        }
        foreach (Hex hex in toClear) {
            requestingChunks.Remove(hex);
            Destroy(hexPanels[hex]);
            hexPanels.Remove(hex);
        }
    }
    void ChunkVisible(System.Object obj, EventArgs e) {
        // Senders that are not ChunkBehaviour are ignored. A chunk already listed as visible is
        // not added again, so repeated events add nothing.
        if ((obj as ChunkBehaviour) == null) return;

        Chunk chunk = (obj as ChunkBehaviour).owner;
        if (!visibleChunks.Contains(chunk)) {
            visibleChunks.Add(chunk); 

            // The player's resources are fetched again on each event, so newly visible chunks
            // reflect current availability.
            var prs = Player.GetInstance().GetAllAvaliableToPlayerResourcesDict();
            var hxEnum = chunk.hexesCovered.GetEnumerator();
            while (hxEnum.MoveNext()) {
                AddHex(hxEnum.Current.Value, chunk, prs);
                
            }
        }
    }
    void ChunkInVisible(System.Object obj, EventArgs e) {
        if ((obj as ChunkBehaviour) == null) return;

        Chunk chunk = (obj as ChunkBehaviour).owner;
        if (visibleChunks.Contains(chunk)) {
            visibleChunks.Remove(chunk);
            

            var hxEnum = chunk.hexesCovered.GetEnumerator();
            while (hxEnum.MoveNext()) {
                ClearHexByChunk(hxEnum.Current.Value, chunk);
            }
        }
    }

    /// <summary>
    /// Each panel is repositioned from its hex's world position whenever the camera moves.
    /// </summary>
    void CameraMoved(System.Object obj, EventArgs e) {
        foreach(var tup in hexPanels) {
            Hex hex = tup.Key;
            GameObject go = tup.Value;

            GUIManager.MovePanelToPosition(go, HexCoordinates.HexToWorld3D(hex.position));
        }
    }
}
