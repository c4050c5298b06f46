/*
 * Shows a detail view for one entity at a time from a list given to SetupList: its name, icon,
 * weight or health, category buttons, hand-slot icons, a tag list and a detail pane for one chosen
 * tag. Start finds the widgets by name, builds the tag list and a second header, subscribes to
 * rollover events and then renders. SetupList, the Left/Right buttons and rollovers all lead into
 * UpdateScreen, which ends by calling UpdateProperty. selectedTag is kept between entities, so the
 * right pane keeps the same tag when the next entity also has it.
 */
using System;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;

// This remembers the last selected Property
public class EntityInfo : Panel
{

	#region VARIBLES

	/// <summary>
	/// The list being browsed; its order is the order Left/Right step through, and SetupList stores
	/// the caller's reference.
	/// </summary>
	private List<CountEntityBase> managedItems;
	/// <summary>
	/// Valid values are 0 to managedItems.Count - 1; UpdateScreen draws nothing for any other
	/// value.
	/// </summary>
	private int itemSelectedIndex;
	/// <summary>
	/// Direct children of the CharClass object; UpdateScreen shows only the one whose name equals
	/// the character's classGraphic.
	/// </summary>
	private List<GameObject> paperDollClassIcons = new List<GameObject> ();

	// misc
	private TagAdvanced selectedTag;

	// left panel
	private Text entityName;
	private Image entityImage;
	private Image entityWeightImage;
	private Text entityWeight;
	private GameObject hand1;
	private GameObject hand2;
	private GameObject entityHealthArea;
	/// <summary>
	/// The header already in MidPanel; it reads either Materials or Properties.
	/// </summary>
	private GameObject attributesTopic1;
	/// <summary>
	/// A second header placed among the tag rows to start the properties block when materials come
	/// first.
	/// </summary>
	private GameObject attributesTopic2;
	private Text entityHealth;
	private Button btCharacter;
	private Button btEquipment;
	private Button btCraftedItem;
	private Button btResource;
	private Button btBuilding;
	private Button btFood;
	private Button btFuel;
	private Text entityDescription;

	// middle panel
	private DynamicUIList<TagAdvanced> entityTags;

	// right panel
	private Text tagName;
	private Image tagimage;
	private Text tagDescription;
	private Image tagNegative;
	private Image tagPositive;

	/// <summary>
	/// Stays false until Start has found its widgets, so a list given to SetupList earlier is drawn
	/// by the UpdateScreen call at the end of Start.
	/// </summary>
	bool started;

	#endregion

	#region BASIC_MONOBEHAVIOUR

	public override void Start ()
	{
		base.Start ();

		GameObject panel;

		// left panel
		#region Lefthandpanel

		panel = GameObjectUtils.FindByName (gameObject, "LeftPanel");
		entityName = GameObjectUtils.FindByNameGetComponent<Text> (panel, "EntityName");
		entityWeight = GameObjectUtils.FindByNameGetComponent<Text> (panel, "ItemWeight");
		entityImage = GameObjectUtils.FindByNameGetComponent<Image> (panel, "ItemImage");
		entityWeightImage = GameObjectUtils.FindByNameGetComponent<Image> (panel, "WeightIcon");
		hand1 = GameObjectUtils.FindByName (panel, "1Handed");
		hand2 = GameObjectUtils.FindByName (panel, "2Handed");
		entityHealthArea = GameObjectUtils.FindByName (panel, "HealthBar");
		entityHealth = GameObjectUtils.FindByNameGetComponent<Text> (entityHealthArea, "Text");
		btCharacter = GameObjectUtils.FindByNameGetComponent<Button> (panel, "ButtonCharacter");
		btEquipment = GameObjectUtils.FindByNameGetComponent<Button> (panel, "ButtonEquipment");
		btCraftedItem = GameObjectUtils.FindByNameGetComponent<Button> (panel, "ButtonCraftedItem");
		btResource = GameObjectUtils.FindByNameGetComponent<Button> (panel, "ButtonResource");
		btBuilding = GameObjectUtils.FindByNameGetComponent<Button> (panel, "ButtonBuilding");
		btFood = GameObjectUtils.FindByNameGetComponent<Button> (panel, "ButtonFood");
		btFuel = GameObjectUtils.FindByNameGetComponent<Button> (panel, "ButtonFuel");
		entityDescription = GameObjectUtils.FindByNameGetComponent<Text> (panel, "ItemDescription");

		#endregion

		// middle panel
		#region middlepanel

		panel = GameObjectUtils.FindByName (gameObject, "MidPanel");
		// Prefab used for each row of the tag list.
		GameObject propPrefab = Resources.Load ("UI/ListItems/PropertyButtonListItem") as GameObject;
		entityTags = new DynamicUIList<TagAdvanced> (this, panel, propPrefab);
		entityTags.UseItemActivationsActions (false);

		attributesTopic1 = GameObjectUtils.FindByName (panel, "Header");
		GameObject grid = GameObjectUtils.FindByName (panel, "Grid");
		GameObject prefab = Resources.Load ("UI/ListItems/EntityHeaderListItem") as GameObject;
		// The second header starts hidden and is translated once here; UpdateScreen only shows,
		// hides or moves it.
		attributesTopic2 = GameObject.Instantiate (prefab);
		attributesTopic2.transform.SetParent (grid.transform);
		// SetParent keeps world transform by default, so scale is reset to keep the header at
		// normal size inside the grid.
		attributesTopic2.transform.localScale = Vector3.one;
		attributesTopic2.GetComponentInChildren<Text> ().text = Localization.Translate ("UI_PROPERTIES");
		attributesTopic2.SetActive (false);

		#endregion

		// right panel
		#region Rightpanel

		panel = GameObjectUtils.FindByName (gameObject, "RightPanel");
		tagName = GameObjectUtils.FindByNameGetComponent<Text> (panel, "PropertyName");
		tagDescription = GameObjectUtils.FindByNameGetComponent<Text> (panel, "ItemDescription");
		tagimage = GameObjectUtils.FindByNameGetComponent<Image> (panel, "ItemImage");
		tagPositive = GameObjectUtils.FindByNameGetComponent<Image> (panel, "Positive");
		tagNegative = GameObjectUtils.FindByNameGetComponent<Image> (panel, "Negative");

		#endregion

		#region paperDoll

		GameObject paperDoll = GameObjectUtils.FindByName(gameObject, "CharClass");
		// Enumerating a Transform yields direct children only, not grandchildren.
		foreach(Transform child in paperDoll.transform)
		{
			paperDollClassIcons.Add (child.gameObject);
		}

		#endregion

		// The listener is linked to this panel so that ClosePanel can remove it with one call.
		MHEventSystem.RegisterListener (MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, RollOver, this);

		started = true;
		UpdateScreen ();
	}

	public override void ClosePanel ()
	{
		base.ClosePanel ();

		MHEventSystem.UnRegisterListenersLinkedToObject (this);
	}

	#endregion

	#region PUBLIC_METHODS

	/// <summary>
	/// defaultIndex is not checked here; an index out of range leaves the screen unchanged until a
	/// valid one is set.
	/// </summary>
	public void SetupList (List<CountEntityBase> list, int defaultIndex = 0)
	{
		managedItems = list;
		itemSelectedIndex = defaultIndex;

		UpdateScreen ();
	}

	#endregion

	#region BUTTON_EVENTS

	/// <summary>
	/// handled is never set to true, so every click, including the three below, also reaches
	/// base.ButtonClick.
	/// </summary>
	protected override bool ButtonClick (Selectable button)
	{
		bool handled = false;

		switch (button.name) {
		case "ButtonClose":
			ClosePanel ();
			break;
		case "RightButton":
			// Stops at the last item: with Count 3, index 2 stays at 2.
			if (itemSelectedIndex < managedItems.Count - 1) {
				itemSelectedIndex++;
				UpdateScreen ();
			}
			break;
		case "LeftButton":
			if (itemSelectedIndex > 0) {
				itemSelectedIndex--;
				UpdateScreen ();
			}
			break;
		}

		return handled ? true : base.ButtonClick (button);
	}

	#endregion

	#region FUNCTIONS

	public void UpdateScreen ()
	{
		// The started check comes first, so a null managedItems is never touched before Start has
		// run.
		if (!started || itemSelectedIndex < 0 || managedItems.Count <= itemSelectedIndex) {
			return;
		}

		CountEntityBase item = managedItems [itemSelectedIndex];
		entityName.text = Localization.Translate (item.entity.GetName (), this);
		entityImage.sprite = item.entity.GetIcon ();

		// Items show weight; any other entity shows the health bar, read through GetAsCharacter.
		if (item.entity is Item) {
			entityWeight.enabled = true;
			entityWeightImage.enabled = true;
			entityWeight.text = item.entity.GetAsItem ().GetWeight ();
			entityHealthArea.SetActive(false);
		} else {
			entityWeight.enabled = false;
			entityWeightImage.enabled = false;
			entityHealthArea.SetActive(true);
			entityHealth.text = item.entity.GetAsCharacter ().GetHealth ();
		}

		btCharacter.interactable = item.entity is Character;
		// Each category button is clickable only when the entity's type and attributes fit that
		// category.
		btEquipment.interactable = item.entity is Item 
			&& item.entity.GetAttributes ().Contains (GoogleFu.Tags.rowIds.TAG_EQUIPMENT, 1);
		btCraftedItem.interactable = item.entity is Item && item.entity.GetAsItem ().sourceRecipe != null;
		btResource.interactable = item.entity is Item && item.entity.GetAsItem ().sourceTag != null;
		btBuilding.interactable = item.entity is Item 
			&& item.entity.GetAttributes ().Contains (GoogleFu.Tags.rowIds.TAG_BUILDING, 1);
		btFood.interactable = item.entity is Item 
			&& item.entity.GetAttributes ().Contains (GoogleFu.Tags.rowIds.TAG_FOOD, 1);
		// Fuel needs both a source tag and the fuel attribute.
		btFuel.interactable = item.entity is Item && item.entity.GetAsItem ().sourceTag != null 
			&& item.entity.GetAttributes ().Contains (GoogleFu.Tags.rowIds.TAG_FUEL, 1);

		if (item.entity is Item) {

			Item realItem = item.entity as Item;

			entityDescription.text = Localization.Translate (item.entity.description, entityDescription);
			// Neither slot used hides both icons, both slots shows the two-handed icon, and
			// exactly one shows the one-handed icon.
			if (!realItem.slots [0] && !realItem.slots [1]) {
				hand1.SetActive (false);
				hand2.SetActive (false);
			} else if (realItem.slots [0] && realItem.slots [1]) {
				hand1.SetActive (false);
				hand2.SetActive (true);
			} else {
				hand1.SetActive (true);
				hand2.SetActive (false);
			}
		} else {
			entityDescription.text = string.Empty;
		}

		// The arrows are disabled at the ends of the list; with a single item both are disabled.
		if (itemSelectedIndex == managedItems.Count - 1) {
			GetButton ("RightButton").interactable = false;
		} else {
			GetButton ("RightButton").interactable = true;
		}
		if (itemSelectedIndex == 0) {
			GetButton ("LeftButton").interactable = false;
		} else {
			GetButton ("LeftButton").interactable = true;
		}

		// handle attributes
		List<TagAdvanced> attList = new List<TagAdvanced> ();
		List<TagAdvanced> resource = item.entity.GetPropertiesForDisplay ();
		List<TagAdvanced> materials = item.entity.GetMaterialsForDisplay ();

		// Materials go in before properties so the rows line up under the two headers; null lists
		// are skipped.
		if (materials != null) {
			attList.AddRange (materials);
		}
		if (resource != null) {
			attList.AddRange (resource);
		}

		entityTags.Update (attList, DynamicUIItem.Mode.TagAdvancedXLinerNoRollover, true, false);

		UpdateProperty ();

		// With 2 materials and some properties, the second header moves to sibling index 3 in the
		// grid, after the material rows.
		if (materials != null && materials.Count > 0) {
			attributesTopic1.GetComponent<Text> ().text = Localization.Translate ("UI_MATERIALS");
			if (resource != null && resource.Count > 0) {
				attributesTopic2.SetActive (true);
				attributesTopic2.transform.SetSiblingIndex(materials.Count+1);
			} else {
				attributesTopic2.SetActive (false);
			}
		} else {
			attributesTopic1.GetComponent<Text> ().text = Localization.Translate ("UI_PROPERTIES");
			attributesTopic2.SetActive (false);
		}

		// Paper Doll of character
		Character character = item.entity as Character;
		foreach (GameObject go in paperDollClassIcons) {
			if (character != null && go.name == character.subrace.classGraphic) {
				go.SetActive (true);
			} else {
				go.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Finds the row for selectedTag. If there is none, it takes the first tag in the list and
	/// calls itself again. If the list is empty, it clears the pane.
	/// </summary>
	public void UpdateProperty ()
	{
		GameObject entityObject = entityTags.GetObjectFor (selectedTag);

		// if selected tag does not exist in list > use first tag from list if possible
		if (entityObject == null) {
			TagAdvanced tagAdv = entityTags.GetObjectAt (0);
			if (tagAdv != null) {
				selectedTag = tagAdv;
				UpdateProperty ();
				return;
			}
		}

		if (entityObject == null) {
			tagName.text = string.Empty;
			// The image is hidden by making it fully transparent, while its old sprite stays in
			// place.
			tagimage.color = new Color (0, 0, 0, 0);
			tagDescription.text = string.Empty;
			tagNegative.gameObject.SetActive (false);
			tagPositive.gameObject.SetActive (false);
		} else {
			Button button = entityObject.GetComponent<Button> ();
			// Selecting the row highlights the tag that the pane describes.
			button.Select ();

			tagName.text = Localization.Translate (selectedTag.tag.name, this);
			tagimage.color = new Color (1, 1, 1, 1);
			tagimage.sprite = selectedTag.tag.GetIcon ();
			tagDescription.text = Localization.Translate (selectedTag.tag.description, this);
			// The positive and negative markers are never shown together.
			tagNegative.gameObject.SetActive (!selectedTag.tag.positive);
			tagPositive.gameObject.SetActive (selectedTag.tag.positive);
		}
	}

	#endregion

	#region EVENTS

	/// <summary>
	/// Ignores events whose args are not HoneyEvent&lt;TagAdvanced&gt;. A hovered tag becomes
	/// selectedTag, and it stays selected after the pointer leaves.
	/// </summary>
	public void RollOver (object pObject, EventArgs e)
	{
		HoneyEvent<TagAdvanced> honeyE = e as HoneyEvent<TagAdvanced>;

		if (honeyE != null) {
			TagAdvanced tag = honeyE.t0;

			selectedTag = tag;

			UpdateProperty ();
		}
	}

	#endregion

}
