/*
 * Chooses the computer opponent's moves in the card minigame by searching a tree of simulated game
 * states. FindBestMove copies the live hands and battlefield into a root StatusNode and grows
 * child nodes depth first by applying UseCard and UseSkill to clones. It then scores every node
 * with ResolveFights, picks the best with FindBest and stores the path to it in moves. Later calls
 * with newTurn false replay that stored plan one move per call instead of searching again, and
 * Busy reports whether the coroutine is still running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using HoneyFramework;

public class AIPlayer : MonoBehaviour {

    CardMinigame minigame;

    /// <summary>
    /// Lowest level seen among the player's cards in fightOrder, kept across searches and reset
    /// only by InitializeWith. It gates the counter skills in UseSkill.
    /// </summary>
    int minKnownLevels;
    /// <summary>
    /// Planned moves, Card keys for offense plays and CardSkill keys for skills, stored
    /// last-move-first so the next move to play sits at the end.
    /// </summary>
    List<object> moves = new List<object>();
    /// <summary>
    /// Handle of the running search; it stays non-null until FindBestMove finishes, which is what
    /// Busy reports.
    /// </summary>
    Coroutine processing;

    /// <summary>
    /// Must run before PlayCard. Starting minKnownLevels at int.MaxValue keeps the counter skills
    /// unusable until a player card has been seen.
    /// </summary>
    public void InitializeWith(CardMinigame minigame) {
        this.minigame = minigame;
        minKnownLevels = int.MaxValue;
    }

    public bool Busy() {
        if (processing != null)
            return true;
        else
            return false;
    }

    /// <summary>
    /// A new turn discards any leftover plan so the next FindBestMove searches again; otherwise a
    /// plan left from an earlier search is continued. Starting a second search while Busy
    /// overwrites processing with the newer coroutine.
    /// </summary>
    public void PlayCard(int maxDepth, bool newTurn) {
        if (newTurn)
            moves = new List<object>();

        processing = StartCoroutine(FindBestMove(maxDepth));
    }

    /// <summary>
    /// Runs as a coroutine, yielding one frame first and then whenever the time check passes, so a
    /// deep search spreads over several frames. Each run ends by playing one move or announcing
    /// none, and then clears processing.
    /// </summary>
    IEnumerator FindBestMove(int depth) {
        yield return null;
        if (moves.Count == 0) {
            CoroutineHelper.StartTimer();

            var cs = minigame.challengeStatus;

            // Resets the static counter kept on StatusNode so this search counts from zero.
            StatusNode.count = 0;
            StatusNode ssr = new StatusNode();//root StatusNode
            // The lists are copied so simulated plays do not reorder or shrink the live challenge
            // lists. The battlefield is reversed, so its last entry is the first card of
            // fightOrder, and UseCard and UseSkill treat that entry as the front target.
            ssr.offenseHand = new List<Card>(cs.enemySide[CardMinigame.Location.OffensiveHand]);
            ssr.tacticalHand = new List<Card>(cs.enemySide[CardMinigame.Location.TacticalHand]);
            ssr.playerOffenseHand = new List<Card>(cs.playerSide[CardMinigame.Location.OffensiveHand]);
            ssr.playerTcticalHand = new List<Card>(cs.playerSide[CardMinigame.Location.TacticalHand]);
            ssr.battlefield = new List<Card>(cs.fightOrder);
            ssr.battlefield.Reverse();
            ssr.InitializeValues();

            List<StatusNode> curNodes = new List<StatusNode>();
            curNodes.Add(ssr);

            foreach (Card item in cs.fightOrder) {
                if (item.ownerPlayer && item.level < minKnownLevels)
                    minKnownLevels = item.level;
            }
            // Depth-first growth with an explicit stack: each pass gives the top node one new
            // child, made from the first offense card or tactical skill not yet tried from it. A
            // child is pushed only while the stack is shorter than depth; with depth 2 the root
            // and one child fit, so grandchildren are recorded but never expanded. A node with
            // nothing left to try is popped, and the loop ends once the root is popped.
            while (curNodes.Count > 0) {
                StatusNode cSN = curNodes[curNodes.Count - 1];
                bool castedSomething = false;
                foreach (Card item in cSN.offenseHand) {
                    // subsequentCardCasts doubles as the visited set: a card already keyed here
                    // has a child, so each pass moves on to the next untried one.
                    if (!cSN.subsequentCardCasts.ContainsKey(item)) {

                        StatusNode newSN = cSN.Clone();
                        UseCard(item, newSN);
                        newSN.UpdateValues(true, true);

                        cSN.subsequentCardCasts[item] = newSN;
                        castedSomething = true;
                        if(curNodes.Count < depth)
                            curNodes.Add(newSN);
                        break;
                    }
                }
                // Skills are only considered once every offense card has been tried from this
                // node.
                if (!castedSomething) {
                    // One clone serves every attempt, because each failing UseSkill path returns
                    // before changing the node; the clone is only replaced after a success.
                    StatusNode newSN = cSN.Clone();
                    foreach (Card item in cSN.tacticalHand) {
                        int i;
                        // Skills are tried in the card's preferedActions order, and the first
                        // castable untried one wins.
                        for (i = 0; i < item.preferedActions.Count; i++) {
                            CardSkill skill = item.cardSkills[item.preferedActions[i]];
                            if (!cSN.subsequentCardCasts.ContainsKey(skill) && UseSkill(skill, newSN)) {
                                newSN.UpdateValues(true, true);

                                cSN.subsequentCardCasts[skill] = newSN;
                                castedSomething = true;
                                if (curNodes.Count < depth)
                                    curNodes.Add(newSN);
                                newSN = cSN.Clone();
                                break;
                            }
                        }
                        if (castedSomething) {
                            break;
                        }
                    }
                }

                // Yields a frame once CoroutineHelper reports the threshold of 10 passed, then
                // restarts the timer for the next slice.
                if (CoroutineHelper.CheckIfPassed(10)) {
                    yield return null;
                    CoroutineHelper.StartTimer();
                }
                if (!castedSomething) {
                    curNodes.RemoveAt(curNodes.Count - 1);
                }
            }
            // Scoring runs only after the whole tree is built, since ResolveFights recurses
            // through every node's children.
            ResolveFights(ssr);
            // The root itself is never a candidate, so best is null when no move could be made
            // from it and moves stays empty.
            var best = FindBest(ssr, null, true);
            // Walks from the best node up to the root, finding each node's key in its parent's
            // dictionary. Keys are added deepest first: for a best path root, A, B, C, moves
            // becomes [C, B, A], and popping from the end plays A now, then B and C on later
            // calls.
            while (best != null) {
                foreach (var item in best.parent.subsequentCardCasts) {
                    if (item.Value == best) {
                        moves.Add(item.Key);
                        if (best.parent != ssr)
                            best = best.parent;
                        else
                            best = null;
                        break;
                    }
                }
            }
        }
        if (moves.Count > 0) {
            var move = moves[moves.Count - 1];
            moves.RemoveAt(moves.Count - 1);
            MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_AI_DECISION, this, new HoneyEvent<object>(move));
            // Keys are CardSkill for tactical plays and Card for offense plays, matching how the
            // search keyed subsequentCardCasts.
            if (move is CardSkill) {
                minigame.ResolveSkillCard(null, null, move as CardSkill);
            } else if (move is Card) {
                minigame.ResolveOffenseCard(null, null, move as Card);
            }
        } else {
            // A null decision signals that no move is available this time.
            MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_AI_DECISION, this, new HoneyEvent<object>(null));
        }
        processing = null;
    }

    /// <summary>
    /// Scores every node of the tree recursively by adding two SimulateFight results into
    /// resolvedBattlefield and then dividing by fights, so changing fights changes both the number
    /// of runs and the divisor.
    /// </summary>
    private void ResolveFights(StatusNode sn) {
        int fights = 2;
        for (int i = 0; i < fights; i++) {
            sn.resolvedBattlefield += sn.SimulateFight();
        }
        sn.resolvedBattlefield /= fights;
        foreach (var item in sn.subsequentCardCasts) {
            ResolveFights(item.Value);
        }
    }

    /// <summary>
    /// Post-order search of the whole tree that carries the best node found so far, starting from
    /// null. Each non-root node replaces it when IsBetterThan says so; the call flagged
    /// initializator, the root, only returns what its descendants produced.
    /// </summary>
    private StatusNode FindBest(StatusNode sn, StatusNode best, bool initializator) {
        foreach (var item in sn.subsequentCardCasts) {
            best = FindBest(item.Value, best, false);
        }
        if (!initializator)
            return (sn.IsBetterThan(best)) ? sn : best;
        else
            return best;
    }

    /// <summary>
    /// Simulates playing an offense card from the AI hand onto a cloned node. A Point card facing
    /// an opposing last card slots in just before it and strikes it; otherwise the card is
    /// appended.
    /// </summary>
    void UseCard(Card card, StatusNode sn) {
        sn.offenseHand.Remove(card);
        if (card.dmgForm == Card.DmgForm.Point && sn.battlefield.Count > 0) {
            Card target = sn.battlefield[sn.battlefield.Count - 1];
            if (target.ownerPlayer != card.ownerPlayer)
                sn.battlefield.Insert(sn.battlefield.Count - 1, card);
            else
                sn.battlefield.Add(card);
            if (target.ownerPlayer != card.ownerPlayer && card.GetOffense() > 1) {
                // Integer half: offense 7 gives 3. Against shield 1 and health 5 the shield drops
                // to 0 and health to 3; offense 1 is excluded above, since it would halve to 0.
                int damage = card.GetOffense() / 2;

                int newValue = sn.healthPerCard[target];
                var defB = sn.shieldPerCard[target];
                if (defB > 0) {
                    if (defB >= damage) {
                        sn.shieldPerCard[target] -= damage;
                        damage = 0;
                    } else {
                        damage -= defB;
                        sn.shieldPerCard[target] = 0;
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
                // Health only ever decreases here, and a target brought to 0 is taken off the
                // battlefield.
                if (sn.healthPerCard[target] > newValue) {
                    sn.healthPerCard[target] = newValue;
                    if (newValue <= 0)
                        sn.battlefield.Remove(target);
                }
            }
        } else
            sn.battlefield.Add(card);


        // After any strike, the played card's own defense boost count is added to its shield.
        var dB = card.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;
        if (dB > 0) {
            sn.shieldPerCard[card] += dB;
        }
    }

    /// <summary>
    /// Applies one tactical skill to a node and reports whether it took effect. Only on success is
    /// the owning card removed from the AI tactical hand, so each tactical card casts at most one
    /// skill along a branch. Every failing case returns before touching the node.
    /// </summary>
    bool UseSkill(CardSkill cs, StatusNode sn) {
        bool casted = false;
        Card card = cs.owner;
        switch (cs.actionType) {
            // Always succeeds: repeats the UseCard placement and strike for the skill's owner
            // without touching the offense hand, then marks that owner as confused.
            case Challenge.Action.DES_GET_CLOSER:
                casted = true;
                if (card.dmgForm == Card.DmgForm.Point && sn.battlefield.Count > 0) {
                    Card target = sn.battlefield[sn.battlefield.Count - 1];
                    if (target.ownerPlayer != card.ownerPlayer)
                        sn.battlefield.Insert(sn.battlefield.Count - 1, card);
                    else
                        sn.battlefield.Add(card);
                    if (target.ownerPlayer != card.ownerPlayer && card.GetOffense() > 1) {
                        int damage = card.GetOffense() / 2;

                        int newValue = sn.healthPerCard[target];
                        var defB = sn.shieldPerCard[target];
                        if (defB > 0) {
                            if (defB >= damage) {
                                sn.shieldPerCard[target] -= damage;
                                damage = 0;
                            } else {
                                damage -= defB;
                                sn.shieldPerCard[target] = 0;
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
                        if (sn.healthPerCard[target] > newValue) {
                            sn.healthPerCard[target] = newValue;
                            if (newValue <= 0)
                                sn.battlefield.Remove(target);
                        }
                    }
                } else
                    sn.battlefield.Add(card);

                var dB = card.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;
                if (dB > 0) {
                    sn.shieldPerCard[card] += dB;
                }

                sn.confuesPerCard[card] = true;
                break;
            case Challenge.Action.DES_BOOST_DEFENSE:
                //for now only an enemy
                Card target2 = sn.battlefield.FindLast(o => !o.ownerPlayer);
                // Fails when no AI card (ownerPlayer false) is on the battlefield; otherwise the
                // one closest to the end gains shield equal to the skill level.
                if (target2 != null) {
                    sn.shieldPerCard[target2] += cs.GetLevel();
                    casted = true;
                }
                break;
            case Challenge.Action.DES_BOOST_OFFENSE:
                Card target3 = sn.battlefield.FindLast(o => !o.ownerPlayer);
                // Same target choice as the defense boost, but the skill level goes to the card's
                // damage bonus.
                if (target3 != null) {
                    sn.damageBonusPerCard[target3] += cs.GetLevel();
                    casted = true;
                }
                break;
            case Challenge.Action.DES_FIRST_ACTION:
                // Picks the AI card closest to the battlefield end whose level does not exceed the
                // skill level and moves it to index 0; a card already at index 0 counts as no
                // effect.
                Card target4 = sn.battlefield.FindLast(o => !o.ownerPlayer && !(o.level > cs.GetLevel()));
                if (target4 != null && sn.battlefield.IndexOf(target4) > 0) {
                    sn.battlefield.Remove(target4);
                    sn.battlefield.Insert(0, target4);
                    casted = true;
                }
                break;
            case Challenge.Action.DES_CONFUSE:
                // Targets the player card closest to the end with level at most the skill level
                // that is not yet confused, so repeating the skill cannot hit the same card twice.
                Card target5 = sn.battlefield.FindLast(o => o.ownerPlayer && o.level <= cs.GetLevel() && !sn.confuesPerCard[o]);
                if (target5 != null) {
                    sn.confuesPerCard[target5] = true;
                    casted = true;
                }
                break;
            case Challenge.Action.DES_COUNTER_OFFENSE:
                // Counter skills are gated by minKnownLevels rather than by the levels of cards in
                // the player's hand, which are not examined. Each success removes the first card
                // of the copied player hand.
                if (minKnownLevels <= cs.GetLevel() && sn.playerOffenseHand.Count > 0) {
                    sn.playerOffenseHand.RemoveAt(0);
                    casted = true;
                }
                break;
            case Challenge.Action.DES_COUNTER_TACTIC:
                if (minKnownLevels <= cs.GetLevel() && sn.playerTcticalHand.Count > 0) {
                    sn.playerTcticalHand.RemoveAt(0);
                    casted = true;
                }
                break;
            default:
                break;
        }
        if (!casted)
            return false;

        sn.tacticalHand.Remove(card);
        return true;
    }
}
