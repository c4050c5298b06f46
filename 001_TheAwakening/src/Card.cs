/*
 * Represents one participant in the card minigame. It is built either from an entity's attributes
 * or at random from a challenge and a scale, and it stores per-action skill values, a damage form,
 * poison and leech amounts, temporary boosts and the fraction of defense already lost. Both
 * building constructors fill cardSkills for action values 0 to 8, make DES_GET_CLOSER a twin of
 * action 0, and sort the nonzero skills into preferedActions. During play, the boost and confusion
 * methods update the card, spawn prefab effects and sounds on its UI objects found through
 * CardMinigame's cardTranzitor, and let CardParamAnimator read the old values to animate each
 * change.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;
using GoogleFu;

public class Card
{
    public enum DmgForm
    {
        Slash,
        Blunt,
        Point,
        MAX
    }

    public Dictionary<Challenge.Action,CardSkill> cardSkills = new Dictionary<Challenge.Action, CardSkill>();
    /// <summary>
    /// Fraction of maximum defense already lost, 0 for an unhurt card. ApplyDamagesNoAnim caps it
    /// at 1 only when the BloodBath difficulty option is 0.
    /// </summary>
    public float receivedDamages = 0f;
    /// <summary>
    /// Entity the card was built from; null for cards generated from a challenge, which makes
    /// GetImage fall back to the card atlas.
    /// </summary>
    public EntityBase source = null;

    //Here are informations about card owner
    public string name;
    public int level;
    public bool isVisible;
    public bool ownerPlayer;
    /// <summary>
    /// Temporary bonuses set by SetOffenseBoost and SetDefenseBoost and reset by ClearEffects;
    /// GetOffense and GetDefense do not include them.
    /// </summary>
    public int offenseBoost = 0;
    public int defenseBoost = 0;

    // status effects
    public int poisonDmg = 0;
    /// <summary>
    /// Poison and leech amounts come from the entity's attributes or are rolled at random. In the
    /// entity constructor, either one being positive keeps the approach skill among the preferred
    /// actions even when its strength is zero.
    /// </summary>
    public int leechDmg = 0;

    public DmgForm dmgForm = DmgForm.Slash;
    public int producedDmg = 0;

    public Challenge challenge;

    /// <summary>
    /// Backing field. ClearEffects and the copy constructor write it directly, so they skip the
    /// visual refresh that the property setter performs.
    /// </summary>
    private bool confused = false;
    public bool Confused
    {
        get
        {
            return confused;
        }
        set
        {
            // Only a real change triggers the visual refresh, so setting the same value again does
            // not touch the UI.
            if (confused != value)
            {
                confused = value;

                if (CardMinigame.instance != null)
                {
                    Component action = CardMinigame.instance.cardTranzitor.GetActionFor(this);

                    if (action != null)
                    {
                        GameObject gameObject = action.gameObject;

                        // Only UI items that contain a Highlight2 child get the confused marker;
                        // other items are left untouched.
                        if (GameObjectUtils.FindByName(gameObject, "Highlight2") != null)
                        {
                            UpdateConfusedVisualState(gameObject);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Atlas sprite name, set to the challenge OID string for generated cards and used by GetImage.
    /// </summary>
    public string sprite;

    /// <summary>
    /// Actions with a positive skill, in ascending order from each constructor's sort, so the
    /// weakest skill comes first.
    /// </summary>
    public List<Challenge.Action> preferedActions = new List<Challenge.Action>();

    /// <summary>
    /// Returns the share of the card's defense already lost at creation. It divides the challenge's
    /// damageFrom attribute by health for wound damage, or by the defense tag otherwise. Example: 3
    /// wounds on 10 health gives 0.3, so GetDefense keeps 70%. A missing damageFrom gives 0, and a
    /// divisor of zero or less gives 1, which leaves no defense.
    /// </summary>
    private float CalculateDamage(Challenge challenge, EntityBase eb)
    {
        Tag whatCounts = challenge.damageFrom;
        if (whatCounts == null)
        {
            return 0f;
        }

        Tag whatMatters;

        switch (whatCounts.OID)
        {
            case Tags.rowIds.TAG_WOUND:
                whatMatters = Tag.Get(Tags.rowIds.TAG_HEALTH);
                break;

            default:
                whatMatters = challenge.actionTags[Challenge.Action.DES_DEFENSE];
                break;
        }

        int toCount = eb.GetAttributes().GetFinalAttributeNotNull(whatCounts).count;
        int toMatter = eb.GetAttributes().GetFinalAttributeNotNull(whatMatters).count;
        if (toMatter <= 0)
        {
            return 1f;
        }

        return ((float)toCount) / ((float)toMatter);
    }

    /// <summary>
    /// Builds a card from an entity. The damage form comes from the blunt or preceding attributes,
    /// with blunt winning if both are present. Poison and leech also come from attributes, and
    /// there is one skill per action, taken from the entity's final attributes and clamped at zero.
    /// </summary>
    public Card(Challenge challenge, EntityBase eb, bool ownerPlayer)
    {
        this.challenge = challenge;

        source = eb;
        name = eb.GetName();
        level = eb.GetAsCharacter().level;
        this.ownerPlayer = ownerPlayer;

        ChallengeSpecialsRow spec = challenge.challengeSpecialDamages;

        dmgForm = DmgForm.Slash;
        if (source != null)
        {
            Attributes att = source.GetAttributes();
            if (att.Contains(Tag.Get(spec._blunt), 1))
            {
                dmgForm = DmgForm.Blunt;
            }
            else if (att.Contains(Tag.Get(spec._preceding), 1))
            {
                dmgForm = DmgForm.Point;
            }

            poisonDmg = att.GetAttributeNotNull(Tag.Get(spec._poisoneus)).count;
            leechDmg = att.GetAttributeNotNull(Tag.Get(spec._leech)).count;
        }

        List<CardSkill> orderedSkills = new List<CardSkill>();
        // DES_GET_CLOSER is skipped in the loop because it is filled when action 0 is processed,
        // using that action's attribute.
        for (int i = 0; i < 9; i++)
        {
            Challenge.Action action = (Challenge.Action)i;

            if (action == Challenge.Action.DES_GET_CLOSER)
            {
                continue;
            }

            TagAdvanced tagAdvanced = eb.GetAttributes().GetFinalAttributeMinZero(challenge.actionTags[action]);
            cardSkills[action] = new CardSkill(this, tagAdvanced, action);

            if (action == 0)
            {
                // The approach skill mirrors action 0's value and is what stands for action 0 in
                // preferedActions.
                cardSkills[Challenge.Action.DES_GET_CLOSER] = new CardSkill(this, tagAdvanced, Challenge.Action.DES_GET_CLOSER);

                if (tagAdvanced.count > 0 || poisonDmg > 0 || leechDmg > 0)
                {
                    orderedSkills.Add(cardSkills[Challenge.Action.DES_GET_CLOSER]);
                }
            }
            else if (action == Challenge.Action.DES_DEFENSE 
                && Player.HaveGodBonus(Player.GodBonusses.VELES_DEFENSES_AGAINST_EG_HEX_PLUS2))
            {
                // With the Veles god bonus, defense gains 2 against the sickness, hex and
                // intuition challenges. Because defense never enters the ordering, this changes
                // only its value.
                if (challenge.OID == Challenges.rowIds.CH_SICKNESS
                    || challenge.OID == Challenges.rowIds.CH_HEX
                    || challenge.OID == Challenges.rowIds.CH_INTUITION)
                {
                    cardSkills[action].attribute.count += 2;
                }
            }

            // Defense and action 0 never enter the ordering directly, and zero-valued skills are
            // left out.
            if (tagAdvanced.count > 0 && action != Challenge.Action.DES_DEFENSE
                && action != 0)
            {
                orderedSkills.Add(cardSkills[action]);
            }
        }

        //sort card by prefered skill
        orderedSkills.Sort(delegate (CardSkill p1, CardSkill p2)
        {
            // The approach skill is compared at a third of its count, which moves it earlier in
            // the ascending order. Example: approach 9 against another skill at 4 compares 3 with
            // 4, so approach comes first.
            if (p1.actionType == Challenge.Action.DES_GET_CLOSER)
            {
                return (p1.attribute.count/3).CompareTo(p2.attribute.count);
            }
            else if (p2.actionType == Challenge.Action.DES_GET_CLOSER)
            {
                return p1.attribute.count.CompareTo(p2.attribute.count/3);
            }

            return p1.attribute.count.CompareTo(p2.attribute.count);
        });


        for (int i = 0; i < orderedSkills.Count; i++)
        {
            preferedActions.Add(orderedSkills[i].actionType);
        }

        // Computed last, from the same challenge and entity.
        receivedDamages = CalculateDamage(challenge, eb);
    }

    /// <summary>
    /// Builds a random opponent card from a challenge, where scale raises the base value fscale = 2
    /// + scale × 0.014. Example: scale 100 gives 3.4, and the float Random.Range includes both
    /// ends, so level falls between 2 and 5.
    /// </summary>
    public Card(Challenge challenge, bool ownerPlayer, int scale)
    {
        this.challenge = challenge;

        source = null;
        name = challenge.OIDstring;
        sprite = challenge.OIDstring;

        float fscale = 2f + scale * 0.01f * 1.4f;
        level = Mathf.Max(1, (int)(fscale + Random.Range(-fscale * 0.3f, fscale * 0.6f)));
        this.ownerPlayer = ownerPlayer;

        List<CardSkill> orderedSkills = new List<CardSkill>();
        // These four challenges add a flat 5 to defense and 4 to action 0.
        bool addedLightModifier = challenge.OID == Challenges.rowIds.CH_SICKNESS
            || challenge.OID == Challenges.rowIds.CH_TACTIC
            || challenge.OID == Challenges.rowIds.CH_INTUITION
            || challenge.OID == Challenges.rowIds.CH_PHISICAL;

        for (int i = 0; i < 9; i++)
        {
            Challenge.Action action = (Challenge.Action)i;

            if (action == Challenge.Action.DES_GET_CLOSER)
            {
                continue;
            }

            int value = 0;

            if (action == Challenge.Action.DES_DEFENSE)
            {
                // Defense rolls the widest range. With fscale 3.4 it runs from 2.38 to 8.5,
                // truncated to 2 to 8 before the bonus.
                value = Mathf.Max(1, (int)(fscale + Random.Range(-fscale * 0.3f, fscale * 1.5f)));

                if (addedLightModifier)
                {
                    value += 5;
                }
            }
            else if (action == 0)
            {
                // Action 0 rolls a narrower range: 2 to 4 at fscale 3.4.
                value = Mathf.Max(1, (int)(fscale + Random.Range(-fscale * 0.3f, fscale * 0.4f)));

                if (addedLightModifier)
                {
                    value += 4;
                }

                // Poison and leech each have a 30% chance. The integer Random.Range excludes its
                // upper bound and negative results clamp to 0, so value 4 yields 0 or 1.
                if (Random.Range(0f, 1f) < 0.3f)
                {
                    poisonDmg = Mathf.Max(0, Random.Range(-value, value / 2));
                }

                if (Random.Range(0f, 1f) < 0.3f)
                {
                    leechDmg = Mathf.Max(0, Random.Range(-value, value / 2));
                }

                // 10% of generated cards deal point damage; the rest keep Slash.
                if (Random.Range(0f, 1f) < 0.1f)
                {
                    dmgForm = DmgForm.Point;
                }
            }
            else
            {
                // Other actions roll from -fscale to fscale + 1 and clamp at 0, so many end at
                // zero and stay out of preferedActions.
                value = Mathf.Max(0, (int)Random.Range(-fscale, fscale + 1));
            }

            // The rolled value is wrapped with the challenge's tag for this action, as the entity
            // constructor does with real attributes.
            TagAdvanced tagAdvanced = new TagAdvanced(value, challenge.actionTags[action]);
            cardSkills[action] = new CardSkill(this, tagAdvanced, action);

            if (action == 0)
            {
                cardSkills[Challenge.Action.DES_GET_CLOSER] = new CardSkill(this, tagAdvanced, Challenge.Action.DES_GET_CLOSER);

                if (tagAdvanced.count > 0)
                {
                    orderedSkills.Add(cardSkills[Challenge.Action.DES_GET_CLOSER]);
                }
            }

            if (tagAdvanced.count > 0 && action != Challenge.Action.DES_DEFENSE
                && action != 0)
            {
                orderedSkills.Add(cardSkills[action]);
            }
        }

        //Sort card by prefered skill
        orderedSkills.Sort(delegate (CardSkill p1, CardSkill p2)
        {
            // Plain ascending order; unlike the entity constructor, the approach skill is not
            // weighted.
            return p1.attribute.count.CompareTo(p2.attribute.count);
        });

        for (int i = 0; i < orderedSkills.Count; i++)
        {
            preferedActions.Add(orderedSkills[i].actionType);
        }

        // Generated cards start with full defense.
        receivedDamages = 0f;
    }

    /// <summary>
    /// Copies state into a separate card. Each CardSkill goes through its own copy constructor, and
    /// preferedActions gets a new list. challenge, dmgForm, poisonDmg, leechDmg and producedDmg are
    /// not assigned here, so they take their field defaults.
    /// </summary>
    public Card(Card c)
    {
        receivedDamages = c.receivedDamages;
        source = c.source;
        name = c.name;
        level = c.level;
        ownerPlayer = c.ownerPlayer;
        offenseBoost = c.offenseBoost;
        defenseBoost = c.defenseBoost;
        confused = c.confused;
        sprite = c.sprite;

        foreach (KeyValuePair<Challenge.Action, CardSkill> pair in c.cardSkills)
        {
            cardSkills[pair.Key] = new CardSkill(pair.Value);
        }

        preferedActions = new List<Challenge.Action>(c.preferedActions);
    }

    /// <summary>
    /// Resources folder prefix for effect prefabs. In each ChallengeEffects list, index 0 names the
    /// prefab and the later entries name sounds.
    /// </summary>
    public static string EFFECT_PATH = "UI/CardEffects";

    /// <summary>
    /// Resets boosts and confusion without animation or visual refresh.
    /// </summary>
    public void ClearEffects()
    {
        offenseBoost = 0;
        defenseBoost = 0;
        confused = false;
    }

    /// <summary>
    /// Shows the Highlight2 overlay when direction is positive and hides it otherwise. Nothing
    /// happens if the card has no UI item or no overlay.
    /// </summary>
    public void ColorCard(CardMinigame cardMinigame, int direction)
    {
        DynamicListItemActions action = cardMinigame.cardTranzitor.GetActionFor(this);

        if (action == null)
        {
            return;
        }

        CanvasGroup highlight = GameObjectUtils.FindByNameGetComponent<CanvasGroup>(action.gameObject, "Highlight2");

        if (highlight == null)
        {
            return;
        }

        if (direction <= 0)
        {
            highlight.alpha = 0f;
        }
        else if (direction > 0)
        {
            highlight.alpha = 1f;
        }
    }

    public int GetOffense()
    {
        return cardSkills[Challenge.Action.DES_OFFENSE].attribute.count;
    }

    /// <summary>
    /// Defense left after damage, rounded. Example: defense 10 with receivedDamages 0.3 gives 7.
    /// Once receivedDamages passes 1, which BloodBath allows, the result becomes negative.
    /// </summary>
    public int GetDefense()
    {
       return Mathf.RoundToInt(cardSkills[Challenge.Action.DES_DEFENSE].attribute.count * (1f - receivedDamages));
    }

    /// <summary>
    /// Undamaged defense skill; the rounding only converts the int back from float.
    /// </summary>
    public int GetMaxDefense()
    {
        return Mathf.RoundToInt(cardSkills[Challenge.Action.DES_DEFENSE].attribute.count);
    }

    /// <summary>
    /// Animates the offense text on both the list item and the animated card object, then stores
    /// the boost. The order matters: CardParamAnimator reads the old offenseBoost as its starting
    /// value before its first yield, so storing the boost first would make the count start at the
    /// new value.
    /// </summary>
    public void SetOffenseBoost(int value, CardMinigame cardMinigame)
    {
        // for drop card
        DynamicListItemActions action = cardMinigame.cardTranzitor.GetActionFor(this);

        if (action != null)
        {
            CardParamAnimator items = action.gameObject.GetComponent<CardParamAnimator>();

            if (items != null)
            {
                items.AnimateStrength(this, value);
            }
        }

        GameObject obj = cardMinigame.cardTranzitor.GetAnimatedGameObject(this);
        if (obj != null)
        {
            CardParamAnimator animat = obj.GetComponent<CardParamAnimator>();
            if (animat != null)
            {
                animat.AnimateStrength(this, value);
            }
            // The effect prefab and sound come from the first ChallengeEffects row, and the prefab
            // is attached under the object's first child at its origin.
            GameObject effect = Resources.Load(EFFECT_PATH + "/" + ChallengeEffects.Instance.Rows[0]._boostoffense[0]) as GameObject;
            GameObject weapon = Object.Instantiate(effect);
            weapon.transform.SetParent(obj.transform.GetChild(0));
            weapon.transform.localPosition = Vector3.zero;
            MHMixer.GetInstance().PlayEffect(ChallengeEffects.Instance.Rows[0]._boostoffense[1]);
        }

        offenseBoost = value;
    }

    /// <summary>
    /// Sets Confused through the property, which adds the lasting marker on the list item. It then
    /// plays a one-off confuse effect and sound on the animated object.
    /// </summary>
    public void PlayConfusedAnimation(CardMinigame cardMinigame)
    {
        Confused = true;

        GameObject obj = cardMinigame.cardTranzitor.GetAnimatedGameObject(this);

        if (obj != null)
        {
            GameObject effect = Resources.Load(EFFECT_PATH + "/" + ChallengeEffects.Instance.Rows[0]._confuse[0]) as GameObject;
            GameObject weapon = Object.Instantiate(effect);
            weapon.transform.SetParent(obj.transform.GetChild(0));
            weapon.transform.localPosition = Vector3.zero;
            MHMixer.GetInstance().PlayEffect(ChallengeEffects.Instance.Rows[0]._confuse[1]);
        }
    }

    /// <summary>
    /// Spawns the spear initiative effect on the animated object, with no sound.
    /// </summary>
    public void AnimatePike(CardMinigame cardMinigame)
    {
        GameObject obj = cardMinigame.cardTranzitor.GetAnimatedGameObject(this);

        GameObject effect = Resources.Load(EFFECT_PATH + "/FightSpearInitiative") as GameObject;
        GameObject weapon = Object.Instantiate(effect);
        weapon.transform.SetParent(obj.transform.GetChild(0));
        weapon.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// value is the new absolute defense and boost the new bonus. As in SetOffenseBoost, the
    /// animators read the old defenseBoost before it is stored. Only the list item's animation
    /// skips scaling.
    /// </summary>
    public void SetDefenseBoost(int value, int boost, CardMinigame cardMinigame)
    {
        // for drop card
        DynamicListItemActions action = cardMinigame.cardTranzitor.GetActionFor(this);

        if (action != null)
        {
            CardParamAnimator items = action.gameObject.GetComponent<CardParamAnimator>();

            if (items != null)
            {
                items.AnimateDefense(this, value, boost, false);
            }
        }

        GameObject obj = cardMinigame.cardTranzitor.GetAnimatedGameObject(this);
        if (obj != null)
        {
            CardParamAnimator animat = obj.GetComponent<CardParamAnimator>();
            if (animat != null)
            {
                animat.AnimateDefense(this, value, boost, true);
            }
            // The boost effect plays only when the bonus grows, compared against the value still
            // stored.
            if (boost > defenseBoost)
            {
                GameObject effect = Resources.Load(EFFECT_PATH + "/" + ChallengeEffects.Instance.Rows[0]._boostdefense[0]) as GameObject;
                GameObject weapon = Object.Instantiate(effect);
                weapon.transform.SetParent(obj.transform.GetChild(0));
                weapon.transform.localPosition = Vector3.zero;
                MHMixer.GetInstance().PlayEffect(ChallengeEffects.Instance.Rows[0]._boostdefense[1]);
            }
        }

        defenseBoost = boost;
    }

    /// <summary>
    /// Adds value points of damage by turning the lost fraction back into points. Example: max
    /// defense 10 with 0.35 lost truncates to 3, plus 4 gives 7, so the fraction becomes 0.7. With
    /// BloodBath at 0, the fraction is capped at 1 and further damage is ignored once it gets
    /// there.
    /// </summary>
    public void ApplyDamagesNoAnim(int value)
    {
        if (Difficulty.GetDifficultyFor(DifficultyOptions.BloodBath) == 0)
        {
            // Can not apply more than 100%.
            if (receivedDamages >= 1f)
            {
                return;
            }
        }

        int finalScore = (int)(GetMaxDefense() * receivedDamages);
        finalScore += value;

        receivedDamages = (float)finalScore / GetMaxDefense();
        
        if (Difficulty.GetDifficultyFor(DifficultyOptions.BloodBath) == 0)
        {
            receivedDamages = Mathf.Min(1f, receivedDamages);
        }
    }
    
   /// <summary>
   /// Entity cards show the entity's big icon; generated cards use the sprite name in the Cards
   /// atlas.
   /// </summary>
   public Sprite GetImage()
    {
        if (source != null)
        {
            return source.GetBigIcon();
        }

        return GUIManager.GetSprite(GUIManager.Atlasses.Cards.ToString(), sprite);
    }

    /// <summary>
    /// Keeps a single child named Confused as the marker. One is created only if it is missing
    /// while the card is confused, and it is destroyed when the card is not.
    /// </summary>
    public void UpdateConfusedVisualState(GameObject cardObject)
    {
        GameObject effect = GameObjectUtils.FindByName(cardObject, "Confused");

        if (Confused)
        {
            if (effect == null)
            {
                GameObject weaponPre = Resources.Load(EFFECT_PATH + "/" + ChallengeEffects.Instance.Rows[0]._confuse[0]) as GameObject;
                GameObject weapon = Object.Instantiate(weaponPre);
                weapon.transform.SetParent(cardObject.transform.GetChild(0));
                weapon.transform.localPosition = Vector3.zero;
                // The name lets later calls find this instance instead of stacking duplicates.
                weapon.name = "Confused";
            }
        }
        else
        {
            if (effect != null)
            {
                Object.Destroy(effect);
            }
        }
    }

    /// <summary>
    /// Here source is the attacking card, shadowing the field. In the initiative challenge the
    /// effect follows the attacker's weapon tags. Otherwise it follows the attacker's dmgForm and
    /// the row that matches the current challenge and weapon tag.
    /// </summary>
    public void PlayAttackEffect(Card source, GameObject cardObject)
    {
        Character character = source.source as Character;

        if (CardMinigame.instance.challengeType.OID == Challenges.rowIds.CH_INITIATIVE)
        {
            // Short-circuiting stops at the first tag the attacker has, so this order sets the
            // priority: blunt, magic, point, slashing, bite, claws, fists.
            bool found = TryToPlayFightAnim(character, Tags.rowIds.TAG_BLUNT_DMG, cardObject) ||
                         TryToPlayFightAnim(character, Tags.rowIds.TAG_MAGIC_DMG, cardObject) ||
                         TryToPlayFightAnim(character, Tags.rowIds.TAG_POINT_DMG, cardObject) ||
                         TryToPlayFightAnim(character, Tags.rowIds.TAG_SLASHING_DMG, cardObject) || 
                         TryToPlayFightAnim(character, Tags.rowIds.TAG_BITE, cardObject) ||
                         TryToPlayFightAnim(character, Tags.rowIds.TAG_CLAWS, cardObject) ||
                         TryToPlayFightAnim(character, Tags.rowIds.TAG_FISTS, cardObject);

            found = !found;
        }
        else
        {
            switch (source.dmgForm)
            {
                case Card.DmgForm.Blunt:
                    // Blunt always plays the sound at index 1. Point and slash pick a random sound
                    // from index 1 upward, since the integer Random.Range excludes Count.
                    ChallengeEffectsRow dmgbl = ChallengeEffects.Instance.Rows.Find(o => o._challenge == CardMinigame.instance.challengeType.OIDstring && o._weapon == Tags.rowIds.TAG_BLUNT_DMG.ToString());

                    if (dmgbl != null)
                    {
                        GameObject effect = Resources.Load(EFFECT_PATH + "/" + dmgbl._offense[0]) as GameObject;
                        GameObject weapon = Object.Instantiate(effect);
                        weapon.transform.SetParent(cardObject.transform.GetChild(0));
                        weapon.transform.localPosition = Vector3.zero;

                        MHMixer.GetInstance().PlayEffect(dmgbl._offense[1]);
                    }
                    break;

                case Card.DmgForm.Point:
                    ChallengeEffectsRow dmgpt = ChallengeEffects.Instance.Rows.Find(o => o._challenge == CardMinigame.instance.challengeType.OIDstring && o._weapon == Tags.rowIds.TAG_POINT_DMG.ToString());

                    if (dmgpt != null)
                    {
                        GameObject effect = Resources.Load(EFFECT_PATH + "/" + dmgpt._offense[0]) as GameObject;
                        GameObject weapon = Object.Instantiate(effect);
                        weapon.transform.SetParent(cardObject.transform.GetChild(0));
                        weapon.transform.localPosition = Vector3.zero;

                        int randomRange = Random.Range(1, dmgpt._offense.Count);

                        MHMixer.GetInstance().PlayEffect(dmgpt._offense[randomRange]);
                    }
                    break;

                default:
                    ChallengeEffectsRow dmgsh = ChallengeEffects.Instance.Rows.Find(o => o._challenge == CardMinigame.instance.challengeType.OIDstring && o._weapon == Tags.rowIds.TAG_SLASHING_DMG.ToString());

                    if (dmgsh != null)
                    {
                        GameObject effect = Resources.Load(EFFECT_PATH + "/" + dmgsh._offense[0]) as GameObject;
                        GameObject weapon = Object.Instantiate(effect);
                        weapon.transform.SetParent(cardObject.transform.GetChild(0));
                        weapon.transform.localPosition = Vector3.zero;

                        int randomRange = Random.Range(1, dmgsh._offense.Count);

                        MHMixer.GetInstance().PlayEffect(dmgsh._offense[randomRange]);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Returns true whenever the character has the tag, even if no effect row matches, so the
    /// caller's chain stops at the first tag it owns.
    /// </summary>
    public bool TryToPlayFightAnim(Character character, Tag tag, GameObject cardObject)
    {
        if (character.GetAttributes().Contains(tag, 1))
        {
            ChallengeEffectsRow anim = ChallengeEffects.Instance.Rows.Find(o => o._challenge == CardMinigame.instance.challengeType.OIDstring && o._weapon == tag.OIDstring);

            if (anim != null)
            {
                GameObject effect = Resources.Load(EFFECT_PATH + "/" + anim._offense[0]) as GameObject;
                GameObject weapon = Object.Instantiate(effect);
                weapon.transform.SetParent(cardObject.transform.GetChild(0));
                weapon.transform.localPosition = Vector3.zero;

                MHMixer.GetInstance().PlayEffect(anim._offense[1]);
            }

            return true;
        }

        return false;
    }
}
