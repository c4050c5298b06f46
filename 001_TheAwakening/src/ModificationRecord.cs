/*
 * Holds one entry about an entity being gained, lost or changed. It is written either by protobuf
 * through its tagged fields or by the MHSerializer calls in Serialize and Deserialize.
 * AddModificationRecord folds a new entry into a list by adding its counts to a matching entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

[ProtoContract]
public class ModificationRecord : IMHSerializer
{
	[ProtoMember(1)] // Tag 1
    public string entityName = string.Empty;
	[ProtoMember(2)] // Tag 2
    public string entityImage = string.Empty;

	[ProtoMember(3)] // Tag 3
    public bool entityGained = false;
	[ProtoMember(4)] // Tag 4
    public bool entityLost = false;
	[ProtoMember(5)] // Tag 5
    public bool entityCharacter = false;
	[ProtoMember(6)] // Tag 6
    public bool isHeavilyWounded = false;
	[ProtoMember(7)] // Tag 7
    public int entityCount = 0;
	[ProtoMember(8)] // Tag 8
    public List<TagAdvanced> entityChanges = new List<TagAdvanced>();
	[ProtoMember(9)] // Tag 9
    public bool positive = false;

    /// <summary>
    /// ceb has no protobuf tag and is not written by Serialize, so neither form carries it, yet
    /// AddModificationRecord uses it in the match.
    /// </summary>
    public TheAwakening.CountEntityBase ceb = null;

    public bool recycling = false;

    public static void AddModificationRecord(List<ModificationRecord> list,ModificationRecord mr)
    {
        // A match needs name, image, every flag, positive and ceb to agree; entityCount and
        // entityChanges play no part in matching.
        ModificationRecord found = list.Find(o => o.entityName == mr.entityName && o.entityName == mr.entityName &&
                                        o.entityImage == mr.entityImage && o.entityGained == mr.entityGained 
                                        && o.entityLost == mr.entityLost && o.entityCharacter == mr.entityCharacter
                                        && o.isHeavilyWounded == mr.isHeavilyWounded && o.positive == mr.positive
                                        && o.ceb.Equals(mr.ceb));
    
        if (found != null)
        {                               
            // Example: found has count 2 and tag A with count 1, and mr has count 3 with tags A 4
            // and B 2. Afterwards found has count 5, A is 5 and B 2 is appended.
            found.entityCount += mr.entityCount;
            foreach (TagAdvanced t in mr.entityChanges)
            {
                TagAdvanced subFound = found.entityChanges.Find(o => o.tag == t.tag);
                if (subFound != null)
                {
                    subFound.count += t.count;
                }
                else
                {
                    found.entityChanges.Add(t);
                }
            }
        }
        else
        {
            // With no match, mr itself goes into the list, so later merges change that same
            // object.
            list.Add(mr);
        }
    }

    public override void Serialize(BinaryWriter stream)
    {
        MHSerializer.Serialize(stream, entityName);
        MHSerializer.Serialize(stream, entityImage);
        MHSerializer.Serialize(stream, entityGained);
        MHSerializer.Serialize(stream, entityLost);
        MHSerializer.Serialize(stream, entityCharacter);
        MHSerializer.Serialize(stream, isHeavilyWounded);
        MHSerializer.Serialize(stream, entityCount);
        MHSerializer.Serialize<TagAdvanced>(stream, entityChanges);
        MHSerializer.Serialize(stream, positive);
    }

    public override void Deserialize(BinaryReader stream)
    {
        // Reads fields in exactly the order Serialize writes them, so changing one order without
        // the other breaks the stream.
        MHSerializer.Deserialize(stream, out entityName);
        MHSerializer.Deserialize(stream, out entityImage);
        MHSerializer.Deserialize(stream, out entityGained);
        MHSerializer.Deserialize(stream, out entityLost);
        MHSerializer.Deserialize(stream, out entityCharacter);
        MHSerializer.Deserialize(stream, out isHeavilyWounded);
        MHSerializer.Deserialize(stream, out entityCount);
        MHSerializer.Deserialize<TagAdvanced>(stream, out entityChanges);
        MHSerializer.Deserialize(stream, out positive);
    }
}
