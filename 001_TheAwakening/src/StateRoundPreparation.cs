/*
 * Decides at the start of each round whether the challenge can go on. It resets the move flags and
 * the turn counter, then checks each side for any card outside the graveyard. If one side has
 * none, the challenge is finished with that side losing and an exit is queued. Otherwise the round
 * either starts at once with a shuffle or opens a reshuffle popup. The popup gets Surrender and
 * ContinueToGame as callbacks, and either callback moves the state machine on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using HoneyFramework;
using TheAwakening;


public class StateRoundPreparation : ChallengeStateBase
{
    public StateRoundPreparation():base() 
    {
        
    }

    public override void EnterStart()
    {
        base.EnterStart();

        bool hasStuff = false;
        
        minigame.playerHaveMoves = true;
        minigame.enemyHaveMoves = true;

        minigame.turn = 0; 

        //checking if player has stuff to play
        foreach (KeyValuePair<CardMinigame.Location, List<Card>> item in minigame.challengeStatus.playerSide)
        {

            // Graveyard cards don't count. One card in any other location is enough for this side
            // to keep playing.
            if (item.Key != CardMinigame.Location.Graveyard && item.Value.Count > 0)
            {
                hasStuff = true;
                break;
            }
        }
        
        if (!hasStuff)
        {
            minigame.ShowMessage((string)TheAwakening.Localization.Translate("UI_YOU_HAVE_LOST"));
            // If a side is empty already in round 1, the challenge began with nothing playable, so
            // the adventure ID is logged as a setup error.
            if(minigame.round==1)
            {
                minigame.ShowMessage((string)TheAwakening.Localization.Translate("UI_CHARACTERS_NOT_FIT_FOR_CHALLENGE"));
                AdventureInstance adv=minigame.challengeManager.resolveEventOwner.GetAdvInsance();                
                Debug.LogError("Challenge setup issue at : "+adv.GetAdventureIDString());
            }

          
            

            // Changes are applied first so ChallengeFinished gets the resulting records. The
            // player side is checked before the enemy side, so if both are empty the player loses.
            List<ModificationRecord> record =minigame.ApplyAllChanges();
                        
            minigame.challengeManager.ChallengeFinished(ChallengeManager.WinSide.Enemy, record);

            
            minigame.QueueEvent("[Exit]");
            return;
        }

        hasStuff = false;

        //checking if enemy has stuff to play
        foreach (KeyValuePair<CardMinigame.Location, List<Card>> item in minigame.challengeStatus.enemySide)
        {

            if (item.Key != CardMinigame.Location.Graveyard && item.Value.Count > 0)
            {
                hasStuff = true;
                break;
            }
        }

        if (!hasStuff)
        {
           
            minigame.ShowMessage((string)TheAwakening.Localization.Translate("UI_YOU_HAVE_WON"));

            List<ModificationRecord> record = minigame.ApplyAllChanges();

            minigame.challengeManager.ChallengeFinished(ChallengeManager.WinSide.Player, record);
           
            minigame.QueueEvent("[Exit]");

            return;
        }
        
        // When the reshuffle option is above 1, the round starts at once. Otherwise the popup
        // decides between surrender and continuing.
        if (Difficulty.GetDifficultyFor(DifficultyOptions.Reshuffles) > 1)
        {
            // The message shows the round number from before the increment.
            minigame.ShowMessage((string)TheAwakening.Localization.Translate("UI_ROUND") + " " + minigame.round);
            minigame.round++;
            StartRound();
            if (minigame.playerTurn)
                stateMachine.GoToState(ChallengeStateBase.Factory(StateEnum.PlayerTurn));
            else
                stateMachine.GoToState(ChallengeStateBase.Factory(StateEnum.EnemyTurn));

            Theodor.Instance.Open(Theodor.Lesson.Challenge, false);
        }
        else
        {
            ReshufflePopup rsP = GUIManager.GetPanelThenClass<ReshufflePopup>(GUIManager.Panels.ReshufflePopup,GUIManager.UILayer.LayerOverlays);
            rsP.Setup(minigame.challengeStatus,minigame,Surrender,ContinueToGame);
          

        }

        
    }

    //new round
    public void StartRound()
    {       
        minigame.challengeStatus.Shuffle();
        // Random.Range with int bounds excludes the maximum, so this is a 50/50 pick of who moves
        // first.
        minigame.playerTurn = Random.Range(0, 2) == 0;
        minigame.UpdateTable();

    }

    /// <summary>
    /// Popup callback that unregisters this object's listeners, applies surrender damages and ends
    /// the challenge as an enemy win.
    /// </summary>
    public void Surrender()
    {
        MHEventSystem.UnRegisterListenersLinkedToObject(this);
        Debug.Log("Surrender event :time" + Time.realtimeSinceStartup);

        minigame.SurrenderDamages();
        minigame.ShowMessage((string)TheAwakening.Localization.Translate("UI_SURRENDER_CHALLENGE"));

        List<ModificationRecord> record = minigame.ApplyAllChanges();

        minigame.challengeManager.ChallengeFinished(ChallengeManager.WinSide.Enemy, record);

        minigame.QueueEvent("[Exit]");
    }

    public void ContinueToGame()
    {
        // Popup callback that starts the next round without calling Shuffle and without the round
        // message that the other path shows.
        minigame.round++;
        minigame.playerTurn = Random.Range(0, 2) == 0;
        minigame.UpdateTable();

        if (minigame.playerTurn)
            stateMachine.GoToState(ChallengeStateBase.Factory(StateEnum.PlayerTurn));
        else
            stateMachine.GoToState(ChallengeStateBase.Factory(StateEnum.EnemyTurn));
    }
}
