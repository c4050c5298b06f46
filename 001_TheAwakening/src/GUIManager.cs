/*
 * Creates, tracks and closes every UI panel, and loads the sprite atlases and event images that
 * those panels draw. At startup, Awake records the singleton, collects the Panel subclasses, finds
 * the EventSystem and starts loading event images. Start then waits a few frames, loads the
 * atlases, builds one layer object per UILayer, and opens the splash screen. OpenPanel
 * instantiates a prefab from Resources/UI into a layer and attaches the Panel subclass matching
 * its name. Each open panel is recorded in openPanels and openPanelOrder, and the screen and
 * overlay flags, topmost-panel focus, HUD visibility and music are all derived from those two
 * lists. Each frame, Update offers input to the layers from top to bottom.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Text;
using TheAwakening;

using ProtoBuf;
using System.IO;
using HoneyFramework;
using System;

public class GUIManager : MonoBehaviour
{
	public delegate void DelayedAction();


	/// <summary>
	/// Each member names a folder under Resources/UI/UI Assets, and LoadAtlass uses that name as
	/// the key in the atlas dictionary.
	/// </summary>
	public enum Atlasses
	{
		Items,
		Tags,
		Cards,
		Characters,
		ManageSettlement,
        DeitySelection,
        CharacterClassIcons,
        HUD,
        Misc
	}

    /// <summary>
    /// The order matters: each layer object is created in this order and parented under the same UI
    /// root, so later members draw above earlier ones. The open-panel checks also compare these
    /// values numerically. Max is only the count used when creating the layers.
    /// </summary>
    public enum UILayer
    {
        LayerHelp,
        LayerResources,
        LayerMarkers,
        LayerTurnSummary,
        LayerHUD,
        LayerScreens,
        LayerUnderOverlays,
        LayerOverlays,
        LayerTopOverlays,
        Max
    }

	/// <summary>
	/// Each member's ToString is the prefab path under Resources/UI and the default working name.
	/// The text before the first underscore selects the Panel subclass, so Loading_Veles and
	/// Marker_Camp look for classes named Loading and Marker.
	/// </summary>
	public enum Panels {
		AdventureEditor,
		ButtonHint,
		CardMinigame,
		Credits,
		DeityInfo,
		DeitySelection,
		DemolishPopup,
		DestroyPopup,
		Difficulty,
		DismantlePopup,
		EntityInfo,
		Equip,
		EventLog,
		ExpeditionOverview,
		ExpeditionPresets,
		FightPrompt,
		Filters,
		GameSummaryStats,
		GameSummaryStory,
		GenericPopup,
		GroupInfo,
		Help,
		HUD, //!! IMPORTANT !! (name and Resource path both contain this)
		Intro,
		Inventory,
		LanguageSelect,
		LevelUp,
		Loading_Veles,
		Loading_Horos,
		Loading_Lada,
		Loading_Mokosh,
		Loading_Morena,
		Loading_Perun,
		Loading_Svarog,
		Loading_Zorya,
		Logbook,
		MainMenu,
		MassDismantle,
		MoveStack,
		NewExpedition,
		NewProfilePopup,
		PauseMenu,
		Profiles,
		RecipePopup,
		RenamePopup,
		Research,
		ResearchConfirm,
		ResolveEvent,
		ResourceIncome,
		ReshufflePopup,
		SettingsScreen,
		SettlementOverview,
		SettlementTasks,
		Splash2,
		TopNavBar,
		TurnSummary,
		Marker_Camp,
		Marker_Enemy,
		Marker_EnemySpawn,
		Marker_EnemySpawnEvent,
		Marker_EnemySpawnEventGodQuest,
		Marker_Event,
		Marker_EventGodQuest,
		Marker_EventTutorial,
		Marker_Expedition,
		Marker_Treasure,
		Marker_Village,
		MiniHUD,
		MarkerMovementCost,
		MHDebug,
		TurnLimiter,
		None
	}

	/// <summary>
	/// Full names of every non-abstract Panel subclass in Panel's assembly, filled once in Awake.
	/// OpenPanel and SelfTest need this list to be filled before they run.
	/// </summary>
	private static List<string> classNames;
	/// <summary>
	/// Each open panel paired with its instantiated prefab, searched by working name, type or
	/// panelType.
	/// </summary>
	List<Multitype<Panel, GameObject>> openPanels = new List<Multitype<Panel, GameObject>>();
	/// <summary>
	/// Prefabs in the order they were opened. Among panels on the same layer, the one appearing
	/// later here is treated as being on top.
	/// </summary>
	List<GameObject> openPanelOrder = new List<GameObject>();
	static GUIManager instance;
	static int uniqueID = 0;
    /// <summary>
    /// Cached result of whether any panel at LayerScreens or above is open. OpenPanel sets it to
    /// true, and the close paths recompute it from openPanels.
    /// </summary>
    static bool gameplayActivePanelsOpen = false;
    static bool gameplayActiveOverlayPanelsOpen = false;

	public Dictionary<UILayer,GameObject> layers = new Dictionary<UILayer, GameObject>();
	public Dictionary<string,UILayer> stringLayers = new Dictionary<string, UILayer>();
	GameObject uiRoot;
	GameObject inputCover;

	public static EventSystem eventSystem;

	private List<TheAwakening.GroupBase> awaitingPanelMarkerUpdate = new List<TheAwakening.GroupBase>();

    /// <summary>
    /// A value of -1 means no frame rate has been stored yet, so regaining focus leaves the rate
    /// unchanged.
    /// </summary>
    private int storedFramerate = -1;
    void Awake()
    {
        // The singleton and the class-name list are set here, before Start's coroutine opens any
        // panel, because OpenPanel relies on both.
        SettingsScreen.InitializeDisplay();
		instance = this;

		FindAvaliableExtensions<Panel>();
		GameObject tmpEventSystem = GameObjectUtils.FindByName("EventSystem");
		eventSystem = tmpEventSystem.GetComponent<EventSystem>();

        TriggerEventGraphicLoading();

        TtALoader.TtALoader.LoadData();
    }

    /// <summary>
    /// While the window is unfocused, the target frame rate is clamped to between 5 and 15. For
    /// example, 60 becomes 15, 10 stays 10, and -1 becomes 5. The previous value is restored when
    /// focus returns.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        if (!focus)
        {
            storedFramerate = Application.targetFrameRate;
            Application.targetFrameRate = Mathf.Max(5, Mathf.Min(15, storedFramerate));
        }
        else
        {
            if (storedFramerate >= 0)
            {
                Application.targetFrameRate = storedFramerate;
            }
        }
    }

    public static bool GameplayActivePanelsOpen()
	{
        if (GetInstance() == null)
        {
            return false;
        }
		return gameplayActivePanelsOpen;
	}

	static void UpdateGameplayActivePanelsOpen()
	{
		if (GetInstance () == null)
			return;
		
		// Any remaining panel at LayerScreens or above keeps the flag true, so closing one screen
		// while another stays open does not report that no screens are open.
		int index = GetInstance().openPanels.FindIndex(o => o.t0.layer >= UILayer.LayerScreens);
		gameplayActivePanelsOpen = index > -1;
	}

    public static bool OverlayPanelsOpen()
    {
        if (GetInstance() == null)
        {
            return false;
        }
        return gameplayActiveOverlayPanelsOpen;
    }

    static void UpdateOverlayPanelsOpen()
    {
        if (GetInstance() == null)
            return;

        int index = GetInstance().openPanels.FindIndex(o => o.t0.layer >= UILayer.LayerOverlays);
        gameplayActiveOverlayPanelsOpen = index > -1;
    }

    void Start()
	{
		StartCoroutine(LoadingAssets());
	}

	IEnumerator LoadingAssets()
	{
		// The condition i-- > 0 runs for i = 3, 2 and 1, giving three empty frames before the
		// atlases load.
		for (int i = 3; i-- > 0;) yield return null;

		LoadAtlasses();
		yield return null;

		InitializeUIRoot();
		yield return null;

        OpenPanel(Panels.Splash2, UILayer.LayerScreens);
    }

	public GameObject GetInputCover()
	{
		return inputCover;
	}

	/// <summary>
	/// The existing child named Layer becomes LayerHelp, and each other layer is a clone of it
	/// under the same parent. The clones are created in enum order, so LayerTopOverlays ends up
	/// drawn above LayerOverlays and so on. After the loop, the template is moved to the end so the
	/// help layer draws above all the others.
	/// </summary>
	void InitializeUIRoot()
	{
		if (uiRoot == null)
		{
			uiRoot = GameObjectUtils.FindByName(gameObject,"UI Root");
			GameObject temp = GameObjectUtils.FindByName(uiRoot,"Layer");
		
            inputCover = GameObjectUtils.FindByName(uiRoot,"EndTurnCover");


			for(int i=0;i < (int)UILayer.Max;i++)
			{
				if(i == (int)UILayer.LayerHelp)
				{
					temp.name = ((UILayer)i).ToString();
					layers[UILayer.LayerHelp] = temp;
				}
				else
				{
					GameObject newLawer = GameObject.Instantiate(temp) as GameObject;
					newLawer.transform.SetParent(temp.transform.parent,false);
					newLawer.transform.localScale = Vector3.one;
					newLawer.name = ((UILayer)i).ToString();
					layers[(UILayer)i] = newLawer;
				}
				
				stringLayers[((UILayer)i).ToString()] = (UILayer)i;

                // The input cover is moved to the end right after LayerHUD is created, so it sits
                // above the HUD but below every layer cloned afterwards.
                if(i==(int)UILayer.LayerHUD) 
                {
                    inputCover.transform.SetAsLastSibling();
                    inputCover.SetActive(false);
                }

            }
            temp.transform.SetAsLastSibling();
			ItemComparer.Initialize(uiRoot);
			MouseContainer.Initialize(uiRoot);
		}
		MapResources.Initialize();
	}

	public static GUIManager GetInstance()
	{
		return instance;
	}

	public static void LoadAtlasses()
	{
		foreach(Atlasses atl in Enum.GetValues(typeof(Atlasses)))
		{
			LoadAtlass(atl);
		}
	}

	public static Dictionary<string,Dictionary<string,Sprite>> atlas = new Dictionary<string, Dictionary<string, Sprite>> ();
	/// <summary>
	/// Sprites are keyed by their own names, so when two sprites in one folder share a name, the
	/// later one in the load order replaces the earlier. Loading again replaces the whole atlas
	/// entry.
	/// </summary>
	static void LoadAtlass(Atlasses atl)
	{
		string atlasName = atl.ToString();
		Sprite[] sprites = Resources.LoadAll<Sprite> ("UI/UI Assets/" + atlasName);
		Dictionary<string, Sprite> nameAtlas = new Dictionary<string, Sprite> ();
		atlas [atlasName] = nameAtlas;
		for (int i = 0; i < sprites.Length; ++i) {
			nameAtlas [sprites [i].name] = sprites [i];
		}
	}

	public static Sprite GetSprite(Atlasses atlas,string imageName)
	{
		return GetSprite (atlas.ToString (), imageName);
	}

	/// <summary>
	/// A missing atlas or image is logged and null is returned, so callers must handle a null
	/// sprite.
	/// </summary>
	public static Sprite GetSprite(string atlasName, string imageName)
	{
		if (atlas == null || string.IsNullOrEmpty (atlasName)) {
			Debug.LogError ("Error");
		}
		if (atlas.ContainsKey (atlasName)) {
			if (atlas [atlasName].ContainsKey (imageName)) {
				return atlas[atlasName][imageName];
			} else {
				Debug.LogError("atlas " + atlasName+ " is missing " + imageName);
			}
		} else {
			Debug.LogError ("missing atlas " + atlasName);
		}
		return null;
	}

	/// <summary>
	/// The path is split at slashes, and the first two parts are the atlas and image names. For
	/// example, "Items/Sword" looks up image Sword in atlas Items. A path with no slash leaves no
	/// second element to read.
	/// </summary>
	public static Sprite GetSpriteFromPathString(string path)
	{
		string[] split = path.Split ("/".ToCharArray ());
		return GetSprite (split [0], split [1]);
	}

	/// <summary>
	/// Unlike the other IsOpen overloads, this one also requires the panel's status to be below
	/// Closed, so a panel that is closing but still listed counts as not open.
	/// </summary>
	public static bool IsOpen(Panels panel)
	{
		string name = panel.ToString();
		Multitype<Panel, GameObject> res = instance.openPanels.Find(o => (o.t0.GetName() == name));
		return res != null && res.t0 != null && ((int)res.t0.Status) < ((int)Panel.PanelStatus.Closed);
	}

	public static bool IsOpen(System.Type panel)
	{
		return instance.openPanels.Find(o => (o.t0.GetType() == panel)) != null;
    }
	public static bool IsOpen(string workingName)
	{
		return instance.openPanels.Find(o => (o.t0.GetName() == workingName)) != null;
	}

	public static Panel GetIfOpen(string workingName)
	{
		Multitype<Panel, GameObject> multi = instance.openPanels.Find(o => (o.t0.GetName() == workingName));
		if( multi != null)
			return multi.t0;
        return null;
	}

	public static Panel GetIfOpen(Panels panel)
	{
		Multitype<Panel, GameObject> multi = instance.openPanels.Find(o => (o.t0.panelType == panel));
		if( multi != null)
			return multi.t0;
        return null;
	}

	public static Panel GetPanelThenClass(Panels panel,UILayer layer)
	{
		return GetPanelThenClass(panel,layer,false);
	}
	/// <summary>
	/// With unique set, a counter suffix is added to the working name, such as GenericPopup_U3. The
	/// name then never matches an open panel, so a new copy is always created instead of the
	/// existing one being returned.
	/// </summary>
	public static Panel GetPanelThenClass(Panels panel,UILayer layer, bool unique)
	{
		string path = panel.ToString();
		path += unique == true ? GetUniqueID() : string.Empty;
		GameObject go = GetPanel(panel,path,false,layer);
		if(go == null)
			return null;
		return go.GetComponentInChildren<Panel>();
	}
	
	public static T GetPanelThenClass<T>(Panels panel,UILayer layer = UILayer.LayerScreens) where T : Panel
	{
		return GetPanelThenClass<T>(panel,layer,false);
	}
	/// <summary>
	/// This returns the first Panel found under the created object, including inactive children,
	/// cast to T. If that component is not a T, the result is null.
	/// </summary>
	public static T GetPanelThenClass<T>(Panels panel,UILayer layer, bool unique) where T : Panel
	{
		string path = panel.ToString();
		path += unique == true ? GetUniqueID() : string.Empty;
		GameObject go = GetPanel(panel,path,false,layer);
		if(go == null)
			return null;
		Panel[] panels = go.GetComponentsInChildren<Panel>(true);
		if(panels.Length == 0)
			return null;
		return panels[0] as T;
	}


	/// <summary>
	/// The caller's ID is prepended to the panel name, such as ID s1 giving s1Marker_Village. This
	/// lets one marker panel exist per attached object. These panels are set not to block map
	/// input.
	/// </summary>
	public static Panel GetPanelForAttachement(Panels panel, string ID, UILayer layer = UILayer.LayerMarkers)
	{
		string path = panel.ToString();
		string worktingName = ID+path;
		GameObject go = GetPanel(panel,worktingName,false,layer);
		if(go == null)
			return null;
		Panel[] panels = go.GetComponentsInChildren<Panel>(true);
		if(panels.Length == 0)
			return null;
		panels[0].blocksMapInput = false;
		return panels[0];
	}

	/// <summary>
	/// The counter is static and only grows, so suffixes stay distinct for the lifetime of the
	/// process.
	/// </summary>
	static string GetUniqueID()
	{
		++uniqueID;
		return "_U"+uniqueID;
	}

	/// <summary>
	/// When nullIfWereOpen is false and a panel with the working name is still open, OpenPanel
	/// hands back that same panel rather than a new one.
	/// </summary>
	public static GameObject GetPanel(Panels pathName, string workingName, bool nullIfWereOpen, UILayer layer)
	{
		if(nullIfWereOpen && IsOpen(workingName))
			return null;

		Panel created = OpenPanel(pathName,workingName,layer);
		return created.gameObject;
	}

	public static Panel OpenPanel(Panels panel)
	{
		return OpenPanel(panel,panel.ToString(),UILayer.LayerScreens);
	}

	public static Panel OpenPanel(Panels panel, UILayer layer)
	{
		return OpenPanel(panel,panel.ToString(),layer);
	}
	public static Panel OpenPanel(Panels pathType, string workingName, UILayer layer)
	{
		// A panel under the same working name is returned as is while it has not reached
		// Closed, so a second open does not create a duplicate; a dying one is destroyed
		// first so the new instance can take its name.
		Panel temp = GetIfOpen(workingName);
		if(temp != null)
		{
			if(temp.Status < Panel.PanelStatus.Closed)
				return temp;
			else
				temp.ImmediateDeath ();
		}
        
        // The flags are raised before the prefab is created, so code that runs during the
        // PANEL_CHANGE event or during component setup already sees the screen as occupied.
        if (layer>=UILayer.LayerScreens)
        {
            gameplayActivePanelsOpen = true;
        }
        if (layer >= UILayer.LayerOverlays)
        {
            gameplayActiveOverlayPanelsOpen = true;
        }

        var loaded = Resources.Load ("UI/" + pathType);
		GameObject prefab = Instantiate (loaded) as GameObject;

		// Only panels on LayerScreens or LayerOverlays announce a panel change. Markers, the HUD
		// and the other layers open without raising this event.
		if( layer == UILayer.LayerScreens
         || layer == UILayer.LayerOverlays)
		{
        	MHEventSystem.TriggerEvent(MHEvent.Name.PANEL_CHANGE, prefab, null);
		}

		GameObject go = instance.layers[layer];
		prefab.transform.SetParent(go.transform,false);
		prefab.transform.localScale = Vector3.one;
        
        instance.openPanelOrder.Add(prefab);
        
		// The GameObject takes the enum name, not the working name. Lookups by working name
		// therefore go through Panel.panelName in openPanels.
		prefab.name = pathType.ToString();
        prefab.tag = layer.ToString();

		// Only the text before the first underscore selects the class. It matches either a bare
		// class name or one ending in "." plus that text, so classes inside a namespace are found.
		// When nothing matches, a plain Panel is attached.
		string name = loaded.name;
		if (name.Contains ("_")){
			int index = name.IndexOf("_");
			name = name.Substring(0,index);
		}
		int findIndex =  classNames.FindIndex (o => o == name || o.EndsWith ("." + name));
		Panel newPanel = null;

		if (findIndex >= 0) {
			Type type = Type.GetType (classNames[findIndex]);
			newPanel = prefab.AddComponent(type) as Panel;
      	}
		else
		{
      		newPanel = prefab.AddComponent<Panel>();
		}
		newPanel.panelName = workingName;
        newPanel.layer = layer;
        newPanel.panelType = pathType;
		instance.openPanels.Add(new Multitype<Panel,GameObject>(newPanel, prefab));

        // Opening a screen recomputes HUD visibility and focus. Opening anything at LayerHUD or
        // above picks the music of the new top panel.
        if (layer >= UILayer.LayerScreens)
        {
            ScreenStructureChange(true);
        }
		if(layer>= UILayer.LayerHUD)
		{
			GetInstance().PlayTopPanelMusic();
		}
		return newPanel;
	}

	/// <summary>
	/// The types are found by reflection over the assembly that declares T. Only concrete
	/// subclasses are kept, and they are stored by their full names for OpenPanel's suffix match.
	/// </summary>
	private static void FindAvaliableExtensions<T>()
	{
		classNames = new List<string> ();
		var types = from myType in Assembly.GetAssembly (typeof(T)).GetTypes ()
					where myType.IsClass && (myType.IsAbstract == false) &&
									myType.IsSubclassOf (typeof(T))
					select myType;
		foreach (Type t in types) {
			classNames.Add (t.ToString ());
		}
	}

	/// <summary>
	/// For every Panels member, this checks that a prefab exists under Resources/UI and that a
	/// Panel class matches its name before the first underscore. The findings are collected into
	/// StringBuilders. Here the match is exact with IndexOf, so a class inside a namespace counts
	/// as missing even though OpenPanel would find it.
	/// </summary>
	public static void SelfTest()
	{
		Panels[] all = ((Panels[])Enum.GetValues(typeof(Panels)));
		bool missingSome = false;
		StringBuilder sb = new StringBuilder();
		foreach(Panels p in all)
		{
			string path = p.ToString();
			var obj  = Resources.Load("UI/" + path);
			if(obj == null)
			{
				sb.Append("Panel " + path + " is missing in 'Resources/UI/' directory \n");
			}
			string pathName = path;
			if (pathName.Contains ("_")){
				int index = pathName.IndexOf("_");
				pathName = pathName.Substring(0,index);
			}
			int getClassIndex = classNames.IndexOf(pathName);
			if(getClassIndex < 0)
			{
				sb.Append("Panel " + path + " is missing class named:" + pathName + " and will have to use default Panel class\n");
				missingSome = true;
			}
		}

		if (missingSome) {
			StringBuilder toLog = new StringBuilder();
			toLog.AppendLine ("panels available: ");
			foreach (string s in classNames) {
				toLog.AppendLine (s);
			}
		}
	}

	/// <summary>
	/// The position is converted from world space to screen space with the main camera, and only
	/// written when it has changed.
	/// </summary>
	public static void MovePanelToPosition(Component obj, Vector3 worldPosition)
	{
		Vector3 pos = Camera.main.WorldToScreenPoint(worldPosition);
		RectTransform temp = obj.GetComponent<RectTransform>();
		if(temp != null)
		{
			Vector3 oPos = temp.position;
			if(oPos != pos)
				temp.position = pos;
		}
	}

	public static void MovePanelToPosition(GameObject obj, Vector3 worldPosition)
	{
		Vector3 pos = Camera.main.WorldToScreenPoint(worldPosition);
		RectTransform temp = obj.GetComponent<RectTransform>();
		if(temp != null)
		{
			temp.position = pos;
		}
	}

	/// <summary>
	/// The object is deactivated before Destroy, because Destroy only takes effect at the end of
	/// the frame. After removal, the same layer checks as in OpenPanel update the flags, HUD, focus
	/// and music.
	/// </summary>
	public static void ClosePanel(string workingName)
	{
		Panel cp = GUIManager.GetIfOpen (workingName);
        
        if(cp == null)
        {
            return;
        }
		GameObject g = cp.gameObject;
		g.SetActive(false);

        instance.openPanelOrder.Remove(g); 
        Destroy(g);

        int index = instance.openPanels.FindIndex(o=>o.t0==cp);
        instance.openPanels.RemoveAt(index);

        if (cp.layer >= GUIManager.UILayer.LayerScreens)
        {
            UpdateGameplayActivePanelsOpen();
        }
        if (cp.layer >= GUIManager.UILayer.LayerUnderOverlays)
        {
            UpdateOverlayPanelsOpen();
        }
        if (cp.layer >= UILayer.LayerScreens)
        {
            ScreenStructureChange(true);
        }
		if(cp.layer>= UILayer.LayerHUD)
        {
            GetInstance().PlayTopPanelMusic();
        }
    }

    /// <summary>
    /// A panel that is not in openPanels is still deactivated and destroyed, and the layer-based
    /// updates still run for it.
    /// </summary>
    public static void ClosePanel(Panel panel)
    {
        int index = instance.openPanels.FindIndex(o=>o.t0==panel);
        if(panel == null)
        {
            return;
        }
        
		GameObject g = panel.gameObject;
        g.SetActive(false);
        if(index < 0)
        {
            // if panel exist somewhere out of list
            Destroy(g);    
        }
        else
        {
            instance.openPanelOrder.Remove(g); 
            Destroy(g);
            instance.openPanels.RemoveAt(index);
        }

        if (panel.layer >= GUIManager.UILayer.LayerScreens)
        {
            UpdateGameplayActivePanelsOpen();
        }
        if (panel.layer >= GUIManager.UILayer.LayerUnderOverlays)
        {
            UpdateOverlayPanelsOpen();
        }
        if (panel.layer >= UILayer.LayerScreens)
        {
            ScreenStructureChange(true);
        }
		if(panel.layer>= UILayer.LayerHUD)
        {
            GetInstance().PlayTopPanelMusic();
        }
    }

	/// <summary>
	/// Gives keyboard or gamepad selection to the first Button found in the topmost screen.
	/// Selection is cleared if there is no such panel or it has no button.
	/// </summary>
	public static void SetNavigationFocus()
	{
		Panel panel = GetInstance().GetTopmostPanel();
		if (panel == null) {
			eventSystem.SetSelectedGameObject (null);
			return;
		}

		Button b = panel.GetComponentInChildren<Button>();
		if (b != null)
			eventSystem.SetSelectedGameObject (b.gameObject);
		else
			eventSystem.SetSelectedGameObject (null);
		
	}

	/// <summary>
	/// Layers below LayerScreens are ignored. The highest layer wins, and among panels on that
	/// layer the one opened latest, according to openPanelOrder, wins. The result is null when no
	/// screen is open.
	/// </summary>
	public Panel GetTopmostPanel()
	{
		Panel highest = null;
		foreach (Multitype<Panel,GameObject> multi in openPanels) {
			Panel current = multi.t0;
			if (current.layer < UILayer.LayerScreens)
				continue;
			if (highest == null)
				highest = current;
			else {
				if (highest.layer < current.layer)
					highest = current;
				else if (highest.layer == current.layer) {
					int highestIndex = openPanelOrder.IndexOf (highest.gameObject);
					int currentIndex = openPanelOrder.IndexOf (current.gameObject);
					if (highestIndex < currentIndex)
						highest = current;
				}
			}
		}
		return highest;
	}


	/// <summary>
	/// Only panels at LayerHUD or above whose GliphExtras has at least one music loop can compete.
	/// They are ranked the same way as in GetTopmostPanel, and nothing is played if none qualify.
	/// </summary>
	public void PlayTopPanelMusic()
	{
		Panel highest = null;
		GliphExtras gliph = null;
		foreach (Multitype<Panel,GameObject> multi in openPanels) {
			Panel current = multi.t0;
			if (current.layer < UILayer.LayerHUD)
				continue;
			GliphExtras currentGliph = current.GetComponent<GliphExtras>();
			if( currentGliph != null)
			{
				currentGliph.Initialize();
				if(currentGliph.gliphData != null && currentGliph.gliphData.musicLoop != null && currentGliph.gliphData.musicLoop.Count > 0)
				{
					if (highest == null || highest.layer < current.layer) {
						highest = current;
						gliph = currentGliph;
					}
					else if (highest.layer == current.layer) {
						int highestIndex = openPanelOrder.IndexOf (highest.gameObject);
						int currentIndex = openPanelOrder.IndexOf (current.gameObject);
						if (highestIndex < currentIndex)
						{
							highest = current;
							gliph = currentGliph;
						}
					}
				}
			}
		}
		if(gliph != null)
			MHMixer.GetInstance().PlayMusic(gliph.gliphData);
	}

    /// <summary>
    /// While any screen is open, the HUD and turn summary are hidden. If HideHUD returns true,
    /// resource display also stops and an active map-navigation lesson is closed. When no screen is
    /// open and the game has not ended, the HUD and summary come back.
    /// </summary>
    public static void ScreenStructureChange(bool sendFocus)
    {
        if (GameplayActivePanelsOpen())
        {
			if(HUD.HideHUD())
			{
				MapResources.StopResourcesVisibility();
				if(Theodor.Instance.CurentLessonIs(Theodor.Lesson.MapNavigation))
				{
					Theodor.Instance.Close();
				}
			}
			TurnSummary.Hide();
			if(sendFocus)
			{
				GainFocusToTopScreen();
			}
        }
        else if (!TheAwakening.Player.GetInstance().IsEndGame())
        {
			HUD.ShowHUD ();
			TurnSummary.Show();
        }
    }

    /// <summary>
    /// Overlays take precedence. Starting at LayerTopOverlays and going down to LayerOverlays, the
    /// most recently opened panel on the first layer that has one gets focus. Only when no overlay
    /// flag is set does the latest LayerScreens panel get focus.
    /// </summary>
    public static void GainFocusToTopScreen()
    {
        if (gameplayActiveOverlayPanelsOpen)
        {
            for (int i = (int)UILayer.LayerTopOverlays; i >= (int)UILayer.LayerOverlays; i--)
            {
                UILayer layer = (UILayer)i;
                var panel = GetInstance().openPanelOrder.FindLast(o => o.GetComponent<Panel>().layer == layer);
                if (panel != null)
                {
                    panel.GetComponent<Panel>().GainFocusToTopScreen();
                    break;
                }
            }
        }
        else if (gameplayActivePanelsOpen)
        {
            var panel = GetInstance().openPanelOrder.FindLast(o => o.GetComponent<Panel>().layer == UILayer.LayerScreens);
            if (panel != null)
            {
                panel.GetComponent<Panel>().GainFocusToTopScreen();
            }
        }
    }


    internal static void CleanUI()
    {
		MapResources.StopResourcesVisibility();
        // The loop starts one past the end and walks backwards. The count check skips any index
        // beyond the list's current end, so entries removed by ClosePanel during the loop are not
        // read again.
        for (int i = GetInstance().openPanelOrder.Count; i >= 0; i--)
        {
            if (GetInstance().openPanelOrder.Count <= i)
            {
                continue;
            }
            var go = GetInstance().openPanelOrder[i];
            var panel = go.GetComponent<Panel>();
            // Panels on LayerHelp, whose value is 0, are left open.
            if ((int)panel.layer > 0)
            {
                panel.ClosePanel();
			}
        }

    }


	internal static void BackToMainMenu()
	{
		OpenPanel(Panels.MainMenu, UILayer.LayerScreens);
	}

	/// <summary>
	/// Input is offered to the layers from the top down, and the first panel whose InputHandler
	/// returns true consumes it. The HUD is asked only if nothing above it handled the input.
	/// LayerResources, LayerMarkers and LayerTurnSummary are never polled.
	/// </summary>
	void Update()
	{
		if( layers == null || layers.ContainsKey(UILayer.LayerTopOverlays) == false)
			return;

		if(	ProcessInputForLayer(UILayer.LayerHelp) == false
		&&	ProcessInputForLayer(UILayer.LayerTopOverlays) == false
		&&	ProcessInputForLayer(UILayer.LayerOverlays) == false
		&&	ProcessInputForLayer(UILayer.LayerUnderOverlays) == false
		&&	ProcessInputForLayer(UILayer.LayerScreens) == false)
		{
			ProcessInputForLayer(UILayer.LayerHUD);
		}

		// Marker refreshes queued during the frame run once here. Settlements and expeditions no
		// longer in their global lists are skipped, and the queue is emptied afterwards.
		foreach (GroupBase groupBase in awaitingPanelMarkerUpdate) {
			if(groupBase is Settlement)
			{ // this might not be the actual best place to do this
				Settlement us = groupBase as Settlement;
				if(Settlement.settlements.Contains(us))
					us.RefreshMarker();
			}
			if(groupBase is Expedition)
			{
				Expedition exp = groupBase as Expedition;
				if(Expedition.expeditions.Contains(exp))
					exp.RefreshMarker();
			}
		}
		awaitingPanelMarkerUpdate.Clear();
	}

	bool ProcessInputForLayer(UILayer layer)
	{
		Transform areaToSearch = layers[layer].transform;
        // Children are walked from last to first, so the panel drawn on top inside a layer gets
        // the first chance to handle input.
        for (int i = areaToSearch.childCount - 1; i >= 0; i--)
        {
            Transform child = areaToSearch.GetChild(i);
            Panel panel = child.GetComponent<Panel>();
            if (panel == null)
            {
                continue;
            }
            if(panel.InputHandler())
            {
				return true;
			}
        }
		return false;
	}

	public static void RegisterForPanelUpdate(TheAwakening.GroupBase gb)
	{
		// A group is queued only once, however many times it asks for a refresh within a frame.
		if(GetInstance().awaitingPanelMarkerUpdate.Contains(gb) == false)
			GetInstance().awaitingPanelMarkerUpdate.Add(gb);
	}


	/// <summary>
	/// An unrecognised layer name falls back to LayerScreens.
	/// </summary>
	public static UILayer GetLayer(string s)
	{
		if(GetInstance().stringLayers.ContainsKey(s))
			return GetInstance().stringLayers[s];
		return UILayer.LayerScreens;
	}

	/// <summary>
	/// The action runs one frame later on this component's coroutine, and a null action is skipped.
	/// </summary>
	public static void CallWithDelay(DelayedAction action)
	{
		GetInstance().StartCoroutine(GetInstance().CalledWithDelay(action));
	}
	IEnumerator CalledWithDelay(DelayedAction action)
	{
		yield return null;
		if(action != null)
			action();
	}

	public void ShowHelpLayer(bool visible)
	{
		layers[UILayer.LayerHelp].SetActive(visible);
	}

	private char[] splitPathChars = {'/','\\'};
	/// <summary>
	/// Values start as raw file bytes or as textures taken from Resources sprites. GetEventSprite
	/// turns bytes into a Texture2D the first time they are requested.
	/// </summary>
	public Dictionary<string,object> loadedImages = new Dictionary<string, object>();

	/// <summary>
	/// Any directory part is removed, so "Events/Wolf" and "Wolf" use the same key. The 2x2 texture
	/// is only an initial size, which LoadImage replaces with the decoded image. The texture is
	/// then written back to the cache so the decoding happens only once.
	/// </summary>
	public Texture2D GetEventSprite(string s)
	{
		if(string.IsNullOrEmpty(s)) 
			return null;

		string[] split = s.Split(splitPathChars);
		if(split.Length > 1)
			s = split[split.Length-1];

		if(loadedImages.ContainsKey(s))
		{
			if(loadedImages[s] is byte[])
			{
	            Texture2D texture = new Texture2D(2, 2);
				texture.LoadImage(loadedImages[s] as byte[]);
				loadedImages[s] = texture;
			}
			return loadedImages[s] as Texture2D;
		}

		return null;
    }

	/// <summary>
	/// Each name is first tried as a Resources sprite. If that fails, the file is read from
	/// StreamingAssets/EventImages and its bytes are stored under the file name without its
	/// extension. A read error logs the problem and moves on to the next name.
	/// </summary>
	IEnumerator LoadImages(List<string> names)
	{
		foreach (string fileName in names) {
			Sprite imgSprite = Resources.Load<Sprite>("UI/EventGraphics/" + fileName);
			if(imgSprite != null)
			{
				loadedImages[imgSprite.name] = imgSprite.texture;
			}
			else
			{
				string filePath = Path.Combine(Application.streamingAssetsPath, "EventImages/" + fileName);
	            WWW www = new WWW(filePath);
				yield return www;
				if (www.error != null)
				{
					Debug.LogError("File loading error '" + www.error + "' Path: " + filePath);
					www.Dispose();
					continue;
				}
				string stringName = Path.GetFileNameWithoutExtension(filePath);
				loadedImages[stringName] = www.bytes;
				www.Dispose();
			}
		}
		yield break;
	}

	/// <summary>
	/// Files under StreamingAssets/EventImages are collected if they end in .jpg or .png and their
	/// name has at least two characters before the extension. For example, a.png has 5 characters,
	/// fewer than 6, so it is skipped. Any file-system exception leaves the list as it was, and the
	/// Resources event sprites are then added too.
	/// </summary>
	void TriggerEventGraphicLoading() 
	{
		List<string> foundNames = new List<string>();
		string subFolder = Path.Combine(Application.streamingAssetsPath, "EventImages");
		try
		{
			if (Directory.Exists(subFolder))
			{
				DirectoryInfo dir = new DirectoryInfo(subFolder);
				FileInfo[] regularIcons = dir.GetFiles();
				foreach (FileInfo iconFile in regularIcons)
				{
					string ext = iconFile.Extension;
					if (string.IsNullOrEmpty(iconFile.Name) || iconFile.Name.Length < (2 + ext.Length))
						continue;
					if (ext != ".jpg" && ext != ".png")
						continue;

					foundNames.Add(iconFile.Name);
				}
			}
		}catch{}
        
		Sprite[] sprites = Resources.LoadAll<Sprite> ("UI/EventGraphics");
		for (int i = 0; i < sprites.Length; ++i) {
			foundNames.Add (sprites [i].name);
		}
	    StartCoroutine(LoadImages(foundNames));
	}
}
