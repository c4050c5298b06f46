/*
 * Sets the text on root's Text component when root's own name matches, otherwise on the object
 * that GameObjectUtils.FindByName returns; nothing happens when no object is found.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUtils
{
    public static void SetText(GameObject root, string name, string text)
    {
        GameObject to = null;
        if (root.name == name)
        {
            to = root;
        }
        else
        {
            to = HoneyFramework.GameObjectUtils.FindByName(root, name);
        }
        if (to != null)
        {
            Text textElement = to.GetComponent<Text>();
            textElement.text = text;
        }
    }

}
