/*
 * Drives the research tree panel, which has three pages of buttons named after tags (TAG_) or
 * recipes (REC_). UpdateVisibility shows the current page's object and calls UpdatePage, which
 * marks each visible button as complete, available or locked and shows its cost and the player's
 * progress. Clicking an unlockable button opens ResearchConfirm with UnlockCallback, which unlocks
 * the item and refreshes the page. Clicking a tag that is unlocked, or whose parent is unlocked,
 * scouts visible hexes for that resource instead. The Theodor Research lesson opens with the panel
 * and closes with it.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using TheAwakening;
using HoneyFramework;


public class Research : Panel 
{
	/// <summary>
	/// Each value's name matches a child object that UpdateVisibility toggles; MAX only bounds that
	/// loop.
	/// </summary>
	private enum Page 
	{
		Gathering,
		Crafting,
		Constructing,
		MAX
	}
	
	private Page curentPage;
	private Image progressImage;
	private Text progressText;
	private Text pointsAvaliable;
	private Text title;


	/// <summary>
	/// Start this instance.
	/// </summary>
	public override void Start()
	{
		base.Start();
		
		GameObject progress = GameObjectUtils.FindByName(gameObject, "Progress");
		progressImage  = GameObjectUtils.FindByNameGetComponent<Image>(progress, "ResearchProgressFill");
		progressText = GameObjectUtils.FindByNameGetComponent<Text>(progress, "Text");
		pointsAvaliable = GameObjectUtils.FindByNameGetComponent<Text>(progress, "ResearchPoints");
		title = GameObjectUtils.FindByNameGetComponentInChildren<Text>(gameObject, "Heading");
		UpdateVisibility();
		UpdatePage();

		// Closing first clears any other lesson before the Research one opens.
		Singleton<Theodor>.Instance.Close();
		Singleton<Theodor>.Instance.Open(Theodor.Lesson.Research, false);
	}

	public override void ClosePanel()
	{
		base.ClosePanel();
		Singleton<Theodor>.Instance.CloseIf(Theodor.Lesson.Research);
	}

	/// <summary>
	/// Unlocks the callback.
	/// </summary>
	/// <param name="t">The resource tag.</param>
	/// <param name="r">The recipe.</param>
	public void UnlockCallback(Tag t, Recipe r)
	{
		// A tag wins when both are passed; when neither is passed, nothing happens.
		if (t != null) {
			Player.GetInstance().UnlockResource(t);
			UpdatePage();
			// Takes the first Item whose sourceTag is this tag and adds a clone of it, with 5, to
			// the village.
			Item item = Item.list.Find(o => o.sourceTag == t);
			
			Player.GetInstance().village.Get().AddEntity(item.Clone(), 5);

		} else if (r != null) {
			Player.GetInstance().UnlockRecipe(r);
			UpdatePage();
		}
	}

	/// <summary>
	/// Buttons the click.
	/// </summary>
	/// <returns><c>true</c>, if click was buttoned, <c>false</c> otherwise.</returns>
	/// <param name="button">Button.</param>
	protected override bool ButtonClick(Selectable button)
	{
		Tag tagToUnlock = null;
		Recipe recipeToUnlock = null;
		
		// A tag needs at least one unlock point before the confirm dialog opens. Recipes go
		// through regardless, and ResearchConfirm hides its confirm button when points are short.
		if ((Player.GetInstance().unlockPoints > 0) && (button.name.StartsWith("TAG_"))) {
			tagToUnlock = Tag.Get(button.name);
			// A tag is kept only when it is still locked and has no parent or an unlocked parent;
			// for example, a locked child of a locked tag is dropped.
			if (Player.GetInstance().IsUnlocked(tagToUnlock) || // already unlocked!
			    tagToUnlock.parent != null && !Player.GetInstance().IsUnlocked(tagToUnlock.parent) // parent avaliable but not unlocked!
			    ) {
				tagToUnlock = null;
			}
		}

		if (button.name.StartsWith("REC_")) {
			recipeToUnlock = Recipe.Get(button.name);
			if (Player.GetInstance().IsUnlocked(recipeToUnlock) || // already unlocked!
			    recipeToUnlock.parent != null && !Player.GetInstance().IsUnlocked(recipeToUnlock.parent) // parent avaliable but not unlocked!
			    ) {
				recipeToUnlock = null;
			}
		}
		
		if (tagToUnlock != null || recipeToUnlock != null) {
			ResearchConfirm popup = GUIManager.OpenPanel(GUIManager.Panels.ResearchConfirm, GUIManager.UILayer.LayerOverlays) as ResearchConfirm;
			popup.Setup(tagToUnlock, recipeToUnlock, UnlockCallback);
		} else {
			// Reached for every click that opened no dialog, page toggles included.
			Tag t = Tag.Get(button.name);
			if (t != null) {
				// Scouting needs the tag or its parent to be unlocked, so a locked child of an
				// unlocked parent can still be scouted, for example when no unlock points remain.
				if (Player.GetInstance().IsUnlocked(t) || 
				    (t.parent != null && Player.GetInstance().IsUnlocked(t.parent) )
				    ) {
					string iconPath = t.GetIconPath();
					// scout resource we haven't seen yet
					if ((TurnSummary.GetPastEvents() == null) || (TurnSummary.GetPastEvents().Find(o => (o.type == TurnSummary.Type.ResourceSpotted && o.icon == iconPath)) == null)) {
 					
 						TurnSummaryEvent evt = new TurnSummaryEvent();
						evt.type = TurnSummary.Type.ResourceSpotted;
						evt.data = 0;
						
 						List<Vector3i> targets = new List<Vector3i>();
 						foreach(Hex hex in World.GetInstance().land){
 							// Hexes the player cannot see are skipped, so the count only covers
 							// visible land.
 							if (hex.visibility == Hex.Visibility.NotVisible) continue;
 							
 							if (hex.terrainAttributes.Contains(t, 1, false)) {
 								targets.Add(hex.position);
 							}
 						}
 							
						if (targets.Count > 0) {
							evt.positions = targets;
							evt.icon = t.GetIconPath();
 							// The event keeps every matching position and the icon path, which is
 							// what the check above matches on later.
 							TurnSummary.AddEvent(evt, true);
 							// some places have t
							GenericPopup.Open("UI_INFO", Localization.TranslateDynamic("UI_RESOURCE_FOUND", targets.Count), "UI_OK");
						} else {
							GenericPopup.Open("UI_INFO", "UI_RESOURCE_NOT_FOUND", "UI_OK");
						}
					}
				}
			}
		}
		
		// The base click runs after the unlock and scout logic; page toggles and close are then
		// handled by name.
		bool ret = base.ButtonClick(button);
		
		switch(button.name)
		{
			case "ToggleGathering":
				curentPage = Page.Gathering;
				UpdateVisibility();
				break;
				
			case "ToggleCrafting":
				curentPage = Page.Crafting;
				UpdateVisibility();
				break;
			case "ToggleConstruction":
				curentPage = Page.Constructing;
				UpdateVisibility();
				break;
			case "ButtonClose":		
				ClosePanel();			
				break;
		}
		
		return ret;
	}
	
	
	/// <summary>
	/// Updates the visibility.
	/// </summary>
	private void UpdateVisibility()
	{
		// Exactly one page object stays active; the loop needs a child named after each Page
		// value.
		for(int i = 0; i < (int)Page.MAX; i++)
		{
			GameObject go = GameObjectUtils.FindByName(gameObject, ((Page)i).ToString());
			go.SetActive(curentPage == (Page)i);
		}
		
		switch(curentPage)
		{
			case Page.Gathering:
				title.text = Localization.Translate("UI_RESEARCH_GATHERING");
				break;
			case Page.Crafting:
				title.text = Localization.Translate("UI_RESEARCH_CRAFTING");
				break;
			case Page.Constructing:
				title.text = Localization.Translate("UI_RESEARCH_CONSTRUCTING");
				break;
		}
		// UpdatePage skips inactive buttons, so it must run after the toggle to refresh the page
		// that is now shown.
		UpdatePage();
	}
	
	
	
	/// <summary>
	/// Updates the page.
	/// </summary>
	private void UpdatePage()
	{
		// Read once so every button is compared against the same point count.
		int avaliablePoints = Player.GetInstance().unlockPoints;
		foreach(KeyValuePair<string, Selectable> button in screenButtons)
		{	
			// skip hidden categories
			if (!button.Value.gameObject.activeInHierarchy) continue;

			// The Gathering page handles only TAG_ buttons, and the other two pages handle only
			// REC_ buttons. Recipes are found by OIDstring rather than Recipe.Get.
			if (curentPage == Page.Gathering) {
				if (button.Key.StartsWith("TAG_")) {
					Tag t = Tag.Get(button.Key);
					if (t == null) {
						Debug.LogError("Tag " + button.Key + " not found! it seems like UI design is off sync with database!");
						continue;
					}
					
					if (Player.GetInstance().IsUnlocked(t)) {
						MakeItComplete(button.Value);
						ShowCost(button.Value.gameObject, t, true, avaliablePoints);
					} else if (t.parent == null || Player.GetInstance().IsUnlocked(t.parent) ) { // parent avaliable but not unlocked!
						// Cost is requiresResearch minus one. With requiresResearch 3 and 2 points
						// the button glows; with 1 point it does not.
						MakeItAvaliable(button.Value, t.requiresResearch - 1 <= avaliablePoints);
						ShowCost(button.Value.gameObject, t, false, avaliablePoints);
					} else {
						MakeItUnavaliable(button.Value);
						ShowCost(button.Value.gameObject, t, false, avaliablePoints);
					}
					
					// set name for identification
					GliphExtras gLiphExtras = button.Value.gameObject.GetComponent<GliphExtras>();
					// The component is added on the first refresh and reused after that, and it
					// holds the button key.
					if (gLiphExtras == null) {
						gLiphExtras = button.Value.gameObject.AddComponent<GliphExtras>();
						gLiphExtras.itemIdentifier = button.Key;
					} else {
						gLiphExtras.itemIdentifier = button.Key;
					}
				}
			} else if (button.Key.StartsWith("REC_")) {
				Recipe r = Recipe.list.Find(o => o.OIDstring == button.Key);
				if (r == null) {
					Debug.LogError("Recipe " + button.Key + " not found! it seems like UI design is off sync with database!");
					continue;
				}
				
				if (Player.GetInstance().IsUnlocked(r)) {
					MakeItComplete(button.Value);
					ShowCost(button.Value.gameObject, r, true, avaliablePoints);
				} else if (r.parent == null || Player.GetInstance().IsUnlocked(r.parent) ) { // parent avaliable but not unlocked!
					MakeItAvaliable(button.Value, r.requiresResearch - 1 <= avaliablePoints);
					ShowCost(button.Value.gameObject, r, false, avaliablePoints);
				} else {
					MakeItUnavaliable(button.Value);
					ShowCost(button.Value.gameObject, r, false, avaliablePoints);
				}
				
				// set name for identification
				GliphExtras gLiphExtras = button.Value.gameObject.GetComponent<GliphExtras>();
				if (gLiphExtras == null) {
					gLiphExtras = button.Value.gameObject.AddComponent<GliphExtras>();
					gLiphExtras.itemIdentifier = button.Key;
				} else {
					gLiphExtras.itemIdentifier = button.Key;
				}
			}
		}
		
		// The fill, progress text and free points are set after the loop, whichever page is shown.
		float progress = Player.GetInstance().GetResearchProgress();
		progressImage.fillAmount = progress;
		progressText.text = Player.GetInstance().researchPoints + "/" + Player.GetInstance().NextResearchCost();
		pointsAvaliable.text = Player.GetInstance().unlockPoints.ToString();
	}



	private void MakeItComplete(Selectable button)
	{
		button.interactable = true;
		
		// Animator Mode 0 marks complete; MakeItAvaliable uses 1 or 2 and MakeItUnavaliable uses
		// 3, each followed by the Normal trigger.
		Animator animator = button.gameObject.GetComponent<Animator>();
		if (animator != null) {
			animator.SetInteger("Mode", 0);
			animator.SetTrigger("Normal");
		} else {
			Debug.LogError("Missing animator on " + button.name);
		}
		
		Image img = GameObjectUtils.FindByNameGetComponent<Image>(button.gameObject, "Icon");
		// Complete icons use the circle mask and available ones the grayscale variant; locked ones
		// keep whatever material they already had.
		img.material = MHMaterialLibrary.GetMaterial ("UI-MaskCircle");
	}


	
	/// <summary>
	/// Makes it avaliable >.
	/// </summary>
	/// <param name="button">Button to setup.</param>
	/// <param name="glow">Make the button glow?</param>
	private void MakeItAvaliable(Selectable button, bool glow)
	{
		button.interactable = true;
		
		Animator animator = button.gameObject.GetComponent<Animator>();
		if (animator != null) {
			if (glow) {
				animator.SetInteger("Mode", 1);
			} else {
				animator.SetInteger("Mode", 2);
			}
			animator.SetTrigger("Normal");
		} else {
			Debug.LogError("Missing animator on " + button.name);
		}
		
		Image img = GameObjectUtils.FindByNameGetComponent<Image>(button.gameObject, "Icon");
		img.material = MHMaterialLibrary.GetMaterial ("UI-MaskCircleGrayscale");
	}
	
	/// <summary>
	/// Makes it unavaliable.
	/// </summary>
	/// <param name="button">Button to setup.</param>
	private void MakeItUnavaliable(Selectable button)
	{
		button.interactable = false;
		
		Animator animator = button.gameObject.GetComponent<Animator>();
		if (animator != null) {
			animator.SetInteger("Mode", 3);
			animator.SetTrigger("Normal");
		} else {
			Debug.LogError("Missing animator on " + button.name);
		}
	}
	
	
	/// <summary>
	/// Show the cost.
	/// </summary>
	/// <param name="root">Button game object.</param>
	/// <param name="source">The Tag or the Recipe.</param>
	private void ShowCost(GameObject root, object source, bool paid, int avaliablePoints)
	{
		// Stays 0 when the source is neither a Tag nor a Recipe, which hides the badge.
		int cost = 0;
		if (source is Tag) {
			Tag t = source as Tag;
			cost = t.requiresResearch - 1;
		} else if (source is Recipe) {
			Recipe r = source as Recipe;
			cost = r.requiresResearch - 1;
		}
		
		Image bgImage = GameObjectUtils.FindByNameGetComponent<Image>(root, "CostBg");
		if (bgImage) {
			// Cost 0 (requiresResearch 1) hides the badge. Paid costs are white, affordable ones
			// green-tinted and the rest red-tinted.
			if (cost < 1) { // hide no cost 
				bgImage.gameObject.SetActive(false);
				return;
			} else if (paid) {
				bgImage.color = Color.white;
			} else if (cost <= avaliablePoints) {
				// Lerping 0.7 of the way from white towards green gives (0.3, 1, 0.3, 1), a pale
				// green.
				bgImage.color = Vector4.Lerp(Vector4.one, Color.green, 0.7f);
			} else {
				bgImage.color = Vector4.Lerp(Vector4.one, Color.red, 0.7f);
			}
			
			TextMeshProUGUI text = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(bgImage.gameObject, "Cost");
			text.text = cost.ToString();
		}
		
	}
}
