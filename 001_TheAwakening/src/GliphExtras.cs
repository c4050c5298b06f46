/*
 * Attaches tooltip, sound and event behaviour to a UI element named by itemIdentifier. Its data is
 * fetched lazily through GliphExtraHelp.Get on the first enter, exit or click, and checkedGliph
 * stops the lookup from repeating, including when Get returns null. Pointer enter and exit raise
 * GLIPH_ENTER and GLIPH_EXIT through MHEventSystem and add or clear the MouseContainer tooltip,
 * enter plays the focus sound, and a click plays the action sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using HoneyFramework;
using TheAwakening;
using UnityEngine.UI;

public class GliphExtras : MonoBehaviour, IPointerClickHandler, IPointerExitHandler, IPointerEnterHandler
{
	public GliphExtraHelp gliphData = null;
    /// <summary>
    /// Set once the lookup has run, so a missing entry stays null without being looked up again.
    /// </summary>
    private bool checkedGliph = false;
    #region Editor Variables

    public string itemIdentifier = string.Empty;

    public bool glyphActive = true;
    
    #endregion

    #region Public methods

    public void Initialize()
    {
        if (!checkedGliph)
        {
            checkedGliph = true;
            gliphData = GliphExtraHelp.Get(itemIdentifier);
        }
    }

    /// <summary>
    /// Warns when the identifier is empty or is not among the rows of GoogleFu.ItemHelp; a match
    /// returns silently.
    /// </summary>
    public void SelfTest()
    {
        if (itemIdentifier.Length < 1)
        {
            Debug.LogWarning("Glyph Extras name not set!");
            return;
        }

        foreach (var gi in GoogleFu.ItemHelp.Instance.rowNames)
        {
            if (gi == itemIdentifier)
            {
                return;
            }
        }

        Debug.LogWarning("Glyph Extras not found: '" + itemIdentifier + "'");
    }

    /// <summary>
    /// When the mouse enter this control, this function is automaticaly called. Type of event called GLIPH_ENTER
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerEnter(PointerEventData eventData)
    {
        // Only enter checks glyphActive; exit is not gated, so a tooltip that is already showing
        // still gets cleared.
        if(!glyphActive) return;

        // Runs when the object has no Panel component, or when the call comes with null eventData
        // rather than from the event system.
        if (gameObject.GetComponent<Panel>() == null || eventData == null)
        {
            Initialize();

            MHEventSystem.TriggerEvent(MHEvent.Name.GLIPH_ENTER, this, new HoneyEvent<string, GliphExtraHelp>(itemIdentifier, gliphData));
            if (itemIdentifier.Length > 0)
            {
                MouseContainer.GetInstance().AddTooltip(this, itemIdentifier);
            }

            if (gliphData != null)
            {
                var tmpSelectable = GetComponent<Selectable>();
                // The focus sound plays when the element is not a Selectable, or when it is one
                // and is interactable.
                if (tmpSelectable == null || tmpSelectable.interactable)
                {
                    MHMixer.GetInstance().PlayEffect(gliphData.gainFocusEffect);
                }
            }
        }
    }

    /// <summary>
    /// When the mouse exits this control, this function is automaticaly called. Type of event called GLIPH_EXIT
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerExit(PointerEventData eventData)
	{
        if (gameObject.GetComponent<Panel>() == null || eventData == null)
        {
            // Same lazy lookup as Initialize.
            if (!checkedGliph) 
            {
                checkedGliph = true;
                gliphData = GliphExtraHelp.Get(itemIdentifier);
            }
            MHEventSystem.TriggerEvent(MHEvent.Name.GLIPH_EXIT, this, new HoneyEvent<string, GliphExtraHelp>(itemIdentifier, gliphData));
            if (itemIdentifier.Length > 0)
            {
                MouseContainer.GetInstance().ClearTooltip(this);
            }
        }
    }

    /// <summary>
    /// When the mouse clicks this control, this function is automaticaly called. Type of event called GLIPH_CLICK
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (!checkedGliph)
        {
            checkedGliph = true;
            gliphData = GliphExtraHelp.Get(itemIdentifier);
        }

        // The click sound needs both found data and a non-empty effect name.
        if (gliphData != null && gliphData.basicActionEffect.Length > 0)
        {
            MHMixer.GetInstance().PlayEffect(gliphData.basicActionEffect);
        }
    }

    /// <summary>
    /// An unknown name leaves both itemIdentifier and gliphData unchanged; the checkedGliph flag is
    /// not touched.
    /// </summary>
    public void Set(string name)
    {
        var newGliph = GliphExtraHelp.Get(name);
        if (newGliph != null)
        {
            itemIdentifier = name;
            gliphData = newGliph;
        }

    }    
    #endregion
}
