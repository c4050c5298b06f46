/*
 * Confirms a research unlock for one tag or one recipe. Setup stores the pair and the callback and
 * fills the Gather or Craft page at once. It also defers a check that hides the confirm button
 * when points fall short or the item is already unlocked. Confirm passes both values to the
 * callback, other buttons scout an unscouted resource on visible hexes, and every button then
 * closes the panel.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;
using HoneyFramework;

public class ResearchConfirm : Panel 
{
	/// <summary>
	/// Setup sets one of resource or recipe; resource takes precedence wherever both are tested.
	/// </summary>
	private Tag resource;
	private Recipe recipe;
	
	/// <summary>
	/// Buttons the action.
	/// </summary>
	/// <param name="t">The resource tag.</param>
	/// <param name="r">The recipe.</param>
	public delegate void ButtonAction(Tag t, Recipe r);
	/// <summary>
	/// Research passes its UnlockCallback here, so confirming unlocks through that panel.
	/// </summary>
	public event ResearchConfirm.ButtonAction callback;
	
		
	public ResearchConfirm() : 
			base()
	{
		return;
	}
	
	/// <summary>
	/// Setup the specified resource, recipe and confirmationCallback.
	/// </summary>
	/// <param name="resource">The resource tag.</param>
	/// <param name="recipe">The recipe.</param>
	/// <param name="confirmationCallback">Confirmation callback.</param>
	public void Setup(Tag resource, Recipe recipe, ResearchConfirm.ButtonAction confirmationCallback)
	{
		this.resource = resource;
		this.recipe = recipe;
		// Assigning replaces any earlier callback on a reused panel.
		callback = confirmationCallback;		
		UpdatePage();
		// The confirm-button check goes through AfterStart instead of running directly with
		// UpdatePage.
		AfterStart(UpdatePostStart, false, null);
	}
	
	/// <summary>
	/// Updates the post start.
	/// </summary>
	/// <param name="o">The object.</param>
	private void UpdatePostStart(object o)
	{
		if (resource != null) {
			// Cost is requiresResearch minus one: requiresResearch 4 needs 3 points, so with 2
			// points the confirm button is hidden.
			if (Player.GetInstance().unlockPoints < (resource.requiresResearch-1) || Player.GetInstance().IsUnlocked(resource) ){
				GetButton("ButtonConfirm").gameObject.SetActive(false);
			}
		} else if (recipe != null) {
			if (Player.GetInstance().unlockPoints < (recipe.requiresResearch-1) || Player.GetInstance().IsUnlocked(recipe) ) {
				GetButton("ButtonConfirm").gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Buttons the click.
	/// </summary>
	/// <returns><c>true</c>, if click was buttoned, <c>false</c> otherwise.</returns>
	/// <param name="button">Button.</param>
	protected override bool ButtonClick(Selectable button)
	{
		bool ret = base.ButtonClick(button);
		
		switch (button.name) {
			case "ButtonConfirm":
 				if (callback != null) {
 					// Both values are passed, one of them null, and the receiver picks by which
 					// one is set.
 					callback(resource, recipe);
 				}
 				break;
 			default:
				// On a resource, any non-confirm button scouts it once, as the Research panel does
				// for unlocked tags; for recipes these buttons only close.
				if (resource != null) {
					string iconPath = resource.GetIconPath();
					// scout resource we haven't seen yet
					if ((TurnSummary.GetPastEvents() == null) || (TurnSummary.GetPastEvents().Find(o => (o.type == TurnSummary.Type.ResourceSpotted && o.icon == iconPath)) == null)) {
 					
 						TurnSummaryEvent evt = new TurnSummaryEvent();
						evt.type = TurnSummary.Type.ResourceSpotted;
						evt.data = 0;
						
 						List<Vector3i> targets = new List<Vector3i>();
 						foreach(Hex hex in World.GetInstance().land){
 							if (hex.visibility == Hex.Visibility.NotVisible) continue;
 							
 							if (hex.terrainAttributes.Contains(resource, 1, false)) {
 								targets.Add(hex.position);
 							}
 						}
 							
						if (targets.Count > 0) {
							evt.positions = targets;
							evt.icon = resource.GetIconPath();
 							TurnSummary.AddEvent(evt, true);
 							// some places have resource
							GenericPopup.Open("UI_INFO", Localization.TranslateDynamic("UI_RESOURCE_FOUND", targets.Count), "UI_OK");
						} else {
							GenericPopup.Open("UI_INFO", "UI_RESOURCE_NOT_FOUND", "UI_OK");
						}
					}
				}
				break;
		}
		// Closing is unconditional, so it also follows the confirm callback.
		ClosePanel();
		
		return ret;
	}

	/// <summary>
	/// Updates the page.
	/// </summary>
	private void UpdatePage()
	{
		// Only one of the Gather and Craft pages is shown, matching the stored item.
		if (resource != null) {
			GameObject pageObject = GameObjectUtils.FindByName(gameObject, "Craft");
			pageObject.SetActive(false);

			pageObject = GameObjectUtils.FindByName(gameObject, "Gather");
			pageObject.SetActive(true);
			
			Text text  = GameObjectUtils.FindByNameGetComponent<Text>(pageObject, "Name");
			text.text = Localization.Translate(resource.name, text);

			text  = GameObjectUtils.FindByNameGetComponent<Text>(pageObject, "Desc");
			text.text = Localization.Translate(resource.description, text);
		
			text  = GameObjectUtils.FindByNameGetComponent<Text>(pageObject, "Info");
			// Builds one sentence: the lead text, the translated name in maroon rich-text colour
			// tags, then the rest of the text.
			text.text = Localization.Translate("UI_RESEARCHING_DESC", text) + " <color=maroon>" + Localization.Translate(resource.name, text) + "</color> " + Localization.Translate("UI_RESEARCHING_REST_DESC", text);
			
			Image icon  = GameObjectUtils.FindByNameGetComponentInChildren<Image>(pageObject, "Image", true);
			icon.sprite = resource.GetIcon();


		} else if (recipe != null) {
			GameObject pageObject = GameObjectUtils.FindByName(gameObject, "Gather");
			pageObject.SetActive(false);

			pageObject = GameObjectUtils.FindByName(gameObject, "Craft");
			pageObject.SetActive(true);
			
			Text text  = GameObjectUtils.FindByNameGetComponent<Text>(pageObject, "Name");
			text.text = Localization.Translate(recipe.name, text);

			text  = GameObjectUtils.FindByNameGetComponent<Text>(pageObject, "Desc");
			text.text = Localization.Translate(recipe.description, text);
		
			// Recepie only info
			text  = GameObjectUtils.FindByNameGetComponent<Text>(pageObject, "Info");
			text.text = Localization.Translate("UI_RESEARCHING_RECIPE_DESC", text) + " <color=maroon>" + Localization.Translate(recipe.name, text) + "</color> " + Localization.Translate("UI_RESEARCHING_RECIPE_REST_DESC", text);
			
			Image icon  = GameObjectUtils.FindByNameGetComponentInChildren<Image>(pageObject, "Image", true);
			icon.sprite = recipe.GetIcon();

			// Only recipes list their ingredients.
			UpdateWorkbenchList();
		}

	}
	
	/// <summary>
	/// Updates the tag table.
	/// </summary>
	private void UpdateWorkbenchList()
	{
		Recipe r = recipe;
		bool b;
		int slotsUsed=0;
		
		GameObject objRoot = GameObjectUtils.FindByName(gameObject, "Primary");
		// Each group has four slots, and entries beyond the fourth are not shown. With two primary
		// materials, slots 0 and 1 are filled and slots 2 and 3 are hidden.
		for(int i=0; i<4; i++) {
			b = r.material1.Count > i;
			if (b) {
				SetReourceSlot(true, r.material1[i], objRoot.transform.GetChild(i).gameObject);
				slotsUsed++;
			}
		}
		
		// hide unused slots
		for(int i=slotsUsed; i<4; i++) {
			SetReourceSlot(false, null, objRoot.transform.GetChild(i).gameObject);
		}
		
		slotsUsed=0;
		objRoot = GameObjectUtils.FindByName(gameObject, "Secondary");
		for(int i=0; i<4; i++) {
			b = r.material2.Count > i;
			if (b) {
				SetReourceSlot(true, r.material2[i], objRoot.transform.GetChild(i).gameObject);
				slotsUsed++;
			}
		}
		
		// hide unused slots
		for(int i=slotsUsed; i<4; i++) {
			SetReourceSlot(false, null, objRoot.transform.GetChild(i).gameObject);
		}

		slotsUsed=0;
		objRoot = GameObjectUtils.FindByName(gameObject, "Catalyst");
		for(int i=0; i<4; i++) {
			b = r.katalisator.Count > i;
			if (b) {
				SetReourceSlot(true, r.katalisator[i], objRoot.transform.GetChild(i).gameObject);
				slotsUsed++;
			}
		}
		
		// hide unused slots
		for(int i=slotsUsed; i<4; i++) {
			SetReourceSlot(false, null, objRoot.transform.GetChild(i).gameObject);
		}
	}
	
	
	/// <summary>
	/// Sets the reource slot.
	/// </summary>
	/// <param name="avaliable">If set to <c>true</c> avaliable.</param>
	/// <param name="tagAdvanced">Tag advanced.</param>
	/// <param name="slotObject">Slot object.</param>
	private void SetReourceSlot(bool avaliable, TagAdvanced tagAdvanced, GameObject slotObject)
	{
		// Hidden slots skip all lookups, which is why tagAdvanced may be null here.
		if (!avaliable) {
			slotObject.SetActive(false);
			return;
		}
		slotObject.SetActive(true);
		
		Image icon = GameObjectUtils.FindByNameGetComponent<Image>(slotObject, "ImageSprite");
		Text text = GameObjectUtils.FindByNameGetComponent<Text>(slotObject, "Text1");
		
		// Shows the tag's icon and the count taken from the TagAdvanced entry.
		icon.sprite = tagAdvanced.tag.GetIcon();
		text.text = tagAdvanced.count.ToString();
	}
}
