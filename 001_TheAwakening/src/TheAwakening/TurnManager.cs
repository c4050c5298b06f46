/*
 * Ends a turn in two stages: the player's side is resolved in one synchronous pass, then AI
 * expeditions act one after another as a coroutine, and only after both does Gameplay start the
 * next turn. The player pass walks the player groups in a fixed series of loops: fuel, then
 * deaths, upkeep, MP and curse removal, then gathering, crafting and construction with worker
 * hand-off, then character tag bleed-out. After that the village's building modifiers add
 * resources and roll for new villagers. Outcomes are reported as TurnSummary events, and
 * achievement progress goes out through MHEventSystem.
 */
using System.Collections;
using System.Collections.Generic;
using Vectrosity;
using UnityEngine;
using GoogleFu;
using HoneyFramework;

namespace TheAwakening
{
	public class TurnManager : MonoBehaviour
	{
		public void OnDestroy()
		{
			// Drops every event listener registered for this component, so the event system keeps
			// no handlers that point at a destroyed object.
			MHEventSystem.UnRegisterListenersLinkedToObject(this);
		}

		public void EndTurnProcess()
		{
			// The player's pass runs in full on the first step; the AI groups then move one by
			// one, and the new turn starts when the last of them has stopped.
			StartCoroutine(UpdateEndTurnActions());
		}

		IEnumerator UpdateEndTurnActions()
		{
			EndTurnBasicActions();
			// Yielding on the nested coroutine makes StartTurn wait until every AI group has
			// finished moving and fighting; calling AIGroupsActions without the yield would start
			// the new turn in the middle of their moves.
			yield return StartCoroutine(AIGroupsActions());
			Gameplay.GetInstance().StartTurn();
		}

		/// <summary>
		/// AI expeditions regain MP and forget last turn's targets. An enemy group goes for the
		/// nearest player group within its sight radius scaled by the aggressiveness setting;
		/// Gameplay.ProcessMovementPath stops it where its MP run out and starts the attack. Each
		/// move, and the encounter it opens, ends before the next group moves.
		/// </summary>
		IEnumerator AIGroupsActions()
		{
			// FindAll copies the matching expeditions into a new list, so expeditions destroyed in
			// an encounter during this loop don't disturb the enumeration; that is also why each
			// one is checked again with Contains below.
			foreach (Expedition e in Expedition.expeditions.FindAll(o => o.Owner == GroupBase.GroupOwner.AI))
			{
				// MP and attacked targets are refreshed before any skip test, so expeditions that
				// don't move this turn still get them.
				e.RefreshMP(false);
				e.RefreshAttackedTargets();
				// Waits for the previous group's move and any fight it started to end before this
				// group is examined.
				while (Gameplay.IsGameplayBusy())
					yield return null;
				// Skips expeditions removed while waiting, ones with no formation to move, and
				// ones whose encounter mode isn't Enemy.
				if (!Expedition.expeditions.Contains(e) || e.LocalFormation == null || e.GetEncounterMode() != GroupBase.EncounterMode.Enemy)
					continue;
				// Example: visibility radius 4 and an aggro scale of 1.5 give a range of 6 hexes;
				// a scale of 0 gives 0, and then no group can qualify because d must be above 0.
				int range = Mathf.RoundToInt(e.visibilityRadius * Gameplay.AIAggroRangeScale());
				GroupBase target = null;
				foreach (GroupBase g in GroupBase.GetGroups(GroupBase.GroupOwner.Player))
				{
					int d = HexCoordinates.HexDistance(e.GetPosition(), g.GetPosition());
					// d > 0 ignores player groups on the expedition's own hex; the strict < keeps
					// the first of several groups at equal distance.
					if (d > 0 && d <= range && (target == null || d < HexCoordinates.HexDistance(e.GetPosition(), target.GetPosition())))
						target = g;
				}
				if (target == null)
					continue;
				e.LocalFormation.GoTo(target.GetPosition());
				while (Gameplay.IsGameplayBusy())
					yield return null;
				// The expedition may have died in the fight; if it survived, it is shown only when
				// the hex it ended on is Visible.
				if (Expedition.expeditions.Contains(e))
					e.SetVisibility(World.GetInstance().GetHexAt(e.GetPosition()).GetVisibility() == Hex.Visibility.Visible, false);
			}
		}

		void EndTurnBasicActions()
		{
			// Each loop below reuses this one list and runs over all groups before the next loop
			// starts, so for example every group has had its deaths checked before any gathering
			// happens.
			List<GroupBase> aggregatedGroups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
            
            foreach (GroupBase group in aggregatedGroups)
            {
                // Only settlements and camping expeditions burn fuel; every other group is marked
                // as having had none this turn.
                if (group is Settlement || (group is Expedition && (group as Expedition).IsCamping))
                {
                    group.ConsumeFuel();
                }
                else
                {
                    group.groupHadFuel = false;
                }
            }

            foreach (GroupBase group in aggregatedGroups)
			{
				group.CheckWhoDied();
			    group.ConsumeResourcesAndHeal();
				group.RefreshMP(false);

                Dictionary<Tag, int> buildingModifiers = group.groupBuildingModifiers;
                // A positive curse-removal modifier from the group's buildings clears the darkness
                // curse on every character in the group who has it, by setting the attribute to 0.
                if (buildingModifiers.ContainsKey(Tags.rowIds.TAG_CURSE_REMOVE_BUILDING))
                {
                    int removedBuildingModifier = buildingModifiers[Tags.rowIds.TAG_CURSE_REMOVE_BUILDING];
                    if (removedBuildingModifier > 0)
                    {
                        List<CountEntityBase> groupCharacters = group.GetCharacters();
                        foreach (CountEntityBase character in groupCharacters)
                        {
                            Character thisChar = character.entity.GetAsCharacter();
                            if (thisChar.GetBaseAttributes().Contains(Tags.rowIds.TAG_CURSED_DARKNESS, 1, false))
                            {
                                thisChar.GetBaseAttributes().SetAttributeTo(Tags.rowIds.TAG_CURSED_DARKNESS, 0);
                            }
                        }
                    }
                }
			}

		    foreach (GroupBase g in aggregatedGroups)
		    {
			    if (g is Settlement)
			    {
				    g.CleanupOverflowGatheringTasks();
			    }
			    List<TaskInstance> gatheringTasks = g.groupTasks.FindAll(o => o.GetTaskType() == TaskInstance.Type.Gathering);
				foreach (TaskInstance gt in gatheringTasks)
				{
                    // Every gathering task gets infinityCount set each turn, whether or not it has
                    // workers.
                    gt.infinityCount = true;
                    // Tasks with no workers or no repeats left gain no points this turn.
                    if (gt.workers != null && gt.workers.Count > 0 && gt.repeatCount > 0)
				    {
				        int prevpoints = gt.points;
				        gt.points += gt.GetProductionEffectiveness();
				        // Costs are paid when a task's points first rise from 0. If payment fails,
				        // continue skips the rest, including the removal check below, and the
				        // points just gained are kept. Example: points 0 and effectiveness 4 give
				        // 4, so costs are paid now; with a point cost of 5, no pack spawns until
				        // the next turn brings 8.
				        if (prevpoints == 0 && gt.points > 0)
				        {
				            if (!gt.PayCosts()) continue;
				        }
				        int pointcost = gt.GetPointCost();
				        // Each pass spawns one pack and reports it. The loop stops when points
				        // reach 0, repeats run out or the next unit's costs can't be paid, so the
				        // next unit's costs are paid as soon as the previous one is done.
				        while (gt.points >= pointcost)
				        {
				            gt.SpawnPack();
						    TurnSummaryEvent tsEv = new TurnSummaryEvent();
						    tsEv.type = TurnSummary.Type.ResourceChange;
						    tsEv.group = g;
						    Item item = gt.entity.Get();
						    // Only items with a source tag are reported; the icon comes from the
						    // first worker, which the check above guarantees exists.
						    if (item.sourceTag != null)
						    {
							    TagAdvanced tags = new TagAdvanced(gt.packCount, item.sourceTag);
							    tsEv.resourcesGained.Add(new Multitype<TagAdvanced, int, string>(tags, 0, gt.workers[0].Get().GetIconPath()));
							    TurnSummary.AddEvent(tsEv);
						    }
						    // With Realism difficulty above 0, leftover points are discarded, and
						    // the points == 0 test below then limits a task to one pack per turn.
						    if (Difficulty.GetDifficultyFor(DifficultyOptions.Realism) > 0)
							    gt.points = 0;
						    if (gt.points == 0 || gt.repeatCount == 0 || !gt.PayCosts())
						    {
							    break;
						    }
				        }
				    }
                    // Removing here is safe because the loop runs over the FindAll copy, not
                    // groupTasks itself.
                    if (gt.repeatCount < 1)
                        gt.Remove();
				}
		    }

            foreach (GroupBase g in aggregatedGroups)
		    {
                // Crafting and construction use the same point model as gathering, with two
                // differences: a failed cost payment resets points to 0, and points are zeroed
                // whenever the spawn loop breaks, so no leftover carries into the next unit.
                List<TaskInstance> craftingAndConsttructingTasks = g.groupTasks.FindAll(o => o.GetTaskType() == TaskInstance.Type.Crafting || o.GetTaskType() == TaskInstance.Type.Constructing);
                List<TaskInstance> tasksToRemove = new List<TaskInstance>();
                foreach (TaskInstance ct in craftingAndConsttructingTasks)
                {
                    if (ct.workers != null && ct.workers.Count > 0 && ct.repeatCount > 0)
                    {
                        int prevpoints = ct.points;
                        ct.points += ct.GetProductionEffectiveness();
                        if (prevpoints == 0 && ct.points > 0)
                        {
                            if (!ct.PayCosts())
                            {
                                ct.points = 0;
                                continue;
                            }
                        }
                        int pointcost = ct.GetPointCost();
                        while (ct.points >= pointcost)
                        {
                            ct.SpawnPack();
                            TurnSummary.AddEvent(new TurnSummaryEvent { group = g, type = TurnSummary.Type.CraftingFinished, icon = ct.entity.Get().GetIconPath()});
                            if (ct.points == 0 || ct.repeatCount == 0 || !ct.PayCosts())
                            {
                                ct.points = 0;
                                break;
                            }                            
                        }
                    }
                    if (ct.repeatCount < 1)
                    {
                        // Finished tasks are only collected here; removal waits until this loop
                        // ends so their workers can be handed on below.
                        tasksToRemove.Add(ct);
                    }
                }

                if (tasksToRemove.Count > 0)
                {
                    //here we are reassigning craftsmen to next similar tasks if any exist             
                    foreach (TaskInstance ti in tasksToRemove)
                    {
                        // The same-type list is built before the removal so IndexOf still finds
                        // the finished task's position; only tasks queued after it receive its
                        // workers.
                        List<TaskInstance> sameTaskTypeList = g.groupTasks.FindAll(o => o.GetTaskType() == ti.GetTaskType());
                        int index = sameTaskTypeList.IndexOf(ti);
                        g.groupTasks.Remove(ti);

                        int reassignedIndex = 0;
                        // Workers are handed out in order. After an add, i-- revisits the same
                        // task, so it fills up to MAX_WORKER_COUNT before the next task is tried.
                        // reassignedIndex moves on whether or not AddWorkerIfPossible accepts the
                        // worker. Example: with three workers and a following task one below the
                        // cap, the first worker joins that task and the other two go to the task
                        // after it; workers still left when the list ends are not reassigned.
                        for (int i = index + 1; i < sameTaskTypeList.Count; i++)
                        {
                            if (reassignedIndex >= ti.workers.Count)
                                break;
                            Character c = ti.workers[reassignedIndex].Get();
                            if (sameTaskTypeList[i].workers.Count < TaskInstance.MAX_WORKER_COUNT)
                            {
                                sameTaskTypeList[i].AddWorkerIfPossible(c);
                                reassignedIndex++;
                                i--;
                            }
                        }
                    }
                }
		    }

            foreach (GroupBase g in aggregatedGroups)
		    {
				List<CountEntityBase> entities = g.GetCharacters();
				foreach (CountEntityBase e in entities)
				{
					Character c = e.entity.GetAsCharacter();
					// Runs for every character in every player group after all production has been
					// settled.
					c.BleedOutTagsAndApplyModifiers();
				}
		    }

            var village = Player.GetInstance().FindPlayerVillage();
            // The village's modifiers are recomputed before they are read, so the bonuses below
            // match its current buildings.
            village.UpdateGroupBuildingModifiers();
			Dictionary<Tag, int> villageBuildingModifiers = village.groupBuildingModifiers;

		    bool canAttractVillagers = Gameplay.CanAttractVilalgers();
		    float globalCharacters = 0;
            // Counts characters across all player groups; the groups are fetched again here rather
            // than taken from aggregatedGroups.
            GroupBase.GetGroups(GroupBase.GroupOwner.Player).ForEach(o => { globalCharacters += o.GetCharacters().Count; });
		    float necYCount = Gameplay.GetStartinPopulationCount() / 10f;
		    // The coefficient falls as the population grows past its starting size. Example: a
		    // starting population of 20 gives necYCount 2, and 40 characters give 5·2/40 = 0.25.
		    // With 10 characters the result, 1.0, is capped at 0.5, and with no characters it is
		    // 1, also capped at 0.5. The cap is applied before the snail-mode factor.
		    float villagerDifCoef = globalCharacters > 0 ? 5 * necYCount / globalCharacters : 1;
            villagerDifCoef = Mathf.Min(0.5f, villagerDifCoef) * Gameplay.GetSnailModeAttractionDelay();


            // Food, healing and random-resource buildings each add c units every turn. The summary
            // event is posted only when a village entity with the same tag is found, because its
            // icon is used.
            if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_ADD_FOOD))
            {
                int c = villageBuildingModifiers[Tags.rowIds.TAG_ADD_FOOD];
                if (c > 0)
                {
                    Tag meatTag = Tags.rowIds.TAG_MEAT;
                    Item meatItem = Item.list.Find(o => o.sourceTag == meatTag);
                    village.AddEntity(meatItem.Clone(), c);
                    TurnSummaryEvent tsEv = new TurnSummaryEvent();
                    tsEv.type = TurnSummary.Type.ResourceChange;
                    tsEv.group = village;
                    if (meatItem.sourceTag != null)
                    {
                        TagAdvanced tags = new TagAdvanced(c, meatItem.sourceTag);
                        CountEntityBase hut = village.entities.Find(o => o.entity.GetAttributes().Contains(Tags.rowIds.TAG_ADD_FOOD, 1));
                        if (hut != null)
                        {
                            tsEv.resourcesGained.Add(new Multitype<TagAdvanced, int, string>(tags, 0, hut.entity.GetIconPath()));
                            TurnSummary.AddEvent(tsEv);
                        }
                    }
                }
            }

            if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_ADD_HEALING))
            {
                int c = villageBuildingModifiers[Tags.rowIds.TAG_ADD_HEALING];
                if (c > 0)
                {
                    Tag herbTag = Tags.rowIds.TAG_HERBS;
                    Item herbItem = Item.list.Find(o => o.sourceTag == herbTag);
                    village.AddEntity(herbItem.Clone(), c);
                    TurnSummaryEvent tsEv = new TurnSummaryEvent();
                    tsEv.type = TurnSummary.Type.ResourceChange;
                    tsEv.group = village;
                    if (herbItem.sourceTag != null)
                    {
                        TagAdvanced tags = new TagAdvanced(c, herbItem.sourceTag);
                        CountEntityBase hut = village.entities.Find(o => o.entity.GetAttributes().Contains(Tags.rowIds.TAG_ADD_HEALING, 1));
                        if (hut != null)
                        {
                            tsEv.resourcesGained.Add(new Multitype<TagAdvanced, int, string>(tags, 0, hut.entity.GetIconPath()));
                            TurnSummary.AddEvent(tsEv);
                        }
                    }
                }
            }

            if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_ADD_RANDOM_RESOURCE))
            {
                int c = villageBuildingModifiers[Tags.rowIds.TAG_ADD_RANDOM_RESOURCE];
                if (c > 0)
                {
                    List<Item> compatibleItems = Item.list.FindAll(o => o.sourceTag != null && !o.sourceTag.specialItem && Player.GetInstance().IsUnlocked(o.sourceTag) );
                    if (compatibleItems.Count > 0)
                    {
                        // Random.Range with int bounds excludes the upper bound, so every
                        // compatible item has the same chance of being picked.
                        Item rItem = compatibleItems[Random.Range(0, compatibleItems.Count)];
                        village.AddEntity(rItem.Clone(), c);
                        TurnSummaryEvent tsEv = new TurnSummaryEvent();
                        tsEv.type = TurnSummary.Type.ResourceChange;
                        tsEv.group = village;
                        if (rItem.sourceTag != null)
                        {
                            TagAdvanced tags = new TagAdvanced(c, rItem.sourceTag);
                            CountEntityBase hut = village.entities.Find(o => o.entity.GetAttributes().Contains(Tags.rowIds.TAG_ADD_RANDOM_RESOURCE, 1));
                            if (hut != null)
                            {
                                tsEv.resourcesGained.Add(new Multitype<TagAdvanced, int, string>(tags, 0, hut.entity.GetIconPath()));
                                TurnSummary.AddEvent(tsEv);
                            }
                        }
                    }
                }
            }

            if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_CHILDREN))
            {
                int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_CHILDREN];
                // The chance per turn is c × coefficient percent: c 10 at a coefficient of 0.25
                // gives 2.5%. One child is added per success, and this roll isn't gated by
                // canAttractVillagers.
                if (Random.Range(0f,100f) < c*villagerDifCoef)
                {
                    Item childrenItem = Item.list.Find(o => o.sourceTag == Tag.Get(Tags.rowIds.TAG_CHILD));
                    village.AddEntity(childrenItem.Clone(), 1);
                    TurnSummaryEvent tsEv = new TurnSummaryEvent();
                    tsEv.type = TurnSummary.Type.ResourceChange;
                    tsEv.group = village;
                    if (childrenItem.sourceTag != null)
                    {
                        TagAdvanced tags = new TagAdvanced(1, childrenItem.sourceTag);
                        CountEntityBase hut = village.entities.Find(o => o.entity.GetAttributes().Contains(Tags.rowIds.TAG_SPAWN_CHILDREN, 1));
                        if (hut != null)
                        {
                            tsEv.resourcesGained.Add(new Multitype<TagAdvanced, int, string>(tags, 0, hut.entity.GetIconPath()));
                            TurnSummary.AddEvent(tsEv);
                        }
                    }
                }
            }


            // Each race rolls on its own, so villagers of several races can arrive in one turn.
            // Each arrival is reported and sends an achievement progress event of 1.
            if (canAttractVillagers)
            {
                if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_BEAST))
                {
                    int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_BEAST];
                    if (Random.Range(0f, 100f) < c * villagerDifCoef)
                    {
                        RegisterNewCharacerEvent(Character.Spawn(village, Race.Get(Races.rowIds.RA_BEAST), true));
                        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.ANIMAL_PLANET, 1));
                    }
                }

                if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_DEMON))
                {
                    int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_DEMON];
                    if (Random.Range(0f, 100f) < c * villagerDifCoef)
                    {
                        RegisterNewCharacerEvent(Character.Spawn(village, Race.Get(Races.rowIds.RA_DEMON), true));
                        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.DEMON_SYMBOL, 1));
                    }
                }

                if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_DWARF))
                {
                    int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_DWARF];
                    if (Random.Range(0f, 100f) < c * villagerDifCoef)
                    {
                        RegisterNewCharacerEvent(Character.Spawn(village, Race.Get(Races.rowIds.RA_DWARF), true));
                        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.YOU_HAVE_MY_AXE, 1));
                    }
                }

                if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_ELVEN))
                {
                    int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_ELVEN];
                    if (Random.Range(0f, 100f) < c * villagerDifCoef)
                    {
                        RegisterNewCharacerEvent(Character.Spawn(village, Race.Get(Races.rowIds.RA_ELF), true));
                        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.YOU_HAVE_MY_BOW, 1));
                    }
                }

                if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_GOBLIN))
                {
                    int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_GOBLIN];
                    if (Random.Range(0f, 100f) < c * villagerDifCoef)
                    {
                        RegisterNewCharacerEvent(Character.Spawn(village, Race.Get(Races.rowIds.RA_GOBLIN), true));
                        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.GOBLIN_CAVE, 1));
                    }
                }

                if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_HUMAN))
                {
                    int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_HUMAN];
                    if (Random.Range(0f, 100f) < c * villagerDifCoef)
                    {
                        RegisterNewCharacerEvent(Character.Spawn(village, Race.Get(Races.rowIds.RA_HUMAN), true));
                        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.YOU_HAVE_MY_SWORD, 1));
                    }
                }

                if (villageBuildingModifiers.ContainsKey(Tags.rowIds.TAG_SPAWN_ORC))
                {
                    int c = villageBuildingModifiers[Tags.rowIds.TAG_SPAWN_ORC];
                    if (Random.Range(0f, 100f) < c * villagerDifCoef)
                    {
                        RegisterNewCharacerEvent(Character.Spawn(village, Race.Get(Races.rowIds.RA_ORC), true));
                        MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.ORC_BLOOD, 1));
                    }
                }
            }

		    AdventureManager.TriggerAdventure(0, "Those who never return");
		    AdventureManager.GetInstance().ShowEventResolveScreenIfNeeded();
			Item.TestItemLibrary();
		}

		void RegisterNewCharacerEvent(Character c)
		{
			TurnSummaryEvent tsEv = new TurnSummaryEvent();
			tsEv.type = TurnSummary.Type.NewVillager;
            List<CountEntityBase> plentities = c.group.Get().GetEntityList();
            // The summary stores the group's list entry for the new character rather than the
            // character itself; Find yields null if the character isn't in its group's list.
            tsEv.newCharacter = plentities.Find(o => o.entity == c);
            TurnSummary.AddEvent(tsEv);
		}
	}
}
