/*
 * Runs a crafting popup in which the player fills three workbench groups (primary, secondary and
 * catalyst) with items from a crafting group's stock to choose one variant of a recipe. Awake
 * wires up UI references and event listeners. SetTask must supply the task and group before Start
 * builds the filtered resource list. Each shift-click, drag, unequip press or item-changed event
 * sets or clears one of the three chosen-material fields and then calls UpdateScreen. UpdateScreen
 * redraws the inventory with reserved counts taken off, redraws the slots and looks up the
 * matching Item. Confirming adds the three materials to the task cost, pays it and queues the
 * task.
 */
using UnityEngine;
using TheAwakening;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using HoneyFramework;

public class RecipePopup : Panel {

	private Text heading;
	private DynamicUIList<CountEntityBase> inventory;
	/// <summary>
	/// Stock of the crafting group that fits the recipe, built once in BuildResourceList; its
	/// counts are never reduced, so it serves as the baseline for the shown list and for slot
	/// highlights.
	/// </summary>
	private	List<CountEntityBase> resourcesBase;
	/// <summary>
	/// Rebuilt on every UpdateScreen from resourcesBase with the reserved workbench counts
	/// subtracted; this is the list the inventory shows and the entity info panel pages through.
	/// </summary>
	private	List<CountEntityBase> resources;
	/// <summary>
	/// The four slot objects per group, in Slot1..Slot4 order; index i shows recipe row i of the
	/// matching material list.
	/// </summary>
	private	List<GameObject> primaryMaterials = new List<GameObject>();
	private List<GameObject> secondaryMaterials = new List<GameObject>();
	private List<GameObject> catalystMaterials = new List<GameObject>();
	private GameObject invItemBase;
	/// <summary>
	/// Chosen material for a group, with its count set to what the recipe row asks rather than the
	/// whole stack; null means the group is empty.
	/// </summary>
	private CountEntityBase primaryMaterial;
	private CountEntityBase secondaryMaterial;
	private CountEntityBase catalystMaterial;
	private InfoBox info;
	private DynamicUIList<TagAdvanced> resultMaterials;
	private DynamicUIList<TagAdvanced> resultProperties;
	private Image resultImage;
	private Text resultName;
	private Text resultWeight;
	private Text resultCraftingCost;
	private Text resultCraftingPackSize;
	private Text resultCraftingScience;
	private Text resultDescription;
	private Text resultCraftingGoodQualityChance;
	private Text resultCraftingBadQualityChance;
	private GameObject badQualityInfo;
	private GameObject goodQualityInfo;
	private GameObject hand1;
	private GameObject hand2;
	private Button btConfirm;
	private TaskInstance taskInstance;
	private GroupBase craftingGroup;
	private Color visibleResource = new Color(1,1,1,1);
	/// <summary>
	/// Same white with alpha 0.3, used for slots that show only the recipe's required icon.
	/// </summary>
	private Color grayedoutResource = new Color(1,1,1,0.3f);
	
	public RecipePopup() {

	}
	
	public override void Awake() {
		base.Awake ();


		// Prefab used both as the inventory row and as the drag visual handed to slot DragItems.
		invItemBase = Resources.Load ("UI/ListItems/InventoryListItem")
			as GameObject;
		GameObject longItemBase = Resources.Load ("UI/ListItems/LongTagListItem") 
			as GameObject;


		heading = gameObject.FindByNameGetComponentInChildren<Text>("Heading");
		btConfirm = gameObject.FindByNameGetComponent<Button>("ButtonConfirm");
		

		GameObject invGroup = gameObject.FindByName ("Inventory");
		inventory = new DynamicUIList<CountEntityBase> (this, invGroup, invItemBase);
		inventory.SetDragAndDropMode (DynamicUIList<CountEntityBase>.DragAndDrop.Item,
		                              invItemBase, DynamicUIItem.Mode.CountEntity1Liner);
		inventory.UseItemActivationsActions (false);

		info = new InfoBox (gameObject, "Description"); 

		GameObject workbench = gameObject.FindByName ("Workbench");
		GameObject primaryMson = workbench.FindByName ("Primary");
		GameObject secondaryMson = workbench.FindByName ("Secondary");
		GameObject catalystMson = workbench.FindByName ("Catalyst");
		GameObject mSlot;

		// Every group has exactly four slots named Slot1 to Slot4; each becomes a drop target, a
		// clickable item and a drag source set to drag as a clone.
		for (int i = 1; i <= 4; i++) {
			mSlot = primaryMson.FindByName ("Slot" + i);
			mSlot.AddComponent<DragContainer> ();
			mSlot.AddComponent<DynamicListItemActions> ();
			DragItem dragItem1 = mSlot.AddComponent<DragItem> ();
			dragItem1.dragAsClone = true;
			primaryMaterials.Add (mSlot);
		}
		for (int i = 1; i <= 4; i++) {
			mSlot = secondaryMson.FindByName ("Slot" + i);
			mSlot.AddComponent<DragContainer> ();
			mSlot.AddComponent<DynamicListItemActions> ();
			DragItem dragItem2 = mSlot.AddComponent<DragItem> ();
			dragItem2.dragAsClone = true;
			secondaryMaterials.Add (mSlot);
		}
		for (int i = 1; i <= 4; i++) {
			mSlot = catalystMson.FindByName ("Slot" + i);
			mSlot.AddComponent<DragContainer> ();
			mSlot.AddComponent<DynamicListItemActions> ();
			DragItem dragItem3 = mSlot.AddComponent<DragItem> ();
			dragItem3.dragAsClone = true;
			catalystMaterials.Add (mSlot);
		}

		GameObject result = gameObject.FindByName ("Result");
		GameObject mats = result.FindByName ("Materials");
		resultMaterials = new DynamicUIList<TagAdvanced> (this, mats, longItemBase);
		GameObject props = result.FindByName ("Properties");
		resultProperties = new DynamicUIList<TagAdvanced> (this, props, longItemBase);

			
		resultImage = result.FindByNameGetComponent<Image>("ImageSprite");
		resultName = result.FindByNameGetComponent<Text>("ResultName");
		resultDescription = result.FindByNameGetComponent<Text>("ItemDescription");
		resultWeight = result.FindByNameGetComponent<Text>("ItemWeight");
		resultCraftingCost = result.FindByNameGetComponent<Text> ("CraftingCost");
		hand1 = result.FindByName("1Handed");
		hand2 = result.FindByName("2Handed");
		goodQualityInfo = result.FindByName("GoodQuality");
		badQualityInfo = result.FindByName("BadQuality");
		// Quality rows stay hidden until UpdateResultInfo finds a non-building, non-food result.
		goodQualityInfo.SetActive (false);
		badQualityInfo.SetActive (false);
		resultCraftingPackSize = result.FindByNameGetComponent<Text> ("PackSize");
		resultCraftingScience = result.FindByNameGetComponent<Text> ("ResearchPts");
		resultCraftingGoodQualityChance = result.FindByNameGetComponent<Text>("GoodQualityChance");
		resultCraftingBadQualityChance = result.FindByNameGetComponent<Text>("BadQualityChance");

		// Listeners are registered with this panel as owner, so OnDestroy can drop all of them
		// with one call.
		MHEventSystem.RegisterListener (MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED, 
		                                UpdateScreen, this);
		MHEventSystem.RegisterListener (MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOUT, 
		                                RollOut, this);
		MHEventSystem.RegisterListener (MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, 
		                                RollOver, this);
		MHEventSystem.RegisterListener (MHEvent.Name.DRAG_FINISHED, 
		                                DragFinished, this);
		MHEventSystem.RegisterListener (MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, 
		                                ItemEntityInfo, this);
		MHEventSystem.RegisterListener (MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, 
		                                ItemSelected, this);
		// TEACH THE PLAYER
		Theodor.Instance.MarkFinished (Theodor.Lesson.Craft2);
		Theodor.Instance.Open (Theodor.Lesson.Craft3, true);
	}

	/// <summary>
	/// SetTask must have run by now, because BuildResourceList and UpdateScreen both read
	/// taskInstance and craftingGroup.
	/// </summary>
	public override void Start() {
		base.Start ();
		BuildResourceList ();
		UpdateScreen ();
		// Preselects the first fitting resource in the info box and slot highlights; with no
		// fitting stock the info box is cleared.
		if (resources.Count > 0) {
			info.Set (resources [0]);
			UpdateWorkbenchHighlights (resources [0]);
		} else {
			info.Set (null);
		}
	}

	/**
	 * ON DESTROY
	 **/
	public void OnDestroy() {
		MHEventSystem.UnRegisterListenersLinkedToObject (this);
	}

	/// <summary>
	/// Acts only on shift-click. Clicking a stored material again clears its group; otherwise the
	/// item goes into the first empty group, primary then secondary then catalyst.
	/// </summary>
	public void ItemSelected (object obj, EventArgs e) {
		var data = e as HoneyEvent<CountEntityBase>;
		if (data != null) {
			if(Input.GetKey(KeyCode.LeftShift)) {// AUTO PUT AS MATERIAL
				CountEntityBase item = data.t0;
				// Compares by reference against the stored material objects, so only the exact
				// object held by a group clears it.
				if(primaryMaterial == item) {
					primaryMaterial = null;
					UpdateScreen ();
					return;
				} else if(secondaryMaterial == item) {
					secondaryMaterial = null;
					UpdateScreen ();
					return;
				}else if(catalystMaterial == item) {
					catalystMaterial = null;
					UpdateScreen ();
					return;
				}

				// Takes the first row whose tag family contains the item's tag and whose count the
				// stack covers. Example: the row needs 3 and the stack holds 5, so the primary
				// becomes that entity with count 3 and the inventory then shows 2.
				Recipe recipe = taskInstance.recipe.Get ();
				Tag t = item.entity.GetAsTagResource ();
				if(primaryMaterial == null){
		    		for(int i=0; i<recipe.material1.Count; i++){
			    		if(recipe.material1[i].tag.GetFamilyStartingHere().Contains(t) && recipe.material1[i].count <= item.count){
			    			primaryMaterial = new CountEntityBase(item.entity,recipe.material1[i].count);
			    			UpdateScreen();
			    			return;
			    		}
					}
				}
				if(secondaryMaterial == null) {
					for(int i=0; i<recipe.material2.Count; i++){
						if(recipe.material2[i].tag.GetFamilyStartingHere().Contains(t) && recipe.material2[i].count <= item.count) {
							secondaryMaterial = new CountEntityBase(item.entity,recipe.material2[i].count);
							UpdateScreen();
							return;
						}
					}
				}
				if(catalystMaterial == null){
					for(int i=0; i<recipe.katalisator.Count; i++){
						if(recipe.katalisator[i].tag.GetFamilyStartingHere().Contains(t) && recipe.katalisator[i].count <= item.count) {
							catalystMaterial = new CountEntityBase(item.entity,recipe.katalisator[i].count);
							UpdateScreen();
							return;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Opens the overlay entity info panel on the current resources list at the clicked entity,
	/// matched by Equals; it falls back to the first entry when the entity is not in the list.
	/// </summary>
	public void ItemEntityInfo(object obj, EventArgs e) {
		var data = e as HoneyEvent<CountEntityBase>;
		if(data != null) {
			CountEntityBase item = data.t0;
			EntityInfo info = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
			List<CountEntityBase> list = resources;
			int index = list.FindIndex(o => o.entity.Equals(item.entity));
			if(index < 0) {
				index = 0;
			}
			info.SetupList(list, index);
			return;
		}
	}

	/// <summary>
	/// Must be called between Awake and Start; the panel keeps both references for its whole life.
	/// </summary>
	public void SetTask(TaskInstance t, GroupBase group) {
		craftingGroup = group;
		taskInstance = t;
	}

	/// <summary>
	/// Order matters: UpdateWorkbenchList renames each slot to its row's tag OID, which
	/// UpdateWorkbenchHighlights later reads back through Tag.Get.
	/// </summary>
	private void UpdateScreen() {
		Recipe recipe = taskInstance.recipe.Get ();
		heading.text = Localization.Translate (recipe.name, heading);
		UpdateResourceList ();
		UpdateWorkbenchList ();
		UpdateResultInfo ();
		UpdateWorkbenchHighlights (null);
	}

	/// <summary>
	/// Keeps only Items whose sourceTag equals, or is a descendant of, a tag in any of the three
	/// recipe lists, and stores clones of them.
	/// </summary>
	private void BuildResourceList() {
		Recipe recipe = taskInstance.recipe.Get ();
		resourcesBase = new List<CountEntityBase> ();
		foreach (CountEntityBase ceb in craftingGroup.GetEntityList()) {
			if(ceb.entity is Item && (ceb.entity as Item).sourceTag != null) {
				Tag t = (ceb.entity as Item).sourceTag;
				if(recipe.material1.Find(o => o.tag == t || o.tag.GetAllChildren().Contains(t)) != null ||
				   recipe.material2.Find(o => o.tag == t || o.tag.GetAllChildren().Contains(t)) != null ||
				   recipe.katalisator.Find(o => o.tag == t || o.tag.GetAllChildren().Contains(t)) != null) {
					resourcesBase.Add(ceb.Clone());
				}
			}
		}
	}

	/// <summary>
	/// Starts every pass from fresh clones of resourcesBase, so subtracting reserved counts never
	/// builds up across repeated calls. Example: base 5 wood, primary 3 wood, secondary 1 wood
	/// gives 1 wood shown.
	/// </summary>
	private void UpdateResourceList() {
		resources = new List<CountEntityBase> ();
		foreach (CountEntityBase ceb in resourcesBase) {
			resources.Add (ceb.Clone ());
		}
		if (primaryMaterial != null) {
			// Matches by entity reference, because the stored materials are clones that share the
			// inventory entity.
			CountEntityBase found = resources.Find (o => o.entity == primaryMaterial.entity);
			found.count -= primaryMaterial.count;
		}
		if (secondaryMaterial != null) {
			CountEntityBase found = resources.Find (o => o.entity == secondaryMaterial.entity);
			found.count -= secondaryMaterial.count;
		}
		if (catalystMaterial != null) {
			CountEntityBase found = resources.Find (o => o.entity == catalystMaterial.entity);
			found.count -= catalystMaterial.count;
		}
		inventory.Update (resources, DynamicUIItem.Mode.CountEntity1Liner, true, false);
	}

	/// <summary>
	/// For each group, slot i shows recipe row i for each of the first four rows and the rest are
	/// hidden. j always equals i in the first loop, so the hiding loop starts at min(row count, 4).
	/// The group's single chosen material is passed to every slot, and SetReourceSlot decides which
	/// slots show it.
	/// </summary>
	private void UpdateWorkbenchList() {
		Recipe recipe = taskInstance.recipe.Get ();
		int j = 0;
		for (int i = 0; i < 4; i++) {
			bool avaliable = recipe.material1.Count > i; 
			if (avaliable) {
				SetReourceSlot (avaliable, recipe.material1 [i], primaryMaterials [j], primaryMaterial);
				j++;
			}
		}
		for (int i = j; i < 4; i++) {
			SetReourceSlot (false, null, primaryMaterials [i], primaryMaterial);
		}
		
		j = 0;
		for (int i = 0; i < 4; i++) {
			bool avaliable = recipe.material2.Count > i; 
			if (avaliable) {
				SetReourceSlot (avaliable, recipe.material2 [i], secondaryMaterials [j], secondaryMaterial);
				j++;
			}
		}
		for (int i = j; i < 4; i++) {
			SetReourceSlot (false, null, secondaryMaterials [i], secondaryMaterial);
		}
		
		j = 0;
		for (int i = 0; i < 4; i++) {
			bool avaliable = recipe.katalisator.Count > i; 
			if (avaliable) {
				SetReourceSlot (avaliable, recipe.katalisator [i], catalystMaterials [j], catalystMaterial);
				j++;
			}
		}
		for (int i = j; i < 4; i++) {
			SetReourceSlot (false, null, catalystMaterials [i], catalystMaterial);
		}
	}
	
	/// <summary>
	/// A slot shows the chosen material in full colour, draggable and carrying it in its click
	/// event, only when the row tag is the material's tag or a parent of it. Otherwise it shows the
	/// row's own icon greyed out, with drag disabled and no click event.
	/// </summary>
	private void SetReourceSlot(bool avaliable, TagAdvanced tagAdvanced, GameObject slotObject, CountEntityBase ceb) {
		if (avaliable == false) {
			slotObject.SetActive (false);
			return;
		}
		slotObject.SetActive (true);
		Image image = slotObject.FindByNameGetComponent<Image>("ImageSprite");
		Text count = slotObject.FindByNameGetComponent<Text>("Text1");
		Tag itemTag = ceb == null ? null : ceb.entity.GetAsTagResource();
		if (itemTag != null && tagAdvanced.tag.IsTypeOfOrParentOf (itemTag)) {
			image.sprite = itemTag.GetIcon ();
			image.color = visibleResource;
			DynamicListItemActions dlia = slotObject.GetComponent<DynamicListItemActions> ();
			dlia.honeyEvent = new HoneyEvent<CountEntityBase> (ceb);
			DragItem di = slotObject.GetComponent<DragItem>();
			di.enabled = true;
			di.SetData (ceb, invItemBase, DynamicUIItem.Mode.CountEntity1Liner, this);
		} else {
			image.sprite = tagAdvanced.tag.GetIcon ();
			image.color = grayedoutResource;
			DynamicListItemActions dlia = slotObject.GetComponent<DynamicListItemActions> ();
			dlia.honeyEvent = null;
			DragItem di = slotObject.GetComponent<DragItem>();
			di.enabled = false;
		}
		// The number shown is always the row's required count, not the size of the stack.
		count.text = tagAdvanced.count.ToString ();
		// Renaming the slot to the tag's OID string is how UpdateWorkbenchHighlights learns which
		// row a slot holds.
		slotObject.name = tagAdvanced.tag.OIDstring;
	}

	/// <summary>
	/// A result appears only when all three groups are filled. The Item is identified by recipe
	/// plus primary and secondary tag and count; the catalyst plays no part in the lookup and only
	/// affects the quality chance.
	/// </summary>
	private void UpdateResultInfo() {
		Recipe recipe = taskInstance.recipe.Get ();
		if(primaryMaterial != null && secondaryMaterial != null && catalystMaterial != null) {
			if(Theodor.IsState("F1")) {
				MHEventSystem.TriggerEvent (MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string, float>("F1",2.0f));
			}
			Item item = null;
			item = Item.list.Find (o => o.sourceRecipe == recipe 
						&& o.material1.tag == primaryMaterial.entity.GetAsTagResource() 
						&& o.material1.count == primaryMaterial.count
						&& o.material2.tag == secondaryMaterial.entity.GetAsTagResource()
						&&  o.material2.count == secondaryMaterial.count);
			if (item != null) {
				resultImage.sprite = item.GetIcon ();
				resultImage.color = new Color (1, 1, 1, 1);
				resultName.text = Localization.Translate (item.GetName (), resultName);
				resultDescription.text = Localization.Translate (item.description, resultDescription); 
				resultCraftingPackSize.text = Localization.Translate (recipe.craftedCount.ToString(), resultCraftingPackSize);
				resultCraftingScience.text = Localization.Translate (item.CalculateResearchValue().ToString(), resultCraftingScience);
				resultCraftingCost.text = item.CalculateProductionCost().ToString();
				resultWeight.text = item.weight.ToString();

				// True when any building in the player's village has the smithy attribute; without
				// one the good-quality chance is shown as 0% with a note.
				bool hasSmithy = Player.GetInstance().village.Get().GetBuildings().Find(o => o.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING_SMITHY, 1)) != null;

				// Buildings and crafted food hide both quality rows. Other items get a
				// good-quality chance from the catalyst tag's rarity, and the bad-quality text is
				// a fixed localized string.
				if(item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING, 1) || item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_CRAFTED_FOOD, 1)) {
					goodQualityInfo.SetActive(false);
					badQualityInfo.SetActive(false);
				} else {
					if(catalystMaterial == null || catalystMaterial.entity == null) {
						resultCraftingGoodQualityChance.text = "?";
					} else {
						if(hasSmithy == false) {
							resultCraftingGoodQualityChance.text = "0% - " + Localization.Translate("UI_NO_SMITHY");
						} else {
							resultCraftingGoodQualityChance.text = Item.GetGoodQualityChance(catalystMaterial.entity.GetAsTagResource().rarity) + "%";
						}
					}
					goodQualityInfo.SetActive(true);
					badQualityInfo.SetActive(true);
					resultCraftingBadQualityChance.text =  "20% " + Localization.Translate("UI_CRAFTING_SKILL_LEVEL");
				}
				resultMaterials.Update (GetMaterials (), DynamicUIItem.Mode.TagAdvancedXLiner, true, false);
				resultProperties.Update (item.GetAttributes().GetFinalProperties(), DynamicUIItem.Mode.TagAdvancedXLiner, true, false);

				btConfirm.interactable = true;
				// Storing the found item on the task is what a later confirm will craft.
				taskInstance.entity = item;

				// slots[0] and slots[1] decide the hand icon: neither set shows none, both set
				// show the two-handed icon, and exactly one set shows the one-handed icon.
				if(item.slots[0] == false && item.slots[1] == false) {
					hand1.SetActive(false);
					hand2.SetActive(false);
				}else if(item.slots[0] == true && item.slots[1] == true) {
					hand1.SetActive(false);
					hand2.SetActive(true);
				}else{
					hand1.SetActive(true);
					hand2.SetActive(false);
				}
				return;
			} 
		}

		// Reached when a group is empty or no Item matches. Every result field is reset, confirm
		// is disabled and the task entity is cleared, so a confirm cannot run without a matching
		// item.
		if(Theodor.IsState("F2")) {
			MHEventSystem.TriggerEvent (MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string>("F2"));
		}

		resultImage.sprite = null;
		resultImage.color = new Color (0, 0, 0, 0);
		resultName.text = Localization.Translate ("UI_RESULT", resultName);
		resultDescription.text = string.Empty;
		resultCraftingCost.text = "0";
		resultWeight.text = "0";
		resultCraftingPackSize.text = "0";
		resultCraftingScience.text = "0";
		resultMaterials.Update (new List<TagAdvanced> (), DynamicUIItem.Mode.TagAdvancedXLiner, true, false);
		resultProperties.Update (new List<TagAdvanced> (), DynamicUIItem.Mode.TagAdvancedXLiner, true, false);

		btConfirm.interactable = false;
		taskInstance.entity = (EntityID)null;
		hand1.SetActive(false);
		hand2.SetActive(false);
	}

	/// <summary>
	/// Only an Item with a sourceTag can change markers; any other input returns at once and leaves
	/// them as they are.
	/// </summary>
	private void UpdateWorkbenchHighlights(CountEntityBase item) {
		Recipe recipe = taskInstance.recipe.Get ();
		Tag t = item != null && item.entity is Item ? item.entity.GetAsItem().sourceTag : null;
		if(t == null) {
			return;
		}
		for(int i = 0; i < 4; i ++){
			if(recipe.material1.Count > i) {
				// Recovers the row tag from the slot name set in SetReourceSlot, then finds the
				// recipe row with exactly that tag.
				Tag tag = Tag.Get(primaryMaterials[i].name);
				if(tag != null) {
					GameObject dropHere = HoneyFramework.GameObjectUtils.FindByName(primaryMaterials[i], "DropHereMarker");
					GameObject notEnough = HoneyFramework.GameObjectUtils.FindByName(primaryMaterials[i], "NotEnoughMarker");
					SlotHighlight(item, 
					              recipe.material1.Find(o => o.tag == tag), dropHere, notEnough, primaryMaterial);
				}
			}
			if(recipe.material2.Count > i) {
				Tag tag = Tag.Get(secondaryMaterials[i].name);
				if(tag != null) {
					GameObject dropHere = HoneyFramework.GameObjectUtils.FindByName(secondaryMaterials[i], "DropHereMarker");
					GameObject notEnough = HoneyFramework.GameObjectUtils.FindByName(secondaryMaterials[i], "NotEnoughMarker");
					SlotHighlight(item, 
					              recipe.material2.Find(o => o.tag == tag), dropHere, notEnough, 
					              secondaryMaterial);
				}
			}
			if(recipe.katalisator.Count > i) {
				Tag tag = Tag.Get(catalystMaterials[i].name);
				if(tag != null) {
					GameObject dropHere = HoneyFramework.GameObjectUtils.FindByName(catalystMaterials[i], "DropHereMarker");
					GameObject notEnough = HoneyFramework.GameObjectUtils.FindByName(catalystMaterials[i], "NotEnoughMarker");
					SlotHighlight(item, 
					              recipe.katalisator.Find(o => o.tag == tag), dropHere, notEnough, catalystMaterial);
				}
			}
		}
	}

	/// <summary>
	/// Both markers are hidden unless the slot's tag covers the item. The required count is checked
	/// against the item's full count in resourcesBase, not the count left after reservations.
	/// Example: the slot needs 4 and the stock holds 3, so only NotEnoughMarker is shown.
	/// </summary>
	private void SlotHighlight(CountEntityBase item, TagAdvanced slotTag, GameObject dropHere, GameObject notEnough, CountEntityBase current) {
		if(item == null || slotTag.tag.IsTypeOfOrParentOf(item.entity.GetAsTagResource()) == false) {
			dropHere.SetActive(false);
			notEnough.SetActive(false);
			return;
		}
		var found = resourcesBase.Find (o => o.entity.Equals(item.entity));
		if(slotTag.count <= found.count) {
			dropHere.SetActive(true);
			notEnough.SetActive(false);
			return;
		}
		dropHere.SetActive(false);
		notEnough.SetActive(true);
	}

	/// <summary>
	/// The base handler runs first and its result is returned; the switch dispatches on the
	/// GameObject name of the button.
	/// </summary>
	protected override bool ButtonClick(Selectable button) {
		bool handeled = base.ButtonClick (button);
		switch (button.name) {
			case "ButtonCancel":
				if(Theodor.IsState("F1") || Theodor.IsState("F2")) {
					Theodor.Instance.Close();
				}
				ClosePanel ();
				break;
			case "ButtonConfirm": 
				// With Realism above zero, a recipe marked as a building is refused when the group
				// already owns a building made from it or has another queued task for it. A
				// warning is shown, the popup stays open and nothing is paid.
				if(Difficulty.GetDifficultyFor(DifficultyOptions.Realism) > 0) {
					if(taskInstance.recipe.Get().itemAtributes.Find(k => k.tag.OID == GoogleFu.Tags.rowIds.TAG_BUILDING ) != null
					   && (craftingGroup.GetBuildings().Find(o => o.entity.GetAsItem().sourceRecipe == taskInstance.recipe.Get()) != null
					   || craftingGroup.groupTasks.Find(o => o != taskInstance && o.recipe.Get() == taskInstance.recipe.Get()) != null)) {
						GenericPopup.Open("UI_WARNING", "UI_REALISM_BUILDING_FORBID", string.Empty, null, string.Empty, null, "UI_CLOSE",null);
						break;
					} 
				}
				if(Theodor.IsState("F2")) {
					MHEventSystem.TriggerEvent (MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string,float>("F2",2.0f));
				}
				// ButtonConfirm is interactable only after UpdateResultInfo found an item, which
				// needs all three materials set. Three separate cost entries are added, even when
				// tags repeat.
				taskInstance.cost.Add(new TagAdvanced(primaryMaterial.count,primaryMaterial.entity.GetAsTagResource()));
				taskInstance.cost.Add(new TagAdvanced(secondaryMaterial.count,secondaryMaterial.entity.GetAsTagResource()));
				taskInstance.cost.Add(new TagAdvanced(catalystMaterial.count,catalystMaterial.entity.GetAsTagResource()));
				taskInstance.PayCosts();
				// The task is queued on the group referenced by the task itself, after its costs
				// are paid.
				taskInstance.group.Get().groupTasks.Add (taskInstance);
				ClosePanel ();
				var a = new HoneyEvent<bool>(true);
				MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CHANGED,this,a);
				break;
			case "UnequipButton":
				// Finds the group by the slot DragContainer that is a parent of the pressed
				// button, then clears that group's material.
				DragContainer dcUnequip = button.gameObject.GetComponentInParent<DragContainer>();
				if(primaryMaterials.Find(o => o.GetComponent<DragContainer>() == dcUnequip) != null) {
					primaryMaterial = null;
				} else if(secondaryMaterials.Find(o => o.GetComponent<DragContainer>() == dcUnequip) != null) {
					secondaryMaterial = null;
				} else if(catalystMaterials.Find(o => o.GetComponent<DragContainer>() == dcUnequip) != null) {
					catalystMaterial = null;
				}
				UpdateScreen();
				break;
			default:
				Debug.LogWarning("Missing handler for " + button.name);
				break;
		}

		return handeled;
	}

	/// <summary>
	/// Ignored while a drag is active so hover does not replace the highlights during a drag.
	/// </summary>
	public void RollOver(object o, EventArgs e) {
		if (DragItem.dragActive) {
			return;
		}
		HoneyEvent<CountEntityBase> data = e as HoneyEvent<CountEntityBase>;
		if(data != null) {
			UpdateWorkbenchHighlights(data.t0);
			info.Set(data.t0);
		}
	}

	public void RollOut(object o, EventArgs e) {
		if (DragItem.dragActive) {
			return;
		}
		var item = e as HoneyEvent<CountEntityBase>;
		if (item == null)
			return;
		UpdateWorkbenchHighlights (null);
	}

	/// <summary>
	/// Event-signature adapter so listeners can trigger the parameterless redraw.
	/// </summary>
	public void UpdateScreen(object o, EventArgs e) {
		UpdateScreen ();
	}

	/// <summary>
	/// The event carries the source container, the target container, the drag item and the dragged
	/// object. A drop onto the same container, or of anything other than a CountEntityBase, only
	/// redraws.
	/// </summary>
	public void DragFinished(object obj, EventArgs e) {
		var data = e as HoneyEvent<DragContainer,DragContainer,DragItem,object>;
		DragContainer currentOwner = data.t0;
		DragContainer newOwner = data.t1;
		object objectDragged = data.t3;
		if(newOwner == currentOwner || !(objectDragged is CountEntityBase)) {
			UpdateScreen();
			return;
		}

		CountEntityBase item = objectDragged as CountEntityBase;

		Recipe recipe = taskInstance.recipe.Get ();
		// When the drag starts in a workbench slot, that group's reserved count is added to the
		// stack before checking the target row's need; a source that is not a workbench slot adds
		// 0.
		int freeCount = HowmanyItCanFree (currentOwner);
		if(primaryMaterials.Find(o => o.GetComponent<DragContainer>() == newOwner) != null) {
			TagAdvanced ta = recipe.material1.Find(o => o.tag.IsTypeOfOrParentOf(item.entity.GetAsTagResource()));
			// The target group stores a clone with its count set to the first matching row's
			// count, and the source slot is cleared. A failed check leaves both groups as they
			// were.
			if(ta != null && ta.count <= item.count + freeCount) {
				primaryMaterial = item.Clone();
				primaryMaterial.count = ta.count;
				if(freeCount > 0) {
					ClearIfSlot (currentOwner);
				}
			}
		} else if(secondaryMaterials.Find(o => o.GetComponent<DragContainer>() == newOwner) != null) {
			TagAdvanced ta = recipe.material2.Find(o => o.tag.IsTypeOfOrParentOf(item.entity.GetAsTagResource()));
			if(ta != null && ta.count <= item.count + freeCount) {
				secondaryMaterial = item.Clone();
				secondaryMaterial.count = ta.count;
				if(freeCount > 0) {
					ClearIfSlot (currentOwner);
				}
			}
		} else if(catalystMaterials.Find(o => o.GetComponent<DragContainer>() == newOwner) != null) {
			TagAdvanced ta = recipe.katalisator.Find(o => o.tag.IsTypeOfOrParentOf(item.entity.GetAsTagResource()));
			if(ta != null && ta.count <= item.count + freeCount) {
				catalystMaterial = item.Clone();
				catalystMaterial.count = ta.count;
				if(freeCount > 0) {
					ClearIfSlot (currentOwner);
				}
			}
		} else if(freeCount > 0) {
			ClearIfSlot (currentOwner);
		}
		UpdateScreen();
		return;

	}

	/// <summary>
	/// Returns the reserved count of the group that owns the container, or 0 for any container that
	/// is not a workbench slot, such as the inventory.
	/// </summary>
	public int HowmanyItCanFree(DragContainer dc) {
		if(primaryMaterials.Find(o => o.GetComponent<DragContainer>() == dc) != null) {
			return primaryMaterial.count;
		} else if(secondaryMaterials.Find(o => o.GetComponent<DragContainer>() == dc) != null) {
			return secondaryMaterial.count;
		} else if(catalystMaterials.Find(o => o.GetComponent<DragContainer>() == dc) != null) {
			return catalystMaterial.count;
		}
		return 0;
	}

	public void ClearIfSlot(DragContainer dc) {
		if(primaryMaterials.Find(o => o.GetComponent<DragContainer>() == dc) != null) {
			primaryMaterial = null;
		} else if(secondaryMaterials.Find(o => o.GetComponent<DragContainer>() == dc) != null) {
			secondaryMaterial = null;
		} else if(catalystMaterials.Find(o => o.GetComponent<DragContainer>() == dc) != null) {
			catalystMaterial = null;
		}
	}

	/// <summary>
	/// Needs all three materials set. Entries with the same tag are summed in order of first
	/// appearance into new objects. Example: primary 2 wood, secondary 3 stone, catalyst 1 wood
	/// gives wood 3, stone 3.
	/// </summary>
	public List<TagAdvanced> GetCost() {
		List<TagAdvanced> cost = new List<TagAdvanced> ();
		cost.Add (new TagAdvanced (primaryMaterial.count, primaryMaterial.entity.GetAsTagResource ()));
		cost.Add (new TagAdvanced (secondaryMaterial.count, secondaryMaterial.entity.GetAsTagResource ()));
		cost.Add (new TagAdvanced (catalystMaterial.count, catalystMaterial.entity.GetAsTagResource ()));
		
		List<TagAdvanced> compressedCost = new List<TagAdvanced> ();
		
		for(int i = 0; i < cost.Count; i ++) {
			TagAdvanced t = compressedCost.Find(o => o.tag == cost[i].tag);
			if(t != null) {
				int index = compressedCost.IndexOf(t);
				compressedCost[index].count += cost[i].count;
			} else {
				compressedCost.Add(new TagAdvanced(cost[i].count, cost[i].tag));
			}
		}
		return compressedCost;
	}
	
	/// <summary>
	/// Same merging as GetCost over the primary and secondary only; this feeds the result panel's
	/// materials list.
	/// </summary>
	public List<TagAdvanced> GetMaterials() {
		List<TagAdvanced> cost = new List<TagAdvanced> ();
		cost.Add (new TagAdvanced (primaryMaterial.count, primaryMaterial.entity.GetAsTagResource ()));
		cost.Add (new TagAdvanced (secondaryMaterial.count, secondaryMaterial.entity.GetAsTagResource ()));
		
		List<TagAdvanced> compressedCost = new List<TagAdvanced> ();
		
		for(int i = 0; i < cost.Count; i ++) {
			TagAdvanced t = compressedCost.Find(o => o.tag == cost[i].tag);
			if(t != null) {
				int index = compressedCost.IndexOf(t);
				compressedCost[index].count += cost[i].count;
			} else {
				compressedCost.Add(new TagAdvanced(cost[i].count, cost[i].tag));
			}
		}
		return compressedCost;
	}
}
