/*
 * Runs the event window for the current adventure. On start it loads list-item prefabs, takes the
 * current adventure instance and calls UpdateEvent. UpdateEvent either processes a non-interactive
 * phase (challenge, spawn, damage or cargo drop) or rebuilds the whole scrolling log of phases,
 * choices and rewards. A choice, whether from a clicked button event, a number key or a caller
 * passing an index, is recorded on the adventure with AddChoiceMade and followed by another
 * UpdateEvent, so the adventure's own state drives what is shown. Every row the panel creates is
 * tracked in itemsInstantiated so ClearEventContent can destroy them before a rebuild. Closing
 * recycles flagged items into dismantle materials, removes dead characters from the source
 * expedition, records a log entry and trims the log book.
 */
using DialoguerEditor;
using GoogleFu;
using HoneyFramework;
using System;
using System.Collections.Generic;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prefabs and child objects are all looked up in Start, so the other methods assume Start has
/// already run.
/// </summary>
public class ResolveEvent : Panel {
	RawImage image;
	Text header;

	/// <summary>
	/// Adventure being shown; set from AdventureManager in Start and replaced when a
	/// HoneyEvent&lt;AdventureInstance&gt; reaches ChoiceSelected.
	/// </summary>
	AdventureInstance selected;

	/// <summary>
	/// Top-level rows added to the content grid; ClearEventContent destroys them, and rows parented
	/// under them (drop list items) go with them because Unity destroys children with their parent.
	/// </summary>
	List<GameObject> itemsInstantiated = new List<GameObject>();

	GameObject contentRoot;

	GameObject eventT1Base;
	GameObject eventT2Base;
	GameObject eventExitAwards;
	GameObject eventButtonBase;
	GameObject eventButtonBaseSpecial;
	GameObject eventDrops;
	GameObject eventModifierBase;
	GameObject dropListItem;

	GameObject closeButton;
	ScrollRect scrollRect;

	ChallengeManager challengeManager;

	/// <summary>
	/// Group spawned for a challenge, damage or drop phase when the event owner is not used;
	/// ChoiceSelected destroys it and clears the field.
	/// </summary>
	Expedition enemies;

	LayoutGroup layoutRoot;

	public override void Awake() {
		base.Awake();
	}

	/// <summary>
	/// Height of the scroll view's visible area, read once in Start; ScrollMaxDown compares it with
	/// the content height.
	/// </summary>
	float maskHeight;

	public override void Start() {
		base.Start();

		layoutRoot =  this.gameObject.GetComponentInChildren<LayoutGroup>();
		// The setting picks between large and normal prefabs for body text and option buttons; the
		// remaining prefabs are the same either way.
		if(SettingsScreen.GetBool(SettingsScreen.SettingsBool.ToggleBiggerEventText)) {
			eventT2Base = Resources.Load("UI/ListItems/EventText2_big") as GameObject;
			eventButtonBase = Resources.Load("UI/ListItems/EventTextButton_big") as GameObject;
			eventButtonBaseSpecial = Resources.Load("UI/ListItems/EventTextButtonSpecial_big") as GameObject;
		} else {
			eventT2Base = Resources.Load("UI/ListItems/EventText2_old") as GameObject;
			eventButtonBase = Resources.Load("UI/ListItems/EventTextButton") as GameObject;
			eventButtonBaseSpecial = Resources.Load("UI/ListItems/EventTextButtonSpecial") as GameObject;
		}

		eventT1Base = Resources.Load("UI/ListItems/EventText1_old") as GameObject;
		eventExitAwards = Resources.Load("UI/ListItems/EventAwardListItem") as GameObject;
		eventDrops = Resources.Load("UI/ListItems/EventDrops") as GameObject;
		eventModifierBase = Resources.Load("UI/ListItems/EventModifierListItem") as GameObject;
		dropListItem = Resources.Load("UI/ListItems/DropListItem") as GameObject;

		GameObject root = GameObjectUtils.FindByName(gameObject, "EventGfx");
		image = root.FindByNameGetComponent<RawImage>("Image");

		root = GameObjectUtils.FindByName(gameObject, "EventContent");
		contentRoot = root.FindByName("Grid");
		scrollRect = root.FindByNameGetComponentInChildren<ScrollRect>("ScrollView");

		closeButton = GameObjectUtils.FindByName(gameObject, "CloseButton");

		// UpdateEvent needs selected, image and contentRoot, so it runs only after the lookups
		// above.
		selected = AdventureManager.GetCurrentAdventure();
		UpdateEvent();

		// Left clicks on dynamic list items go to ChoiceSelected(object, EventArgs) and right
		// clicks to OpenEntityInfo; OnDestroy removes both by owner.
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, ChoiceSelected, this);
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, OpenEntityInfo, this);

		if(scrollRect != null) {
			maskHeight = (scrollRect.transform as RectTransform).rect.height;
		}
	}

	public AdventureInstance GetAdvInsance() {
		return this.selected;
	}

	public override void ClosePanel() {
		base.ClosePanel();
		GroupBase.GeneralDataSanityPlayerGroups();

		// For each record flagged for recycling whose entity is an item in a player group,
		// entityCount units are split off and replaced by dismantle materials.
		foreach(List<ModificationRecord> mrList in selected.modificationRecords) {
			if(mrList == null) {
				continue;
			}
			foreach(ModificationRecord mr in mrList) {
				if(mr.ceb != null && mr.recycling == true) {
					TheAwakening.Item tempItem = mr.ceb.entity as TheAwakening.Item;
					if(tempItem != null && tempItem.group.Get() != null && tempItem.group.Get().Owner == GroupBase.GroupOwner.Player && mr.entityCount > 0) {
						GroupBase group = tempItem.group.Get();
						CountEntityBase ceb = group.SplitAndGet(tempItem, mr.entityCount);
						if(ceb != null) {
							if(tempItem != null) {
								if(tempItem.owner != null) {
									tempItem.UnEquip(false);
								}

								List<TagAdvanced> drops = tempItem.GetDismantleMaterials();
								foreach(TagAdvanced ta in drops) {
									// Each material gives a random amount scaled by the split
									// count: with ceb.count 3, ta.count 2 and a random of 0.7,
									// ecount is RoundToInt(2.1) = 2. A result of 0 adds nothing.
									float random = UnityEngine.Random.Range(0f, ta.count);
									int ecount = Mathf.RoundToInt(ceb.count * random);
									if(ecount > 0) {
										// The material item is found by matching its sourceTag to
										// the material's tag, and a clone is added to the same
										// group.
										TheAwakening.Item item = TheAwakening.Item.list.Find(o => o.sourceTag == ta.tag);
										if(item != null) {
											group.AddEntity(item.Clone(), ecount);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		// Cleanup runs only for expeditions still in the global list. Characters at zero or less
		// health are unequipped and taken out of the expedition's entities.
		Expedition adventureOwner = selected.eventSourceGroup as Expedition;
		if(adventureOwner != null && Expedition.expeditions.Contains(adventureOwner)) {
			List<CountEntityBase> chars = selected.eventSourceGroup.GetCharacters();
			foreach(CountEntityBase ceb in chars) {
				Character tempChar = ceb.entity as Character;
				//check if anyone died and group them
				if(tempChar.GetHealthFloat() <= 0) {
					tempChar.UnEquip();
					adventureOwner.entities.Remove(ceb);
				}
			}

			// Characters are read again after the removals. The actor is rebuilt only if someone
			// is left; otherwise a warning is logged.
			chars = adventureOwner.GetCharacters();
			if(chars.Count < 1) {
				Debug.LogWarning("No characters left alive in " + adventureOwner.name);
			} else {
				adventureOwner.RebuildActor();
			}
		}

		LogRecorder.ProduceRecord(selected);

		// After the record is produced, one oldest log book entry is removed when the book holds
		// more than 10, e.g. 11 entries drop back to 10.
		if(TheAwakening.Player.GetInstance().GetLogBook().Count > 10) {
			TheAwakening.Player.GetInstance().GetLogBook().RemoveAt(0);
		}


		// Closing an event whose source has this name forces a save on the main thread.
		if(selected.source.name == "Tutorial 1 Thea awakens") {
			Debug.Log("Tutorial started & Saved");
			SaveManager.SaveOnMainThread();
		}
	}

	/// <summary>
	/// Unregisters every listener tied to this panel, so a destroyed panel gets no more click
	/// events.
	/// </summary>
	void OnDestroy() {
		MHEventSystem.UnRegisterListenersLinkedToObject(this);
	}

	public override bool InputHandler() {
		// A panel that is not open still reports the input as handled.
		if(Status != PanelStatus.Open) {

			return true;
		}

		if(mapping != null) {
			ProcessMappings();
		}
		// Keys 1 to 8 on the top row and on the keypad pick option i when at least i+1 options
		// exist. For example, pressing 3 with three options calls ChoiceSelected(2, null). The
		// first match returns.
		for(int i = 0; i < 8; i++) {
			var key = KeyCode.Alpha1 + i;
			if(Input.GetKeyDown(key) && selected.avaliableOptions.Count > i) {
				ChoiceSelected(i, null);
				return true;
			}
			key = KeyCode.Keypad1 + i;
			if(Input.GetKeyDown(key) && selected.avaliableOptions.Count > i) {
				ChoiceSelected(i, null);
				return true;
			}
		}

		// Escape closes the event only when no options are left, by clicking the close button so
		// its normal handling runs.
		if(selected.avaliableOptions.Count == 0 && Input.GetKeyDown(KeyCode.Escape)) {
			Panel.ClickSelectable(GetButton("CloseButton"));
		}
		return true;
	}

	/// <summary>
	/// The base handler's result is returned, except when the inventory button is pressed with no
	/// affected group.
	/// </summary>
	protected override bool ButtonClick(Selectable button) {
		bool rtValue = base.ButtonClick(button);

		switch(button.name) {
		case "CloseButton":
			ClosePanel();
			break;
		case "InventoryButton":
			if(selected.affectedGroup == null) {
				return true;
			}
			// Opens the Equip panel for the affected group so its items can be managed during the
			// event.
			Equip eq = GUIManager.GetPanelThenClass<Equip>(GUIManager.Panels.Equip, GUIManager.UILayer.LayerScreens);
			eq.AddGroupToManage(selected.affectedGroup, true);
			break;
		}

		return rtValue;
	}

	/// <summary>
	/// Spawn, damage and cargo phases record choice 0 and call UpdateEvent again, so runs of such
	/// phases are processed at once until a challenge phase or another type is reached. Other types
	/// rebuild the log through ReConstruct.
	/// </summary>
	public void UpdateEvent() {
		if(selected != null) {
			image.texture = selected.GetImage();

			PhaseObject currentPhase = selected.GetCurentPhase();

			// A challenge phase clears the log and hands control to a new ChallengeManager instead
			// of rebuilding; nothing here advances the adventure.
			if(currentPhase.type == DialogueEditorPhaseTypes.ChallengePhase) {
				ClearEventContent();
				challengeManager = new ChallengeManager(this);

				List<CountEntityBase> challenged = null;

				//check where to read the affected characters from 
				switch(currentPhase.challengeType) {
				// Only fight and social challenges get an opposing side; for other types
				// challenged stays null. With challengeEventOwner the event's source group is
				// used; otherwise an AI group is spawned at the affected group's position at the
				// phase's scale.
				case Challenges.rowIds.CH_FIGHT:
				case Challenges.rowIds.CH_SOCIAL:
					if(currentPhase.challengeEventOwner) {
						if(selected.eventSourceGroup == null) {
							Debug.LogError("ChallengeOwner not found!");
						}
						challenged = selected.eventSourceGroup.GetCharacters();
					} else {
						//spawm an enemy group and "place" it into the event
						enemies = Group.SpawnGroup(currentPhase.challengedGroup, selected.affectedGroup.GetPosition(), currentPhase.challengeScale, false, GroupBase.GroupOwner.AI);

						enemies.spawnScaleBonus = currentPhase.challengeScale;
						challenged = enemies.GetCharacters();
					}
					break;
				}

				List<CountEntityBase> challengers = null;
				//challengers
				if(currentPhase.listToBeAffected != null && selected.adventureRecordedDataLists.ContainsKey(currentPhase.listToBeAffected)) {
					List<EntityBase> entities = selected.adventureRecordedDataLists[currentPhase.listToBeAffected].FindAll(o => o is Character);

					challengers = new List<CountEntityBase>();
					foreach(EntityBase e in entities) {
						CountEntityBase ceb = e.group.Get().GetEntityList().Find(o => o.entity == e);
						challengers.Add(ceb);
					}

				} else {
					challengers = selected.affectedGroup.GetCharacters();
				}

				challengeManager.StartChallenge(
					currentPhase.challengeType, 
					challengers, 
					challenged, 
					selected.source.difficulty, 
					currentPhase.challengeScale, 
					currentPhase.CalculateChallengePhaseScale(selected));

				// Skulls are used for difficulty when the phase asks for the enemy group
				// difficulty, or when the type is NONE or social.
				challengeManager.useSkullsForDiff = currentPhase.useEnemyGroupDifficulty || (
					currentPhase.challengeType == Challenges.rowIds.NONE || currentPhase.challengeType == Challenges.rowIds.CH_SOCIAL );
			} else if(currentPhase.type == DialogueEditorPhaseTypes.SpawnPhase) {
				switch(currentPhase.spawnType) {
				case PhaseObject.SpawnType.Group:
					// The spawn scale is 100 times the global challenge scale, e.g. 1.25 gives
					// 125. The camera then centres on the point and the fog of war briefly reveals
					// that hex.
					Vector3i spawnPoint = FindSpawnPoint(currentPhase.radius);
					Expedition event_spawned = Group.SpawnGroup(currentPhase.spawnedGroup, spawnPoint, (int)(100 * Gameplay.GetChallengeScale()), true, GroupBase.GroupOwner.AI);
					// The linked event is resolved against adventures in this module; see
					// GetLinkedEvent.
					event_spawned.LinkedEvent = GetLinkedEvent(currentPhase.spawnedGroup, currentPhase.spawnLinkedEvent, selected.source.uniqueModuleID);
					CameraControler.GetInstance().CenterAt(spawnPoint);
					HoneyFramework.FogOfWar.ShowTemporarlyPartOfTheMap(HexNeighbors.GetRange(spawnPoint, 0));
					break;
				case PhaseObject.SpawnType.Place:
					spawnPoint = FindSpawnPoint(currentPhase.radius);
					Settlement spawnedSettlement = SpawnSettlement.SpawnIt(currentPhase.spawnedSettlement, spawnPoint);
					// GetLinkedEvent receives the SpawnSettlement definition so it can fall back
					// to that definition's default event.
					spawnedSettlement.LinkedEvent = GetLinkedEvent(SpawnSettlement.Get(currentPhase.spawnedSettlement), currentPhase.spawnLinkedEvent, selected.source.uniqueModuleID);
					
					spawnedSettlement.Owner = GroupBase.GroupOwner.AI;
					CameraControler.GetInstance().CenterAt(spawnPoint);
					break;

				// Moves the camera to the event's source group and removes it; nothing happens
				// when there is no source group.
				case PhaseObject.SpawnType.DestroyEventOwner:
					if(selected.eventSourceGroup != null) {
						CameraControler.GetInstance().CenterAt(selected.eventSourceGroup.GetPosition());
						selected.eventSourceGroup.DestroyObject();
					}
					break;
				}

				// Spawn phases have no choices, so option 0 is recorded to reach the next phase.
				selected.AddChoiceMade(0);
				UpdateEvent();
			} else if(currentPhase.type == DialogueEditorPhaseTypes.DealDamage) {
				List<CountEntityBase> dealing = null;
				// Damage dealers are picked as in fight challenges, but a spawned group here gets
				// a fixed spawn scale bonus of 100 rather than the phase scale.
				if(currentPhase.challengeEventOwner) {
					if(selected.eventSourceGroup == null) {
						Debug.LogError("ChallengeOwner not found!");
					}
					dealing = selected.eventSourceGroup.GetCharacters();
				} else {
					//spawm an enemy group and "place" it into the event
					enemies = Group.SpawnGroup(currentPhase.challengedGroup, selected.affectedGroup.GetPosition(), currentPhase.challengeScale, false, GroupBase.GroupOwner.AI);
					enemies.spawnScaleBonus = 100;
					dealing = enemies.GetCharacters();
				}

				//to whom damage is dealt to
				List<CountEntityBase> dealtTo = null;
				// Targets come from the recorded list when present; otherwise they are the
				// affected group's characters.
				if(selected.adventureRecordedDataLists != null && currentPhase.listToBeAffected != null && selected.adventureRecordedDataLists.ContainsKey(currentPhase.listToBeAffected)) {
					List<EntityBase> entites = selected.adventureRecordedDataLists[currentPhase.listToBeAffected].FindAll(o => o is Character);

					dealtTo = new List<CountEntityBase>();
					foreach(var e in entites) {
						var ceb = e.group.Get().GetEntityList().Find(o => o.entity == e);
						dealtTo.Add(ceb);
					}
				} else {
					dealtTo = selected.affectedGroup.GetCharacters();
				}

				int damageSourceCount = currentPhase.damageSourceCount;
				selected.DealDamage(dealing, dealtTo, damageSourceCount);

				// A group spawned only to deal damage is destroyed right after, so it never stays
				// on the map.
				if(!currentPhase.challengeEventOwner) {
					enemies.DestroyObject();
				}

				selected.AddChoiceMade(0);
				UpdateEvent();
			} else if(currentPhase.type == DialogueEditorPhaseTypes.ProduceDrop) {
				List<CountEntityBase> attacker = null;
				if(currentPhase.challengeEventOwner) {
					if(selected.eventSourceGroup == null) {
						Debug.LogError("ChallengeOwner not found!");
					}
					attacker = selected.eventSourceGroup.GetCharacters();
				} else {
					//spawm an enemy group and "place" it into the event
					enemies = Group.SpawnGroup(currentPhase.challengedGroup, selected.affectedGroup.GetPosition(), currentPhase.challengeScale, false, GroupBase.GroupOwner.AI);
					enemies.spawnScaleBonus = currentPhase.challengeScale;
					attacker = enemies.GetCharacters();
				}

				List<CountEntityBase> target = null;
				if(selected.adventureRecordedDataLists != null && currentPhase.listToBeAffected != null && selected.adventureRecordedDataLists.ContainsKey(currentPhase.listToBeAffected)) {
					List<EntityBase> entites = selected.adventureRecordedDataLists[currentPhase.listToBeAffected].FindAll(o => o is Character);

					target = new List<CountEntityBase>();
					foreach(var e in entites) {
						var ceb = e.group.Get().GetEntityList().Find(o => o.entity == e);
						target.Add(ceb);
					}
				} else {
					target = selected.affectedGroup.GetCharacters();
				}
				
				// giveCargo and giveCargoDrop go to DealCargo as cost and drop. A spawned attacker
				// group stays in enemies, which ChoiceSelected destroys.
				int drop = currentPhase.giveCargoDrop;
				int cost = currentPhase.giveCargo;
				selected.DealCargo(attacker, target, cost, drop);
				
				selected.AddChoiceMade(0);
				UpdateEvent();
			} else {
				ReConstruct();
			}
		}
	}

	/// <summary>
	/// Returns the proposed name when an adventure with that name exists in the given module,
	/// prefixed with the module id unless that id is 0; e.g. module 7 and name X give 7::X.
	/// Otherwise a SpawnSettlement falls back to its default event, and any other object gets an
	/// empty string.
	/// </summary>
	private string GetLinkedEvent(object obj, string proposed, int module = 0) {
		if(AdventureManager.GetAllAventures().FindIndex(o => (o.uniqueModuleID == module && o.name == proposed)) > -1) {
			if(module != 0) {
				return module + "::" + proposed;
			} else {
				return proposed;
			}
		}

		if(obj is SpawnSettlement) {
			SpawnSettlement source = obj as SpawnSettlement;
			return source.defaultEvent;
		}

		return string.Empty;
	}

	/// <summary>
	/// Searches for a free hex around the affected group. The radius is at least 1 and is scaled by
	/// world size; e.g. radius 3 with worldSize 2 gives RoundToInt(1.4 * 3) = 4.
	/// </summary>
	private Vector3i FindSpawnPoint(int defaultRadius) {
		int existingRadius = Mathf.Max(1, defaultRadius);

		existingRadius = Mathf.RoundToInt((1 + Gameplay.GetInstance().worldSize * 0.2f) * existingRadius);

		bool found = false;
		// With pris at 4 the inner bound equals the outer one, so each pass asks HexNeighbors for
		// the band from existingRadius to existingRadius only. The radius then shrinks by one per
		// pass.
		int pris = 4;
		Vector3i rtValue = Vector3i.zero;
		Vector3i center = selected.affectedGroup.GetPosition();
		Tag mountainSpawnAvoidnceProbability = (Tag)Tags.rowIds.TAG_LAKE;
		Tag wateSpawnAvoidnceProbability = (Tag)Tags.rowIds.TAG_MOUNTAINS;

		for(; existingRadius > 0; existingRadius--) {
			List<Vector3i> possiblePos = HexNeighbors.GetRange(center, Mathf.Max(0, existingRadius - ((4 - pris) * 2)), existingRadius);
			while(possiblePos.Count > 0) {
				// Candidates are drawn at random. A hex is rejected if it is missing, tagged lake
				// or mountains, or holds a non-static settlement or a player expedition. Rejected
				// hexes are removed, so each is tested once.
				int index = UnityEngine.Random.Range(0, possiblePos.Count);
				//is it uninhabited
				if(
					HoneyFramework.World.GetInstance().GetHexAt(possiblePos[index]) == null ||
					HoneyFramework.World.GetInstance().GetHexAt(possiblePos[index]).GetTags().Contains(mountainSpawnAvoidnceProbability)||
					HoneyFramework.World.GetInstance().GetHexAt(possiblePos[index]).GetTags().Contains(wateSpawnAvoidnceProbability)||                   
					Settlement.settlements.Find(o => o.Owner != GroupBase.GroupOwner.Static && o.GetPosition() == possiblePos[index]) != null ||
					Expedition.expeditions.Find(o => o.Owner == GroupBase.GroupOwner.Player && o.GetPosition() == possiblePos[index]) != null) {
					possiblePos.RemoveAt(index);
				} else {
					found = true;
					rtValue = possiblePos[index];
					break;
				}
			}
			if(found) {
				return rtValue;
			}
		}
		// If every band down to radius 1 is full, the group's own position is returned.
		return center;
	}

	/// <summary>
	/// Rebuilds the log from phase 0 until GetPhaseFromAdventureSequence returns null. Each phase
	/// shows its text, then the modification records at the same index, then either the recorded
	/// choice or, for the first unanswered phase, the live option buttons, then any exit rewards.
	/// </summary>
	private void ReConstruct() {
		ClearEventContent();
		int i = 0;
		PhaseObject po = selected.GetPhaseFromAdventureSequence(i);


		while(po != null) {
			AddSimplePhaseText(po);
			AddPhaseEntityModifications(selected.modificationRecords[i]);
			if(selected.choices.Count > i) {
				AddPhasePreviouslySelectedOption(po, selected.choices[i]);
			} else {
				AddPhaseOptions(po);
			}
			AddExitText(po);

			i++;
			po = selected.GetPhaseFromAdventureSequence(i);
		}

		// Scrolling is delayed so the layout has its new height first.
		GUIManager.CallWithDelay(ScrollMaxDown);

		// The close button is shown only once the adventure is finished.
		if(selected.finished == false) {
			closeButton.SetActive(false);
		} else {
			closeButton.SetActive(true);
		}
	}

	/// <summary>
	/// If the content is no taller than the mask, its top offset is reset to 0. Otherwise the
	/// content is moved to local y equal to its full height, e.g. a 900-high list in a 400-high
	/// mask gets y 900.
	/// </summary>
	public void ScrollMaxDown() {
		if(layoutRoot != null && gameObject != null) {
			RectTransform rt = layoutRoot.GetComponent<RectTransform>();
			float totalHeight = rt.rect.height;
			float realHeight = totalHeight - maskHeight;
			if(realHeight <= 0) {
				//the end of the road
				Vector2 tempOffset = rt.offsetMax;
				tempOffset.y = 0;
				rt.offsetMax = tempOffset;
			} else {
				Vector3 newTempPos = rt.localPosition;
				newTempPos.y = totalHeight;
				rt.localPosition = newTempPos;
			}
		}
	}

	/// <summary>
	/// Destroys every tracked row and empties the list, so the next build starts from an empty
	/// grid.
	/// </summary>
	private void ClearEventContent() {
		itemsInstantiated.ForEach(child => {
			UnityEngine.Object.Destroy(child);
		});
		itemsInstantiated.Clear();
	}
	//EventAwardListItem
	private void AddExitText(PhaseObject po) {
		// Rewards are shown only for end phases.
		if(po.type != DialogueEditorPhaseTypes.EndPhase) {
			return;
		}

		int xp = 0;
		int research = 0;
		xp = po.xpBonus;
		research = po.researchBonus;

		if(xp > 0 || research > 0) {
			// For the default challenge adventures, once either value is positive it is replaced.
			// A source group with a source gives difficulty + 1 XP and difficulty research, e.g. 4
			// gives 5 and 4. One with only a groupSource gives half the difficulty to both, at
			// least 1, e.g. 5 gives 2 and 1 gives 1.
			if(selected.source.name == AdventureManager.DEFAULT_CHALLENGE || selected.source.name.StartsWith(AdventureManager.DEFAULT_CHALLENGE_PREFIX)) {
				//override the exit xp and resarch points to be acquired by beating the challenge

				if(selected.eventSourceGroup.source != null) {
					xp = selected.eventSourceGroup.GetGroupDifficulty() + 1;
					research = selected.eventSourceGroup.GetGroupDifficulty();
				} else if(selected.eventSourceGroup.groupSource != null) {
					int half = Mathf.Max(1, selected.eventSourceGroup.GetGroupDifficulty() / 2);
					xp = half;
					research = half;
				} else {
					xp = po.xpBonus;
					research = po.researchBonus;
				}
			}
		}



		GameObject exitAwards = null;
		// The reward row exists only when something is positive; each icon is hidden when its
		// value is below 1.
		if(xp > 0 || research > 0) {
			exitAwards = UnityEngine.Object.Instantiate(eventExitAwards);
			itemsInstantiated.Add(exitAwards);
			exitAwards.transform.SetParent(contentRoot.transform);
			exitAwards.transform.localScale = Vector3.one;
		}


		if(xp < 1) {
			if(exitAwards != null) {
				exitAwards.FindByName("IconXp").SetActive(false);
			}
		} else {
			// Reached only with xp of at least 1, so the row was created above.
			TMPro.TextMeshProUGUI text = exitAwards.FindByNameGetComponent<TMPro.TextMeshProUGUI>("XpBonus");
			text.text = "+" + xp + " XP";
		}


		if(research < 1) {
			if(exitAwards != null) {
				exitAwards.FindByName("IconResearch").SetActive(false);
			}
		} else {
			TMPro.TextMeshProUGUI text = exitAwards.FindByNameGetComponent<TMPro.TextMeshProUGUI>("ResearchBonus");
			text.text = "+" + research;
		}




	}

	/// <summary>
	/// Splits the text into a large first letter and two bodies. The part that fits Text1's rect is
	/// measured with a TextGenerator and cut back to the last space, and the rest goes into Text2.
	/// </summary>
	private void AddPhaseText(PhaseObject po) {
		if(po.type != DialogueEditorPhaseTypes.EventPhase) {
			return;
		}

		GameObject eventText = UnityEngine.Object.Instantiate(eventT1Base);
		itemsInstantiated.Add(eventText);
		eventText.transform.SetParent(contentRoot.transform);
		eventText.transform.localScale = Vector3.one;

		Text textFirstLetter = eventText.FindByNameGetComponent<Text>("FirstLetter");
		Text textBody1 = textFirstLetter.gameObject.FindByNameGetComponent<Text>("Text1");
		Text textBody2 = eventText.FindByNameGetComponent<Text>("Text2");

		textFirstLetter.text = po.text.Substring(0, 1);

		string restOfTheBody = po.text.Substring(1);

		TextGenerator tg = new TextGenerator();
		Rect rr = textBody1.rectTransform.rect;
		tg.Populate(restOfTheBody, textBody1.GetGenerationSettings(rr.size));
		textBody1.text = restOfTheBody;
		int fitLength = tg.characterCountVisible;
		// Walks back from the first character that did not fit to a space. With "hello world foo"
		// and 8 visible characters the cut lands at index 5, giving "hello" and " world foo". When
		// everything fits there is no cut; reaching 0 leaves Text1 empty.
		for(char x = " ".ToCharArray()[0]; fitLength < restOfTheBody.Length && fitLength > 0 && restOfTheBody[fitLength] != x; fitLength--) { }
		textBody1.text = restOfTheBody.Substring(0, fitLength);
		textBody2.text = restOfTheBody.Substring(fitLength);
	}

	/// <summary>
	/// Shows an event phase's full text in one block; other phase types add nothing.
	/// </summary>
	private void AddSimplePhaseText(PhaseObject po) {
		if(po.type != DialogueEditorPhaseTypes.EventPhase) {
			return;
		}

		GameObject eventText = UnityEngine.Object.Instantiate(eventT2Base);
		itemsInstantiated.Add(eventText);
		eventText.transform.SetParent(contentRoot.transform);
		eventText.transform.localScale = Vector3.one;

		Text textBody1 = eventText.FindByNameGetComponent<Text>("Text1");
		textBody1.text = po.text;
	}

	//previously chosen phase
	private void AddPhasePreviouslySelectedOption(PhaseObject po, int i) {
		GameObject eventText = UnityEngine.Object.Instantiate(eventT2Base);
		itemsInstantiated.Add(eventText);
		eventText.transform.SetParent(contentRoot.transform);
		eventText.transform.localScale = Vector3.one;

		Text textBody1 = eventText.FindByNameGetComponent<Text>("Text1");

		textBody1.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);

		textBody1.text = "- "+Localization.Translate(po.GetChoiceName(i), textBody1.gameObject);
	}

	/// <summary>
	/// Challenge phases get no buttons. Each available option gets a numbered button, in the
	/// special style when its avaliableOptionsBool flag is set. The number shown is the list
	/// position plus 1, while the name and difficulty use the option id stored at that position.
	/// </summary>
	private void AddPhaseOptions(PhaseObject po) {
		if(po.type == DialogueEditorPhaseTypes.ChallengePhase) {
			return;
		}
		for(int i = 0; i < selected.avaliableOptions.Count; i++) {
			GameObject button = null;

			if(selected.avaliableOptionsBool[i]) {
				button = UnityEngine.Object.Instantiate(eventButtonBaseSpecial);
			} else {
				button = UnityEngine.Object.Instantiate(eventButtonBase);
			}

			itemsInstantiated.Add(button);
			button.transform.SetParent(contentRoot.transform);
			button.transform.localScale = Vector3.one;
			Text textBody1 = button.FindByNameGetComponent<Text>("Text1");


			int dif = selected.avaliableOptions[i];
			// A positive difficulty is shown as is, and -2 takes it from the next challenge phase.
			// That value is the phase's automatic scale over 100, rounded, plus its modifier,
			// clamped to 1..10; e.g. 420 with +1 gives sprite IconDifficulty5. A missing challenge
			// phase leaves 0, and other values show no icon.
			if(po.difficulties[dif] > 0 || po.difficulties[dif] == -2) {
				int difficulty = 0;
				if(po.difficulties[dif] > 0) {
					difficulty = po.difficulties[dif];
				} else {
					PhaseObject poChall = po.GetNextChallengePhase(selected.source, dif);
					if(poChall != null) {
						difficulty = Mathf.RoundToInt(poChall.CalculateAutomaticScale(selected) / 100f);
						difficulty = Mathf.Clamp(difficulty + poChall.difficultyModifier, 1, 10);
					}
				}
				Image difficultyImage = button.FindByNameGetComponent<Image>("DifficultyIcon");
				if(difficultyImage != null) {
					difficultyImage.gameObject.SetActive(true);
					difficultyImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.HUD, "IconDifficulty"+difficulty);
				}
			}
			textBody1.text = (i + 1) + ". " + Localization.Translate(po.GetChoiceName(dif), textBody1.gameObject);

			// The event carries this phase and the list position i; ChoiceSelected checks the
			// phase against the current one and records i.
			HoneyEvent<PhaseObject, int> evt = new HoneyEvent<PhaseObject, int>(po, i);
			DynamicListItemActions actions = button.GetComponentInChildren<DynamicListItemActions>();
			actions.honeyEvent = evt;
		}

		// Options that cannot be taken are summed up in one disabled button showing their count.
		if(selected.unavaliableOptionCount > 0) {
			GameObject button = UnityEngine.Object.Instantiate(eventButtonBase);
			itemsInstantiated.Add(button);
			button.transform.SetParent(contentRoot.transform);
			button.transform.localScale = Vector3.one;

			button.GetComponentInChildren<Button>().interactable = false;

			Text textBody1 = button.FindByNameGetComponent<Text>("Text1");
			textBody1.text = "[" + selected.unavaliableOptionCount + " " + Localization.Translate("UI_OPTIONS_UNAVAILABLE", textBody1) + "]";
		}
	}

	/// <summary>
	/// Makes three passes over the records. Gained entities go into one drops panel created on
	/// first need, each record with entity changes gets its own modifier row, and lost entities go
	/// into a second drops panel. Drop items sit under the panel's grid and are not tracked
	/// themselves.
	/// </summary>
	private void AddPhaseEntityModifications(List<ModificationRecord> mrList) {
		GameObject item = null;

		GameObject itemRoot = null;

		GameObject itemRootLost = null;

		TMPro.TextMeshProUGUI found = null;
		bool visible = false;
		foreach(ModificationRecord mr in mrList) {
			if(mr.entityGained) {
				if(itemRoot == null) {
					item = UnityEngine.Object.Instantiate(eventDrops);
					itemsInstantiated.Add(item);
					item.transform.SetParent(contentRoot.transform);
					item.transform.localScale = Vector3.one;

					TMPro.TextMeshProUGUI header = item.FindByNameGetComponent<TMPro.TextMeshProUGUI>("Text1");
					header.text = Localization.Translate("UI_RESOURCES_ACQUIRED");

					found = item.FindByNameGetComponent<TMPro.TextMeshProUGUI>("Text1 (1)");
					found.text = Localization.Translate(found.text);

					itemRoot = item.FindByName("DropsGrid");
				}
				item = UnityEngine.Object.Instantiate(dropListItem);
				item.transform.SetParent(itemRoot.transform);
				item.transform.localScale = Vector3.one;
				TheAwakening.DynamicUIItem.SetItem(item, mr, TheAwakening.DynamicUIItem.Mode.ModificationGainLose);
				visible = visible || mr.ceb != null;
			}
		}

		// The panel's second line is hidden when no gained record had an entity.
		if(!visible && found != null) {
			found.gameObject.SetActive(false);
		}

		foreach(ModificationRecord mr in mrList) {
			if(mr.entityChanges.Count > 0) {
				item = UnityEngine.Object.Instantiate(eventModifierBase);
				itemsInstantiated.Add(item);
				item.transform.SetParent(contentRoot.transform);
				item.transform.localScale = Vector3.one;

				TheAwakening.DynamicUIItem.SetItem(item, mr, TheAwakening.DynamicUIItem.Mode.ModifiedEntity);

			}
		}

		// Reset so the lost panel's second line depends only on lost records.
		visible = false;
		found = null;

		foreach(ModificationRecord mr in mrList) {
			if(mr.entityLost) {
				if(itemRootLost == null) {
					item = UnityEngine.Object.Instantiate(eventDrops);
					itemsInstantiated.Add(item);
					item.transform.SetParent(contentRoot.transform);
					item.transform.localScale = Vector3.one;

					TMPro.TextMeshProUGUI header = item.FindByNameGetComponent<TMPro.TextMeshProUGUI>("Text1");
					header.text = Localization.Translate("UI_RESOURCES_LOST");

					found = item.FindByNameGetComponent<TMPro.TextMeshProUGUI>("Text1 (1)");
					found.text = Localization.Translate(found.text);

					itemRootLost = item.FindByName("DropsGrid");
				}
				item = UnityEngine.Object.Instantiate(dropListItem);
				item.transform.SetParent(itemRootLost.transform);
				item.transform.localScale = Vector3.one;
				TheAwakening.DynamicUIItem.SetItem(item, mr, TheAwakening.DynamicUIItem.Mode.ModificationGainLose);
				visible = visible || mr.ceb != null;
			}
		}

		if(!visible && found != null) {
			found.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Index path used by keyboard input and other callers. Any spawned enemies are destroyed, and
	/// the extra modifications are stored as awaitingModifications before the choice is recorded
	/// and the view updated.
	/// </summary>
	public void ChoiceSelected(int i, List<ModificationRecord> extraModifications) {
		if(enemies != null) {
			enemies.DestroyObject();
			enemies = null;
		}

		selected.awaitingModifications = extraModifications;
		selected.AddChoiceMade(i);
		UpdateEvent();
	}

	/// <summary>
	/// Right-click handler: only events carrying a CountEntityBase open the entity info overlay,
	/// listing that single entity.
	/// </summary>
	public void OpenEntityInfo(object obj, EventArgs e) {
		if(!(e is HoneyEvent<CountEntityBase>)) {
			return;
		}

		CountEntityBase ceb = (e as HoneyEvent<CountEntityBase>).t0;
		EntityInfo eInfo = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
		eInfo.SetupList(new List<CountEntityBase>() { ceb });
	}

	/// <summary>
	/// Shared click handler. Entity clicks are ignored, but any spawned enemies are destroyed for
	/// other events. A HoneyEvent&lt;PhaseObject, int&gt; advances only if its phase is the current
	/// one, so a button from an older phase does nothing. A HoneyEvent&lt;AdventureInstance&gt;
	/// switches to that adventure, refreshes its options and redraws.
	/// </summary>
	public void ChoiceSelected(object obj, EventArgs e) {
		if(e is HoneyEvent<CountEntityBase>) {
			//inventory items use this too, i dont want to overwrite the result
			return;
		}

		if(enemies != null) {
			enemies.DestroyObject();
			enemies = null;
		}
		PhaseObject currentPhase = selected.GetCurentPhase();

		HoneyEvent<PhaseObject, int> po = e as HoneyEvent<PhaseObject, int>;

		if(po != null && po.t0 == currentPhase) {
			Debug.Log("ChoiceSelected " + po.t1);
			selected.AddChoiceMade(po.t1);
			UpdateEvent();
		}

		HoneyEvent<AdventureInstance> advance = e as HoneyEvent<AdventureInstance>;
		if(advance != null) {
			Debug.Log("ChoiceSelected from button");
			selected = advance.t0;
			selected.ProcessAvaliableOptions();
			UpdateEvent();
		}
	}
}
