/*
 * Holds the editor-side model of a set of adventure dialogues. A MasterObject owns a list of
 * AdventureObjects, each holding PhaseObjects that link to one another by id through their outs
 * lists, plus a container of themes. The data is saved in two ways: through ProtoBuf member
 * numbers, and through hand-written Serialize/Deserialize pairs that must read fields in exactly
 * the order they write them; PhaseObject.Clone depends on that pairing. getDialoguerData turns the
 * model into runtime DialoguerData, and DialogueEditorPhaseTemplates builds preset phases whose
 * parallel choice lists start out aligned.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;
using System.IO;

using DialoguerCore;
using GoogleFu;
using ProtoBuf;

namespace DialoguerEditor{
	[ProtoContract]
	public class MasterObject : IMHSerializer{
		public static int curentVersion = 1;
		
		[ProtoMember(1)]
		public List< AdventureObject > dialogues;
		
		/// <summary>
		/// Backing field for currentDialogueId; the setter writes it only through SetCurrentIndex,
		/// so a stored value is always already clamped.
		/// </summary>
		private int __currentDialogueId;
		[ProtoMember(2)]
		public int currentDialogueId {
			get { return __currentDialogueId; }
			set { SetCurrentIndex(value); }
		}
		
		/// <summary>
		/// Neither a ProtoMember nor written by Serialize, so neither save path stores it.
		/// </summary>
		public bool				generateEnum = true;
		
		[ProtoMember(3)]
		public string			moduleName;
		[ProtoMember(4)]
		public int				uniqueID;
		
		[ProtoMember(5)]
		public int				version;
		
		// Dialogue ids...
		[ProtoMember(6)]
		public int maxDialogueIDUsedOut;
		
		/// <summary>
		/// ProtoMember 7, but the hand-written Serialize does not write it, so that path can leave
		/// it null; GetCustomPlayerTags recreates it in that case.
		/// </summary>
		[ProtoMember(7)]
		public List<string>		customPlayerTags = new List<string>();
		
		/// <summary>
		/// Not saved by either path; getThemeNames and getDialoguerData read their theme lists from
		/// here.
		/// </summary>
		public DialogueEditorThemesContainer themes;
		
		// Dialogue editor gui variables...
		public Vector2 				selectorScrollPosition = Vector2.zero;
		
		/// <summary>
		/// Assigning -1 on an empty list goes through the clamp: the range is 0 to -1, and
		/// Mathf.Clamp checks the lower bound first, so 0 is stored.
		/// </summary>
		public MasterObject(){
			dialogues 					= new List< AdventureObject >();
			themes						= new DialogueEditorThemesContainer();
			
			currentDialogueId			= -1;
		}
		
		/// <summary>
		/// Gets the current dialogue count...
		/// </summary>
		public int count{
			get{
				return dialogues.Count;
			}
		}
		
		/// <summary>
		/// Sets the index for current dialogue...
		/// </summary>
		/// <param name="value">Value.</param>
		public void SetCurrentIndex(int value){
			// Keeps the selection inside the dialogue list. Example: with 3 dialogues, 7 becomes 2
			// and -4 becomes 0.
			__currentDialogueId = Mathf.Clamp(value,0,(count-1));
		}
		
		/// <summary>
		/// Adds a new dialogue object to the master object...
		/// </summary>
		public void addDialogue(int count){
			// The parameter count hides the count property inside this method. Each pass appends
			// one dialogue with no linked start phase (-1) and selects it. Example: with 2
			// existing dialogues and count 3, ids 2, 3 and 4 are added and the selection ends on
			// 4.
			for(int i = 0; i < count; i++)
			{
				int id = dialogues.Count;
				var newDialogue = new AdventureObject();
				newDialogue.startConnectorLinkedId = -1;
				dialogues.Add(newDialogue);
				currentDialogueId = id;
			}
		}
		
		/// <summary>
		/// Removes the last dialogue object on the master object...
		/// </summary>
		public void removeLastDialogue(int removeCount){
			
			// The emptiness check runs once, before the loop, so removeCount must not exceed the
			// number of dialogues; otherwise RemoveAt gets index -1.
			if(count < 1)
				return;
			
			for(int i = 0; i < removeCount; i++){
				int id = dialogues.Count - 1;
				dialogues.RemoveAt(id);
			}
			
			// Re-clamps after shrinking. Example: 5 dialogues with selection 4, remove 2, and the
			// selection becomes 2.
			SetCurrentIndex(currentDialogueId);
		}
		
		public void removeAt(int index){
			if(count < 1)
				return;
			
			// The selection is only clamped, not shifted, so removing an entry before it leaves
			// the same number pointing at the dialogue that used to follow.
			dialogues.RemoveAt(index);
			SetCurrentIndex(currentDialogueId);
		}
		
		public string[] getThemeNames(){
			return getThemeNames(false);	
		}
		/// <summary>
		/// One entry per theme, in list order. Example: a theme with id 2 and name "Forest" gives
		/// "2 Forest" when includeId is true and "Forest" otherwise.
		/// </summary>
		public string[] getThemeNames(bool includeId){
			string[] result = new string[themes.themes.Count];
			for(int i = 0; i < themes.themes.Count; i++){
				result[i] = string.Empty;
				if(includeId){
					result[i] += themes.themes[i].id + " ";
				}
				
				result[i] += themes.themes[i].name;
			}
			return result;
		}
		
		/// <summary>
		/// Upgrades data saved with a version below 1: every difficulty of 6 is rewritten to -2,
		/// which diffSelectionValues pairs with the "Auto" label. Null phase or difficulty lists
		/// are skipped. Setting version to 1 makes repeat calls do nothing.
		/// </summary>
		public void FixData(){
			if(version < 1){
				for(int i = 0; i < dialogues.Count; i++){
					AdventureObject AO = dialogues[i];
					if(AO.phases != null){
						for(int j = 0; j < AO.phases.Count; j++){
							PhaseObject PHO = AO.phases[j];
							if(PHO.difficulties != null){
								for(int k = 0; k < PHO.difficulties.Count; k++){
									if(PHO.difficulties[k] == 6){ PHO.difficulties[k] = -2; }
								}
							}
						}
					}
				}
				
				version = 1;
			}
		}
		
		public List<string> GetCustomPlayerTags(){
			if(customPlayerTags == null){  customPlayerTags = new List<string>(); }
			
			return customPlayerTags;
		}
		
		/// <summary>
		/// Rebuilds every dialogue as a DialoguerDialogue, keeping its name, its start link and one
		/// runtime phase per editor phase in list order. The themes are copied by name and linkage
		/// only; their ids are dropped.
		/// </summary>
		public DialoguerData getDialoguerData(){
			
			List<DialoguerDialogue> 			holdingDialogue = new List<DialoguerDialogue>();
			
			for(int i = 0; i < dialogues.Count; i++)
			{
				AdventureObject thisAdv = dialogues[i];
				
				List<AbstractDialoguePhase> phases = new List<AbstractDialoguePhase>();
				// Unlike FixData, this assumes every dialogue has a non-null phases list.
				for(int j = 0; j < thisAdv.phases.Count; j++)
				{
					PhaseObject thisPhase = thisAdv.phases[j];
					
					switch(thisPhase.type){
					// Any unlisted type still adds an EmptyPhase, so the runtime phase positions
					// match the editor phase positions. EventPhase, ChallengePhase, SpawnPhase,
					// ProduceDrop and DealDamage all become EventPhase, carrying the text, name,
					// outs and id and passing null as the fourth argument.
					default:
						phases.Add(new EmptyPhase());
						break;
					case DialogueEditorPhaseTypes.EventPhase:
					case DialogueEditorPhaseTypes.ChallengePhase:
					case DialogueEditorPhaseTypes.SpawnPhase:
					case DialogueEditorPhaseTypes.ProduceDrop:
					case DialogueEditorPhaseTypes.DealDamage:
						phases.Add(new EventPhase(thisPhase.text, thisPhase.name, thisPhase.outs, null, thisPhase.id));
						break;
					case DialogueEditorPhaseTypes.EndPhase:
						phases.Add(new EndPhase());
						break;
					}
				}
				
				DialoguerDialogue thisDialogue = new DialoguerDialogue(thisAdv.name, thisAdv.startConnectorLinkedId, phases);
				holdingDialogue.Add(thisDialogue);
			}
			
			List<DialoguerTheme>	holdingThemes = new List<DialoguerTheme>();
			
			for(int i = 0; i < themes.themes.Count; i++){
				holdingThemes.Add(new DialoguerTheme(themes.themes[i].name, themes.themes[i].linkage));
			}
			
			DialoguerData			res = new DialoguerData(holdingDialogue, holdingThemes);
			
			return res;
		}
		
		/// <summary>
		/// Writes dialogues, selection, moduleName, uniqueID and version in this order, which
		/// Deserialize must mirror. customPlayerTags, maxDialogueIDUsedOut and themes are not
		/// written.
		/// </summary>
		public override void Serialize( BinaryWriter stream ){
			MHSerializer.Serialize(stream, dialogues);
			MHSerializer.Serialize(stream, currentDialogueId);
		
			MHSerializer.Serialize(stream, moduleName);
			MHSerializer.Serialize(stream, uniqueID);
			
			MHSerializer.Serialize(stream, version);
		}
		
		public override void Deserialize( BinaryReader stream ){
			MHSerializer.Deserialize(stream, out dialogues);
			int newCurrentDialogueId;
			// The selection is read into a local because a property cannot be an out argument. It
			// is assigned at the end, so the clamp runs against the dialogue list that has just
			// been loaded.
			MHSerializer.Deserialize(stream, out newCurrentDialogueId);
			
			MHSerializer.Deserialize(stream, out moduleName);
			MHSerializer.Deserialize(stream, out uniqueID);

			MHSerializer.Deserialize(stream, out version);
			
			currentDialogueId = newCurrentDialogueId;
		}
	} // MasterObject
	
	/// <summary>
	/// One node of an adventure graph. outs holds the target phase id for each exit, and choices,
	/// group and difficulties hold per-exit data at the same index, so all four lists must keep the
	/// same length.
	/// </summary>
	[ProtoContract]
	[System.Serializable]
	public class PhaseObject : IMHSerializer{
		
		/// <summary>
		/// Other phases refer to this phase by this value in their outs; GetNextPhase looks phases
		/// up by it.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		
		[ProtoMember(2)]
		public DialogueEditorPhaseTypes type;
		[ProtoMember(3)]
		public Vector2Serializable position;

		
		[ProtoMember(4)]
		public bool doesSetItsOwnList;
		/// <summary>
		/// An unlinked exit holds -1, which is what addNewChoice stores.
		/// </summary>
		[ProtoMember(5)]
		public List< int > outs;
		[ProtoMember(6)]
		public List<string>	choices;
		/// <summary>
		/// Holds values from groupSelectionValues, where -1 is shown as "-".
		/// </summary>
		[ProtoMember(7)]
		public List< int > group; // Target this group...
		/// <summary>
		/// Holds values from diffSelectionValues; -2 pairs with the "Auto" label.
		/// </summary>
		[ProtoMember(8)]
		public List< int > difficulties; // Target this difficulty
		
		//Turns on and off advanced stuff...
		private bool advanced;
		
		[ProtoMember(9)]
		public string 	name;
		[ProtoMember(10)]
		public string 	text;
		[ProtoMember(11)]
		public string 	image;
		
		[System.ObsoleteAttribute]
		private bool	newWindow;
		
		[ProtoMember(12)]
		public int 	xpBonus;
		[ProtoMember(13)]
		public int 	researchBonus;
		
		[ProtoMember(14)]
		public AdventureLogic 		entryLogic;
		[ProtoMember(15)]
		public AdventureModifier 	modifiersLogic;
		
		
		// Challenging other groups (used only when phase type is challenge)
		[ProtoMember(16)]
		public bool 					challengeEventOwner; // Takes into account owners race, Combat or Travel challange
		[ProtoMember(17)]
		public Challenges.rowIds		challengeType;
		
		/// <summary>
		/// CalculateChallengePhaseScale divides the automatic scale by 100, so the default of 100
		/// gives a base of 1.
		/// </summary>
		[ProtoMember(18)]
		public int						challengeScale = 100;
		
		[ProtoMember(19)]
		public Groups.rowIds			challengedGroup; // Used if challengeEventOwner = false;
		
		
		// Spawn list... (Used only when phase type is Spawn)
		[ProtoMember(20)]
		public string					listToBeAffected; // Which list will be affected...
		public enum SpawnType{
			Group,
			Place,
			DestroyEventOwner
		}
		[ProtoMember(21)]
		public SpawnType				spawnType; // what should we spawn - group or on place
		[ProtoMember(22)]
		public int						radius;
		[ProtoMember(23)]
		public Groups.rowIds			spawnedGroup;
		[ProtoMember(24)]
		public Settlements.rowIds 		spawnedSettlement;
		[ProtoMember(25)]
		public string					spawnLinkedEvent = string.Empty;
		
		// Custom Phases
		[ProtoMember(26)]
		public int 						damageSourceCount;	//Lord Break
		[ProtoMember(27)]
		public int						giveCargo;			//ProduceDrop
		[ProtoMember(28)]
		public int 						giveCargoDrop;		//ProduceDrop
		
		[ProtoMember(29)]
		public bool 					useEnemyGroupDifficulty = false;
		/// <summary>
		/// Added to the rounded base scale before the result is clamped to 1..5.
		/// </summary>
		[ProtoMember(30)]
		public int 						difficultyModifier = 0;
		
		/// <summary>
		/// name and image stay null here; the templates set them to empty, except newEndPhase.
		/// </summary>
		public PhaseObject(){
			type = DialogueEditorPhaseTypes.EmptyPhase;
			position = Vector2.zero;
			text = string.Empty;
			outs = new List<int>();
			choices = new List<string>();
			
			group = new List<int>();
			difficulties = new List<int>();
			
			entryLogic = new AdventureLogic();
			modifiersLogic = new AdventureModifier();
		}

		/// <summary>
		/// Names and values are parallel by position: seven entries for groups and twelve for
		/// difficulties.
		/// </summary>
		public static string[] groupSelectioNames = new string[]{"-",	"0",	"1",	"2",	"3",	"4",		"5"};
		public static int[] groupSelectionValues = new int[]   { -1,	0 	,	1,		2, 		3, 		 4, 		5};
		public static string[] diffSelectioNames = new string[]{"-",	"1",	"2",	"3",	"4",	"5",	"6",	"7",	"8",	"9", "10",	"Auto"};
		public static int[] diffSelectionValues = new int[]   { -1,		1 ,		2,		3, 		4, 		5, 		6,		7,		8,		9,	  10,	-2};
		/// <summary>
		/// Has eleven entries, a count that differs from both name tables.
		/// </summary>
		public static Color[] groupSelectionColors = new Color[]{
			new Color(.5f,.5f,.5f),
			new Color(1,.8f,.4f),
			new Color(1,.5f,.1f),
			new Color(1,.1f,.1f),
			new Color(.5f,.4f,.8f),
			new Color(.5f,.5f,.1f),
			new Color(.5f,.1f,.1f),
			new Color(.4f,.8f,1),
			new Color(.1f,.4f,1),
			new Color(.1f,1,.1f),
			new Color(.5f,.5f,.5f)
		};
		
		
		// Access to some values...
		public bool Advanced{
			get{return advanced;}
			set{advanced = value;}
		}
		
		/// <summary>
		/// A challenge phase reports fixed keys for exits 0 and 1; any other exit index falls
		/// through to choices. An end phase gives "UI_EXIT" for every index, and spawn, drop and
		/// damage phases give an empty string. All other types need the index to be within choices.
		/// </summary>
		public string GetChoiceName(int index){
			if(type == DialogueEditorPhaseTypes.ChallengePhase){
				if(index == 0){ return "UI_ADVENTURE_PLAYER_WIN"; }
				if(index == 1){ return "UI_ADVENTURE_PLAYER_LOSE"; }
			}
			if(type == DialogueEditorPhaseTypes.EndPhase){
				return "UI_EXIT";
			}
			if(type == DialogueEditorPhaseTypes.SpawnPhase || type == DialogueEditorPhaseTypes.ProduceDrop || type == DialogueEditorPhaseTypes.DealDamage){
				return string.Empty;
			}
			return choices[index];
		}
		
		public bool HaveFilters(){ return entryLogic.Any(); }
		public bool HaveGroupBasedFilters(){
			return entryLogic.EntityBasedFilters();
		}
		public bool HaveModiers(){ return modifiersLogic.Any(); }
		
		public void addNewChoice(){
			addNewChoice("UI_EXIT");	
		}
		
		/// <summary>
		/// Appends to all four parallel lists together, with unlinked defaults of -1, so their
		/// lengths stay equal.
		/// </summary>
		public void addNewChoice(string name){
			outs.Add(-1);
			choices.Add(name);
			
			group.Add(-1);
			difficulties.Add(-1);
		}
		
		/// <summary>
		/// Needs at least one choice; on empty lists RemoveAt gets index -1.
		/// </summary>
		public void removeChoice(){
			outs.RemoveAt(outs.Count-1);
			choices.RemoveAt(choices.Count-1);
			
			group.RemoveAt(group.Count - 1);
			difficulties.RemoveAt(difficulties.Count - 1);
		}
		
		public void removeChoiceAt(int index){
			// Only outs is range-checked; the other three lists are assumed to have the same
			// length.
			if(index > -1 && index < outs.Count){
				outs.RemoveAt(index);
				choices.RemoveAt(index);
				
				group.RemoveAt(index);
				difficulties.RemoveAt(index);
			}
		}
		/// <summary>
		/// IndexOf finds the first match only, so when several choices share a name (for example
		/// several "UI_EXIT"), one call removes just the first.
		/// </summary>
		public void removeChoiceByName(string	name){
			int index = choices.IndexOf(name);
			if(index > -1){
				removeChoiceAt(index);
			}
		}
		
		/// <summary>
		/// Per-exit editor rectangles, not saved; the get and set methods resize this list lazily
		/// to match outs.Count.
		/// </summary>
		List<Rect> editorOutputPosition    = new List<Rect>();
		/// <summary>
		/// Grows the cache only for a valid index, trims it to outs.Count on every call, then
		/// indexes it. Example: with 3 outs, a cache of 1 and index 2, the cache grows to 3 and an
		/// empty Rect is returned. An index outside outs still throws.
		/// </summary>
		public Rect GetEditorOutputPosition(int index){
			if(index > -1 && outs.Count > index){
				while(editorOutputPosition.Count < outs.Count){
					editorOutputPosition.Add(new Rect());	
				}
			}
			while(editorOutputPosition.Count > outs.Count){
				editorOutputPosition.RemoveAt(editorOutputPosition.Count-1);	
			}
			return editorOutputPosition[index];
		}
		
		/// <summary>
		/// Resizes the cache exactly as GetEditorOutputPosition does before storing r.
		/// </summary>
		public void SetEditorOutputPosition(int index,Rect	r){
			
			if(index > -1 && outs.Count > index){
				while(editorOutputPosition.Count < outs.Count){
					editorOutputPosition.Add(new Rect());	
				}
			}
			
			while(editorOutputPosition.Count > outs.Count){
				editorOutputPosition.RemoveAt(editorOutputPosition.Count-1);	
			}
			editorOutputPosition[index] = r;
		}
		
		/// <summary>
		/// Returns the first phase of ao whose id equals the linked id. It returns null when the
		/// exit index is out of range or no phase has that id, as with an unlinked -1.
		/// </summary>
		public PhaseObject GetNextPhase(AdventureObject ao,	int outIndex){
			if(outs.Count > outIndex && outIndex > -1){
				return ao.phases.Find(o =>(o.id == outs[outIndex]));
			}else{
				return null;	
			}
		}
		
		/// <summary>
		/// Follows exit 0 through at most four intermediate phases until it reaches a challenge.
		/// Example: A, then B, then a challenge: the loop moves to B with the counter at 3, then to
		/// the challenge with the counter at 2, and breaks. A hop that lands on a phase with no
		/// exits, such as an end phase from newEndPhase, returns null. Only a first lookup that
		/// lands directly on an end phase returns that phase. If the counter runs out, the last
		/// non-challenge phase reached is returned.
		/// </summary>
		public PhaseObject GetNextChallengePhase(AdventureObject ao,	int outIndex){
			if(outs.Count > outIndex && outIndex > -1){
				PhaseObject next = GetNextPhase(ao, outIndex);
				int safetyCounter = 4; // 4 empty phases max....
				while(next.type != DialogueEditorPhaseTypes.ChallengePhase && next.type != DialogueEditorPhaseTypes.EndPhase && safetyCounter > 0){
					safetyCounter--;
					next = next.GetNextPhase(ao, 0);
					if(next == null || next.outs.Count < 1)
						return null; // Something is wrong...
					if(next.type == DialogueEditorPhaseTypes.ChallengePhase){
						break;
					}else{
						// Only logs here and keeps following exit 0.
						if(next.outs.Count > 1)
							Debug.LogError("More than one exit while looking for challenge phase");
					}
				}
				return next;
			}else{
				return null;	
			}
		}
		
		/// <summary>
		/// Example: an automatic scale of 340 gives 3.4, which rounds to 3; with difficultyModifier
		/// 1 the result is 4, clamped to 1..5. A non-challenge phase yields 0, so the result is at
		/// least 1.
		/// </summary>
		public int CalculateChallengePhaseScale(TheAwakening.AdventureInstance	ai){
			int result = Mathf.RoundToInt(CalculateAutomaticScale(ai)/100f);
			result = Mathf.Clamp(result+ difficultyModifier, 1, 5);
			return result;
		}

		/// <summary>
		/// Race and social challenges: with the event owner, the source group difficulty is doubled
		/// and multiplied by 50, so a difficulty of 3 gives 300; otherwise the challenged group's
		/// Difficulty is multiplied by 50. Other challenge types use the same owner formula when
		/// useEnemyGroupDifficulty is set, falling back to challengeScale without a source group;
		/// otherwise they use challengeScale directly.
		/// </summary>
		public int CalculateAutomaticScale(TheAwakening.AdventureInstance	ai){
			if(type != DialogueEditorPhaseTypes.ChallengePhase) return 0;

			if(challengeType == Challenges.rowIds.CH_RACE || challengeType == Challenges.rowIds.CH_SOCIAL ){
				int difficulty = 0;
				// This branch reads eventSourceGroup without the null check used in the other
				// branch.
				if(challengeEventOwner){
					difficulty = ai.eventSourceGroup.GetGroupDifficulty()*2;
				}else{
					Group	challangedGroup = Group.Get(challengedGroup);
					difficulty = challangedGroup.Difficulty;
				}
				return difficulty*50;
			}else{
				if(useEnemyGroupDifficulty){
					if(ai.eventSourceGroup != null){
						int difficulty = ai.eventSourceGroup.GetGroupDifficulty()*2;

						return difficulty*50;
					}else{
						Debug.LogError("useEnemyGroupDifficulty in event does not have target as ai.eventSourceGroup");
						return challengeScale;
					}
				}else{
					return challengeScale;	
				}
						
			}
		}
		
		/// <summary>
		/// Collects names from the filters of both logic blocks, except TerrainLocation, Chance and
		/// Player filters, and from all operations. When owner is given, it adds every list
		/// forwarded by the other phases. Entries are appended in that order with no
		/// de-duplication.
		/// </summary>
		public List<string>	GetAvaliableListStringNames(AdventureObject owner = null){
			List<string> result = new List<string>();
			foreach(AdventureFilter  p in entryLogic.filters){
				if(p.what != AdventureFilter.What.TerrainLocation && p.what != AdventureFilter.What.Chance && p.what != AdventureFilter.What.Player){
					result.Add(p.name);}
			}
			foreach(AdventureProcessing p in entryLogic.operations){
				result.Add(p.name);
			}
			
			foreach(AdventureFilter  p in modifiersLogic.filters){
				if(p.what != AdventureFilter.What.TerrainLocation && p.what != AdventureFilter.What.Chance && p.what != AdventureFilter.What.Player){
					result.Add(p.name);}
			}
			foreach(AdventureProcessing p in modifiersLogic.operations){
				result.Add(p.name);
			}
			
			if(owner != null){
				foreach(PhaseObject	p in owner.phases){
					if(p != this){
						foreach(AdventureModifierResult r in p.modifiersLogic.results){
							if(r.modification == AdventureModifierResult.Modification.ForwardListToNextEvent){
								result.Add(r.listName);
							}
						}
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Like GetAvaliableListStringNames, but it returns the objects themselves and wraps
		/// forwarded list names. onlyForwardedLists replaces this phase's filters and operations
		/// with its own forwarded lists. onlyThisPhase skips the other phases of owner.
		/// </summary>
		public List<ObjectWithName>	GetAvaliableListNames(AdventureObject owner, bool  onlyThisPhase =  false, bool onlyForwardedLists = false){
			
			List<ObjectWithName> result = new List<ObjectWithName>();
			
			if(onlyForwardedLists){
				foreach(AdventureModifierResult	r in modifiersLogic.results){
					if(r.modification == AdventureModifierResult.Modification.ForwardListToNextEvent){
						result.Add(new ObjectWithName(r.listName));
					}
				}
			}else{
				foreach(AdventureFilter  p in entryLogic.filters){
					if(p.what != AdventureFilter.What.TerrainLocation && p.what != AdventureFilter.What.Chance && p.what != AdventureFilter.What.Player){
						result.Add(p);
					}
				}
				foreach(AdventureProcessing p in entryLogic.operations){
					result.Add(p);
				}
				
				foreach(AdventureFilter  p in modifiersLogic.filters){
					if(p.what != AdventureFilter.What.TerrainLocation && p.what != AdventureFilter.What.Chance && p.what != AdventureFilter.What.Player){
						result.Add(p);
					}
				}
				foreach(AdventureProcessing p in modifiersLogic.operations){
					result.Add(p);
				}
			}
			
			if(owner != null && !onlyThisPhase){
				foreach(PhaseObject	p in owner.phases){
					if(p != this){
						foreach(AdventureModifierResult r in p.modifiersLogic.results){
							if(r.modification == AdventureModifierResult.Modification.ForwardListToNextEvent){
								result.Add(new ObjectWithName(r.listName));
							}
						}
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// The write order is separate from the ProtoMember numbers (radius is written after
		/// spawnedSettlement, for example), and Deserialize must read fields in exactly this order.
		/// Advanced and the editor rectangles are not written.
		/// </summary>
		public override void Serialize( BinaryWriter stream ){
			MHSerializer.Serialize(stream,	id);
			
			MHSerializer.SerializeEnum<DialogueEditorPhaseTypes>(stream, type);
			MHSerializer.Serialize(stream, position);
			MHSerializer.Serialize(stream, doesSetItsOwnList);
			MHSerializer.Serialize(stream, outs);
			MHSerializer.Serialize(stream, choices);
			MHSerializer.Serialize(stream, group);
			MHSerializer.Serialize(stream, difficulties);
			
			MHSerializer.Serialize(stream, name);
			MHSerializer.Serialize(stream, text);
			MHSerializer.Serialize(stream, image);
			
			MHSerializer.Serialize(stream, xpBonus);
			MHSerializer.Serialize(stream, researchBonus);
			
			MHSerializer.Serialize(stream, entryLogic);
			MHSerializer.Serialize(stream, modifiersLogic);
			
			MHSerializer.Serialize(stream, challengeEventOwner);
			MHSerializer.SerializeEnum<Challenges.rowIds>(stream,challengeType);
			MHSerializer.Serialize(stream, challengeScale);
			MHSerializer.SerializeEnum<Groups.rowIds>(stream,challengedGroup);
			
			MHSerializer.Serialize(stream, listToBeAffected);
			MHSerializer.SerializeEnum<SpawnType>(stream,spawnType);
			MHSerializer.SerializeEnum<Groups.rowIds>(stream,spawnedGroup);
			MHSerializer.SerializeEnum<Settlements.rowIds>(stream,spawnedSettlement);
			MHSerializer.Serialize(stream, radius);
			MHSerializer.Serialize(stream, spawnLinkedEvent);
			
			//Custom Phases
			MHSerializer.Serialize(stream, damageSourceCount);
			MHSerializer.Serialize(stream, giveCargo);
			MHSerializer.Serialize(stream, giveCargoDrop);
			
			MHSerializer.Serialize(stream, useEnemyGroupDifficulty);
			MHSerializer.Serialize(stream, difficultyModifier);
		}
		
		/// <summary>
		/// Reads fields in the same sequence Serialize writes them; reordering either method alone
		/// misaligns every field that follows.
		/// </summary>
		public override void Deserialize( BinaryReader stream ){
			MHSerializer.Deserialize(stream,out id);
			
			MHSerializer.DeserializeEnum<DialogueEditorPhaseTypes>(stream, out type);
			MHSerializer.Deserialize(stream, out position);
			MHSerializer.Deserialize(stream, out doesSetItsOwnList);
			MHSerializer.Deserialize(stream, out outs);
			MHSerializer.Deserialize(stream, out choices);
			MHSerializer.Deserialize(stream, out group);
			MHSerializer.Deserialize(stream, out difficulties);
			
			MHSerializer.Deserialize(stream, out name);
			MHSerializer.Deserialize(stream, out text);
			MHSerializer.Deserialize(stream, out image);
			
			MHSerializer.Deserialize(stream, out xpBonus);
			MHSerializer.Deserialize(stream, out researchBonus);
			
			MHSerializer.Deserialize(stream, out entryLogic);
			MHSerializer.Deserialize(stream, out modifiersLogic);
			
			MHSerializer.Deserialize(stream, out challengeEventOwner);
			MHSerializer.DeserializeEnum<Challenges.rowIds>(stream,out challengeType);
			MHSerializer.Deserialize(stream, out challengeScale);
			MHSerializer.DeserializeEnum<Groups.rowIds>(stream, out challengedGroup);
			
			MHSerializer.Deserialize(stream, out listToBeAffected);
			MHSerializer.DeserializeEnum<SpawnType>(stream,out spawnType);
			MHSerializer.DeserializeEnum<Groups.rowIds>(stream,out spawnedGroup);
			MHSerializer.DeserializeEnum<Settlements.rowIds>(stream,out spawnedSettlement);
			MHSerializer.Deserialize(stream, out radius);
			MHSerializer.Deserialize(stream, out spawnLinkedEvent);
			
			//Custom Phases
			MHSerializer.Deserialize(stream, out damageSourceCount);
			MHSerializer.Deserialize(stream, out giveCargo);
			MHSerializer.Deserialize(stream, out giveCargoDrop);
			
			MHSerializer.Deserialize(stream, out useEnemyGroupDifficulty);
			MHSerializer.Deserialize(stream, out difficultyModifier);
		}
		
		/// <summary>
		/// Deep-copies the phase by writing it to memory and reading it back into a new object. The
		/// copy keeps the same id, and GetNextPhase's Find returns the first phase with a matching
		/// id. Advanced and the cached editor rectangles fall back to their defaults.
		/// </summary>
		public PhaseObject Clone(){
			MemoryStream str = new MemoryStream();
				
			BinaryWriter bw = new BinaryWriter(str);
			
			Serialize(bw);
			
			str.Position = 0;
			
			PhaseObject res = new PhaseObject();
			
			BinaryReader br = new BinaryReader(str);
			
			res.Deserialize(br);
			
			return res;
		}
	}
	
	/// <summary>
	/// Describes one phase type for display: its enum value, a name, an info text and a dark and a
	/// light icon.
	/// </summary>
	public class DialogueEditorPhaseType{
		public DialogueEditorPhaseTypes 	type;
		public string						name;
		public string						info;
		
		public Texture						iconDark;
		public Texture						iconLight;
		
		public DialogueEditorPhaseType(
			DialogueEditorPhaseTypes type,
			string name,
			string info,
			
			Texture iconDark,
			Texture iconLight
		){
			
			this.type		= type;
			this.name		= name;
			this.info		= info;
			
			this.iconDark	= iconDark;
			this.iconLight	= iconLight;
		}
	}
	
	/// <summary>
	/// Each factory builds a phase of one type with the given id and empty name and image; all
	/// except newEndPhase add their exits through addNewChoice, which keeps the parallel lists
	/// aligned.
	/// </summary>
	public class DialogueEditorPhaseTemplates{
		public DialogueEditorPhaseTemplates(){}
		/// <summary>
		/// The only template that sets doesSetItsOwnList; it gets one exit labelled "UI_EXIT". outs
		/// is replaced with an empty list, which matches the other empty lists from the
		/// constructor, so all four lists end with length 1.
		/// </summary>
		public static PhaseObject newTextPhase(int id){
		
			PhaseObject po		= new PhaseObject();
			po.id				= id;
			po.type 			= DialogueEditorPhaseTypes.EventPhase;
			po.position 		= Vector2.zero;
			
			po.Advanced			= false;
			po.name				= string.Empty;
			po.image			= string.Empty;
			
			po.doesSetItsOwnList	= true;
			
			po.outs				= new List< int >();
			
			po.addNewChoice();
			
			return po;
		}
		
		/// <summary>
		/// Stores "UI_WIN" and "UI_LOSE", but GetChoiceName reports fixed keys for exits 0 and 1 of
		/// a challenge phase whatever these hold.
		/// </summary>
		public static PhaseObject newChallengePhase(int id){
		
			PhaseObject po		= new PhaseObject();
			po.id				= id;
			po.type 			= DialogueEditorPhaseTypes.ChallengePhase;
			po.position 		= Vector2.zero;
			
			po.Advanced			= false;
			po.name				= string.Empty;
			po.image			= string.Empty;
			
			po.doesSetItsOwnList	= false;
			
			po.outs				= new List< int >();
			
			po.addNewChoice("UI_WIN");
			po.addNewChoice("UI_LOSE");
			
			return po;
		}

		/// <summary>
		/// One exit, for which GetChoiceName returns an empty string.
		/// </summary>
		public static PhaseObject newSpawnOnMapPhase(int id){
			
			PhaseObject po		= new PhaseObject();
			po.id				= id;
			po.type 			= DialogueEditorPhaseTypes.SpawnPhase;
			po.position 		= Vector2.zero;
			
			po.Advanced			= false;
			po.name				= string.Empty;
			po.image			= string.Empty;
			
			po.doesSetItsOwnList	= false;
			
			po.outs				= new List< int >();
			
			po.addNewChoice();
			
			return po;
		}
		
		public static PhaseObject newProduceDropPhase(int id){
			
			PhaseObject po		= new PhaseObject();
			po.id				= id;
			po.type 			= DialogueEditorPhaseTypes.ProduceDrop;
			po.position 		= Vector2.zero;
			
			po.Advanced			= false;
			po.name				= string.Empty;
			po.image			= string.Empty;
			
			po.doesSetItsOwnList	= false;
			
			po.outs				= new List< int >();
			
			po.addNewChoice();
			
			return po;
		}

		public static PhaseObject newDealDamagePhase(int id){
			
			PhaseObject po		= new PhaseObject();
			po.id				= id;
			po.type 			= DialogueEditorPhaseTypes.DealDamage;
			po.position 		= Vector2.zero;
			
			po.Advanced			= false;
			po.name				= string.Empty;
			po.image			= string.Empty;
			
			po.doesSetItsOwnList	= false;
			
			po.outs				= new List< int >();
			
			po.addNewChoice();
			
			return po;
		}
		
		/// <summary>
		/// Adds no exits, so outs stays empty; name and image stay null because the constructor
		/// does not set them.
		/// </summary>
		public static PhaseObject newEndPhase(int id){

			PhaseObject po		= new PhaseObject();
			po.id				= id;
			po.type 			= DialogueEditorPhaseTypes.EndPhase;
			po.position 		= Vector2.zero;
		
			return po;
		}
	}
	
	[System.Serializable]
	public class DialogueEditorThemeObject{
		public int		id;
		public string	name;
		public string	linkage;
		
		public DialogueEditorThemeObject(){
			name 		= string.Empty;	
			linkage		= string.Empty;	
		}
	}
	
	[System.Serializable]
	public class DialogueEditorThemesContainer{
		public List<DialogueEditorThemeObject>	themes;
		public int selection;
		
		public DialogueEditorThemesContainer(){
			themes 		= new List<DialogueEditorThemeObject>();	
		}
		
		/// <summary>
		/// The new theme's id is its position when added. Ids keep matching positions because
		/// removeTheme only removes from the end.
		/// </summary>
		public void addTheme(){
			
			int id 			= themes.Count;
			
			themes.Add(new DialogueEditorThemeObject());
			themes[id].id 	= id;
		}
		
		/// <summary>
		/// Needs at least one theme. Example: with 3 themes and selection 2, removal leaves 2
		/// themes and selection 1; removing the last theme sets selection to -1.
		/// </summary>
		public void removeTheme(){
			themes.RemoveAt(themes.Count-1);
			
			if(selection >= themes.Count){
				selection = themes.Count-1;
			}
		}
	}
} // NameSpace...
