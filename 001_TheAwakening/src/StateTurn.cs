/*
 * Serves as the shared base for turn states. EnterStart increments the turn counter and registers
 * end-turn and surrender listeners tied to this object. ExitStart and Surrender remove them.
 * CalculateCardsToPay sets how many cards a side may play from its two hand sizes.
 * GetAvaliableCardCount counts the hand cards that are not currently in transition or queued, and
 * it updates the shared have-moves and passed flags.
 */
using System.Collections.Generic;
using UnityEngine;
using HoneyFramework;
using TheAwakening;

public class StateTurn : ChallengeStateBase
{

    public int allowedCardsToPlay;
    public int cardsToPlay;
    public bool canEnemyDoAnything = true; 
    public StateTurn():base()
    {
        
    }

    public override void EnterStart()
    {
        base.EnterStart();
        minigame.turn++;
        // Because the listeners are linked to this object, one UnRegisterListenersLinkedToObject
        // call removes both.
        MHEventSystem.RegisterListener(MHEvent.Name.CHALLENGE_END_TURN, EndTurn, this);
        MHEventSystem.RegisterListener(MHEvent.Name.CHALLENGE_SURRENDER, Surrender, this);
    }

    public void CalculateCardsToPay(Dictionary<CardMinigame.Location,List<Card>> side)
    {
        //set max player cards to be payed per turn
        int handStuffCount = side[CardMinigame.Location.OffensiveHand].Count;
        handStuffCount += side[CardMinigame.Location.TacticalHand].Count; 
        
        // With 13 hand cards, basePayed is 2 and per10Chance is 3. Random.Range(0, 9) returns 0 to
        // 8, so the chance of one extra card is 3 in 9. On turn 1 any total above 1 drops by one,
        // for example 3 becomes 2.
        int basePayed = handStuffCount / 10 + 1;
        int per10Chance = handStuffCount % 10;

        cardsToPlay = Random.Range(0, 9) < per10Chance ? 1 : 0 ;
        cardsToPlay += basePayed;

        //first and only turn at start of round to play only one card
        if (minigame.turn == 1 && cardsToPlay > 1)
            cardsToPlay--;

        allowedCardsToPlay = cardsToPlay;
    }

    public override void ExitStart()
    {
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
        base.ExitStart();
        
    }

    /// <summary>
    /// Does nothing in this class. It is virtual so derived states can handle the end-turn event.
    /// </summary>
    public virtual void EndTurn(object obj, System.EventArgs e)
    {
       
    }

    public virtual void Surrender(object obj, System.EventArgs e)
    {
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
        Debug.Log("Surrender event :time"+Time.realtimeSinceStartup);

        minigame.SurrenderDamages();
        minigame.ShowMessage((string)TheAwakening.Localization.Translate("UI_SURRENDER_CHALLENGE"));

        List<ModificationRecord> record = minigame.ApplyAllChanges();

        minigame.challengeManager.ChallengeFinished(ChallengeManager.WinSide.Enemy, record);

        minigame.QueueEvent("[Exit]");
    }

    public int GetAvaliableCardCount(bool player)
    {
        if(player)
        {
            int count = GetAvaliableCount(minigame.challengeStatus.playerSide[CardMinigame.Location.OffensiveHand], minigame.challengeStatus.playerSide[CardMinigame.Location.TacticalHand]);
            // The flag is latched: once a count of zero clears it, later counts can't set it again
            // this round. A side with no moves is also marked as not passed.
            minigame.playerHaveMoves = minigame.playerHaveMoves && count > 0;
            minigame.playerPassed = minigame.playerPassed && minigame.playerHaveMoves;
            
            return minigame.playerHaveMoves?count:0;
        }
        else
        {
            int count = GetAvaliableCount(minigame.challengeStatus.enemySide[CardMinigame.Location.OffensiveHand], minigame.challengeStatus.enemySide[CardMinigame.Location.TacticalHand]);
            minigame.enemyHaveMoves = minigame.enemyHaveMoves && count > 0;
            minigame.enemyPassed = minigame.enemyPassed && minigame.enemyHaveMoves;

            // The boost adds one card and is consumed on this call, even when no moves leave the
            // result at 0.
            if(minigame.enemyGetCardBoost)
            {
                count++;
                minigame.enemyGetCardBoost = false; 
            }
            return minigame.enemyHaveMoves?count:0;
        }
    }

    
    public int GetAvaliableCount(List<Card> listA, List<Card> listB)
    {
        List<Card> trans = new List<Card>();
        CardTranzitor.CardTranzitionData cardData =minigame.cardTranzitor.GetCurentTranzition();
        int i = 0; 
        // The current transition is read first, then requests[0], requests[1] and so on. Each
        // non-null card and target card is collected until i reaches the request count.
        while(true)
        {
            if (cardData.card != null)
                trans.Add(cardData.card);
            if (cardData.targetCard != null)
                trans.Add(cardData.targetCard);

            if (minigame.cardTranzitor.requests.Count > i)
            {
                cardData = minigame.cardTranzitor.requests[i];
                i++;
            }
            else break; 
        }

        // Hand cards already in transition or queued are left out of the count, so cards still
        // moving aren't counted as playable.
        int count = listA.FindAll(o=> !trans.Contains(o) ).Count;
        count += listB.FindAll(o=> !trans.Contains(o) ).Count;
        return count;
    }
}
