/*
 * Lists each character from a turn summary with its advancement tag and opens an entity-info
 * overlay when a row is right-clicked. Setup stores the dictionary and group, UpdateScreen turns
 * them into rows and a heading, and ItemEntityInfo reads those rows back, so UpdateScreen must run
 * before a right-click arrives.
 */
using System;
using System.Collections.Generic;
using HoneyFramework;
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;

public class LevelUp : Panel 
{
	Dictionary<Character, TagAdvanced> levelUp;
	DynamicUIList<Multitype<Character, TagAdvanced>> list;

	List<Multitype<Character, TagAdvanced>> listData;


	RefWrapper<GroupBase> gb;
	Text heading;

	protected override bool ButtonClick(Selectable button)
	{
		bool af = base.ButtonClick(button);
		switch (button.name)
		{
			case "OkButton":
				// OkButton counts as handled whatever the base class returned.
				af = true;
				ClosePanel();
				break;
		}
		return af;
	}
	
	public override void Start()
    {        
		GameObject o = Resources.Load("UI/ListItems/LevelUpListItem") as GameObject;
		
		list = new DynamicUIList<Multitype<Character, TagAdvanced>>(this, GameObjectUtils.FindByName(gameObject, "Grid"), o);
		heading = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "Heading");
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, ItemEntityInfo, this);

		base.Start();
	}

	public void Setup(TurnSummaryEvent ev)
	{
		levelUp = ev.levelUp;
		gb = ev.group;
	}
	
	public void UpdateScreen(System.Object obj = null)
	{
		if (levelUp == null)
			return;

		listData = new List<Multitype<Character, TagAdvanced>>();

		foreach(KeyValuePair<Character, TagAdvanced> e2 in levelUp) {
			listData.Add(new Multitype<Character, TagAdvanced>(e2.Key, e2.Value));
		}
		
		list.UseItemActivationsActions(false);	
		list.Update(listData, DynamicUIItem.Mode.LevelUp);

		// The group name is prepended to the heading's current text, e.g. "Level Up" becomes "Band
		// - Level Up".
		heading.text = gb.Get().name + " - " + heading.text;
	}
	
	
	public void ItemEntityInfo(System.Object pObject, System.EventArgs e)
	{		
		HoneyEvent<Multitype<Character, TagAdvanced>> hev = e as HoneyEvent<Multitype<Character, TagAdvanced>>;
		
		if (hev == null)
			return;

		Multitype<Character, TagAdvanced> _data = hev.t0;
		// IndexOf gives -1 when the clicked item is not among the rows.
		int index = listData.IndexOf(_data);

		List<CountEntityBase> _listData = new List<CountEntityBase>();
		
		for(int i = 0; i < listData.Count; i++)
		{
			// Each row's character gets a count of 1, in row order, so index points to the clicked
			// character in this list.
			_listData.Add(new CountEntityBase(listData[i].t0, 1));
		}
		
		EntityInfo ei = GUIManager.GetPanelThenClass<EntityInfo>(GUIManager.Panels.EntityInfo, GUIManager.UILayer.LayerOverlays);
		
		ei.SetupList(_listData, index);
	}
}
