/*
 * Runs the main game HUD panel. Start finds its child widgets and hint prefabs by name, then
 * subscribes to HoneyFramework events so that hex selection, new turns, hint requests, the end of
 * the weather update and busy-state changes refresh the panel. UpdateHUDInfo fills the research
 * and XP bars, the turn count, the day animation and one info block for the selected group.
 * UpdateGameplayHints rebuilds a list of clickable warnings about the player's groups.
 * InputHandler and ButtonClick turn keys and named buttons into actions on the selected group, and
 * both do nothing while endTurnActive is set, which runs from an end-turn click until the weather
 * update finishes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;
using UnityDebug=UnityEngine.Debug;
using Player = TheAwakening.Player;
using Capital = TheAwakening.Settlement;
using Expedition = TheAwakening.Expedition;
using HoneyFramework;

//
//	This panel is shared amongst all the HUD elements, it represents the base layer info (calendar,...) 
// and gives all the button access to the game's "base functionalities"
// 
public class HUD : Panel {

	/// <summary>
	/// Shows the current turn number. It is rewritten on every successful UpdateHUDInfo.
	/// </summary>
	private Text turnCount;
	/// <summary>
	/// Receives the integer parameter "Animation", which is set to the part of the day plus one.
	/// </summary>
	private Animator dayAnimator;
	// Buttons
	private Button endTurn;
	/// <summary>
	/// The expedition, enemy and village blocks exclude each other: UpdateHUDInfo activates at most
	/// one of them and hides the other two.
	/// </summary>
	private GameObject expeditionInfo;
	private GameObject enemyInfo;
	private GameObject villageInfo;
	/// <summary>
	/// Shown only when the selected group is not the player's and more than one group is selectable
	/// on its hex. It then displays "position/count".
	/// </summary>
	private GameObject multipleActors;
	/// <summary>
	/// Container for the instantiated hint items, which are cleared and rebuilt on every hint
	/// update. While it is null (before Start), both update methods return at once.
	/// </summary>
	private GameObject gameplayHints;

	private Image researchProgressImage;
	private Image xpProgressImage;
	private Text researchProgress;
	private Text xpProgress;
	private Text researchPoints;

	/// <summary>
	/// The MiniHUD opened by ShowMiniHUD. CloseMiniHUD resets it to null.
	/// </summary>
	private MiniHUD minihud=null;

    /// <summary>
    /// Starts true so that SelectedGroup calls made while Start is still running do not open a
    /// MiniHUD. Start clears it as its last step.
    /// </summary>
    public bool ignoreNextMiniHUDOpen = true;

	/// <summary>
	/// Cursor shared by the Previous and Next buttons. UpdateHUDInfo displays it one-based in the
	/// multiple-actors counter.
	/// </summary>
	private int selectedGroupIndex = 0;

	/// <summary>
	/// Becomes true after the first update that gets past the early returns. From then on a null
	/// selection hides the info blocks instead of aborting.
	/// </summary>
	private bool firstupdateDone = false;

	/// <summary>
	/// Set when End Turn is clicked and cleared by WeatherUpdateFinish. While it is true, keyboard
	/// and button input are ignored and the End Turn button stays non-interactable.
	/// </summary>
	private bool endTurnActive = false;

	/// <summary>
	/// The order of these values is the order in which hint items are added to the list. MAX is
	/// only the loop bound and has no prefab.
	/// </summary>
	enum Hints
	{
		Wounded,
		EncumberedCharacters,
		Encumbered,
		LowFood,
		NoFood,
        NoFuel,
		MAX
	}

	/// <summary>
	/// Every value below MAX must have a prefab here, because AddHint indexes this dictionary
	/// directly.
	/// </summary>
	private Dictionary<Hints, GameObject> gameplayInfoItemBases = new Dictionary<Hints, GameObject>();

	/// <summary>
	/// Starts at -1 so that the first UpdateHUDInfo always writes the animator parameter.
	/// </summary>
	private int lastSetDayAnimIndex = -1;

	/// <summary>
	/// Looks up all widgets by name before registering listeners or running the first update, since
	/// those paths read the cached references.
	/// </summary>
	public override void Start ()
	{
		base.Start ();

		GameObject g = null;
		g = HoneyFramework.GameObjectUtils.FindByName (gameObject, "TurnCount");
		turnCount = g.GetComponent<Text>();
		endTurn = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Button>(gameObject, "EndTurnButton");
		dayAnimator = HoneyFramework.GameObjectUtils.FindByNameGetComponentInChildren<Animator>(gameObject, "Top");
		expeditionInfo = HoneyFramework.GameObjectUtils.FindByName(gameObject, "ExpeditionInfo");
		enemyInfo = HoneyFramework.GameObjectUtils.FindByName(gameObject, "EnemyInfo");
		villageInfo = HoneyFramework.GameObjectUtils.FindByName(gameObject, "VillageInfo");
		multipleActors = HoneyFramework.GameObjectUtils.FindByName(gameObject, "MultipleActors");
		gameplayHints = HoneyFramework.GameObjectUtils.FindByName(gameObject, "GameplayHints");
	
		// Hint prefabs are loaded from Resources once and instantiated in AddHint for each hint
		// shown.
		gameplayInfoItemBases[Hints.Wounded] = Resources.Load<GameObject>("UI/ListItems/GameplayHintWounded");
		gameplayInfoItemBases[Hints.Encumbered] = Resources.Load<GameObject>("UI/ListItems/GameplayHintEncumbered");
		gameplayInfoItemBases[Hints.EncumberedCharacters] = Resources.Load<GameObject>("UI/ListItems/GameplayHintEncumberedCharacter");
		gameplayInfoItemBases[Hints.LowFood] = Resources.Load<GameObject>("UI/ListItems/GameplayHintLowFood");
		gameplayInfoItemBases[Hints.NoFood] = Resources.Load<GameObject>("UI/ListItems/GameplayHintNoFood");
        gameplayInfoItemBases[Hints.NoFuel] = Resources.Load<GameObject>("UI/ListItems/GameplayHintNoFuel");

		g = HoneyFramework.GameObjectUtils.FindByName(gameObject, "ResearchProgress");
		researchProgressImage = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Image>(g, "ResearchProgressFill");
		researchProgress = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Text>(g, "Text1");

		g = HoneyFramework.GameObjectUtils.FindByName(gameObject, "XpProgress");
		xpProgressImage = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Image>(g, "XpProgressFill");
		xpProgress = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Text>(g, "Text1");

		g = HoneyFramework.GameObjectUtils.FindByName(gameObject, "Research");
		researchPoints = HoneyFramework.GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "AdvancementPoints");

		// Listeners are registered with this panel as owner, so ClosePanel can remove all of them
		// with one call.
		HoneyFramework.MHEventSystem.RegisterListener (MHEvent.Name.HEX_SELECTED, UpdateHUDInfo, this);
		HoneyFramework.MHEventSystem.RegisterListener (MHEvent.Name.GAMEPLAY_NEW_TURN, UpdateHUDInfoAndHints, this);
		HoneyFramework.MHEventSystem.RegisterListener (MHEvent.Name.GAMEPLAY_UPDATE_HUD_HINTS, UpdateGameplayHints, this);
		HoneyFramework.MHEventSystem.RegisterListener (MHEvent.Name.GAMEPLAY_WEATHER_UPDATE_END, WeatherUpdateFinish, this);
		HoneyFramework.MHEventSystem.RegisterListener (MHEvent.Name.GAMEPLAY_BUSSY_CHANGES, GameplayBussyChanges, this);

		// The HUD does not stop clicks from reaching the map.
		blocksMapInput = false;

        // Of the children under the God button's Mask, only the one whose name equals the selected
        // god's name is left active.
        GameObject godButtonMask = HoneyFramework.GameObjectUtils.FindByName(HoneyFramework.GameObjectUtils.FindByName(gameObject,"God"), "Mask");
        foreach (Transform t in godButtonMask.transform)
        {

            if (t.name == Player.GetInstance().selectedGod.Get().name)
            {
                t.gameObject.SetActive(true);
            }
            else
            {
                t.gameObject.SetActive(false);
            }

        }


        // The first update runs here while ignoreNextMiniHUDOpen is still true; the flag is
        // cleared afterwards.
        UpdateHUDInfo();

		UpdateGameplayHints();

        ignoreNextMiniHUDOpen = false;
    }

	/// <summary>
	/// Returns true when the HUD panel is not open, and otherwise the instance's endTurnActive
	/// flag.
	/// </summary>
	public static bool IsEndTurnActive()
	{
		if(!GUIManager.IsOpen(GUIManager.Panels.HUD))
			return true;
		var hud = GUIManager.GetPanelThenClass<HUD>(GUIManager.Panels.HUD, GUIManager.UILayer.LayerHUD);
		return hud.endTurnActive;
	}

    void OnDisable()
    {
    }

	/// <summary>
	/// Listeners are unregistered before the base close, so events fired later do not reach a
	/// closed panel.
	/// </summary>
	public override void ClosePanel ()
	{
		HoneyFramework.MHEventSystem.UnRegisterListenersLinkedToObject (this);

		base.ClosePanel ();
	}



	/// <summary>
	/// Always returns true. Nothing is handled while the panel is not open, while a turn is ending
	/// or while gameplay is busy.
	/// </summary>
	public override bool InputHandler ()
	{
		if(Status != PanelStatus.Open || endTurnActive || Gameplay.IsGameplayBusy())
			return true;


		if(mapping != null)
		{
			ProcessMappings();
		}

		// Escape first leaves movement mode, either when it is active or while its switch
		// coroutine is still running. Only when neither holds does it open the pause menu.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(Gameplay.GetInstance().movementMode || Gameplay.GetInstance().movementModeSwitchCoroutine != null )
			{
				Gameplay.GetInstance().SetMovementMode(false);
			}
			else
			{
				GUIManager.GetPanelThenClass<PauseMenu>(GUIManager.Panels.PauseMenu, GUIManager.UILayer.LayerOverlays);
			}
		}

	
		// The shortcuts below act only on the selected group, and only when the player owns it.
		GroupBase group = Gameplay.SelectedExpedition;
		if (group != null && group.Owner == GroupBase.GroupOwner.Player && !Gameplay.IsGameplayBusy ()) {
			//search
			if (Input.GetKeyDown(KeyCode.I))
			{
				Inventory screen = GUIManager.GetPanelThenClass<Inventory>(GUIManager.Panels.Inventory, GUIManager.UILayer.LayerScreens);
				// When StartAt reports failure, the inventory screen that was just opened is
				// closed again.
				if(!screen.StartAt(group.GetPosition()))
				{
					screen.ClosePanel();
				}

				return true;
			}
			
			//Equip
			if (Input.GetKeyDown(KeyCode.E))
			{
				Equip screen = GUIManager.GetPanelThenClass<Equip>(GUIManager.Panels.Equip, GUIManager.UILayer.LayerScreens);
				if(!screen.AddGroupToManage(group, false))
				{
					screen.ClosePanel();
				}

				return true;
			}

			//New Expedition
			if (Input.GetKeyDown(KeyCode.N))
			{
				NewExpedition screen = GUIManager.GetPanelThenClass<NewExpedition>(GUIManager.Panels.NewExpedition, GUIManager.UILayer.LayerScreens);
				screen.overviewAfterClose = false;
				screen.AddGroupToManage(group);
				
				return true;
			}

			// V opens the settlement overview for a settlement. For a camping expedition, V is
			// handled in the next block instead.
			Settlement village = group as Settlement;
			if(village != null && Input.GetKeyDown(KeyCode.V))
			{
				//open/close village
				SettlementOverview screen = GUIManager.GetPanelThenClass<SettlementOverview>(GUIManager.Panels.SettlementOverview, GUIManager.UILayer.LayerScreens);
				screen.SetVillage(village);
				
				return true;
			}

			Expedition expedition = group as Expedition;
			// A camping expedition takes V (open the expedition overview) and C (break camp).
			if(expedition != null && expedition.isCamping)
			{
				if(Input.GetKeyDown(KeyCode.V))
				{
					//Open/Close Expedition Overview
					ExpeditionOverview screen = GUIManager.GetPanelThenClass<ExpeditionOverview>(GUIManager.Panels.ExpeditionOverview, GUIManager.UILayer.LayerScreens);
					screen.Set(group as Expedition);
					
					return true;
				}
				else if(Input.GetKeyDown(KeyCode.C))
				{
					//Breakcamp
					Expedition e = group as Expedition;
					if(e!=null)
					{
						if(e.isCamping)
						{
							// Breaking camp clears the flag, rebuilds the map actor, queues a
							// panel refresh and shows the turn summary, and it costs no MP.
							e.isCamping = false;
							e.RebuildActor();
							GUIManager.RegisterForPanelUpdate(e);
							TurnSummary.Show();
						}
					}
					// Requests a hint rebuild, since the fuel hint depends on whether an
					// expedition is camping.
					HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_UPDATE_HUD_HINTS, null, null);
					return true;
				}
			}

			//Camp, deep dive and movement mode are only for expeditions that don't already camp.
			if(expedition != null && !expedition.isCamping)
			{
				// Making camp needs at least 1 MP and costs exactly 1 MP.
				if(Input.GetKeyDown(KeyCode.C))
				{
					//camp
					if(group is Expedition && group.Owner == GroupBase.GroupOwner.Player && group.GetMP() > 0)
					{
						var exp = group as Expedition;

						var pos = exp.GetPosition();

						// Camping is refused on a hex with a settlement whose owner is not Noone.
						Settlement villageHere = Settlement.settlements.Find(o=> o.GetPosition() == pos && !o.Owner.Equals(GroupBase.GroupOwner.Noone));
						if(villageHere != null)
						{
							//Cant camp in a village
							return true;
						}

						var otherGroups = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(o=> o.GetPosition() == pos);
						// Camping is refused if another of the player's groups on this hex is a
						// settlement, or an expedition that is already camping.
						var otherGroup = otherGroups.Find(o => o != exp && (o is Settlement || (o is Expedition && (o as Expedition).IsCamping)));
						if(otherGroup != null)
						{
							UnityDebug.Log("You can't camp in the same spot");
							return true;
						}

						// Order matters: the camp flag is set before RebuildActor and before the
						// overview opens, so both see the camping state; the hint rebuild then
						// picks it up.
						exp.UseMP(1);
						exp.isCamping = true;
						exp.RebuildActor();
						GUIManager.RegisterForPanelUpdate(exp);
						ExpeditionOverview screen = GUIManager.GetPanelThenClass<ExpeditionOverview>(GUIManager.Panels.ExpeditionOverview, GUIManager.UILayer.LayerScreens);
						screen.Set(exp);
						HoneyFramework.MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_UPDATE_HUD_HINTS, null, null);

						return true;
					}					
				}
				else if(Input.GetKeyDown(KeyCode.X))
				{
					//deep dive
					GroupBase enemyVillage = Settlement.settlements.Find (o => o.GetPosition () == group.GetPosition () && o.Owner.Equals (GroupBase.GroupOwner.AI));
					
					if (enemyVillage != null && group != enemyVillage) {
						AdventureManager.TriggerAdventure(0,enemyVillage.LinkedEvent, enemyVillage,group, true, true, false);
						AdventureManager.GetInstance ().ShowEventResolveScreenIfNeeded (null, null);
					}

					return true;
				}
				else if(Input.GetKeyDown(KeyCode.M))
				{
					// M switches movement mode on only when it is off and no switch coroutine is
					// running. In every other case it switches it off.
					Gameplay.GetInstance().SetMovementMode(!Gameplay.GetInstance().movementMode 
					                                       &&  Gameplay.GetInstance().movementModeSwitchCoroutine == null );
					return true;
				}
				
			}
		}

		return true;
	}


	/// <summary>
	/// The base handler always runs first. While input is blocked the method returns false, and
	/// otherwise it returns the base result.
	/// </summary>
	protected override bool ButtonClick(Selectable button)
	{
		bool process = base.ButtonClick(button);
		if(Status != PanelStatus.Open || endTurnActive || Gameplay.IsGameplayBusy())
			return false;

		switch(button.name)
		{
		case "ButtonRename":
			if(Gameplay.SelectedExpedition !=null && Gameplay.SelectedExpedition.Owner == GroupBase.GroupOwner.Player)
			{
				// After renaming, the HUD text and the group's map marker are refreshed.
				RenamePopup.ButtonAction act = delegate () {
					UpdateHUDInfo(); 
					Gameplay.SelectedExpedition.RefreshMarker(); };
				RenamePopup.Open (Gameplay.SelectedExpedition, null, act);
			}
			break;
		case "MarkerVisibilityButton":
			MapResources.SwitchResourcesVisibility ();
			break;
		case "HexSnapshot":
			CameraControler.GetInstance().CenterAt(Gameplay.SelectedPosition);
			break;
		case "VillageButton":
			// Selects the player's village, fires MouseHexPress on its position so listeners react
			// as if the hex had been clicked, and then opens the village overview.
			Settlement play = Player.GetInstance().FindPlayerVillage();
			if(play != null)
			{
				Gameplay.SelectedExpedition = play;
				HoneyFramework.MHEventSystem.TriggerEvent(InputManager.Event.MouseHexPress, this, new HexSelectionEvent(play.GetPosition()));
				SettlementOverview screen = GUIManager.GetPanelThenClass<SettlementOverview>(GUIManager.Panels.SettlementOverview, GUIManager.UILayer.LayerScreens);
				screen.SetVillage(play);
			}
			break;
		case "LogButton":
			GUIManager.OpenPanel(GUIManager.Panels.Logbook, GUIManager.UILayer.LayerScreens);
			break;

		// Cycles through the player's groups. Example with three groups: if the selected one is at
		// index 2, the next index 3 is not below 3, so the cycle wraps to index 0. A selection
		// that is not in the list gives IndexOf -1, which becomes 0.
		case "ExpeditionButton":
			var list = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
			if(list.Count > 0)
			{
				int index = list.IndexOf(TheAwakening.Gameplay.SelectedExpedition);
				index++;
				if(list.Count > index)
				{
					TheAwakening.Gameplay.SelectedExpedition = list[index];
				}
				else
				{
					//village
					TheAwakening.Gameplay.SelectedExpedition = list[0];
				}
				HoneyFramework.MHEventSystem.TriggerEvent(InputManager.Event.MouseHexPress, this, new HexSelectionEvent(TheAwakening.Gameplay.SelectedExpedition.GetPosition()));
				TheAwakening.CameraControler.GetInstance().CenterAt(TheAwakening.Gameplay.SelectedExpedition.GetPosition());
			}
			break;
		// endTurnActive is set before EndTurn runs, so input stays blocked until
		// WeatherUpdateFinish clears it.
		case "EndTurnButton":
			if(!Gameplay.IsGameplayBusy())
			{

				endTurnActive = true;

				Gameplay.GetInstance().EndTurn();

				// Fires the tutorial event "H2" only while Theodor is in that state.
				if(Theodor.IsState("H2"))
					MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT,null, new HoneyEvent<string,float>("H2", 2));
			}
			break;
		// Builds the selectable list: every expedition on the selected hex, then the settlement
		// there if the player owns it. Cycling happens only when the list has two or more entries.
		case "PreviousButton":
			var cap = Settlement.settlements.Find (o => o.GetPosition () == Gameplay.SelectedPosition && !o.Owner.Equals(GroupBase.GroupOwner.Static));
			var expeditions = Expedition.expeditions.FindAll (o => o.GetPosition () == Gameplay.SelectedPosition );
			List<GroupBase> selectableItems = new List<GroupBase>();
			foreach(Expedition i in expeditions)
			{
				selectableItems.Add(i as GroupBase);
			}
			if(cap!=null && cap.Owner == GroupBase.GroupOwner.Player)
				selectableItems.Add(cap as GroupBase);
			if(selectableItems.Count>1)
			{
				// Steps backwards with wrap-around. With three items, index 0 becomes 2 and index
				// 2 becomes 1.
				selectedGroupIndex = (selectedGroupIndex>0) ? --selectedGroupIndex : selectableItems.Count-1;
				Gameplay.SelectedExpedition = selectableItems[selectedGroupIndex];
			}
			break;
		case "Research":
			GUIManager.GetPanelThenClass<Research>(GUIManager.Panels.Research, GUIManager.UILayer.LayerScreens);
			break;
		// Uses the same list as PreviousButton.
		case "NextButton":
			var cap2 = Settlement.settlements.Find (o => o.GetPosition () == Gameplay.SelectedPosition && !o.Owner.Equals(GroupBase.GroupOwner.Static));
			var expeditions2 = Expedition.expeditions.FindAll (o => o.GetPosition () == Gameplay.SelectedPosition );
			List<GroupBase> selectableItems2 = new List<GroupBase>();
			foreach(Expedition i in expeditions2)
			{
				selectableItems2.Add(i as GroupBase);
			}
			if(cap2!=null && cap2.Owner == GroupBase.GroupOwner.Player)
				selectableItems2.Add(cap2 as GroupBase);
			if(selectableItems2.Count>1)
			{
				// Steps forwards with wrap-around. With three items, index 2 becomes 0 and index 0
				// becomes 1.
				selectedGroupIndex = (selectedGroupIndex < selectableItems2.Count-1) ? ++selectedGroupIndex : 0;
				Gameplay.SelectedExpedition = selectableItems2[selectedGroupIndex];
			}
			break;
		case "God":
			GUIManager.OpenPanel(GUIManager.Panels.DeityInfo, GUIManager.UILayer.LayerOverlays);
			break;

        case "PauseMenu":
            GUIManager.GetPanelThenClass<PauseMenu>(GUIManager.Panels.PauseMenu, GUIManager.UILayer.LayerOverlays);
            break;

        default:
		break;
		}

		return process;

	}

	/// <summary>
	/// The End Turn button is interactable only when no turn end is pending and gameplay is not
	/// busy.
	/// </summary>
	public void GameplayBussyChanges(object obj, EventArgs e)
	{
		endTurn.interactable = (!endTurnActive && !Gameplay.GetInstance().GameplayBusy);
	}

	//Called when weather finish updating.
	public void WeatherUpdateFinish(object obj, EventArgs e)
	{
		// This is where the end-turn block set by the EndTurnButton case is released.
		endTurnActive = false;
		endTurn.interactable = (!endTurnActive && !Gameplay.GetInstance().GameplayBusy);
	}

	/// <summary>
	/// Handler for a new turn: the turn counter, the day animation and the hints all change at that
	/// point.
	/// </summary>
	public void UpdateHUDInfoAndHints(object obj, EventArgs e)
	{
		UpdateHUDInfo();
		UpdateGameplayHints();
	}

	public void UpdateHUDInfo (object obj, EventArgs e)
	{
		UpdateHUDInfo();
	}

	/// <summary>
	/// Returns without changes while the panel has not started. Before the first successful update,
	/// it also returns when nothing is selected.
	/// </summary>
	public void UpdateHUDInfo()
	{

		// if we aren't open, don't bother this ain't visible.
		if(gameplayHints==null)
			return;


		List<CountEntityBase> characters = null;
		if(Gameplay.SelectedExpedition == null && !firstupdateDone)
			return;
		if(Gameplay.SelectedExpedition != null)
		{
			// A selected group without entities, or an expedition whose character list is still
			// empty, aborts before firstupdateDone is set, so a later call retries.
			if(Gameplay.SelectedExpedition.entities == null)
				return;

			characters = Gameplay.SelectedExpedition.GetCharacters();
			if(Gameplay.SelectedExpedition is Expedition && characters.Count < 1)
			{
				// It seems the first time an expedition is selected we don't get a proper
				// result yet.
				return;
			}
		}
		firstupdateDone = true;
		Vector3i pos = Gameplay.SelectedPosition;

		// Fill ratios come from float division. Example: 30 research points against a cost of 120
		// gives 0.25.
		researchProgressImage.fillAmount = (float)Player.GetInstance().researchPoints/(float)Player.GetInstance().NextResearchCost();
		researchProgress.text = Player.GetInstance().researchPoints+"/"+Player.GetInstance().NextResearchCost();
		researchPoints.text = Player.GetInstance().unlockPoints.ToString();

		xpProgressImage.fillAmount = (float)Player.GetInstance().xp/(float)Player.GetInstance().NextXpCost();
		xpProgress.text = (float)Player.GetInstance().xp+"/"+Player.GetInstance().NextXpCost();

		// Same selectable list as the Previous and Next buttons, here built for the selected
		// position.
		var cap = Settlement.settlements.Find (o => o.GetPosition () == pos && !o.Owner.Equals(GroupBase.GroupOwner.Static));
		var expeditions = Expedition.expeditions.FindAll (o => o.GetPosition () == pos );
		List<GroupBase> selectableItems = new List<GroupBase>();


		foreach(Expedition i in expeditions)
		{
			selectableItems.Add(i as GroupBase);
		}
		if(cap!=null && cap.Owner == GroupBase.GroupOwner.Player)
			selectableItems.Add(cap as GroupBase);

		// The info blocks are filled only when the selected group has characters and is one of the
		// groups on the selected hex. Otherwise the else branch hides every block.
		if(characters != null && characters.Count>0 && selectableItems.Count > 0 && selectableItems.IndexOf(Gameplay.SelectedExpedition) >-1)
		{
			if(Gameplay.SelectedExpedition is Expedition)
			{
				var expedition = Gameplay.SelectedExpedition as Expedition;
				// A player expedition shows its name, character count, MP, food per character,
				// fuel and its rounded-up weight against its carry limit.
				if(expedition.Owner == GroupBase.GroupOwner.Player)
				{
					expeditionInfo.SetActive(true);
					enemyInfo.SetActive(false);
					villageInfo.SetActive(false);

					string txt;

					txt = expedition.name;
					Text t_name = expeditionInfo.FindByNameGetComponent<Text>("Name");
					t_name.text = Localization.Translate(txt, this);

					int count = characters.Count;
					if(count == 0)
					{
						UnityDebug.LogWarning("Empty expedition! ");
						return;
					}

					txt = "x"+count;
					 expeditionInfo.FindByNameGetComponent<Text>("VillagersCount").text = txt;

					txt = expedition.GetMP()+"/"+expedition.GetMaxMP();
					expeditionInfo.FindByNameGetComponent<Text>("MPCount").text = txt;

					if(count > 0)
					{
						// Integer division. Example: 25 food for 4 characters shows 6.
						int food = CountEntityBase.CountAllInstances(expedition.GetFilteredFood())/ count;
						txt = food.ToString();
						expeditionInfo.FindByNameGetComponent<Text>("FoodCount").text = txt;
					}

					int fuel = CountEntityBase.CountAllInstances(expedition.GetFilteredFuel());
					txt = fuel.ToString();
					expeditionInfo.FindByNameGetComponent<Text>("FuelCount").text = txt;

					txt = Mathf.CeilToInt(expedition.GetWeight())+"/"+Mathf.CeilToInt(expedition.GetMaxCarry());
					expeditionInfo.FindByNameGetComponent<Text>("Encumbrance").text = txt;
				}
				else
				{
					expeditionInfo.SetActive(false);
					enemyInfo.SetActive(true);
					villageInfo.SetActive(false);

					string txt;

					txt = expedition.name;
					Text t_name = enemyInfo.FindByNameGetComponent<Text>("Name");
					t_name.text = Localization.Translate(txt, this);

					int count = characters.Count;

					txt = "x"+count;
					enemyInfo.FindByNameGetComponent<Text>("EnemyCount").text = txt;

					// After CountEntityBase.Sort, the first character's subrace counts as
					// dominant. Example: 3 of subrace A (first after sorting), 1 of B and 1 of C
					// show as "3xA", "1xB" and "1x" followed by the translated UI_OTHERS.
					CountEntityBase.Sort(characters);
					int dominantSubraceCount = characters.FindAll(o => ((o.entity as Character).subrace == (characters[0].entity as Character).subrace)).Count;
					txt = dominantSubraceCount+"x"+ Localization.Translate(characters[0].entity.GetName(), this);
					enemyInfo.FindByNameGetComponent<Text>("Enemy1").text = txt;

					// The second line is the first character whose subrace differs from the first
					// entry. If there is none, lines two and three stay empty.
					var second = characters.Find(o => !((o.entity as Character).subrace == (characters[0].entity as Character).subrace));
					if(second == null)
					{
						enemyInfo.FindByNameGetComponent<Text>("Enemy2").text = string.Empty;
						enemyInfo.FindByNameGetComponent<Text>("Enemy3").text = string.Empty;
					}
					else
					{
						int secondSubraceCount = characters.FindAll(o => ((o.entity as Character).subrace == (second.entity as Character).subrace)).Count;
						if(secondSubraceCount < 1)
						{
							enemyInfo.FindByNameGetComponent<Text>("Enemy2").text = string.Empty;
						}
						else
						{
							
							txt = secondSubraceCount+"x"+ Localization.Translate((second.entity as Character).GetName(), this);
							enemyInfo.FindByNameGetComponent<Text>("Enemy2").text = txt;
						}
						// Characters belonging to neither of the first two subraces are grouped
						// under "others".
						int other = count-dominantSubraceCount-secondSubraceCount;
						if(other < 1)
						{
							enemyInfo.FindByNameGetComponent<Text>("Enemy3").text = string.Empty;
						}
						else
						{
							txt = other+"x" + Localization.Translate("UI_OTHERS", this);
							enemyInfo.FindByNameGetComponent<Text>("Enemy3").text = txt;
						}
					}

				}
			}
			else if(Gameplay.SelectedExpedition is Settlement)
			{
				// The village block reads from cap, the settlement found on the selected hex, not
				// from the selection itself.
				expeditionInfo.SetActive(false);
				enemyInfo.SetActive(false);
				villageInfo.SetActive(true);

				string txt;
				
				txt = Localization.Translate(cap.name, this);
				 villageInfo.FindByNameGetComponent<Text>("Name").text = txt;

				int villagersCount = cap.GetEntityList().FindAll(o => o.entity is Character).Count;

				txt = "x"+ villagersCount;
				 villageInfo.FindByNameGetComponent<Text>("VillagersCount").text = txt;

				// Food per villager when the village has villagers. With no villagers, the total
				// food is shown instead, which avoids dividing by zero.
				if (villagersCount > 0) {
					txt = (CountEntityBase.CountAllInstances (cap.GetFilteredFood ()) / villagersCount).ToString ();
				} else {
					txt = (CountEntityBase.CountAllInstances (cap.GetFilteredFood ())).ToString ();
				};
				 villageInfo.FindByNameGetComponent<Text>("FoodCount").text = txt;
				
				txt = CountEntityBase.CountAllInstances(cap.GetFilteredFuel()).ToString();
				 villageInfo.FindByNameGetComponent<Text>("FuelCount").text = txt;
			}
		}
		else
		{
			expeditionInfo.SetActive(false);
			enemyInfo.SetActive(false);
			villageInfo.SetActive(false);
			multipleActors.SetActive(false);
		}

		// The counter is shown only for a selection the player does not own when several groups
		// share the hex.
		if(Gameplay.SelectedExpedition != null && Gameplay.SelectedExpedition.Owner != GroupBase.GroupOwner.Player && selectableItems.Count > 1)
		{
			multipleActors.SetActive(true);
			string txt = (selectedGroupIndex+1) +"/"+selectableItems.Count;
			multipleActors.FindByNameGetComponent<Text>("ActorsCount").text = txt;
		} 
		else 
		{
			multipleActors.SetActive(false);
		}

		int num = Gameplay.GetInstance().turnNumber;
		turnCount.text = num.ToString();

		// The part of the day is shifted by one. The animator parameter is written only when that
		// value changes from the last one set.
		num = (int)WeatherManager.GetInstance().partOfTheDay + 1;
		if( lastSetDayAnimIndex != num)
		{
			lastSetDayAnimIndex = num;
			dayAnimator.SetInteger("Animation", num);
		}
	}

	/// <summary>
	/// Returns true only if this call actually hid an active HUD, and false if it was closed or
	/// already hidden.
	/// </summary>
	public static bool HideHUD()
	{
		if(!GUIManager.IsOpen(GUIManager.Panels.HUD))
			return false;
		var hud = GUIManager.GetPanelThenClass<HUD>(GUIManager.Panels.HUD, GUIManager.UILayer.LayerHUD);
		if(hud != null && hud.gameObject.activeSelf)
		{
			hud.gameObject.SetActive(false);
			return true;
		}
        return false;
	}

	/// <summary>
	/// Reactivates a hidden HUD. Info is refreshed only if a first update has already succeeded,
	/// while hints are always rebuilt.
	/// </summary>
	public static void ShowHUD()
	{
		if(!GUIManager.IsOpen(GUIManager.Panels.HUD))
			return;
		var hud = GUIManager.GetPanelThenClass<HUD>(GUIManager.Panels.HUD, GUIManager.UILayer.LayerHUD);
		if(hud != null && !hud.gameObject.activeSelf)
		{
			hud.gameObject.SetActive(true);
			if(hud.firstupdateDone)
			{
				hud.UpdateHUDInfo();
			}
			
			hud.UpdateGameplayHints();
		}

		// Tutorial lessons are chained: MapNavigation until it is finished; then HelpAndEndTurn
		// once Gather2 is done; then Supplies after HelpAndEndTurn. This runs whenever the HUD is
		// open, even if it was already visible.
		if(!Singleton<Theodor>.Instance.IsFinished(Theodor.Lesson.MapNavigation))
			Singleton<Theodor>.Instance.Open(Theodor.Lesson.MapNavigation, false);
		else if (Singleton<Theodor>.Instance.IsFinished(Theodor.Lesson.Gather2) && !Singleton<Theodor>.Instance.IsFinished(Theodor.Lesson.HelpAndEndTurn))
			Singleton<Theodor>.Instance.Open(Theodor.Lesson.HelpAndEndTurn, false);
		else if (Singleton<Theodor>.Instance.IsFinished(Theodor.Lesson.HelpAndEndTurn))
			Singleton<Theodor>.Instance.Open(Theodor.Lesson.Supplies, false);
	}

	/// <summary>
	/// Acts only when the HUD is open and its Start has finished. It updates the MiniHUD first and
	/// then the info panel.
	/// </summary>
	public static void SelectedGroup(bool forceNull = false)
	{
		HUD hud = GUIManager.GetIfOpen(GUIManager.Panels.HUD.ToString()) as HUD;
		if(hud != null && !hud.ignoreNextMiniHUDOpen)
		{
			hud.ShowMiniHUD(forceNull);
			hud.UpdateHUDInfo();
		}
	}

	private void UpdateGameplayHints(object obj, EventArgs e)
	{
		UpdateGameplayHints();
	}

	/// <summary>
	/// Only player groups that are expeditions or have characters are checked. One group can appear
	/// under several hints, and each appearance gets its own item.
	/// </summary>
	private void UpdateGameplayHints()
	{
		// if we aren't open, don't bother this ain't visible.
		if(gameplayHints==null)
			return;

		List<GroupBase> groups = GroupBase.GetGroups (GroupBase.GroupOwner.Player);
		groups = groups.FindAll(o=>o is Expedition || o.GetCharacters().Count > 0 );

		Dictionary<Hints, List<GroupBase>> y = new Dictionary<Hints, List<GroupBase>>();
		y[Hints.Wounded] = groups.FindAll(o=>o.HaveGreavilyWounded());
		y[Hints.EncumberedCharacters] = groups.FindAll(o=>o.HaveEncumberedCharacters());
		y[Hints.Encumbered] = groups.FindAll(o=>o.IsEncumbered());
		y[Hints.NoFood] = groups.FindAll(o=>o.NoFood());
		y[Hints.LowFood] = groups.FindAll(o=>o.LowFood());
		// The fuel hint applies only to settlements and camping expeditions.
		y[Hints.NoFuel] =groups.FindAll(o => ((o as Capital != null || (o as Expedition != null && (o as Expedition).IsCamping)) && o.NoFuel()));

		// Old items are removed first, then new ones are added in enum order, so the list never
		// holds stale hints.
		HoneyFramework.GameObjectUtils.RemoveChildren(gameplayHints.transform);
		for(int i = 0; i < (int)Hints.MAX; ++i)
		{
			Hints hint = (Hints)i;
			foreach(GroupBase x in y[hint])
			{
				AddHint(x, hint);
			}
		}

		// prompt theodor if some characters are wounded
		if(y[Hints.Wounded].Count > 0)
		{
			Singleton<Theodor>.Instance.Open(Theodor.Lesson.Healing, false);
		}

	}


	/// <summary>
	/// Creates one hint item for a group. Clicking the item centers the camera on that group's
	/// position at the moment of the click.
	/// </summary>
	private void AddHint(GroupBase gb, Hints type)
	{
		GameObject item = GameObject.Instantiate(gameplayInfoItemBases[type]) as GameObject;
		item.transform.SetParent(gameplayHints.transform);
		// Resets the local scale because SetParent keeps world scale by default, which could leave
		// the item resized under the canvas.
		item.transform.localScale = Vector3.one;

		item.GetComponent<Button>().onClick.AddListener(()=>
		{
			if(gb != null)
			CameraControler.GetInstance().CenterAt(gb.GetPosition());

		});
	}

	/// <summary>
	/// Closes the MiniHUD when forced, when nothing is selected, when the selection is not the
	/// player's, during setup or while gameplay is busy. Otherwise a new one opens only if there is
	/// none, the current one is closing or closed, or it manages a different group.
	/// </summary>
	private void ShowMiniHUD(bool forceNull)
	{
		GroupBase gb = Gameplay.SelectedExpedition;

		if(forceNull || gb==null || gb.Owner != GroupBase.GroupOwner.Player || ignoreNextMiniHUDOpen || Gameplay.IsGameplayBusy())
		{
			CloseMiniHUD();
		} 
		else
		{
			if(minihud == null || minihud.Status == PanelStatus.Closing || minihud.Status == PanelStatus.Closed || minihud.GetManagedGroup() != gb)
			{
				minihud = GUIManager.GetPanelThenClass<MiniHUD>(GUIManager.Panels.MiniHUD,GUIManager.UILayer.LayerMarkers,true);

				minihud.SetAttachement(Gameplay.SelectedExpedition, true);

				// Tutorial events "A4" and "A7" fire only when a new MiniHUD opens for a player
				// expedition or a player settlement, and only in the matching Theodor state.
				if(Theodor.IsState("A4") && gb is Expedition && gb.Owner == GroupBase.GroupOwner.Player)
					MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string,float>("A4", 2));
				
				if(Theodor.IsState("A7") && gb is Settlement && gb.Owner == GroupBase.GroupOwner.Player)
					MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string,float>("A7",2));
				
			}
		}
	}

	/// <summary>
	/// The panel is closed only if the MiniHUD is open, but the reference is cleared in every case.
	/// </summary>
	private void CloseMiniHUD()
	{
		if(minihud != null && GUIManager.IsOpen(GUIManager.Panels.MiniHUD))
		{
			minihud.ClosePanel();
		}
		minihud=null;
	}

	/// <summary>
	/// Returns null while no MiniHUD is attached.
	/// </summary>
	public MiniHUD GetCurentMiniHUD()
	{
		return minihud;
	}
}
