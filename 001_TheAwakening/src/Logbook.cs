/*
 * Shows the player's event log as a list of topics and a list of numbered records within the
 * selected topic, and renders the chosen record's chain of entries into a content grid. Start
 * gathers the positions of AI groups linked to adventures by log ID, builds both lists, fills them
 * and subscribes to item clicks. A click on a record label goes to SelectRecord and a click on a
 * topic name goes to SelectTopic. Selecting a topic rebuilds the record labels and auto-selects
 * the first, which rebuilds the content. Top-level content objects are kept in itemsInstantiated
 * so each rebuild can destroy the previous ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;
using HoneyFramework;
using DialoguerEditor;

public class Logbook : Panel 
{
	DynamicUIList<string> subjects, events;
	GameObject contentRoot;
	string subjectSelected, eventSelected;
	/// <summary>
	/// Only top-level content objects are tracked; drop items parented under a drops grid are not
	/// added and are destroyed along with their parent.
	/// </summary>
	List<GameObject> itemsInstantiated = new List<GameObject>();

	/// <summary>
	/// Labels for the current topic's records; a label's position here is the index of its
	/// LogRecorder in that topic's list.
	/// </summary>
	List<string> eventRecords = new List<string>();

	GameObject eventT1Base;
	GameObject eventT2Base;
	GameObject eventDrops;
	GameObject eventModifierBase;
	GameObject dropListItem;

	public Dictionary<string, List<Vector3i>> locations = new Dictionary<string, List<Vector3i>>();
	public int locationCycleIndex = -1;

	public override void Start()
	{
		//Update spawned locations
		locations.Clear();

		foreach(var bat in GroupBase.GetGroups(GroupBase.GroupOwner.AI))
		{
			AdventureObject ao = bat.GetLinkedEvent();
			if (ao != null)
			{
				if(!locations.ContainsKey(ao.adventureLogID))
					locations[ao.adventureLogID] = new List<Vector3i>();
				// Several groups can share one log ID, so positions accumulate in one list per ID.
				locations[ao.adventureLogID].Add(bat.GetPosition());
			}
		}

		base.Start();
		
		GameObject __subjectDataBase = Resources.Load<GameObject>("UI/ListItems/EventSubjectListItem");
		GameObject __eventDataBase = Resources.Load<GameObject>("UI/ListItems/HelpSubjectListItem");
		
		eventT1Base = Resources.Load<GameObject>("UI/ListItems/EventText1_old");
		eventT2Base = Resources.Load<GameObject>("UI/ListItems/EventText2_old");
		eventDrops = Resources.Load<GameObject>("UI/ListItems/EventDrops");
		eventModifierBase = Resources.Load<GameObject>("UI/ListItems/EventModifierListItem");
		dropListItem = Resources.Load<GameObject>("UI/ListItems/DropListItem");
		
		GameObject leftSide = GameObjectUtils.FindByName(gameObject, "Subject");
		subjects = new DynamicUIList<string>(this, leftSide, __subjectDataBase);
		subjects.UseItemActivationsActions(true);

		leftSide = GameObjectUtils.FindByName(gameObject, "Event");
		events = new DynamicUIList<string>(this, leftSide, __eventDataBase);
		events.UseItemActivationsActions(false);
		
		GameObject rightSide = GameObjectUtils.FindByName(gameObject, "EventContent");
		contentRoot = GameObjectUtils.FindByName(rightSide, "Grid");

		UpdateScreen();
		
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, ButtonSelected, this);
	}
	
	public void ButtonSelected(System.Object pObject, System.EventArgs e) 
	{
		HoneyEvent<String> hev = e as HoneyEvent<String>;
		
		if (hev != null)
		{
			string s = hev.t0;

			// Record labels are checked before topics, so a string that matches both selects the
			// record.
			if (eventRecords.Contains(s))
			{
				SelectRecord(s);
				return;
			}
			
			//get topics
			List<string> topics = new List<string>();
			foreach(var subject in Player.GetInstance().eventRecord)
			{
				topics.Add(subject.Key);
			}
			
			if (topics.Contains(s))
			{
				SelectTopic(s);
			}

		}
	}
	
	protected override bool ButtonClick(Selectable button)
	{
		bool af = base.ButtonClick(button);
		switch(button.name)
		{
			case "ButtonClose": ClosePanel(); break;
		}
		return af;
	}
	
	
	public void UpdateScreen()
	{
		if (Player.GetInstance().eventRecord == null)
			return;
		
		List<string> topics = new List<string>();
		foreach(var subject in Player.GetInstance().eventRecord)
		{
			topics.Add(subject.Key);
		}
		subjects.Update(topics, DynamicUIItem.Mode.StringTagItemLogbookSubject);

		//Auto select the fist topic if any	
		if (topics.Count > 0)
		{
			// Selecting the first topic highlights its UI element and loads its records, which in
			// turn shows the first record.
			GameObject goTopic = subjects.GetObjectFor(topics[0]);
			Selectable select = goTopic.GetComponentInChildren<Selectable>();
			select.Select();
			SelectTopic(topics[0]);
		}
	}
	
	private void SelectTopic(string s)
	{
		// Re-selecting the current topic returns early, so the record list and content are not
		// rebuilt.
		if (Player.GetInstance().eventRecord == null || subjectSelected == s)
			return;

		subjectSelected = s;	
		eventRecords = new List<string>();

		List<LogRecorder> logrecords = Player.GetInstance().eventRecord[subjectSelected];

		string rName = Localization.Translate("UI_RECORD") + " ";

		for(int i = 0; i < logrecords.Count; i++) {			
			// Labels are the translated record word plus a 1-based number, e.g. "Record 1",
			// "Record 2". SelectRecord maps a label back to its 0-based index with IndexOf.
			eventRecords.Add( rName + (i + 1) );
		}
				
		events.Update(eventRecords, DynamicUIItem.Mode.StringTagItem);
		if (eventRecords.Count > 0)
		{
			GameObject goHead = events.GetObjectFor(eventRecords[0]);
			Selectable select = goHead.GetComponentInChildren<Selectable>();
			select.Select();
		
			SelectRecord(eventRecords[0]);
		}		
	}
	
	private void SelectRecord(string s)
	{
		if (Player.GetInstance().eventRecord == null)
			return;

		int o = eventRecords.IndexOf(s);		
		// The label must be in the current list and the topic must still be a key before the
		// record is indexed.
		if (o >-1 && Player.GetInstance().eventRecord.ContainsKey(subjectSelected))
		{
			LogRecorder logrecord = Player.GetInstance().eventRecord[subjectSelected][o];
			RebuildEventContent(logrecord);
		}
	
	}
	
	private void Clear()
	{
		foreach (GameObject item in itemsInstantiated)
			Destroy(item);
		itemsInstantiated.Clear();
	}
	
	
	private void RebuildEventContent(LogRecorder logrecord)
	{
		Clear();
		
		//recurse into ever text junk 		
		for(; logrecord != null; logrecord = logrecord.next) {
			AddSimplePhaseText(logrecord);
			
			if (logrecord.modifications != null)
				AddPhaseEntityModifications(logrecord.modifications);
			
			if (!string.IsNullOrEmpty(logrecord.optionText))
				AddPhasePreviouslySelectedOption(logrecord);
		}
	}
	
	/// <summary>
	/// Splits the body text across two fields. The first character goes into a drop-cap label, as
	/// much of the rest as fits Text1's rect goes into Text1, cut back to a space, and the
	/// remainder goes into Text2.
	/// </summary>
	private void AddFirstPhaseText(LogRecorder logrecord)
	{
		//Add base
		GameObject o = Instantiate<GameObject>(eventT1Base);
		itemsInstantiated.Add(o);
		o.transform.SetParent(contentRoot.transform);
		o.transform.localScale = Vector3.one;
				
		Text firstLetter = GameObjectUtils.FindByNameGetComponent<Text>(o, "FirstLetter");
		Text z1 = GameObjectUtils.FindByNameGetComponent<Text>(firstLetter.gameObject, "Text1");
		Text z2 = GameObjectUtils.FindByNameGetComponent<Text>(o, "Text2");
						
		// Body text needs at least one character for this Substring.
		firstLetter.text = logrecord.bodyText.Substring(0, 1);
		
		string remaingText = logrecord.bodyText.Substring(1);
		
		TextGenerator tg = new TextGenerator();
		Rect rect = z1.rectTransform.rect;
		tg.Populate(remaingText, z1.GetGenerationSettings(rect.size));
		z1.text = remaingText;

		int count = tg.characterCountVisible;
		
		// Steps count back to a space so the split falls between words. For example, in "the quick
		// brown fox" with 12 visible, count stops at 9, giving "the quick" and " brown fox". With
		// no space count reaches 0 and everything goes to Text2. If all the text fits, nothing
		// moves.
		for(char space = " "[0];count < remaingText.Length && count > 0 && remaingText[count] != space; count--);
		
		z1.text = remaingText.Substring(0, count);
		z2.text = remaingText.Substring(count);
	}

	private void AddSimplePhaseText(LogRecorder logrecord)
	{
		//Add base
		GameObject o = Instantiate<GameObject>(eventT2Base);
		itemsInstantiated.Add(o);
		o.transform.SetParent(contentRoot.transform);		
		o.transform.localScale = Vector3.one;	
		
		Text lText = GameObjectUtils.FindByNameGetComponent<Text>(o, "Text1");	
		lText.text = logrecord.bodyText;
	}
	
	private void AddPhaseEntityModifications(List<ModificationRecord> mrList)
	{
		GameObject o;
		GameObject oGain = null, oLoss =null;
		
		// Three passes over the same list fix the content order: gained items, then changed
		// entities, then lost items.
		foreach(var mr in mrList) 
		{
			if (mr.entityGained) 
			{
				// One drops header and grid is created on the first gained entry and reused for
				// the rest.
				if (oGain == null)
				{
					o = Instantiate<GameObject>(eventDrops);
					itemsInstantiated.Add(o);
					o.transform.SetParent(contentRoot.transform);
					o.transform.localScale = Vector3.one;
					
					TMPro.TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TMPro.TextMeshProUGUI>(o, "Text1");
					text.text = Localization.Translate("UI_RESOURCES_ACQUIRED");
					
					oGain = GameObjectUtils.FindByName(o, "DropsGrid");
					
					text = GameObjectUtils.FindByNameGetComponent<TMPro.TextMeshProUGUI>(o, "Text1 (1)");
					// The secondary label is hidden when the prefab has one.
					if (text != null)
						text.gameObject.SetActive(false);
				}				
				o = Instantiate<GameObject>(dropListItem);
				o.transform.SetParent(oGain.transform);
				o.transform.localScale = Vector3.one;
				DynamicUIItem.SetItem(o, mr, DynamicUIItem.Mode.ModificationGainLose);				
			}
		}
		
		foreach(var mr in mrList)
		{ 
			// entityChanges is read for every record here, and each record with changes gets its
			// own modifier row.
			if (mr.entityChanges.Count > 0)	
			{
				o = Instantiate<GameObject>(eventModifierBase);
				itemsInstantiated.Add(o);				
				o.transform.SetParent(contentRoot.transform);
				o.transform.localScale = Vector3.one;
				DynamicUIItem.SetItem(o, mr, DynamicUIItem.Mode.ModifiedEntity);					
			}
		}
				
		foreach(var mr in mrList) 
		{
			if (mr.entityLost) 
			{
				if (oLoss == null)
				{
					o = Instantiate<GameObject>(eventDrops);
					itemsInstantiated.Add(o);
					o.transform.SetParent(contentRoot.transform);
					o.transform.localScale = Vector3.one;
					
					TMPro.TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TMPro.TextMeshProUGUI>(o, "Text1");
					text.text = Localization.Translate("UI_RESOURCES_LOST");

					oLoss = GameObjectUtils.FindByName(o, "DropsGrid");
					
					text = GameObjectUtils.FindByNameGetComponent<TMPro.TextMeshProUGUI>(o, "Text1 (1)");
					if (text != null)
						text.gameObject.SetActive(false);
				}
				o = Instantiate<GameObject>(dropListItem);
				o.transform.SetParent(oLoss.transform);
				o.transform.localScale = Vector3.one;
				DynamicUIItem.SetItem(o, mr, DynamicUIItem.Mode.ModificationGainLose);
			}
		}	
	}
	
	
	private void AddPhasePreviouslySelectedOption(LogRecorder logrecord)
	{
		//Add base
		GameObject o = Instantiate<GameObject>(eventT2Base);
		itemsInstantiated.Add(o);		
		o.transform.SetParent(contentRoot.transform);		
		o.transform.localScale = Vector3.one;
	
		Text lText = GameObjectUtils.FindByNameGetComponent<Text>(o, "Text1");		
		// The previously chosen option is shown in the gain green with a leading dash.
		lText.color = MHColors.Get(GoogleFu.Colors.rowIds.COLOR_GREEN_GAIN);		
		lText.text = "- "+Localization.Translate(logrecord.optionText, lText.gameObject);	
	}
}
