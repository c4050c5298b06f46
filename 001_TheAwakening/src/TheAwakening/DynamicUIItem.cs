/*
 * Fills a list-entry GameObject from a game data object so that one prefab row can show tasks,
 * tags, entities, cards, strings and other records. SetItem(GameObject, object, Mode) checks the
 * object's runtime type and forwards it to a typed overload. Each overload branches on the Mode
 * and finds named child objects to set sprites, text, colours and visibility. Some branches attach
 * helper components such as drag items, drag containers, tooltip identifiers and list actions, or
 * wire buttons that change the task, group or item directly and then raise
 * UI_DYNAMIC_ITEM_CHANGED. A row may be filled more than once, so most handlers clear old
 * listeners first and components are looked up before being added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GoogleFu;
using TMPro;
using HoneyFramework;
using DialoguerEditor;

namespace TheAwakening
{
	/// <summary>
	/// Stateless holder for the static SetItem overloads; nothing is stored on the class, and all
	/// results live on the passed GameObject and the data object.
	/// </summary>
	public class DynamicUIItem
	{
		/// <summary>
		/// Picks the layout inside whichever overload matches the item's type; an overload ignores
		/// modes it does not handle and returns its default value without touching the GameObject.
		/// Values run 0 to 32 explicitly, so Max equals 33.
		/// </summary>
		public enum Mode
		{
			MiniIconTasks = 0,
			CountEntityWithName_OptionalDescr = 1,
			VillageWorkers = 2,
			CurrentGatheringTaskFull = 3,
			CurrentCraftingTaskFull = 4,
			AvailableCraftingTaskFull = 5,
			CountEntity1Liner = 6,
			CountEntity1LinerContainer = 7,
			BuildingList = 8,
			CountEntityAsSwitch = 9,
			CountEntity1LongLiner = 10,
			TagAdvancedXLiner = 11,
			TagAdvancedXLinerTMPro = 12,
			TagAdvancedXLinerNoRollover = 13,
			TagAdvancedXLinerNoRolloverTMPro = 14,
			TagAdvancedAsOffset = 15,
			ResultDetails = 16,
			ModifiedEntity = 17,
			ModificationGainLose = 18,
			OffensiveCard = 19,
			OffensiveCardInPlay = 20,
			TacticalCard = 21,
			CardCover = 22,
			CardSkill = 23,
			HintListItem = 24,
			StringItem = 25,
			StringTagItem = 26,
			StringToggleItemTMPro = 27,
			StringTagItemLogbookSubject = 28,
			LevelUp = 29,
			MultitypeCardData = 30,
			AdventureListItem = 31,
			ResourceIncome = 32,
			Max
		}

		public DynamicUIItem()
		{
		}

		/// <summary>
		/// Entry point used when the caller only has an object: the first type test that matches
		/// decides the overload, and that overload's return value is passed back unchanged.
		/// </summary>
		public static bool SetItem(GameObject go, object item, Mode mode)
		{
			// The null case is only logged and execution continues; a null item fails every type
			// test below and falls through to return false.
			if (go == null || item == null)
			{
				Debug.LogError("Game object is null: " + (go == null) + " or item is null " + (item == null));
			}
			// Any exception thrown while filling (for example a child object missing from the
			// prefab) is caught here, so a broken row logs and returns false instead of aborting
			// the caller's list build.
			try
			{
				// Tests run top to bottom and the first match wins, so an object that satisfies
				// more than one of these types is always handled by the earlier overload.
				if (item is TaskInstance)
				{
					return SetItem(go, item as TaskInstance, mode);
				}
				if (item is TagAdvanced)
				{
					return SetItem(go, item as TagAdvanced, mode);
				}
				if (item is CountEntityBase)
				{
					return SetItem(go, item as CountEntityBase, mode);
				}
				if (item is EntityBase)
				{
					return SetItem(go, item as EntityBase, mode);
				}
				if (item is ModificationRecord)
				{
					return SetItem(go, item as ModificationRecord, mode);
				}
				if (item is Card)
				{
					return SetItem(go, item as Card, mode);
				}
				if (item is CardSkill)
				{
					return SetItem(go, item as CardSkill, mode);
				}
				if (item is string)
				{
					return SetItem(go, item as string, mode);
				}
				// Multitype tests match only this exact generic argument list; a Multitype with
				// other type arguments reaches none of these branches and the call returns false.
				if (item is Multitype<Character, TagAdvanced>)
				{
					return SetItem(go, item as Multitype<Character, TagAdvanced>, mode);
				}
				if (item is Multitype<TagAdvanced, int, string>)
				{
					return SetItem(go, item as Multitype<TagAdvanced, int, string>, mode);
				}
				if (item is Multitype<Challenges.rowIds, int>)
				{
					return SetItem(go, item as Multitype<Challenges.rowIds, int>, mode);
				}
				if (item is AdventureObject)
				{
					return SetItem(go, item as AdventureObject, mode);
				}
			}
			catch (System.Exception e)
			{
				// Only the mode and the stack trace are written to the log, not the exception
				// message.
				Debug.LogError("Set Item Failed! for " + mode.ToString() + " at " + e.StackTrace);
			}
			// Reached when no type test matched or an overload threw.
			return false;
		}

		/// <summary>
		/// AdventureListItem only; every other mode leaves the row untouched and still returns
		/// true.
		/// </summary>
		public static bool SetItem(GameObject go, AdventureObject item, Mode mode)
		{
			if (mode == DynamicUIItem.Mode.AdventureListItem)
			{
				TextMeshProUGUI TMPtext = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "EventName");
				// The label combines the adventure's index with its name, so index 3 and name
				// "Storm" produce "3. Storm".
				int index = AdventureEditor.GetAdventureIndex(item);
				TMPtext.text = index + ". " + item.name;

				GameObject expedition = GameObjectUtils.FindByName(go, "Expedition");
				GameObject village = GameObjectUtils.FindByName(go, "Village");
				GameObject interrupt = GameObjectUtils.FindByName(go, "Interrupt");
				GameObject general = GameObjectUtils.FindByName(go, "General");
				GameObject cat = GameObjectUtils.FindByName(go, "NoCat");
				// Each category flag drives its own icon independently, so several icons can be
				// visible together; NoCat is shown only when all four flags are false.
				expedition.SetActive(item.isAGroupType);
				village.SetActive(item.isAVillageType);
				interrupt.SetActive(item.isAnInterrupt);
				general.SetActive(item.isAGenericType);
				cat.SetActive(!item.isAGroupType && !item.isAVillageType && !item.isAnInterrupt && !item.isAGenericType);
				TextMeshProUGUI diff = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Difficulty");
				diff.text = item.difficulty.ToString();
				// The row's toggle joins the ToggleGroup of its parent list, so selecting one
				// adventure turns the others off; without both components nothing is linked.
				Toggle pT = go.GetComponentInChildren<Toggle>();
				ToggleGroup pTG = go.GetComponentInParent<ToggleGroup>();
				if (pT != null && pTG != null)
					pT.group = pTG;
			}
			return true;
		}

		public static bool SetItem(GameObject go, ModificationRecord item, Mode mode)
		{
			// ModifiedEntity shows one changed entity with up to four attribute changes;
			// ModificationGainLose shows a gained or lost entity with a recycle toggle.
			if (mode == DynamicUIItem.Mode.ModifiedEntity)
			{
				TextMeshProUGUI name = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "VillagerName");
				GameObject imageBg = GameObjectUtils.FindByName(go, "ImageBg");
				Image itemImage = GameObjectUtils.FindByNameGetComponent<Image>(imageBg, "ImageSprite");
				Image Wounded = GameObjectUtils.FindByNameGetComponent<Image>(imageBg, "Wounded");
				// The name is translated via the text component, the sprite is resolved from the
				// stored image path, and the Wounded marker follows isHeavilyWounded.
				name.text = Localization.Translate(item.entityName, name);
				itemImage.sprite = GUIManager.GetSpriteFromPathString(item.entityImage);
				Wounded.gameObject.SetActive(item.isHeavilyWounded);
				// Slots Tag1 to Tag4 map to entityChanges[0..3]: with two changes, Tag1 and Tag2
				// are filled through the TagAdvancedAsOffset layout and Tag3 and Tag4 are hidden;
				// changes past the fourth are not shown.
				for (int cnt = 1; cnt <= 4; cnt++)
				{
					GameObject obj = GameObjectUtils.FindByName(go, "Tag" + cnt);
					if (cnt <= item.entityChanges.Count)
					{
						DynamicUIItem.SetItem(obj, item.entityChanges[cnt - 1], DynamicUIItem.Mode.TagAdvancedAsOffset);
					}
					else
					{
						obj.SetActive(false);
					}
				}

				// When the record carries a count entity, it is wrapped in a HoneyEvent on a
				// DynamicListItemActions component, reusing the component if the row already has
				// one.
				if (item.ceb != null)
				{
					DynamicListItemActions DLIA = go.GetComponent<DynamicListItemActions>();
					if (DLIA == null)
						DLIA = go.AddComponent<DynamicListItemActions>();

					DLIA.honeyEvent = new HoneyEvent<CountEntityBase>(item.ceb);
				}

				// Non-character entities get a GliphExtras identifier of "ENTITY_" plus the entity
				// name; for characters an existing identifier is cleared, but no component is
				// added.
				GliphExtras GE = go.GetComponent<GliphExtras>();
				if (!item.entityCharacter)
				{
					if (GE == null)
						GE = go.AddComponent<GliphExtras>();
					GE.itemIdentifier = "ENTITY_" + item.entityName;
				}
				else if (GE != null)
				{
					GE.itemIdentifier = string.Empty;
				}
			}
			else if (mode == DynamicUIItem.Mode.ModificationGainLose)
			{
				// Gain/lose layout: icon, hand markers, a signed count, the recycle toggle and the
				// same action and identifier components as above.
				Image itemImage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemImage.sprite = GUIManager.GetSpriteFromPathString(item.entityImage);

				GameObject handedness1 = GameObjectUtils.FindByName(go, "1Handed");
				GameObject handedness2 = GameObjectUtils.FindByName(go, "2Handed");

				TextMeshProUGUI Text1 = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");

				if (Text1 != null)
				{
					// A gain writes "+count" in green and a loss "-count" in red, so a count of 3
					// reads "+3" or "-3"; with neither flag set, the text keeps its previous
					// value.
					if (item.entityGained)
					{
						Text1.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
						Text1.text = "+" + item.entityCount;
					}
					else if (item.entityLost)
					{
						Text1.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
						Text1.text = "-" + item.entityCount;
					}
					// For characters the count is replaced by the translated name, but the colour
					// chosen just above stays.
					if (item.entityCharacter)
					{
						Text1.text = Localization.Translate(item.entityName, Text1);
					}
				}

				Toggle recycleToggle = go.GetComponent<Toggle>();
				// The || chain short-circuits, so the ceb null test guards the later ceb.entity
				// reads. Recycling is offered only for a non-lost, non-character entity that is
				// either not an Item or is an Item that CanBeDismantled.
				if (item.entityLost || (item.ceb == null) || ((item.ceb.entity as Character) != null) ||
				    ((item.ceb.entity as Item) != null && !item.ceb.entity.GetAsItem().CanBeDismantled()))
				{
					recycleToggle.enabled = false;
				}
				else
				{
					// The toggle shows the current recycling flag and writes every change back
					// into the record; this listener is added without clearing earlier ones.
					recycleToggle.isOn = item.recycling;
					recycleToggle.onValueChanged.AddListener(
						delegate(bool value)
						{
							item.recycling = value;
						});
				}

				

				if (item.ceb != null)
				{
					DynamicListItemActions DLIA = go.GetComponent<DynamicListItemActions>();
					if (DLIA == null)
						DLIA = go.AddComponent<DynamicListItemActions>();

					DLIA.honeyEvent = new HoneyEvent<CountEntityBase>(item.ceb);
				}

				// Hand markers come from the item's two slot flags: neither set hides both, both
				// set shows 2Handed, exactly one shows 1Handed. Non-item entities hide both, and
				// without a count entity the markers are left as they were.
				if (item.ceb != null)
				{
					if (item.ceb.entity as Item != null)
					{
						Item entityAsItem = item.ceb.entity as Item;
						if (entityAsItem.slots[0] == false && entityAsItem.slots[1] == false)
						{
							handedness1.SetActive(false);
							handedness2.SetActive(false);
						}
						else if (entityAsItem.slots[0] == true && entityAsItem.slots[1] == true)
						{
							handedness1.SetActive(false);
							handedness2.SetActive(true);
						}
						else
						{
							handedness1.SetActive(true);
							handedness2.SetActive(false);
						}
					}
					else
					{
						handedness1.SetActive(false);
						handedness2.SetActive(false);
					}
				}

				GliphExtras GE = go.GetComponent<GliphExtras>();
				if (!item.entityCharacter)
				{
					if (GE == null)
						GE = go.AddComponent<GliphExtras>();
					GE.itemIdentifier = "ENTITY_" + item.entityName;
				}
				else if (GE != null)
				{
					GE.itemIdentifier = string.Empty;
				}
			}
			return true;
		}

		/// <summary>
		/// Task rows: a compact icon form, full gathering and crafting panels with helpers and
		/// controls, and an entry for a recipe that can still be queued.
		/// </summary>
		public static bool SetItem(GameObject go, TaskInstance item, Mode mode)
		{
			if (mode == Mode.MiniIconTasks)
			{
				Image itemImage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemImage.sprite = item.entity.Get().GetIcon();
				TextMeshProUGUI TMPtex = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				// ExpectedTaskCompletion returns -1 for a task with no estimate, shown as "---";
				// any other value is printed as a number.
				int th = item.ExpectedTaskCompletion();
				if (th == -1)
				{
					TMPtex.text = "---";
				}
				else
				{
					TMPtex.text = th.ToString();
				}
			}
			else if (mode == Mode.CurrentGatheringTaskFull)
			{
				// A missing target item is only logged; the lines below still read theItem for the
				// name and icon.
				Item theItem = item.entity.Get();
				if (theItem == null)
				{
					Debug.LogError("Task does not have target item crafted!");
				}
				TextMeshProUGUI helperLabel = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Label");
				helperLabel.text = Localization.Translate("UI_HELPERS");

				// Five fixed helper slots, Villager1 to Villager5, where slot cnt holds
				// workers[cnt]. With two workers, slots 1 and 2 show icons and get a DragItem,
				// while slots 3 to 5 show NoWorker and lose any DragItem left from an earlier
				// fill.
				for (int cnt = 0; cnt < 5; cnt++)
				{
					GameObject villager = GameObjectUtils.FindByName(go, "Villager" + (cnt + 1));
					Image villagerImage = GameObjectUtils.FindByNameGetComponent<Image>(villager, "ImageSprite");
					Image noWork = GameObjectUtils.FindByNameGetComponent<Image>(villager, "NoWorker");
					if (item.workers == null || item.workers.Count <= cnt)
					{
						villagerImage.gameObject.SetActive(false);
						noWork.gameObject.SetActive(true);
						DragItem sourceDragItem = villager.GetComponent<DragItem>();
						if (sourceDragItem != null)
						{
							UnityEngine.Object.Destroy(sourceDragItem);
						}
					}
					else
					{
						villagerImage.gameObject.SetActive(true);
						noWork.gameObject.SetActive(false);
						villagerImage.sprite = item.workers[cnt].Get().GetIcon();
						DragItem sourceDragItem = villager.GetComponent<DragItem>();
						if (sourceDragItem == null)
						{
							sourceDragItem = villager.AddComponent<DragItem>();
						}

						// The drag visual uses the inventory row prefab in CountEntity1Liner mode,
						// and dragAsClone is set even when the prefab fails to load and SetData is
						// skipped.
						GameObject itemPrefab = Resources.Load("UI/ListItems/InventoryListItem") as GameObject;
						if (itemPrefab != null)
						{
							sourceDragItem.SetData(item.workers[cnt].Get(),
								itemPrefab,
								DynamicUIItem.Mode.CountEntity1Liner,
								villager);
						}
						sourceDragItem.dragAsClone = true;
					}
				}
				// The whole row becomes a drag target bound to this task, reusing an existing
				// DragContainer when present.
				DragContainer dc = go.GetComponent<DragContainer>();
				if (dc == null)
					dc = go.AddComponent<DragContainer>();
				dc.SetData(item);

				GameObject prod = GameObjectUtils.FindByName(go, "Product");
				TextMeshProUGUI txtName = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Name");
				Image prodImage = GameObjectUtils.FindByNameGetComponent<Image>(prod, "ImageSprite");
				TextMeshProUGUI prodCountText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(prod, "PackSize");
				GameObject prodIconFood = GameObjectUtils.FindByName(prod, "FoodIcon");
				GameObject prodIconFuel = GameObjectUtils.FindByName(prod, "FuelIcon");

				// Only for tasks without a recipe: the stock is found by matching the produced
				// item's sourceTag against the group's items. A pack of 4 with 10 already stored
				// reads "+4 (10)"; with no match the stock shows 0.
				int baseCount = 0;
				if (item.recipe.Get() == null)
				{
					Tag searchedTag = item.entity.Get().sourceTag;
					CountEntityBase ceb = item.group.Get().GetItems().Find(o => (o.entity.GetAsItem().sourceTag == searchedTag));
					if (ceb != null)
						baseCount = ceb.count;
				}

				txtName.text = Localization.Translate(theItem.GetName());
				prodImage.sprite = theItem.GetIcon();
				prodCountText.text = "+" + item.packCount + " (" + baseCount + ")";
				// Food and fuel markers are optional children, so they are set only when the
				// prefab has them, based on the item's attributes.
				if (prodIconFood != null)
				{
					prodIconFood.SetActive(theItem.GetAttributes().Contains(Tags.rowIds.TAG_FOOD));
				}

				if (prodIconFuel != null)
				{
					prodIconFuel.SetActive(theItem.GetAttributes().Contains(Tags.rowIds.TAG_FUEL));
				}

				GameObject prog = GameObjectUtils.FindByName(go, "Progress");
				TextMeshProUGUI prodTotal = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(prog, "ProductionAmount");
				TextMeshProUGUI turnsLeft = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(prog, "TurnsLeft");
				var progSl = prog.GetComponent<Slider>();

				// Progress reads points/cost (+effectiveness), so 12 of 30 with 5 per turn shows
				// "12/30 (+5)" and sets the slider to 0.4. Turns left is clamped at 0, so an
				// estimate of -1 displays 0.
				int progress = item.points;
				int totalCost = item.GetPointCost();
				int turnProgress = item.ExpectedTaskCompletion();
				prodTotal.text = progress + "/" + totalCost + " (+" + item.GetProductionEffectiveness() + ")";
				turnsLeft.text = Mathf.Max(0, turnProgress).ToString();
				progSl.value = (float)progress / (float)totalCost;
			}
			else if (mode == Mode.CurrentCraftingTaskFull)
			{
				// Full crafting panel: the same helper slots and progress as gathering, plus
				// materials, queue-size buttons, an infinite toggle and ordering buttons.
				Item itemToCraft = item.entity.Get();

				var helperLabel = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Label");
				helperLabel.text = Localization.Translate("UI_HELPERS");

				// A missing item to craft is only logged; later lines still use itemToCraft.
				if (itemToCraft == null)
				{
					Debug.LogError("Task does not have target item crafted!");
				}

				for (int cnt = 0; cnt < 5; cnt++)
				{
					GameObject villager = GameObjectUtils.FindByName(go, "Villager" + (cnt + 1));
					Image villagerImage = GameObjectUtils.FindByNameGetComponent<Image>(villager, "ImageSprite");
					Image noWork = GameObjectUtils.FindByNameGetComponent<Image>(villager, "NoWorker");
					if (item.workers == null || item.workers.Count <= cnt)
					{
						villagerImage.gameObject.SetActive(false);
						noWork.gameObject.SetActive(true);
						DragItem sourceDragItem = villager.GetComponent<DragItem>();
						if (sourceDragItem != null)
						{
							UnityEngine.Object.Destroy(sourceDragItem);
						}
					}
					else
					{
						villagerImage.gameObject.SetActive(true);
						noWork.gameObject.SetActive(false);
						villagerImage.sprite = item.workers[cnt].Get().GetIcon();
						DragItem sourceDragItem = villager.GetComponent<DragItem>();
						if (sourceDragItem == null)
						{
							sourceDragItem = villager.AddComponent<DragItem>();
						}

						GameObject itemPrefab = Resources.Load("UI/ListItems/InventoryListItem") as GameObject;
						if (itemPrefab != null)
						{
							sourceDragItem.SetData(item.workers[cnt].Get(),
								itemPrefab,
								DynamicUIItem.Mode.CountEntity1Liner,
								villager);
						}
						sourceDragItem.dragAsClone = true;
					}
				}
				DragContainer dc = go.GetComponent<DragContainer>();
				if (dc == null)
					dc = go.AddComponent<DragContainer>();
				dc.SetData(item);

				GameObject prod = GameObjectUtils.FindByName(go, "Product");
				TextMeshProUGUI txtName = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Name");
				Image prodImage = GameObjectUtils.FindByNameGetComponent<Image>(prod, "ImageSprite");
				TextMeshProUGUI prodCountText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(prod, "PackSize");
				TextMeshProUGUI weighText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(prod, "Weight");
				GameObject prodIconFood = GameObjectUtils.FindByName(prod, "FoodIcon");
				// Infinite tasks show just the name; otherwise the repeat count is prefixed with
				// no space, so 3 spears read "3x" followed by the translated name.
				if (item.infinityCount)
				{
					txtName.text = Localization.Translate(itemToCraft.GetName());
				}
				else
				{
					txtName.text = item.repeatCount + "x" + Localization.Translate(itemToCraft.GetName());
				}

				prodImage.sprite = itemToCraft.GetIcon();
				prodCountText.text = item.packCount.ToString();
				// Weight shows the pack total and then the unit weight, so weight 2 with a pack of
				// 3 reads "6 (2)".
				weighText.text = itemToCraft.weight * item.packCount + " (" + itemToCraft.weight + ")";
				if (prodIconFood != null)
				{
					prodIconFood.SetActive(itemToCraft.GetAttributes().Contains(Tags.rowIds.TAG_FOOD));
				}

				GameObject prog = GameObjectUtils.FindByName(go, "Progress");
				TextMeshProUGUI prodTotal = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(prog, "ProductionAmount");
				TextMeshProUGUI turnsLeft = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(prog, "TurnsLeft");
				var progSl = prog.GetComponent<Slider>();

				int progress = item.points;
				int totalCost = item.GetPointCost();
				int turnProgress = item.ExpectedTaskCompletion();
				prodTotal.text = progress + "/" + totalCost + " (+" + item.GetProductionEffectiveness() + ")";
				turnsLeft.text = Mathf.Max(0, turnProgress).ToString();
				progSl.value = (float)progress / (float)totalCost;

				TextMeshProUGUI Description = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Description");
				Description.text = Localization.Translate(itemToCraft.description);
				// Counts the repeats that still need materials. The current repeat is excluded
				// once paid, so repeatCount 3 gives 2 when craftingPaid is true and 3 when it is
				// false.
				int finalRepeatCount = (item.repeatCount - 1);
				if (item.craftingPaid == false)
				{
					finalRepeatCount++;
				}

				List<TagAdvanced> cost = item.GetCost();

				// The group's stock: entities that are Items with a sourceTag. The Max button's
				// handler also reads this list, as captured here.
				List<CountEntityBase> groupResources = item.group.Get().entities.FindAll(o => (o.entity as Item != null && (o.entity as Item).sourceTag != null));
				// Up to three material slots show the first three cost entries; extra entries are
				// not displayed and unused slots are hidden.
				for (int i = 0; i < 3; i++)
				{
					GameObject res = GameObjectUtils.FindByName(go, "Material" + (i + 1));
					if (cost.Count > i)
					{
						res.SetActive(true);
						TextMeshProUGUI resAmount = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(res, "Text");
						Image resImage = GameObjectUtils.FindByNameGetComponent<Image>(res, "ImageSprite");
						GameObject present = GameObjectUtils.FindByName(res, "Present");
						GameObject missing = GameObjectUtils.FindByName(res, "Missing");

						// The stock entry is the first group resource whose base attributes
						// contain the cost tag, and a missing entry counts as 0.
						CountEntityBase resEntry = groupResources.Find(o => o.entity.GetBaseAttributes().Contains(cost[i].tag));

						resImage.sprite = cost[i].tag.GetIcon();

						int count = 0;
						if (resEntry != null)
						{
							count = resEntry.count;
						}
						// Needs cost times remaining repeats: a cost of 2 with 3 repeats and 5 in
						// stock shows "6/5" with the Missing marker, while 6 or more shows
						// Present.
						if (count >= cost[i].count * finalRepeatCount)
						{
							present.SetActive(true);
							missing.SetActive(false);
						}
						else
						{
							present.SetActive(false);
							missing.SetActive(true);
						}
						resAmount.text = (cost[i].count * finalRepeatCount).ToString() + "/" + count;
					}
					else
					{
						res.SetActive(false);
					}
				}

				// Removing the task calls Remove on it and then raises the change event with this
				// row as sender, so the list can rebuild.
				Button delete = GameObjectUtils.FindByNameGetComponent<Button>(go, "RemoveTaskButton");
				delete.onClick.RemoveAllListeners();
				delete.onClick.AddListener(() =>
				{
					item.Remove();
					HoneyEvent<object> arg = new HoneyEvent<object>(item);
					MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
				});

				// The settlement and building tag are looked up when the row is filled and are
				// then used by the Increase handler.
				Settlement SG = item.group.Get() as Settlement;
				var building = Tag.Get(Tags.rowIds.TAG_BUILDING);

				Button add = GameObjectUtils.FindByNameGetComponent<Button>(go, "IncreaseButton");
				add.interactable = !item.infinityCount;
				add.onClick.RemoveAllListeners();
				add.onClick.AddListener(() =>
				{

					// Increasing a building recipe is refused with a popup under a Realism
					// difficulty above zero, or when the settlement has no free building slot.
					// Only when neither check applies is IncreaseCount called.
					if (SG != null
						&& item.recipe.Get() != null
						&& ((item.recipe.Get().itemAtributes.FindIndex(o => o.tag == building)) > -1)
						&& (Difficulty.GetDifficultyFor(DifficultyOptions.Realism) > 0))
					{
						GenericPopup.Open("UI_WARNING", "UI_REALISM_BUILDING_FORBID", string.Empty, null, string.Empty, null, "UI_CLOSE", null);
					}
					else if (SG != null
						&& item.recipe.Get() != null
						&& ((item.recipe.Get().itemAtributes.FindIndex(o => o.tag == building)) > -1)
						&& (SG.CanBuildBuildings(1) == false))
					{
						GenericPopup.Open("UI_WARNING", "UI_NO_BUILDING_SLOTS", string.Empty, null, string.Empty, null, "UI_CLOSE", null);
					}
					else
					{
						item.IncreaseCount();
						HoneyEvent<object> arg = new HoneyEvent<object>(item);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
					}
				});

				Button dec = GameObjectUtils.FindByNameGetComponent<Button>(go, "DecreaseButton");
				dec.interactable = !item.infinityCount;
				dec.onClick.RemoveAllListeners();
				dec.onClick.AddListener(() =>
				{
					// The count never goes below 1 through this button; at 1 the click does
					// nothing and raises no event.
					if (item.repeatCount > 1)
					{
						item.DecreaseCount();
						HoneyEvent<object> arg = new HoneyEvent<object>(item);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
					}
				});

				Button max = GameObjectUtils.FindByNameGetComponent<Button>(go, "MaxButton");
				// Max is disabled for infinite tasks and for gathering tasks.
				max.interactable = !item.infinityCount && !(item.GetTaskType() == TaskInstance.Type.Gathering);
				max.onClick.RemoveAllListeners();
				max.onClick.AddListener(() =>
				{
					// Costs are re-read at click time. For each of the first three, the stock
					// entry must hold at least one batch; integer division gives the batches, and
					// one is added if the current repeat is paid. The smallest result wins: costs
					// 2 wood and 3 stone with 7 wood and 10 stone give min(3, 3) = 3, or 4 when
					// paid.
					cost = item.GetCost();
					int val = int.MaxValue;
					for (int i = 0; i < 3; i++)
					{
						if (i < cost.Count)
						{
							CountEntityBase resEntry = groupResources.Find(o => o.entity.GetBaseAttributes().Contains(cost[i].tag) && (o.count >= cost[i].count));
							bool paid = item.craftingPaid;

							int khm = 0;
							if (resEntry != null)
							{
								// A cost with no sufficient stock entry contributes 0, or 1 when
								// paid, which caps the result at that value.
								khm = resEntry.count / cost[i].count;
							}
							khm += (paid ? 1 : 0);
							if (val > khm)
							{
								val = khm;
							}
						}
					}
					// With no cost entries val stays int.MaxValue, and the repeat count is then
					// set to 0.
					item.repeatCount = val < int.MaxValue ? val : 0;

					Settlement SG2 = item.group.Get() as Settlement;
					Tag building2 = Tag.Get(Tags.rowIds.TAG_BUILDING);
					// Building recipes are capped again. Realism forces 1; otherwise min(r, r +
					// MAX_BUILDING_COUNT - BuildingCount) keeps r while free slots are zero or
					// more and lowers it only by the amount the building count exceeds the
					// maximum.
					if (SG2 != null
						&& item.recipe.Get() != null
						&& ((item.recipe.Get().itemAtributes.FindIndex(o => o.tag == building2)) > -1)
						)
					{
						if (Difficulty.GetDifficultyFor(DifficultyOptions.Realism) > 0)
						{
							item.repeatCount = 1;
						}
						else
						{
						item.repeatCount = Mathf.Min(item.repeatCount, item.repeatCount + Settlement.MAX_BUILDING_COUNT - SG2.BuildingCount());
						}
					}

					HoneyEvent<object> arg = new HoneyEvent<object>(item);
					MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
				});

				Toggle infinity = GameObjectUtils.FindByNameGetComponent<Toggle>(go, "InfiniteToggleButton");
				// Listeners are removed before isOn is assigned, because setting isOn to a new
				// value fires onValueChanged and would otherwise run an old handler during the
				// fill.
				infinity.onValueChanged.RemoveAllListeners();
				infinity.isOn = item.infinityCount;

				Settlement SG3 = item.group.Get() as Settlement;
				Tag building3 = Tag.Get(Tags.rowIds.TAG_BUILDING);
				// Building recipes cannot be switched to infinite; every other recipe, and a task
				// without a settlement, keeps the toggle usable.
				if(SG3 != null 
					&& item.recipe.Get() != null 
					&& ((item.recipe.Get().itemAtributes.FindIndex(o => o.tag == building3)) > -1)
					)
				{
					infinity.interactable = false;
				}
				else
				{
					infinity.interactable = true;
				}

				infinity.onValueChanged.AddListener(
					(bool a) =>
					{
						// Switching either way resets the repeat count to 1 before the change
						// event is raised.
						item.infinityCount = infinity.isOn;
						item.repeatCount = 1;
						HoneyEvent<object> arg = new HoneyEvent<object>(item);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
					});

				Button orderUp = GameObjectUtils.FindByNameGetComponent<Button>(go, "OrderUpButton");
				// A snapshot, taken when the row is filled, of the group's tasks of the same type
				// in queue order. Ordering moves a task only relative to these, and the handlers
				// read their indexes from this snapshot.
				List<TaskInstance> curentSimilar = item.group.Get().groupTasks.FindAll(o => o.GetTaskType() == item.GetTaskType());
				// Up and Top are available unless the task is first among its type; Down and
				// Bottom unless it is last.
				orderUp.interactable = curentSimilar.IndexOf(item) > 0;
				orderUp.onClick.RemoveAllListeners();
				orderUp.onClick.AddListener(() =>
				{
					int index = curentSimilar.IndexOf(item);
					if (index > 0)
					{
						// Up: remove the task, find the previous same-type task in the full queue
						// and insert before it. With [A, G, B, C] where G is another type and C
						// moves, B sits at index 2, giving [A, G, C, B].
						item.group.Get().groupTasks.Remove(item);
						int targetIndex = item.group.Get().groupTasks.IndexOf(curentSimilar[index - 1]);
						item.group.Get().groupTasks.Insert(targetIndex, item);
						HoneyEvent<object> arg = new HoneyEvent<object>(item);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
					}
				});

				Button orderDown = GameObjectUtils.FindByNameGetComponent<Button>(go, "OrderDownButton");
				orderDown.interactable = curentSimilar.IndexOf(item) < curentSimilar.Count - 1;
				orderDown.onClick.RemoveAllListeners();
				orderDown.onClick.AddListener(() =>
				{
					int index = curentSimilar.IndexOf(item);
					if (index < curentSimilar.Count - 1)
					{
						// Down: remove the task, then insert after the next same-type task, or
						// append if that task is now last. A moving in [A, G, B, C] gives [G, B,
						// A, C].
						item.group.Get().groupTasks.Remove(item);
						int targetIndex = item.group.Get().groupTasks.IndexOf(curentSimilar[index + 1]);
						if (targetIndex == item.group.Get().groupTasks.Count - 1)
						{
							item.group.Get().groupTasks.Add(item);
						}
						else
						{
							item.group.Get().groupTasks.Insert(targetIndex + 1, item);
						}
						HoneyEvent<object> arg = new HoneyEvent<object>(item);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
					}
				});

				Button orderTop = GameObjectUtils.FindByNameGetComponent<Button>(go, "OrderTopButton");
				orderTop.interactable = curentSimilar.IndexOf(item) > 0;
				orderTop.onClick.RemoveAllListeners();
				orderTop.onClick.AddListener(() =>
				{
					int index = curentSimilar.IndexOf(item);
					if (index > 0)
					{
						// Top moves the task to the head of the whole queue, ahead of tasks of
						// every type, not just ahead of its own type.
						item.group.Get().groupTasks.Remove(item);
						item.group.Get().groupTasks.Insert(0, item);
						HoneyEvent<object> arg = new HoneyEvent<object>(item);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
					}
				});

				Button orderBottom = GameObjectUtils.FindByNameGetComponent<Button>(go, "OrderBottomButton");
				orderBottom.interactable = curentSimilar.IndexOf(item) < curentSimilar.Count - 1;
				orderBottom.onClick.RemoveAllListeners();
				orderBottom.onClick.AddListener(() =>
				{
					int index = curentSimilar.IndexOf(item);
					if (index >= 0)
					{
						// Bottom appends the task to the end of the whole queue; the button's
						// interactable state stops this for a task that is already last of its
						// type.
						item.group.Get().groupTasks.Remove(item);
						item.group.Get().groupTasks.Add(item);
						HoneyEvent<object> arg = new HoneyEvent<object>(item);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
					}
				});
			}
			else if (mode == Mode.AvailableCraftingTaskFull)
			{
				// Entry for a recipe not yet queued; a null recipe leaves name, icon and markers
				// untouched, but the add button is still wired.
				Recipe r = item.recipe.Get();

				GameObject prod = GameObjectUtils.FindByName(go, "Item");
				TextMeshProUGUI name = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Name");
				TextMeshProUGUI noRes = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "NoRes");
				Image prodImage = GameObjectUtils.FindByNameGetComponent<Image>(prod, "ImageSprite");
				GameObject prodIconFood = GameObjectUtils.FindByName(prod, "FoodIcon");
				GameObject prodIconFuel = GameObjectUtils.FindByName(prod, "FuelIcon");
				GameObject nr = GameObjectUtils.FindByName(go, "NotEnoughResources");
				if (r != null)
				{
					prodImage.sprite = r.GetIcon();
					name.text = Localization.Translate(r.name, name);
					// The NotEnoughResources panel is shown when the recipe cannot be crafted even
					// once from the group's stock, and hidden otherwise.
					if (r.IsItPossibleToCraftAny(item.group.Get()))
					{
						nr.SetActive(false);
					}
					else
					{
						noRes.text = Localization.Translate("UI_NOT_ENOUGH_RES");
						nr.SetActive(true);
					}

					if (prodIconFood != null)
					{
						// The food marker follows the recipe's attributes; the fuel marker is
						// always hidden here.
						prodIconFood.SetActive(r.itemAtributes.FindIndex(o => o.tag.OID == Tags.rowIds.TAG_FOOD) > -1);
					}

					if (prodIconFuel != null)
					{
						prodIconFuel.SetActive(false);
					}
				}

				Button add = GameObjectUtils.FindByNameGetComponent<Button>(go, "AddTaskButton");
				add.onClick.RemoveAllListeners();
				add.onClick.AddListener(() =>
				{
					// Adding a building recipe with no free building slot opens a warning.
					// Otherwise the task is added, and the change event fires only if Add returns
					// true.
					Settlement SGf = item.group.Get() as Settlement;
					Tag building = Tag.Get(Tags.rowIds.TAG_BUILDING);
					if (SGf != null
						&& item.recipe.Get() != null
						&& ((item.recipe.Get().itemAtributes.FindIndex(o => o.tag == building)) > -1)
						&& (SGf.CanBuildBuildings(1) == false))
					{
						GenericPopup.Open("UI_WARNING", "UI_NO_BUILDING_SLOTS", string.Empty, null, string.Empty, null, "UI_CLOSE", null);
					}
					else
					{
						if (item.Add())
						{
							HoneyEvent<object> arg = new HoneyEvent<object>(item);
							MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
						}
					}

				});
			}
			return true;
		}

		public static bool SetItem(GameObject go, TagAdvanced item, Mode mode)
		{
			// XLiner layouts adapt to the prefab: with a Text2 child, Text2 shows the count and
			// Text1 the translated name; without Text2, Text1 shows the count. Tags whose useCount
			// is false get an empty count string.
			if (mode == Mode.TagAdvancedXLiner || mode == Mode.TagAdvancedXLinerNoRollover)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemimage.sprite = item.tag.GetIcon();
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text2");
				if (text != null)
				{
					if (item.tag.useCount)
					{
						text.text = item.count.ToString();
					}
					else
					{
						text.text = string.Empty;
					}
					text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
					if (text != null)
					{
						text.text = Localization.Translate(item.tag.name, text);
					}
				}
				else
				{
					text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
					if (text != null)
					{
						if (item.tag.useCount)
						{
							text.text = item.count.ToString();
						}
						else
						{
							text.text = string.Empty;
						}
					}
				}
				Image positive = GameObjectUtils.FindByNameGetComponent<Image>(go, "Positive");
				Image negative = GameObjectUtils.FindByNameGetComponent<Image>(go, "Negative");
				// The sign markers are set only when both Positive and Negative images exist;
				// exactly one of them is shown, following tag.positive.
				if (positive && negative)
				{
					positive.gameObject.SetActive(item.tag.positive);
					negative.gameObject.SetActive(!item.tag.positive);
				}

				// Rollover layouts attach a GliphExtras keyed by the tag's OIDstring; NoRollover
				// layouts skip this but do not remove an identifier set earlier.
				if (mode != Mode.TagAdvancedXLinerNoRollover)
				{
					GliphExtras GE = go.GetComponent<GliphExtras>();
					if (GE == null)
						GE = go.AddComponent<GliphExtras>();
					GE.itemIdentifier = item.tag.OIDstring;
				}
			}
			else if (mode == Mode.TagAdvancedXLinerTMPro || mode == Mode.TagAdvancedXLinerNoRolloverTMPro)
			{
				// Same logic as the layout above, applied to the TMPro mode pair.
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemimage.sprite = item.tag.GetIcon();
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text2");
				if (text != null)
				{
					if (item.tag.useCount)
					{
						text.text = item.count.ToString();
					}
					else
					{
						text.text = string.Empty;
					}
					text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
					if (text != null)
					{
						text.text = Localization.Translate(item.tag.name, text);
					}
				}
				else
				{
					text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
					if (text != null)
					{
						if (item.tag.useCount)
						{
							text.text = item.count.ToString();
						}
						else
						{
							text.text = string.Empty;
						}
					}
				}
				Image positive = GameObjectUtils.FindByNameGetComponent<Image>(go, "Positive");
				Image negative = GameObjectUtils.FindByNameGetComponent<Image>(go, "Negative");
				if (positive && negative)
				{
					positive.gameObject.SetActive(item.tag.positive);
					negative.gameObject.SetActive(!item.tag.positive);
				}

				if (mode != Mode.TagAdvancedXLinerNoRolloverTMPro)
				{
					GliphExtras GE = go.GetComponent<GliphExtras>();
					if (GE == null)
						GE = go.AddComponent<GliphExtras>();
					GE.itemIdentifier = item.tag.OIDstring;
				}
			}
			else if (mode == Mode.TagAdvancedAsOffset)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemimage.sprite = item.tag.GetIcon();
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Level");
				if (text != null)
				{
					if (item.count > 0)
					{
						text.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
						text.text = "+" + item.count;
					}
					else if (item.count < 0)
					{
						text.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
						text.text = item.count.ToString();
					}
				}



				GliphExtras GE = go.GetComponent<GliphExtras>();
				if (GE == null)
					GE = go.AddComponent<GliphExtras>();
				GE.itemIdentifier = item.tag.OIDstring;
			}
			return true;
		}

		/// <summary>
		/// CountEntity1Liner for a bare entity: an owned item shows its owner's translated name, an
		/// unowned item shows "1", and a character shows its own name.
		/// </summary>
		public static bool SetItem(GameObject go, EntityBase item, Mode mode)
		{
			if (mode == Mode.CountEntity1Liner)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemimage.sprite = item.GetIcon();
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");

				Item itemAsItem = item.GetAsItem();
				Character itemAsCharacter = item.GetAsCharacter();

				if (itemAsItem != null)
				{
					if (itemAsItem.owner != null)
					{
						text.text = Localization.Translate(itemAsItem.owner.GetName(), text);
					}
					else
					{
						text.text = "1";
					}
				}
				else if (itemAsCharacter != null)
				{
					text.text = Localization.Translate(itemAsCharacter.GetName(), text);
				}
			}

			return true;
		}

		public static bool SetItem(GameObject go, Multitype<Challenges.rowIds, int> item, Mode mode)
		{
			if (mode == Mode.MultitypeCardData)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				// The sprite is looked up in the character atlas under the challenge id's enum
				// name, and the text reads count "x " name, so 2 gives "2x " followed by the
				// challenge name.
				itemimage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Characters, item.t0.ToString());
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				if (text != null)
				{
					text.text = item.t1 + "x " + Localization.Translate(Challenge.Get(item.t0).name, text);
				}
			}
			return true;
		}

		/// <summary>
		/// The mode checks below are separate ifs on distinct values, so at most one layout runs
		/// per call.
		/// </summary>
		public static bool SetItem(GameObject go, CountEntityBase item, Mode mode)
		{
			if (mode == Mode.CountEntity1LongLiner)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemimage.sprite = item.entity.GetIcon();
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				if (text != null)
				{
					// Long one-liner: icon, then count "x " translated name, for example "5x "
					// followed by the entity name.
					text.text = item.count + "x " + Localization.Translate(item.entity.GetName(), text);
				}
			}

			if (mode == Mode.CountEntityWithName_OptionalDescr)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemimage.sprite = item.entity.GetIcon();
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				if (text != null)
				{
					text.text = Localization.Translate(item.entity.GetName(), text);
				}
				text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text2");
				if (text != null)
				{
					text.text = Localization.Translate(item.entity.description, text);
				}
			}

			// Allowed/prohibited switch for an item: it counts as prohibited when it is on either
			// the forbidden-food or the forbidden-fuel list of its group. Non-item entities leave
			// the row unchanged with no click handler.
			if (mode == Mode.CountEntityAsSwitch)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");

				GameObject allowed = GameObjectUtils.FindByName(go,"Allowed");
				GameObject prohibited = GameObjectUtils.FindByName(go,"Prohibited");

				Item itemAsItem = item.entity.GetAsItem();
				if (itemAsItem != null)
				{
					itemimage.sprite = itemAsItem.GetIcon();
					text.text = item.count.ToString();
					bool forbid = itemAsItem.group.Get().IsForbiddenFood(itemAsItem) || itemAsItem.group.Get().IsForbiddenFuel(itemAsItem);
					prohibited.SetActive(forbid);
					allowed.SetActive(!forbid);
					Button btn = go.GetComponent<Button>();
					btn.onClick.RemoveAllListeners();
					btn.onClick.AddListener(()=>
					{
						// The state is re-read on each click. A prohibited item is removed from
						// both lists; an allowed item is added to both, so one click always moves
						// food and fuel status together.
						bool forbid1 = itemAsItem.group.Get().IsForbiddenFood(itemAsItem) || itemAsItem.group.Get().IsForbiddenFuel(itemAsItem);
						//It is prohibiteded -> Allow
						if (forbid1)
						{
							itemAsItem.group.Get().RemoveForbiddenFoodList(itemAsItem);
							itemAsItem.group.Get().RemoveForbiddenFuelList(itemAsItem);
						}
						else
						{
						itemAsItem.group.Get().AddToForbiddenFoodList(itemAsItem);
						itemAsItem.group.Get().AddToForbiddenFuelList(itemAsItem);
						}
						// Writes the negated clicked state into the captured forbid variable, then
						// updates the markers and raises the change event with no sender.
						forbid =! forbid1;
						prohibited.SetActive(forbid);
						allowed.SetActive(!forbid);
						MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, null, new HoneyEvent<CountEntityBase>(item));
					});
				}
			}

			if (mode == Mode.CountEntity1Liner || mode == Mode.CountEntity1LinerContainer)
			{
				Image itemimage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemimage.sprite = item.entity.GetIcon();
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				Image taskIcon = GameObjectUtils.FindByNameGetComponent<Image>(go, "CurrentTaskIcon");

				GameObject hand1 = GameObjectUtils.FindByName(go, "1Handed");
				GameObject hand2 = GameObjectUtils.FindByName(go, "2Handed");
				GameObject equipped = GameObjectUtils.FindByName(go, "Equipped");

				GameObject food = GameObjectUtils.FindByName(go, "Food");
				GameObject fuel = GameObjectUtils.FindByName(go, "Fuel");

				GameObject wounded = GameObjectUtils.FindByName(go, "Wounded");
				GameObject encumbered = GameObjectUtils.FindByName(go, "Encumbered");

				// The container variant also makes the row a drop target bound to the entity.
				if (mode == Mode.CountEntity1LinerContainer)
				{
					DragContainer dc = go.GetComponent<DragContainer>() ?? go.AddComponent<DragContainer>();
					dc.SetData(item.entity);
				}

				Item itemAsItem = item.entity.GetAsItem();
				Character itemAsCharacter = item.entity.GetAsCharacter();

				if (itemAsItem != null)
				{
					taskIcon.gameObject.SetActive(false);
					// Items hide the task icon and set hand markers from the two slot flags, the
					// same way as the gain/lose layout.
					if (itemAsItem.slots[0] == false && itemAsItem.slots[1] == false)
					{
						hand1.SetActive(false);
						hand2.SetActive(false);
					}
					else if (itemAsItem.slots[0] == true && itemAsItem.slots[1] == true)
					{
						hand1.SetActive(false);
						hand2.SetActive(true);
					}
					else
					{
						hand1.SetActive(true);
						hand2.SetActive(false);
					}

					// An equipped item shows its owner's name and the Equipped marker; otherwise
					// the stack count is shown.
					if (itemAsItem.owner != null)
					{
						text.text = Localization.Translate(itemAsItem.owner.GetName(), text);
						equipped.SetActive(true);
					}
					else
					{
						text.text = item.count.ToString();
						equipped.SetActive(false);
					}
					Tag tv = itemAsItem.GetAsTagResource();
					if (tv != null)
					{
						// Walks the resource tag's parents up to the root, so a tag anywhere under
						// the food tree lights Food and one under the fuel tree lights Fuel; any
						// other root, or no resource tag, hides both.
						Tag root = tv;
						while (root.parent != null)
						{
							root = root.parent;
						}

						if (root == Tag.Get(Tags.rowIds.TAG_FOOD))
						{
							food.SetActive(true);
							fuel.SetActive(false);
						}
						else if (root == Tag.Get(Tags.rowIds.TAG_FUEL))
						{
							food.SetActive(false);
							fuel.SetActive(true);
						}
						else
						{
							food.SetActive(false);
							fuel.SetActive(false);
						}
					}
					else
					{
						food.SetActive(false);
						fuel.SetActive(false);
					}

					// Wound and encumbrance markers only apply to characters, so items always hide
					// them.
					wounded.SetActive(false);
					encumbered.SetActive(false);
				}
				else if (itemAsCharacter != null)
				{
					hand1.SetActive(false);
					hand2.SetActive(false);
					equipped.SetActive(false);
					food.SetActive(false);
					fuel.SetActive(false);

					text.text = Localization.Translate(itemAsCharacter.GetName(), text);

					// Characters show the icon of the task their group currently assigns them, or
					// no icon when idle, plus wound and over-encumbrance markers.
					TaskInstance task = itemAsCharacter.group.Get().GetCurentTaskFor(itemAsCharacter);
					if (task == null)
					{
						taskIcon.gameObject.SetActive(false);
					}
					else
					{
						taskIcon.gameObject.SetActive(true);
						taskIcon.sprite = task.GetIcon();
					}

					wounded.SetActive(itemAsCharacter.IsHeavilyWounded());
					encumbered.SetActive(itemAsCharacter.IsOveEncumbered());
				}

				// The optional CharClass child is hidden for non-characters; for characters its
				// sprite is "ClassIcon" plus the subrace's classGraphic, taken from the class icon
				// atlas.
				GameObject cc = GameObjectUtils.FindByName(go, "CharClass");
				if (cc != null)
				{
					if (itemAsCharacter == null)
					{
						cc.SetActive(false);
					}
					else
					{
						cc.SetActive(true);
						Image cci = GameObjectUtils.FindByNameGetComponent<Image>(cc, "Sprite");
						if (cci != null)
						{
							cci.sprite = GUIManager.GetSprite(GUIManager.Atlasses.CharacterClassIcons, "ClassIcon" + itemAsCharacter.subrace.classGraphic);
						}
					}
				}
			}
			if (mode == Mode.VillageWorkers)
			{
				// A non-character entity is only logged; the lines below still read it as a
				// Character.
				Character itemAsCharacter = item.entity as Character;
				if (itemAsCharacter == null)
				{
					Debug.LogError("entity is not a Character");
				}
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "VillagerName");
				text.text = Localization.Translate(itemAsCharacter.GetName(), text);
				GameObject imageBg = GameObjectUtils.FindByName(go, "ImageBg");
				Image itemImage = GameObjectUtils.FindByNameGetComponent<Image>(imageBg, "ImageSprite");
				itemImage.sprite = itemAsCharacter.GetIcon();
				Image taskIcon = GameObjectUtils.FindByNameGetComponent<Image>(go, "CurrentTaskIcon");
				TaskInstance task = itemAsCharacter.group.Get().GetCurentTaskFor(itemAsCharacter);
				if (task != null)
				{
					taskIcon.gameObject.SetActive(true);
					taskIcon.sprite = task.GetIcon();
				}
				else
				{
					taskIcon.gameObject.SetActive(false);
				}

				// Keeps only visible, level-counting attributes whose tag is the craft or
				// gathering tag, sorted by OID, and shows at most the first two in Tag1 and Tag2,
				// hiding slots without a skill.
				List<TagAdvanced> skills = itemAsCharacter.GetCumulativeAttributes().GetFinalAttributesAsList().FindAll(o => (o.tag.countForLevel && o.tag.visibleTag && (o.tag.OID == Tags.rowIds.TAG_CRAFT || o.tag.OID == Tags.rowIds.TAG_GATHERING)));
				TagAdvanced.SortByOID(skills);
				for (int cnt = 0; cnt < 2; cnt++)
				{
					GameObject Skill = GameObjectUtils.FindByName(go, "Tag" + (cnt+1));
					if(skills.Count <= cnt)
					{
						Skill.SetActive(false);
					}
					else
					{
						Skill.SetActive(true);
						Image skillImage = GameObjectUtils.FindByNameGetComponent<Image>(Skill, "ImageSprite");
						skillImage.sprite = skills[cnt].tag.GetIcon();
						TextMeshProUGUI SkillLevel = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(Skill, "Level");
						SkillLevel.text = skills[cnt].count.ToString();
					}
				}
			}
			else if (mode == Mode.BuildingList)
			{
				// Building row: icon, name, description and count, where the count string is
				// passed through translation like the other texts.
				Image itemImage = GameObjectUtils.FindByNameGetComponent<Image>(go, "ImageSprite");
				itemImage.sprite = item.entity.GetIcon();
				TextMeshProUGUI maintext = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				maintext.text = Localization.Translate(item.entity.GetName(), maintext);
				maintext = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text2");
				maintext.text = Localization.Translate(item.entity.description, maintext);
				maintext = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "BuildingCount");
				maintext.text = Localization.Translate(item.count.ToString(), maintext);

				Button button = GameObjectUtils.FindByNameGetComponent<Button>(go, "Button");
				button.onClick.RemoveAllListeners();
				// The row button only raises the change event with the count entity; the listener
				// decides what a click means.
				button.onClick.AddListener(() =>
				{
					HoneyEvent<object> arg = new HoneyEvent<object>(item);
					MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, go, arg);
				});
			}

			return true;
		}

		public static bool SetItem(GameObject go, Card item, Mode mode)
		{
			// Card back: the challenge type selects a child named "CardBack_" plus the type and
			// hides CardBack_Fight. Fight cards return early and keep the default back, unknown
			// types use "Default", and a missing child changes nothing.
			if(mode == Mode.CardCover)
			{
				CanvasGroup cg = go.GetComponent<CanvasGroup>();
				cg.alpha = 1;

				string cardType = string.Empty;
				switch (item.challenge.OID)
				{
					case Challenges.rowIds.CH_FIGHT:
						{
							// Do nothing, let the default look be
							return true;
						}
					case Challenges.rowIds.CH_HEX:
					{
						cardType = "Hex";
						break;
					}
					case Challenges.rowIds.CH_HUNTING:
					{
						cardType = "Hunting";
						break;
					}
					case Challenges.rowIds.CH_INTUITION:
					{
						cardType = "Intuition";
						break;
					}
					case Challenges.rowIds.CH_PHISICAL:
					{
						cardType = "Physical";
						break;
					}
					case Challenges.rowIds.CH_SICKNESS:
					{
						cardType = "Sickness";
						break;
					}
					case Challenges.rowIds.CH_SNEAK:
					{
						cardType = "Sneak";
						break;
					}
					case Challenges.rowIds.CH_SOCIAL:
					{
						cardType = "Social";
						break;
					}
					case Challenges.rowIds.CH_TACTIC:
					{
						cardType = "Tactical";
						break;
					}
					default:
					{
						cardType = "Default";
						break;
					}
				}

				GameObject coverType = GameObjectUtils.FindByName(go,"CardBack_"+cardType);
				if(coverType != null)
				{
					coverType.SetActive(true);
					GameObject fight = GameObjectUtils.FindByName(go,"CardBack_Fight");
					fight.SetActive(false);
				}
				return true;
			}
			else if(mode == Mode.OffensiveCard  || mode == Mode.OffensiveCardInPlay)
			{
				// Face of an offensive card; the InPlay variant also sets a tween target.
				TextMeshProUGUI name = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Name");
				TextMeshProUGUI levelText = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "LevelIcon", true);
				TextMeshProUGUI defenseCurrentText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "DefenseCurrent");
				TextMeshProUGUI defenseMaxText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "DefenseMax");
				TextMeshProUGUI offenseText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "OffenseValue");
				Image offenseImage = GameObjectUtils.FindByNameGetComponent<Image>(go, "OffenseIcon");
				Image cardImage = GameObjectUtils.FindByNameGetComponent<Image>(go, "CardImage");

				GameObject poisonIcon = GameObjectUtils.FindByName(go, "PoisonIcon");
				GameObject leachIcon = GameObjectUtils.FindByName(go, "LeechIcon");
				GameObject boostDefenseText = GameObjectUtils.FindByName(go, "BoostDefense");

				name.text = Localization.Translate(item.name, name);
				levelText.text = item.level.ToString();
				// A positive defense boost is appended to the current defense, so defense 5 with
				// boost 2 reads "5+2"; the offense shown already includes its boost.
				if (item.defenseBoost > 0)
				{
					defenseCurrentText.text = item.GetDefense().ToString() + "+" + item.defenseBoost;
				}
				else
				{
					defenseCurrentText.text = item.GetDefense().ToString();
				}
				defenseMaxText.text = item.GetMaxDefense().ToString();
				offenseText.text = (item.GetOffense() + item.offenseBoost).ToString();

				{
					GliphExtras GE = offenseImage.gameObject.GetComponent<GliphExtras>();
					if (GE == null)
						GE = offenseImage.gameObject.AddComponent<GliphExtras>();

					// Blunt and Point have their own icon and tooltip identifier; any other damage
					// form falls through to Slash.
					if (item.dmgForm == Card.DmgForm.Blunt)
					{
						offenseImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Cards, "OffenseBlunt");
						GE.itemIdentifier = "IH_OFFENSE_BLUNT";
					}
					else if (item.dmgForm == Card.DmgForm.Point)
					{
						offenseImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Cards, "OffensePoint");
						GE.itemIdentifier = "IH_OFFENSE_POINT";
					}
					else
					{
						offenseImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Cards, "OffenseSlash");
						GE.itemIdentifier = "IH_OFFENSE_SLASH";
					}
				}

				// The poison and leech markers appear only for positive damage values. Each shows
				// its value and, when a tag is found, takes its icon from the challenge's
				// special-damage tag.
				if (item.poisonDmg > 0)
				{
					poisonIcon.SetActive(true);
					poisonIcon.FindByNameGetComponentInChildren<TextMeshProUGUI>("PoisonValue").text = item.poisonDmg.ToString();
					Image img = poisonIcon.GetComponent<Image>();
					if (img != null)
					{
						ChallengeSpecialsRow specials = item.challenge.challengeSpecialDamages;
						Tag spec = Tag.Get(specials._poisoneus);
						if (spec != null)
						{
							img.sprite = spec.GetIcon();
						}
					}
				}
				else
				{
					poisonIcon.SetActive(false);
				}

				if (item.leechDmg > 0)
				{
					leachIcon.SetActive(true);
					leachIcon.FindByNameGetComponentInChildren<TextMeshProUGUI>("LeechValue").text = item.leechDmg.ToString();
					Image img = leachIcon.GetComponent<Image>();
					if (img != null)
					{
						ChallengeSpecialsRow specials = item.challenge.challengeSpecialDamages;
						Tag spec = Tag.Get(specials._leech);
						if (spec != null)
						{
							img.sprite = spec.GetIcon();
						}
					}
				}
				else
				{
					leachIcon.SetActive(false);
				}

				// The BoostDefense child is optional. When present, it is shown only when the
				// card's boost-defense skill count is above zero.
				if (boostDefenseText != null)
				{
					int boostDef = item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;
					if (boostDef > 0)
					{
						boostDefenseText.SetActive(true);
						TextMeshProUGUI mediumText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(boostDefenseText, "BoostValue");
						if (mediumText != null)
						{
							mediumText.text = item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count.ToString();
						}
					}
					else
					{
						boostDefenseText.SetActive(false);
					}
				}

				cardImage.sprite = item.GetImage();

				{
					// Defense is black when unboosted and at maximum, green when boosted, and red
					// when unboosted but below maximum. Offense is black at zero boost and green
					// above it; a negative boost keeps the previous colour.
					if (item.defenseBoost == 0 && item.GetDefense() == item.GetMaxDefense())
					{
						defenseCurrentText.color = MHColors.Get(Colors.rowIds.COLOR_BLACK_FONT);
					}
					else if (item.defenseBoost > 0)
					{
						defenseCurrentText.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
					}
					else
					{
						defenseCurrentText.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
					}

					if (item.offenseBoost == 0)
					{
						offenseText.color = MHColors.Get(Colors.rowIds.COLOR_BLACK_FONT);
					}
					else if (item.offenseBoost > 0)
					{
						offenseText.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
					}
				}

				if (mode == Mode.OffensiveCardInPlay)
				{
					LayoutElementTweener leT = go.GetComponentInChildren<LayoutElementTweener>();
					if (leT != null)
					{
						float sideOffset = LayoutElementTweener.SIDE_OFFSET;
						// In play, the tween target moves down by SIDE_OFFSET for the owning
						// player's cards and up by the same amount for the opponent's.
						leT.finalPosition = new Vector3(0, item.ownerPlayer ? -sideOffset : sideOffset, 0);
					}
				}

				CanvasGroup cg = go.GetComponent<CanvasGroup>();
				cg.alpha = 1;

				// Confused cards get their extra look applied last, after all other fields have
				// been set.
				if (item.Confused)
				{
					item.UpdateConfusedVisualState(go);
				}
				return true;
			}
			else if(mode == Mode.TacticalCard)
			{
				TextMeshProUGUI name = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Name");
				// Tactical cards follow the offensive layout but compute current defense
				// differently and list their skills.
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "LevelIcon", true);

				TextMeshProUGUI defenseCurentText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "DefenseCurrent");
				TextMeshProUGUI defenseMaxText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "DefenseMax");
				Image offenseImage = GameObjectUtils.FindByNameGetComponent<Image>(go, "OffenseIcon");
				Image cardImage = GameObjectUtils.FindByNameGetComponent<Image>(go, "CardImage");
				TextMeshProUGUI offenseText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "OffenseValue");

				GameObject poisonIcon = GameObjectUtils.FindByName(go, "PoisonIcon");
				GameObject leachIcon = GameObjectUtils.FindByName(go, "LeechIcon");
				GameObject boostDefenseText = GameObjectUtils.FindByName(go, "BoostDefense");

				name.text = Localization.Translate(item.name, name);
				text.text = item.level.ToString();
				// Current defense is the defense skill level scaled by the share not yet lost,
				// rounded for display: level 8 with receivedDamages 0.25 gives 6.
				float curdef = item.cardSkills[Challenge.Action.DES_DEFENSE].GetLevel() * (1-item.receivedDamages) ;
				if (item.defenseBoost > 0)
				{
					defenseCurentText.text = Mathf.RoundToInt(curdef)+"+" + item.defenseBoost;
				}
				else
				{
					defenseCurentText.text = Mathf.RoundToInt(curdef).ToString();
				}
				defenseMaxText.text = item.GetMaxDefense().ToString();
				cardImage.sprite = item.GetImage();
				offenseText.text = (item.GetOffense() + item.offenseBoost).ToString();

				{
					GliphExtras GE = offenseImage.gameObject.GetComponent<GliphExtras>();
					if (GE == null)
						GE = offenseImage.gameObject.AddComponent<GliphExtras>();

					if (item.dmgForm == Card.DmgForm.Blunt)
					{
						offenseImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Cards, "OffenseBlunt");
						GE.itemIdentifier = "IH_OFFENSE_BLUNT";
					}
					else if (item.dmgForm == Card.DmgForm.Point)
					{
						offenseImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Cards, "OffensePoint");
						GE.itemIdentifier = "IH_OFFENSE_POINT";
					}
					else
					{
						offenseImage.sprite = GUIManager.GetSprite(GUIManager.Atlasses.Cards, "OffenseSlash");
						GE.itemIdentifier = "IH_OFFENSE_SLASH";
					}

				}

				if (item.poisonDmg > 0)
				{
					poisonIcon.SetActive(true);
					poisonIcon.FindByNameGetComponentInChildren<TextMeshProUGUI>("PoisonValue").text = item.poisonDmg.ToString();
					Image img = poisonIcon.GetComponent<Image>();
					if (img != null)
					{
						ChallengeSpecialsRow specials = item.challenge.challengeSpecialDamages;
						Tag spec = Tag.Get(specials._poisoneus);
						if (spec != null)
						{
							img.sprite = spec.GetIcon();
						}
					}
				}
				else
				{
					poisonIcon.SetActive(false);
				}

				if (item.leechDmg > 0)
				{
					leachIcon.SetActive(true);
					leachIcon.FindByNameGetComponentInChildren<TextMeshProUGUI>("LeechValue").text = item.leechDmg.ToString();
					Image img = leachIcon.GetComponent<Image>();
					if (img != null)
					{
						ChallengeSpecialsRow specials = item.challenge.challengeSpecialDamages;
						Tag spec = Tag.Get(specials._leech);
						if (spec != null)
						{
							img.sprite = spec.GetIcon();
						}
					}
				}
				else
				{
					leachIcon.SetActive(false);
				}

				if (boostDefenseText != null)
				{
					int boostDef = item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;
					if (boostDef > 0)
					{
						boostDefenseText.SetActive(true);
						TextMeshProUGUI mediumText = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(boostDefenseText, "BoostValue");
						if (mediumText != null)
						{
							mediumText.text = item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count.ToString();
						}
					}
					else
					{
						boostDefenseText.SetActive(false);
					}
				}

				{
					// Black only when there is neither a boost nor any received damage; a boost
					// shows green, and otherwise damage shows red.
					if (item.defenseBoost == 0 && item.receivedDamages == 0)
					{
						defenseCurentText.color = MHColors.Get(Colors.rowIds.COLOR_BLACK_FONT);
					}
					else if (item.defenseBoost > 0)
					{
						defenseCurentText.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
					}
					else
					{
						defenseCurentText.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
					}
				}

				// The list helper needs a MonoBehaviourListners on the card, so one is added if
				// missing.
				MonoBehaviourListners MBL = go.GetComponent<MonoBehaviourListners>();
				if (MBL == null)
					MBL = go.AddComponent<MonoBehaviourListners>();

				GameObject container = GameObjectUtils.FindByName(go, "Skills");
				GameObject preSkill = Resources.Load("UI/ListItems/CardButtonSkill") as GameObject;
				// The Skills container is emptied before the list is rebuilt, so refilling a card
				// does not pile up old skill buttons.
				GameObjectUtils.RemoveChildren(container.transform);
				DynamicUIList<CardSkill> list = new DynamicUIList<CardSkill>(MBL, container, preSkill);
				list.UseItemActivationsActions(false);

				// Skips the none and defense actions and skills with level 0 or below. Inserting
				// each remaining skill at index 0 reverses the enumeration order: skills
				// enumerated as X, Y are displayed as Y, X.
				List<CardSkill> tempSorter = new List<CardSkill>();
				foreach (var o in item.cardSkills)
				{
					if(o.Key == Challenge.Action.DES_NONE || o.Key == Challenge.Action.DES_DEFENSE || o.Value.GetLevel() <= 0)
					{
						continue;
					}
					tempSorter.Insert(0, o.Value);////this is intentionalt - the order of cards here should be opposite the order of current 
				}
				list.Update(tempSorter, Mode.CardSkill, true, true);
				CanvasGroup cg = go.GetComponent<CanvasGroup>();
				cg.alpha = 1;
				return true;
			}

			// Card modes not handled above return false.
			return false;
		}

		/// <summary>
		/// Skill button: the name is translated from the action enum's name, and the level is the
		/// attribute count. Get-closer shows no level. This overload returns false in every case.
		/// </summary>
		public static bool SetItem(GameObject go, CardSkill item, Mode mode)
		{
			if (mode == Mode.CardSkill)
			{
				TextMeshProUGUI skillName = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "SkillName");
				TextMeshProUGUI skillLevel = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "SkillLevel");
				Image skillImage = GameObjectUtils.FindByNameGetComponentInChildren<Image>(go, "SpriteImage");

				skillName.text = Localization.Translate(item.actionType.ToString(), skillName);
				if (item.actionType == Challenge.Action.DES_GET_CLOSER)
				{
					skillLevel.text = string.Empty;
				}
				else
				{
					skillLevel.text = item.attribute.count.ToString();
				}
				skillImage.sprite = item.attribute.tag.GetIcon();
			}
			return false;
		}

		public static bool SetItem(GameObject go, string item, Mode mode)
		{
			if (mode == Mode.StringToggleItemTMPro)
			{
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Text1");

				// Text before the ":|:" separator is shown, so "Save1:|:rest" shows "Save1"; a
				// separator at the very start shows "CurrentPlayer", and a string without one is
				// shown whole. The text is not translated.
				int index = item.IndexOf(":|:");
				if (index > -1)
				{
					if (index == 0)
					{
						item = "CurrentPlayer";
					}
					else
					{
						item = item.Substring(0, index);
					}
				}
				text.text = item;

				// The toggle may be on the row or a child. It joins the nearest ToggleGroup found
				// in the parents, so only one row in the group stays selected.
				Toggle t = go.GetComponent<Toggle>() ?? go.GetComponentInChildren<Toggle>();
				if (t != null)
				{
					ToggleGroup tg = GameObjectUtils.FindInParents<ToggleGroup>(go.transform, true);
					if (tg != null)
					{
						t.group = tg;
					}
				}
			}
			else if (mode == Mode.HintListItem)
			{
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Text");
				Image img = GameObjectUtils.FindByNameGetComponentInChildren<Image>(go, "Image");

				// A "|" makes the hint image opaque white, and its absence makes it fully
				// transparent. The text after the first "|" is translated, and without one IndexOf
				// gives -1, so Substring(0) keeps the whole string.
				int color = item.IndexOf("|");

				if (color < 0)
				{
					img.color = new Color(0, 0, 0, 0);
				}
				else
				{
					img.color = new Color(1, 1, 1, 1);
				}

				text.text = Localization.Translate(item.Substring(color + 1), text);
			}
			else if (mode == Mode.StringItem)
			{
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Text1");
				// Plain string rows are translated and, when the row is a toggle, joined to the
				// parent's ToggleGroup.
				text.text = Localization.Translate(item, text);

				Toggle t = go.GetComponent<Toggle>();
				if (t != null)
				{
					ToggleGroup tg = go.GetComponentInParent<ToggleGroup>();
					if (tg != null)
					{
						t.group = tg;
					}
				}
			}
			else if (mode == Mode.StringTagItem)
			{
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Text1");

				// The string is treated as a tag id first. If a tag with that OIDstring exists its
				// name is translated; otherwise the string itself is.
				Tag tag = Tag.list.Find(o => o.OIDstring == item);
				if (tag != null)
				{
					text.text = Localization.Translate(tag.name, text);
				}
				else
				{
					text.text = Localization.Translate(item, text);
				}

				Toggle t = go.GetComponent<Toggle>();
				if (t != null)
				{
					ToggleGroup tg = go.GetComponentInParent<ToggleGroup>();
					if (tg != null)
					{
						t.group = tg;
					}
				}
			}
			else if (mode == Mode.StringTagItemLogbookSubject)
			{
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(go, "Text1");

				Tag tag = Tag.list.Find(o => o.OIDstring == item);
				if (tag != null)
				{
					text.text = Localization.Translate(tag.name, text);
				}
				else
				{
					text.text = Localization.Translate(item, text);
				}

				Button showLocation = GameObjectUtils.FindByNameGetComponentInChildren<Button>(go, "ShowLocation");

				Toggle t = go.GetComponentInChildren<Toggle>();
				if (t != null)
				{
					ToggleGroup tg = go.GetComponentInParent<ToggleGroup>();
					if (tg != null)
					{
						t.group = tg;
					}
				}

				// The ShowLocation button appears only when the Logbook panel is open and has at
				// least one stored position for this tag; in every other case it is hidden.
				Logbook l = GUIManager.GetIfOpen(GUIManager.Panels.Logbook) as Logbook;
				if (tag != null && l != null && l.locations.ContainsKey(tag.OIDstring) && l.locations[tag.OIDstring].Count > 0)
				{
					var poss = l.locations[tag.OIDstring];
					showLocation.gameObject.SetActive(true);

					showLocation.onClick.RemoveAllListeners();
					showLocation.onClick.AddListener(() =>
						{
							// A location event for this tag is added to the turn summary only if
							// no past event already carries the tag id, so repeated clicks do not
							// duplicate it. The positions are those captured when the row was
							// filled, and the info popup opens on every click.
							if(TurnSummary.GetPastEvents() == null ||TurnSummary.GetPastEvents().Find(o=>(o.type == TurnSummary.Type.EventLocation && o.extraUserInfo != null && o.extraUserInfo.ToString() == tag.OIDstring)) == null)
							{
								TurnSummary.AddEvent(new TurnSummaryEvent { type = TurnSummary.Type.EventLocation, data = 0, extraUserInfo = tag.OIDstring, positions = poss }, true);
							}
							GenericPopup.Open("UI_INFO", "UI_EVENT_LOCATION", "UI_OK", null, string.Empty, null, string.Empty, null);
						});
				}
				else
				{
					showLocation.gameObject.SetActive(false);
				}

			}

			// String layouts always return false, whichever mode ran.
			return false;
		}

		public static bool SetItem(GameObject go, Multitype<Character, TagAdvanced> item, Mode mode)
		{
			if (mode == Mode.LevelUp)
			{
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				Image character = GameObjectUtils.FindByNameGetComponentInChildren<Image>(go, "Character", true);
				TextMeshProUGUI text2 = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "AmountAndName");
				Image tag = GameObjectUtils.FindByNameGetComponentInChildren<Image>(go, "Tag", true);

				// Level-up row: the character's name and icon, then "+" with the raw _count field
				// and the translated tag name, for example "+1 " followed by the skill name.
				text.text = Localization.Translate(item.t0.GetName(), text);
				character.sprite = item.t0.GetIcon();

				text2.text = "+" + item.t1._count + " " + Localization.Translate(item.t1.tag.name, text2);
				tag.sprite = item.t1.tag.GetIcon();
			}

			return false;
		}

		public static bool SetItem(GameObject go, Multitype<TagAdvanced, int, string> item, Mode mode)
		{
			if (mode == Mode.ResourceIncome)
			{
				TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text1");
				TextMeshProUGUI text2 = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(go, "Text2");
				Image resource = GameObjectUtils.FindByNameGetComponentInChildren<Image>(go, "Resource", true);
				Image source = GameObjectUtils.FindByNameGetComponentInChildren<Image>(go, "Source", true);


				// The amount is followed by the int value in brackets, so count 5 and value 2 give
				// "+5(2)". The name is translated without passing the text component, and the
				// source icon is loaded from the path string in the third value.
				text.text = "+" + item.t0.count+"("+item.t1+")";
				text2.text = Localization.Translate(item.t0.tag.name);
				resource.sprite = item.t0.tag.GetIcon();
				source.sprite = GUIManager.GetSpriteFromPathString(item.t2);
			}
			// Always returns false, whether or not the ResourceIncome layout ran.
			return false;
		}
	}
}
