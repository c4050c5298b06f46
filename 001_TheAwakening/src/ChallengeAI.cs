/*
 * Drives the enemy side of the card minigame with random plays and gives a numeric score for a
 * challenge state. DoSingleMove waits while CardTranzitor is busy, then makes up to ten random
 * attempts to play an offensive card or the first preferred skill of a tactical card, using
 * GetValidTargetFor to check that the skill has targets. GetStatusValue scores a state as the
 * enemy side's value minus the player side's, built from CalculateSideStatus and the per-card
 * value functions, and caches the result per state.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChallengeAI {

    /// <summary>
    /// Score cache keyed by ChallengeStatus; entries are never removed.
    /// </summary>
    Dictionary<ChallengeStatus, float> challengeStatusValue = new Dictionary<ChallengeStatus, float>();

    /// <summary>
    /// Waiting means the animation queue is busy and the move should be tried again later.
    /// </summary>
    public enum ActionResult
    {
        Failed,
        Waiting,
        Success,
    }

	public ChallengeAI()
    {

    }

    public void StartTurn()
    {

    }

    public ActionResult DoSingleMove(ChallengeStatus challengeStatus,CardMinigame cardMinigame)
    {
        if(cardMinigame.cardTranzitor.status!= CardTranzitor.Status.Ready)
        {            
            return ActionResult.Waiting;
        }

        // A null list from GetPlayableCards ends the move as Failed.
        List<Card> playableCards = challengeStatus.GetPlayableCards(false);
        if (playableCards == null)
        {
            return ActionResult.Failed;
        }

        int countOffensive = challengeStatus.enemySide[CardMinigame.Location.OffensiveHand].Count;
        int countTactical = challengeStatus.enemySide[CardMinigame.Location.TacticalHand].Count;

        if (countOffensive == 0 && countTactical == 0)
        {
            return ActionResult.Failed;
        }

        // Ten random attempts; when all of them fail, the result is Failed even if some untried
        // play could have succeeded.
        int tries = 10;

        while (tries-- >0)
        {
            int randomMove = 0;
            // With both hands non-empty, Random.Range(0, 2) picks 0 (offense) or 1 (tactical)
            // evenly; otherwise the non-empty hand is used.
            if (countOffensive > 0 && countTactical > 0)
            {
                randomMove = Random.Range(0, 2);
            }
            else
            {
                randomMove = (countOffensive > 0 ? 0 : 1);
            }

            Card card = null;

            if (randomMove == 0)
            {
                // The int overload of Random.Range excludes its upper bound, so the index always
                // falls within the hand.
                int randomCardIndex = Random.Range(0, countOffensive);
                card = challengeStatus.enemySide[CardMinigame.Location.OffensiveHand][randomCardIndex];
                // Success depends on ResolveOffenseCard accepting the card.
                if (cardMinigame.ResolveOffenseCard(null, null, card))
                {
                    return ActionResult.Success;
                }
            }
            else
            {
                int randomCardIndex = Random.Range(0, countTactical);
                card = challengeStatus.enemySide[CardMinigame.Location.TacticalHand][randomCardIndex];
                
                if(card.preferedActions.Count>0)
                {
                    // Only the first preferred action is considered, and the skill is played as
                    // soon as any target exists; the result of ResolveSkillCard is not checked.
                    CardSkill skill = card.cardSkills[card.preferedActions[0]];
                    List<Card> validTargets = GetValidTargetFor(challengeStatus, skill, cardMinigame);
                    if(validTargets!=null && validTargets.Count>0)
                    {
                        cardMinigame.ResolveSkillCard(null, null, skill);
                        return ActionResult.Success;
                    }                    
                }
            }
        }

        return ActionResult.Failed;
    }

    public float GetStatusValue(ChallengeStatus challengeStatus)
    {
        // Computed only on the first call for a given key; later calls return the stored value.
        if(!challengeStatusValue.ContainsKey(challengeStatus))
        {
            float value = this.CalculateSideStatus(challengeStatus.playerSide, false);
            float value2 = this.CalculateSideStatus(challengeStatus.enemySide, true);
            float delta = value2 - value; // positive is better for enemy
            challengeStatusValue[challengeStatus] = delta;
        }
        return challengeStatusValue[challengeStatus];
    }

    /// <summary>
    /// Hands count 10 points per card unless evaluateHandsFully is set, in which case each card is
    /// scored individually; GetStatusValue scores the enemy hands fully and the player hands by
    /// count only. Cards in play score three times their offence value. A player side with two
    /// offensive and three tactical cards in hand and nothing in play scores 50.
    /// </summary>
    public float CalculateSideStatus(Dictionary<CardMinigame.Location, List<Card>> side,bool evaluateHandsFully)
    {
        float value = 0;
        
        List<Card> set = side[CardMinigame.Location.OffensiveHand];
        if(evaluateHandsFully)
        {
            set.ForEach(o => value += CalculateOffenceCardValue(o));
        }
        else
        {
            value += 10 * set.Count;
        }
        

        set = side[CardMinigame.Location.TacticalHand];
        if (evaluateHandsFully)
        {
            set.ForEach(o => value += CalculateTacticalCardValue(o));
        }
        else
        {
            value += 10 * set.Count;
        }

        //map table state
        set = side[CardMinigame.Location.InPlay];
        set.ForEach(o=>value += CalculateOffenceCardValue(o)*3);

        return value;
    }

    /// <summary>
    /// offense * 1.5 + defense * (1 - receivedDamages) + defenseBoost: offense 2 with boost 1,
    /// defense 2, no damage and no defense boost gives 3 * 1.5 + 2 = 6.5. With receivedDamages 1,
    /// defense adds nothing. Needs DES_OFFENSE and DES_DEFENSE entries in cardSkills.
    /// </summary>
    public float CalculateOffenceCardValue(Card c)
    {
        int offense = c.cardSkills[Challenge.Action.DES_OFFENSE].attribute.count + c.offenseBoost;
        int defense = c.cardSkills[Challenge.Action.DES_DEFENSE].attribute.count;
        float alive = 1 - c.receivedDamages;

        float value = offense * 1.5f + defense * alive + c.defenseBoost;
        return value;
    }

    /// <summary>
    /// Weighted sum of all seven tactical skill levels, so the card needs every one of these
    /// entries in cardSkills or the dictionary lookup throws.
    /// </summary>
    public float CalculateTacticalCardValue(Card c)
    {
        float value =
            c.cardSkills[Challenge.Action.DES_FIRST_ACTION].attribute.count * 2 +
            c.cardSkills[Challenge.Action.DES_BOOST_OFFENSE].attribute.count * 1.5f +
            c.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count * 1.0f +
            c.cardSkills[Challenge.Action.DES_COUNTER_OFFENSE].attribute.count * 0.5f +
            c.cardSkills[Challenge.Action.DES_COUNTER_TACTIC].attribute.count * 0.5f +
            c.cardSkills[Challenge.Action.DES_CONFUSE].attribute.count * 1.0f +
            c.cardSkills[Challenge.Action.DES_GET_CLOSER].attribute.count * 0.3f;
        return value;
    }

    /// <summary>
    /// Mirrors the enemy-owned branch of CardSkill.GetSkillTargets: counters target the player's
    /// hands directly. Get closer and any other type return null, so DoSingleMove never plays those
    /// skills.
    /// </summary>
    public List<Card> GetValidTargetFor(ChallengeStatus challengeStatus, CardSkill skill, CardMinigame cm)
    {
        switch (skill.actionType)
        {
            case Challenge.Action.DES_FIRST_ACTION:
            case Challenge.Action.DES_BOOST_OFFENSE:
            case Challenge.Action.DES_BOOST_DEFENSE:
            case Challenge.Action.DES_CONFUSE:
                {
                    return challengeStatus.fightOrder.FindAll(o => skill.IsSkillTargetValid(o, cm));
                }
            case Challenge.Action.DES_COUNTER_OFFENSE:
                {                    
                    return challengeStatus.playerSide[CardMinigame.Location.OffensiveHand];                    
                }
            case Challenge.Action.DES_COUNTER_TACTIC:
                {                    
                    return challengeStatus.playerSide[CardMinigame.Location.TacticalHand];                    
                }
        }
        return null;
    }
}
