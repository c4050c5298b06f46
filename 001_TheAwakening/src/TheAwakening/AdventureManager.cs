/*
 * Loads adventure definitions from a bundled protobuf resource and from any .mod files in the
 * streaming assets "Adventures" folder. It sorts them into category lists and decides during play
 * whether an adventure starts for a group, a settlement or the player. Loading runs as a coroutine
 * that keeps the manager Busy until every module is deserialized, indexed and localized; IsReady
 * reports when it has finished. The random triggers roll a percentage, narrow candidates by
 * difficulty and recent use, then test the first phase's passive and group criteria. A passing
 * adventure becomes an AdventureInstance appended to turnEvents, and the last unfinished entry
 * there is the one the resolve screen opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;
using System.Xml.Serialization;

using UnityEngine;
using ProtoBuf;

using GoogleFu;

using HoneyFramework;
using DialoguerEditor;

using TheAwakening;
using TtALoader;

namespace TheAwakening
{
	/// <summary>
	/// State lives on the singleton instance, and the static methods reach it through GetInstance,
	/// so they need a live instance in the scene.
	/// </summary>
	public class AdventureManager : Singleton<AdventureManager>
	{
		public static String DEFAULT_CHALLENGE = "Default Challenge";
		public static String DEFAULT_CHALLENGE_PREFIX = "DC ";
        public static String DEFAULT_TREASURE_EVENT = "TE_";
		/// <summary>
		/// A percentage checked as Random.Range(0, 100) &lt; value, so 10 lets the rolls 0 to 9
		/// through, 10 of 100 outcomes. Start overwrites it from settings.
		/// </summary>
		public static int interuptEventChances = 10;
        /// <summary>
        /// Same percentage rule as interuptEventChances, used by CheckGroupAdventure.
        /// </summary>
        public static int groupEventChances = 10;

        /// <summary>
        /// Busy from the start of LoadingAdventures until its indexing finishes; IsReady is true
        /// only in Ready.
        /// </summary>
        public enum ManagerStatus
		{
			Busy = 0,
			Ready
		}

		public enum AdventureEffect : int
		{
			None = 0,
			Interrupt,
            GroupInterrupt,
			Max
		}

		/// <summary>
		/// InitializeModules creates a list for every value below MAX, so All and each category
		/// always have a list once it has run.
		/// </summary>
		public enum AdventureType
		{
			InterruptType,
			VillageType,
			GroupType,
			GenericType,
			All,
			MAX
		}

		private ManagerStatus status;

		private ResolveEvent resolveEventPointer = null; 
		/// <summary>
		/// Holds the effect spawned by OpeningResolveEvent for its two-second preview; it is
		/// destroyed when the preview ends.
		/// </summary>
		private GameObject particlePointer = null;

		/// <summary>
		/// Each adventure is put in All plus every category whose flag it sets, so one object can
		/// sit in several lists.
		/// </summary>
		private Dictionary<AdventureType, List<AdventureObject>> adventures = new Dictionary<AdventureType, List<AdventureObject>>();
		/// <summary>
		/// Only the last entry is treated as current by GetCurrentAdventure; new instances are
		/// always appended.
		/// </summary>
		public List<AdventureInstance> turnEvents = new List<AdventureInstance>();
		/// <summary>
		/// Index 0 is always the default module from Load; .mod modules follow in directory listing
		/// order. GetDefaultModule and the zero or empty lookups depend on that slot.
		/// </summary>
		public List<MasterObject> adventureDataObjects = new List<MasterObject>();

		/// <summary>
		/// Static so that a repeated InitializeModules can stop a load that is still running before
		/// starting a new one.
		/// </summary>
		private static Coroutine loadingModules = null;
		/// <summary>
		/// Shared by all triggers and capped at 15 entries by RegisterUseOfEvent.
		/// </summary>
		private static List< AdventureObject > recentEvents = new List<AdventureObject>();

		/// <summary>
		/// Settings are read before loading starts. The FORMATION_STOPPED listener shows adventures
		/// that were queued during movement once the movement ends.
		/// </summary>
		private void Start()
		{
            interuptEventChances = MHSettings.Get(GoogleFu.Settings.rowIds.SET_INTERRUP_EVENT_CHANCE);
            groupEventChances = MHSettings.Get(GoogleFu.Settings.rowIds.SET_GROUP_EVENT_CHANCE);
			InitializeModules();
			MHEventSystem.RegisterListener(MHEvent.Name.FORMATION_STOPPED,  ShowEventResolveScreenIfNeeded, this);
		}

		/// <summary>
		/// Does nothing without an instance. The category lists are recreated before the coroutine
		/// starts so that no entries from a previous load remain.
		/// </summary>
		public static void InitializeModules()
		{
			if(GetInstance() != null)
			{
				for(var type = AdventureType.InterruptType; type < AdventureType.MAX; type++)
				{
					GetInstance().adventures[type] = new List<AdventureObject>();
				}

				if(loadingModules != null)
                    GetInstance().StopCoroutine(loadingModules);

                loadingModules = GetInstance().StartCoroutine(GetInstance().LoadingAdventures());
			}
		}


		/// <summary>
		/// Loads the default module first, then reads one .mod file per frame, and only after all
		/// files are read fills the category lists and loads localizations.
		/// </summary>
		private IEnumerator LoadingAdventures()
		{	
			status = ManagerStatus.Busy;
			adventureDataObjects = new List<MasterObject>();

			Stream stream = null;
			adventureDataObjects.Add( Load() );

			var di = Path.Combine(Application.streamingAssetsPath, "Adventures"); 

			// extLength is 4, the length of ".mod".
			var extLength = (".mod").Length;
            if(Directory.Exists(di))
            {
				    var dir = new DirectoryInfo(di);
				    var files = dir.GetFiles();

				    foreach (var file in files)
				    {
					    var ext = file.Extension;
					    // A file needs the exact extension ".mod" and a name of at least 7
					    // characters, so its base name has at least 3. "abc.mod" is read, while
					    // "ab.mod" and "abc.MOD" are skipped.
					    if (string.IsNullOrEmpty(file.Name) ||
						    ext != ".mod" ||
						    file.Name.Length < 3 + extLength)
					    {
                            continue;
					    }

					    try
					    {
						    var fname = file.Name;
						    var fullName = Path.Combine(di, fname);

						    var bytes = File.ReadAllBytes(fullName);

						    stream = new MemoryStream(bytes);
						    stream.Position = 0;

						    MasterObject mo = null;

						    // If reading or deserializing throws, the catch logs the error and
						    // that file is left out; loading goes on with the next file.
						    mo = ProtoBuf.Serializer.Deserialize<MasterObject>(stream);
						    mo.FixData();
						    // Strips the extension, so "forest.mod" becomes "forest".
						    // GetModule(string) matches on this name.
						    mo.moduleName = fname.Substring(0, fname.Length - extLength);
                            adventureDataObjects.Add(mo);
						    Debug.Log("adv count" + adventureDataObjects.Count + ":" + fname);


					    }
					    catch (Exception e)
					    {
						    Debug.LogError("Module loading failed with : " + e);
					    }

					    // Runs after both the success and the failure path, so the stream for each
					    // file is closed before the next frame.
					    if (stream != null)
					    {
						    stream.Close();
					    }

					    stream = null;

                        // Yields one frame per file so that large module folders do not stall a
                        // single frame.
                        yield return null;
				    }
            }
			
            // The flags are not exclusive, so one dialogue can be added to several category lists.
            foreach(MasterObject module in adventureDataObjects)
            {
                foreach(AdventureObject dialog in module.dialogues)
                {
                    adventures[AdventureType.All].Add(dialog);

					if (dialog.isAGenericType)
					{
						adventures[AdventureType.GenericType].Add(dialog);
					}
					if (dialog.isAGroupType)
					{
						adventures[AdventureType.GroupType].Add(dialog);
					}
					if (dialog.isAnInterrupt)
					{
						adventures[AdventureType.InterruptType].Add(dialog);
					}
					if (dialog.isAVillageType)
					{
						adventures[AdventureType.VillageType].Add(dialog);
					}
                }

                MasterObject masterObject = module;
				LocalizationLoader.LoadFromFileLive(masterObject);
            }

            // Cleared before Ready, so a later InitializeModules does not try to stop a coroutine
            // that has already finished.
            loadingModules = null;

			status = ManagerStatus.Ready;
		}

		/// <summary>
		/// Reruns live localization for the modules already loaded, without deserializing them
		/// again.
		/// </summary>
		public void ReloadAdventureLocalizations()
		{
			foreach(MasterObject master in adventureDataObjects)
			{
                MasterObject masterObject = master;
				LocalizationLoader.LoadFromFileLive(masterObject);
			}
		}

		public static bool IsReady() 
		{ 
			return GetInstance() != null && GetInstance().status == ManagerStatus.Ready;
		}

        /// <summary>
        /// Replaces only slot 0. The category lists in adventures keep the previous default
        /// module's objects until InitializeModules rebuilds them.
        /// </summary>
        public static void ReloadDefaultModule()
        {
            if(Instance.adventureDataObjects != null && Instance.adventureDataObjects.Count > 0)
            {
                Instance.adventureDataObjects[0] = Load();
            }
        }

        /// <summary>
        /// Reads the Resources asset "data" as a TextAsset and deserializes it. Any exception,
        /// including a missing asset, is logged as a warning and gives an empty MasterObject. The
        /// result always goes through TtALoader.LoadAdventures before it is returned.
        /// </summary>
        public static MasterObject Load()
        {
            Debug.Log("Loading Adventures...");
            MasterObject object2 = null;
			Stream stream = null;
            try
			{
                string str2 = "data";
                UnityEngine.Object unityObject = Resources.Load(str2);
                TextAsset asset = unityObject as TextAsset;
				stream = new MemoryStream(asset.bytes);
				stream.Position = 0;

                object2 = ProtoBuf.Serializer.Deserialize<MasterObject>(stream);

                object2.FixData();

                // The asset is unloaded after deserialization because its bytes have already been
                // copied into the stream.
                Resources.UnloadAsset(unityObject);
            }
            catch(Exception e)
            {
                Debug.LogWarning("Loading failed as " + e.ToString());
                object2 = new MasterObject();
            }
			
			if (stream != null)
			{
				stream.Close();
			}

            Debug.Log("Loading Finished...");
            return TtALoader.TtALoader.LoadAdventures(object2);
        }

		/// <summary>
		/// Looks only at the last entry. If that entry is finished, the method returns null even
		/// when earlier entries are unfinished.
		/// </summary>
		public static AdventureInstance GetCurrentAdventure()
		{
			if(GetInstance().turnEvents.Count == 0 ||
			   GetInstance().turnEvents[GetInstance().turnEvents.Count-1].finished)
			{
				return null;
			}

			return GetInstance().turnEvents[GetInstance().turnEvents.Count-1];
		}

		/// <summary>
		/// Has the event-listener signature so it can be registered for FORMATION_STOPPED. It
		/// advances the current adventure to its next phase, blocks gameplay, and lets the
		/// coroutine open the panel.
		/// </summary>
		public void ShowEventResolveScreenIfNeeded (System.Object obj = null, EventArgs e = null) 
		{
				//if there is not event there is nothing to do
				AdventureInstance adv = GetCurrentAdventure();
				if(adv == null)
				{
					return;
				}

				adv.ProcessToNewPhase(true);

				Gameplay.GetInstance().GameplayBusy = true;

				// showWhere decides whether the player first sees the two-second location preview.
				StartCoroutine( OpeningResolveEvent(adv.showWhere) );
		}

		//this lets trigger an event cca 2+ seconds after the moemnt is possible to start it - and lets preview the trigger location for the player
		private IEnumerator OpeningResolveEvent(bool showMessage)
		{
			// Fetches the current adventure again; affectedGroup may be null for settlement-wide
			// adventures, and then the preview is skipped.
			GroupBase gb = GetCurrentAdventure().affectedGroup;
			if(gb != null && showMessage)
			{
                GameplayMessage.Show(gb.name + " " +  Localization.Translate("UI_EVENT_ENCOUNTER"));
				GameObject source = Resources.Load("Effects/EventOccured") as GameObject;
				
				CameraControler.GetInstance().CenterAt(gb.GetPosition());
				Vector3 pos = HexCoordinates.HexToWorld3D(gb.GetPosition());
				
				particlePointer = GameObject.Instantiate(source) as GameObject;
				particlePointer.transform.position = pos;
				
				// Counts down by frame time, so the preview lasts about two seconds whatever the
				// frame rate.
				float time = 2.0f;
				while(time > 0)
				{
					time -= Time.deltaTime;
					yield return null;
				}

				GameObject.Destroy(particlePointer);
			}
				
			// Runs whether or not the preview was shown, so gameplay is always unblocked and the
			// ResolveEvent panel opened.
			Gameplay.GetInstance().GameplayBusy = false;
			GUIManager.GetPanelThenClass<ResolveEvent>(GUIManager.Panels.ResolveEvent, GUIManager.UILayer.LayerScreens);
		}

		public static AdventureManager GetInstance()
		{
			return Singleton<AdventureManager>.Instance;
		}

		/// <summary>
		/// Finds the module whose uniqueID matches the adventure's uniqueModuleID and returns the
		/// adventure's position in its dialogues, or -1 if it is not there. A module with that ID
		/// must be loaded.
		/// </summary>
		public static int GetAdventureIndex(AdventureObject ao)
		{
			MasterObject mo = GetInstance().adventureDataObjects.Find(o => o.uniqueID == ao.uniqueModuleID);
			
			return mo.dialogues.IndexOf(ao);
		}

		/// <summary>
		/// After a successful roll, only interrupt adventures with difficulty strictly below the
		/// hex difficulty are candidates; with diff 3, difficulties 0 to 2 qualify. One random
		/// candidate is tested, with no retry if it fails. If triggerAfterMove is true, the
		/// instance waits for the FORMATION_STOPPED listener and its use is not recorded here.
		/// </summary>
		public static AdventureEffect EvaluateGroupAtPosition(GroupBase group, Vector3i position, bool triggerAfterMove)
		{
			//make dice roll whether some event will happen
			if (UnityEngine.Random.Range(0, 100) < interuptEventChances)
			{
				int diff = Gameplay.GetDifficultyAt(position);
				List< AdventureObject > source = GetInstance().adventures[AdventureType.InterruptType].FindAll( o => o.difficulty < diff);

				if (Gameplay.EXTRA_DEBUG_INFO)
				{
					Debug.Log("During movement on hex " + position + " [" + World.GetInstance().GetHexAt(position).terrainType.source.name + "] considered " + source.Count + " number of events (criteria: interrupt & difficulty:" + diff + ")");
				}

				if(source.Count == 0)
				{
					return AdventureEffect.None;
				}

				// Prefers adventures not used recently; see NonrepeatingFilter.
				source = NonrepeatingFilter(source);
				var pos = UnityEngine.Random.Range(0, source.Count);

				AdventureObject adventure = source[pos];

				// Passive criteria are applied, so chance, player and terrain filters must pass as
				// well.
				var PackedGroupLists = EvaluateEventExistance(group, adventure, true);
				if(PackedGroupLists != null)
				{
					AdventureInstance ai = new AdventureInstance(group, adventure, PackedGroupLists, null, true);
					GetInstance().turnEvents.Add(ai);
					if(triggerAfterMove == false)
					{
						GetInstance().ShowEventResolveScreenIfNeeded(null, null);
						RegisterUseOfEvent(adventure);
					}
					return AdventureEffect.Interrupt;
				}
			}
			return AdventureEffect.None;
		}

		/// <summary>
		/// Removes recently used adventures. If every candidate is recent, it returns the
		/// unfiltered list so a pick is still possible.
		/// </summary>
		public static List< AdventureObject > NonrepeatingFilter(List< AdventureObject > source)
		{
			List< AdventureObject > filtered = source.FindAll(o => !recentEvents.Contains(o));
			if(filtered.Count > 0)
			{
				return filtered;
			}
			else
			{
				return source;
			}
		}

		/// <summary>
		/// Keeps a first-in, first-out window: adding a sixteenth entry drops the oldest.
		/// </summary>
		public static void RegisterUseOfEvent(AdventureObject ao)
		{
			recentEvents.Add(ao);
			if(recentEvents.Count > 15)
			{
				recentEvents.RemoveAt(0);
			}
		}

		/// <summary>
		/// Only the first phase decides whether an adventure can start; with no phase the result is
		/// null. Returns the named entity lists, or null when any check fails.
		/// </summary>
		public static Dictionary<string, List<EntityBase> > EvaluateEventExistance(GroupBase group, AdventureObject adventure, bool usePassiveCriteria)
		{
			PhaseObject po = adventure.GetFirstPhase();
			if(po == null)
			{
				return null;
			}

			Dictionary<string, List<EntityBase> > PackedGroupLists = new Dictionary<string, List<EntityBase> >();

			if (usePassiveCriteria && EvaluateEventPassiveCriteria(group, po) == false)
			{
				return null;
			}
			return EvaluateEventGroupCriteria(group, po, PackedGroupLists);
		}

		/// <summary>
		/// Works in three stages on the phase's entry logic. Filters build named entity lists,
		/// operations combine them into further named lists, and result conditions check list
		/// sizes, returning null on the first failure. previousLists is copied first so the
		/// caller's dictionary is not changed.
		/// </summary>
		public static Dictionary<string, List<EntityBase> > EvaluateEventGroupCriteria(GroupBase group, PhaseObject po, Dictionary<string, List<EntityBase> > previousLists)
		{
			Dictionary<string, List<EntityBase> > PackedGroupLists = new Dictionary<string, List<EntityBase> >(previousLists);


			// Chance, TerrainLocation and Player filters are evaluated in
			// EvaluateEventPassiveCriteria, so they are excluded here.
			List<AdventureFilter> filters = po.entryLogic.filters.FindAll(o => (o.what != AdventureFilter.What.Chance && 
			                                                                  o.what != AdventureFilter.What.TerrainLocation && 
			                                                                  o.what != AdventureFilter.What.Player));

			foreach(AdventureFilter filter in filters)
			{
				// Starts empty. A filter whose What is not handled below produces an empty list
				// under its name.
				List<CountEntityBase> count = new List<CountEntityBase>();
				switch(filter.what)
				{
				case AdventureFilter.What.Anywhere:
				{
					// Anywhere gathers entities from all player-owned groups.
					List<GroupBase> groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
					foreach(GroupBase gb in groups)
					{
						count.AddRange(gb.GetEntityList());
					}
					break;
				}
				case AdventureFilter.What.Village:
				{
					Settlement s = Player.GetInstance().FindPlayerVillage();
					count.AddRange(s.GetEntityList());
					break;
				}
				case AdventureFilter.What.Group:
				{
					if(group == null)
					{
						Debug.LogError("Reference to group in event triggered without one!");
					}

					count.AddRange(group.GetEntityList());
					break;
				}
				}

                // Cases narrow the list one after another, so all of them must hold; the loop
                // stops once no entity remains.
                foreach(AdventureFilterCase fcase in filter.cases)
                {
					switch(fcase.logic)
					{
					case AdventureFilterCase.Logic.Have:
						count = count.FindAll( o => o.entity.GetAttributes().Contains(fcase.GetTag(), fcase.value) );
						break;
					case AdventureFilterCase.Logic.DoesNotHave:
						count = count.FindAll( o => !o.entity.GetAttributes().Contains(fcase.GetTag(), fcase.value) );
						break;
					}
					if(count.Count == 0)
						break;
                }
                
                // Expands each counted entry into repeated entities, sorted. A later filter with
                // the same name overwrites the earlier list.
                PackedGroupLists[filter.name] = UnpackAndSortList(count);
			}

			List<AdventureProcessing> processingList = po.entryLogic.operations;

			// Operations run in order and each result is stored under ap.name, so later operations
			// and the result checks can use earlier outputs.
			foreach(AdventureProcessing ap in processingList)
			{
				List< EntityBase > operationOutCome = null;
				switch(ap.operation)
				{
				// Starts from list1. An entity found once in list2 is appended again; an entity
				// repeated in list2 is topped up to its count there. For example, [A]+[A] gives
				// [A,A], [A]+[A,A] gives [A,A], and [A,A,A]+[A,A] stays [A,A,A].
				case AdventureProcessing.Operation.AddLists:
					operationOutCome = new List<EntityBase>();
					if(PackedGroupLists.ContainsKey(ap.listName1) && PackedGroupLists.ContainsKey(ap.listName2))
					{
						operationOutCome.AddRange( PackedGroupLists[ap.listName1] );

						List<EntityBase> second = PackedGroupLists[ap.listName2];
						foreach(EntityBase eb in second)
						{
							int secondC = second.FindAll( o => o == eb).Count;
							if(secondC > 1)
							{
								for(int count = operationOutCome.FindAll( o => o == eb).Count; count < secondC; ++ count)
								{
									operationOutCome.Add(eb);
								}
							}
							else
							{
								operationOutCome.Add(eb);
							}
						}
					}
					else
					{
						Debug.LogError("Missing list for event with title: " + po.name + " L1: " 
						               + ap.listName1 + " L2: " + ap.listName2);
					}
					break;
				// Removes one occurrence per entry in list2, so [A,A,B] minus [A] gives [A,B].
				case AdventureProcessing.Operation.InFirstButNotInSecond:
					operationOutCome = new List<EntityBase>();
					if(PackedGroupLists.ContainsKey(ap.listName1) && PackedGroupLists.ContainsKey(ap.listName2))
					{
						operationOutCome.AddRange( PackedGroupLists[ap.listName1] );
						foreach(EntityBase eb in PackedGroupLists[ap.listName2])
						{
							if(operationOutCome.Contains(eb))
							{
								operationOutCome.Remove(eb);
							}
						}

					}
					else
					{
						Debug.LogError("Missing list for event with title: " + po.name + " L1: " 
						               + ap.listName1 + " L2: " + ap.listName2);
					}
					break;
				// Keeps the first min(count, ap.count) entries. An empty source leaves an empty
				// list, which is still stored under ap.name.
				case AdventureProcessing.Operation.LeaveTopXElements:
					operationOutCome = new List<EntityBase>();
					if(PackedGroupLists.ContainsKey(ap.listName1))
					{
						var source = PackedGroupLists[ap.listName1];
                        var count = source.Count;
						if(count == 0)
						{
							break;
						}
						var c = Mathf.Min(count, ap.count);

						operationOutCome.AddRange( source.GetRange(0, c) );
					}
					else
					{
						Debug.LogError("Missing list for event with title: " + po.name + " L1: " 
						               + ap.listName1 );
					}
					break;
                case AdventureProcessing.Operation.LeaveBottomXElements:
					operationOutCome = new List<EntityBase>();
					if(PackedGroupLists.ContainsKey(ap.listName1))
					{
						var source = PackedGroupLists[ap.listName1];
                        var count = source.Count;

						if(count == 0)
						{
							break;
						}

                        // With 5 entries and ap.count 2, bottom is 3 and entries 3 and 4 are kept.
                        // With ap.count 8, bottom clamps to 0 and all 5 are kept.
                        var bottom = Mathf.Clamp(count - ap.count, 0 , count);
                        var smallerC = Mathf.Min(ap.count, count - bottom);
						operationOutCome.AddRange( source.GetRange(bottom, smallerC) );
					}
					else
					{
						Debug.LogError("Missing list for event with title: " + po.name + " L1: " 
						               + ap.listName1 );
					}
					break;
				// Picks without repetition from a copy of the list until ap.count entries are
				// taken or the copy runs out.
				case AdventureProcessing.Operation.LeaveRandomXElements:
					operationOutCome = new List<EntityBase>();
					if(PackedGroupLists.ContainsKey(ap.listName1))
					{
                        var source = new List<EntityBase>();
                        source.AddRange(PackedGroupLists[ap.listName1]);

                        while(source.Count > 0 && 
						      operationOutCome.Count < ap.count)
                        {
                            var rand = UnityEngine.Random.Range(0, source.Count);

							operationOutCome.Add(source[rand]);
                            source.RemoveAt(rand);
                        }

					}
					else
					{
						Debug.LogError("Missing list for event with title: " + po.name + " L1: " 
						               + ap.listName1 );
					}
					break;

				}

				// Even when an input list is missing, the empty result is stored. Only an
				// operation that no case handles stores nothing.
				if(operationOutCome != null)
				{
					EntityBase.Sort(operationOutCome);
					PackedGroupLists[ap.name] = operationOutCome;
				}

			}

			// Every condition must pass; a list name that was never produced fails its condition.
			foreach(AdventureLogicResult result in po.entryLogic.results)
			{
				switch(result.condition)
				{
				case AdventureLogicResult.Condition.ListSizeEqualOrBigger:
					if(PackedGroupLists.ContainsKey(result.listName) == false ||
					   PackedGroupLists[result.listName].Count < result.listSize)
					{
						return null;
					}
					break;
				case AdventureLogicResult.Condition.ListSizeEqualOrSmaller:
					if(PackedGroupLists.ContainsKey(result.listName) == false ||
					   PackedGroupLists[result.listName].Count > result.listSize)
					{
						return null;
					}
					break;
				}
			}

			return PackedGroupLists;
		}

		/// <summary>
		/// Each Chance filter passes when Random.Range(1, 101), a value from 1 to 100, does not
		/// exceed chances. 30 passes 30% of the time, 100 always passes and 0 never does. Filters
		/// are rolled independently, so two 50 filters pass 25% of the time together.
		/// </summary>
		public static bool EvaluateEventPassiveCriteria(GroupBase group, PhaseObject po)
		{
			List<AdventureFilter> chances = po.entryLogic.filters.FindAll( o => o.what == AdventureFilter.What.Chance);
			foreach(AdventureFilter acha in chances)
			{
                if( acha.chances < UnityEngine.Random.Range(1, 101) ) 
				{ 
					return false;
				}
			}

			List<AdventureFilter> players = po.entryLogic.filters.FindAll(o => o.what == AdventureFilter.What.Player);
			foreach(AdventureFilter fplayer in players)
			{
				foreach(AdventureFilterCase fcase in fplayer.cases)
				{
					// Have requires the player attribute to be present and DoesNotHave requires it
					// to be absent; any mismatch fails.
					var have = fcase.logic == AdventureFilterCase.Logic.Have;
					if(Player.GetInstance().GetAttributes().Contains(fcase.GetTag(), fcase.value) != have)
					{
						return false;
					}
				}

				// Have needs the custom tag to be present with at least the given value.
				// DoesNotHave fails only when the tag reaches that value. With value 3, a player
				// tag of 2 passes DoesNotHave and fails Have.
				foreach(AdventureFilterCase fcase in fplayer.customPlayerTags)
				{
					var have = fcase.logic == AdventureFilterCase.Logic.Have;
					if(have)
					{
						if(Player.GetInstance().customPlayerTags.ContainsKey(fcase.customPlayerTag) == false)
						{
							return false;
						}
						if(Player.GetInstance().customPlayerTags[fcase.customPlayerTag] < fcase.value)
						{
							return false;
						}
					}
					else
					{
						if(Player.GetInstance().customPlayerTags.ContainsKey(fcase.customPlayerTag) == true &&
						   Player.GetInstance().customPlayerTags[fcase.customPlayerTag] >= fcase.value)
						{
							return false;
						}
					}
				}
			}

            //if group does not exist, 
            //it is impossible to use TerrainLocation filter type
            if (group != null)
            {
                Vector3i pos = group.GetPosition();
                Hex h = World.GetInstance().GetHexAt(pos);
                List<AdventureFilter> terrains = 
                    po.entryLogic.filters.FindAll(o => o.what == AdventureFilter.What.TerrainLocation);
            
                foreach (AdventureFilter fterr in terrains)
                {
                    foreach (AdventureFilterCase fcase in fterr.cases)
                    {
                        var have = fcase.logic == AdventureFilterCase.Logic.Have;
                        // The tags tested are those of the hex the group stands on.
                        if( h.GetTags().Contains(fcase.GetTag(), fcase.value) != have )
                        { 
                            return false;
                        }
                    }
                }
            }
			return true;
		}

		/// <summary>
		/// Sorts the packed list in place, which changes the caller's list, then repeats each
		/// entity count times. For example, {A,2},{B,1} becomes [A,A,B], in sorted order.
		/// </summary>
		public static List<EntityBase> UnpackAndSortList(List<CountEntityBase> packedList)
		{
			CountEntityBase.Sort(packedList);
			
			List<EntityBase> unpacked = new List<EntityBase>();
			for(int i = 0; i < packedList.Count; ++ i)
			{
				for(int j = packedList[i].count; j > 0; -- j)
				{
					unpacked.Add(packedList[i].entity);
				}
			}
			return unpacked;
		}

		/// <summary>
		/// Accepts either a plain name with the given module ID, or "id::name", which replaces
		/// both. "3::Ambush" looks up Ambush in module 3. If the ID is not a number, the error is
		/// logged and the unsplit name is searched, which matches only an adventure with that full
		/// name.
		/// </summary>
		public static AdventureObject FindAdventure(int module, string eventName)
		{
			if (string.IsNullOrEmpty(eventName) || eventName == "---")
			{
				return null;
			}

			//when triggering from event it has different unique id of module than default 0
			if (eventName.Contains("::"))
			{
				var data = eventName.Split(new string[] { "::" }, StringSplitOptions.None);
				// Names with more than one "::" split into more than two parts and are searched
				// unchanged.
				if (data.Length == 2)
				{
					try
					{
						module = Convert.ToInt32(data[0]);
						eventName = data[1];
					}
					catch
					{
						Debug.LogError("event name incorrect! " + eventName);
					}
				}
			}

			return GetInstance().adventures[AdventureType.All].Find(o => o.uniqueModuleID == module && o.name == eventName);
		}

		/// <summary>
		/// Creates an instance when the adventure passes its criteria against eventTarget. It does
		/// not open the resolve screen or record the use. The return value is always
		/// GroupInterrupt, whatever happened.
		/// </summary>
		public static AdventureEffect TriggerAdventure(int module, string name, GroupBase eventLinkedSource = null, GroupBase eventTarget = null, bool showWarning = false, bool usePasiveCriteria = true, bool showWhere = false)
		{
			AdventureInstance ai = null;

			AdventureObject adventure = FindAdventure(module, name);

			if (adventure != null)
			{
				Dictionary<string, List<EntityBase > > PackedGroupLists = EvaluateEventExistance(eventTarget, adventure, usePasiveCriteria);
				if(PackedGroupLists != null)
				{
						ai = new AdventureInstance(eventTarget, adventure, PackedGroupLists, eventLinkedSource, showWhere);
						GetInstance().turnEvents.Add(ai);
				}
				else if(showWarning)
				{
					Debug.LogError("Selected group does not pass event requirements! event name: " + name);
				}
			}
			return AdventureEffect.GroupInterrupt;
		}

		public static MasterObject GetDefaultModule()
		{
			return GetInstance().adventureDataObjects[0];
		}

		/// <summary>
		/// An empty name selects the default module; otherwise returns the module with that name,
		/// or null if none matches.
		/// </summary>
		public static MasterObject GetModule(string moduleName)
		{
			if(string.IsNullOrEmpty(moduleName))
			{
				return GetInstance().adventureDataObjects[0];
			}
			return GetInstance().adventureDataObjects.Find(o => o.moduleName == moduleName);
		}

		/// <summary>
		/// ID 0 selects the default module in slot 0; otherwise returns the module with that
		/// uniqueID, or null.
		/// </summary>
		public static MasterObject GetModule(int id)
		{
			if(id == 0)
			{
				return GetInstance().adventureDataObjects[0];
			}
			return GetInstance().adventureDataObjects.Find(o => o.uniqueID == id);
		}

		/// <summary>
		/// Returns the internal list itself, so changes made by callers alter later lookups.
		/// </summary>
		public static List<AdventureObject> GetAllAventures()
		{
			return GetInstance().adventures[AdventureType.All];
		}

		/// <summary>
		/// Returns false only when index is past the end of the generic list. Otherwise it returns
		/// true, whether or not an adventure started. Difficulty is compared with the player
		/// village's hex and may be equal. Recent-use filtering and RegisterUseOfEvent are not
		/// applied here.
		/// </summary>
		public static bool CheckGeneralAdventure(int index)
		{
			List< AdventureObject > source = GetInstance().adventures[AdventureType.GenericType];
			if(source.Count <= index)
				return false;

			int diff = Gameplay.GetDifficultyAt(Player.GetInstance().village.Get().GetPosition());
			if(source[index].difficulty <= diff)
			{
				//special cases that might be replaced for more acurate triggering
				if (source[index].name == "Kids Grow" && Gameplay.CanAttractVilalgers(true) == false)
				{ 
					// Returns without creating an instance when this adventure cannot attract
					// villagers.
					return true;
				}

				if (EvaluateEventPassiveCriteria(null, source[index].GetFirstPhase()) == true)
				{
						Dictionary<string, List<EntityBase> > PackedGroupLists = new Dictionary<string, List<EntityBase> >();
						PackedGroupLists = EvaluateEventGroupCriteria(null, source[index].GetFirstPhase(), PackedGroupLists);
						if(PackedGroupLists != null)
						{
							AdventureInstance ai = new AdventureInstance(null, source[index], PackedGroupLists, null, false);
							GetInstance().turnEvents.Add(ai);
							//don't show anything as this is genral event you explore whenever you want in village
							GetInstance().ShowEventResolveScreenIfNeeded(null, null);
						}
				}
			}
			return true;
		}

		/// <summary>
		/// After a successful roll, settlements draw from village adventures and expeditions from
		/// group adventures, with difficulty at most the hex difficulty. Any other group type stops
		/// here. A passing adventure is shown at once and recorded as recently used.
		/// </summary>
		public static void CheckGroupAdventure(GroupBase g)
		{
            //make dice roll whether some event will happen
            if (UnityEngine.Random.Range(0, 100) < groupEventChances)
			{
				int diff = Gameplay.GetDifficultyAt(g.GetPosition());

				List< AdventureObject > source = null;
				if(g is Settlement)
				{
					source = GetInstance().adventures[AdventureType.VillageType].FindAll(
						o => o.difficulty <= diff);
				}
				else if( g is Expedition)
				{
					source = GetInstance().adventures[AdventureType.GroupType].FindAll(
						o => o.difficulty <= diff);
				}
				else
				{
					return;
				}

				if(source.Count == 0)
				{
					return;
				}
				source = NonrepeatingFilter(source);

				var rand = UnityEngine.Random.Range(0, source.Count);

				if(EvaluateEventPassiveCriteria(g, source[rand].GetFirstPhase()))
				{
					Dictionary<string, List<EntityBase> > PackedGroupLists = new Dictionary<string, List<EntityBase> >();
					PackedGroupLists = EvaluateEventGroupCriteria(g, source[rand].GetFirstPhase(), PackedGroupLists);

					if(PackedGroupLists != null)
					{
						AdventureInstance ai = new AdventureInstance(g, source[rand], PackedGroupLists, null, true);
						GetInstance().turnEvents.Add(ai);
						GetInstance().ShowEventResolveScreenIfNeeded(null, null);

						RegisterUseOfEvent(source[rand]);
					}
				}
			}
		}
	}

}
