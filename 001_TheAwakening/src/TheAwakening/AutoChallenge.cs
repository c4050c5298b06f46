/*
 * Decides a challenge between two teams entirely by simulation. Initialize turns both teams into
 * cards and starts PseudoChallenge, which either awards the player an immediate win on a strength
 * comparison or runs up to 20 rounds of SetupBattlefield followed by SimulateFight. Cards whose
 * receivedDamages reach 1 move from teamA and teamB into graveA and graveB. The outcome goes to
 * ChallengeManager.ChallengeFinished together with the wound changes ApplyAllChanges writes back
 * onto the characters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using HoneyFramework;

namespace TheAwakening {
    public class AutoChallenge : MonoBehaviour {

        /// <summary>
        /// Living cards. teamA holds the player's cards, since SimulateFight sends a dead card to
        /// graveA or graveB by its ownerPlayer flag.
        /// </summary>
        List<Card> teamA;
        List<Card> teamB;

        /// <summary>
        /// Cards out of the fight, kept so ApplyAllChanges still writes their damage back.
        /// </summary>
        List<Card> graveA = new List<Card>();
        List<Card> graveB = new List<Card>();

        public Challenge challengeType;
        public ChallengeManager challengeManager;
        /// <summary>
        /// Starts the simulation at once; the result arrives later through challengeManager, not as
        /// a return value.
        /// </summary>
        public void Initialize(Challenge challengeType, List<CountEntityBase> playerTeam, List<CountEntityBase> enemyTeam, ChallengeManager challengeManager, int scale, int skullCount) {
            this.challengeType = challengeType;
            this.challengeManager = challengeManager;
            this.teamA = CardMinigame.ProduceCards(playerTeam, true, challengeType, scale, skullCount);
            this.teamB = CardMinigame.ProduceCards(enemyTeam, false, challengeType, scale, skullCount);
            StartCoroutine(PseudoChallenge());
        }

        IEnumerator PseudoChallenge() {
            CoroutineHelper.StartTimer();
            int valPl = 0;
            foreach (var item in teamA) {
                valPl += item.GetOffense() + item.GetDefense();
                if(item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE]!=null)
                    valPl += item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;
            }
            // Enemy offense, poison and leech weigh 1.5 times, each truncated to int separately.
            int valEn = 0;
            foreach (var item in teamB) {
                valEn += (int)(item.GetOffense() * 1.5f) + (int)(item.poisonDmg * 1.5f) + (int)(item.leechDmg * 1.5f) + item.GetDefense();
                if (item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE] != null)
                    valEn += item.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;
            }
            // The division is in float, so valEn 0 gives infinity, or NaN when valPl is also 0,
            // instead of an exception. Example: valPl 300 and valEn 100 give 1.2; with 3 player
            // and 2 enemy cards the integer ratio 3/2 is 1, so the player wins at once.
            // teamB.Count > 0 is tested before that integer division.
            float diff = (valPl / (valEn*2.5f));
            if (diff > 1 && teamB.Count > 0 && diff>teamA.Count/teamB.Count) {
                challengeManager.ChallengeFinished(ChallengeManager.WinSide.Player, ApplyAllChanges());
                yield break;
            }


            // Rounds stop early once either team is empty. Surviving 20 rounds with cards left on
            // both sides still counts as a player win, because only an empty teamA gives the enemy
            // the win.
            for (int round = 0; round <20; round++) {
                if (teamA.Count != 0 && teamB.Count != 0) {
                    List<Card> fightOrder = SetupBattlefield();
                    SimulateFight(fightOrder);
                    // Yields a frame once the threshold of 20 has passed, then restarts the timer.
                    if (CoroutineHelper.CheckIfPassed(20)) {
                        yield return null;
                        CoroutineHelper.StartTimer();
                    }
                } else
                    break;
            }
            if (teamA.Count > 0)
                challengeManager.ChallengeFinished(ChallengeManager.WinSide.Player, ApplyAllChanges());
            else
                challengeManager.ChallengeFinished(ChallengeManager.WinSide.Enemy, ApplyAllChanges());
            
        }

        /// <summary>
        /// Builds one round's fight order after burying cards with receivedDamages of 1 or more.
        /// Player cards enter strongest first by offense plus defense, enemy cards in random order,
        /// and the two sides alternate in groups. An empty list is returned when a side has nobody
        /// left, so that round does nothing.
        /// </summary>
        List<Card> SetupBattlefield() {
            List<Card> fight = new List<Card>();
            bool aPlayer = true;

            for (int i = teamA.Count - 1; i >= 0; i--) {
                if (teamA[i].receivedDamages >= 1) {
                    graveA.Add(teamA[i]);
                    teamA.RemoveAt(i);
                }
            }
            for (int i = teamB.Count - 1; i >= 0; i--) {
                if (teamB[i].receivedDamages >= 1) {
                    graveB.Add(teamB[i]);
                    teamB.RemoveAt(i);
                }
            }

            if (teamA.Count == 0 || teamB.Count == 0)//no one to fight
                return fight;

            teamA = teamA.OrderBy(o => -(o.GetOffense() + o.GetDefense())).ToList();
            teamB = (teamB.OrderBy(o => UnityEngine.Random.Range(0, int.MaxValue))).ToList();

            int iA = 0, iB = 0;
            int maxA = 0, maxB = 0;

            maxA = teamA.Count;
            maxB = teamB.Count;

            // The GroupLimits difficulty caps how many cards join: 1 allows 16 player and 25 enemy
            // cards, 2 allows 12 and 25, and other values keep the full teams. Cards past a cap
            // sit out this round.
            int playerInd = Difficulty.GetDifficultyFor(DifficultyOptions.GroupLimits);
            if (playerInd > 0) {
                switch (playerInd) {
                    case 1:
                        maxA = Mathf.Min(16, maxA);
                        maxB = Mathf.Min(25, maxB);
                        break;
                    case 2:
                        maxA = Mathf.Min(12, maxA);
                        maxB = Mathf.Min(25, maxB);
                        break;
                }
            }

            while (iA < maxA || iB < maxB) {
                // When the side whose turn it is has run out, the turn passes to the other side.
                if (aPlayer && iA >= maxA)
                    aPlayer = false;
                else if (aPlayer == false && iB >= maxB)
                    aPlayer = true;

                int rangeMax = (aPlayer) ? maxA : maxB;

                // Each turn plays count/10 + 1 cards, one fewer on the very first turn. Example:
                // 16 player and 25 enemy cards give groups of 2 and 3, so play goes 1 player card,
                // 3 enemy, 2 player, 3 enemy and so on.
                rangeMax = (rangeMax / 10)+1;
                if (rangeMax > 1 && fight.Count == 0)
                    rangeMax--;

                for (int i = 0; i < rangeMax; i++) {
                    if (aPlayer) {
                        PlayCard(iA, maxA, teamA, fight);
                        iA++;
                    } else {
                        PlayCard(iB, maxB, teamB, fight);
                        iB++;
                    }
                }

                aPlayer = !aPlayer;
            }
            return fight;
        }
        /// <summary>
        /// Adds one card to the battlefield, once. The very first card is only added at the end.
        /// </summary>
        void PlayCard(int index, int maxCount, List<Card> source, List<Card> battlefield) {
            if (maxCount > index) {
                Card current = source[index];
                if (battlefield.Count > 0) {
                    // A Point card facing an opposing last card goes in just before it and hits it
                    // for half its offense, rounded down. The target's defenseBoost soaks damage
                    // first, then its defense, and a target brought to 0 leaves the battlefield.
                    if (current.dmgForm == Card.DmgForm.Point) {
                        Card target = battlefield[battlefield.Count - 1];
                        if (target.ownerPlayer != current.ownerPlayer)
                            battlefield.Insert(battlefield.Count - 1, current);
                        else
                            battlefield.Add(current);
                        if (target.ownerPlayer != current.ownerPlayer && current.GetOffense() > 1) {
                            // Example: offense 9 gives 4; with boost 1 and defense 6 the boost is
                            // used up, newValue becomes 3 and ApplyDamagesNoAnim receives 3.
                            int damage = current.GetOffense() / 2;

                            int newValue = target.GetDefense();
                            int defB = target.defenseBoost;
                            if (defB > 0) {
                                if (defB >= damage) {
                                    target.defenseBoost -= damage;
                                    damage = 0;
                                } else {
                                    damage -= defB;
                                    target.defenseBoost = 0;
                                }

                            }
                            if (damage > 0) {
                                if (newValue > damage) {
                                    newValue -= damage;
                                    damage = 0;
                                } else {
                                    damage -= newValue;
                                    newValue = 0;
                                }
                            }
                            if (target.GetDefense() > newValue) {
                                target.ApplyDamagesNoAnim(target.GetDefense() - newValue);
                                if (newValue <= 0)
                                    battlefield.Remove(target);
                            }
                        }
                    } else
                        battlefield.Add(current);
                }


                // Sets the card's defenseBoost to its DES_BOOST_DEFENSE count, replacing any
                // earlier value, when it has that skill with a positive count.
                if (current.cardSkills[Challenge.Action.DES_BOOST_DEFENSE] != null && current.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count > 0) {
                    current.defenseBoost = current.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;
                }
                if (!battlefield.Contains(current))
                    battlefield.Add(current);
            }
        }

        /// <summary>
        /// Scans backwards from index i, inclusive, for the nearest opposing card with defense
        /// above 0. Slot i holds the attacker itself, which the owner check skips; null means none
        /// is left on that side.
        /// </summary>
        Card GetEnemyBefore(Card attacker, int i, List<Card> inFight) {
            while (i >= 0) {
                if (inFight[i].ownerPlayer != attacker.ownerPlayer) {
                    if (inFight[i].GetDefense() > 0)
                        return inFight[i];
                }
                i--;
            }
            return null;
        }

        /// <summary>
        /// Forward counterpart of GetEnemyBefore, scanning up to the end of the list.
        /// </summary>
        Card GetEnemyAfter(Card attacker, int i, List<Card> inFight) {
            while (i < inFight.Count) {
                if (inFight[i].ownerPlayer != attacker.ownerPlayer) {
                    if (inFight[i].GetDefense() > 0)
                        return inFight[i];
                }
                i++;
            }
            return null;
        }

        /// <summary>
        /// Lets every card attack once in order, each at the nearest living opposing card before or
        /// after it, picked at random when both exist. The fight ends early when an attacker finds
        /// no opposing card with defense left.
        /// </summary>
        void SimulateFight(List<Card> inFight) {
            int lastPointCast = 0;
            for (int i = 0; i < inFight.Count; i++) {
                Card attacker = inFight[i];
                Card enemyBefore = GetEnemyBefore(attacker, i, inFight);
                Card enemyAfter = GetEnemyAfter(attacker, i, inFight);
                if (enemyBefore == null && enemyAfter == null)// no one to fight
                    return; //the end of the fight
                Card target;
                if (enemyBefore == null)
                    target = enemyAfter;
                else if (enemyAfter == null)
                    target = enemyBefore;
                else
                    target = (UnityEngine.Random.Range(0, 2) == 0) ? enemyBefore : enemyAfter;

                int damage = 0;
                // A Blunt hit passes its remaining damage to the next attacker, which deals that
                // amount instead of its own. The carry never chains, because lastPointCast resets
                // after it is used.
                if (lastPointCast > 0) {
                    damage = lastPointCast;
                } else {
                    // Leech adds its damage and heals an attacker below max defense, and poison
                    // counts double against a target already below max.
                    damage = attacker.GetOffense();
                    damage += attacker.leechDmg;
                    if (target.GetDefense() < target.GetMaxDefense())
                        damage += attacker.poisonDmg * 2;
                    else
                        damage += attacker.poisonDmg;

                    if (attacker.leechDmg > 0 && attacker.GetDefense() < attacker.GetMaxDefense()) {
                        ChangeHealth(attacker, attacker.leechDmg);
                    }
                }
                if (damage > 0) {//actual damage
                    // Point attacks skip the defense boost unless the hit is lethal. A lethal hit
                    // consumes the boost and takes all the health, and the overflow beyond it.
                    if (target.GetDefense() + target.defenseBoost > damage) { //still alive
                        if (attacker.dmgForm != Card.DmgForm.Point) {
                            if (target.defenseBoost >= damage) {
                                target.defenseBoost -= damage;
                                damage = 0;
                            } else {
                                damage -= target.defenseBoost;
                                target.defenseBoost = 0;
                            }

                        }
                        if (damage > 0) {//damage to health
                            ChangeHealth(target, -damage);
                        }
                    } else {//died
                        // Example: defense 4, boost 1 and 8 damage leave an overflow of 3, so
                        // ChangeHealth gets -7. With max defense 10 and GetDefense still returning
                        // 4, receivedDamages becomes 1.3 before the BloodBath check.
                        damage -= target.GetDefense();
                        damage -= target.defenseBoost;
                        target.defenseBoost = 0;
                        inFight.Remove(target);

                        ChangeHealth(target, -damage - target.GetDefense());

                        // The dead card leaves its team at once, so SetupBattlefield and the
                        // end-of-challenge check see it only in the grave.
                        if (target.ownerPlayer) {
                            graveA.Add(target);
                            teamA.Remove(target);
                        } else {
                            graveB.Add(target);
                            teamB.Remove(target);
                        }
                        // Removing the dead card can shift the attacker left, so i is re-read from
                        // the attacker's position and the next iteration continues just after it.
                        i = inFight.IndexOf(attacker);
                    }
                }
                // The carried value is the damage left after boost absorption, or the overflow
                // past a kill, so a Blunt hit fully soaked by the boost carries nothing.
                if (lastPointCast <= 0 && damage > 0 && attacker.dmgForm == Card.DmgForm.Blunt)
                    lastPointCast = damage;
                else
                    lastPointCast = 0;
            }
        }

        /// <summary>
        /// Stores damage as the lost fraction of max defense: defense 6, max 10 and change -2 give
        /// 4/10, so receivedDamages becomes 0.6 lost subtracted from 1, that is 0.4. The float
        /// casts avoid integer division, healing past max clamps to 0 through Mathf.Min, and values
        /// above 1 from overkill are kept only when BloodBath is not 0.
        /// </summary>
        void ChangeHealth(Card target, int change) {
            target.receivedDamages = 1f- Mathf.Min(1, ((float)(target.GetDefense() + change) / (float)target.GetMaxDefense()));
            if (target.receivedDamages > 1 && Difficulty.GetDifficultyFor(DifficultyOptions.BloodBath)==0)
                target.receivedDamages = 1f;
        }

        /// <summary>
        /// Only fight challenges write damage back; any other type returns an empty list without
        /// touching characters. Enemy cards are written back too, but only player-side records are
        /// returned.
        /// </summary>
        public List<ModificationRecord> ApplyAllChanges() {
            List<ModificationRecord> modifications = new List<ModificationRecord>();
            if (challengeType.OID != GoogleFu.Challenges.rowIds.CH_FIGHT)
                return modifications;

            foreach (Card item in teamA) {
                ModificationRecord res = ApplyChangesBack(item);
                if (res != null)
                    modifications.Add(res);
            }
            foreach (Card item in graveA) {
                ModificationRecord res = ApplyChangesBack(item);
                if (res != null)
                    modifications.Add(res);
            }
            teamB.ForEach(o => ApplyChangesBack(o));
            graveB.ForEach(o => ApplyChangesBack(o));
            return modifications;
        }

        /// <summary>
        /// Sets the challenge's damage tag on the source character to round(maxHealth *
        /// receivedDamages) by adding the difference to its base attributes. Only TAG_WOUND derives
        /// maxHealth from health; for any other tag maxHealth stays 0, so the target value is 0.
        /// Example: health 20 and 0.35 give 7, so a current wound of 2 gets 5 added. Without a tag
        /// or a source, null is returned.
        /// </summary>
        public ModificationRecord ApplyChangesBack(Card c) {
            Tag damageFrom = challengeType.damageFrom;
            if (damageFrom != null && c.source != null) {
                Character ch = c.source as Character;
                int maxHealth = 0;
                switch (damageFrom.OID) {
                    case GoogleFu.Tags.rowIds.TAG_WOUND:
                        maxHealth = ch.GetAttributes().GetFinalAttributeNotNull((Tag)GoogleFu.Tags.rowIds.TAG_HEALTH).count;
                        break;
                }
                int newValue = Mathf.RoundToInt(maxHealth * c.receivedDamages);

                int currentValue = ch.GetAttributes().GetFinalAttributeNotNull(damageFrom).count;
                ch.GetBaseAttributes().AddAttribute(damageFrom, newValue - currentValue);

                ModificationRecord record = null;
                // A record is produced only when the value actually changed, so unchanged
                // characters are left out of the summary.
                if (newValue != currentValue) {
                    record = new ModificationRecord();
                    record.entityCharacter = true;
                    record.entityName = ch.GetName();
                    record.entityImage = ch.GetIconPath();
                    int val = newValue - currentValue;
                    // A falling value of the damage tag counts as a positive change.
                    record.positive = (val < 0);
                    record.entityChanges.Add(new TagAdvanced(val, damageFrom));
                    record.isHeavilyWounded = ch.IsHeavilyWounded();
                }
                return record;
            }
            return null;
        }
    }
}
