/*
 * Models one skill of a card as an action type with a level taken from its attribute count, and
 * answers three questions about it during a card minigame: whether a card is a valid target, which
 * cards are candidates, and what applying the skill does. GetSkillTargets narrows candidates with
 * IsSkillTargetValid for most action types. UseSkill then changes the target through the minigame,
 * repeating the level check for the types that have one. All three methods switch on actionType,
 * and an action type without a case yields false or null.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardSkill
{
    /// <summary>
    /// Card the skill belongs to; its ownerPlayer flag decides which side counts as friend or foe
    /// in the checks below.
    /// </summary>
    public Card owner;
    public TagAdvanced attribute;
    public Challenge.Action actionType;

    /// <summary>
    /// Takes owner, attribute and actionType from source as they are, with no Copy call on the
    /// attribute, unlike the other constructor.
    /// </summary>
    public CardSkill(CardSkill source)
    {
        this.owner = source.owner;
        this.attribute = source.attribute;
        this.actionType = source.actionType;
    }

    public CardSkill(Card owner, TagAdvanced attribute, Challenge.Action actionType)
    {
        this.owner = owner;
        // Stores the result of Copy on the passed attribute, not the passed object itself.
        this.attribute = attribute.Copy();
        this.actionType = actionType;
    }

    /// <summary>
    /// Level is the attribute count, or 0 when there is no attribute; the other methods read
    /// attribute.count without this check and so expect an attribute to be set.
    /// </summary>
    public int GetLevel()
    {
        if(attribute == null) return 0;
        return attribute.count;
    }
    

    public bool IsSkillTargetValid(Card target, CardMinigame cardMinigame)
    {
        switch (this.actionType)
        {
            // Valid only for a friendly card whose level is at most the skill level and which is
            // not last in fightOrder; with four cards in fightOrder, the one at index 3 fails
            // because 3 is not below 4 - 1.
            case Challenge.Action.DES_FIRST_ACTION:
                if (target.ownerPlayer == owner.ownerPlayer)
                {
                    if (target.level <= attribute.count)
                    {
                        int index = cardMinigame.challengeStatus.fightOrder.IndexOf(target);
                        int c = cardMinigame.challengeStatus.fightOrder.Count;

                        if (index < (c - 1))
                        {
                            return true;
                        }
                    }
                }
                return false;
            // Boosts accept any friendly card, with no level limit.
            case Challenge.Action.DES_BOOST_OFFENSE:
            case Challenge.Action.DES_BOOST_DEFENSE:
                if (target.ownerPlayer == owner.ownerPlayer)
                {
                    return true;
                }
                return false;
            // Counters need an enemy card at or below the skill level: a level 3 skill can counter
            // a level 3 card but not a level 4 one.
            case Challenge.Action.DES_COUNTER_OFFENSE:
            case Challenge.Action.DES_COUNTER_TACTIC:
                if (target.ownerPlayer != owner.ownerPlayer)
                {
                    if (target.level <= attribute.count)
                    {
                        return true;
                    }
                }
                return false;
            // Confuse also rejects a card that is already Confused.
            case Challenge.Action.DES_CONFUSE:
                if (!target.Confused && (target.ownerPlayer != owner.ownerPlayer) && (target.level <= attribute.count))
                {
                    {
                        return true;
                    }
                }
                return false;
            // Get closer accepts any target here.
            case Challenge.Action.DES_GET_CLOSER:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Applies the effect without checking the target's side; that filtering happens in
    /// IsSkillTargetValid and GetSkillTargets. Returns false when the skill does not take effect,
    /// though the counter cases return true even when their level check stops the discard.
    /// </summary>
    public bool UseSkill(Card target, CardMinigame cardMinigame)
    {
        switch (this.actionType)
        {
            case Challenge.Action.DES_FIRST_ACTION:
                {
                    int index = cardMinigame.challengeStatus.fightOrder.IndexOf(target);
                    int c = cardMinigame.challengeStatus.fightOrder.Count;

                    // Repeats the not-last and level checks, then resolves the target's own list
                    // item through the minigame, passing true as the third argument.
                    if (index < (c - 1) && target.level <= attribute.count)
                    {
                        cardMinigame.Resolve(cardMinigame.cardTranzitor.GetActionFor(target), target, true);
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                }
            case Challenge.Action.DES_BOOST_OFFENSE:
                {
                    // Boosts add the skill level to the target's current boost: a boost of 2 with
                    // skill level 3 becomes 5.
                    target.SetOffenseBoost(target.offenseBoost + attribute.count, cardMinigame);
                    return true;
                }
            case Challenge.Action.DES_BOOST_DEFENSE:
                {
                    target.SetDefenseBoost(target.GetDefense(), target.defenseBoost + attribute.count, cardMinigame);
                    return true;
                }
            case Challenge.Action.DES_COUNTER_TACTIC:
                {
                    if (target.level <= attribute.count)
                    {
                        cardMinigame.Discard(target);
                        MHMixer.GetInstance().PlayEffect(GoogleFu.ChallengeEffects.Instance.Rows[0]._countertactic[1]);
                    }
                    
                    return true;
                }
            case Challenge.Action.DES_COUNTER_OFFENSE:
                {
                    if (target.level <= attribute.count)
                    {
                        cardMinigame.Discard(target);
                        MHMixer.GetInstance().PlayEffect(GoogleFu.ChallengeEffects.Instance.Rows[0]._counteroffense[1]);
                    }

                    return true;
                }
            case Challenge.Action.DES_CONFUSE:
                {
                    if (target.level <= attribute.count)
                    {
                        target.PlayConfusedAnimation(cardMinigame);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            // No effect is applied here; for this type CardTranzitor queues the owner card with
            // InPlay as its destination.
            case Challenge.Action.DES_GET_CLOSER:
                {
                    return true;
                }
            default:
                return false;
        }
    }

    

    public List<Card> GetSkillTargets(CardMinigame cardMinigame)
    {
        switch (actionType)
        {
            case Challenge.Action.DES_FIRST_ACTION:
            case Challenge.Action.DES_BOOST_OFFENSE:
            case Challenge.Action.DES_BOOST_DEFENSE:
            case Challenge.Action.DES_CONFUSE:
                {
                    // FindAll builds a new list of the fightOrder cards that pass
                    // IsSkillTargetValid.
                    return cardMinigame.challengeStatus.fightOrder.FindAll(o=>IsSkillTargetValid(o,cardMinigame));
                }
            case Challenge.Action.DES_COUNTER_OFFENSE:
                {
                    // Counters target the opposing side's hand: a player-owned skill looks at the
                    // enemy hand and the reverse. The hand list from the dictionary is returned
                    // directly, unfiltered, so the level is only checked later in UseSkill.
                    if(owner.ownerPlayer)
                    {
                        return cardMinigame.challengeStatus.enemySide[CardMinigame.Location.OffensiveHand];
                    }
                    else
                    {
                        return cardMinigame.challengeStatus.playerSide[CardMinigame.Location.OffensiveHand];
                    }
                }
            case Challenge.Action.DES_COUNTER_TACTIC:
                {
                    if (owner.ownerPlayer)
                    {
                        return cardMinigame.challengeStatus.enemySide[CardMinigame.Location.TacticalHand];
                    }
                    else
                    {
                        return cardMinigame.challengeStatus.playerSide[CardMinigame.Location.TacticalHand];
                    }
                }
            case Challenge.Action.DES_GET_CLOSER:
                {
                    if (owner.ownerPlayer)
                    {
                        // The only candidate is the owner itself, found in its own side's tactical
                        // hand; the list is empty once the owner has left that hand.
                        return cardMinigame.challengeStatus.playerSide[CardMinigame.Location.TacticalHand].FindAll(o => o == owner);
                    }
                    else
                    {
                        return cardMinigame.challengeStatus.enemySide[CardMinigame.Location.TacticalHand].FindAll(o => o == owner);
                    }
                }
        }
        // Action types without a case return null, so callers need a null check.
        return null;
    }
}
