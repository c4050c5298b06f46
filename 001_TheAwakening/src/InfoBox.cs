/*
 * Fills a detail box with an entity's icon, localized name and description, weight, and two tag
 * lists. The constructor looks up the child elements by name under the root once. It builds a
 * DynamicUIList for "Properties" and one for "Materials" only when those children exist, and both
 * use the same small tag prefab. Set chooses the attribute source by entity type: a Character
 * gives its cumulative attributes and an Item gives its own. It then passes them to SetAttributes,
 * which splits the visible tags between the two lists, and to SetMainInfo for the text and icon.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using HoneyFramework;
using TheAwakening;

class InfoBox {

    protected GameObject root;
	protected Text header;
	protected Text description;
	protected Text itemWeight;
	protected Image icon;
	protected GameObject gridItemBase = null;
	protected GameObject weightIcon = null;

	DynamicUIList<TagAdvanced> properties;
	DynamicUIList<TagAdvanced> materials;

	public InfoBox(GameObject parent, string rootName) {
		// The root must be found first, because every later lookup searches below it.
		root = GameObjectUtils.FindByName(parent, rootName);
		header = GameObjectUtils.FindByNameGetComponent<Text>(root, "ItemName");
		description = GameObjectUtils.FindByNameGetComponent<Text>(root, "ItemDescription");
		itemWeight = GameObjectUtils.FindByNameGetComponent<Text>(root, "ItemWeight");
		icon = GameObjectUtils.FindByNameGetComponent<Image>(root, "ItemImage");
		weightIcon = GameObjectUtils.FindByName(root, "WeightIcon");
		
		// The prefab is loaded before the lists are created because each list receives it as its
		// item template.
		gridItemBase = Resources.Load("UI/ListItems/SmallTagListItem") as GameObject;

		GameObject propertiesRoot = GameObjectUtils.FindByName(root, "Properties");
		GameObject materialsRoot = GameObjectUtils.FindByName(root, "Materials");

		if(propertiesRoot != null) {
			 properties = new DynamicUIList<TagAdvanced>(propertiesRoot.AddComponent<MonoBehaviourListners>(), propertiesRoot, gridItemBase);
		}
		
		if(materialsRoot != null) {
			materials = new DynamicUIList<TagAdvanced>(materialsRoot.AddComponent<MonoBehaviourListners>(), materialsRoot, gridItemBase);
		}

		// This virtual hook runs last in the constructor, so an override sees every field already
		// assigned. The base version does nothing.
		InitializeListItemBase();
	}
    
    protected virtual void InitializeListItemBase() {

    }

    
	/// <summary>
	/// A null source clears the lists and the icon and hides the weight icon. An entity that is
	/// neither a Character nor an Item leaves the box as it was. The Character branch does not
	/// touch weightIcon, so that icon keeps its state from the previous call.
	/// </summary>
	public virtual void Set(CountEntityBase source) {
		if(source == null) {
            SetAttributes(null);
            SetMainInfo(null);
            weightIcon.SetActive(false);
        } else if(source.entity is Character) {
			Character ch = source.entity as Character;
			SetAttributes(ch.GetCumulativeAttributes());
			SetMainInfo(source);
		} else if(source.entity is Item) {
			Item item = source.entity as Item;
			SetAttributes(item.attributes);
			SetMainInfo(source);
            weightIcon.SetActive(true);
        }
	}
    
	/// <summary>
	/// A null input updates both lists with empty lists, which clears them. Otherwise tags with
	/// visibleTag false go to neither list. A visible tag goes to materials when resourceTag is
	/// true and to properties when it is false. A list whose root object was not found is skipped.
	/// </summary>
	protected void SetAttributes(Attributes attributes) {
        if (attributes == null) {
            if (properties != null) {
                properties.Update(new List<TagAdvanced>(), DynamicUIItem.Mode.TagAdvancedXLinerTMPro, true, false);
            }
            if (materials != null) {
                materials.Update(new List<TagAdvanced>(), DynamicUIItem.Mode.TagAdvancedXLinerTMPro, true, false);
            }
        } else {
            List<TagAdvanced> tagsList = attributes.GetFinalAttributesAsList();
            if (properties != null) {
                List<TagAdvanced> list = tagsList.FindAll(o => o.tag.resourceTag == false && o.tag.visibleTag == true);
                properties.Update(list, DynamicUIItem.Mode.TagAdvancedXLinerTMPro, true, false);
            }

            if (materials != null) {
                List<TagAdvanced> list = tagsList.FindAll(o => o.tag.resourceTag == true && o.tag.visibleTag == true);
				materials.Update(list, DynamicUIItem.Mode.TagAdvancedXLinerTMPro, true, false);
            }
        }
	}

    protected virtual void SetMainInfo(CountEntityBase source) {
        // Clearing only blanks the icon by making it fully transparent. The header and description
        // keep their previous text.
        if (source == null) {
            icon.sprite = null;
            icon.color = new Color(0, 0, 0, 0);
        } else {
            string atlas = source.entity.GetAtlas();
            string graphic = source.entity.graphic;
            string name = source.entity.GetName();
            string desc = source.entity.description;

            icon.sprite = GUIManager.GetSprite(atlas, graphic);

            icon.color = Color.white;
            if (description != null) {
                description.text = Localization.Translate(desc, description);
            }
            
            header.text = Localization.Translate(name, header);

            // The text reads "total (per unit)", where total is weight times count. For example,
            // weight 3 and count 4 show "12 (3)". A per-unit weight of 0 hides the text instead.
            if (source.entity is Item && itemWeight != null) {
                int w = (source.entity as Item).weight;
                int total = (source.entity as Item).weight * source.count;
                if (w == 0) {
                    itemWeight.enabled = false;
                } else {
                    itemWeight.enabled = true;
                    itemWeight.text = total + " (" + w + ")";
                }
            }
        }
    }

    /// <summary>
    /// Hides or shows the whole box by toggling its root object.
    /// </summary>
    public void SetVisibility(bool visible) {
        root.SetActive(visible);
    }
}
