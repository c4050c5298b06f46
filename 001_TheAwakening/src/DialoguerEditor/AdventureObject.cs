/*
 * Holds one adventure as a graph of phases joined by integer out links, plus small editor helper
 * types. AdventureObject treats a phase id as that phase's index in the list: addPhase builds each
 * new phase from the current phase count, and removePhase renumbers ids, out links and the start
 * link so the two stay equal. SelfTest walks every phase and logs broken links, filter problems
 * and unreachable list names through AdventureEditor.Log. It also repairs some data in place. Its
 * list checks walk backward through parent phases (phases whose outs contain an id), and one
 * visited dictionary is shared within each walk.
 */
using System;
using UnityEngine;
using ProtoBuf;

using System.Collections.Generic;
using System.IO;
using HoneyFramework;
using System.Linq;

namespace DialoguerEditor
{
    /// <summary>
    /// Saved two ways: protobuf through the ProtoMember numbers, and MHSerializer through the
    /// hand-written order in Serialize and Deserialize. A new field needs a fresh member number and
    /// a matching slot in both methods.
    /// </summary>
    [Serializable]//defines that this object can be saved
    [ProtoContract]
    public class AdventureObject : IMHSerializer
    {
        [ProtoBuf.ProtoMember(1)]
        public string name = string.Empty;
        /// <summary>
        /// A value of -1 means no start link: removePhase sets -1 when the linked phase is deleted,
        /// and GetFirstPhase then logs an error and returns null.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int startConnectorLinkedId; // this variable indicates which phase this conversations starts with
        /// <summary>
        /// Phases are looked up by id, but removePhase also uses the id as the list index, so ids
        /// must keep matching positions.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public List<PhaseObject> phases; //define a list of dialogues

        /// <summary>
        /// SelfTest replaces an empty value with "---".
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public string adventureLogID = string.Empty;

        /// <summary>
        /// The four type flags are independent booleans set by the OnChange callbacks; of these,
        /// only isAGenericType changes what SelfTest reports.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public bool isAnInterrupt = false;
        [ProtoBuf.ProtoMember(5)]
        public bool isAVillageType = false;
        [ProtoBuf.ProtoMember(6)]
        public bool isAGroupType = false;
        [ProtoBuf.ProtoMember(7)]
        public bool isAGenericType = false;
        [ProtoBuf.ProtoMember(9)]
        public int difficulty = 0;
        [ProtoBuf.ProtoMember(10)]
        public string image = string.Empty;
        /// <summary>
        /// Clone does not copy this value; it takes a fresh one from the parent's
        /// maxDialogueIDUsedOut counter.
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
        public int uniqueID;

		[ProtoBuf.ProtoMember(12)]
		public int uniqueModuleID;

        /// <summary>
        /// Starts with no phases and startConnectorLinkedId at 0, which refers to the first phase
        /// added.
        /// </summary>
        public AdventureObject()
        {
            // creates a new list of dialogues
            name = string.Empty;
            phases = new List<PhaseObject>();
        }
        /// <summary>
        /// Chooses a template by phase type and passes phases.Count, so the phase is built with the
        /// index it takes when appended. Example: with three phases, the new one is built with 3
        /// and added at index 3. The given position is stored before the phase is added.
        /// </summary>
        public PhaseObject addPhase(DialogueEditorPhaseTypes phaseType, Vector2 newPhasePosition)
        {
            PhaseObject newPhase = null;
            switch (phaseType)
            {
                case DialogueEditorPhaseTypes.EventPhase:
                    newPhase = DialogueEditorPhaseTemplates.newTextPhase(phases.Count);
                    break;
                case DialogueEditorPhaseTypes.ChallengePhase:
                    newPhase = DialogueEditorPhaseTemplates.newChallengePhase(phases.Count);
                    break;
                case DialogueEditorPhaseTypes.SpawnPhase:
                    newPhase = DialogueEditorPhaseTemplates.newSpawnOnMapPhase(phases.Count);
                    break;
                case DialogueEditorPhaseTypes.ProduceDrop:
                    newPhase = DialogueEditorPhaseTemplates.newProduceDropPhase(phases.Count);
                    break;
                case DialogueEditorPhaseTypes.DealDamage:
                    newPhase = DialogueEditorPhaseTemplates.newDealDamagePhase(phases.Count);
                    break;
                case DialogueEditorPhaseTypes.EndPhase:
                    newPhase = DialogueEditorPhaseTemplates.newEndPhase(phases.Count);
                    break;
            }
            newPhase.position = newPhasePosition;
            phases.Add(newPhase);
            return newPhase;
        }
        /// <summary>
        /// Deletes the phase at phaseId and keeps every link consistent. Out links above it drop by
        /// one, links to it become -1, and later phases get their id reduced. Example: removing 2
        /// from ids 0..4 turns an out of 4 into 3 and an out of 2 into -1, and phases 3 and 4
        /// become 2 and 3.
        /// </summary>
        public void removePhase(int phaseId)
        {
            for (int i = 0; i < phases.Count; i++)
            {
                PhaseObject phase = phases[i];
                for (int j = 0; j < phase.outs.Count; j++)
                {
                    // The >= 0 test leaves unlinked outs (-1) untouched.
                    if (phase.outs[j] >= 0 && phase.outs[j] > phaseId)
                    {
                        phase.outs[j]--;
                    }
                    else if (phase.outs[j] >= 0 && phase.outs[j] == phaseId)
                    {
                        phase.outs[j] = -1;
                    }
                }
                // This is checked inside the loop, but it only needs to run once. A start link
                // above phaseId is shifted down after the loop.
                if (startConnectorLinkedId >= 0 && startConnectorLinkedId == phaseId)
                {
                    startConnectorLinkedId = -1;
                }
                // Uses the loop index as the phase's current id, which is right only while ids
                // match positions.
                if (i > phaseId)
                {
                    phase.id--;
                }
            }
            // A start link already cleared to -1 is never shifted here, since -1 is below any
            // valid phaseId.
            if (startConnectorLinkedId > phaseId)
            {
                startConnectorLinkedId--;
            }
            // Removal comes last so that index i in the loop above still matched each phase's old
            // id.
            phases.RemoveAt(phaseId);
        }

        /// <summary>
        /// Finds a phase whose outs contain id. If that parent is an EventPhase it is returned;
        /// otherwise the search repeats from the parent's id. It climbs until it finds an
        /// EventPhase parent, or returns null when no parent exists. Only the first parent in list
        /// order is followed at each step.
        /// </summary>
        public PhaseObject GetParentPhaseWithLists(int id)
        {
            foreach(PhaseObject po in phases)
            {
                foreach(int i in po.outs)
                {
                    if(i==id)
                    {
                        if(po.type == DialogueEditorPhaseTypes.EventPhase)
                        {
                            return po;
                        }
                        return GetParentPhaseWithLists(po.id);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks the start phase up by id rather than by index; logs an error and returns null when
        /// the start link is -1 or matches no phase.
        /// </summary>
        public PhaseObject GetFirstPhase()
        {
            PhaseObject po = phases.Find(o => o.id == startConnectorLinkedId);

            if (po == null)
            {
                Debug.LogError("Adventure with no start link! Name:" + name);
            }

            return po;
        }

        /// <summary>
        /// Overload for callers with no display text; passes a throwaway null string as the log
        /// target.
        /// </summary>
        public int SelfTest(int advIndex)
        {
            string dummy = null;
            return SelfTest(advIndex, ref dummy);
        }
        /// <summary>
        /// Checks each phase and returns the phase count. Besides logging, it changes data: it
        /// clears cases and custom tags on Chance entry filters, rebuilds mismatched difficulty
        /// lists, and fills an empty adventureLogID. Every log call shares targetDisplay by ref.
        /// </summary>
        public int SelfTest(int advIndex, ref string targetDisplay)
        {
            foreach (PhaseObject po in phases)
            {
                foreach (int i in po.outs)
                {
                    // An out of -1, or an id with no matching phase, is reported as an invalid
                    // link.
                    if (i == -1 || phases.Find(o => o.id == i) == null)
                    {
                        AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' have invalid Out link");
                    }
                }
                foreach (AdventureFilter af in po.entryLogic.filters)
                {
                    // Chance filters rely only on their chances value. Leftover cases and tags are
                    // cleared, and continue skips the case checks below.
                    if (af.what == AdventureFilter.What.Chance)
                    {
                        if (af.cases.Count > 0)
                        {
                            af.cases.Clear();
                        }
                        if (af.customPlayerTags.Count > 0)
                        {
                            af.customPlayerTags.Clear();
                        }
                        if (af.chances < 1)
                        {
                            AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' which have filter chances with case of value 0!");
                        }
                        continue;
                    }
                    foreach (AdventureFilterCase afc in af.cases)
                    {
                        // Any case value below 1 is reported; terrain filters get their own
                        // wording.
                        if (afc.value < 1)
                        {
                            if (af.what == AdventureFilter.What.TerrainLocation)
                            {
                                AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' which have terrain filter with case of value 0!");
                            }
                            else
                            {
                                AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' which have filter '" + af.name + "' with case of value 0!");
                            }
                        }
                    }
                }

                foreach (AdventureFilter af in po.modifiersLogic.filters)
                {
                    // Chance and terrain filters are reported when they appear among modifier
                    // filters. Their cases are still checked afterwards.
                    if (af.what == AdventureFilter.What.Chance)
                    {
                        AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' have invalid chance filter for modifiers. It shouldn't be there! Ask Tordanor :P ");
                    }
                    if (af.what == AdventureFilter.What.TerrainLocation)
                    {
                        AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' have invalid terrain filter for modifiers. It shouldn't be there! Ask Tordanor :P ");
                    }
                    foreach (AdventureFilterCase afc in af.cases)
                    {
                        if (afc.value < 1)
                        {
                            AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' which have filter '" + af.name + "' with case of value 0!");
                        }
                    }
                }


				// Generic adventures have no default group, so a challenge aimed at an empty list
				// name or at "CURRENT PLAYER GROUP" is reported.
				if ( isAGenericType && po.type == DialogueEditorPhaseTypes.ChallengePhase )
                {
                    if (string.IsNullOrEmpty(po.listToBeAffected)
                        || po.listToBeAffected == "CURRENT PLAYER GROUP")
                    {
                        AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' which is challenge type, It tries to challenge default group, but it is a generic event so there is no default group!");
                    }
                }

                // For these four phase types, any linked output phase with group-based filters is
                // reported, as the message says those filters would be ignored.
                if (po.type == DialogueEditorPhaseTypes.ChallengePhase || po.type == DialogueEditorPhaseTypes.SpawnPhase || po.type == DialogueEditorPhaseTypes.DealDamage || po.type == DialogueEditorPhaseTypes.ProduceDrop)
                {
                    foreach (int i in po.outs)
                    {
                        PhaseObject outPO = phases.Find(o => o.id == i);
                        if (outPO != null)
                        {
                            if (outPO.HaveGroupBasedFilters())
                            {
                                AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "' have phase ID '" + po.id + "' have filtered outputs, but it would ignore filters. May lead to bad results!");
                            }
                        }
                    }
                }
                // Generic adventures are also checked for Group filters in entry or modifier
                // logic, and for modifiers that add to the Group target.
                if (isAGenericType)
                {
                    if (po.entryLogic.filters.Find(o => o.what == AdventureFilter.What.Group) != null
                        || po.modifiersLogic.filters.Find(o => o.what == AdventureFilter.What.Group) != null)
                    { 
                        AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' refers to group for filters, but it have no group as it is generic event. It can refer to village or anywhere if needed!");
                    }

                    if (po.modifiersLogic.results.Find(o => o.modification == AdventureModifierResult.Modification.Add
                        && o.target == AdventureModifierResult.Target.Group) != null)
                    {
                        AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' refers to group for modifications, but it have no group as it is generic event. It can refer to village or anywhere if needed!");
                    }
                }


                //correct diff values
					if( po.difficulties.Count != po.choices.Count )
					{
						// When difficulties and choices differ in length, difficulties is replaced
						// with one -1 per choice, and earlier values are lost. Example: 3 choices
						// and 2 difficulties give [-1, -1, -1].
						po.difficulties = new List<int>();

						for( int i=0; i<po.choices.Count; ++i)
						{
							po.difficulties.Add(-1);//#0.0.1
						}
					}









                // Each list name this phase offers (third argument false) is compared with lists
                // its ancestors forward. A match is reported as a possible override.
                List<ObjectWithName> listNames = po.GetAvaliableListNames(this, true, false);
                foreach (ObjectWithName on in listNames)
                {
                    PhaseObject forwardDetector = IsListForwardedInParents(po, on, advIndex, ref targetDisplay);
                    if (forwardDetector != null)
                    {
                        AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' where list " + on.name + " is created, but list with the same name is already forwarded from phase ID '" + forwardDetector.id + "' which can lead to unintentional override ");
                    }
                }
                // Every list name used by operations, results and modifiers must be available on
                // all paths into this phase. The two-list operations check both names.
                foreach (AdventureProcessing ap in po.entryLogic.operations)
                {
                    switch (ap.operation)
                    {
                        case AdventureProcessing.Operation.AddLists:
                        case AdventureProcessing.Operation.InFirstButNotInSecond:
                            CheckListName(ap.listName1, po, advIndex, ref targetDisplay);
                            CheckListName(ap.listName2, po, advIndex, ref targetDisplay);
                            break;
                        default:
                            CheckListName(ap.listName1, po, advIndex, ref targetDisplay);
                            break;
                    }
                }
                foreach (AdventureLogicResult ap in po.entryLogic.results)
                {
                    CheckListName(ap.listName, po, advIndex, ref targetDisplay);
                }
                foreach (AdventureProcessing ap in po.modifiersLogic.operations)
                {
                    switch (ap.operation)
                    {
                        case AdventureProcessing.Operation.AddLists:
                        case AdventureProcessing.Operation.InFirstButNotInSecond:
                            CheckListName(ap.listName1, po, advIndex, ref targetDisplay);
                            CheckListName(ap.listName2, po, advIndex, ref targetDisplay);
                            break;
                        default:
                            CheckListName(ap.listName1, po, advIndex, ref targetDisplay);
                            break;
                    }
                }
                foreach (AdventureModifierResult ap in po.modifiersLogic.results)
                {
                    switch (ap.modification)
                    {
                        // Add checks a name only when it targets a List. Modification kinds not
                        // listed in this switch are not checked.
                        case AdventureModifierResult.Modification.Add:
                            if (ap.target == AdventureModifierResult.Target.List)
                            {
                                CheckListName(ap.listName, po, advIndex, ref targetDisplay);
                            }
                            break;
                        case AdventureModifierResult.Modification.Remove:
                        case AdventureModifierResult.Modification.Modify:
                        case AdventureModifierResult.Modification.ForwardListToNextEvent:
                            CheckListName(ap.listName, po, advIndex, ref targetDisplay);

                            break;
                    }
                }

                // Empty values and "CURRENT PLAYER GROUP" skip the name check, since neither is a
                // list created by a phase.
                if (!string.IsNullOrEmpty(po.listToBeAffected)
                    && po.listToBeAffected != "CURRENT PLAYER GROUP")
                {
                    CheckListName(po.listToBeAffected, po, advIndex, ref targetDisplay);
                }
            }
            // Runs once after the phase loop, so the placeholder is set for the whole adventure.
            if (adventureLogID.Length < 1)
            {
                adventureLogID = "---";
            }
            return phases.Count;
        }
        /// <summary>
        /// Reports an empty name, or a name that INeedThisList cannot find on every path into po.
        /// Each call starts a fresh visited dictionary, so separate checks share no results.
        /// </summary>
        public void CheckListName(string listName, PhaseObject po, int advIndex, ref string targetDisplay)
        {
            if (string.IsNullOrEmpty(listName))
            {
                AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' have invalid (empty) list name!");
                return;
            }
            if (!INeedThisList(listName, po, new Dictionary<PhaseObject, bool>()))
            {
                AdventureEditor.Log(ref targetDisplay, "Adventure '" + name + "'(" + advIndex + ") have phase ID '" + po.id + "' have invalid list name! It refers to " + listName + " which is not forwarded in all paths!");
            }
        }
        /// <summary>
        /// Returns the first direct parent whose backward search finds the list name forwarded, or
        /// null. One visited dictionary is shared by all the parent searches.
        /// </summary>
        public PhaseObject IsListForwardedInParents(PhaseObject po, ObjectWithName on, int advIndex, ref string targetDisplay)
        {
            Dictionary<PhaseObject, bool> visitedPlaces = new Dictionary<PhaseObject, bool>();
            List<PhaseObject> parents = phases.FindAll(o => o.outs.Contains(po.id));
            foreach (PhaseObject ppo in parents)
            {
                if (INeedThisListForwarded(on.name, ppo, visitedPlaces))
                {
                    return ppo;
                }
            }


            return null;
        }

        /// <summary>
        /// Returns true when listName is among po's own names (third argument false). Otherwise
        /// every parent must forward it, which INeedThisListForwarded checks. Example: with parents
        /// A and B where only A forwards the list, the result is false once B is checked.
        /// </summary>
        private bool INeedThisList(string listName, PhaseObject po, Dictionary<PhaseObject, bool> visitedPlaces)
        { 
            // An already visited phase counts as satisfied, which ends the recursion when links
            // form a cycle.
            if (visitedPlaces.ContainsKey(po))
            {
                return true;
            }

            List<ObjectWithName> listNames = po.GetAvaliableListNames(this, true, false);
            visitedPlaces[po] = false; // search from this place is complete.

            if (listNames.Find(o => o.name == listName) != null)
                return true;

            List<PhaseObject> parents = phases.FindAll(o => o.outs.Contains(po.id));
            // Starts false when there are no parents, so a root phase without the list fails.
            // Otherwise the loop stops at the first parent that returns false.
            bool requiresIt = parents.Count > 0;
            foreach (PhaseObject ppo in parents)
            {
                requiresIt = INeedThisListForwarded(listName, ppo, visitedPlaces);
                if (!requiresIt)
                {
                    break;
                }
            }
            return requiresIt;
        }
        /// <summary>
        /// Same backward walk as INeedThisList, but it reads each phase's names with the third
        /// argument true, the form IsListForwardedInParents uses for forwarded lists.
        /// </summary>
        private bool INeedThisListForwarded(string listName, PhaseObject po, Dictionary<PhaseObject, bool> visitedPlaces)
        { 
            if (visitedPlaces.ContainsKey(po))
            {
                return true;
            }

            List<ObjectWithName> listNames = po.GetAvaliableListNames(this, true, true);
            visitedPlaces[po] = false; // search from this place is complete.

            if (listNames.Find(o => o.name == listName) != null)
                return true;

            List<PhaseObject> parents = phases.FindAll(o => o.outs.Contains(po.id));
            bool requiresIt = parents.Count > 0;
            foreach (PhaseObject ppo in parents)
            {
                requiresIt = INeedThisListForwarded(listName, ppo, visitedPlaces);
                if (!requiresIt)
                {
                    break;
                }
            }
            return requiresIt;
        }
        /// <summary>
        /// These four callbacks only store the toggled flag value.
        /// </summary>
        public void OnChangeInteruptType(bool b)
        {
            isAnInterrupt = b;
        }
        public void OnChangeGroupType(bool b)
        {
            isAGroupType = b;
        }
        public void OnChangeVillageType(bool b)
        {
            isAVillageType = b;
        }
        public void OnChangeGenericType(bool b)
        {
            isAGenericType = b;
        }

        /// <summary>
        /// Writes the fields in the same order as ProtoMember numbers 1 to 12. Deserialize must
        /// read them back in exactly this sequence.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter stream)
        {
            MHSerializer.Serialize(stream, name);
            MHSerializer.Serialize(stream, startConnectorLinkedId);
            MHSerializer.Serialize(stream, phases);
            MHSerializer.Serialize(stream, isAnInterrupt);
            MHSerializer.Serialize(stream, isAVillageType);
            MHSerializer.Serialize(stream, isAGroupType);
            MHSerializer.Serialize(stream, isAGenericType);
            MHSerializer.Serialize(stream, adventureLogID);
            MHSerializer.Serialize(stream, difficulty);
            MHSerializer.Serialize(stream, image);
            MHSerializer.Serialize(stream, uniqueID);
			MHSerializer.Serialize(stream, uniqueModuleID);
        }

        /// <summary>
        /// Must mirror Serialize's order field by field; the phases list is replaced by the one
        /// read from the stream.
        /// </summary>
        public override void Deserialize(System.IO.BinaryReader stream)
        {
            MHSerializer.Deserialize(stream, out name);
            MHSerializer.Deserialize(stream, out startConnectorLinkedId);
            MHSerializer.Deserialize(stream, out phases);
            MHSerializer.Deserialize(stream, out isAnInterrupt);
            MHSerializer.Deserialize(stream, out isAVillageType);
            MHSerializer.Deserialize(stream, out isAGroupType);
            MHSerializer.Deserialize(stream, out isAGenericType);
            MHSerializer.Deserialize(stream, out adventureLogID);
            MHSerializer.Deserialize(stream, out difficulty);
            MHSerializer.Deserialize(stream, out image);
            MHSerializer.Deserialize(stream, out uniqueID);
			MHSerializer.Deserialize(stream, out uniqueModuleID);
        }

		/// <summary>
		/// Copies the scalar fields and clones each phase through PhaseObject.Clone. The copy gets
		/// a new uniqueID: parent.maxDialogueIDUsedOut is incremented first, and its new value is
		/// used. Example: if the counter is 41, the copy gets 42 and the counter stays at 42.
		/// </summary>
		public AdventureObject Clone(MasterObject parent)
		{
            AdventureObject newObj = new AdventureObject();

			newObj.name 				= this.name;
			newObj.startConnectorLinkedId 	= this.startConnectorLinkedId;
			newObj.isAnInterrupt 		= this.isAnInterrupt;
			newObj.isAVillageType 		= this.isAVillageType;
			newObj.isAGroupType 		= this.isAGroupType;
			newObj.isAGenericType 		= this.isAGenericType;
			newObj.adventureLogID 		= this.adventureLogID;
			newObj.difficulty 			= this.difficulty;
			newObj.image 				= this.image;
			newObj.uniqueModuleID 		= this.uniqueModuleID;

            parent.maxDialogueIDUsedOut++;
            newObj.uniqueID = parent.maxDialogueIDUsedOut;

			newObj.phases = new List<PhaseObject>();
			foreach( PhaseObject po in this.phases ){
				newObj.phases.Add(po.Clone());
			}

			return newObj;
		}
    }
    public class DialogueEditorDragPhaseObject//its a cache for drag n' drop
    {
        public int phaseId;
        public Vector2 mouseOffset;

        public DialogueEditorDragPhaseObject(int phaseId, Vector2 mouseOffset)
        {
            this.phaseId = phaseId;
            this.mouseOffset = mouseOffset;
        }
    }

    /// <summary>
    /// Groups three separate variable containers, for booleans, floats and strings, each created
    /// empty.
    /// </summary>
    [Serializable]
    public class DialogueEditorGlobalVariablesContainer
    {
        public DialogueEditorVariablesContainer booleans;
        public DialogueEditorVariablesContainer floats;
        public DialogueEditorVariablesContainer strings;

        public DialogueEditorGlobalVariablesContainer()
        {
            booleans = new DialogueEditorVariablesContainer();
            floats = new DialogueEditorVariablesContainer();
            strings = new DialogueEditorVariablesContainer();
        }
    }

    //A ScriptableObject that contains our DialogueEditor MasterObject
    public class DialogueEditorMasterObjectWrapper : ScriptableObject
    {
        public MasterObject data;
    }

    //Used to identify output nodes
    public class DialogueEditorSelectionObject
    {

        /// <summary>
        /// Negative phase or output indices are clamped to 0. This constructor always leaves
        /// isStart false.
        /// </summary>
        public DialogueEditorSelectionObject(int phaseId, int outputIndex)
        {
            if (phaseId < 0)
            {
                phaseId = 0;
            }
            if (outputIndex < 0)
            {
                outputIndex = 0;
            }
            this.phaseId = phaseId;
            this.outputIndex = outputIndex;
            this.isStart = false;
        }
        /// <summary>
        /// Selects the start connector: isStart becomes true whatever the argument is.
        /// </summary>
        public DialogueEditorSelectionObject(bool isStart)
        {
            this.isStart = true;
            this.phaseId = int.MinValue;// dummy
            this.outputIndex = int.MinValue;// dummy
        }

        public int phaseId { get; private set; }
        public int outputIndex { get; private set; }
        public bool isStart { get; private set; }
    }
}
