/*
 * A grid cell variant with a second text line, named Text1 and Text2 in the prototype. The entity
 * override shows the translated name above the count for any entity type. The tag overloads show
 * the tag name above either "UI_N_A" or a count, and one of them breaks the count down against
 * native attribute values.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;

public class GridItemTwoLiner : GridItem
{
	public Text label2;

	/// <summary>
	/// The prototype must have children named "ImageSprite", "Text1" and "Text2"; unlike the base
	/// factory, label is looked up by name.
	/// </summary>
	public static GridItemTwoLiner CreateTwoLiner(GameObject itemPrototype)
	{
		GameObject instance = GameObject.Instantiate(itemPrototype);

		var gIt = new GridItemTwoLiner ();
		gIt.root = instance;
		gIt.sprite = GameObjectUtils.FindByName (instance, "ImageSprite").GetComponent<Image> ();
		gIt.label = GameObjectUtils.FindByName (instance, "Text1").GetComponent<Text> ();
		gIt.label2 = GameObjectUtils.FindByName (instance, "Text2").GetComponent<Text> ();
		gIt.dragItem = instance.GetComponentInChildren<DragItemOld>();

		return gIt;
	}

    /// <summary>
    /// Unlike the base version, it does not branch on Character or Item and does not rename the
    /// root object.
    /// </summary>
    public override void Update(CountEntityBase cEntity)
    {
        this.cEntity = cEntity;
        sprite.sprite = GUIManager.GetSprite(cEntity.entity.GetAtlas(), cEntity.entity.graphic);
        sprite.color = Color.white;

        label.text = Localization.Translate(cEntity.entity.GetName(), label);
        label2.text = cEntity.count.ToString();
    }

    /// <summary>
    /// nativeAtt holds base values per tag. A tag with count 7 and native 5 shows "7 (5 + 2)". If
    /// the native value is also 7 it shows "7 (7)". A tag missing from nativeAtt shows "0 ( + 7)".
    /// </summary>
    public void Update(Dictionary<Tag, int> nativeAtt, TagAdvanced tagAdv)
    {
        sprite.sprite = GUIManager.GetSprite(Tag.atlasName, tagAdv.tag.icon);

        if (!tagAdv.tag.useCount)
        {
            label.text = Localization.Translate(tagAdv.tag.name, label);
            label2.text = Localization.Translate("UI_N_A", label2);
        }
        else
        {
            label.text = Localization.Translate(tagAdv.tag.name, label);

            if (nativeAtt.ContainsKey(tagAdv.tag))
            {
                // delta can be negative: count 3 with native 5 shows "3 (5 + -2)".
                int delta = tagAdv.count - nativeAtt[tagAdv.tag];

                if (delta != 0)
                {
                    label2.text = tagAdv.count.ToString() + " ("+ nativeAtt[tagAdv.tag] + " + "+delta+")";
                }
                else
                {
                    label2.text = tagAdv.count.ToString() + " (" + nativeAtt[tagAdv.tag] + ")";
                }
            }
            else
            {
                label2.text = "0 ( + " + tagAdv.count.ToString() + ")";
            }
        }
    }

    public override void Update (TagAdvanced tagAdv)
	{
		// The sprite comes from the shared Tag atlas by icon name, not from tag.GetIcon as in the
		// base class.
		sprite.sprite = GUIManager.GetSprite(Tag.atlasName, tagAdv.tag.icon);

		if (!tagAdv.tag.useCount)
		{
			label.text = Localization.Translate(tagAdv.tag.name, label);
			label2.text = Localization.Translate("UI_N_A", label2);
		}
		else
		{
			label.text = Localization.Translate(tagAdv.tag.name, label);
			label2.text = tagAdv.count.ToString();
		}
	}
}
