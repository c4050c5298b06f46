/*
 * Runs one playthrough of a branching adventure. It stores the chosen outs and rebuilds the
 * current phase by replaying them from the first phase. On each new phase it applies that phase's
 * filters, list operations and results to the player's groups. AddChoiceMade maps a picked option
 * back to its out, adopts the entity lists captured for that option and calls ProcessToNewPhase,
 * which opens a new record batch, evaluates modifiers, recomputes options and grants end-phase
 * rewards. DealDamage and DealCargo park their records in awaitingModifications until the next
 * EvaluateEventModificators moves them into the newest batch.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TheAwakening
{
public class AdventureInstance
{
	/// <summary>
	/// Adventure definition whose phases, first phase, image and name drive every lookup below.
	/// </summary>
	public DialoguerEditor.AdventureObject source;
    /// <summary>
    /// Set to true by ProcessAvaliableOptions when the current phase has no outs; nothing in this
    /// class sets it back to false.
    /// </summary>
    public bool finished;
    /// <summary>
    /// Kept in step with choices.Count by GetCurentPhase.
    /// </summary>
    private int choicesDone;	
	/// <summary>
	/// Outs of the current phase that produced no option, including grouped outs skipped after
	/// another member of their group was accepted.
	/// </summary>
	public int unavaliableOptionCount;
	
	// When the adventure targets a group, use this member to eval the needed conditions.
	public GroupBase affectedGroup;
	
	// When the adventure is event from settlement/expedition, use to diferentiate.
	public GroupBase eventSourceGroup;
	
	
	/// <summary>
	/// Named entity lists keyed by filter or operation name. EvaluateEventModificators writes into
	/// it, and AddChoiceMade replaces it with the snapshot captured for the chosen option.
	/// </summary>
	public Dictionary<string, List<EntityBase>> adventureRecordedDataLists;
	
	/// <summary>
	/// Records from DealDamage and DealCargo waiting for the next phase's batch; null when nothing
	/// is pending.
	/// </summary>
	public List<ModificationRecord> awaitingModifications;



    /// <summary>
    /// Holds out positions within each phase's outs list, not phase ids, so replaying them from the
    /// first phase reproduces the path taken.
    /// </summary>
    public List<int> choices = new List<int>();
	
	/// <summary>
	/// One batch of records per processed phase. The result methods always append to the last
	/// batch, so a batch must exist before they run.
	/// </summary>
	public List<List<ModificationRecord>> modificationRecords = new List<List<ModificationRecord>>();
	
	/// <summary>
	/// Stored from the constructor only; not read elsewhere in this class.
	/// </summary>
	public bool showWhere;
	
	// -----------------------------------------

	public AdventureInstance( GroupBase affectedGroup, DialoguerEditor.AdventureObject source, Dictionary<string, List<EntityBase>> initialLists, GroupBase eventLinkedSource, bool showWhere )
	{
		// A null group falls back to the player's village, so group-based filters and results
		// always have a target.
		if(affectedGroup == null)
		{
			this.affectedGroup = Player.GetInstance().FindPlayerVillage();
		} else {
			this.affectedGroup = affectedGroup;
		}
		
		this.eventSourceGroup = eventLinkedSource;
		
		this.source = source;
		
		// The caller's dictionary is kept by reference, so later phase evaluation writes into that
		// same object until a choice swaps it out.
		this.adventureRecordedDataLists = initialLists;
		this.showWhere = showWhere;
		
		Debug.Log("--- Adventure Started: " + source.name + "(" + AdventureManager.GetAdventureIndex(source)+")" );
		
	}


	

	/// <summary>
	/// Builds a label from the adventure index and the id of the phase reached by the recorded
	/// choices.
	/// </summary>
	public string GetAdventureIDString()
	{
		DialoguerEditor.PhaseObject po = GetCurentPhase();
		
		return "Adventure: " + AdventureManager.GetAdventureIndex(source) + ", Phase: " + po.id;
		
	}
	
	
	
	/// <summary>
	/// Remembers the most recent non-empty phase image. Empty means no phase has set one yet.
	/// </summary>
	private string lastImage = string.Empty;
	public Texture2D GetImage()
	{
		
		// Before any phase supplies an image, the adventure's own image is cached and used.
		if(lastImage == string.Empty)
		{
			lastImage = this.source.image;
		}
		return GUIManager.GetInstance().GetEventSprite( lastImage );
	}
	
	
	/// <summary>
	/// These three lists run in parallel: entry k of each describes the same offered option.
	/// avaliableOptions holds the out position j.
	/// </summary>
	public List<int> avaliableOptions = new List<int>();
	/// <summary>
	/// True for grouped options, otherwise whether the target phase has filters, matching
	/// HaveRequirements.
	/// </summary>
	public List<bool> avaliableOptionsBool = new List<bool>();
	/// <summary>
	/// Entity lists captured when the option's criteria were checked; adopted as the live lists if
	/// the option is picked.
	/// </summary>
	public List<Dictionary<string, List<EntityBase>>> avaliableOptionDictionaryData = new List<Dictionary<string, List<EntityBase>>>();
	// --- Processing

	public void AddChoiceMade( int index )
	{
		// The incoming index is a position among offered options, not a raw out. Any playing
		// voice-over is stopped before the next phase may start its own.
		MHMixer.GetInstance().StopVO();
		
		// Converts the option position into its out position, e.g. offered outs [0,2] and index 1
		// records out 2.
		this.choices.Add( avaliableOptions[index] );
		
		// The next phase's filters then see exactly what the chosen option's criteria selected.
		this.adventureRecordedDataLists = avaliableOptionDictionaryData[index];
		ProcessToNewPhase();
	}

    /// <summary>
    /// Order matters here: the visit is registered, a record batch is opened, modifiers are
    /// applied, and only then are options recomputed against the updated lists.
    /// </summary>
    public void ProcessToNewPhase(bool playVO = true)
    {
		DialoguerEditor.PhaseObject po = GetCurentPhase();
        int advIndex = AdventureManager.GetAdventureIndex(source);
		Debug.Log( "--- Adventure (" + advIndex + "), Phase: " + po.id );
		// Voice-over only for adventures whose uniqueModuleID is 0. The key joins adventure index
		// and phase id, e.g. adventure 12 phase 3 plays "12_3".
		if(this.source.uniqueModuleID == 0 && playVO)
		{
			MHMixer.GetInstance().PlayVO( advIndex + "_" + po.id );
		}
		
		
		Player.GetInstance().RegisterEventNodeVisited(AdventureManager.GetAdventureIndex(source), po.id);
		
		// Opened before modifier evaluation because the result methods append to the last batch.
		modificationRecords.Add(new List<ModificationRecord>());
		// Passed by ref so list operations store their outputs back into the shared field.
		EvaluateEventModificators( affectedGroup, GetCurentPhase(), ref adventureRecordedDataLists );
		
		
		
		// Runs after modifiers so option criteria are checked against the freshly rebuilt lists.
		ProcessAvaliableOptions();
		


      string img = po.image;
		// Phases without an image leave the previous image in place.
		if(!string.IsNullOrEmpty(img))
		{
			lastImage =img;
		}
		
		// Rewards are granted only on end phases.
		if(po.type == DialoguerEditor.DialogueEditorPhaseTypes.EndPhase)
		{
			// Default challenges with a nonzero phase bonus scale the reward to their source
			// instead of using the phase's fixed bonus.
			if((po.xpBonus > 0 || po.researchBonus > 0) &&
			   (this.source.name == AdventureManager.DEFAULT_CHALLENGE || this.source.name.StartsWith(AdventureManager.DEFAULT_CHALLENGE_PREFIX)))
			{
					if(this.eventSourceGroup.source != null)
						{
							// ok it is general challenge!
							SpawnSettlement spawnSource = this.eventSourceGroup.source;
							
							// A spawn settlement source gives difficulty + 1 XP and difficulty
							// research, e.g. difficulty 3 gives 4 XP and 3 research.
							Player.GetInstance().AddXP( spawnSource.Difficulty + 1);
							Player.GetInstance().AddResearchPoints( spawnSource.Difficulty );
						} else {
							if(this.eventSourceGroup.groupSource != null)
						{
							// Integer half of the group difficulty, at least 1: difficulty 5 gives
							// 2, difficulty 1 gives 0 raised to 1.
							int diff = Mathf.Max(1, this.eventSourceGroup.GetGroupDifficulty() / 2);
							Player.GetInstance().AddXP( diff );
							Player.GetInstance().AddResearchPoints( diff );
							
							
							
							
						} else {
							// uh oh unexpected! no defaults
							Player.GetInstance().AddXP(po.xpBonus);
							Player.GetInstance().AddResearchPoints(po.researchBonus);
						}
							
							
						}
						
						
			}
			else
			{
				// All other adventures pay the phase's fixed XP and research bonuses.
				Player.GetInstance().AddXP(po.xpBonus);
				Player.GetInstance().AddResearchPoints(po.researchBonus);
			}
		}

    }
	
	
	
	// --------------- Phase Processors
	
	public void DealDamage(List<CountEntityBase> from, List<CountEntityBase> to, int count )
	{
		// Each of count strikes picks a random attacker and a random target with replacement, so
		// one target can be hit several times. Damage is the attacker's final damage attribute.
		List<ModificationRecord> list = new List<ModificationRecord>();
		
		// On empty or null sides nothing is queued and awaitingModifications is left unchanged.
		if(from == null || from.Count < 1 || to == null || to.Count < 1)
		{
			return;
		}
		
		for(int i = 0; i < count; i++)
		{
			
			int fI = Random.Range(0, from.Count);
			CountEntityBase fromEnt = from[fI];
			fI = Random.Range(0, to.Count);
			CountEntityBase toEnt = to[fI]; // unsafe
			
			int damages = fromEnt.entity.GetAsCharacter().GetAttributes().GetFinalAttributeNotNull( GoogleFu.Tags.rowIds.TAG_DAMAGE ).count;
			
			ModificationRecord modRec = ApplyDamages( toEnt, damages );
			
			// ApplyDamages returns null when no wound was added, so such strikes leave no record.
			if(modRec != null)
			{
				list.Add(modRec);
			}
		}
		
		
		// Appends to anything already pending, so several deal calls before one phase evaluation
		// accumulate.
		if(awaitingModifications == null)
		{
			awaitingModifications = list;
		} else {
			awaitingModifications.AddRange( list );
		}
	}
	
	
	/// <summary>
	/// cargo and drop act as percent chances. Both source and target groups are taken from the
	/// first entity of each list.
	/// </summary>
	public void DealCargo(List<CountEntityBase> from, List<CountEntityBase> to, int cargo, int drop )
	{
		
		
		if(from == null || from.Count < 1 || to == null || to.Count < 1)
		{
			return;
		}
		
		GroupBase fromGroup = from[0].entity.group.Get();
		GroupBase toGroup = to[0].entity.group.Get();
		
		List<CountEntityBase> itemsToSteal = fromGroup.GetItems();
		
		List<ModificationRecord> list = new List<ModificationRecord>();
		
		int fI = 0;
		foreach( CountEntityBase item in itemsToSteal )
		{
			// The chance falls one point per item already taken: with cargo 50 the first roll
			// succeeds on 0..49, and after one success the next needs 0..48.
			if(Random.Range(0,100) < (cargo - fI))
			{
				ModificationRecord modRec = null;
				
				// Adds the whole stack count of the item to the target group.
				CountEntityBase addedCeb = toGroup.AddEntity(item.entity, item.count);
								
					modRec = new ModificationRecord();
					modRec.entityGained = true;
					
					modRec.entityCharacter = false;
					modRec.entityName = item.entity.GetName();
					
					modRec.entityCount = item.count;
					modRec.entityImage = item.entity.GetIconPath();
					modRec.positive = true;
					modRec.ceb = addedCeb;
				
								
								
				ModificationRecord.AddModificationRecord(list, modRec);	
				fI++;						
			}
			
		}
		
		
		// Guarantees at least one item when the source has any: the first stack is given if every
		// roll failed.
		if(fI == 0 && itemsToSteal.Count > 0)
		{
			// uh oh, we want something! and we have something. so lets get something even if we get only one!
			
			ModificationRecord modRec = null;
			
			CountEntityBase addedCeb = toGroup.AddEntity(itemsToSteal[0].entity, itemsToSteal[0].count);
							
				modRec = new ModificationRecord();
				modRec.entityGained = true;
				
				modRec.entityCharacter = false;
				modRec.entityName = itemsToSteal[0].entity.GetName();
				
				modRec.entityCount = itemsToSteal[0].count;
				modRec.entityImage = itemsToSteal[0].entity.GetIconPath();
				modRec.positive = true;
				modRec.ceb = addedCeb;
			
							
							
			ModificationRecord.AddModificationRecord(list, modRec);	
				fI++;
			
		}
		
		// --
		
		fI = 0;
		// Second pass: each character in from may drop its subrace's cargo bonus items.
		// Non-characters are skipped.
		foreach(CountEntityBase fromChar in from)
		{
			if(fromChar.entity is Character == false)
			{
				continue;
			}
			
			// get subrace lootBonus
			if(Random.Range(0,100) < (drop - fI))
			{
				// Rolled against drop minus fI. fI was reset to 0 for this pass and only grows in
				// the fallback below.
				Character realCharacter = fromChar.entity.GetAsCharacter();
				// spawn animal iconPath
				foreach(string it in realCharacter.subrace.dropCargoBonus)
				{
					int count = 0;
					// ProduceItem reports the produced amount through count; zero means nothing is
					// added or recorded.
					Item animalItem = Item.ProduceItem(it, ref count );
					if(count > 0)
					{
						CountEntityBase addedCeb = toGroup.AddEntity(animalItem, count );
							
						ModificationRecord modRec = new ModificationRecord();
						modRec.entityGained = true;
						
						modRec.entityCharacter = false;
						modRec.entityName = addedCeb.entity.GetName();
						
						modRec.entityCount = count;
						modRec.entityImage = addedCeb.entity.GetIconPath();
						modRec.positive = true;
						modRec.ceb = addedCeb;
					
						ModificationRecord.AddModificationRecord(list, modRec);
					}
				}
			}
			
			// The roll loop never increments fI, so this fallback runs for every character until
			// one fallback produces an item, even when that character's roll already succeeded.
			if(fI == 0)
			{
				if(fromChar.entity.GetAsCharacter().subrace.dropCargoBonus.Count > 0)
				{
					// uh oh expected an item but failed
					int count = 0;
					Item animalItem = Item.ProduceItem(fromChar.entity.GetAsCharacter().subrace.dropCargoBonus[0], ref count );
					if(count > 0)
					{
						CountEntityBase addedCeb = toGroup.AddEntity(animalItem, count );
							
						ModificationRecord modRec = new ModificationRecord();
						modRec.entityGained = true;
						
						modRec.entityCharacter = false;
						modRec.entityName = addedCeb.entity.GetName();
						
						modRec.entityCount = count;
						modRec.entityImage = addedCeb.entity.GetIconPath();
						modRec.positive = true;
						modRec.ceb = addedCeb;
					
						ModificationRecord.AddModificationRecord(list, modRec);
						fI++;
					}
					
				}
			}
			
			
			
		}
		
		// Extra random loot scaled by half the source group's difficulty, using integer division,
		// e.g. 7 gives 3.
		ChallengeManager.ProduceRandomLoot( toGroup, fromGroup.GetGroupDifficulty()/2, list);
		
		
			// Queued the same way as DealDamage, for the next batch.
			if(awaitingModifications == null)
		{
			awaitingModifications = list;
		} else {
			awaitingModifications.AddRange( list );
		}
	}
	
	/// <summary>
	/// Wounds are stored as the wound base attribute and capped at final max health unless the
	/// BloodBath difficulty option is above 0. Example: health 10, wound 8, damage 5 gives wound 10
	/// and real damage 2; with BloodBath, wound 13.
	/// </summary>
	public ModificationRecord ApplyDamages( CountEntityBase c, int damages )
	{
		
		// Zero or negative damage changes nothing and yields no record.
		if(damages <= 0)
		{
			return null;
		}
		
		
		Tag tag = GoogleFu.Tags.rowIds.TAG_WOUND;
		Character ch = c.entity as Character;
		
		int healthMax = ch.GetAttributes().GetFinalAttributeNotNull( GoogleFu.Tags.rowIds.TAG_HEALTH ).count;
		
		int currentWound = ch.GetBaseAttributes().GetFinalAttributeNotNull( tag ).count;
		
		int futureWound = Mathf.Min( currentWound + damages, healthMax);
		if(Difficulty.GetDifficultyFor(DifficultyOptions.BloodBath) > 0)
		{
			futureWound = currentWound + damages;
		}
		
		int realDamage =  Mathf.Max(0, futureWound - currentWound);
		// A character already at the cap takes no damage and produces no record.
		if(realDamage <= 0)
		{
			return null;
		}
		
		// The base value is written, so the wound persists beyond this adventure.
		ch.GetBaseAttributes().SetAttributeTo(tag, futureWound );
		
		
		ModificationRecord modRec = null;
		
		if(futureWound != currentWound)
		{
			modRec = new ModificationRecord();
			
			modRec.entityCharacter = true;
			modRec.entityName = ch.GetName();
			
			modRec.entityImage = ch.GetIconPath();
			
			
			int val = futureWound - currentWound;
			// Added wounds give a positive val, so the record is marked negative for display.
			modRec.positive = (val < 0);
			modRec.entityChanges.Add( new TagAdvanced( val , tag));
			// Captured after the write so it reflects the new wound level.
			modRec.isHeavilyWounded = ch.IsHeavilyWounded();
		}
		
		
		return modRec;
	} 
	
	// ---------------
	
    /// <summary>
    /// Get the phase reached by following the first recorded choices from the first phase of the adventure.
    /// </summary>
    /// <param name="index">Number of choices to follow.</param>
    /// <returns></returns>
    public DialoguerEditor.PhaseObject GetPhaseFromAdventureSequence(int index)
    {
        // Asking for more steps than recorded choices returns null.
        if (choices.Count < index)
        {
            return null;
        }

        // Each step reads the out at the recorded position and looks up that phase id. For
        // example, choices [1,0] follow the first phase's outs[1], then that phase's outs[0].
        DialoguerEditor.PhaseObject currentPhase = this.source.GetFirstPhase();
        for (int i = 0; i < index; i++)
        {
            int outIndex = currentPhase.outs[choices[i]];
            currentPhase = GetPhase(outIndex);
        }
        return currentPhase;
    }
	
	public DialoguerEditor.PhaseObject GetPhase( int id )
	{
		// Linear search by id; List.Find returns null when no phase has that id.
		return source.phases.Find( o => o.id == id );
	}

	
	/// <summary>
	/// The current phase is always recomputed by replaying every recorded choice, so restored
	/// choices alone reproduce the position.
	/// </summary>
	public DialoguerEditor.PhaseObject GetCurentPhase()
    {
        // Resolve issue when loading from save.
        if (choicesDone < choices.Count)
        {
            choicesDone = choices.Count;
        }
        return GetPhaseFromAdventureSequence(choices.Count);
    }
	
	public void ProcessAvaliableOptions()
	{
		DialoguerEditor.PhaseObject po = GetCurentPhase();
		
		
		
		// Outs sharing a group index of 0 or more offer at most one option: the first member whose
		// criteria pass. A group is marked only on success, so a failing member lets the next
		// member be tried.
		List<int> processedGroups = new List<int>();
		avaliableOptions.Clear();
		avaliableOptionsBool.Clear();
        avaliableOptionDictionaryData.Clear();
		
		Debug.Log("ProcessAvaliableOptions for adventure state " + po.id + " with outs: " + po.outs.Count );
		
		for(int j = 0; j < po.outs.Count; j++)
		{
			int phaseIndex = po.outs[j];
			int groupIndex = po.group[j];
			
			
			if(groupIndex > -1)
			{
				if(processedGroups.Contains(groupIndex ))
				{
					continue;
				} 
				
				
			}
			DialoguerEditor.PhaseObject foundPhase = GetPhase(phaseIndex);
			
			
			Dictionary<string, List<EntityBase>> tempData;			
			// After challenge, spawn, damage and drop phases the passive criteria are skipped, and
			// only group criteria decide the option.
			if(po.type == DialoguerEditor.DialogueEditorPhaseTypes.ChallengePhase || 
			   po.type == DialoguerEditor.DialogueEditorPhaseTypes.SpawnPhase ||
			   po.type == DialoguerEditor.DialogueEditorPhaseTypes.DealDamage ||
			   po.type == DialoguerEditor.DialogueEditorPhaseTypes.ProduceDrop)
			{
				// skip passive check!
				 tempData = AdventureManager.EvaluateEventGroupCriteria(affectedGroup, foundPhase, adventureRecordedDataLists); 
			} else {
				// Other phases must pass both passive and group criteria through IsPhaseAllowed.
				tempData = IsPhaseAllowed(foundPhase, adventureRecordedDataLists);
			}
			
			
			
			// A null result means the out is not offered.
			if( tempData != null  )
			{
				avaliableOptionDictionaryData.Add( tempData );
				avaliableOptions.Add(j);
				
				Debug.Log("avaliableOptions add option: " + j + " (of " + po.outs.Count + ")");
				
				if(groupIndex > -1)
				{
					
						processedGroups.Add(groupIndex);
						// Grouped options are always flagged as having requirements; ungrouped
						// ones take the target phase's filter flag.
						avaliableOptionsBool.Add(true);
				} else {
					avaliableOptionsBool.Add(foundPhase.HaveFilters());
				}
			}
			
		}
		
		// Example: four outs, two grouped and both passing, one failing: two options are offered
		// and the unavailable count is 2.
		unavaliableOptionCount = po.outs.Count - avaliableOptions.Count;
		
		
		
		// Only a phase with no outs at all ends the adventure; outs that all fail leave it
		// unfinished with no options.
		if(po.outs.Count < 1)
		{
			finished = true;
		}
		
	}
	
	/// <summary>
	/// Gives the same flag ProcessAvaliableOptions stores in avaliableOptionsBool for the out at
	/// outIndex.
	/// </summary>
	public bool HaveRequirements( DialoguerEditor.PhaseObject po, int outIndex)
	{
		int group = po.group[outIndex];
		
		if(group > -1)
		{	
			return true;
		}
		
		int foundPhaseIndex =  po.outs[outIndex];
		DialoguerEditor.PhaseObject foundPhase = GetPhase(foundPhaseIndex);
		
		return foundPhase.HaveFilters();
	}
	
	
	// Simple test if given phase can be visited.
	// Note: This can differ from actual avaliableOptions, because avaliableOptions will not test second in the group.
	// This is done to determine, if you can still select from group based on avaliable passive data
		public Dictionary<string, List<EntityBase>> IsPhaseAllowed( DialoguerEditor.PhaseObject po, Dictionary<string, List<EntityBase>> recordedData  )
		{
			
			
			// Passive criteria are checked first; if they pass, group criteria return the matching
			// lists, or null when they fail.
			if(!AdventureManager.EvaluateEventPassiveCriteria(affectedGroup, po))
			{ 
				return null; 
			}
			return (AdventureManager.EvaluateEventGroupCriteria(affectedGroup, po, recordedData));
		}
	

	
	// -- Perform on "old" instance
	
	// Drops items and gains items
	public void EvaluateEventModificators( GroupBase group, DialoguerEditor.PhaseObject po, ref Dictionary<string, List<EntityBase>> previousLists)
	{
		// Filters are applied only on currently affected groups,
		// post adventure filter does not have any influence on previous phases
		
		// Process only Filters "What" and "With", and ignore "Where"
		
		List<AdventureFilter> itemFilters = po.modifiersLogic.filters.FindAll( o => !(o.what == AdventureFilter.What.Chance || o.what == AdventureFilter.What.TerrainLocation || o.what == AdventureFilter.What.Player ));
		
		// Each remaining filter gathers candidate stacks from its scope, then narrows them by its
		// cases.
		foreach( AdventureFilter currentFilter in itemFilters)
		{
			
			List<CountEntityBase> items = new List<CountEntityBase>();
						
			// All Entities of this group - because of filter "Where" was already satisfied in E.E.C.
			switch ( currentFilter.what )
			{
			// Every stack in every player-owned group.
			case AdventureFilter.What.Anywhere:
				List<GroupBase> groups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
				foreach(GroupBase tempGroup in groups)
				{
					items.AddRange(tempGroup.GetEntityList());
				}
				break;
				
				
			// Only the adventure's affected group.
			case AdventureFilter.What.Group:
				if(group == null)
				{
					Debug.LogError("Group is not available for this event!");
				}
				items.AddRange(group.GetEntityList());
				break;
				
			// The player's village, regardless of which group is affected.
			case AdventureFilter.What.Village:
				Settlement village = Player.GetInstance().FindPlayerVillage();
				items.AddRange(village.GetEntityList());
				break;
			}
			
			
			// Apply filters confrontation, to determine what should be saved
			foreach(AdventureFilterCase filterCase in currentFilter.cases)
			{
				// Cases apply in sequence, each narrowing the previous result. Have keeps entities
				// whose attributes contain the case tag with its value; DoesNotHave keeps the
				// rest.
				switch(filterCase.logic)
				{
				case AdventureFilterCase.Logic.Have:
					items = items.FindAll( o => o.entity.GetAttributes().Contains(filterCase.GetTag(), filterCase.value));
					break;
					
				case AdventureFilterCase.Logic.DoesNotHave:
					items = items.FindAll( o => !o.entity.GetAttributes().Contains(filterCase.GetTag(), filterCase.value));
					break;
				}
				
				// Once nothing is left, later cases cannot add anything, so the loop stops.
				if(items.Count == 0) { break; } // leave early!
				
			}
			
			// Stored under the filter's name and overwrites any earlier list with that name.
			previousLists[currentFilter.name] = AdventureManager.UnpackAndSortList( items );
			
		}
		
		
		
		
		// Evaluation operations on the lists
		
		List<AdventureProcessing> operations = po.modifiersLogic.operations;
		
		// Operations run in order and store results under their own names, so a later operation
		// can consume an earlier one's output.
		foreach( AdventureProcessing currentOperation in operations)
		{
			List<EntityBase> newList = null;
			
			switch ( currentOperation.operation )
			{
			// Merges two lists. Single entries from the second list are always appended, while
			// repeated ones are topped up only to their count in the second list. Example: L1
			// [a,a], L2 [a,a,a,b] gives [a,a,a,b]; L1 [b], L2 [b] gives [b,b].
			case AdventureProcessing.Operation.AddLists:
				newList = new List<EntityBase>();
			
				if(previousLists.ContainsKey(currentOperation.listName1) && previousLists.ContainsKey(currentOperation.listName2) )
				{
					newList.AddRange(previousLists[currentOperation.listName1]);
					
					List<EntityBase> entities1 = previousLists[currentOperation.listName2];
					
					foreach( EntityBase eb in entities1)
					{
						int countIn1 = entities1.FindAll( o => o == eb).Count;
						if(countIn1 > 1)
						{
							// if multiple
							
							int countIn2 = newList.FindAll( o => o == eb).Count;
							for( int i = countIn2; i < countIn1; i++ )
							{
								newList.Add(eb);
							}
							// add only missing
						} else {
							newList.Add(eb);
						}
					}
				} else {
					// A missing source list leaves the new list empty, and that empty list is
					// still stored under the operation name.
					Debug.LogError("Missing list for event with title: "+po.name+" L1: " + currentOperation.listName1 + " L2: " + currentOperation.listName2);
				}
				break;
			
			// Removes one occurrence from the first list for each entry in the second, e.g.
			// [a,a,b] minus [a] gives [a,b].
			case AdventureProcessing.Operation.InFirstButNotInSecond:
				newList = new List<EntityBase>();
				if(previousLists.ContainsKey(currentOperation.listName1) && previousLists.ContainsKey(currentOperation.listName2) )
				{
					newList.AddRange(previousLists[currentOperation.listName1]);
					
					foreach(EntityBase ent in previousLists[currentOperation.listName2])
					{
						int foundIndex = newList.IndexOf(ent);
						if(foundIndex > -1)
						{
							newList.RemoveAt(foundIndex);
						}
					}
				} else {
					Debug.LogError("Missing list for event with title: "+po.name+" L1: " + currentOperation.listName1 + " L2: " + currentOperation.listName2);
				}
				break;
				
			// Keeps the first count elements, or all if fewer, e.g. 5 elements and count 2 keeps
			// elements 0 and 1.
			case AdventureProcessing.Operation.LeaveTopXElements:
				newList = new List<EntityBase>();
				if(previousLists.ContainsKey(currentOperation.listName1) )
				{
					int entCount = previousLists[currentOperation.listName1].Count;
					if(entCount == 0)
					{
						// This break leaves the switch, so an empty list is still stored under the
						// operation name.
						break;	
					}
					int noEle = Mathf.Min( entCount, currentOperation.count);
					
					newList.AddRange( previousLists[ currentOperation.listName1].GetRange(0,noEle) );
					
				} else {
					Debug.LogError("Missing list for event with title: "+po.name+" L1: " + currentOperation.listName1);
				}
				break;
				
			case AdventureProcessing.Operation.LeaveBottomXElements:
				newList = new List<EntityBase>();
				if(previousLists.ContainsKey(currentOperation.listName1) )
				{
					int entCount = previousLists[currentOperation.listName1].Count;
					if(entCount == 0)
					{
						break;	
					}
					// Start index is clamped at 0: with 5 elements, count 2 takes indices 3..4,
					// and count 8 takes all 5.
					int startEle = Mathf.Clamp(entCount - currentOperation.count, 0, entCount);
					int noEle = Mathf.Min( currentOperation.count, entCount - startEle);
					
					newList.AddRange( previousLists[ currentOperation.listName1].GetRange(startEle,noEle) );
					
				} else {
					Debug.LogError("Missing list for event with title: "+po.name+" L1: " + currentOperation.listName1);
				}
				break;
				
			// Draws up to count elements without replacement from a copy, so the source list is
			// left intact.
			case AdventureProcessing.Operation.LeaveRandomXElements:
				
				newList = new List<EntityBase>();
				if(previousLists.ContainsKey(currentOperation.listName1) )
				{
					// make a copy
					List<EntityBase> probabilityList = new List<EntityBase>();
					probabilityList.AddRange( previousLists[currentOperation.listName1]);
					
					while(probabilityList.Count > 0 && newList.Count < currentOperation.count)
					{
						int randomIndex = Random.Range(0, probabilityList.Count);
						newList.Add(probabilityList[randomIndex]);
						probabilityList.RemoveAt(randomIndex);
					}
					
				} else {
					Debug.LogError("Missing list for event with title: "+po.name+" L1: " + currentOperation.listName1);
				}
				break;
			}
			
			// newList stays null only for operation kinds this switch does not handle; every
			// produced list is sorted before storing.
			if(newList != null)
			{
				EntityBase.Sort(newList);
				previousLists[currentOperation.name] = newList;
			}
		}
		
		
		if(this.awaitingModifications != null)
		{
			// Pending damage and cargo records join this phase's batch and are then cleared so
			// they are not added again.
			modificationRecords[modificationRecords.Count - 1].AddRange( this.awaitingModifications);
		}
		
		this.awaitingModifications = null;
		
		
		
		
		// performing results
		
		List<AdventureModifierResult> results = po.modifiersLogic.results;
		// Results run in order against the lists built above.
		foreach(AdventureModifierResult amr in results)
		{
			switch(amr.modification)
			{
			case AdventureModifierResult.Modification.Remove:
				LostEntities(group, amr, ref previousLists);
				break;
				
			case AdventureModifierResult.Modification.Modify:
				ModifiedEntities(group, amr, ref previousLists);
				break;
			
			case AdventureModifierResult.Modification.ModifyPlayer:
				ModifiedPlayer(amr);
				break;
				
			case AdventureModifierResult.Modification.Add:
				AddEntities(group, amr, ref previousLists);
				break;
				
			}
		}
	}
	
	/// <summary>
	/// Removes the listed entities from player-owned groups and records one entry per distinct
	/// entity with a summed count.
	/// </summary>
	private void LostEntities( GroupBase gb, AdventureModifierResult amr, ref Dictionary<string, List<EntityBase>> data)
	{
		
		if(!data.ContainsKey(amr.listName))
		{
			Debug.LogError("Phase were trying to remove '"+amr.listName+"' list content, but this list have not been found");
			return;
		}
		
		
		Dictionary<EntityBase, ModificationRecord> modificationData = new Dictionary<EntityBase, ModificationRecord>();
		ModificationRecord modRec;
		
		
		List<EntityBase> toRemove = data[amr.listName];
		
		// collect removed items into group, so it can be used to populate target
		
		GroupBase removed = new Ground();
		
		
	
		CountEntityBase c = null; // pseudo cache
		// Entities whose group is missing or not player-owned are skipped and not recorded.
		foreach( EntityBase eb in toRemove )
		{
			
			
			// not removing from groups we do not own... 
			if(eb.group.Get() == null || eb.group.Get().Owner != GroupBase.GroupOwner.Player)
			{ continue; }	
			
			
			// Characters are unequipped before removal.
			if(eb is Character)
			{
				Character ebch = eb as Character;
				ebch.UnEquip();
			} 
			
			
			
			// Since we know the entity, we can add any animal/character key here
			if(c == null || c.entity != eb)
			{
				// The stack is looked up again only when the entity changes, so consecutive
				// entries for the same entity reuse it.
				c = eb.group.Get().GetEntityList().Find( o => o.entity == eb );	
			}
			
			
			// A stack holding more than one is decremented. A single entity is instead handed to
			// removed, a Ground group local to this call.
			if( c.count > 1)
			{
				c.count--;
			} else {
					removed.AddEntity(eb);
			}
					
			
			
			
			
			// Repeated entries for the same entity raise one record's count instead of adding new
			// records.
			if(modificationData.ContainsKey(c.entity))
			{
				modificationData[c.entity].entityCount ++;
			} else {
				modRec = new ModificationRecord();
				
				modRec.entityCharacter = (c.entity is Character);
				modRec.entityName = c.entity.GetName();
				
				modRec.entityImage = c.entity.GetIconPath();
				modRec.entityLost = true;
				modRec.entityCount = 1;
				modRec.ceb = c;
				modificationData[c.entity] = modRec;
			}
			
			
			
		}
		
		foreach(KeyValuePair<EntityBase, ModificationRecord> kvp in modificationData)
		{
			this.modificationRecords[this.modificationRecords.Count - 1].Add( kvp.Value );
		} 
		
	}
	
	/// <summary>
	/// Applies player-level changes: tag modifications that are marked as player tags, then custom
	/// player tags.
	/// </summary>
	private void ModifiedPlayer( AdventureModifierResult amr)
	{
		
		foreach( AdventureListInstanceModificationDetail bsc in amr.listInstanceModifier.modifications)
			{
				Tag tag = Tag.Get(bsc.tagID);
				
				// Tags not marked playerTag are ignored here.
				if(!tag.playerTag)
				{
					continue;
				}
				
				
				switch(bsc.logic)
				{
				case AdventureListInstanceModificationDetail.Logic.Add:
					
					Player.GetInstance().GetAttributes().AddAttribute( tag, bsc.value );
					break;
					
				case AdventureListInstanceModificationDetail.Logic.Remove:
					// Remove is implemented as adding the negated value.
					Player.GetInstance().GetAttributes().AddAttribute( tag, -bsc.value );
					break;
					
				case AdventureListInstanceModificationDetail.Logic.SetTo:
					Player.GetInstance().GetAttributes().SetAttributeTo( tag, bsc.value );
					break;
				}
			} 
		
		foreach( AdventurePlayerCustomTagModification bsc in amr.listInstanceModifier.cusomTagModifiers)
		{
			switch(bsc.logic)
			{
				case AdventurePlayerCustomTagModification.Logic.Add:
					
					if(Player.GetInstance().customPlayerTags.ContainsKey( bsc.customTag ))
					{
						Player.GetInstance().customPlayerTags[bsc.customTag] +=  bsc.value;
					} else {
						Player.GetInstance().customPlayerTags[bsc.customTag] =  bsc.value;
					}
					break;
					
				case AdventurePlayerCustomTagModification.Logic.Remove:
					
					if(Player.GetInstance().customPlayerTags.ContainsKey( bsc.customTag ))
					{
						// Remove does nothing for a tag the player does not have.
						Player.GetInstance().customPlayerTags[bsc.customTag] -=  bsc.value;
					}
					break;
					
				case AdventurePlayerCustomTagModification.Logic.SetTo:
					Player.GetInstance().customPlayerTags[bsc.customTag] =  bsc.value;
					
					break;
			}
			
			// Values at or below zero drop the key, e.g. 3 minus 5 gives -2 and the tag is
			// removed; SetTo 0 also deletes it.
			if(Player.GetInstance().customPlayerTags.ContainsKey(bsc.customTag) && Player.GetInstance().customPlayerTags[bsc.customTag] <= 0)
			{
				Player.GetInstance().customPlayerTags.Remove(bsc.customTag);
			}
			
		}
		
		
		
		
		
	}
	
	private void ModifiedEntities( GroupBase gb, AdventureModifierResult amr, ref Dictionary<string, List<EntityBase>> data)
	{
		if(!data.ContainsKey(amr.listName))
		{
			Debug.LogError("Phase were trying to modify '"+amr.listName+"' list content, but this list have not been found");
			return;
		}
		
		// A result without modifier details is rejected before any entity is touched.
		if(amr.listInstanceModifier == null || amr.listInstanceModifier.modifications.Count < 1 )
		{
			Debug.LogError("Phase were trying to modify '"+amr.listName+"' list content, have not assigned modifiers! its meaningless");
			return;
		}
		
		
		List<EntityBase> toModify = data[amr.listName];
		
		Dictionary<EntityBase, ModificationRecord> tempModificationRecords = new Dictionary<EntityBase, ModificationRecord>();

		
		// Each listed entry is split off its stack as a single copy, modified, then added back, so
		// the changed copy may end up apart from the unchanged rest.
		foreach( EntityBase eb in toModify )
		{
			GroupBase oldGroup = eb.group.Get();
			
			CountEntityBase oldCeb = oldGroup.SplitAndGet(eb, 1);
			// we modify 1 eb, we got 1 eb perform action
			
			ModificationRecord modRec = new ModificationRecord();

			modRec.entityCharacter = (eb.GetAsCharacter() != null);
			modRec.entityName = eb.GetName();			
			modRec.entityImage = eb.GetIconPath();
			
			modRec.ceb = oldCeb;
			
			
			
			foreach( AdventureListInstanceModificationDetail bsc in amr.listInstanceModifier.modifications)
			{
				Tag tag = Tag.Get(bsc.tagID);
				
				// Tags not applicable to the entity's kind (character or item) are skipped.
				if( (oldCeb.entity is Character) && !tag.characterTag || 
					(oldCeb.entity is Item) && !tag.itemTag)
				{
					continue;
				}
				
				// Read before and after the change so only real differences are recorded; a SetTo
				// to the current value records nothing.
				TagAdvanced oldTag = oldCeb.entity.GetBaseAttributes().GetAttributeNotNull(tag);
				
				switch( bsc.logic )
				{
				case AdventureListInstanceModificationDetail.Logic.Add:
					oldCeb.entity.GetBaseAttributes().AddAttribute( tag, bsc.value );
					break;
					
				case AdventureListInstanceModificationDetail.Logic.Remove:
					oldCeb.entity.GetBaseAttributes().AddAttribute( tag, -bsc.value );
					break;
					
				case AdventureListInstanceModificationDetail.Logic.SetTo:
					oldCeb.entity.GetBaseAttributes().SetAttributeTo( tag, bsc.value );
					break;
				}
				
				TagAdvanced newTag = oldCeb.entity.GetBaseAttributes().GetAttributeNotNull(tag);
				
				
				if(oldTag.count != newTag.count)
				{
					modRec.entityChanges.Add(new TagAdvanced( newTag.count - oldTag.count, tag ));
				}
				
			}
			
			
			// The returned stack identifies the entity after re-adding, which keys the record
			// below.
			CountEntityBase afterCeb = oldGroup.AddEntity(oldCeb.entity);
			// happy modifications!
			
			if(modRec.entityChanges.Count > 0)
			{
				
				// Copies that resolve to the same entity share one record whose count grows.
				if(tempModificationRecords.ContainsKey(afterCeb.entity))
				{
					tempModificationRecords[afterCeb.entity].entityCount++;
				} else {
					modRec.entityCount = 1;
					
					tempModificationRecords[afterCeb.entity] = modRec;
				}
			}
			
		}
		
		foreach( KeyValuePair<EntityBase, ModificationRecord> kvp in tempModificationRecords)
		{
			this.modificationRecords[this.modificationRecords.Count - 1].Add( kvp.Value );
		} 
		
	}
	
	
	
	/// <summary>
	/// Picks a target group from the result's target setting, then creates characters or items
	/// there or copies a list into it.
	/// </summary>
	private void AddEntities( GroupBase gb, AdventureModifierResult amr, ref Dictionary<string, List<EntityBase>> data)
	{
		
		// Determine target, add items.
		GroupBase target = null;
		int count = 0;
		switch(amr.target)
		{
		case AdventureModifierResult.Target.Group:
			target = gb;	
			break;
			
		case AdventureModifierResult.Target.Village:
			Settlement village = Player.GetInstance().FindPlayerVillage();
			target = village;
			break;
			
		case AdventureModifierResult.Target.List:
			
			if(!data.ContainsKey(amr.listName))
			{
				Debug.LogError("Phase were trying to add items, but list '"+amr.listName+"' does not exists! ");
				return;
			}
			
			List<EntityBase> ebl = data[amr.listName];
			if(ebl.Count > 0)
			{
				// List targets use the group of the list's first entity.
				target = ebl[0].group.Get();
			} else {
				Debug.LogError("Phase were trying to add items but target list was empty, and group count be extracted");
				return;
			}
			
			break;
			
		case AdventureModifierResult.Target.Anywhere:
			
			// Chooses uniformly among player villages and expeditions. Example: 2 villages, 3
			// expeditions: selected 0..4 shifts to -2..2, where -2 and -1 pick villages[0] and
			// villages[1], and 0..2 pick expeditions.
			List<Settlement> villages = Settlement.settlements.FindAll( o => o.Owner ==  GroupBase.GroupOwner.Player);
			List<Expedition> expeditions = Expedition.expeditions.FindAll(o => o.Owner == GroupBase.GroupOwner.Player);
			
			
			count = villages.Count;
			count += expeditions.Count;
			
			int selected = Random.Range(0, count);
			
			selected -= villages.Count;
			if(selected < 0)
			{
				target = villages[villages.Count + selected];
			} else {
				target = expeditions[selected];
			}
			
			
			break;
		}
		
		// override target.
		// apply generator results.
		if(target == null)
		{
			// With no target group resolved, nothing is created.
			return;
		}
		
		
		switch(amr.type)
		{
		case AdventureModifierResult.Type.Character:
			// Unity's integer Random.Range excludes its maximum, so min 1 and max 3 yields 1 or 2
			// characters.
			count = Random.Range( amr.characterCreation.minCount, amr.characterCreation.maxCount);
			ModificationRecord modRec;
			for(int i = 0 ; i < count; i++)
			{
				int extraPoints = amr.characterCreation.extraPointsValue;
				
				// get subrace
				SubRace subrace = SubRace.Get( amr.characterCreation.subrace);
								
				// Each character is spawned directly into the target with the configured subrace
				// and extra points.
				Character c = Character.Spawn(target, subrace, extraPoints, false); // t: affected
				
				//---
						
				modRec = new ModificationRecord();
				
				modRec.entityCharacter = true;
				modRec.entityName = c.GetName();
				modRec.entityImage = c.GetIconPath();
				
				modRec.entityGained = true;
				modRec.entityCount = 1;
				// The record points at the stack the new character occupies in the target.
				modRec.ceb =  target.FindCoutEntityBase(c);
					
				ModificationRecord.AddModificationRecord( modificationRecords[modificationRecords.Count - 1], modRec); 
				
				// Default equipment items each get their own gain record.
				if(amr.characterCreation.addDefaultEquipment)
				{
					List<CountEntityBase> items = c.SpawnDefaultEquipmentAndReturnPseudoList();
				
					foreach(CountEntityBase ceb in items)
					{
						modRec = new ModificationRecord();
				
					modRec.entityCharacter =false;
					modRec.entityName = ceb.entity.GetName();
					modRec.entityImage = ceb.entity.GetIconPath();
					
					modRec.entityGained = true;
					modRec.entityCount = ceb.count;
					modRec.ceb = ceb;
					
					ModificationRecord.AddModificationRecord( modificationRecords[modificationRecords.Count - 1], modRec); 
					}
				} 
				
				
				
			}
			break;
			
		case AdventureModifierResult.Type.Item:
			// Same exclusive upper bound: min 2 and max 5 gives 2, 3 or 4.
			count = Random.Range( amr.itemCreation.minCount, amr.itemCreation.maxCount);
			
			// The cargo definition is found by its OID.
			ItemCargo itemCargo = ItemCargo.list.Find( o => o.OID == amr.itemCreation.item);
			
			
			Item item = Item.ProduceItem(itemCargo, true, true);
			
			// A missing item or a zero count adds and records nothing.
			if(item != null && count > 0)
			{
				
				CountEntityBase addedCeb = target.AddEntity(item, count);
							
				modRec = new ModificationRecord();
				
				modRec.entityCharacter =false;
				modRec.entityName = item.GetName();
				modRec.entityImage = item.GetIconPath();
				
				modRec.entityGained = true;
				modRec.entityCount = count;
				modRec.ceb = addedCeb;
									
				ModificationRecord.AddModificationRecord( modificationRecords[modificationRecords.Count - 1], modRec); 
			}
			
			
			break;
			
		// Copies every entity of the second named list into the target, one unit per entry.
		case AdventureModifierResult.Type.List:
			
			if(!data.ContainsKey(amr.listName2))
			{
				Debug.LogError("Phase were trying to add items from list, but list '"+amr.listName2+"' does not exists! ");
				return;
			}
			
			
			Dictionary<EntityBase, ModificationRecord> temporaryRecordHolder = new Dictionary<EntityBase, ModificationRecord>();
			List<EntityBase> entities = data[amr.listName2];
			foreach(EntityBase e in entities)
			{
				
				CountEntityBase added;
				
				// An entity already in the target raises its stack count instead of being added
				// again.
				if(e.group.Get() == target)
				{
					added = target.GetEntityList().Find( o => o.entity == e );
					added.count ++;
				} else {
					added = target.AddEntity(e);	
				}
				
				// Duplicate entries merge into one record per entity, with a summed count and, for
				// characters, their wound state.
				if(temporaryRecordHolder.ContainsKey(added.entity))
				{
					temporaryRecordHolder[added.entity].entityCount++;
				} else {
					Character character = added.entity as Character;
					
					modRec = new ModificationRecord();
					
					modRec.entityCharacter = (character != null);
					modRec.entityName = added.entity.GetName();
					modRec.entityImage = added.entity.GetIconPath();
					
					modRec.entityGained = true;
					modRec.entityCount = 1;
					modRec.ceb = added;
					
					if(character != null)
					{
						modRec.isHeavilyWounded = character.IsHeavilyWounded();
					}
					
					temporaryRecordHolder[added.entity] = modRec;
				}
			}
			
			foreach(KeyValuePair<EntityBase, ModificationRecord> kvp in temporaryRecordHolder)
			{
				ModificationRecord.AddModificationRecord( modificationRecords[modificationRecords.Count - 1], kvp.Value); 
			} 
			break;
		}

	}
}
}
