/*
 * Keeps a stack of hovered glyph entries, fed by enter and exit events, and turns them into a hint
 * list and an animator state. Awake stores the most recently awoken panel in a static field, and
 * the static topic lookups read it, so GetCurrentTopicList needs Awake to have run first. Start
 * registers the listeners and builds the hint list, and every enter or exit rebuilds the bar from
 * the whole stack.
 */
using System;
using System.Collections.Generic;
using HoneyFramework;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TheAwakening;

public class ButtonHint : Panel
{
	private static ButtonHint instance = null;
	private DynamicUIList<String> hints = null;
	private Animator anim = null;
	private static Dictionary<string, int> bak;
	private List<Multitype<string, GliphExtraHelp>> gliphs = new List<Multitype<string, GliphExtraHelp>>();
	
	public override void Awake()
	{
		base.Awake();
		instance = this;
	}
	
	public override void Start()
	{
		base.Start();
		MHEventSystem.RegisterListener(MHEvent.Name.GLIPH_ENTER, GliphEnter, this);
		MHEventSystem.RegisterListener(MHEvent.Name.GLIPH_EXIT, GliphExit, this);
		GameObject hintHolder = GameObjectUtils.FindByName(gameObject, "HintHolder");
		GameObject hintPrefab = Resources.Load("UI/ListItems/HintListItem") as GameObject;
		hints = new DynamicUIList<String>(this, hintHolder, hintPrefab);
		anim = gameObject.GetComponentInChildren<Animator>();
		Theodor theodor = Singleton<Theodor>.Instance;
		theodor.SetRoot(GameObjectUtils.FindByName(gameObject, "Theodor"));
	}

	public static ButtonHint GetInstance()
	{
		return instance;
	}

	protected override bool ButtonClick( Selectable button )
	{
		bool isSelected = base.ButtonClick( button );
		switch (button.name)
		{
			case "ButtonHelp":
				// While the adventure editor panel is open, the help button opens an external page
				// instead of the help panel.
				if (GUIManager.IsOpen(GUIManager.Panels.AdventureEditor))
				{
					Application.OpenURL("http://studio.example/events-editor-help/");
				}
				else
				{
					GUIManager.OpenPanel(GUIManager.Panels.Help, GUIManager.UILayer.LayerHelp);
					if (Theodor.IsState("H1"))
					{
						MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, null, new HoneyEvent<string, float>("H1", 2));
					}
				}
				break;
		}

		return isSelected;
	}

	void GliphEnter(object pObject, EventArgs e)
	{
		HoneyEvent<string, GliphExtraHelp> honeyEvent = e as HoneyEvent<string, GliphExtraHelp>;
		if (honeyEvent != null)
		{
			string name = honeyEvent.t0;
			// Empty names and names already held are ignored, so a repeated enter never stacks a
			// second entry.
			if (name.Length > 0 && gliphs.Find(o => o.t0 == name) == null)
			{
				this.gliphs.Add(new Multitype<string, GliphExtraHelp>(honeyEvent.t0, honeyEvent.t1));
				UpdateHelpBar();
			}
		}
	}

	void GliphExit(object pObject, EventArgs e)
	{
		HoneyEvent<string, GliphExtraHelp> honeyEvent = e as HoneyEvent<string, GliphExtraHelp>;
		if (honeyEvent != null)
		{
			string name = honeyEvent.t0;
			// FindLast removes the newest entry with that name, and an exit with no match changes
			// nothing.
			Multitype<String, GliphExtraHelp> item = gliphs.FindLast(o => o.t0 == name);
			if (item != null)
			{
				gliphs.Remove(item);
				UpdateHelpBar();
			}
		}
	}

	void UpdateHelpBar()
	{
		List<String> hintTexts = new List<String>();
		int animValue = 0;
		for (int i = 0; i < gliphs.Count; i++)
		{
			GliphExtraHelp gliphExtra = gliphs[i].t1;
			if (gliphExtra != null)
			{
				hintTexts.AddRange(gliphExtra.actionHints);
				// The last entry with a value of 0 or more wins: entries with 3 then -1 give 3,
				// but entries with 3 then 0 give 0.
				if (gliphExtra.buttonHintLength > -1)
				{
					animValue = gliphExtra.buttonHintLength;
				}
			}
		}

		// At 0 the list items are left as they were, and only the animator state changes.
		if (animValue > 0)
		{
			hints.Update(hintTexts, DynamicUIItem.Mode.HintListItem, false, false);
		}
		if (anim != null)
		{
			anim.SetInteger("State", animValue);
		}
	}

	public static List<String> GetCurrentTopicList()
	{
		List<Multitype<string, GliphExtraHelp>> gliphs = GetInstance().gliphs;
		// Walks from newest to oldest, so the most recently entered glyph with tutorials wins; an
		// empty list is returned if none has any.
		for (int i = gliphs.Count -1; i >= 0; i--)
		{
			GliphExtraHelp gliphExtra = gliphs[i].t1;
			if (gliphExtra != null && gliphExtra.tutorials != null && gliphExtra.tutorials.Count > 0)
			{
				return gliphExtra.tutorials;
			}
		}
		return new List<String>();
	}

	public static List<String> GetAllTopicList()
	{
		List<String> tutorialList = new List<String>();
		foreach(GliphExtraHelp gliphExtra in GliphExtraHelp.list)
		{
			foreach(String tutorial in gliphExtra.tutorials)
			{
				// Keeps first-seen order and drops repeats across all entries.
				if (!tutorialList.Contains(tutorial))
				{
					tutorialList.Add(tutorial);
				}
			}
		}
		return tutorialList;
	}

	public override bool InputHandler()
	{
		return false;
	}
}
