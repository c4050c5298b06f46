using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;

/// <summary>
/// The card-duel screen: holds both sides' cards, drives the duel states, resolves every card that
/// is played and reports the outcome to the ChallengeManager.
/// </summary>
public class CardMinigame : Panel
{
    /// <summary>
    /// Values 0 to 4 are the buckets of each side; ChallengeStatus sizes its dictionaries by them and
    /// a redeal pools the first four. MAX means nowhere.
    /// </summary>
    public enum Location
    {
        OffensiveHand,
        TacticalHand,
        InPlay,
        Discard,
        Graveyard,
        MAX
    }

    public static CardMinigame instance;

    public ChallengeStatus challengeStatus = new ChallengeStatus();
    public CardTranzitor cardTranzitor;
    public ChallengeManager challengeManager;
    public AIPlayer aiPlayer;
    public Challenge challengeType;

    public ChallengeSide playerSide;
    public ChallengeSide enemySide;
    public DynamicUIList<Card> inPlay;

    public int turn;
    public int round = 1;
    public bool playerTurn;
    public bool playerHaveMoves;
    public bool playerPassed;
    public bool enemyHaveMoves;
    public bool enemyPassed;
    public bool enemyGetCardBoost;

    StateMachine stateMachine;
    List<string> events = new List<string>();
    Text message;
    GameObject noMoreMoves;
    // The last card clicked, used as the target of the next skill when the skill accepts it.
    Card selectedCard;

    public override void Start()
    {
        message = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "Message");
        noMoreMoves = GameObjectUtils.FindByName(gameObject, "NoMoreMoves");
        playerSide = new ChallengeSide(this, GameObjectUtils.FindByName(gameObject, "PlayerHandOffense"), GameObjectUtils.FindByName(gameObject, "PlayerHandTactical"),
            GameObjectUtils.FindByName(gameObject, "PlayerDiscard"), true, GameObjectUtils.FindByName(gameObject, "PlayerCardsToPlay"), GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "PlayerDiscardCount"));
        enemySide = new ChallengeSide(this, GameObjectUtils.FindByName(gameObject, "EnemyHandOffense"), GameObjectUtils.FindByName(gameObject, "EnemyHandTactical"),
            GameObjectUtils.FindByName(gameObject, "EnemyDiscard"), false, GameObjectUtils.FindByName(gameObject, "EnemyCardsToPlay"), GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "EnemyDiscardCount"));
        inPlay = new DynamicUIList<Card>(this, GameObjectUtils.FindByName(gameObject, "InPlay"), Resources.Load("UI/ListItems/CardOffenseWrapperPlay") as GameObject, true);
        inPlay.UseItemActivationsActions(false);
        cardTranzitor = new CardTranzitor(this);

        base.Start();

        MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, CardClick, this);
    }

    /// <summary>
    /// New cards wait in the discard piles (the first redeal pools them), and cards already without
    /// defense go to the graveyard. The duel starts once the screen has started.
    /// </summary>
    public void Initialize(Challenge challengeType, List<CountEntityBase> playerTeam, List<CountEntityBase> enemyTeam, ChallengeManager challengeManager, int scale, int skulls)
    {
        instance = this;
        ChallengeStateBase.minigame = this;
        this.challengeType = challengeType;
        this.challengeManager = challengeManager;
        challengeStatus.playerSide[Location.Discard].AddRange(ProduceCards(playerTeam, true, challengeType, scale, skulls));
        challengeStatus.enemySide[Location.Discard].AddRange(ProduceCards(enemyTeam, false, challengeType, scale, skulls));
        challengeStatus.CleanupNewCards();
        AfterStart(StartDuel);
    }

    void StartDuel(object obj = null)
    {
        aiPlayer = gameObject.AddComponent<AIPlayer>();
        aiPlayer.InitializeWith(this);
        stateMachine = gameObject.AddComponent<StateMachine>();
        stateMachine.GoToState(ChallengeStateBase.Factory(ChallengeStateBase.StateEnum.RoundPreparation));
    }

    /// <summary>
    /// One card per character of the team; a team without members faces random challenge cards, as
    /// many as the skulls FightPrompt shows (2, plus 3 per skull above the first).
    /// </summary>
    public static List<Card> ProduceCards(List<CountEntityBase> team, bool ownerPlayer, Challenge challengeType, int scale, int skullCount)
    {
        List<Card> cards = new List<Card>();
        if (team != null && team.Count > 0)
        {
            foreach (CountEntityBase ceb in team)
            {
                if (ceb.entity is Character)
                {
                    cards.Add(new Card(challengeType, ceb.entity, ownerPlayer));
                }
            }
        }
        else
        {
            int count = 2 + Mathf.Max(0, skullCount - 1) * 3;
            for (int i = 0; i < count; i++)
            {
                cards.Add(new Card(challengeType, ownerPlayer, scale));
            }
        }
        return cards;
    }

    void Update()
    {
        cardTranzitor.Update();
        if (events.Count > 0 && !AnimationsInProgress())
        {
            string e = events[0];
            events.RemoveAt(0);
            if (e == "[Exit]")
            {
                ClosePanel();
            }
        }
    }

    public override void ClosePanel()
    {
        base.ClosePanel();
        instance = null;
        Theodor.Instance.CloseIf(Theodor.Lesson.Challenge);
    }

    protected override bool ButtonClick(Selectable button)
    {
        bool processed = base.ButtonClick(button);
        switch (button.name)
        {
            case "ButtonEndTurn":
                MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_END_TURN, this, null);
                return true;
            case "ButtonSurrender":
                MHEventSystem.TriggerEvent(MHEvent.Name.CHALLENGE_SURRENDER, this, null);
                return true;
            case "ButtonSkipAnimation":
                cardTranzitor.SkipAnimation();
                return true;
        }
        return processed;
    }

    void CardClick(object obj, System.EventArgs e)
    {
        HoneyEvent<Card> he = e as HoneyEvent<Card>;
        if (he != null)
        {
            selectedCard = he.t0;
        }
    }

    /// <summary>
    /// Events wait until every card animation is over; "[Exit]" closes the screen.
    /// </summary>
    public void QueueEvent(string e)
    {
        events.Add(e);
    }

    public void ShowMessage(string text)
    {
        message.text = text;
    }

    public bool AnimationsInProgress()
    {
        return cardTranzitor.status != CardTranzitor.Status.Ready || cardTranzitor.requests.Count > 0;
    }

    public void NoMoreMoves(bool noMoves)
    {
        noMoreMoves.SetActive(noMoves);
    }

    public void DecreaseMovesLeft()
    {
        CountMoves();
        playerSide.Update(challengeStatus, true);
    }

    /// <summary>
    /// Moves left are those of the side whose turn runs. Items are named by side and position, so
    /// a card (and a skill on a tactical card) can be clicked by name.
    /// </summary>
    public void UpdateTable()
    {
        CountMoves();
        playerSide.Update(challengeStatus, true);
        enemySide.Update(challengeStatus, false);
        inPlay.Update(challengeStatus.fightOrder, DynamicUIItem.Mode.OffensiveCardInPlay, false, true);
        Refill(challengeStatus.fightOrder, DynamicUIItem.Mode.OffensiveCardInPlay);
        Refill(challengeStatus.playerSide[Location.OffensiveHand], DynamicUIItem.Mode.OffensiveCard);

        NameItems(challengeStatus.fightOrder, "InPlay");
        NameItems(challengeStatus.playerSide[Location.OffensiveHand], "OffenseCard");
        NameItems(challengeStatus.playerSide[Location.TacticalHand], "TacticCard");
        NameItems(challengeStatus.enemySide[Location.OffensiveHand], "EnemyOffense");
        NameItems(challengeStatus.enemySide[Location.TacticalHand], "EnemyTactic");

        GetButton("ButtonEndTurn").interactable = stateMachine.GetCurrentState() is StatePlayerTurn;
    }

    void CountMoves()
    {
        StateTurn state = stateMachine.GetCurrentState() as StateTurn;
        challengeStatus.playerCardsToPlay = state is StatePlayerTurn ? state.cardsToPlay : 0;
        challengeStatus.enemyCardsToPlay = state is StateEnemyTurn ? state.cardsToPlay : 0;
    }

    // Values shown on list items change in fights; the items are filled again, keeping whether
    // an animation hides them.
    void Refill(List<Card> cards, DynamicUIItem.Mode mode)
    {
        foreach (Card c in cards)
        {
            DynamicListItemActions action = cardTranzitor.GetActionFor(c);
            if (action != null)
            {
                CanvasGroup group = action.GetComponent<CanvasGroup>();
                float alpha = group.alpha;
                DynamicUIItem.SetItem(action.gameObject, (object)c, mode);
                group.alpha = alpha;
            }
        }
    }

    void NameItems(List<Card> cards, string prefix)
    {
        for (int i = 0; i < cards.Count; i++)
        {
            DynamicListItemActions action = cardTranzitor.GetActionFor(cards[i]);
            if (action == null)
            {
                continue;
            }
            action.gameObject.name = prefix + (i + 1);
            foreach (DynamicListItemActions skillAction in action.GetComponentsInChildren<DynamicListItemActions>())
            {
                HoneyEvent<CardSkill> he = skillAction.honeyEvent as HoneyEvent<CardSkill>;
                if (he != null)
                {
                    skillAction.gameObject.name = action.gameObject.name + "_" + he.t0.actionType;
                }
            }
        }
    }

    Dictionary<Location, List<Card>> GetSide(Card c)
    {
        return c.ownerPlayer ? challengeStatus.playerSide : challengeStatus.enemySide;
    }

    /// <summary>
    /// Only a card from its owner's offensive hand can be played; it moves once it reaches the
    /// middle of the table (Resolve).
    /// </summary>
    public bool ResolveOffenseCard(object obj, System.EventArgs e, Card card)
    {
        if (challengeStatus.GetCardLocation(card) != Location.OffensiveHand)
        {
            return false;
        }
        return cardTranzitor.ResolveOffensiveCard(cardTranzitor.GetActionFor(card), card);
    }

    /// <summary>
    /// The skill of a card in its owner's tactical hand is used on the last clicked card if that is
    /// a valid target, otherwise on the first valid one; without a valid target nothing is played.
    /// Get-closer moves its own card into play and takes no target.
    /// </summary>
    public bool ResolveSkillCard(object obj, System.EventArgs e, CardSkill skill)
    {
        List<Card> targets = skill.GetSkillTargets(this);
        if (targets == null || !GetSide(skill.owner)[Location.TacticalHand].Contains(skill.owner))
        {
            return false;
        }
        targets = targets.FindAll(o => skill.IsSkillTargetValid(o, this));
        if (targets.Count == 0)
        {
            return false;
        }
        Card target = targets.Contains(selectedCard) ? selectedCard : targets[0];
        selectedCard = null;
        if (skill.actionType == Challenge.Action.DES_GET_CLOSER)
        {
            target = null;
        }
        return cardTranzitor.ResolveTacticalCard(cardTranzitor.GetActionFor(skill.owner), skill, target);
    }

    /// <summary>
    /// A used tactical card goes to its owner's discard pile.
    /// </summary>
    public void Resolve(DynamicListItemActions action, CardSkill skill)
    {
        Dictionary<Location, List<Card>> side = GetSide(skill.owner);
        side[Location.TacticalHand].Remove(skill.owner);
        side[Location.Discard].Add(skill.owner);
    }

    /// <summary>
    /// A card from a hand enters the front of the fight order (index 0; the fight runs from the end,
    /// so earlier cards strike first) with its own defense boost as a shield; one that got closer
    /// from the tactical hand loses its first strike. A Point card slips behind an opposing front
    /// card and strikes it for half its offense, shield first. A first-action move sends the card to
    /// the end, to strike first. Cards in no hand (discarded ones) stay where they are.
    /// </summary>
    public void Resolve(DynamicListItemActions action, Card card, bool firstActionMove)
    {
        List<Card> fight = challengeStatus.fightOrder;
        if (firstActionMove)
        {
            fight.Remove(card);
            fight.Add(card);
            return;
        }
        Location loc = challengeStatus.GetCardLocation(card);
        if (loc != Location.OffensiveHand && loc != Location.TacticalHand)
        {
            return;
        }
        Dictionary<Location, List<Card>> side = GetSide(card);
        side[loc].Remove(card);
        side[Location.InPlay].Add(card);
        card.Confused = loc == Location.TacticalHand;
        card.defenseBoost += card.cardSkills[Challenge.Action.DES_BOOST_DEFENSE].attribute.count;

        Card front = fight.Count > 0 ? fight[0] : null;
        if (card.dmgForm == Card.DmgForm.Point && front != null && front.ownerPlayer != card.ownerPlayer)
        {
            fight.Insert(1, card);
            if (card.GetOffense() > 1)
            {
                card.AnimatePike(this);
                Hit(front, card.GetOffense() / 2, true);
                if (front.receivedDamages >= 1)
                {
                    cardTranzitor.KillCardInPlace(front);
                }
            }
        }
        else
        {
            fight.Insert(0, card);
        }
    }

    /// <summary>
    /// One strike in the fight. What is left of a Blunt card's lethal strike is kept in producedDmg;
    /// StateFight then keeps the card as the fighter and its next strike deals just that, past any
    /// shield.
    /// </summary>
    public void ResolveFight(Card card, Card target, GameObject targetObject)
    {
        int overflow = card.producedDmg;
        card.producedDmg = 0;
        if (overflow > 0)
        {
            Hit(target, overflow, false);
        }
        else
        {
            card.producedDmg = Mathf.Max(0, Strike(card, target));
        }
        if (target.receivedDamages >= 1)
        {
            KillCard(target);
        }
        if (targetObject != null)
        {
            target.PlayAttackEffect(card, targetObject);
        }
        UpdateTable();
    }

    /// <summary>
    /// Damage is offense with its boost, plus leech, plus poison (doubled on a wounded target); leech
    /// heals a wounded attacker. A Point strike passes the target's shield unless it is lethal.
    /// </summary>
    int Strike(Card attacker, Card target)
    {
        int damage = attacker.GetOffense() + attacker.offenseBoost + attacker.leechDmg;
        damage += target.GetDefense() < target.GetMaxDefense() ? attacker.poisonDmg * 2 : attacker.poisonDmg;
        if (attacker.leechDmg > 0 && attacker.GetDefense() < attacker.GetMaxDefense())
        {
            ChangeHealth(attacker, attacker.leechDmg);
        }
        if (damage <= 0)
        {
            return 0;
        }
        return Hit(target, damage, attacker.dmgForm != Card.DmgForm.Point || target.GetDefense() + target.defenseBoost <= damage);
    }

    /// <summary>
    /// Returns the damage left over after the target's defense (positive only when it kills).
    /// </summary>
    int Hit(Card target, int damage, bool shieldFirst)
    {
        if (shieldFirst)
        {
            int absorbed = Mathf.Min(target.defenseBoost, damage);
            target.defenseBoost -= absorbed;
            damage -= absorbed;
        }
        int overflow = damage - target.GetDefense();
        if (damage > 0)
        {
            ChangeHealth(target, -damage);
        }
        return overflow;
    }

    /// <summary>
    /// receivedDamages is the lost fraction of the maximum defense; healing stops at none lost, and
    /// outside BloodBath the loss stops at all.
    /// </summary>
    void ChangeHealth(Card target, int change)
    {
        target.receivedDamages = 1f - Mathf.Min(1, ((float)(target.GetDefense() + change) / (float)target.GetMaxDefense()));
        if (target.receivedDamages > 1 && Difficulty.GetDifficultyFor(DifficultyOptions.BloodBath) == 0)
        {
            target.receivedDamages = 1f;
        }
    }

    public void KillCard(Card card)
    {
        challengeStatus.fightOrder.Remove(card);
        Dictionary<Location, List<Card>> side = GetSide(card);
        side[challengeStatus.GetCardLocation(card)].Remove(card);
        side[Location.Graveyard].Add(card);
        UpdateTable();
    }

    /// <summary>
    /// Countered cards go to their owner's discard pile at once; the move is then shown.
    /// </summary>
    public void Discard(Card card)
    {
        Dictionary<Location, List<Card>> side = GetSide(card);
        side[challengeStatus.GetCardLocation(card)].Remove(card);
        side[Location.Discard].Add(card);
        cardTranzitor.DiscardCard(card);
    }

    /// <summary>
    /// Leaving the duel lets every enemy card still standing strike a random standing player card
    /// once.
    /// </summary>
    public void SurrenderDamages()
    {
        List<Card> players = new List<Card>();
        List<Card> enemies = new List<Card>();
        for (int i = 0; i < (int)Location.Graveyard; i++)
        {
            players.AddRange(challengeStatus.playerSide[(Location)i]);
            enemies.AddRange(challengeStatus.enemySide[(Location)i]);
        }
        foreach (Card enemy in enemies)
        {
            if (players.Count == 0)
            {
                break;
            }
            Card target = players[Random.Range(0, players.Count)];
            Strike(enemy, target);
            if (target.receivedDamages >= 1)
            {
                KillCard(target);
                players.Remove(target);
            }
        }
    }

    /// <summary>
    /// Like AutoChallenge, only fights write the cards' damage back to the characters as wounds; the
    /// records of the player's characters are returned.
    /// </summary>
    public List<ModificationRecord> ApplyAllChanges()
    {
        List<ModificationRecord> modifications = new List<ModificationRecord>();
        if (challengeType.OID != GoogleFu.Challenges.rowIds.CH_FIGHT || challengeType.damageFrom == null)
        {
            return modifications;
        }
        foreach (List<Card> cards in challengeStatus.playerSide.Values)
        {
            foreach (Card c in cards)
            {
                ModificationRecord res = ApplyChangesBack(c);
                if (res != null)
                {
                    modifications.Add(res);
                }
            }
        }
        foreach (List<Card> cards in challengeStatus.enemySide.Values)
        {
            cards.ForEach(o => ApplyChangesBack(o));
        }
        return modifications;
    }

    ModificationRecord ApplyChangesBack(Card c)
    {
        Character ch = c.source as Character;
        if (ch == null)
        {
            return null;
        }
        Tag damageFrom = challengeType.damageFrom;
        int maxHealth = ch.GetAttributes().GetFinalAttributeNotNull(Tag.Get(GoogleFu.Tags.rowIds.TAG_HEALTH)).count;
        int newValue = Mathf.RoundToInt(maxHealth * c.receivedDamages);
        int currentValue = ch.GetAttributes().GetFinalAttributeNotNull(damageFrom).count;
        if (newValue == currentValue)
        {
            return null;
        }
        ch.GetBaseAttributes().AddAttribute(damageFrom, newValue - currentValue);

        ModificationRecord record = new ModificationRecord();
        record.entityCharacter = true;
        record.entityName = ch.GetName();
        record.entityImage = ch.GetIconPath();
        record.positive = newValue < currentValue;
        record.entityChanges.Add(new TagAdvanced(newValue - currentValue, damageFrom));
        record.isHeavilyWounded = ch.IsHeavilyWounded();
        return record;
    }
}
