/*
 * Runs the opponent's turn. On entry it sets the play allowance and listens for AI decisions. Each
 * Update, once no request is pending and the AI and animations are idle, it asks the AI to play.
 * It counts down until the allowance is spent or the AI reports no play. EndTurn records whether
 * the opponent passed and chooses Fight or the player's turn.
 */
using UnityEngine;
using HoneyFramework;
using TheAwakening;

public class StateEnemyTurn : StateTurn
{
	bool finished = false;
	bool waitingForResult = false;

	public override void EnterStart()
	{
		base.EnterStart();
		CalculateCardsToPay(minigame.challengeStatus.enemySide);
		MHEventSystem.RegisterListener(MHEvent.Name.CHALLENGE_AI_DECISION, CardPlayed, this);
		canEnemyDoAnything = GetAvaliableCardCount(true) > 0;
		if (!canEnemyDoAnything)
		{
			allowedCardsToPlay = GetAvaliableCardCount(false);
			cardsToPlay = allowedCardsToPlay;
		}
		else
		{
			// allowedCardsToPlay and cardsToPlay start equal; EndTurn compares them to tell
			// whether anything was played.
			cardsToPlay = allowedCardsToPlay = Mathf.Min(cardsToPlay, GetAvaliableCardCount(false));
		}

		minigame.UpdateTable();
		minigame.ShowMessage(Localization.Translate("UI_OPPONENTS_TURN"));
	}

	public override bool EnterUpdate()
	{
		return base.EnterUpdate() && !minigame.AnimationsInProgress();
	}

	public void CardPlayed(object obj, System.EventArgs e)
	{
		HoneyEvent<object> he = e as HoneyEvent<object>;
		// A decision with a non-null payload counts as a played card; a null payload, or an event
		// of another type, ends the turn. Both paths clear waitingForResult so Update can issue
		// the next request.
		if (he != null && he.t0 != null)
		{
			cardsToPlay--;
		}
		else
		{
			finished = true;
		}
		waitingForResult = false;
	}
	
	public override void Update()
	{
		base.Update();
		if (waitingForResult || minigame.aiPlayer.Busy() || minigame.AnimationsInProgress())
		{
			return;
		}

		if (finished)
		{
			MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_END_TURN, this, null);
			MHEventSystem.UnRegisterListenersLinkedToObject(this);
		}
		else
		{
			if (cardsToPlay == 0)
			{
				//try replenish the last time 
				if (GetAvaliableCardCount(true) == 0)
				{
					allowedCardsToPlay = GetAvaliableCardCount(false);
					cardsToPlay = allowedCardsToPlay;
				}

				if (cardsToPlay == 0)
				{
					MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_END_TURN, this, null);
					MHEventSystem.UnRegisterListenersLinkedToObject(this);
					return;
				}
			}
			waitingForResult = true;
			// Asks for at most 3 cards at once, e.g. 3 when 5 remain; the second argument is true
			// only while nothing has been played this turn.
			minigame.aiPlayer.PlayCard(Mathf.Min(3,cardsToPlay), cardsToPlay == allowedCardsToPlay);
		}
	}

	public override void EndTurn(object obj, System.EventArgs e)
	{
		// The opponent counts as passed only if it played no card this turn.
		minigame.enemyPassed = cardsToPlay == allowedCardsToPlay;
		MHEventSystem.UnRegisterListenersLinkedToObject(this);
		// Fight follows when canEnemyDoAnything is false or both sides passed; otherwise play
		// returns to the player.
		if (!canEnemyDoAnything || (minigame.playerPassed && minigame.enemyPassed))
		{
			stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.Fight));
		}
		else
		{
			stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.PlayerTurn));
		}
		base.EndTurn(obj,e);
		
	}
}
