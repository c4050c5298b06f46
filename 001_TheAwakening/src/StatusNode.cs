using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One simulated game state in the AI search tree; children are kept by cast in
/// subsequentCardCasts.
/// </summary>
public class StatusNode
{
    public static int count = 0;
	private const float DMG_VALUE = 1f;
	private const float DEF_VALUE = 0.3f;
	private const float TACTICAL_VALUE = 1f;
	private const float OVERFLOW_DMG = 1.5f;
	private const float PLAYER_CARD_VALUE_MULTIPLIER = 1.15f;

	public int handValueAI, handValuePlayer, resolvedBattlefield;
	public List<Card> offenseHand, tacticalHand, playerOffenseHand, playerTcticalHand;
	public List<Card> battlefield; 
	public Dictionary<Card,int> damageBonusPerCard, healthPerCard, shieldPerCard;
	public Dictionary<Card,bool> confuesPerCard;
	public StatusNode parent;
	public Dictionary<object, StatusNode> subsequentCardCasts;

	/// <summary>
	/// Clone the specified status.
	/// </summary>
	public StatusNode Clone()
	{
        // Static count of clones made, shared by all nodes.
        count++;

		StatusNode node = new StatusNode ();
		node.handValueAI = this.handValueAI;
		node.handValuePlayer = this.handValuePlayer;
		node.resolvedBattlefield = this.resolvedBattlefield;
		// Lists and per-card dictionaries are copied so a child can be changed without touching
		// its parent; Card objects themselves are shared.
		node.offenseHand = new List<Card> (this.offenseHand);
		node.tacticalHand = new List<Card> (this.tacticalHand);
		node.playerOffenseHand = new List<Card> (this.playerOffenseHand);
		node.playerTcticalHand = new List<Card> (this.playerTcticalHand);
		node.battlefield = new List<Card> (this.battlefield);
		node.damageBonusPerCard = new Dictionary<Card, int> (this.damageBonusPerCard);
		node.healthPerCard = new Dictionary<Card, int> (this.healthPerCard);
		node.shieldPerCard = new Dictionary<Card, int> (this.shieldPerCard);
		node.confuesPerCard = new Dictionary<Card, bool> (this.confuesPerCard);
		node.subsequentCardCasts = new Dictionary<object, StatusNode> ();
		node.parent = this;
		return node;
	}

	/// <summary>
	/// Initializes values on root node by reading all card statistics
	/// </summary>
	public void InitializeValues(){
		damageBonusPerCard = new Dictionary<Card, int> ();
		healthPerCard = new Dictionary<Card, int> ();
		shieldPerCard = new Dictionary<Card, int> ();
		confuesPerCard = new Dictionary<Card, bool> ();
		subsequentCardCasts = new Dictionary<object, StatusNode> ();

		// Cards appearing in more than one list keep the stats from the last list read.
		foreach (Card c in offenseHand) {
			damageBonusPerCard [c] = c.offenseBoost;
			healthPerCard [c] = c.GetDefense();
			shieldPerCard [c] = c.defenseBoost;
			confuesPerCard [c] = c.Confused;
		}

		foreach (Card c in tacticalHand) {
			damageBonusPerCard [c] = c.offenseBoost;
			healthPerCard [c] = c.GetDefense();
			shieldPerCard [c] = c.defenseBoost;
			confuesPerCard [c] = c.Confused;
		}

		foreach (Card c in battlefield) {
			damageBonusPerCard [c] = c.offenseBoost;
			healthPerCard [c] = c.GetDefense();
			shieldPerCard [c] = c.defenseBoost;
			confuesPerCard [c] = c.Confused;
		}

		this.UpdateValues (true, true);
	}

	/// <summary>
	/// Updates the values.
	/// </summary>
	/// <param name="handsChanged">If set to <c>true</c> updates values also based on cards in hands.</param>
	/// <param name="battlefieldChanged">If set to <c>true</c> updates values  also based on cards on battelfield.</param>
	public void UpdateValues(bool handsChanged, bool battlefieldChanged){

		//calc hands
		if (handsChanged) {
			float val = 0f;
			foreach (Card c in offenseHand) {
				val += GetCardDmgValue (c) * DMG_VALUE;
				val += healthPerCard[c] * DEF_VALUE;
			}
			foreach (Card c in tacticalHand) {
				val += GetCardDmgValue (c) * DMG_VALUE;
				val += healthPerCard[c] * DEF_VALUE;
			}
			
			float battlf = 0f;
			int cc = 0;
			foreach (Card c in battlefield) {
				if (c.ownerPlayer) {
					battlf += GetCardDmgValue (c) * DMG_VALUE;
					battlf += healthPerCard[c] * DEF_VALUE;
					cc++;
				}
			}
			// Average value of a player card already on the battlefield; stays 0 with none, which
			// makes handValuePlayer 0.
			if (battlf > 0f)
				battlf /= cc;
			
			handValueAI = (int)(val);
			int handStuffCount = playerOffenseHand.Count;
			handStuffCount += playerTcticalHand.Count; 
			
			// Player hand value is hand size times that average, e.g. 4 cards with an average of 5
			// gives (int)(4*5*1.15) = 23.
			handValuePlayer = (int)((handStuffCount * DMG_VALUE) * battlf * PLAYER_CARD_VALUE_MULTIPLIER);//the multiplier means that it will prefer player to play card than taking battlefield
		}
	}

	/// <summary>
	/// Gets the offensive damage value of card
	/// </summary>
	/// <returns>The card dmg value.</returns>
	/// <param name="c">C.</param>
	public int GetCardDmgValue(Card c){
		// Poison and leech count 1.5 times, e.g. offense 3, bonus 1, poison 2 gives (int)(4+3) =
		// 7.
		return (int)(c.GetOffense() + damageBonusPerCard [c] + OVERFLOW_DMG*(c.poisonDmg + c.leechDmg));
	}

	/// <summary>
	/// Simulates the fight that would result from this AI status -> predict fight resolve.
	/// </summary>
	/// <returns>The fight.</returns>
	public int SimulateFight(){
		// Not a copy: removals during the simulation change this node's battlefield, and health
		// and shields change in its dictionaries.
		List<Card> inFight = battlefield;
		int overflow = 0;
		int overflowToOpponent = 0;
		// Two rounds of attacks; confused cards sit out only the first.
		for (int fightRound = 1; fightRound <= 2; fightRound++) {
			for (int i = 0; i < inFight.Count; i++) {
				Card attacker = inFight [i];
				Card defender, upperDef, lowerDef;
				lowerDef = GetPlayerBefore (attacker, i, inFight);
				upperDef = GetPlayerAfter (attacker, i, inFight);
				//in first fight round only units that are not confused attack others
				if (fightRound == 1 && confuesPerCard [attacker])
					continue;
				if (lowerDef == null && upperDef == null) {
					// With no opponent left on the table, damage goes to the opposing side,
					// negative for the player's cards and positive for the AI's.
					int dmg = overflow > 0 ? overflow : attacker.GetOffense () + damageBonusPerCard [attacker] + attacker.leechDmg + attacker.poisonDmg;
					overflow = 0;

					if (attacker.ownerPlayer)
						overflowToOpponent -= dmg;
					else
						overflowToOpponent += dmg;
				} else {
					//choose who to attack
					if (lowerDef == null)
						defender = upperDef;
					else if (upperDef == null)
						defender = lowerDef;
					else
						defender = Random.Range (0, 2) == 0 ? lowerDef : upperDef;

					//damage resolving
					int d = 0;
					bool ignoreShield = false;
					if (overflow > 0) {
						d = overflow;
						ignoreShield = true;
					} else {
						d = attacker.GetOffense () + damageBonusPerCard [attacker];
						d += attacker.leechDmg;
						// Poison does double damage to a defender already below max defense.
						if (healthPerCard [defender] < defender.GetMaxDefense ())
							d += attacker.poisonDmg * 2;
						else
							d += attacker.poisonDmg;
						
						if (attacker.leechDmg > 0 && healthPerCard [attacker] < attacker.GetMaxDefense ())
							healthPerCard [attacker] = Mathf.Min (attacker.GetMaxDefense (), healthPerCard [attacker] + attacker.leechDmg);
					}
					// Overflow only carries to the next attacker in order, then is cleared.
					overflow = 0;
					//resolve shields
					if (shieldPerCard [defender] > 0) {
						if (shieldPerCard [defender] >= d) {
							shieldPerCard [defender] -= d;
							d = 0;
						} else {
							d -= shieldPerCard [defender];
							shieldPerCard [defender] = 0;
						}
					}
					
					if (d > 0) {
						// A defender is removed only when damage meets or exceeds its health; the
						// attacker's index is found again because removal shifts the list.
						if (healthPerCard [defender] > d) {
							healthPerCard [defender] -= d;
							d = 0;
						}
						else {
							d -= healthPerCard [defender];
							inFight.Remove (defender);
							i = inFight.IndexOf (attacker);
						}
					}
					//body damage, bypass shield!
					if (!ignoreShield && d > 0 && attacker.dmgForm == Card.DmgForm.Blunt) {
						overflow = d;
					}
				}
			}
		}
		//calculate remaining valuses
		float val = 0;
		foreach (Card c in inFight) {
			if (c.ownerPlayer) {
				val -= GetCardDmgValue (c) * DMG_VALUE;
				val -= healthPerCard [c] * DEF_VALUE;
			} else {
				val += GetCardDmgValue (c) * DMG_VALUE;
				val += healthPerCard [c] * DEF_VALUE;
			}
		}
		
		// Positive means the result favours the AI.
		return (int)(val + overflowToOpponent*OVERFLOW_DMG);
	}

	/// <summary>
	/// Gets the nearest opposing card at or before the index.
	/// </summary>
	/// <returns>The player before.</returns>
	/// <param name="attacker">Attacker.</param>
	/// <param name="i">The index.</param>
	/// <param name="inFight">In fight.</param>
	public Card GetPlayerBefore(Card attacker, int i, List<Card> inFight){
		// Starts at i itself; the attacker's own slot is skipped since its owner matches.
		while (i >= 0) {
			if (inFight [i].ownerPlayer != attacker.ownerPlayer)
				return inFight [i];
			i--;
		}
		return null;
	}

	/// <summary>
	/// Gets the player after.
	/// </summary>
	/// <returns>The player after.</returns>
	/// <param name="attacker">Attacker.</param>
	/// <param name="i">The index.</param>
	/// <param name="inFight">In fight.</param>
	public Card GetPlayerAfter(Card attacker, int i, List<Card> inFight){
		while (i < inFight.Count) {
			if (inFight [i].ownerPlayer != attacker.ownerPlayer)
				return inFight [i];
			i++;
		}
		return null;
	}

	//used to pick the best next state
	public bool IsBetterThan(StatusNode sn){
		if (sn == null)
			return true;
		
		// Battlefield result counts fully, own hand at half, and a smaller player hand value at
		// 0.3.
		float desirability = resolvedBattlefield - sn.resolvedBattlefield;
		desirability += (handValueAI - sn.handValueAI) * 0.5f + (sn.handValuePlayer - handValuePlayer) * DEF_VALUE;
		return desirability > 0f;
	}
}
