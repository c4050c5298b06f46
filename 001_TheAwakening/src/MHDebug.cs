/*
 * Runs a debug panel whose buttons spawn events or items, add resources, research or experience,
 * reveal the map, grow kids, force challenge wins and reset the tutorial. Start maps each Button
 * to a ButtonsAction, first by matching the button's name to an action name and then by handing
 * leftover actions to unmatched buttons, and relabels each button with its action. ButtonClick
 * looks up the clicked button's action, performs it and closes the panel. The two input fields
 * supply the event and recipe indexes.
 */
using System;
using System.Collections.Generic;
using TheAwakening;
using TMPro;

using UnityEngine;
using HoneyFramework;

using UnityEngine.UI;

public class MHDebug : Panel 
{
	InputField eventIndex, recipeIndex;

	enum ButtonsAction
	{
		EventSpawn,
		ItemsSpawn,
		Close,
		WinChallenge,
		WinWithDmg,
		BoostResearch,
		RichVillage,
		GrowKid,
		ShowMap,
		LevelUp,
		ResetTutorial,
		/// <summary>
		/// MAX bounds the loops over actions and is never given to a button.
		/// </summary>
		MAX
	}
	
	Dictionary<Button, ButtonsAction> buttons = new Dictionary<Button, ButtonsAction>();
	
	public override void Start()
	{
		base.Start();
		
		eventIndex = GameObjectUtils.FindByNameGetComponent<InputField>(gameObject, "InputField");
		recipeIndex = GameObjectUtils.FindByNameGetComponent<InputField>(gameObject, "InputFieldSpawnItems");
		
		Button[] availableButtons = gameObject.GetComponentsInChildren<Button>(true);
		
		//assign wichever button is named like it.
		foreach(Button b in availableButtons)
		{
			for(int i = 0; i < (int) ButtonsAction.MAX; i++)
				if (b.name == ((ButtonsAction) i).ToString())
				{
					buttons[b] = (ButtonsAction) i;
					// A matched button's label is replaced with the action name.
					b.gameObject.GetComponentInChildren<Text>().text = ((ButtonsAction) i).ToString();
				}
		}
		
		//remaining free buttons, get the remaining unassigned buttons
		
		foreach(Button b in availableButtons)
		{
			if (!buttons.ContainsKey(b))
			{
				// The loop does not break, so each still-unused action overwrites the last and the
				// button ends with the last free action. For example, with EventSpawn and Close
				// free, it ends with Close and the next unmatched button gets EventSpawn.
				for(int i = 0; i < (int) ButtonsAction.MAX; i++)
				{
					ButtonsAction act = (ButtonsAction) i;
					if (!buttons.ContainsValue(act))
					{
						buttons[b] = act;
						b.gameObject.GetComponentInChildren<Text>().text = act.ToString();
					}
				}
			}
		}
		
		GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "Seed").text = "World Seed: " + Gameplay.GetSeed();
		GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "Version").text = "Game Version: " + MainMenu.buildVersion;
	}
	
	protected override bool ButtonClick(Selectable button)
	{
		bool af = base.ButtonClick(button);
		
		Settlement ps =	Player.GetInstance().FindPlayerVillage();
		
		Button b = button as Button;
		if (!buttons.ContainsKey(b))
		{
			// An unmapped button returns false without running an action or closing the panel, and
			// the base result is dropped.
			return false;
		}
		
		switch( buttons[b] )
		{
		case ButtonsAction.EventSpawn:
			try {
				string eventName = eventIndex.text;
				
				GroupBase goblin = Gameplay.SelectedExpedition;
				int indexModule = 0;
				
				// The event text is either an index into module 0's dialogues or "module::index",
				// where the part before :: is passed to GetModule and its uniqueID is used. For
				// example, "X::5" triggers dialogue 5 of module X.
				if (eventName.Contains("::"))
				{
					string[] subnames = eventName.Split(new string[]{"::"}, StringSplitOptions.None);
					indexModule = AdventureManager.GetModule(subnames[0]).uniqueID;
					eventName = subnames[1];
				}

				int index = Convert.ToInt32(eventName);
				string evMsg = AdventureManager.GetModule(indexModule).dialogues[index].name;
				AdventureManager.TriggerAdventure(indexModule, evMsg, null, goblin, false, false, false);		
				AdventureManager.GetInstance().ShowEventResolveScreenIfNeeded();
			}
			catch {Debug.LogError("Debug triggered wrong index of adventures.");}
			break;
		case ButtonsAction.WinChallenge:
			
			//Pawns game functionality
			if (GUIManager.IsOpen(GUIManager.Panels.CardMinigame)) {				
				MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_AUTO_WIN, this);
				
			} else {
				// Outside the card minigame, this button advances the turn counter by 50 instead.
				Gameplay.GetInstance().turnNumber += 50;
			}
			break;
		case ButtonsAction.WinWithDmg:			
			MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_AUTO_WIN_WITH_DMG, this);
			break;
		case ButtonsAction.BoostResearch:
			Player.GetInstance().AddResearchPoints(100);
			break;
		case ButtonsAction.RichVillage:
			if (ps != null)
			{
				// Every item with a sourceTag is cloned and added 50 at a time to the player
				// village.
				List<Item> spawn = Item.list.FindAll(o => o.sourceTag != null);
				foreach(Item e in spawn) 
				{	
					Item i = e.Clone();
					ps.AddEntity(i, 50);
				}
			}
			break;
		case ButtonsAction.GrowKid:
			try {
				AdventureManager.TriggerAdventure(0, "Kids Grow", null, null, true, true, false);		
				AdventureManager.GetInstance().ShowEventResolveScreenIfNeeded();
			}
			catch {Debug.LogError("No kids to grow.");}
			break;
		case ButtonsAction.ShowMap:
			Player.GetInstance().FindPlayerVillage().visibilityRadius = 100;
			FogOfWar.UpdateCurentPlayerVisibility();
			break;
		case ButtonsAction.LevelUp:
			Player.GetInstance().AddXP(10);
			break;
		case ButtonsAction.ItemsSpawn:
			if (ps != null)
			{
				string eventName = recipeIndex.text;
				int index = Convert.ToInt32(eventName);
				// An index outside the recipe list leaves the switch without spawning anything,
				// and the panel still closes.
				if (index < 0 || Recipe.list.Count <= index)
					break;
					
				Recipe recipe = Recipe.list[index];
				// One clone of each item produced by that recipe is added.
				List<Item> spawn = Item.list.FindAll(o => o.sourceRecipe == recipe);
				
				foreach(Item e in spawn) {
					
					Item i = e.Clone();					
					ps.AddEntity(i, 1);
				}
				
			}
			break;
		case ButtonsAction.ResetTutorial: Theodor.Reset(); break;	
		}
		// Every mapped action, including a skipped spawn, ends by closing the panel.
		ClosePanel();
		return af;
	}
}
