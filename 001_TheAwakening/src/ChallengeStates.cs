/*
 * Holds the shared pieces of the card challenge state machine: a base state with a static minigame
 * reference and a factory from StateEnum to concrete states, plus ChallengeStatus, the per-side
 * card locations, fight order and cards-to-play counts. The copy constructor rebuilds every card
 * through new Card(c) and starts with an empty fight order. Shuffle pools each side's hand-related
 * cards, splits them between offensive and tactical hands, then trims the hands to a
 * difficulty-based cap into Discard. CleanupNewCards moves discarded cards whose defense is below
 * 1 into Graveyard.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;

public class ChallengeStateBase : StateBase
{
	public enum StateEnum
	{
		RoundPreparation,
		PlayerTurn,
		EnemyTurn,
		Fight,
		Fight2
	}

	/// <summary>
	/// Static and shared by every state instance, so it must be assigned before any state runs.
	/// </summary>
	public static CardMinigame minigame;

	public static ChallengeStateBase Factory(StateEnum state)
	{
		switch (state)
		{
			case StateEnum.RoundPreparation: return new StateRoundPreparation();
			case StateEnum.PlayerTurn: return new StatePlayerTurn();
			case StateEnum.EnemyTurn: return new StateEnemyTurn();
			case StateEnum.Fight: return new StateFight();
			// Fight2 is the same StateFight class, marked as the second phase.
			case StateEnum.Fight2: return new StateFight() { fightPhaseIndex = 2 };
		}
		// Reached only for values outside the listed cases.
		return null;
	}
}

public class ChallengeStatus
{
	/// <summary>
	/// The constructors create lists for location values 0 to 4; every lookup elsewhere assumes its
	/// location has an entry.
	/// </summary>
	public Dictionary<CardMinigame.Location, List<Card>> playerSide = new Dictionary<CardMinigame.Location, List<Card>>();
	public Dictionary<CardMinigame.Location, List<Card>> enemySide = new Dictionary<CardMinigame.Location, List<Card>>();
	public List<Card> fightOrder = new List<Card>();

	public int playerCardsToPlay;
	public int enemyCardsToPlay;

	public ChallengeStatus()
	{
		for (int i = 0; i < 5; i++)
		{
			CardMinigame.Location cl = (CardMinigame.Location)i;
			playerSide[cl] = new List<Card>();
			enemySide[cl] = new List<Card>();
		}
	}

	public ChallengeStatus(ChallengeStatus source)
	{
		for (int i = 0; i < 5; i++)
		{
			CardMinigame.Location cl = (CardMinigame.Location)i;
			playerSide[cl] = CloneList(source.playerSide[cl]);
			enemySide[cl] = CloneList(source.enemySide[cl]);
		}
		// The fight order is not copied; the copy starts with it empty.
		fightOrder = new List<Card>();
		playerCardsToPlay = source.playerCardsToPlay;
		enemyCardsToPlay = source.enemyCardsToPlay;
	}

	public List<Card> CloneList(List<Card> cardList)
	{
		List<Card> newList = new List<Card>();
		foreach (Card c in cardList)
		{
			// Each card is rebuilt with the Card copy constructor, so the new lists hold different
			// Card objects from the source.
			newList.Add(new Card(c));
		}
		return newList;
	}

	public void Shuffle()
	{
		Shuffle(playerSide, true);
		Shuffle(enemySide, false);
		fightOrder.Clear();
	}

	public void ShufflePlayerOnly()
	{
		// Unlike Shuffle, this leaves the enemy side and fightOrder untouched.
		Shuffle(playerSide, true);
	}

	void Shuffle(Dictionary<CardMinigame.Location, List<Card>> collection, bool player)
	{
		List<Card> tempList = new List<Card>();
		// Pools and empties locations 0 to 3; location 4 is left as it was.
		for (int i = 0; i < 4; i++)
		{
			CardMinigame.Location cl = (CardMinigame.Location)i;
			tempList.AddRange(collection[cl]);
			collection[cl].Clear();
		}
		int cardCount = tempList.Count;
		// Offense is capped at the rounded-up half and tactics at the rounded-down half, and once
		// one hand hits its cap the rest go to the other, so 7 cards always end as 4 offensive and
		// 3 tactical.
		int offenseMax = (cardCount + 1) / 2;
		int tacticMax = cardCount / 2;
		foreach (Card c in tempList)
		{
			// Confusion and both boosts are reset for every reshuffled card.
			c.Confused = false;
			c.defenseBoost = 0;
			c.offenseBoost = 0;
			if (collection[CardMinigame.Location.OffensiveHand].Count == offenseMax)
			{
				collection[CardMinigame.Location.TacticalHand].Add(c);
			}
			else if (collection[CardMinigame.Location.TacticalHand].Count == tacticMax)
			{
				collection[CardMinigame.Location.OffensiveHand].Add(c);
			}
			else
			{
				if (UnityEngine.Random.Range(0f, 1f) < 0.5f)
				{
					collection[CardMinigame.Location.OffensiveHand].Add(c);
				}
				else
				{
					collection[CardMinigame.Location.TacticalHand].Add(c);
				}
			}
		}

		int cardLimit = Difficulty.GetDifficultyFor(DifficultyOptions.GroupLimits);
		// A limit of 0 or below means no cap; 1 gives 16 for the player and 25 for the enemy, 2
		// gives 12 and 25, any other positive value gives 10.
		if (cardLimit > 0)
		{
			int max = 10;
			switch(cardLimit)
			{
				case 1:
					if(player)
					{
						max = 16;
					}
					else
					{
						max = 25;
					}
				break;
				case 2:
					if(player)
					{
						max = 12;
					}
					else
					{
						max = 25;
					}
					break;
			}
			// Removes a random card from the larger hand, tactical on a tie, into Discard until
			// both hands total at most max; 9 and 9 with max 16 goes to 9/8, then 8/8.
			while (collection[CardMinigame.Location.OffensiveHand].Count + collection[CardMinigame.Location.TacticalHand].Count > max)
			{
				int ohc = collection[CardMinigame.Location.OffensiveHand].Count;
				int thc = collection[CardMinigame.Location.TacticalHand].Count;
				if (ohc > thc)
				{
					int index = UnityEngine.Random.Range(0, ohc);
					collection[CardMinigame.Location.Discard].Add(collection[CardMinigame.Location.OffensiveHand][index]);
					collection[CardMinigame.Location.OffensiveHand].RemoveAt(index);
				}
				else
				{
					int index = UnityEngine.Random.Range(0, thc);
					collection[CardMinigame.Location.Discard].Add(collection[CardMinigame.Location.TacticalHand][index]);
					collection[CardMinigame.Location.TacticalHand].RemoveAt(index);
				}
			}
		}
	}

	public CardMinigame.Location GetCardLocation(Card c)
	{
		foreach (var v in playerSide)
		{
			if (v.Value.Contains(c))
			{
				return v.Key;
			}
		}
		foreach (var v in enemySide)
		{
			if (v.Value.Contains(c))
			{
				return v.Key;
			}
		}
		// MAX signals that the card is on neither side.
		return CardMinigame.Location.MAX;
	}

	public List<Card> GetCardCollection(Card c)
	{
		// fightOrder is checked first, so a card listed there returns fightOrder even if a side
		// list also holds it.
		if (fightOrder.Contains(c))
		{
			return fightOrder;
		}
		foreach (var v in playerSide)
		{
			if (v.Value.Contains(c))
			{
				return v.Value;
			}
		}
		foreach (var v in enemySide)
		{
			if (v.Value.Contains(c))
			{
				return v.Value;
			}
		}
		return null;
	}

	public List<Card> GetPlayableCards(bool forPlayer)
	{
		// A new list, offensive cards first; adding to or removing from it leaves the side's own
		// lists unchanged.
		List<Card> cardsToPlay = new List<Card>();
		if (forPlayer)
		{
			cardsToPlay.AddRange(playerSide[CardMinigame.Location.OffensiveHand]);
			cardsToPlay.AddRange(playerSide[CardMinigame.Location.TacticalHand]);
		}
		else
		{
			cardsToPlay.AddRange(enemySide[CardMinigame.Location.OffensiveHand]);
			cardsToPlay.AddRange(enemySide[CardMinigame.Location.TacticalHand]);
		}
		return cardsToPlay;
	}

	public void CleanupNewCards()
	{
		CleanupNewCards(playerSide);
		CleanupNewCards(enemySide);
	}

	void CleanupNewCards(Dictionary<CardMinigame.Location, List<Card>> side)
	{
		List<Card> graveyard = side[CardMinigame.Location.Graveyard];
		List<Card> discard = side[CardMinigame.Location.Discard];
		
		int c = discard.Count;
		// Walks backwards so RemoveAt never shifts an index not yet visited.
		for (int i = c - 1; i >= 0; i--)
		{
			if (discard[i].GetDefense() < 1)
			{
				graveyard.Add(discard[i]);
				discard.RemoveAt(i);
			}
		}
	}
}
