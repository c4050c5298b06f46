/*
 * Runs one challenge between a player team and an enemy team. StartChallenge stores the teams,
 * difficulty and skull count, looks up the challenge and hands everything to the fight prompt
 * panel. ChallengeFinished then settles the result: on a player win it grants trophies and random
 * loot for fights, reports the defeat and forwards choice 0 to the owning ResolveEvent. A loss
 * forwards choice 1. Gains are appended to the shared changes list, and StartChallenge must come
 * before ChallengeFinished, which reads the stored challenge and teams.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TheAwakening
{
	public class ChallengeManager
	{
		/// <summary>
		/// Only used for loot when useSkullsForDiff is false.
		/// </summary>
		private int difficulty = 1;//DETERMINES THE MAX ITEM RANK YOU CAN GAIN
		private int challengeSkulls = 1;
		public bool useSkullsForDiff = true;

		public enum WinSide
		{
			Player = 0,
			Enemy,
			MAX
		}
		
		//whose challenge event is this? get access to the event's info
		public ResolveEvent resolveEventOwner;
		private Challenge curentChallenge;

		private List<CountEntityBase> playerTeam;
		private List<CountEntityBase> enemyTeam;
		
		public ChallengeManager () 
		{
		}

		public ChallengeManager(ResolveEvent owner)
		{
			resolveEventOwner = owner;
		}

		public void StartChallenge(GoogleFu.Challenges.rowIds challengeType, List<CountEntityBase> playerTeam, List<CountEntityBase> enemyTeam, int diff, int scale, int challengeSkulls) 
		{
			this.playerTeam = playerTeam;
			this.enemyTeam = enemyTeam;

			curentChallenge = Challenge.Get(challengeType);

			difficulty = diff;
			this.challengeSkulls = challengeSkulls;
			FightPrompt fightPrompt = GUIManager.GetPanelThenClass<FightPrompt>( GUIManager.Panels.FightPrompt, GUIManager.UILayer.LayerScreens);

			fightPrompt.Setup(curentChallenge, playerTeam, enemyTeam, this, scale, challengeSkulls);
		}

		public void ChallengeFinished(WinSide winSide, List<ModificationRecord> changes)
		{
			Debug.Log("ChallengeFinished, challenge info exists:  " + (curentChallenge != null));
			// Read before curentChallenge is cleared below, so the fight check still works after
			// that.
			bool isFight = (curentChallenge.OID == GoogleFu.Challenges.rowIds.CH_FIGHT);
			
			// Without an owner, no rewards are given and no choice is forwarded.
			if(resolveEventOwner != null) {
				switch (winSide)
				{
				case WinSide.Player:
					if (isFight)
					{
						this.PlayerWinTrophies(changes);
					}
					curentChallenge = null;

					// Loot goes to the group of the first player entity, so the player team must
					// not be empty.
					GroupBase toGroup = playerTeam[0].entity.group.Get();

					int difficulty;

					// The local difficulty hides the field. With skulls off, the field is averaged
					// with 1 using integer division: 5 gives (1+5)/2 = 3, and 4 gives 2.
					if ( this.useSkullsForDiff == true) {
						difficulty = challengeSkulls;
					} else {
						difficulty = (1 + this.difficulty) / 2;
					}
					Player.GetInstance().EnemyDefeated(difficulty);//INFLUENCES THE RANK OF ENEMIES. subject to change.

					if (isFight)
					{
						ProduceRandomLoot (toGroup, difficulty, changes);
					}
					resolveEventOwner.ChoiceSelected(0, changes);
					break;
				
				//fight lost
				case WinSide.Enemy:
					curentChallenge = null;

					resolveEventOwner.ChoiceSelected(1, changes);
					break;
				}
			}
		}

		public static void ProduceRandomLoot(GroupBase toGroup, int difficulty, List<ModificationRecord> curentRecord) {
			Item item;
			// Picks the loot tier from difficulty: 5 or more gives tier 5, 4 gives 4, 3 gives 3, 2
			// gives 2, and anything lower gives tier 1.
			if ( difficulty > 4 ) {
				item = Item.ProduceItem ((ItemCargo)GoogleFu.ItemCargos.rowIds.IC_RANDOM_LOOT_5, true, true);
			} else if ( difficulty > 3 ) {
				item = Item.ProduceItem ((ItemCargo)GoogleFu.ItemCargos.rowIds.IC_RANDOM_LOOT_4, true, true);
			} else if ( difficulty > 2 ) {
				item = Item.ProduceItem ((ItemCargo)GoogleFu.ItemCargos.rowIds.IC_RANDOM_LOOT_3, true, true);
			} else if ( difficulty > 1 ) {
				item = Item.ProduceItem ((ItemCargo)GoogleFu.ItemCargos.rowIds.IC_RANDOM_LOOT_2, true, true);
			} else {
				item = Item.ProduceItem ((ItemCargo)GoogleFu.ItemCargos.rowIds.IC_RANDOM_LOOT_1, true, true);
			}

			int amount;

			if (item.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD, 1)) {
				// Unity's integer Random.Range excludes the maximum, so food comes in amounts of 1
				// to 4.
				amount = Random.Range (1, 5);
			} else {
				amount = 1;
			}

			CountEntityBase ceb = toGroup.AddEntity (item, amount);

			ModificationRecord modRecord = new ModificationRecord();
			modRecord.entityGained = true;
			modRecord.entityName = ceb.entity.GetName();
			modRecord.entityCount = amount;
			modRecord.entityImage = ceb.entity.GetIconPath();
			modRecord.ceb = ceb;
			modRecord.positive = true;
			ModificationRecord.AddModificationRecord(curentRecord, modRecord);

		}

		/// <summary>
		/// Player wins trophies, anything evil has to offer
		/// </summary>
		public void PlayerWinTrophies(List<ModificationRecord> changes)
		{
			if (playerTeam != null && playerTeam.Count > 0 && enemyTeam != null && enemyTeam.Count > 0)
			{
				GroupBase enemyGroup = enemyTeam[0].entity.group.Get();
				GroupBase playerGroup = playerTeam[0].entity.group.Get();

				//instead we need to drop every enemy something 
				List<CountEntityBase> loot = enemyGroup.GetEntityList().FindAll(o => !(o.entity is Character));
				int dropchance = 0;
				foreach ( CountEntityBase ceb in loot ) {
					// Random.Range(0,100) gives 0 to 99, and each successful drop lowers the
					// chance by one point. With a setting of 50, the first roll needs below 50 and
					// the third needs below 48.
					if ( Random.Range(0,100) < MHSettings.Get(GoogleFu.Settings.rowIds.SET_DROP_CHANCE)-dropchance) {
						// The maximum is excluded, so a stack of 5 gives 1 to 4; for a stack of 1,
						// Unity returns the minimum, 1.
						int transferAmount = Random.Range(1, ceb.count);
						CountEntityBase newCeb = playerGroup.AddEntity(ceb.entity, transferAmount);

						ModificationRecord modRecord = new ModificationRecord();
						modRecord.entityGained = true;
						modRecord.entityName = ceb.entity.GetName();
						modRecord.entityCount = transferAmount;
						modRecord.entityImage = ceb.entity.GetIconPath();
						modRecord.ceb = newCeb;
						modRecord.positive = true;
						ModificationRecord.AddModificationRecord(changes, modRecord);

						dropchance++;
					}
				}

				// If no roll succeeded, the first candidate drops anyway, so a won fight with loot
				// always yields something.
				if ( dropchance == 0 && loot.Count > 0 ) {
					CountEntityBase ceb = loot[0];
					int transferAmount = Random.Range(1, ceb.count);
					CountEntityBase newCeb = playerGroup.AddEntity(ceb.entity, transferAmount);
					
					ModificationRecord modRecord = new ModificationRecord();
					modRecord.entityGained = true;
					modRecord.entityName = ceb.entity.GetName();
					modRecord.entityCount = transferAmount;
					modRecord.entityImage = ceb.entity.GetIconPath();
					modRecord.ceb = newCeb;
					modRecord.positive = true;
					ModificationRecord.AddModificationRecord(changes, modRecord);
				}

				// The counter restarts so subrace bonus drops get the full drop chance again.
				dropchance=0;
				foreach ( CountEntityBase ceb in enemyTeam ) {
					Character c = ceb.entity as Character;
					// Every enemy entity is treated as a Character here, since its subrace drop
					// list is read.
					foreach ( string l in c.subrace.dropCargoBonus ) {
						if ( Random.Range(0,100) < MHSettings.Get(GoogleFu.Settings.rowIds.SET_DROP_CHANCE)-dropchance) {
							int count = 0;
							// ProduceItem reports the produced amount through count, and 0 means
							// nothing was produced, so nothing is granted.
							Item item = Item.ProduceItem (l, ref count, true, true);
							if ( count > 0 ) {
								// A produced amount of 3 grants 1 or 2, because the maximum is
								// excluded.
								count = Random.Range (1, count);

								CountEntityBase newCeb = playerGroup.AddEntity (item, count);
							
								ModificationRecord modRecord = new ModificationRecord();
								modRecord.entityGained = true;
								modRecord.entityName = newCeb.entity.GetName();
								modRecord.entityCount = count;
								modRecord.entityImage = newCeb.entity.GetIconPath();
								modRecord.ceb = newCeb;
								modRecord.positive = true;
								ModificationRecord.AddModificationRecord(changes, modRecord);
							
								dropchance++;
							}
						}
					}
				}
			}
		}
	}
}
