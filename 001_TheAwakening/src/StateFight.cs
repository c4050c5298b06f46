/*
 * Resolves one fight phase over challengeStatus.fightOrder, stepping from the last card toward the
 * first, one attack per Update while no animation runs. Confused cards skip their attack and lose
 * the flag. Targets come from GetTargetForAttack, which prefers the nearest opposing cards in the
 * order and otherwise falls back to the opponent's hands. After phase 1 it moves to phase 2 only
 * if both sides still have cards outside the graveyard; otherwise, and after phase 2, it returns
 * to RoundPreparation.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;

public class StateFight : ChallengeStateBase 
{
	/// <summary>
	/// 1 or 2; Factory sets 2 for Fight2, and it is shown as "n/2" in the phase message.
	/// </summary>
	public int fightPhaseIndex = 1;
	/// <summary>
	/// Current attacker; null before the walk starts and after it passes the first card.
	/// </summary>
	Card fighter;

	public override void EnterStart()
	{
		base.EnterStart();

		minigame.ShowMessage(Localization.Translate("UI_FIGHT_PHASE") + " " + fightPhaseIndex.ToString() + "/2");

		List<Card> fightList = minigame.challengeStatus.fightOrder;

		foreach (Card c in fightList)
		{
			// Cleared at phase start because the Blunt check below reads producedDmg.
			c.producedDmg = 0;
		}
	}

	public override void Update()
	{
		base.Update();
		if (minigame.AnimationsInProgress())
		{
			return;
		}
		List<Card> fightList = minigame.challengeStatus.fightOrder;
		if (fighter == null)
		{
			if (fightList.Count > 0)
			{
				fighter = fightList[fightList.Count - 1];
			}
			else
			{
				stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.RoundPreparation));
				return;
			}
		}
		else
		{
			//if damage dealth begin from the end
			bool forEnd = (fighter.dmgForm == Card.DmgForm.Blunt && fighter.producedDmg >= 1) ;
			if (!forEnd)
			{
				// If the fighter is no longer in the list, IndexOf returns -1 and the walk ends.
				int nextIndex = fightList.IndexOf(fighter);
				if (nextIndex > 0)
				{
					fighter = fightList[nextIndex - 1];
				}
				else
				{
					fighter = null;
				}
			}
		}

		if (fighter == null)
		{
			//stop fight if player or enemy doesnt have any cards to fight
			bool playersContinueFigth = false;
			bool enemyContinueFigth = false;
			foreach (var v in minigame.challengeStatus.playerSide)
			{
				if (v.Key != CardMinigame.Location.Graveyard)
				{
					if (v.Value.Count > 0)
					{
						playersContinueFigth = true;
						break;
					}
				}
			}
			foreach (var v in minigame.challengeStatus.enemySide)
			{
				if (v.Key != CardMinigame.Location.Graveyard)
				{
					if (v.Value.Count > 0)
					{
						enemyContinueFigth = true;
						break;
					}
				}
			}

			// Phase 2 always ends the fight; phase 1 ends early if either side has nothing left
			// outside the graveyard.
			if (fightPhaseIndex == 2 || !playersContinueFigth || !enemyContinueFigth)
			{
				//finished with attacking
				stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.RoundPreparation));
			}
			else
			{
				stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.Fight2));
			}
		}
		else
		{
			//found atacker card
			if (fighter.Confused)
			{
				// Clearing the flag means the card can attack on its next turn in the order.
				fighter.Confused = false;
			}
			else
			{
				//ok, attack first existing opposit card 
				Card target = GetTargetForAttack(fighter);
				// With no target anywhere the phase ends at once.
				if (target == null)
				{
					//attack state finished
					stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.RoundPreparation));
					return;
				}
				minigame.cardTranzitor.ResolveTwoCardsEffect(fighter, target, Challenge.Action.DES_OFFENSE);
			}
		}
	}

	public Card GetTargetForAttack(Card attacker)
	{
		List<Card> fightOrder = minigame.challengeStatus.fightOrder;
		int myIndex = fightOrder.IndexOf(attacker);
		Card leftTarget = null;
		Card rightTarget = null;
		// leftTarget ends as the nearest opposing card before the attacker, rightTarget as the
		// nearest after it; in order E1,P1,E2,P2,E3 with attacker P2, they are E2 and E3.
		for (int i = 0; i < fightOrder.Count; i++)
		{
			if (i < myIndex && fightOrder[i].ownerPlayer != attacker.ownerPlayer)
			{
				leftTarget = fightOrder[i];
			}
			if (i > myIndex && fightOrder[i].ownerPlayer != attacker.ownerPlayer)
			{
				rightTarget = fightOrder[i];
				break;
			}
		}

		if (leftTarget != null && rightTarget != null)
		{
			// With opponents on both sides, one is chosen at random.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				return leftTarget;
			}
			else 
			{
				return rightTarget;
			}
		}
		else if (leftTarget == null && rightTarget == null)
		{
			//go to player hands, first try the fisrt hand, then tactical and then discard
			List<Card> cardList = null;
			// No opponent in the fight order: falls back to a random card from the opponent's
			// offensive hand, else tactical hand, else discard.
			if (attacker.ownerPlayer)
			{
				cardList = minigame.challengeStatus.enemySide[CardMinigame.Location.OffensiveHand];
				if (cardList.Count == 0)
				{
					cardList = minigame.challengeStatus.enemySide[CardMinigame.Location.TacticalHand];
				}
				if (cardList.Count == 0)
				{
					cardList = minigame.challengeStatus.enemySide[CardMinigame.Location.Discard];
				}
			}
			else
			{
				cardList = minigame.challengeStatus.playerSide[CardMinigame.Location.OffensiveHand];
				if (cardList.Count == 0)
				{
					cardList = minigame.challengeStatus.playerSide[CardMinigame.Location.TacticalHand];
				}
				if (cardList.Count == 0)
				{
					cardList = minigame.challengeStatus.playerSide[CardMinigame.Location.Discard];
				}
			}
			if (cardList == null || cardList.Count == 0)
			{
				return null;
			}
			myIndex = UnityEngine.Random.Range(0, cardList.Count);
			return cardList[myIndex];
		}
		else
		{
			return leftTarget != null ? leftTarget : rightTarget;
		}
	}

}
