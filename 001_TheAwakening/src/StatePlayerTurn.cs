/*
 * Runs the human player's turn. On entry it sets the play allowance and registers for card clicks
 * and two auto-win events. A click on one of the player's own offensive-hand cards, or on a skill,
 * is resolved by the minigame, and only a successful resolve uses up a play. EndTurn clears the
 * no-moves signal, records whether the player passed, and picks Fight or the enemy turn.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;

public class StatePlayerTurn : StateTurn
{
	public override void EnterStart()
	{
		base.EnterStart();
		CalculateCardsToPay(minigame.challengeStatus.playerSide);
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, CardClick, this);
		MHEventSystem.RegisterListener(MHEvent.Name.CHALLENGE_AUTO_WIN, AutoWin, this);
		MHEventSystem.RegisterListener(MHEvent.Name.CHALLENGE_AUTO_WIN_WITH_DMG, AutoWin2, this);
		canEnemyDoAnything = GetAvaliableCardCount(false) > 0;
		if (!canEnemyDoAnything)
		{
			allowedCardsToPlay = GetAvaliableCardCount(true);
			cardsToPlay = allowedCardsToPlay;
		}
		else
		{
			allowedCardsToPlay = Mathf.Min(allowedCardsToPlay, GetAvaliableCardCount(true));
			cardsToPlay = allowedCardsToPlay;
		}
		minigame.UpdateTable();
		minigame.ShowMessage(Localization.Translate("UI_PLAYERS_TURN"));
	}

	public override bool EnterUpdate()
	{
		return base.EnterUpdate() && !minigame.AnimationsInProgress();
	}

	public void AutoWin(object obj, System.EventArgs e)
	{
		// Unregisters first so no more clicks or events reach this state while the challenge is
		// wound up.
		MHEventSystem.UnRegisterListenersLinkedToObject(this);
		minigame.ShowMessage(Localization.Translate("debug-win with no further damages"));
		List<ModificationRecord> records = minigame.ApplyAllChanges();
		// Reports a player win along with the records returned by ApplyAllChanges.
		minigame.challengeManager.ChallengeFinished(ChallengeManager.WinSide.Player, records);
		minigame.QueueEvent("[Exit]");
	}

	public void AutoWin2(object obj, System.EventArgs e)
	{
		MHEventSystem.UnRegisterListenersLinkedToObject(this);
		// Unlike AutoWin, surrender damages are applied before the changes are collected.
		minigame.SurrenderDamages();
		minigame.ShowMessage(Localization.Translate("debug-win with surrender damages"));
		List<ModificationRecord> records = minigame.ApplyAllChanges();
		minigame.challengeManager.ChallengeFinished(ChallengeManager.WinSide.Player, records);
		minigame.QueueEvent("[Exit]");
	}

	public void CardClick(object obj, System.EventArgs e)
	{
		// Clicks are ignored once the allowance is used up.
		if (cardsToPlay == 0)
		{
			return;
		}
		HoneyEvent<Card> he = e as HoneyEvent<Card>;
		if (he != null)
		{
			Card selectedCard = he.t0;
			// Only the player's own cards, and only those in the offensive hand, can be played by
			// clicking.
			if (!selectedCard.ownerPlayer)
			{
				return;
			}
			CardMinigame.Location cardLoc = minigame.challengeStatus.GetCardLocation(selectedCard);
			if(cardLoc != CardMinigame.Location.OffensiveHand)
			{
				return;
			}
			if (minigame.ResolveOffenseCard(obj, e, selectedCard))
			{
				cardsToPlay--;
				minigame.UpdateTable();
				minigame.DecreaseMovesLeft();
			}
		}
		// The same click event may instead carry a skill, so it is tested separately.
		HoneyEvent<CardSkill> hes = e as HoneyEvent<CardSkill>;
		if (hes != null)
		{
			CardSkill skill = hes.t0;
			if (minigame.ResolveSkillCard(obj, e, skill))
			{
				cardsToPlay--;
				minigame.DecreaseMovesLeft();
			}
		}
		if (cardsToPlay == 0)
		{
			//try replenish the last time 
			if (GetAvaliableCardCount(false) == 0)
			{
				allowedCardsToPlay = GetAvaliableCardCount(true);
				cardsToPlay = allowedCardsToPlay;
			}
			if (cardsToPlay == 0)
			{
				minigame.NoMoreMoves(true);
			}
		}
	}
	public override void EndTurn(object obj, System.EventArgs e)
	{
		// Clears the no-moves signal before leaving the turn.
		minigame.NoMoreMoves(false);
		// The player counts as passed only if no card was played this turn.
		minigame.playerPassed = cardsToPlay == allowedCardsToPlay;
		MHEventSystem.UnRegisterListenersLinkedToObject(this);
		if (!canEnemyDoAnything || (minigame.playerPassed && minigame.enemyPassed))
		{
			stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.Fight));
		}
		else
		{
			stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.EnemyTurn));
		}
		base.EndTurn(obj, e);
	}
}
