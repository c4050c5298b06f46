/*
 * Shows one delayed tooltip at a time for a UI element. AddTooltip replaces any current tooltip
 * and starts ShowTooltip, which waits about 0.7 s and looks up header and body text for the
 * identifier. It then spawns a tooltip prefab that follows the mouse until the trigger is
 * destroyed or inactive. Panel change events stop the coroutine and destroy the tooltip.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using TMPro;
using HoneyFramework;
using TheAwakening;

public class MouseContainer : Singleton<MouseContainer> {
	private readonly static float infoDelay = 0.7f;
	private float curentDelay = 0f;

	private Coroutine coroutine;
	private GameObject tooltipObject;

	private Component trigger;
	private string identifier;

	private void Awake()
	{
        MHEventSystem.RegisterListener(MHEvent.Name.PANEL_CHANGE, ClearTooltip, this);
	}

    /// <summary>
    /// Must run before GetInstance, which logs an error and returns null until a MouseContainer
    /// exists.
    /// </summary>
    public static void Initialize(GameObject root)
    {
        GameObject go = new GameObject("MouseContainer");
        go.AddComponent<MouseContainer>();
        go.transform.SetParent(root.transform);
    }

    public static MouseContainer GetInstance()
    {
        if (MouseContainer.Instance == null)
        {
            Debug.LogError("MouseContainer not initialized!");
            return null;
        }
        return MouseContainer.Instance;
    }
    
	public void AddTooltip(Component trigger, string identifier) {
		if (trigger == null) {
			return;
		}
		ClearTooltip(this.trigger);
		
		this.trigger = trigger;

		this.identifier = identifier;

		// Resetting the delay restarts the 0.7 s wait for each new trigger.
		curentDelay = 0f;
		coroutine = StartCoroutine(ShowTooltip());

	}
	
	public void ClearTooltip(object o, System.EventArgs e)
	{
		ClearTooltip(null);
	}
	
	/// <summary>
	/// The argument is not consulted; whichever tooltip is current is stopped and destroyed.
	/// </summary>
	public void ClearTooltip(Component trigger) {
		this.trigger = null;
		
		if (coroutine != null) {
			StopCoroutine(coroutine);
			coroutine = null;
		}
		
		if (tooltipObject != null) {
			Object.Destroy(tooltipObject);
			tooltipObject = null;
		}
	}

	public IEnumerator ShowTooltip() {
		while (curentDelay < infoDelay) {
			curentDelay += Time.deltaTime;
			yield return null;
		}
		
		if (identifier != null) 
		{
			string header = string.Empty;
			string body = string.Empty;

			// Sources are tried in order: a help entry with a non-empty header, then identifiers
			// containing TAG_, ENTITY_ or REC_ anywhere; the first branch that matches wins even
			// if its lookup then finds nothing.
			GliphExtraHelp h = GliphExtraHelp.Get(identifier);
			if (h != null && h.tooltipHeader.Length > 0)
			{
				header = Localization.Translate(h.tooltipHeader);
				body = Localization.Translate(h.tooltipBody);
			}
			else if (identifier.Contains("TAG_")) 
			{
				Tag t = Tag.Get(identifier);
				
				if (t != null)
				{
					header = Localization.Translate(t.name);
					body = Localization.Translate(t.description);
				}
			}
			else if (identifier.Contains("ENTITY_"))
			{
				int length = ("ENTITY_").Length;
				// Drops the first seven characters, so "ENTITY_Axe" gives the item name "Axe".
				string name = identifier.Substring(length);
		
				Item i = Item.list.Find(o => o.GetName() == name);
				
				if (i != null)
				{
					header = Localization.Translate(i.GetName());
					body = Localization.Translate(i.description);
				}
			}
			else if (identifier.Contains("REC_"))
			{
				Recipe r = Recipe.Get(identifier);
				
				if (r != null)
				{
					header = Localization.Translate(r.name);
					body = Localization.Translate(r.description);
				}
			}

			// An empty header, meaning nothing matched, ends the coroutine without showing a
			// tooltip.
			if (header.Length > 0)
			{
				GameObject prefab = Resources.Load("UI/Tooltip") as GameObject;
				tooltipObject = Instantiate(prefab);
				tooltipObject.transform.SetParent(transform);
				TextMeshProUGUI tTitle = tooltipObject.FindByNameGetComponentInChildren<TextMeshProUGUI>("Text1");
				TextMeshProUGUI tBody = tooltipObject.FindByNameGetComponentInChildren<TextMeshProUGUI>("Text2");
				
				tTitle.text = header;
				tBody.text = body;

				while (!(trigger == null || 
						 trigger.gameObject == null ||
					     !trigger.gameObject.activeInHierarchy)) 
				{
					Vector3 pos = Input.mousePosition;
					
					pos.x += 19;
					pos.y += -22;
					
					// Keeps the tooltip on screen: on a 1920-wide screen with a 300-wide tooltip,
					// a mouse x of 1800 becomes 1819 and is then capped at 1620; y is raised to at
					// least the tooltip height.
					pos.x = Mathf.Min(pos.x, Screen.width - (tooltipObject.transform as RectTransform).rect.width);
					pos.y = Mathf.Max(pos.y, (tooltipObject.transform as RectTransform).rect.height);
					
					tooltipObject.transform.position = pos;
					
					yield return null;
				}
				
				ClearTooltip(trigger);
			}
		}
	}
}
