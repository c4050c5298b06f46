/*
 * Drives the fog-of-war overlay: a component on the world's "FOG" object feeds a shader with the
 * shared hex data texture and with camera matrices. Hexes queued through AddDirtyHex are turned
 * into colours in the data texture on the next LateUpdate, according to each hex's visibility.
 * hexesVisibleTemporarly holds the hexes currently shown as fully visible, so that
 * UpdateCurentPlayerVisibility can return those no longer seen to Shadowed. The static lists
 * outlive any component, and Clear empties both of them.
 */
using System.Collections.Generic;
using UnityEngine;

using TheAwakening;

namespace HoneyFramework{
    public class FogOfWar : MonoBehaviour {

        private Material fogMaterial;

        /// <summary>
        /// Hexes whose colour in the data texture must be refreshed on the next LateUpdate; static,
        /// so it can be filled before the component exists.
        /// </summary>
        private static List<Hex> dirtyHexes = new List<Hex>();
        /// <summary>
        /// Hexes currently shown fully visible, either seen by player groups or revealed
        /// temporarily; consulted to decide which ones go back to Shadowed.
        /// </summary>
        private static List<Hex> hexesVisibleTemporarly = new List<Hex>();


        public static void Initialize(){
            // Initialize the fog plane
            World world = World.GetInstance();
            GameObject fogPlane = GameObjectUtils.FindByName(world.gameObject, "FOG");
            // The check stops a second FogOfWar from being added, which would register every
            // listener twice.
            if(fogPlane.GetComponent<FogOfWar>() == null){
                fogPlane.AddComponent<FogOfWar>();
            }
        }

        public static void AddDirtyHex(Hex h){
            dirtyHexes.Add(h);
        }

	// Use this for initialization
	void Start () {

        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();

        meshRenderer.sortingOrder = 200;
        meshRenderer.material.SetTexture("_DataTexture", HexTextureData.GetDataTexture());
        meshRenderer.material.SetVector("_DataSettings", HexTextureData.GetDataTextureSettings());

        // The per-renderer material instance is kept so the event handlers change the same
        // material the plane draws with.
        fogMaterial = meshRenderer.material;

        // Listeners are linked to this component so OnDestroy can remove all of them in one call.
        MHEventSystem.RegisterListener(MHEvent.Name.FORMATION_STOPPED, this.FormationStopped, this);
        MHEventSystem.RegisterListener(MHEvent.Name.HEX_DATA_TEXTURE_UPDATED, this.UpdateTexture, this);
        MHEventSystem.RegisterListener(MHEvent.Name.GAMEPLAY_AMBIENT_LIGHT_CHANGE, this.UpdateAmbient, this);
	}

    void OnDestroy() {
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
    }

    public static void SetVisibility(bool visible){
        World world = World.GetInstance();
        GameObject fogPlane = GameObjectUtils.FindByName(world.gameObject, "FOG");
        fogPlane.SetActive(visible);
    }
	
	// Update is called once per frame
	void LateUpdate () {

      // Returning this early also leaves the dirty hexes queued until a main camera exists.
      if (Camera.main == null)
            return;

        // update the dirtyhex color between black and white
        if(dirtyHexes.Count > 0) {
            foreach(Hex h in dirtyHexes) {
                Color c;
                switch(h.GetVisibility()) {
                    case Hex.Visibility.NotVisible:
                        c = Color.black;
                        break;

                    case Hex.Visibility.Shadowed:
                        // Shadowed differs from white only in its red channel (0.2 instead of 1).
                        c = new Color(0.2f, 1, 1, 1);
                        break;

                    case Hex.Visibility.FullyVisible:
                        c = Color.white;
                        break;

                    default:
                        c = Color.white;
                        break;
                }
                HexTextureData.SetHexData(h.position, 0, c);
            }

            // The list is cleared after the loop, because modifying it during the foreach would
            // throw.
            dirtyHexes.Clear();
        }


    	// move the fog over the camera center
    	Vector3 p = CameraControler.GetInstance().transform.position;
    	// The plane follows the camera controller at a fixed height of 1, offset by 15 along z.
    	p.y = 1;
      p.z += 15;
    	transform.position = p;


        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        // The inverse of projection times view maps clip-space positions back to world space for
        // the shader.
        Matrix4x4 matrix =  (Camera.main.projectionMatrix *  Camera.main.worldToCameraMatrix).inverse;
        meshRenderer.material.SetMatrix("_ViewProjectInverse", matrix);
	}


    public void UpdateTexture(object pObject, System.EventArgs e) {
        fogMaterial.SetTexture("_DataTexture", HexTextureData.GetDataTexture());
    }

    public void UpdateAmbient(object pObject, System.EventArgs e) {
        // The event is expected to carry the new ambient colour as t0 of a HoneyEvent<Color>.
        HoneyEvent<Color> t = e as HoneyEvent<Color>;
        fogMaterial.SetColor("_AmbientColor", t.t0);
    }

    /// <summary>
    /// Visibility is recomputed only when the stopped formation belongs to a player-owned
    /// expedition; other stops leave the fog unchanged.
    /// </summary>
    public void FormationStopped(object pObject, System.EventArgs e) {
        Formation f = pObject as Formation;

        if(f!= null){
            Expedition expedition = Expedition.expeditions.Find(o => o.LocalFormation == f);

            if (expedition != null && expedition.Owner == GroupBase.GroupOwner.Player) {
                FogOfWar.UpdateCurentPlayerVisibility();
            }
        }

    }

    /// <summary>
    /// After a load, NotVisible hexes are set FullyVisible and remembered, and Shadowed hexes are
    /// set Shadowed again, both with the flag true. The next UpdateCurentPlayerVisibility then
    /// shades the remembered hexes that no player group sees. The local dirtyHexes hides the static
    /// field, so the static queue is not touched here.
    /// </summary>
    public static void UpdateAfterLoad(){
        // reloading the opponents visibility
        Dictionary<Vector3i, Hex> hexes = World.GetInstance().hexes;
        List<Hex> dirtyHexes = new List<Hex>();
        foreach(KeyValuePair<Vector3i, Hex> kvp in hexes) {
            if(kvp.Value.GetVisibility() == Hex.Visibility.NotVisible) {
                dirtyHexes.Add(kvp.Value);
                kvp.Value.SetVisibility(Hex.Visibility.FullyVisible, true);
            }else if(kvp.Value.GetVisibility() == Hex.Visibility.Shadowed) {
                kvp.Value.SetVisibility(Hex.Visibility.Shadowed, true);
            }
        }

        hexesVisibleTemporarly = dirtyHexes;

    }

    /// <summary>
    /// Collects the hexes seen by every player group without duplicates and shades the previously
    /// visible hexes that are missing from that set. It then marks each seen hex fully visible and
    /// stores the set as the new hexesVisibleTemporarly. Example: previous {A,B} and now seen {B,C}
    /// gives A Shadowed, with B and C FullyVisible.
    /// </summary>
    public static void UpdateCurentPlayerVisibility() {

        // find the player groups hexes that are visible
        List<Hex> vhexes = new List<Hex>();

        List<GroupBase> groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
        
        Dictionary<Vector3i, Hex> hexes = World.GetInstance().hexes;
        foreach(GroupBase group in groups) {
            
            List<Vector3i> visibleHexes = group.GetVisibleLocations();
            foreach(Vector3i vPos in visibleHexes) {
                // Positions outside the world's hex dictionary are skipped.
                if(hexes.ContainsKey(vPos)) {
                    if(!vhexes.Contains(hexes[vPos])) {
                        vhexes.Add(hexes[vPos]);
                    }
                }
            }
        }

        // remove the visibility from hexesVisibleTemporarly
        foreach(Hex hbt in hexesVisibleTemporarly) {
            if(vhexes.IndexOf(hbt) < 0) {
                hbt.SetVisibility(Hex.Visibility.Shadowed, false);
            }
        }

        // add the visibility from vhexes
        foreach(Hex hbv in vhexes) {
            hbv.SetVisibility(Hex.Visibility.FullyVisible, false);
        }

        // Replacing the list also drops hexes revealed by path or area reveals; any of them not
        // seen now were shaded just above.
        hexesVisibleTemporarly = vhexes;
             

    }

    /// <summary>
    /// Reveals what the group would see from each position on travelPath. Those hexes join
    /// hexesVisibleTemporarly, so the next UpdateCurentPlayerVisibility shades them unless a group
    /// still sees them.
    /// </summary>
    public static void AddTemporaryPathVisibility(List<Vector3i> travelPath, GroupBase group) {
        // find the path hexes that are visible
        List<Hex> vhexes = new List<Hex>();

        Dictionary<Vector3i, Hex> hexes = World.GetInstance().hexes;
        foreach(Vector3i cPos in travelPath){
            List<Vector3i> visibleHexes = group.GetVisibleLocations(cPos);
            foreach(Vector3i vPos in visibleHexes) {
                if(hexes.ContainsKey(vPos)) {
                    if(!vhexes.Contains(hexes[vPos])) {
                        vhexes.Add(hexes[vPos]);
                    }
                }
            }
        }

        

        foreach(Hex hbv in vhexes) {
            // Hexes already in the list are skipped, so each one is set visible and added only
            // once.
            if(!hexesVisibleTemporarly.Contains(hbv)) {
                hbv.SetVisibility(Hex.Visibility.FullyVisible, false);// not added to buffer as it just temporary visible
                hexesVisibleTemporarly.Add(hbv);
            }
        }

    }

    /// <summary>
    /// Works like the path reveal, but shows exactly the given positions, with no sight range
    /// applied.
    /// </summary>
    public static void ShowTemporarlyPartOfTheMap(List<Vector3i> area) {
        // find the area hexes that are visible
        List<Hex> vhexes = new List<Hex>();

        Dictionary<Vector3i, Hex> hexes = World.GetInstance().hexes;

        foreach(Vector3i cPos in area) {
                                
            if(hexes.ContainsKey(cPos)) {
                if(!vhexes.Contains(hexes[cPos])) {
                    vhexes.Add(hexes[cPos]);
                }
            }

        }

        

        foreach(Hex hbv in vhexes) {
            if(!hexesVisibleTemporarly.Contains(hbv)) {
                hbv.SetVisibility(Hex.Visibility.FullyVisible, false);// not added to buffer as it just temporary visible
                hexesVisibleTemporarly.Add(hbv);
            }
        }

    }



    /// <summary>
    /// Both lists are static, so they keep their hexes until they are emptied here.
    /// </summary>
    public static void Clear() {
        dirtyHexes.Clear();
        hexesVisibleTemporarly.Clear();
    }
}
}
