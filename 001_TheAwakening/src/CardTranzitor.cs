/*
 * Queues card movement requests from the minigame and plays them one at a time as animations of
 * temporary copies of the cards' list items. Request methods only append a CardTranzitionData to
 * requests. Update advances a state machine one step per call, using Time.deltaTime: it takes the
 * oldest request, then goes from Ready through SlideIn, Animation and SlideOut to Finishing and
 * back to Ready. While a request plays, the real list items are hidden by setting their
 * CanvasGroup alpha to 0, and the game effect (a fight, a skill, a move or a kill) is triggered on
 * the owner when the slide-in ends. progress, cardA, cardB and curentTransition are shared between
 * phases, so only one transition runs at a time.
 */
using UnityEngine;
using TheAwakening;
using HoneyFramework;
using System.Collections.Generic;

public class CardTranzitor {

    /// <summary>
    /// One queued request. target is the destination, with Location.MAX marking a card to be killed
    /// where it stands; card and action are the main card and its list item, targetCard and
    /// targetAction the optional second card; resolveAsFight sends both cards to ResolveFight.
    /// </summary>
    public struct CardTranzitionData
    {
        public CardMinigame.Location target;
        public Challenge.Action actionType;
        public CardSkill cardSkill;
        public bool firstActionMove;
        public Card card;
        public DynamicListItemActions action;

        public Card targetCard;
        public DynamicListItemActions targetAction;

        public bool resolveAsFight;
    }

    /// <summary>
    /// Per-copy animation state: start is where the copy spawned, target the panel position it
    /// returns to, targetTransform the list item it heads for, animatedCard the temporary copy
    /// itself.
    /// </summary>
    private struct TransitionData
    {
        public Vector2 center;
        public Vector2 target;
        public Vector2 start;
        public Transform targetTransform;
        public GameObject animatedCard;
    }

    

    public enum Status
    {
        Ready,
        SlideIn,
        Animation,
        SlideOut,
        SlideInOut,
        Finishing,
    }

    /// <summary>
    /// FIFO queue: Update always takes index 0 and removes it.
    /// </summary>
    public List<CardTranzitionData> requests = new List<CardTranzitionData>();
    CardTranzitionData curentTransition;
    CardMinigame owner;

    public Status status;

    /// <summary>
    /// Duration in seconds of each slide phase, halved when skipAnimation is set.
    /// </summary>
    float time = 0.2f;

    /// <summary>
    /// Stage positions: center is GetMiddle's zero point, and the two cards stop 200 units to its
    /// left and right.
    /// </summary>
    Vector2 center;
    Vector2 centerA;
    Vector2 centerB;
    
    TransitionData cardA;
    TransitionData cardB;

    /// <summary>
    /// Shared phase timer, reset to 0 whenever a phase ends; slide phases run it from 0 to 1, the
    /// action phase counts it in seconds.
    /// </summary>
    float progress;
    bool skipAnimation;

    /// <summary>
    /// Copies are shown at one and a half times their size while on stage.
    /// </summary>
    Vector3 cardUpCloseScale = Vector3.one * 1.5f;

    public CardTranzitor(CardMinigame owner)
    {
        this.owner = owner;
        center = GetMiddle();
        centerA = center - Vector2.right * 200;
        centerB = center + Vector2.right * 200;
    }

    public CardTranzitionData GetCurentTranzition()
    {
        return curentTransition;
    }

    /// <summary>
    /// Queues a move to the discard pile with no list item or skill; unlike the Resolve methods it
    /// is queued even while animations run.
    /// </summary>
    public bool DiscardCard(Card card)
    {
        CardTranzitionData request = new CardTranzitionData();
        request.card = card;
        request.target = CardMinigame.Location.Discard;
        request.action = null;
        request.cardSkill = null;
        requests.Add(request);
        return true;
    }

    /// <summary>
    /// Searches the in-play list first, then the enemy side, then the player side, and returns the
    /// first item found, or null when no list holds the card.
    /// </summary>
    public DynamicListItemActions GetActionFor(Card card)
    {
        DynamicListItemActions action = owner.inPlay.FindActionFor(card);
        if (action == null)
        {
            action = owner.enemySide.FindActionFor(card);
        }
        if (action == null)
        {
            action = owner.playerSide.FindActionFor(card);
        }
        return action;
    }

    /// <summary>
    /// Returns the stage copy showing card when it is the main or the second card of the running
    /// transition, else null.
    /// </summary>
    public GameObject GetAnimatedGameObject(Card card)
    {
        if (card == null) return null;
        if (curentTransition.card == card)
        {
            return cardA.animatedCard;
        }
        if (curentTransition.targetCard == card)
        {
            return cardB.animatedCard;
        }
        return null;
    }

    /// <summary>
    /// Queues a kill with Location.MAX as the target, which makes SlideInCards skip the action
    /// phase and call KillCard.
    /// </summary>
    public bool KillCardInPlace(Card card)
    {
        CardTranzitionData request = new CardTranzitionData();
        request.card = card;
        request.target = CardMinigame.Location.MAX;
        request.action = null;
        request.cardSkill = null;
        requests.Add(request);
        return true;
    }

    /// <summary>
    /// Returns false and queues nothing while owner.AnimationsInProgress() is true; otherwise
    /// queues the card to move into play.
    /// </summary>
    public bool ResolveOffensiveCard(DynamicListItemActions action, Card card)
    {
        if (owner.AnimationsInProgress())
        {
            return false;
        }

        CardTranzitionData request = new CardTranzitionData();
        request.card = card;
        request.target = CardMinigame.Location.InPlay;
        request.action = action;
        request.cardSkill = null;
        requests.Add(request);
        return true;
    }

    /// <summary>
    /// The skill's owner card is the main card; get closer sends it into play, and every other
    /// skill sends it to the discard pile after use. Rejected while animations run, like the other
    /// Resolve methods.
    /// </summary>
    public bool ResolveTacticalCard(DynamicListItemActions action,CardSkill skill,Card skillTarget)
    {
        if (owner.AnimationsInProgress())
        {
            return false;
        }

        CardTranzitionData request = new CardTranzitionData();
        request.card = skill.owner;
        if (skill.actionType == Challenge.Action.DES_GET_CLOSER)
        {
            request.target = CardMinigame.Location.InPlay;
        }
        else
        {
            request.target = CardMinigame.Location.Discard;
        }
        request.action = action;
        request.cardSkill = skill;
        request.targetCard = skillTarget;
        request.resolveAsFight = false;
        requests.Add(request);
        return true;
    }

    /// <summary>
    /// Queues a two-card fight; first action keeps the source card in play, while other action
    /// types discard it. The list items of both cards are looked up at queue time.
    /// </summary>
    public bool ResolveTwoCardsEffect(Card cardSource,Card cardTarget, Challenge.Action actionType)
    {
        if (owner.AnimationsInProgress())
        {
            return false;
        }

        CardTranzitionData request = new CardTranzitionData();
        request.card = cardSource;
        if(actionType == Challenge.Action.DES_FIRST_ACTION)
        {
            request.target = CardMinigame.Location.InPlay;
        }
        else
        {
            request.target = CardMinigame.Location.Discard;
        }
        request.action = GetActionFor(cardSource);
        request.targetCard = cardTarget;
        request.targetAction = GetActionFor(cardTarget);
        request.actionType = actionType;
        request.resolveAsFight = true;
        requests.Add(request);
        return true;
    }

    /// <summary>
    /// One step of the state machine per call; each phase method switches status itself when its
    /// progress completes.
    /// </summary>
    public void Update()
    {
        if (status == Status.Ready)
        {
            if (requests.Count > 0)
            {
                // Only cardA is reset here before spawning; SpawnCard fills the slot chosen by its
                // mainCard argument.
                cardA = new TransitionData();

                curentTransition = requests[0];
                requests.RemoveAt(0);
                status = Status.SlideIn;

                // Fights and moves into play show the cards with offense wrappers; in a fight the
                // second card fills cardB.
                if (curentTransition.target == CardMinigame.Location.InPlay || curentTransition.resolveAsFight)
                {
                    if (curentTransition.resolveAsFight)
                    {
                        SpawnCard(curentTransition.card, true,true);
                        SpawnCard(curentTransition.targetCard, true,false);
                    }
                    else
                    {
                        SpawnCard(curentTransition.card, true, true);
                    }
                }
                else
                {
                    // A skill used from hand shows its owner with the tactical wrapper and the
                    // skill target, if any, with the offense wrapper.
                    if(curentTransition.cardSkill!=null)
                    {
                        SpawnCard(curentTransition.card, false, true);
                        if (curentTransition.targetCard != null)
                        {
                            SpawnCard(curentTransition.targetCard, true, false);
                        }                        
                    }
                    else
                    {
                        SpawnCard(curentTransition.card, true, true);
                    }
                }

                // The real list items are hidden so only the copies are visible while they move.
                HideCardsInTheirTrueLocation();
            }
        }
        else if (status == Status.SlideIn)
        {
            SlideInCards();
        }
        else if (status == Status.Animation)
        {
            CardActionAnimation();
        }
        else if (status == Status.SlideOut)
        {
            SlideOutCards();
        }
        else if (status == Status.Finishing)
        {
            // Ends the transition: destroys both copies and clears the skip flag for the next
            // request.
            skipAnimation = false;
            if(cardA.animatedCard!=null)
            {
                Object.Destroy(cardA.animatedCard);
                cardA.animatedCard = null;               
            }

            if (cardB.animatedCard != null)
            {
                Object.Destroy(cardB.animatedCard);
                cardB.animatedCard = null;                
            }

            // Only a card with receivedDamages below 1 gets its list item shown again, so a
            // damaged card stays hidden. The second card's item is looked up anew and checked for
            // null before use.
            if (curentTransition.card.receivedDamages < 1)
            {
                DynamicListItemActions action = GetActionFor(curentTransition.card);
                CanvasGroup group = action.GetComponent<CanvasGroup>();
                group.alpha = 1;
            }
            if (curentTransition.targetCard != null)
            {
                if (curentTransition.targetCard.receivedDamages < 1)
                {
                    curentTransition.targetAction = GetActionFor(curentTransition.targetCard);
                    if (curentTransition.targetAction)
                    {
                        CanvasGroup group = curentTransition.targetAction.gameObject.GetComponent<CanvasGroup>();
                        group.alpha = 1;
                    }
                    
                }
            }
            

            // Resetting the request clears card and targetCard, so GetAnimatedGameObject returns
            // null until the next request starts.
            curentTransition = new CardTranzitionData();
            status = Status.Ready;
        }
    }

    private void SlideInCards()
    {
        // Skipping doubles the step, so a 0.2 second slide takes 0.1 seconds.
        float t = skipAnimation ? 2 : 1;
        progress += t * Time.deltaTime / time;
        if (progress >= 1)
        {
            // Slide-in done: the copies snap to their stage spots, status moves to the action
            // phase, and then the game effect of the request is triggered.
            progress = 0;
            cardA.animatedCard.transform.localPosition = centerA;
            if (curentTransition.targetCard != null)
            {
                cardB.animatedCard.transform.localPosition = centerB;
            }
            status = Status.Animation;
            if (curentTransition.resolveAsFight)
            {
                // The fight receives cardB's copy as its third argument.
                owner.ResolveFight(curentTransition.card, curentTransition.targetCard, cardB.animatedCard);
            }
            else
            {
                // A skill other than get closer is resolved, applied to its target if one was
                // given, and the table updated. HideCardsInTheirTrueLocation then runs again and
                // looks the items up anew, so the items that now hold the cards are hidden too.
                if (curentTransition.cardSkill != null && curentTransition.cardSkill.actionType != Challenge.Action.DES_GET_CLOSER)
                {                    
                    owner.Resolve(curentTransition.action, curentTransition.cardSkill);
                    if (curentTransition.targetCard != null)
                    {
                        curentTransition.cardSkill.UseSkill(curentTransition.targetCard, owner);                                            
                    }
                    owner.UpdateTable();

                    HideCardsInTheirTrueLocation();
                }
                else
                {
                    // A kill skips the action phase and goes straight to SlideOut.
                    if (curentTransition.target == CardMinigame.Location.MAX)
                    {
                        status = Status.SlideOut;
                        owner.KillCard(curentTransition.card);
                    }
                    else
                    {
                        // Plain moves and get closer skills go through Resolve with the card and
                        // its firstActionMove flag.
                        owner.Resolve(curentTransition.action, curentTransition.card, curentTransition.firstActionMove);
                        owner.UpdateTable();

                        HideCardsInTheirTrueLocation();
                    }
                }
            }

            // Refreshes the item references after the effect, since the cards may now sit in
            // different lists.
            curentTransition.action = GetActionFor(curentTransition.card);
            if (curentTransition.targetCard != null)
            {
                curentTransition.targetAction = GetActionFor(curentTransition.targetCard);
            }
        }
        else
        {
            // SmoothStep eases from the spawn position to the stage spot, while scale grows
            // linearly from 1 to 1.5; at progress 0.5 the scale is 1.25.
            Vector2 v = new Vector2(
                Mathf.SmoothStep(cardA.start.x, centerA.x, progress),
                Mathf.SmoothStep(cardA.start.y, centerA.y, progress));
            cardA.animatedCard.transform.localPosition = v;
            
            Vector3 scale = Vector3.Lerp(Vector3.one, cardUpCloseScale, progress);
            cardA.animatedCard.transform.localScale = scale;

            if (curentTransition.targetCard != null)
            {
                v = new Vector2(
                Mathf.SmoothStep(cardB.start.x, centerB.x, progress),
                Mathf.SmoothStep(cardB.start.y, centerB.y, progress));
                cardB.animatedCard.transform.localPosition = v;
               
                scale = Vector3.Lerp(Vector3.one, cardUpCloseScale, progress);
                cardB.animatedCard.transform.localScale = scale;
            }            
        }
    }

    private void CardActionAnimation()
    {
        // Hold time is 3.5 - (speed * 3.3 + 0.2) seconds: slider 0 holds 3.3 s, 0.5 holds 1.65 s,
        // and 1 holds 0 s. Skipping ends the hold at once.
        float speed = SettingsScreen.GetFloat(SettingsScreen.SettingsFloat.AnimSpeedSlider);
        
        progress += Time.deltaTime;

        if (skipAnimation || progress >= (3.5f - (speed* 3.3f + 0.2f)))
        {
            status = Status.SlideOut;
            progress = 0;

            // Destinations come from the items the cards hold after the effect; a card with no
            // item gets a null destination.
            DynamicListItemActions action = GetActionFor(curentTransition.card);
            if (action != null)
            {
                cardA.targetTransform = action.transform;
            }
            else
            {
                cardA.targetTransform = null;
            }

            if (curentTransition.targetCard != null)
            {
                action = GetActionFor(curentTransition.targetCard);
                if (action != null)
                {
                    cardB.targetTransform = action.transform;
                }
                else
                {
                    cardB.targetTransform = null;
                }
            }
        }
    }

    /// <summary>
    /// Surviving cards fly from their stage spot back to their item and shrink to its scale, while
    /// cards with receivedDamages of 1 or more fade out through CanvasGroup alpha.
    /// </summary>
    private void SlideOutCards()
    {
        float t = skipAnimation?2:1;
        progress += t * Time.deltaTime / time;
        if (progress >= 1)
        {
            progress = 0;
            status = Status.Finishing;
            // On completion the copies snap to the last computed target; cardB only does so when
            // it had a destination.
            if(cardA.animatedCard!=null)
            {
                cardA.animatedCard.transform.localPosition = cardA.target;
                cardA.targetTransform = null;
            }
            if(curentTransition.targetCard!=null && cardB.targetTransform!=null)
            {
                cardB.animatedCard.transform.localPosition = cardB.target;
                cardB.targetTransform = null;
            }
        }
        else
        {
            // Writes a debug log when a kill request's card shows receivedDamages below 1.
            if(curentTransition.card.receivedDamages<1 && curentTransition.target == CardMinigame.Location.MAX)
            {
                Debug.Log("card issue found! recived only "+curentTransition.card.receivedDamages+" damage via spear elimination ");
            }
            if (curentTransition.card.receivedDamages<1)
            {
                // The target is recomputed every frame so the copy follows its item if the layout
                // moves, and a surviving card needs a non-null targetTransform here. On the kill
                // path the action phase is skipped, so that transform is the one
                // HideCardsInTheirTrueLocation set.
                cardA.target = GetRectPositionInPanel(cardA.targetTransform);

                Vector2 v = new Vector2(
                    Mathf.SmoothStep(centerA.x, cardA.target.x, progress),
                    Mathf.SmoothStep(centerA.y, cardA.target.y, progress));
                cardA.animatedCard.transform.localPosition = v;

                Vector3 scale = Vector3.Lerp(cardUpCloseScale, cardA.targetTransform.localScale, progress);
                cardA.animatedCard.transform.localScale = scale;
            }
            else
            {
                CanvasGroup group = cardA.animatedCard.GetComponent<CanvasGroup>();
                group.alpha = 1-progress;
            }
            

            if (curentTransition.targetCard != null)
            {
                if (curentTransition.targetCard.receivedDamages<1)
                {
                    cardB.target = GetRectPositionInPanel(cardB.targetTransform);                   
                    Vector2 v = new Vector2(
                        Mathf.SmoothStep(centerB.x, cardB.target.x, progress),
                        Mathf.SmoothStep(centerB.y, cardB.target.y, progress));
                    cardB.animatedCard.transform.localPosition = v;
                    
                    Vector3 scale = Vector3.Lerp(cardUpCloseScale, cardB.targetTransform.localScale, progress);
                    cardB.animatedCard.transform.localScale = scale;
                }                
                else
                {
                    CanvasGroup group = cardB.animatedCard.GetComponent<CanvasGroup>();
                    group.alpha = 1 - progress;
                }       
            }
        }
    }

    /// <summary>
    /// Moves cardA along a quadratic curve from its start through center to its target, built from
    /// three nested Lerps; at progress 0.5 the point is a quarter start, half center and a quarter
    /// target.
    /// </summary>
    private void TransitionCard()
    {
        progress += Time.deltaTime / time;
        if (progress >= 1)
        {
            progress = 1;
            cardA.animatedCard.transform.localPosition =cardA.target;            
            status = Status.Finishing;
            cardA.targetTransform = null;
        }
        else
        {
            cardA.target = GetRectPositionInPanel(cardA.targetTransform);

            Vector2 v1 = Vector2.Lerp(cardA.start, center, progress);
            Vector2 v2 = Vector2.Lerp(center,cardA.target, progress);
            Vector2 v = Vector2.Lerp(v1, v2, progress);
            cardA.animatedCard.transform.localPosition = v;            
        }
    }

    /// <summary>
    /// Builds a stage copy of card from a prefab in Resources: either the offense wrapper, or the
    /// tactical wrapper with its Skills group made non-interactive and blind to raycasts so the
    /// copy cannot be clicked. mainCard picks the cardA or cardB slot, and the copy is parented to
    /// the minigame object and placed at the card's current item position. Also resets progress, so
    /// the slide starts from 0.
    /// </summary>
    public void SpawnCard(Card card,bool asOffenseCard,bool mainCard)
    {
        GameObject result;
        if(asOffenseCard)
        {
            result = Object.Instantiate(Resources.Load("UI/ListItems/CardOffenseWrapperPlay") as GameObject);
        }
        else
        {
            result = Object.Instantiate(Resources.Load("UI/ListItems/CardTacticalWrapper") as GameObject);            
            CanvasGroup skillList = GameObjectUtils.FindByNameGetComponent<CanvasGroup>(result, "Skills");
            if (skillList == null)
            {
                Debug.LogError("Skills object not found or canvas group manager on it is missing");
            }
            else
            {
                skillList.interactable = false;
                skillList.blocksRaycasts = false;
            }
        }

        if(mainCard)
        {
            cardA.start = GetCardPosition(card);
            cardA.animatedCard = result;
            result.transform.SetParent(owner.gameObject.transform);
            result.transform.localPosition = cardA.start;
        }
        else
        {
            cardB.start = GetCardPosition(card);
            cardB.animatedCard = result;
            result.transform.SetParent(owner.gameObject.transform);
            result.transform.localPosition = cardB.start;
        }
        
        

        // The copy gets its own DynamicListItemActions with a new HoneyEvent before DynamicUIItem
        // fills it with the card's data.
        DynamicListItemActions action = result.AddComponent<DynamicListItemActions>();
        HoneyEvent<bool> evt = new HoneyEvent<bool>(true);
        action.honeyEvent = evt;
        if (asOffenseCard)
        {            
            DynamicUIItem.SetItem(result, card, DynamicUIItem.Mode.OffensiveCard);
        }
        else
        {
            DynamicUIItem.SetItem(result, card, DynamicUIItem.Mode.TacticalCard);
        }

        progress = 0;
    }

    public Vector2 GetMiddle()
    {
        return Vector2.zero;
    }

    /// <summary>
    /// Requires the card to have a list item, since the result of GetActionFor is used without a
    /// null check.
    /// </summary>
    public Vector2 GetCardPosition(Card c)
    {
        DynamicListItemActions action = GetActionFor(c);
        return GetRectPositionInPanel(action.gameObject.transform);
    }

    /// <summary>
    /// Takes the origin of the transform's first child into world space and back into the local
    /// space of the nearest Panel above it, so items in different lists share one coordinate
    /// system. Needs a child and a Panel parent.
    /// </summary>
    public Vector2 GetRectPositionInPanel(Transform t)
    {
        RectTransform rect = t.GetChild(0).transform as RectTransform;
        Panel panel = t.GetComponentInParent<Panel>();
        RectTransform panelRect = panel.transform as RectTransform;

        Vector3 globalPosition = rect.TransformPoint(0,0,0);
        Vector2 v = panelRect.InverseTransformPoint(globalPosition);
        return v;
    }

    /// <summary>
    /// Sets a flag that makes slides run at double speed and ends the action phase on its next
    /// step; Finishing clears it.
    /// </summary>
    public void SkipAnimation()
    {
        skipAnimation = true;
    }

    /// <summary>
    /// Sets the main card's item alpha to 0 and records that item as cardA's destination; the
    /// second card's item, looked up anew, is hidden when it exists. The main card must have an
    /// item.
    /// </summary>
    public void HideCardsInTheirTrueLocation()
    {
        DynamicListItemActions action = GetActionFor(curentTransition.card);

        CanvasGroup group = action.gameObject.GetComponent<CanvasGroup>();
        group.alpha = 0;
        cardA.targetTransform = action.transform;

        if(curentTransition.targetCard!=null)
        {
            curentTransition.targetAction = GetActionFor(curentTransition.targetCard);
            if (curentTransition.targetAction != null)
            {
                group = curentTransition.targetAction.gameObject.GetComponent<CanvasGroup>();
                group.alpha = 0;
            }            
        }
    }
}
