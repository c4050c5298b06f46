/*
 * Pairs a Tag with a count and builds such pairs from strings of the form count, "x", then a tag
 * name or OID. The count setter reads tag.useCount, so the tag must be assigned before count. Tags
 * without useCount store only 0 or 1. Tag_s turns the tag into a string and back for protobuf and
 * for the MHSerializer methods.
 */
using UnityEngine;
using TheAwakening;
using System.Collections.Generic;
using System.IO;
using System;


[ProtoBuf.ProtoContract]
public class TagAdvanced : IMHSerializer
{
    /// <summary>
    /// Serializers read and write this field directly, which bypasses the clamping in the count
    /// setter.
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    public int _count;

    /// <summary>
    /// Use count setter!
    /// </summary>
    public Tag tag;


    public TagAdvanced()
    {

    }
    /// <summary>
    /// Assigns tag first because the count setter dereferences it.
    /// </summary>
    public TagAdvanced(int count, Tag tag)
    {
        this.tag = tag;
        this.count = count;
    }

    /// <summary>
    /// Exposes the tag as a SaveUtils string, so protobuf member 2 and Serialize can store it.
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    public string Tag_s
    {
        get
        {
            return SaveUtils.Save<Tag>(tag);
        }
        set
        {
            tag = SaveUtils.Load<Tag>(value);
        }
    }
    public int count
    {
        get
        {
            return _count;
        }
        set
        {
            // Tags without useCount act as present/absent flags: 5 becomes 1, and 0 or -3 becomes
            // 0.
            if (!(tag.useCount))
            {
                if (value > 0)
                {
                    _count = 1;
                }
                else if (value <= 0)
                {
                    _count = 0;
                }
            }
            else
            {
                _count = value;
            }
        }
    }

    public static TagAdvanced CreateInstance(string countXnameOID)
    {
        return CreateInstance(countXnameOID, true);
    }
    /// <summary>
    /// Splits at the first "x": "12xABC" gives count 12 and lookup key "ABC". If no "x" appears at
    /// index 1 or later, or nothing follows it, the whole string goes to CreateWithoutCount with
    /// count 1.
    /// </summary>
    public static TagAdvanced CreateInstance(string countXnameOID, bool allowLackOfCount)
    {
        int xIndex = countXnameOID.IndexOf("x");
        if (xIndex < 1)
        {
            if (!allowLackOfCount)
                Debug.LogError("Not allowed lack of count with : " + countXnameOID);
        }
        if ((countXnameOID.Length >= xIndex + 2) && (xIndex > 0))
        {
            string countS = countXnameOID.Substring(0, xIndex);
            string nameOrOID = countXnameOID.Substring(xIndex + 1);//skip one more index for the "x"

            Tag t = Tag.Get(nameOrOID);
            if (t == null)
            {
                Debug.LogError("un identified tag! " + nameOrOID);
            }
            // Parsed after the tag lookup, so a non-numeric prefix throws even when the tag was
            // found.
            int count = Convert.ToInt32(countS);
            if(t==null)
            {
                return null;
            }
            TagAdvanced ta = new TagAdvanced(count, t);
            return ta;
        }
        else
            return CreateWithoutCount(countXnameOID);
    }
    /// <summary>
    /// Uses count 1 and returns null when Tag.Get finds nothing.
    /// </summary>
    public static TagAdvanced CreateWithoutCount(string nameOID)//allow null
    {
        Tag t = Tag.Get(nameOID);
        int count = 1;

        if (t == null)
        {
            return null;
        }

        return new TagAdvanced(count, t);
    }

    /// <summary>
    /// A later row overwrites an earlier one for the same tag. Rows that fail to parse are logged
    /// and skipped.
    /// </summary>
    public static void ApplyArrayTODictionary(List<string> data, Dictionary<Tag, int> targetDictionary)
    {
        foreach (string row in data)
        {
            TagAdvanced ta = TagAdvanced.CreateInstance(row);
            if (ta == null)
            {
                Debug.LogError("Instance creation failed! :" + row + ":");
                continue;
            }
            targetDictionary[ta.tag] = ta.count;
        }

    }

    public TagAdvanced Copy()
    {
        return new TagAdvanced(count, tag);
    }
    /// <summary>
    /// Orders by count, highest first; List.Sort is unstable, so equal counts keep no set order.
    /// </summary>
    public static void Sort(List<TagAdvanced> list)
    {
        list.Sort((x, y) =>
        {
            //Descending
            if (x.count > y.count)
            {
                return -1;
            }
            if (x.count < y.count)
            {
                return 1;
            }

            return 0;
        });
    }
    public static void SortByOID(List<TagAdvanced> list)
    {
        list.Sort((x, y) =>
        {
            return x.tag.OID.CompareTo(y.tag.OID);
        });
    }
    public static void SortByName(List<TagAdvanced> list)
    {
        list.Sort((x, y) =>
        {
            return x.tag.name.CompareTo(y.tag.name);
        });
    }
    public override string ToString()
    {
        return count + "x" + tag.OIDstring;
    }


    public override void Serialize(BinaryWriter stream)
    {
        MHSerializer.Serialize(stream, _count);
        MHSerializer.Serialize(stream, Tag_s);
    }

    /// <summary>
    /// Setting Tag_s rebuilds tag, while _count is restored as stored, without the setter's
    /// clamping.
    /// </summary>
    public override void Deserialize(BinaryReader stream)
    {
        MHSerializer.Deserialize(stream, out _count);
        string tagS;
        MHSerializer.Deserialize(stream, out tagS);
        Tag_s = tagS;
    }
}
