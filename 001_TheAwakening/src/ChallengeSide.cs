/*
 * Mirrors one side of a card challenge, player or opponent, onto three UI lists (offensive hand,
 * tactical hand, discard) and two text counters. The constructor picks face-up or card-back
 * prefabs once, based on handsVisible. Update re-reads that side's card lists from a
 * ChallengeStatus and refreshes lists, card visibility flags and counters. FindActionFor maps a
 * card back to its UI item by searching the three lists.
 */
using UnityEngine;
using System.Collections.Generic;
using TheAwakening;
using UnityEngine.UI;
using HoneyFramework;

	public class ChallengeSide
	{
		/// <summary>
		/// Prefabs are loaded when each instance is created; coverCardBase serves both hidden hands
		/// and the discard pile.
		/// </summary>
		GameObject offensiveCardBase = Resources.Load("UI/ListItems/CardOffenseWrapper") as GameObject;
		GameObject tacticalCardBase = Resources.Load("UI/ListItems/CardTacticalWrapper") as GameObject;
		GameObject coverCardBase = Resources.Load("UI/ListItems/CardBackWrapper") as GameObject;
		DynamicUIList<Card> offensiveHand;
		DynamicUIList<Card> tacticalHand;
		DynamicUIList<Card> discardedCards;
		Text cardsToPlay;
		Text discardCount;
		bool handsVisible;

		public ChallengeSide(Panel owner, GameObject offenseHand, GameObject tacticHand, GameObject discard, bool handsVisible, GameObject cardsToPlay, Text discardCount)
		{
			// With handsVisible false both hands use the card-back prefab, so that side's cards
			// render face down.
			offensiveHand = new DynamicUIList<Card>(owner, offenseHand, handsVisible ? offensiveCardBase : coverCardBase, true);
			tacticalHand = new DynamicUIList<Card>(owner, tacticHand, handsVisible ? tacticalCardBase : coverCardBase, true);
			discardedCards = new DynamicUIList<Card>(owner, discard, coverCardBase, true);
			this.discardCount = discardCount;
			// The cards-to-play counter arrives as a GameObject and its Text component is taken
			// here, while the discard counter is passed as Text already.
			this.cardsToPlay = cardsToPlay.GetComponent<Text>();
			offensiveHand.UseItemActivationsActions(false);
			tacticalHand.UseItemActivationsActions(false);
			discardedCards.UseItemActivationsActions(false);
			this.handsVisible = handsVisible;
		}

		public void Update(ChallengeStatus cs, bool playerSide)
		{
			// The indexers below need OffensiveHand, TacticalHand and Discard entries in the
			// chosen dictionary.
			Dictionary<CardMinigame.Location, List<Card>> side = playerSide ? cs.playerSide : cs.enemySide;
			offensiveHand.Update(side[CardMinigame.Location.OffensiveHand], handsVisible ? DynamicUIItem.Mode.OffensiveCard: DynamicUIItem.Mode.CardCover, false, handsVisible);
			// Keeps each card's own isVisible flag in step with how its list is rendered.
			side[CardMinigame.Location.OffensiveHand].ForEach(o => o.isVisible = handsVisible);

			tacticalHand.Update(side[CardMinigame.Location.TacticalHand], handsVisible ? DynamicUIItem.Mode.TacticalCard : DynamicUIItem.Mode.CardCover, false, handsVisible);
			side[CardMinigame.Location.TacticalHand].ForEach(o => o.isVisible = handsVisible);

			// Discard is always drawn as card backs, yet its cards' isVisible flags below still
			// follow handsVisible.
			discardedCards.Update(side[CardMinigame.Location.Discard], DynamicUIItem.Mode.CardCover, false, false);

			side[CardMinigame.Location.Discard].ForEach(o => o.isVisible = handsVisible);

			discardCount.text = side[CardMinigame.Location.Discard].Count.ToString();

			if (playerSide)
			{
				cardsToPlay.text = cs.playerCardsToPlay.ToString();
			}
			else
			{
				cardsToPlay.text = cs.enemyCardsToPlay.ToString();
			}
		}

		public DynamicListItemActions FindActionFor(Card card)
		{
			// Searches tactical, then offensive, then discard, and returns the first match, or
			// null if the card is in none.
			DynamicListItemActions action = tacticalHand.FindActionFor(card);
			if (action == null)
			{
				action = offensiveHand.FindActionFor(card);
			}

			if (action == null)
			{
				action = discardedCards.FindActionFor(card);
			}
			return action;
		}
	}
