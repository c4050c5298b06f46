/*
 * Turns a finished adventure run into a singly linked chain of LogRecorder nodes and adds the
 * chain's head to the player's event record under the adventure's log ID. Each node holds the text
 * of one phase, the label of the choice taken from it and the modification records for that step,
 * so walking next from the head replays the run in order. A run is recorded only when the log ID
 * is set and the player holds the matching custom tag or attribute. The fields are covered both by
 * ProtoBuf member numbers and by the hand-written Serialize/Deserialize pair, which write and read
 * them in the same order.
 */
using UnityEngine;
using System;
using System.IO;
using TheAwakening;
using System.Collections.Generic;

[ProtoBuf.ProtoContract]
public class LogRecorder : IMHSerializer
{
    /// <summary>
    /// Following step of the run; left null on the last node, which ends the chain.
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    public LogRecorder next;
    [ProtoBuf.ProtoMember(2)]
    public string bodyText = string.Empty;
    [ProtoBuf.ProtoMember(3)]
    public string optionText = string.Empty;
    /// <summary>
    /// Same list object as the instance's modification record for this step; stays null when the
    /// instance has fewer records than the chain has nodes.
    /// </summary>
    [ProtoBuf.ProtoMember(4)]
    public List<ModificationRecord> modifications;

    public static void ProduceRecord(AdventureInstance instance)
    {
        // An empty ID or "---" marks an adventure that is not logged at all.
        if (string.IsNullOrEmpty(instance.source.adventureLogID) || instance.source.adventureLogID == "---")
        {
            return;
        }
        // IDs containing "*" are checked against the keys of the player's custom tags; any other
        // ID must resolve to a Tag that passes the player's attributes Contains(t, 1) check.
        if (instance.source.adventureLogID.Contains("*"))
        {
            if (!Player.GetInstance().customPlayerTags.ContainsKey(instance.source.adventureLogID))
            {
                return;
            }
        }
        else
        {
            Tag t = Tag.Get(instance.source.adventureLogID);
            if (t == null || !Player.GetInstance().attributes.Contains(t, 1))
            {
                return;
            }
        }

        LogRecorder startRecorder = null;

        startRecorder = new LogRecorder();

        DialoguerEditor.PhaseObject curentPhase = instance.source.GetFirstPhase();
        startRecorder.bodyText = curentPhase.text;

        LogRecorder current = startRecorder;
        // Step i pairs modificationRecords[i] with choices[i], and the loop ends at the first
        // index with no choice. Example: 2 choices and 3 records give 3 nodes (first phase, then
        // the phase after each choice), and each node gets one record, because the record is
        // assigned before the break.
        for (int i = 0; ; i++)
        {
            if (instance.modificationRecords.Count > i)
            {
                current.modifications = instance.modificationRecords[i];
                foreach (ModificationRecord mr in current.modifications)
                {
                    // The list is shared by reference, so clearing ceb here also clears it in the
                    // instance's own records.
                    mr.ceb = null;
                }
            }

            if (instance.choices.Count > i)
            {
                int choice = instance.choices[i];

                string finalChoiceText = null;
                // The built-in exit, win and lose labels, in short or key form, are stored
                // translated; any other choice text is stored as written.
                switch (curentPhase.choices[choice])
                {
                    case "Exit":
                    case "UI_EXIT":
                        finalChoiceText = Localization.Translate("UI_EXIT");
                        break;
                    case "Win":
                    case "UI_ADVENTURE_PLAYER_WIN":
                        finalChoiceText = Localization.Translate("UI_ADVENTURE_PLAYER_WIN");
                        break;
                    case "Lose":
                    case "UI_ADVENTURE_PLAYER_LOSE":
                        finalChoiceText = Localization.Translate("UI_ADVENTURE_PLAYER_LOSE");
                        break;
                    default:
                        finalChoiceText = curentPhase.choices[choice];
                        break;
                }

                current.optionText = finalChoiceText;
                // outs is indexed in step with choices, so the chosen index picks the phase whose
                // text goes in the next node.
                curentPhase = instance.GetPhase(curentPhase.outs[choice]);

                LogRecorder newRecord = new LogRecorder();
                newRecord.bodyText = curentPhase.text;

                current.next = newRecord;
                current = newRecord;
            }
            else
            {
                break;
            }
        }

        // The dictionary and the per-ID list are created on first use; later runs of the same
        // adventure append another chain to the list.
        if (Player.GetInstance().eventRecord == null)
        {
            Player.GetInstance().eventRecord = new Dictionary<string, List<LogRecorder>>();
        }
        if (!Player.GetInstance().eventRecord.ContainsKey(instance.source.adventureLogID))
        {
            Player.GetInstance().eventRecord[instance.source.adventureLogID] = new List<LogRecorder>();
        }

        Player.GetInstance().eventRecord[instance.source.adventureLogID].Add(startRecorder);
    }

    /// <summary>
    /// Field order here must match Deserialize exactly, or every later field is read from the wrong
    /// bytes.
    /// </summary>
    public override void Serialize(BinaryWriter stream)
    {
        MHSerializer.Serialize<LogRecorder>(stream, this.next);
        MHSerializer.Serialize(stream, this.bodyText);
        MHSerializer.Serialize(stream, this.optionText);
        MHSerializer.Serialize<ModificationRecord>(stream, this.modifications);
    }

    public override void Deserialize(BinaryReader stream)
    {
        MHSerializer.Deserialize<LogRecorder>(stream, out this.next);
        MHSerializer.Deserialize(stream, out this.bodyText);
        MHSerializer.Deserialize(stream, out this.optionText);
        MHSerializer.Deserialize<ModificationRecord>(stream, out this.modifications);
    }
}
