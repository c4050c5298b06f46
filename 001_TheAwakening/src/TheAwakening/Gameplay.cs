/*
 * Runs one game session on a hex map as a singleton component. Start picks the random seed;
 * InitializeGame waits for the world's WORLD_READY event, then WorldCreated either builds a new
 * game or restores a loaded one, and registers the mouse and formation listeners. Right press,
 * hold and release shows the reachable area and orders a move, and ProcessMovementPath trims each
 * move against movement points and encounters. Turn start and end apply day/night attributes,
 * bonuses, periodic saves and spawning of AI settlements and groups, which grow stronger with turn
 * and distance. A busy counter, movementMode and a pending switch coroutine decide which input is
 * acted on.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using HoneyFramework;
using SyroVia;
using GoogleFu;

namespace TheAwakening
{
	///-----------------------------------------
	/// The gameplay class containing all
	/// main game logic.
	///-----------------------------------------
	public class Gameplay : Singleton<Gameplay>
	{
		///-----------------------------------------
		/// Static variables and properties
		///-----------------------------------------
		public static bool DEMO = false;

		public bool debugSuperjump = false;
		public bool tutorialSkip = false;
		public bool extraDebuginfo = false;
		public bool forceMute = false;
		public bool editorSaveToFile = false;
		public bool myGenerator = false;
		///-----------------------------------------
		/// Gameplay instance variables.
		///-----------------------------------------
		public int turnNumber = 0;
		
		public static bool EXTRA_DEBUG_INFO = false;
		
		/// <summary>The selected hex for info/hexover displaying.</summary>
		public static Vector3i SelectedPosition
		{
			get
			{
				return Gameplay.Instance.selectedPosition;
			}
			// Clears the Extra marker layer before storing the new position, so the previous hex's
			// marker does not linger. Then it asks the hex at the new position, if there is one,
			// to redraw its marker.
			set
			{
				HexMarkers.ClearMarkerLayer(HexMarkers.Layer.Extra);
				Gameplay.Instance.selectedPosition = value;
				Hex h = World.GetInstance().GetHexAt(value);
				if (h != null)
					h.UpdateMarkerHere();
			}
		}
		
		/// <summary>The expedition the profile is currently managing.</summary>
		public static GroupBase SelectedExpedition
		{
			get
			{
				return Gameplay.Instance.selectedExpedition;
			}
			set
			{
				var _G = Gameplay.Instance;
				// Assignment is ignored while movement mode is on or its delayed start is pending,
				// so the selection cannot change under a move that is being planned.
				if (_G.movementMode || _G.movementModeSwitchCoroutine != null)
				{
					return;
				}
				GroupBase expedition = value;
				// A null value falls back in order to an expedition standing on the selected
				// position, then a settlement there, then the player's village.
				if (expedition == null)
				{
					var pos = _G.selectedPosition;
					expedition = Expedition.expeditions.Find(delegate (Expedition o) { return o.GetPosition() == pos; });
					if (expedition == null)
						expedition = Settlement.settlements.Find(delegate (Settlement o) { return o.GetPosition() == pos; });
					if (expedition == null)
						expedition = Player.GetInstance().FindPlayerVillage();
				}
				// The previous selection is stored in the static field before the swap, so the HUD
				// refresh below runs only when the selection really changes. SetPanelToTop still
				// runs on every assignment.
				oldSelection = _G.selectedExpedition;
				_G.selectedExpedition = expedition;
				if (expedition != null)
				{
					SelectedPosition = expedition.GetPosition();
				}
				if (expedition.Owner == GroupBase.GroupOwner.Player)
				{
					// Tutorial states A4 and A7 advance when the player selects one of their own
					// expeditions or settlements, respectively. The event carries the state name
					// together with the value 2f.
					if (expedition is Expedition && Theodor.IsState("A4"))
					{
						MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string, float>("A4", 2f));
					} 
					if (expedition is Settlement && Theodor.IsState("A7"))
					{
						MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string, float>("A7", 2f));
					}
				}
				if(oldSelection!=expedition)
				{
					HUD.SelectedGroup(true);
				}
				expedition.SetPanelToTop();
			}
		}
		/// <summary>
		/// True while the reachable area is drawn for the selected expedition. Only SetMovementMode
		/// sets or clears it, and HexSelected, RightButtonReleased and HexSelectionMove all branch
		/// on it.
		/// </summary>
		public bool movementMode = false;
		/// <summary>
		/// Static and shared by all instances. It holds the selection that was replaced by the last
		/// SelectedExpedition assignment that got past the movement-mode guard.
		/// </summary>
		public static GroupBase oldSelection;

		public bool equipmentSwitchButton = true;

		/// <summary>
		/// Non-null while a right press is waiting out its short delay before entering movement
		/// mode. SetMovementMode stops the coroutine and sets this back to null. A right release
		/// that arrives while it is still set counts as a fast click and cancels the switch.
		/// </summary>
		public Coroutine movementModeSwitchCoroutine;
		/// <summary>
		/// Makes sure Start picks the seed only once in this component's lifetime, even if Start
		/// logic runs again.
		/// </summary>
		private bool initializedSeed = false;
		
		/// <summary>The position currently selected.</summary>
		private Vector3i selectedPosition;
		
		/// <summary>The expedition the profile is currently managing.</summary>
		/// <remarks>
		/// There is no excuse for not assigning an expedition, 
		/// since we'll always start with settlement at least, 
		/// then build expeditions or further settlements from there.
		/// </remarks>
		/// 
		private GroupBase selectedExpedition;
		
		/// <summary>The turn manager.</summary>
		private TurnManager turnManager;
		
		/// <summary>
		/// Created anew in WorldCreated. It serves both the reachable-area search in
		/// SetMovementMode and the point-to-point paths in GoTo.
		/// </summary>
		public SyroVia.Searcher mhPathfinder;

		/// <summary> The rng seed. </summary>
		private int seed;
		
		/// <summary>
		/// Nesting counter behind GameplayBusy. Each true assignment adds one and each false
		/// assignment subtracts one; the game counts as busy only while the counter is above zero.
		/// </summary>
		private int gameplayBusy = 0;

		public int difficulty = 1;
		public int villageFocus = 1;
		public int worldSize = 1;
	
		/// <summary>
		/// The save location and profile ID are filled by UpdateSaveLocation from PlayerPrefs.
		/// </summary>
		public SaveManager.Location saveLocation;
		public int saveID;


		public Dictionary<string,int> difficultySettings;

		private bool endTurnActive = false;

		public bool EndTurnActive
		{
			get
			{
				return endTurnActive;
			}
			// Shows or hides the GUI input cover along with the flag. EndTurn sets the flag and
			// StartTurn clears it, except on the turn-limit turn, where StartTurn returns before
			// clearing it.
			set
			{
				endTurnActive = value;
				GUIManager.GetInstance().GetInputCover().SetActive(endTurnActive);
			}
		}

		///-----------------------------------------
		/// Linked game and player data.
		///-----------------------------------------
		public Player playerInstance;
		public PlayerProfile playerProfileInstance;
		public static Gameplay GetInstance()
		{
			return Gameplay.Instance;
		}

		/// <summary>
		/// The turn manager is added as a component on this object in Awake, before Start, so that
		/// EndTurn always has one to call.
		/// </summary>
		private void Awake()
		{
			turnManager = gameObject.AddComponent<TurnManager>();
		}

		/// <summary>
		/// Removes every event listener registered with this object as its owner, covering
		/// everything added in InitializeGame and WorldCreated.
		/// </summary>
		public override void OnDestroy()
		{
			MHEventSystem.UnRegisterListenersLinkedToObject(this);
		}

		private void Start()
		{
			if (!initializedSeed)
			{
				// These two singletons are fetched only for their instances; the return values are
				// discarded.
				TADataManager.GetInstance();
				AdventureManager.GetInstance();
				// Seed precedence is a nonzero seed from the game settings, then a nonzero world
				// seed, and otherwise whatever seed Random already holds. The value actually in
				// use is then recorded, so GetSeed always reports the real seed.
				int fixedSeed = MHGameSettings.GetWorldSeed();
				if (fixedSeed != 0)
					UnityEngine.Random.seed = fixedSeed;
				else if (World.GetInstance().seed != 0)
					UnityEngine.Random.seed = World.GetInstance().seed;
				seed = UnityEngine.Random.seed;

				initializedSeed = true;
			}

			FogOfWar.Initialize();

			UpdateSaveLocation();
		}

		/// <summary>
		/// Reads the save location and profile ID from PlayerPrefs and casts the stored integer to
		/// the SaveManager.Location enum. If anything throws, a warning popup opens and the
		/// location falls back to OldLocation with profile ID 0.
		/// </summary>
		public static void UpdateSaveLocation()
		{
			try
			{
				int res = PlayerPrefs.GetInt("SaveLocation");
				GetInstance().saveID = PlayerPrefs.GetInt("ProfileID");
				GetInstance().saveLocation = (SaveManager.Location)res;
			}
			catch
			{
				Debug.LogError("No profile location found");
				GenericPopup.Open("UI_WARNING", "UI_PROFILE_LOST_SWITCH_PROFILE_IN_MAIN_MENU", "UI_OK", null, string.Empty, null, string.Empty, null);
				GetInstance().saveLocation = SaveManager.Location.OldLocation;
				GetInstance().saveID = 0;
			}
			
		}
		
		///-----------------------------------------
		/// Gamepslay logic methods.
		///-----------------------------------------
		
		/// <summary>
		/// RNG seed.
		/// </summary>
		/// <returns>The actual seed used.</returns>
		public static int GetSeed()
		{
			return GetInstance().seed;
		}

		/// <summary>
		/// Starts world initialization and leaves the rest to WorldCreated, which runs when the
		/// world raises WORLD_READY. The listener is tied to this object, so the unregister calls
		/// remove it again.
		/// </summary>
		public void InitializeGame()
		{
			Gameplay.DEMO = false;
			World.GetInstance().Initialize();
			
			MHEventSystem.RegisterListener(World.Status.WORLD_READY, WorldCreated, this);
		}

		/// <summary>
		/// True when there is no instance, when the busy counter is above zero, or when any
		/// gameplay panel is open. The input handlers return early on true, so clicks made during
		/// moves or menus are ignored.
		/// </summary>
		public static bool IsGameplayBusy()
		{
			return GetInstance() == null || GetInstance().GameplayBusy || GUIManager.GameplayActivePanelsOpen();
		}

		public void UnloadGameplay()
		{
			MHEventSystem.UnRegisterListenersLinkedToObject(this);
		}
		
		/// <summary>Called when map and hexes are generated.</summary>
		/// <param name="obj">sender.</param>
		/// <param name="args">no arguments here.</param>
		private void WorldCreated(object obj, System.EventArgs args)
		{
			//Retain map generation before loading expedition and others due to color usage
			mhPathfinder = new Searcher();
			// A fresh pathfinder and cleared hex texture data come first, on both the new-game
			// path and the load path.
			HexTextureData.ClearData();
			// When no save is being loaded, a new game is built. Resources are ensured, the player
			// is created and fog is computed. Two rounds of enrichment at turn 0 follow, fog is
			// recomputed, and StartTurn moves the turn from 0 to 1.
			if (SaveManager.LoadingInProgress() == false)
			{
				World.GetInstance().EnsureWorldAllResourcesExists();
				PlayerCreation();
				FogOfWar.UpdateCurentPlayerVisibility();
				// At turn 0, on a world at least 10 by 10, the enrichment area is 10 by 10, which
				// is 100 hexes. That targets round(100/15) = 7 AI settlements and round(100/30) =
				// 3 AI expeditions. The second call counts what the first one spawned and only
				// fills the gaps, because single random draws can fail.
				EnrichWorldContent(false);
				EnrichWorldContent(false);
				FogOfWar.UpdateCurentPlayerVisibility();
				StartTurn();
				
				//center camera and select workshop upon new plan creation
				CameraControler.GetInstance().CenterAt(Player.GetInstance().FindPlayerVillage().GetPosition());
				// Selecting the village also sets SelectedPosition, which is why the camera is
				// centred on the village's position just before.
				SelectedExpedition = Player.GetInstance().FindPlayerVillage();
			}
			else
			{
				// Load path. Each saved settlement runs its post-load step, rebuilds its actor and
				// registers for panel updates. It is then shown or hidden according to whether the
				// hex at its starting position is currently visible.
				foreach (Settlement element in SaveManager.postLoadingData.settlements)
				{
					element.PostLoadProcess();

					element.BuildAnActor();
					Hex HexInTime = World.GetInstance().GetHexAt(element.startingPosition);
					GUIManager.RegisterForPanelUpdate(element);
					if (HexInTime.GetVisibility() == Hex.Visibility.Visible)
					{
						element.SetVisibility(true, true);
					}
					else
					{
						element.SetVisibility(false, true);
					}
				}
				// The static expedition list is replaced by the loaded list, and a null list
				// becomes an empty one, so later Find and foreach calls have a list to work on.
				Expedition.expeditions = SaveManager.postLoadingData.expeditions;
				if (Expedition.expeditions == null)
					Expedition.expeditions = new List<Expedition>();
				
				foreach (Expedition element in Expedition.expeditions)
				{
					element.PostLoadProcess();
					// Formation setup and the visibility test must happen at the saved current
					// position. startingPosition is temporarily swapped for backupCurentPosition
					// and restored afterwards, so the stored starting position survives.
					Vector3i Position = element.startingPosition;
					element.startingPosition = (element as Expedition).backupCurentPosition;
					element.PrepareFormation();
					GUIManager.RegisterForPanelUpdate(element);
					Hex HexInTime = World.GetInstance().GetHexAt(element.startingPosition);
					if (HexInTime.GetVisibility() == Hex.Visibility.Visible)
					{
						element.SetVisibility(true, true);
					}
					else
					{
						element.SetVisibility(false, true);
					}
					element.startingPosition = Position;					
				}

				// This consistency pass over each settlement only logs errors and changes no data.
				// It checks that each entity exists and belongs to this settlement, that each
				// item's owner is in the same group, and that each character's equipped items
				// belong here and name that character as their owner.
				Debug.Log("--------------------------SAVE TEST------------------------------");
				foreach (GroupBase group in Settlement.settlements)
				{
					List<CountEntityBase> entities = group.GetEntityList();
					foreach (CountEntityBase ceb in entities)
					{
						if (ceb.entity == null)
						{
							Debug.LogError("Item non existant in " + group.name + " at " + group.GetPosition());
						}
						else if (ceb.entity.group.Get() == null)
						{
							Debug.LogError("Item have no group in " + group.name + " at " + group.GetPosition());
						}
						else if (ceb.entity.group.Get() != group)
						{
							Debug.LogError("Item have different group than its owner , in " + group.name + " at " + group.GetPosition());
						}
						else
						{
							if (ceb.entity is Item)
							{
								Item item = ceb.entity as Item;
								if (item.owner != null && item.owner.group.Get() != group)
								{
									Debug.LogError("Item have owner in different group, item" + item.name + ", in " + group.name + " at " + group.GetPosition());
									continue;
								}
							}
							if (ceb.entity is Character)
							{
								Character character = ceb.entity as Character;
								if (character.equipment != null)
								{
									foreach (KeyValuePair<Item.EquipmentSlot, Item> slot in character.equipment.slots)
									{
										if (slot.Value == null)
											continue;
										if (slot.Value.group.Get() != group)
										{
											Debug.LogError("Item have owner in different group, equipped by " + character.name + ", in " + group.name + " at " + group.GetPosition());
										}
										else if (slot.Value.owner != character)
										{
											Debug.LogError("Item have different owner. Multiple owners?" + slot.Value.name + ", in " + group.name + " at " + group.GetPosition());
										}
									}
								}
								else
								{
									Debug.LogError("No equipment class for " + character.name + ", in " + group.name + " at " + group.GetPosition());
								}
							}
						}
					}
				}
				Debug.Log("-----------------------END SAVE TEST-----------------------------");

				// For each player settlement, and each player expedition that is camping, stale
				// tasks are pruned. A task is dropped when its entity reference still has a
				// positive IDreference, or when its recipe resolves but its entity does not. It is
				// also dropped when its item has a source tag but no workers.
				foreach (GroupBase group in GroupBase.GetGroups(GroupBase.GroupOwner.Player))
				{
					if (group is Settlement || (group as Expedition).isCamping)
					{
						if (group.groupTasks == null)
							continue;
						for (int i = 0; i < group.groupTasks.Count; i++)
						{
							TaskInstance task = group.groupTasks[i];
							if (task.entity.IDreference > 0)
							{
								group.groupTasks.RemoveAt(i);
								// After each removal i steps back, so the task that shifted into
								// slot i is not skipped.
								i--;
							}
							else if (task.recipe.Get() != null && task.entity.Get() == null)
							{
								group.groupTasks.RemoveAt(i);
								i--;
							}
							else if (task.entity.Get() != null)
							{
								// Any task that already has points is marked as paid, so the
								// crafting cost is not charged again after the load.
								if (task.points > 0)
									task.craftingPaid = true;
								Tag sourceTag = task.entity.Get().GetAsItem().sourceTag;
								if (sourceTag != null && (task.workers == null || task.workers.Count < 1))
								{
									group.groupTasks.RemoveAt(i);
									i--;
								}
							}
						}
					}
				}

				// The post-load data is released once it has been consumed.
				// AutosaveLoadingCoroutine starts a load only while this data is non-null.
				SaveManager.postLoadingData = null;
				FogOfWar.UpdateAfterLoad();
				SelectedExpedition = Player.GetInstance().FindPlayerVillage();
				CameraControler.GetInstance().CenterAt(SelectedPosition);
				Player.GetInstance().GeneralAchievementCheck();
				// Fires the pre-new-turn event so listeners refresh as they would at the start of
				// a turn, without StartTurn incrementing the turn number.
				MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_PRE_NEW_TURN, this, null);
			}
			FogOfWar.SetVisibility(true);
			
			// Input and formation listeners are registered only once the world exists, on both
			// paths. All of them are tied to this object, so UnInitialize, UnloadGameplay and
			// OnDestroy remove them.
			MHEventSystem.RegisterListener(InputManager.Event.MouseHexClick, HexSelected, this);
			MHEventSystem.RegisterListener(InputManager.Event.MouseDoubleClick, HexDoubleclick, this);
			MHEventSystem.RegisterListener(InputManager.Event.MouseHexRightPress, StartMovementPlanOrMinihud, this);
			MHEventSystem.RegisterListener(InputManager.Event.MouseHexRightRelease, RightButtonReleased, this);
			MHEventSystem.RegisterListener(InputManager.Event.MouseHexOver, HexSelectionMove, this);
			MHEventSystem.RegisterListener(MHEvent.Name.FORMATION_MOVING, FormationMoved, this);
			MHEventSystem.RegisterListener(MHEvent.Name.FORMATION_STOPPED, FormationStopped, this);
			
			Debug.Log("World consists " + World.GetInstance().hexes.Count + " hexes");
		}

		private void PlayerCreation()
		{
			// The new player starts with one unlock point and their initial groups.
			Player.GetInstance().unlockPoints = 1;
			Player.GetInstance().InitializeGroups();

			// Packs the current UTC time into an integer. Milliseconds are shifted left 16 bits,
			// minutes 10 and hours 5, and the day of the year takes the low bits. For example, 250
			// ms, minute 30, hour 12 and day 100 give 16384000 | 30720 | 384 | 100 = 16415204.
			Player.GetInstance().gameID = (DateTime.UtcNow.Millisecond << 16) | (DateTime.UtcNow.Minute << 10) | (DateTime.UtcNow.Hour << 5) | (DateTime.UtcNow.DayOfYear);
			AdventureManager.GetInstance();
		}
//=====================================//
//=======		Movement Ui		=======//
//=====================================//
		public void SetMovementMode(bool visible)
		{
			// A pending delayed switch is always cancelled first, so an older coroutine cannot
			// re-enter movement mode after this call.
			if (movementModeSwitchCoroutine != null)
			{
				StopCoroutine(movementModeSwitchCoroutine);
				movementModeSwitchCoroutine = null;
			}
			HexMarkers.ClearMarkerLayerOf(HexMarkers.MarkerType.Movement);
			// Turning the mode off clears the movement markers, the marked area and the road
			// preview.
			if (!visible)
			{
				Roads.GetInstance().ClearMarkedArea();
				Roads.ClearRoads();
				movementMode = false;
				return;
			}
			
			// With nothing selected, a request to show the range returns here and leaves
			// movementMode as it was.
			if (selectedExpedition == null)
				return;
			
			movementMode = visible;
			GUIManager.OpenPanel(GUIManager.Panels.MarkerMovementCost,GUIManager.UILayer.LayerMarkers);
			// Negative movement points are clamped to 0 before the area search. Discount areas are
			// loaded into the search data first, so discounted hexes widen the reachable area.
			int mp = Mathf.Max(0, selectedExpedition.GetMP());
			Vector3i from = selectedExpedition.GetPosition();
			SyroVia.SearcherData data = new SyroVia.SearcherData();
			data.FindDiscountAreas();
			List<Vector3i> area = mhPathfinder.FindArea(from, mp, data);
			if (area != null)
				ShowMovementRange(area);
		}

		/// <summary>
		/// Marks every hex in the list through SetTerrainOwnership, then starts a coroutine that
		/// waits for the right button to be released. Each call starts another such coroutine.
		/// </summary>
		public void ShowMovementRange(List<Vector3i> path)
		{
			if(path!=null)
			{
				foreach (Vector3i p in path)
					Roads.GetInstance().SetTerrainOwnership(p, 1);
			}
			StartCoroutine(AllowCancelMovement());
		}

		/// <summary>
		/// Polls once per frame until the right mouse button is released, then turns movement mode
		/// off. The coroutine is not stored, so turning the mode off some other way leaves it
		/// running until the next right-button release.
		/// </summary>
		private IEnumerator AllowCancelMovement()
		{
			while (true)
			{
				if (Input.GetMouseButtonUp(1))
				{
					SetMovementMode(false);
					break;
				}
				yield return null;
			}
		}
		///---------------------------------------
		/// Hex Selection Mechanics
		///---------------------------------------
		public void HexDoubleclick(object obj, System.EventArgs e)
		{
			// Acts only on a double-click on the hex that is already selected. A player settlement
			// there opens its overview. Otherwise a camping expedition opens the expedition
			// overview, and a travelling one opens the equipment panel.
			if (World.instance.status != World.Status.WORLD_READY)
				return;
			Vector3i newSelection = (e as HexSelectionEvent).position;
			if (selectedPosition == newSelection)
			{
				List<GroupBase> groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(delegate (GroupBase o)
				{
					return o.GetPosition() == newSelection;
				});
				if (groups.Count > 0)
				{
					Settlement village = groups.Find(delegate (GroupBase o) { return o is Settlement; }) as Settlement;
					if (village != null)
					{
						SettlementOverview overview = GUIManager.GetPanelThenClass<SettlementOverview>(GUIManager.Panels.SettlementOverview, GUIManager.UILayer.LayerScreens);
						overview.SetVillage(village);
					}
					else
					{
						Expedition expedition = groups.Find(delegate (GroupBase o) { return o is Expedition;}) as Expedition;
						if (expedition != null)
						{
							if(expedition.isCamping)
							{
								var overview = GUIManager.GetPanelThenClass<ExpeditionOverview>(GUIManager.Panels.ExpeditionOverview, GUIManager.UILayer.LayerScreens);
								overview.Set(expedition);
							}
							else
							{
								Equip expeditionEquip = GUIManager.GetPanelThenClass<Equip>(GUIManager.Panels.Equip, GUIManager.UILayer.LayerScreens);
								expeditionEquip.AddGroupToManage(expedition, false);
							}
						}
					}
				}
			}
		}
		
		public void RightButtonReleased(object obj, System.EventArgs e)
		{
			if (World.instance.status != World.Status.WORLD_READY)
				return;
			Vector3i newSelection = (e as HexSelectionEvent).position;
			// A release while the delay is still pending counts as a fast click and only cancels
			// the switch. A release after movement mode started ends the mode. It also orders a
			// move to the release hex, if that hex differs from the selected player expedition's
			// position and the expedition is not camping.
			if (movementModeSwitchCoroutine != null)//fast right move
			{
				SetMovementMode(false);
			}
			else if (movementMode)//short right press
			{
				SetMovementMode(false);
				if (selectedExpedition != null && selectedExpedition.Owner == GroupBase.GroupOwner.Player)
				{
					if (selectedExpedition.GetPosition() != newSelection)
					{
						if (selectedExpedition is Expedition)
						{
							if ((selectedExpedition as Expedition).isCamping == false)
							{
								HexSelectionReleased(obj, e);
							}
						}
					}
				}
			}
		}
		
		public void StartMovementPlanOrMinihud(object obj, System.EventArgs e)
		{
			if (World.instance.status != World.Status.WORLD_READY)
				return;
			// Right presses are ignored while gameplay is busy or a gameplay panel is open.
			if (IsGameplayBusy())
				return;
			// The three unbraced ifs nest into one condition: a player-owned expedition that is
			// not camping. Only such a selection starts the 0.09-second delay before movement
			// mode.
			if (selectedExpedition != null && selectedExpedition.Owner == GroupBase.GroupOwner.Player)
			if (selectedExpedition is Expedition)
				if ((selectedExpedition as Expedition).isCamping == false)
					movementModeSwitchCoroutine = StartCoroutine(DelayedMovementMode(0.09f));
		}
		
		/// <summary>
		/// The delay is consumed by frame time, one frame per loop. The ownership and camping
		/// conditions are checked again after the wait, before movement mode is entered.
		/// </summary>
		public IEnumerator DelayedMovementMode(float delay)
		{
			while (delay > 0)
			{
				delay -= Time.deltaTime;
				yield return null;
			}
			if (selectedExpedition is Expedition)
				if (selectedExpedition.Owner == GroupBase.GroupOwner.Player)
					if ((selectedExpedition as Expedition).isCamping == false)
						SetMovementMode(true);
		}

		///---------------------------------------
		/// Hex selection and movement
		///---------------------------------------
		/// <summary>
		/// Function registered to the "MouseHexClick" event of the input manager class.
		/// Called when a hex is clicked. This method will handle the movement of the expeditions and updating the HUD with current hex overview data.
		/// </summary>
		/// <param name="obj">Event sender.</param>
		/// <param name="e">Event argument.</param>
		public void HexSelected(object o, System.EventArgs e)
		{
			if (World.instance.status != World.Status.WORLD_READY)
				return;
			// A left click during movement mode ends the mode. Unless the right button is still
			// held, it also moves the expedition to the clicked hex at once. Selection handling
			// below still runs for that hex.
			if (movementMode)
			{
				SetMovementMode(false);
				if (!Input.GetMouseButton(1))
					HexSelectionReleased(o, e); // execute fast move without extra click
			}
			MapResources.GetInstance().Stop();
			Vector3i newSelection = (e as HexSelectionEvent).position;
			Hex hexAtpos=World.GetInstance().GetHexAt(newSelection);
			
			// Only visible hexes count. The selection changes only when a settlement actor or an
			// expedition formation stands exactly on the clicked hex; clicks elsewhere return
			// without changing anything.
			if(hexAtpos==null || hexAtpos.GetVisibility()!=Hex.Visibility.Visible)
				return;

			List<Settlement> sel1 = Settlement.settlements.FindAll(delegate (Settlement s) { return s.actor.position == newSelection; });
			List<Expedition> sel2 = Expedition.expeditions.FindAll(delegate (Expedition exp) { return exp.LocalFormation.position == newSelection; });
			if (sel1.Count == 0 && sel2.Count == 0)
				return;
			SelectedPosition = newSelection;

			// Clicking the hex of the current selection keeps it selected, and for the player's
			// own group it also hides the resource view and refreshes the HUD. Otherwise an
			// expedition wins over a settlement, taking the first match in list order.
			// HEX_SELECTED fires in all three branches.
			if (selectedExpedition != null && (selectedExpedition.GetPosition() == newSelection))
			{
				if (selectedExpedition.Owner == GroupBase.GroupOwner.Player)
				{
					MapResources.StopResourcesVisibility();
					HUD.SelectedGroup(false);
				}
				
				MHEventSystem.TriggerEvent(MHEvent.Name.HEX_SELECTED, this, null);
			}
			else if (sel2.Count > 0)
			{
				SelectedExpedition = sel2[0];
				MHEventSystem.TriggerEvent(MHEvent.Name.HEX_SELECTED, this, null);
			}
			else if(sel1.Count>0)
			{
				SelectedExpedition = sel1[0];
				MHEventSystem.TriggerEvent(MHEvent.Name.HEX_SELECTED, this, null);
			}
		}

		public void HexSelectionMove(object o, System.EventArgs e)
		{
			// Path preview runs only in active movement mode, never while the delayed switch is
			// still pending.
			if (!movementMode)
				return;
			if (movementModeSwitchCoroutine != null)
				return;
			if (World.instance.status != World.Status.WORLD_READY)
				return;
			var mouseMoveEvent = e as HexSelectionEvent;
			// The old preview is cleared on every mouse move, so when the mouse is not dragging,
			// no route stays drawn.
			Roads.ClearRoads();
			if (mouseMoveEvent.draging)
			{
				if (SelectedExpedition != null)
				{
					Hex hexAtpos = World.GetInstance().GetHexAt(mouseMoveEvent.position);
					if (hexAtpos == null)
						return;
					GoTo(mouseMoveEvent.position);
				}
			}
		}

		/// <summary>
		/// Function registered to the "MouseHexClick" event of the input manager class.
		/// Called when a hex is clicked. This method will handle the movement of the expeditions and updating the HUD with current hex overview data.
		/// </summary>
		/// <param name="obj">Event sender.</param>
		/// <param name="e">Event argument.</param>
		public void HexSelectionReleased(object obj, System.EventArgs e)
		{
			if (World.GetInstance().status != World.Status.WORLD_READY)
				return;
			Roads.ClearRoads();
			// The road preview is cleared before the busy check, so even a rejected order removes
			// the drawn route.
			if (IsGameplayBusy()) // retain while travelsing
				return;
			HexSelectionEvent mouseDownEvent = e as HexSelectionEvent;
			if (mouseDownEvent==null)
				return;
			
			Hex hexAtpos = World.GetInstance().GetHexAt(mouseDownEvent.position);
			if (hexAtpos == null)
				return;
			// Only expeditions can be moved. With a settlement selected, the cast yields null and
			// nothing happens.
			Expedition selected = SelectedExpedition as Expedition;
			if (selected != null)
			{
				// A camping expedition breaks camp before moving. Every task is cleared out, the
				// task list is emptied and the camping flag is turned off.
				if (selected.IsCamping)
				{
					foreach (TaskInstance ti in selected.groupTasks)
					{
						ti.ClearOut();
					}
					selected.groupTasks.Clear();
					selected.IsCamping = false;
				}
				Formation form = selected.LocalFormation;
				SelectedExpedition.ClearMarker();
				
				if (form == null)
				{
					Debug.LogError("Formation does not exists!");
					return;
				}
				
				// The formation then follows its own path, which is trimmed through
				// ProcessMovementPath. Tutorial state A5 advances after the order is given.
				form.GoTo(mouseDownEvent.position);
				if (Theodor.IsState("A5"))
				{
					MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string, float>("A5", 2f));
				}
				SelectedExpedition.ClearMarker();
			}
		}
		
		/// <summary>
		/// Function registered to the "FormationMoved" event of any formation. 
		/// The senders are filtered here only if they are active groups inside player's expeditions. Rest of the events are 
		/// discarded as not needed for this game vision.
		/// </summary>
		/// <param name="obj">Event sender.</param>
		/// <param name="e">Event argument.</param>
		public void FormationMoved(object o, System.EventArgs e)
		{
			// For the expedition whose formation sent the event, the marker at the position
			// carried in the event data is cleared, and the expedition's marker is drawn again.
			if (World.instance.status != World.Status.WORLD_READY)
				return;
			foreach (Expedition exp in Expedition.expeditions)
			{
				if (exp.LocalFormation == (o as Formation))
				{
					DataEvent data = (e as DataEvent);
					Vector3i position = (Vector3i)data.obj;
					exp.ClearMarkerAt(position);
					exp.SetMarker();
				}
			}
		}

		///---------------------------------------
		/// Pathfinding and Movement
		///---------------------------------------
		/// <summary>
		/// Instructions for all selected entities of the player to get to the selected hex.
		/// </summary>
		/// <param name="position">Final hex position.</param>
		public void GoTo(Vector3i position)
		{ 
			// Only previews a route; it does not move anything. With nothing selected, it clears
			// the preview and stops.
			if (SelectedExpedition == null)
			{		
				Roads.ClearRoads();
				return;
			}
			Vector3i initial = SelectedExpedition.GetPosition();
			
			SearcherData data = new SearcherData();
			data.from = initial;
			data.to = position;
			// Discount areas apply only to player-owned groups, matching the cost rule in
			// ProcessMovementPath.
			if(SelectedExpedition.Owner == GroupBase.GroupOwner.Player)
				data.FindDiscountAreas();
			List<Vector3i> path = mhPathfinder.FindPath(data);
			
			if (path != null)
			{					
				// The planned-path event fires for any path that was found, even one of a single
				// hex. Roads are drawn only when the path holds the start plus at least one step.
				MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_PLANNED_MOVEMENT_PATH, this, new HoneyEvent<List<Vector3i>>(path));
				if (path.Count > 1)
					OnPathSuccess(path);
			}
		}
		
		private void OnPathSuccess(List<Vector3i> p)
		{			
			Roads.ClearRoads();
			for (int i = 0; i < p.Count; i++)
				Roads.SetRoad(p[i], true);
		}


		/// <summary>
		/// This methods over-rides the standard process movement path. It allows to stop at terain of enemies.
		/// </summary>
		/// <param name="f">Formation.</param>
		/// <param name="path">List of positions.</param>
		public void ProcessMovementPath(Formation f, ref List<Vector3> path)
		{
			// Walks the formation's world-space path and cuts it where the expedition must stop.
			// Each step after the first pays the hex's movement cost, or 1 inside a discount area.
			// Example: with 3 movement points over two steps costing 2 each, step 1 leaves 1
			// point, and step 2 costs more than that, so the path keeps points 0 and 1.
			Expedition exp = Expedition.expeditions.Find(delegate (Expedition o) { return o.LocalFormation == f; });
			if (exp == null)
				return;
			SearcherData data = new SearcherData();

			// Discount path positions
			if (exp.Owner == GroupBase.GroupOwner.Player)
				data.FindDiscountAreas();

			List<Vector3i> vfog = new List<Vector3i>();

			// Stop at positions that have enemy expeditions (some landmarks to be added)
			for (int i = 0; i < path.Count; i++)
			{
				// Movement points are read again on every step, because UseMP below lowers them.
				// Once they reach 0, the path is cut at the current step.
				int avMP = exp.GetMP();
				if (avMP > 0)
				{
					AdventureManager.AdventureEffect res = AdventureManager.AdventureEffect.None;

					Vector3i hexP = HexCoordinates.GetHexCoordAt(path[i]);

					// hex at current hex, will be immediatelly visited
					if (i == 0)
						continue;

					Hex h = World.GetInstance().GetHexAt(hexP);
					if (h != null)
					{
						int HPcost = h.GetMPCost();

						if (data.discountLocations != null && data.discountLocations.Contains(h.position))
						{
							HPcost = 1;
						}

						// A step the expedition cannot afford interrupts the move before this hex.
						// AI expeditions also spend their remaining points, while player
						// expeditions keep theirs.
						if (HPcost > avMP)
						{
							res = AdventureManager.AdventureEffect.GroupInterrupt;
							if (exp.Owner == GroupBase.GroupOwner.AI)
							{
								exp.UseMP(avMP);
							}
						}
						else
						{
							// You can move but stop when you get to new field
							vfog.Add(hexP);
							exp.UseMP(HPcost);
							if (exp.Owner == GroupBase.GroupOwner.Player)
							{
								// For a player expedition, an AI expedition on the hex is
								// preferred as the opponent. Otherwise the first AI group there is
								// the opponent, but only if its encounter mode is Enemy. The
								// opponent's linked event is used when set, else its preferred
								// attack event. The player's expedition is recorded as attacked by
								// that group this turn.
								List<GroupBase> AIIterms = GroupBase.GetGroups(GroupBase.GroupOwner.AI).FindAll(delegate (GroupBase o) { return o.GetPosition()== hexP; });
								if (AIIterms.Count > 0)
								{
									GroupBase target = AIIterms.Find(delegate (GroupBase o) { return o is Expedition; });
									if (target == null)
									{
										//try settlements
										target = AIIterms[0]; //there should be only one
										if (target.GetEncounterMode() != GroupBase.EncounterMode.Enemy)
											target = null;
									}
									if(target != null)
									if (target.LinkedEvent != null && target.LinkedEvent.Length > 0)
									{
										target.attackedThisTurnTargets.Add(exp);
										res = AdventureManager.TriggerAdventure(0, target.LinkedEvent, target, exp, true, true, false);
									}
									else
									{
										target.attackedThisTurnTargets.Add(exp);
										res = AdventureManager.TriggerAdventure(0, target.PrefferedAttackEvent(), target, exp, true, true, false);									
									}
								}
								else
								{
									// check for a landmark 
									res = AdventureManager.EvaluateGroupAtPosition(exp, hexP, true);
								}
							}
							if (exp.Owner == GroupBase.GroupOwner.AI)
							{
								//for ai, is this a camp
								List<GroupBase> PlayerIterms = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(delegate (GroupBase o) { return o.GetPosition() == hexP; });
								if (PlayerIterms.Count > 0)
								{
									GroupBase target = PlayerIterms.Find(delegate (GroupBase o) { 
										return (o is Expedition &&(o as Expedition).isCamping==false); 
									});
									if (target == null)
										target = PlayerIterms.Find(delegate (GroupBase o) { return o is Expedition; });
									if (target == null)
										target = PlayerIterms[0];
									if(target != null)
									{
										// A target that this AI expedition already attacked this
										// turn is not attacked again; the move is interrupted
										// instead.
										if(exp.attackedThisTurnTargets.Contains(target))									
										{
											res = AdventureManager.AdventureEffect.GroupInterrupt;
											Debug.Log("I don't want to attack again "+target.name+"! (-2-)");
										}
										else
										{
											var enemyUnits = target.GetCharacters();
											if (target is Settlement)
											{
												// A settlement with no character whose health is
												// above 0 is not fought directly. A player
												// expedition on the same hex becomes the target, and
												// if there is none, the game-summary screen opens
												// without the option to keep playing.
												if (enemyUnits.Count == 0 || enemyUnits.Find(delegate (CountEntityBase o) { return o.entity.GetAsCharacter().GetHealthFloat() > 0; }) == null)
												{
													// there should be one expedition there, can go from hex to hex and jump over units.
													var exps = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(delegate (GroupBase o) { return o is Expedition && o.GetPosition() == target.GetPosition(); });
													if (exps.Count == 0)
													{
														GameSummaryStats summary = GUIManager.GetPanelThenClass<GameSummaryStats>(GUIManager.Panels.GameSummaryStats, GUIManager.UILayer.LayerScreens);
														summary.AllowKeepPlaying(false);
														summary.AfterStart(new Panel.DelayedCallWithData(summary.UpdateScreen), false, null);
														// Returns at once, leaving the path as trimmed so
														// far.
														return;
													}
													target = exps[0];
												}
											}
											if (exp.LinkedEvent != null && exp.LinkedEvent.Length > 0)
											{
												
												exp.attackedThisTurnTargets.Add(target);
												res = AdventureManager.TriggerAdventure(0, exp.LinkedEvent, exp, target, true, true, true);
											}
											else
											{
												exp.attackedThisTurnTargets.Add(target);
												res = AdventureManager.TriggerAdventure(0, AdventureManager.DEFAULT_CHALLENGE, exp, target, true, true, true);												
											}
										}

									}
								}							
							}
						}
					}

					// GroupInterrupt cuts the path before step i, so the expedition stops short of
					// this hex. Any other result keeps step i and drops everything after it, so
					// the expedition stops on the hex where the encounter happened.
					if (res != AdventureManager.AdventureEffect.None)
					{
						if (res == AdventureManager.AdventureEffect.GroupInterrupt)
						{
							//Stop in next step
							path.RemoveRange(i, path.Count - i);
						}
						else if(path.Count > i + 1)
							path.RemoveRange(i + 1, path.Count - (i + 1));

					}
				}
				else
				{
					//path is too long
					path.RemoveRange(i, path.Count - i);
				}
			}
			if (exp.Owner == GroupBase.GroupOwner.Player)
			{
				// Only player expeditions reveal fog along the paid-for hexes, and only
				// temporarily.
				FogOfWar.AddTemporaryPathVisibility(vfog, exp);
			}				
										
		}

		/// <summary>
		/// Function registered to the "FormationStopped" event of all active formations.
		/// </summary>
		public void FormationStopped(object obj, System.EventArgs e)
		{
			// Marks the formation as no longer moving. For a player expedition, the selection
			// moves to its hex and HEX_SELECTED fires. If an AI settlement shares that hex, the
			// resource view is hidden and the HUD refreshed. Every path through the method lowers
			// the busy counter once.
			Formation f = obj as Formation;
			if (f != null)
			{
				f.formationMovementStarted = false;
				Expedition ex = Expedition.expeditions.Find(delegate (Expedition k) { return k.LocalFormation == f; });
				if (ex != null && ex.Owner==GroupBase.GroupOwner.Player) // any player everything
				{

					SelectedPosition = ex.GetPosition();
					MHEventSystem.TriggerEvent(MHEvent.Name.HEX_SELECTED, this, null);
					Settlement set = Settlement.settlements.Find(delegate (Settlement o) { return o.GetPosition() == ex.GetPosition() && o.Owner == GroupBase.GroupOwner.AI; });
					if (set != null)
					{
						GameplayBusy = false;
						MapResources.StopResourcesVisibility();
						HUD.SelectedGroup(false);
						return;
					}
				}
			}
			GameplayBusy = false;
		}

		///---------------------------------------
		/// Turn management (game initialized)
		///---------------------------------------
		public bool GameplayBusy
		{
			get
			{
				return gameplayBusy > 0;
			}
			set
			{
				// The change event fires only when the counter crosses zero, for example from 0 to
				// 1 or from 1 to 0; going from 1 to 2 stays silent. A false at 0 takes the counter
				// to -1, which still reads as not busy, so the next true only brings it back to 0.
				bool oldBusy = GameplayBusy;
				if (value)
					++gameplayBusy;
				else
					--gameplayBusy;
				if(oldBusy!=GameplayBusy)
					MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_BUSSY_CHANGES, this, null);
			}
		}
		
		public void EndTurn()
		{
			// Input stays covered from here until StartTurn clears the flag.
			EndTurnActive = true;
			Panel tsp = GUIManager.GetIfOpen(GUIManager.Panels.TurnSummary);
			// An open turn-summary panel is told that the turn is ending.
			if (tsp != null)
			{
				TurnSummary.EndTurn();
			}
			// God bonuses pay out at the end of the turn: one research point, three basic
			// resources and one food, each added to the player's village.
			if (Player.HaveGodBonus(Player.GodBonusses.RESEARCH_PLUS1))
			{
				Player.GetInstance().AddResearchPoints(1);
			}
			if (Player.HaveGodBonus(Player.GodBonusses.RESOURCE_SPAWN_PLUS1))
			{
				Item it = Item.ProduceItem("IC_BASIC_RESOURCES", false, false);
				Player.GetInstance().FindPlayerVillage().AddEntity(it, 3);
			}
			if (Player.HaveGodBonus(Player.GodBonusses.FOOD_SPAWN_PLUS1))
			{
				Item it = Item.ProduceItem("IC_FOOD", false, false);
				Player.GetInstance().FindPlayerVillage().AddEntity(it, 1);
			}
			// Listeners see the end-turn event before the turn manager runs its own end-turn
			// processing.
			MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_END_TURN, this, null);
			turnManager.EndTurnProcess();
		}

		/// <summary>
		/// Callback method from the turn manager when a new turn starts.
		///	Used for god bonnuses and turn checks (animals/research) and Theodor notifications.
		///	If no turns were started the First Theodor notification is supressed. It's the start of hte turn that prompsts it.
		/// </summary>
		public void StartTurn()
		{
			// Incremented first, so the first call after Clear makes this turn 1, and the checks
			// below see the new turn.
			turnNumber++;

			// Morning, noon and afternoon set the day attribute to 1 and the night attribute to 0;
			// evening, midnight and dusk do the reverse. Any other part of the day leaves both
			// attributes as they were.
			switch (WeatherManager.GetInstance().partOfTheDay)
			{
				case WeatherManager.PartOfTheDay.Morning:
				case WeatherManager.PartOfTheDay.Noon:
				case WeatherManager.PartOfTheDay.Afternoon:
					Player.GetInstance().GetAttributes().SetAttributeTo(Tag.Get(Tags.rowIds.TAG_TURN_NIGHT), 0);
					Player.GetInstance().GetAttributes().SetAttributeTo(Tag.Get(Tags.rowIds.TAG_TURN_DAY), 1);
					break;
				case WeatherManager.PartOfTheDay.Evening:
				case WeatherManager.PartOfTheDay.Midnight:
				case WeatherManager.PartOfTheDay.Dusk:
					Player.GetInstance().GetAttributes().SetAttributeTo(Tag.Get(Tags.rowIds.TAG_TURN_NIGHT), 1);
					Player.GetInstance().GetAttributes().SetAttributeTo(Tag.Get(Tags.rowIds.TAG_TURN_DAY), 0);
					break;
			}
			MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_WEATHER_VALUES, this, null);
			Player.GetInstance().UpdateGodBonnuses();

			// Only turn 1 spawns the starting content near the village and triggers the opening
			// tutorial adventure. A failure there is logged and swallowed, so the turn still
			// starts.
			if (turnNumber == 1)
			{
				EnrichWorldContent(true);
				try{
					AdventureManager.TriggerAdventure(0, "Tutorial 1 Thea awakens", null, Player.GetInstance().village.Get(), false, false, false);
					AdventureManager.GetInstance().ShowEventResolveScreenIfNeeded(null, null);
				}catch{
					Debug.LogError("No tutorial at 114.");
				}
			}
			else
			{
				// Later turns top up AI content and switch the turn summary to the new turn. The
				// panel's event list is rebuilt, or the panel is opened, only when the summary
				// says it should open.
				EnrichWorldContent(false);
				TurnSummary.SwitchToNewTurn();
				if(TurnSummary.ShouldOpen())
				{
					var tsp = GUIManager.GetIfOpen(GUIManager.Panels.TurnSummary) as TurnSummary;
					if (tsp != null)
					{
						tsp.BuildEventList(null);
						TurnSummary.NewTurn();
					}
					else
					{
						tsp = GUIManager.GetPanelThenClass<TurnSummary>(GUIManager.Panels.TurnSummary, GUIManager.UILayer.LayerTurnSummary);
						tsp.AfterStart(new Panel.DelayedCallWithData(tsp.BuildEventList), false, null);
					}
				}
				Theodor.Instance.Open(Theodor.Lesson.Supplies, false);
			}

			MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_PRE_NEW_TURN, this, null);
			MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_NEW_TURN, this, null);
			// On the turn-limit turn, the limiter panel opens and the method returns. The input
			// cover, the save, the achievement and win checks and the turn message are all skipped
			// for that turn.
			if (turnNumber == MHGameSettings.GetInstance().turnLimiter)
			{
				GUIManager.OpenPanel(GUIManager.Panels.TurnLimiter, GUIManager.UILayer.LayerOverlays);
				return;
			}
			// Stats are built and the game is saved on turn 1 and on every turn that is a multiple
			// of 5, so on turns 1, 5, 10, 15 and so on.
			if (turnNumber == 1 || turnNumber % 5 == 0)
			{
				GameSummaryStats.BuildGameStatsData(false);
				SaveManager.SaveOnMainThread(true);
				EndTurnActive = false;
			}
			else
			{
				EndTurnActive = false;
			}
			// Achievements are checked on turns 1, 21, 41 and so on.
			if (turnNumber % 20 == 1)
			{
				Player.GetInstance().GeneralAchievementCheck();
			}
			// A domination win opens the summary screen with keep-playing allowed, unlike the
			// defeat case in ProcessMovementPath.
			if (Player.GetInstance().CheckDominationWin()) // Domination victory.
			{
				GameSummaryStats summary = GUIManager.GetPanelThenClass<GameSummaryStats>(GUIManager.Panels.GameSummaryStats, GUIManager.UILayer.LayerScreens);
				summary.AllowKeepPlaying(true);
				summary.AfterStart(new Panel.DelayedCallWithData(summary.UpdateScreen), false, null);
			}
			if (turnNumber > 1)
			{
				GameplayMessage.ShowTurnNumber();
			}
		}

		/// <summary>
		/// Runs in three phases around the player village: treasure locations, then settlements,
		/// then AI groups, each aiming for three spawns. Each spawn gets up to 20 random draws from
		/// that phase's hex range, drawn with replacement. A spawn that fails 20 times is skipped,
		/// so fewer than three can appear.
		/// </summary>
		public void SomeStartingEnrichment()
		{
			List<Vector3i> areaPos = HexNeighbors.GetRange(Player.GetInstance().FindPlayerVillage().startingPosition, 5, 2);
			//create 3 learning
			int rec = 3;
			while (rec > 0)			
			{
				int repeater = 20;
				while (repeater > 0)
				{
					int num = UnityEngine.Random.Range(0, areaPos.Count);
					Hex h = World.GetInstance().GetHexAt(areaPos[num]);
					if (TryToSpawnLocation(h, true))
						break;
					repeater--;
				}
				rec--;
			}

			areaPos = HexNeighbors.GetRange(Player.GetInstance().FindPlayerVillage().startingPosition, 8, 3);
			//create 3 locations
			rec = 3;
			while (rec > 0)
			{
				int repeater = 20;
				while (repeater > 0)
				{
					int num = UnityEngine.Random.Range(0, areaPos.Count);
					Hex h = World.GetInstance().GetHexAt(areaPos[num]);
					if (TryToSpawnLocation(h, false))
						break;
					repeater--;
				}
				rec--;
			}

			areaPos = HexNeighbors.GetRange(Player.GetInstance().FindPlayerVillage().startingPosition, 8, 4);
			//Create 3 groups
			rec = 3;
			while (rec > 0)
			{
				int repeater = 20;
				while (repeater > 0)
				{
					int num = UnityEngine.Random.Range(0, areaPos.Count);
					Hex h = World.GetInstance().GetHexAt(areaPos[num]);
					if (TryToSpawnGroup(h))
						break;
					repeater--;
				}
				rec--;
			}
		}

		public void EnrichWorldContent(bool initial)
		{
			if (initial)
			{
				SomeStartingEnrichment();
				return;
			}
			// The checked area grows with the turn, capped by the world size. At turn 20 in a 40
			// by 30 world it is 20 by 20, which is 400 hexes, targeting round(400/15) = 27 AI
			// settlements and round(400/30) = 13 AI expeditions.
			int toBeRevealed = Mathf.Min(World.GetInstance().WorldSize().x, turnNumber/2+10);
			int hex2beRevealed = Mathf.Min(World.GetInstance().WorldSize().y, turnNumber/2+10);
			int total = toBeRevealed * hex2beRevealed;


			int lrange = Mathf.RoundToInt(((float)total)/15); // expected research hubs
			int erange = Mathf.RoundToInt(((float)total)/30); 
			int missingSettlements = lrange- Settlement.settlements.FindAll(delegate (Settlement o) { return o.Owner == GroupBase.GroupOwner.AI; }).Count;
			// Only AI expeditions without a spawn origin count against the expedition target.
			int missingAIexpeditions =  erange - Expedition.expeditions.FindAll(delegate (Expedition o) { return o.Owner == GroupBase.GroupOwner.AI && o.spawnOrigin.Get()==null; }).Count;

			List<Vector3i> allHexes = HexNeighbors.GetRectangularLikeHexArea(toBeRevealed, hex2beRevealed);
			// Each missing item gets a single random draw from the area. Visible hexes and failed
			// spawns are not retried, and a negative shortfall runs no iterations.
			for (int i = 0; i < missingSettlements; i++)
			{
				int rnum = UnityEngine.Random.Range(0, allHexes.Count);
				Hex h = World.GetInstance().GetHexAt(allHexes[rnum]);
				if (h != null)
				{
					if (initial)
					{
						//initially spawn learning here and there byfistance
						int dist = HexCoordinates.HexDistance(Player.GetInstance().FindPlayerVillage().GetPosition(), h.position);
						if (dist > 1)
							TryToSpawnLocation(h, UnityEngine.Random.Range(0f, 1f) < 0.25f);
					}
					else
					{
						// Content spawns only where the player cannot currently see it. A quarter
						// of new locations are treasure sites.
						if (h.GetVisibility() != Hex.Visibility.Visible)
							TryToSpawnLocation(h, UnityEngine.Random.Range(0f, 1f) < 0.25f);
					}
				}
			}

			for (int i = 0; i <missingAIexpeditions ; i++)
			{
				int rnum = UnityEngine.Random.Range(0, allHexes.Count);
				Hex h = World.GetInstance().GetHexAt(allHexes[rnum]);
				if (h != null)
				{
					if (initial)
					{
						//initially spawn learning here and there byfistance
						int dist = HexCoordinates.HexDistance(Player.GetInstance().FindPlayerVillage().GetPosition(), h.position);
						if (dist > 1)
							TryToSpawnGroup(h);
					}
					else
					{
						if (h.GetVisibility() != Hex.Visibility.Visible)
							TryToSpawnGroup(h);
					}
				}
			}
		}

		/// <summary>
		/// Turns and distance are combined into a tier from 1 upward. Example: turn 40, no snail
		/// mode, progression option 1 (factor 1.5), progress setting 10, distance setting 5, world
		/// delay at least 4. Then 40/15 = 2, delay = min(2*2, 4) = 4, and (40-4)/15 = 2. A distance
		/// of 12 gives 12/5 = 2, so the total is 1+2+2 = 5.
		/// </summary>
		public static int GetDifficultyAt(Vector3i pos)
		{
			//created 0- easy, 1- normal, 2- hard, 3 - ultra hard modifier
			float modifiers = 1;
			switch (Difficulty.GetDifficultyFor(DifficultyOptions.WordlProgression))
			{
				case 0: modifiers = 2; break;
				case 1: modifiers = 1.5f; break;
				case 2: modifiers = 1.1f; break;
				case 3: modifiers = 1f; break;
				default:
					modifiers = 1f;
					break;
			}
			var trn = GetInstance().turnNumber;
			// slowmod is always 1 when it's not enabled
			trn = Mathf.CeilToInt(trn * GetSnailModeDifficultyProgression());
			// The first turn factor only sizes the delay, which scales with the progression option
			// plus 1 and is capped by the player's world-progress delay. The factor is then
			// recomputed from the delayed turn count and never drops below 0.
			int turnFactor = trn / (int)(MHSettings.Get(GoogleFu.Settings.rowIds.SET_EVENTS_DIFFICULTY_PROGRESS) * modifiers);
			float delay = Mathf.Min(turnFactor * (Difficulty.GetDifficultyFor(DifficultyOptions.WordlProgression) + 1f), Player.GetInstance().progressDelayWorld);
			turnFactor = (int)(trn - delay) / (int)(MHSettings.Get(GoogleFu.Settings.rowIds.SET_EVENTS_DIFFICULTY_PROGRESS) * modifiers);
			turnFactor = Mathf.Max(0, turnFactor);
			int dist = HexCoordinates.HexDistance(Player.GetInstance().FindPlayerVillage().GetPosition(), pos);
			int distFactor = dist / MHSettings.Get(GoogleFu.Settings.rowIds.SET_EVENTS_DIFFICULTY_BY_DIST);
			int total = 1 + turnFactor + distFactor;
			// Above 10, the excess is halved with integer division, so a total of 14 becomes 12
			// and 15 also becomes 12.
			if (total > 10)
			{
				total = 10 + (total - 10) / 2;
			}
			return total;
		}

		/// <summary>
		/// Candidate groups have difficulties from 0 up to the hex's tier. Groups without preferred
		/// terrain are eligible anywhere, and others only where the hex carries one of their tags.
		/// The highest difficulty wins. An equal one replaces the current choice with 50% chance
		/// each time, so ties are not weighted evenly.
		/// </summary>
		public bool TryToSpawnGroup(Hex h)
		{
			if (h == null)
				return false;
			if (h.GoodForExpeditionSpawnPoint())
			{
				int diff = GetDifficultyAt(h.position);
				var myGroups = Group.list.FindAll(delegate (Group o) { return o.Difficulty >= 0 && o.Difficulty <= diff; });
				if (myGroups.Count < 1)
					return false;
				Group selected = null;
				foreach (Group g in myGroups)
				{
					if (g.prefferedTerrains.Count == 0)
					{
						if (selected == null || selected.Difficulty < g.Difficulty || selected.Difficulty == g.Difficulty && UnityEngine.Random.Range(0f, 1f) < 0.5f)
						{
							selected = g;
						}
					}
					else
					{
						foreach (Tag t in g.prefferedTerrains)
						{
							if (h.GetTags().Contains(t, 1))
							{
								if (selected == null || selected.Difficulty < g.Difficulty || selected.Difficulty == g.Difficulty && UnityEngine.Random.Range(0f, 1f) < 0.5f)
								{
									selected = g;
								}
							}
						}
					}
				}
				if (selected != null)
				{
					// The challenge scale is turned into a whole-number percentage for the spawn,
					// for example 0.8 becomes 80.
					Group.SpawnGroup(selected.OID, h.position, (int)(GetChallengeScale()*100), true, GroupBase.GroupOwner.AI);
					return true;
				}
			}
			return false;
		}

		public bool TryToSpawnLocation(Hex h, bool treasure)
		{
			if (h == null)
				return false;
			if (h.GoodForSettlementSpawnPoint())
			{
				//Location for spawn - difficulty rank based :/
				if (treasure)
				{
					// Treasure tier picks ruins: below 3 always plain ruins; 3 to 5 plain or
					// normal; 6 to 7 normal or medium; 8 and up medium or hard, each pair at 50%.
					// A suitable hex always yields a treasure spawn and true.
					int treasureDiff = GetDifficultyAt(h.position);
					if (treasureDiff < 3)//easy
						SpawnSettlement.SpawnIt(Settlements.rowIds.SET_CITY_RUINS, h.position);
					else if (treasureDiff < 6)//normal
					{
						if (UnityEngine.Random.Range(0, 100) < 50)
							SpawnSettlement.SpawnIt(Settlements.rowIds.SET_CITY_RUINS, h.position);
						else
							SpawnSettlement.SpawnIt(Settlements.rowIds.SET_CITY_RUINS_NORMAL, h.position);

					}
					else if (treasureDiff < 8)//hard
					{
						if (UnityEngine.Random.Range(0, 100) < 50)
							SpawnSettlement.SpawnIt(Settlements.rowIds.SET_CITY_RUINS_NORMAL, h.position);
						else
							SpawnSettlement.SpawnIt(Settlements.rowIds.SET_CITY_RUINS_MEDIUM, h.position);
					}
					else//ultrahard
					{
						if (UnityEngine.Random.Range(0, 100) < 50)
							SpawnSettlement.SpawnIt(Settlements.rowIds.SET_CITY_RUINS_MEDIUM, h.position);
						else
							SpawnSettlement.SpawnIt(Settlements.rowIds.SET_CITY_RUINS_HARD, h.position);
					}
					return true;
				}
				int diff = GetDifficultyAt(h.position);
				// Non-treasure candidates must have a difficulty no higher than the tier and
				// either above 5 or above a third of the tier. At tier 9 that is difficulties 4 to
				// 9; at tier 3 it is 2 and 3; at tier 0 nothing qualifies and the method returns
				// false.
				var mySettles = SpawnSettlement.list.FindAll(delegate (SpawnSettlement o) {
					return o.Difficulty >= 0 && o.Difficulty <= diff && (o.Difficulty > 5 || o.Difficulty > diff / 3f);
				});
				if (mySettles.Count < 1)
					return false;
				SpawnSettlement selected = null;
				// Candidates are drawn at random and removed after each try, so none is tried
				// twice. The loop stops as soon as one is chosen, so the first drawn candidate
				// that accepts any terrain or matches one of the hex's tags is the one spawned.
				while (selected == null && mySettles.Count > 0)
				{

					int num = UnityEngine.Random.Range(0, mySettles.Count);
					SpawnSettlement random = mySettles[num];
					if (random.prefferedTerrains.Count == 0)// any terrain
					{
						if (selected == null || selected.Difficulty < random.Difficulty || selected.Difficulty == random.Difficulty && UnityEngine.Random.Range(0f, 1f) < 0.5f)
						{
							selected = random;
						}
					}
					else
					{
						foreach (Tag t in random.prefferedTerrains)
						{
							if (h.GetTags().Contains(t, 1))
							{
								if (selected == null || selected.Difficulty < random.Difficulty || selected.Difficulty == random.Difficulty && UnityEngine.Random.Range(0f, 1f) < 0.5f)
								{
									selected = random;
								}
							}
						}
					}
					mySettles.RemoveAt(num);
				}
				if (selected != null)
				{
					SpawnSettlement.SpawnIt(selected.OID, h.position);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Uninitialize this game when it ends.
		/// </summary>
		public void UnInitialize(bool backToMM)
		{
			// The busy counter is raised for the whole teardown and lowered at the end, so the
			// pair leaves it balanced. Listeners are removed before the world and UI are torn
			// down, so no handler runs against a half-cleared game.
			GameplayBusy = true;
			MHEventSystem.UnRegisterListenersLinkedToObject(this);
			World.GetInstance().UnInitialize();
			GUIManager.CleanUI();
			if (backToMM)
				GUIManager.BackToMainMenu();
			Clear();
			Resources.UnloadUnusedAssets();
			GameplayBusy = false;
		}

		///---------------------------------------
		/// Reset
		///---------------------------------------
		public override void Clear()
		{
			// Resets the turn to 0, so the next StartTurn is treated as turn 1 again. It also
			// empties the static turn-summary, settlement, expedition, group, fog, player and
			// entity-ID state.
			equipmentSwitchButton = true;
			turnNumber = 0;
			
			TurnSummary.pastTurnEvents = null;
			TurnSummary.newCollectionTurnEvents = null;
			Settlement.Clear();
			Expedition.Clear();
			GroupBase.ClearGroups();
			FogOfWar.Clear();
			Player.GetInstance().Clear();
			EntityID.ClearLibrary();
			playerInstance = null;
		}

		///----------------------------------
		///player stats conditional checks
		///----------------------------------
		/// 
		public static bool CanAttractVilalgers(bool child = false)
		{
			//turns[0]*0.2*slowmode + startpop
			int baseline = GetStartinPopulationCount();
			// Counts the characters in every player group, plus one when a child is being added.
			int total = 0;
			foreach (GroupBase gb in GroupBase.GetGroups(GroupBase.GroupOwner.Player))
			{
				total += gb.GetCharacters().Count;
			}
			if (child)
				total++;
			// Attraction is refused once the population minus 2 minus the starting count exceeds
			// the turn, scaled by snail mode, divided by 15. Example: a start of 9 with 15 people
			// gives 15-2-9 = 4. At turn 45, 45/15 = 3 and 4 > 3, so the answer is no; at turn 60,
			// 4 is not more than 4, so the answer is yes.
			if(total-2-baseline > (int)(GetInstance().turnNumber*GetSnailModeDifficultyProgression() / 15))
			{
				return false;
			}
			return true;
		}

		public static float GetSnailModeDifficultyProgression()
		{
			// Snail-mode option 0 keeps normal progression, option 1 slows it to a fifth and
			// option 2 to a tenth. Unknown options fall back to 1. GetDifficultyAt,
			// CanAttractVilalgers and GetChallengeScale multiply the turn count by this value.
			switch (Difficulty.GetDifficultyFor(DifficultyOptions.SnailMode))
			{
				case 0:
					return 1;
				case 1:
					return 0.2f;
				case 2:
					return 0.1f;
				default:
					return 1;
			}
		}

		public static float GetSnailModeAttractionDelay()
		{
			switch (Difficulty.GetDifficultyFor(DifficultyOptions.SnailMode))
			{
				case 0:
					return 1;
				case 1:
					return 0.1f;
				case 2:
					return 0.04f;
				default:
					return 1;
			}
		}

		/// <summary>
		/// Integer multipliers by snail-mode option: 1, 2 or 5, and 1 for unknown options.
		/// </summary>
		public static int GetSnailModeResearchAndXPDelay()
		{
			switch (Difficulty.GetDifficultyFor(DifficultyOptions.SnailMode))
			{
				case 0:
					return 1;
				case 1:
					return 2;
				case 2:
					return 5;
				default:
					return 1;
			}
		}

		public static float GetChallengeScale()
		{
			// Option 0 gives a fixed 0.8 and option 1 a fixed 1.0. Option 2 gives 1.2 plus the
			// scaled turns divided by 1000, so 1.3 at turn 100.
			switch (Difficulty.GetDifficultyFor(DifficultyOptions.ChallengesDifficulty))
			{
				case 0:
					return 0.8f;
				case 1:
					return 1.0f;
				case 2:
					return 1.2f + (GetInstance().turnNumber * GetSnailModeDifficultyProgression()) / 10 / 100;
				case 3:
					// Option 3 rises piecewise and meets at each boundary. It goes from 1.4 to 1.6
					// over the first 100 scaled turns, adding turns/500, then to 1.85 by turn 300,
					// adding (turns-100)/800, then adds (turns-300)/1000.
					float ac = GetInstance().turnNumber*GetSnailModeDifficultyProgression();
					if (ac <= 100)
					{
						return 1.4f + (ac / 5) / 100;
					}
					else if (ac <= 300)
					{
						ac -= 100;
						return 1.6f + (ac / 8) / 100;
					}
					else 
					{
						ac -= 300;
						return 1.85f + (ac / 10) / 100;
					}
				default:
					return 1.0f;
			}
		}

		public static int GetStartinPopulationCount()
		{
			// Starting villagers by option: 10, 9 or 7, and 10 for unknown options.
			// CanAttractVilalgers uses this as its baseline.
			switch (Difficulty.GetDifficultyFor(DifficultyOptions.StartingVillagers))
			{
				case 0://10
					return 10;
				case 1://9
					return 9;
				case 2: // 7
					return 7;
				default:
					return 10;
			}
		}


		public static float AIAggroRangeScale()
		{
			// Options 0 and 1 keep the normal AI aggro range, and options 2 and 3 widen it by 1.3
			// and 1.5 times.
			switch (Difficulty.GetDifficultyFor(DifficultyOptions.EnemyAggressiveness))
			{
				case 0:
					return 1;
				case 1:
					return 1;
				case 2:
					return 1.3f;
				case 3:
					return 1.5f;
				default:
					return 1;
			}
		}

		public static int EconomyBlocker()
		{
			// Returns the raw economy option value without any mapping.
			return (Difficulty.GetDifficultyFor(DifficultyOptions.Economy));
		}

		///-----------------------------
		///saving and loading
		///-----------------------------
		public void AutosaveLoading()
		{
			StartCoroutine(AutosaveLoadingCoroutine());
		}

		private IEnumerator AutosaveLoadingCoroutine()
		{
			// Waits frame by frame until the save manager is idle. It then loads only if
			// post-loading data is present, and starts the loading sequence only when the load
			// reports success.
			while (SaveManager.Busy())
			{
				yield return null;
			}
			if (SaveManager.postLoadingData != null)
			{
				if (SaveManager.Load())
				{
					Loading.StartLoadingGame();
				}
			}
		}
	}
}
