/*
 * Wraps one instantiated grid cell: its root object, sprite Image, label Text and an optional
 * DragItemOld. CreateItem builds the wrapper from a prototype. The two Update overloads then fill
 * it, either from a counted entity or from an advanced tag.
 */
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;

public class GridItem
{
	public Text label;
	public Image sprite;
	public GameObject root;
	public DragItemOld dragItem;
    public TheAwakening.CountEntityBase cEntity;

    /// <summary>
    /// The prototype must contain a child named "ImageSprite" with an Image; the label is the first
    /// Text found among the children.
    /// </summary>
    public static GridItem CreateItem(GameObject itemPrototype)
    {
        GameObject instance = GameObject.Instantiate(itemPrototype);
		
		var gIt = new GridItem ();
        gIt.root = instance;
		gIt.sprite = GameObjectUtils.FindByName (instance, "ImageSprite").GetComponent<Image> ();
		gIt.label = instance.GetComponentInChildren<Text> ();
        gIt.dragItem = instance.GetComponentInChildren<DragItemOld>();

        return gIt;
    }

    public virtual void Update(TheAwakening.CountEntityBase cEntity)
    {
        this.cEntity = cEntity;
        // The sprite colour is reset to white after the sprite is assigned.
        sprite.sprite = GUIManager.GetSprite(cEntity.entity.GetAtlas(), cEntity.entity.graphic);
		sprite.color = Color.white;

        if (dragItem != null)
        {
            dragItem.SetData(cEntity);
        }

        // Characters show their translated name. Items show their owner's translated name, or
        // their count when they have no owner. Any other entity type gets the sprite, but its
        // label and object name are left unchanged.
        if (cEntity.entity is TheAwakening.Character)
        {
            var c = cEntity.entity as TheAwakening.Character;
            label.text = TheAwakening.Localization.Translate(c.GetName(), label);
            // The root object is renamed with a "1Character_" or "2Item_" prefix plus the name or
            // markID.
            root.name = "1Character_" + c.GetName();
        }
        else
        {
            if (cEntity.entity is TheAwakening.Item)
            {
                var i = cEntity.entity as TheAwakening.Item;
                if (i.owner != null)
                {
                    label.text = TheAwakening.Localization.Translate(i.owner.GetName(), label);
                }
                else
                {
                    label.text = cEntity.count.ToString();
                }
                root.name = "2Item_" + i.markID;
            }
        }
    }

    /// <summary>
    /// Fills the cell from a tag. The label shows the translated tag name for tags without counts,
    /// and the count otherwise. cEntity and the drag data are left as they were.
    /// </summary>
    public virtual void Update(TagAdvanced tagAdv)
    {
        sprite.sprite = tagAdv.tag.GetIcon();
        
        if (!tagAdv.tag.useCount)
        {
            label.text = TheAwakening.Localization.Translate(tagAdv.tag.name, label);
        }
        else
        {
            label.text = tagAdv.count.ToString();
        }
    }
}
