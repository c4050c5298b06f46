/*
 * Shows the player's offensive hand, tactical hand and discard pile before a card challenge, and
 * lets the player keep the hand, surrender, or reshuffle once. Setup stores the challenge status,
 * the minigame and two callbacks, shuffles, and passes RefreshScreen to AfterStart; RefreshScreen
 * needs the lists that Start builds. Rollover and rollout events from the list items go to
 * AnimateCards, which shows the hovered card in a zoom slot and reorders its siblings. Each
 * reshuffle option calls Reshuffle, sets reshuffleUsed and refreshes the screen, which disables
 * every reshuffle button.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using HoneyFramework;
using TheAwakening;
using UnityEngine.UI;

public class ReshufflePopup : Panel
{
	GenericPopup.ButtonAction surrender;
	GenericPopup.ButtonAction continuePlaying;
	
	DynamicUIList<Card> offensiveHand;
	DynamicUIList<Card> tacticalHand;
	DynamicUIList<Card> discardPile;
	
	GameObject offensiveCardBase;
	GameObject tacticalCardBase;
	GameObject cardSkillInfoBase;

	GameObject zoomTacticalRoot;
	GameObject offenceInstance;
	GameObject tacticalInstance;
	
	ChallengeStatus playerStatus;
	CardMinigame minigame;
	
	/// <summary>
	/// Set by any of the three reshuffle options. Nothing here clears it, so only one reshuffle is
	/// allowed for each popup.
	/// </summary>
	bool reshuffleUsed;

	static Dictionary<string, int> bpg;

	public override void Start()
	{	
		offensiveCardBase = Resources.Load("UI/ListItems/CardOffenseWrapper") as GameObject;
		tacticalCardBase = Resources.Load("UI/ListItems/CardTacticalWrapper") as GameObject;
		
		GameObject handListOffense = GameObjectUtils.FindByName(this.gameObject, "PlayerHandOffense");
		this.offensiveHand = new DynamicUIList<Card>(this, handListOffense, this.offensiveCardBase);
		this.offensiveHand.UseItemActivationsActions(false);
		
		GameObject handListTactical = GameObjectUtils.FindByName(this.gameObject, "PlayerHandTactical");
		this.tacticalHand = new DynamicUIList<Card>(this, handListTactical, this.tacticalCardBase);
		this.tacticalHand.UseItemActivationsActions(false);
		
		GameObject handListDiscard = GameObjectUtils.FindByName(this.gameObject, "PlayerDiscard");
		// The discard pile reuses the tactical prefab, and RefreshScreen shows it in TacticalCard
		// mode.
		this.discardPile = new DynamicUIList<Card>(this, handListDiscard, this.tacticalCardBase);
		this.discardPile.UseItemActivationsActions(false);
		
		this.zoomTacticalRoot = GameObjectUtils.FindByName(this.gameObject, "ZoomAndInfoTactical");
		
		// Runs after the three lists and the zoom root are set up.
		base.Start();
		
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, this.CardRollover, this);
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOUT, this.CardRollout, this);

		// At difficulty value 0 only the free reshuffle is offered. Any other value offers the two
		// costed options instead: discarding a card, or boosting the enemy.
		if (Difficulty.GetDifficultyFor(DifficultyOptions.Reshuffles) == 0)
		{
			GetButton("ButtonReshuffleDiscard").gameObject.SetActive(false);
			GetButton("ButtonReshuffleEnemy").gameObject.SetActive(false);
			GetButton("ButtonReshuffleFree").gameObject.SetActive(true);
		}
		else
		{
			GetButton("ButtonReshuffleDiscard").gameObject.SetActive(true);
			GetButton("ButtonReshuffleEnemy").gameObject.SetActive(true);
			GetButton("ButtonReshuffleFree").gameObject.SetActive(false);
		}

		Theodor.Instance.Open(Theodor.Lesson.Reshuffle, true);
	}

	public override void ClosePanel()
	{
		base.ClosePanel();
		Theodor.Instance.CloseIf(Theodor.Lesson.Reshuffle);
	}
	
	public void Setup(ChallengeStatus playerStatus, CardMinigame minigame, GenericPopup.ButtonAction surrender, GenericPopup.ButtonAction continuePlaying)
	{
		this.playerStatus = playerStatus;
		this.surrender = surrender;
		this.continuePlaying = continuePlaying;
		this.minigame = minigame;
		
		// The hand is shuffled before it is shown, so the player first sees a freshly dealt hand.
		this.playerStatus.Shuffle();
		this.AfterStart(RefreshScreen);
	}
	
	public void RefreshScreen(object obj = null)
	{
		this.offensiveHand.Update(this.playerStatus.playerSide[CardMinigame.Location.OffensiveHand], DynamicUIItem.Mode.OffensiveCard, true);
		this.tacticalHand.Update(this.playerStatus.playerSide[CardMinigame.Location.TacticalHand], DynamicUIItem.Mode.TacticalCard, true);
		this.discardPile.Update(this.playerStatus.playerSide[CardMinigame.Location.Discard], DynamicUIItem.Mode.TacticalCard, true);
		
		// All three buttons are disabled together, including the hidden ones, so one use locks out
		// every option.
		GetButton("ButtonReshuffleDiscard").interactable = !reshuffleUsed;
		GetButton("ButtonReshuffleEnemy").interactable = !reshuffleUsed;
		GetButton("ButtonReshuffleFree").interactable = !reshuffleUsed;
	}
	
	public void CardRollover(object obj, System.EventArgs e)
	{
		// Events with a payload of another type are ignored.
		HoneyEvent<Card> hevent = e as HoneyEvent<Card>;
		if(hevent != null)
		{
			Card tacticalCard = hevent.t0;
			if(tacticalCard != null)
			{
				AnimateCards(obj, tacticalCard, true);
			}
		}
	}
	
	public void CardRollout(object obj, System.EventArgs e)
	{
		HoneyEvent<Card> hevent = e as HoneyEvent<Card>;
		if(hevent != null)
		{
			Card tacticalCard = hevent.t0;
			if(tacticalCard != null)
			{
				AnimateCards(obj, tacticalCard, false);
			}
		}
	}
	
	public void AnimateCards(object obj, Card card, bool rollOver)
	{
		if(this.tacticalInstance == null)
		{
			// Created on the first rollover and then reused. SetItem below rebinds it to the card
			// under the pointer on both rollover and rollout.
			this.tacticalInstance = GameObject.Instantiate(this.tacticalCardBase);
			this.tacticalInstance.transform.SetParent(this.zoomTacticalRoot.transform);
			this.tacticalInstance.transform.localScale = Vector3.one;
			this.tacticalInstance.transform.localPosition = Vector3.zero;
		}
		DynamicUIItem.SetItem(this.tacticalInstance, card, DynamicUIItem.Mode.TacticalCard);
		
		List<Card> cardCollection = this.playerStatus.GetCardCollection(card);
		// The index is only read in the rollover branch, so 0 on rollout is never used.
		int index = rollOver?cardCollection.IndexOf(card):0;
		Component completedObject = obj as Component;
		if(completedObject == null)
		{
			Debug.LogError("Missing component!");
		}
		Animator completedAnimator = completedObject.gameObject.GetComponentInChildren<Animator>();
		if(completedAnimator == null)
		{
			// missing animator!
			return;
		}
		
		completedAnimator.SetInteger("Selected", rollOver?1:0);
		
		// Maps each card to its active sibling item under the hovered item's parent, keyed by the
		// card in that item's event payload. Inactive items are skipped.
		Dictionary<Card, GameObject> cardObjects = new Dictionary<Card, GameObject>();
		foreach (Transform tr in completedObject.transform.parent)
		{
			if (tr.gameObject.activeSelf)
			{
				DynamicListItemActions actions=(tr.gameObject.GetComponentInChildren<DynamicListItemActions>());
				HoneyEvent<Card> hevent = actions.honeyEvent as HoneyEvent<Card>;
				cardObjects[hevent.t0] = tr.gameObject;
			}
		}

		// The layout group is turned off while a card is hovered and back on at rollout, so it
		// does not rearrange the siblings during the hover.
		HorizontalLayoutGroup completedHorizontalLayoutGroup = cardObjects[card].GetComponentInParent<HorizontalLayoutGroup>();
		if(completedHorizontalLayoutGroup != null)
		{
			completedHorizontalLayoutGroup.enabled = !rollOver;
		}
		// Example: collection [A,B,C,D] with C hovered (index 2). The first loop moves C, then B,
		// then A to the front, giving A,B,C,D. The second loop moves D to the front, giving
		// D,A,B,C. The hovered card ends last, so it is drawn over the others.
		if (rollOver)
		{
			for (int i = index; i >= 0; i--)
			{
				if (cardObjects.ContainsKey(cardCollection[i]))
				{
					cardObjects[cardCollection[i]].transform.SetAsFirstSibling();
				}
			}
			for (int i = index + 1; i < cardCollection.Count; i++)
			{
				if (cardObjects.ContainsKey(cardCollection[i]))
				{
					cardObjects[cardCollection[i]].transform.SetAsFirstSibling();
				}
			}
		}
		else
		{
			// Moving each card to the end in collection order restores A,B,C,D.
			for (int i = 0; i < cardCollection.Count; i++)
			{
				if (cardObjects.ContainsKey(cardCollection[i]))
				{
					cardObjects[cardCollection[i]].transform.SetAsLastSibling();
				}
			}
		}
	}
	
	protected override bool ButtonClick(Selectable button)
	{
		// The base result is kept for any button not named below. Each named button sets handled
		// to true.
		bool handled = base.ButtonClick(button);
		
		switch(button.name)
		{
		// The continue callback runs before the panel closes. The Challenge lesson is opened
		// afterwards.
		case "ButtonKeep":
			if(continuePlaying != null)
			{
				continuePlaying();
			}
			ClosePanel();
			Theodor.Instance.Open(Theodor.Lesson.Challenge, false);
			handled = true;
			break;
		// Each reshuffle and surrender button only opens a confirmation popup. The matching method
		// is passed as the continue action.
		case "ButtonReshuffleFree":
			GenericPopup.Open("UI_WARNING", "UI_ARE_YOU_SURE_YOU_WANT_FREE_RESHUFFLE", "UI_CANCEL", null, "UI_CONTINUE", FreeReshuffle);
			handled = true;
			break;
		case "ButtonReshuffleEnemy":
			GenericPopup.Open("UI_WARNING", "UI_ARE_YOU_SURE_YOU_WANT_BOOST_ENEMY_BY_RESHUFFLE", "UI_CANCEL", null, "UI_CONTINUE", ReshuffleBoostEnemy);
			handled = true;
			break;
		case "ButtonReshuffleDiscard":
			GenericPopup.Open("UI_WARNING", "UI_ARE_YOU_SURE_YOU_WANT_DISCARD_FOR_RESHUFFLE", "UI_CANCEL", null, "UI_CONTINUE", ReshuffleDiscard);
			handled = true;
			break;
		case "ButtonSurrender":
			GenericPopup.Open("UI_WARNING", "UI_FORFEIT_CHALLENGE", "UI_CANCEL", null, "UI_CONTINUE", Surrender);
			handled = true;
			break;
		}
		
		return handled;
	}
	
	public void Surrender()
	{
		if(surrender != null)
		{
			surrender();
		}
		ClosePanel();
	}
	
	public void FreeReshuffle()
	{
		Reshuffle();
		reshuffleUsed = true;
		RefreshScreen();
	}
	
	public void ReshuffleBoostEnemy()
	{
		Reshuffle();
		reshuffleUsed = true;
		RefreshScreen();
		// The flag is set on the minigame after the refresh. The popup itself shows nothing for
		// it.
		minigame.enemyGetCardBoost = true;
	}
	
	public void ReshuffleDiscard()
	{
		Reshuffle();
		reshuffleUsed = true;

		// Random.Range with ints returns 0 to 99, so each hand has a 50 percent chance. If the
		// chosen hand is empty, no card is discarded, and the code does not fall back to the other
		// hand.
		if(Random.Range(0,100) < 50)
		{
			if (this.playerStatus.playerSide[CardMinigame.Location.OffensiveHand].Count > 0)
			{
				Card card = this.playerStatus.playerSide[CardMinigame.Location.OffensiveHand][0];
				playerStatus.playerSide[CardMinigame.Location.Discard].Add(card);
				playerStatus.playerSide[CardMinigame.Location.OffensiveHand].Remove(card);
			}
		}
		else
		{
			if (this.playerStatus.playerSide[CardMinigame.Location.TacticalHand].Count > 0)
			{
				Card card = this.playerStatus.playerSide[CardMinigame.Location.TacticalHand][0];
				playerStatus.playerSide[CardMinigame.Location.Discard].Add(card);
				playerStatus.playerSide[CardMinigame.Location.TacticalHand].Remove(card);
			}
		}
		
		RefreshScreen();
	}
	
	/// <summary>
	/// Reshuffles the player side until the tactical hand holds at least one card that was not in
	/// it before. It gives up after five tries.
	/// </summary>
	public void Reshuffle()
	{
		const int maxRetries = 5;
		int tries = maxRetries;
		List<Card> previousHand = playerStatus.playerSide[CardMinigame.Location.TacticalHand];
		// With an empty tactical hand, no reshuffle is tried.
		if(previousHand.Count == 0)
		{
			return;
		}
		// Copied so the check compares against the old contents, not whatever the list holds after
		// shuffling.
		previousHand = new List<Card>(previousHand);
		// The post-decrement test runs the loop body exactly five times.
		while(tries-- > 0)
		{
			playerStatus.ShufflePlayerOnly();
			List<Card> newHand = playerStatus.playerSide[CardMinigame.Location.TacticalHand];
			foreach(Card card in newHand)
			{
				if(!previousHand.Contains(card))
				{
					return; // card found within newHand, so reshuffle successful!
				}
			}
		}
		// If all five tries return only old tactical cards, the first tactical card and the first
		// offensive card swap hands. Each is appended at the end of the other hand, so the
		// tactical hand still changes.
		Card wasTactical = this.playerStatus.playerSide[CardMinigame.Location.TacticalHand][0];
		this.playerStatus.playerSide[CardMinigame.Location.TacticalHand].RemoveAt(0);
		Card wasOffensive = this.playerStatus.playerSide[CardMinigame.Location.OffensiveHand][0];
		this.playerStatus.playerSide[CardMinigame.Location.OffensiveHand].RemoveAt(0);
		this.playerStatus.playerSide[CardMinigame.Location.TacticalHand].Add(wasOffensive);
		this.playerStatus.playerSide[CardMinigame.Location.OffensiveHand].Add(wasTactical);
	}
}
