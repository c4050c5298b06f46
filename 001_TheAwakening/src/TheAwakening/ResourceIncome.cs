/*
 * Shows the resources one group gained during a turn as a list, with a heading naming that group.
 * Start builds the list from a prefab and finds the heading, Setup stores a turn event's gains and
 * group, and UpdateScreen draws both, so Setup must run before UpdateScreen.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;

namespace TheAwakening
{
	public class ResourceIncome : Panel
	{
	  DynamicUIList<Multitype<TagAdvanced, int, string>> list;
	  List<Multitype<TagAdvanced, int, string>> listData;
	  RefWrapper<GroupBase> gb;
	  Text heading;
    
	  protected override bool ButtonClick(Selectable button)
	  {
	    bool flag = base.ButtonClick(button);

	    switch (button.name)
	    {
	      case "OkButton":
	        // Marks the click as handled whatever the base class returned, then closes the panel.
	        flag = true;
	        this.ClosePanel();
	        break;
	    }

	    return flag;
	  }

	  public override void Start()
	  {
	    GameObject prefab = Resources.Load("UI/ListItems/ResourceIncomeListItem") as GameObject;
	    this.list = new DynamicUIList<Multitype<TagAdvanced, int, string>>(this, GameObjectUtils.FindByName(this.gameObject, "Grid"), prefab);
	    this.heading = GameObjectUtils.FindByNameGetComponent<Text>(this.gameObject, "Heading");

	    base.Start();
	  }

	  public void Setup(TurnSummaryEvent ev)
	  {
	    // With no gains the list is left empty, and gb keeps its previous value.
	    listData = new List<Multitype<TagAdvanced, int, string>>();

	    if (ev.resourcesGained == null) {
	    	return;
	    }

	    // Copies the event's entries into a new list.
	    listData = new List<Multitype<TagAdvanced, int, string>>(ev.resourcesGained);
	    
	    gb = ev.group;
	  }

	  public void UpdateScreen(object obj = null)
	  {

	    this.list.Update(this.listData, DynamicUIItem.Mode.ResourceIncome, true, false);
	    this.heading.text = gb.Get().name + " - " + Localization.Translate("UI_RESOURCES_ADDED");
	  }
	}
}
