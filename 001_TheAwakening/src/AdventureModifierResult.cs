/*
 * Describes one change an adventure applies: a target scope, the kind of thing changed and the
 * modification. It also holds two list names and nested settings for item creation, character
 * creation and list entry changes. The binary form does not follow the member numbers. listName2,
 * member 9, is written right after listName and before the nested objects, so Serialize and
 * Deserialize must keep this exact order.
 */
using ProtoBuf;
using System;
using System.IO;

[Serializable]
[ProtoContract]
public class AdventureModifierResult : IMHSerializer
{
	public enum Target
	{
		Group,
		Village,
		Anywhere,
		List
	}

	public enum Type
	{
		Character,
		Item,
		List
	}

	public enum Modification
	{
		Add,
		Remove,
		Modify,
		ForwardListToNextEvent,
		ModifyPlayer
	}

	[ProtoMember(1)]
	public string name = "Modification";

	[ProtoMember(2)]
	public AdventureModifierResult.Target target;

	[ProtoMember(3)]
	public AdventureModifierResult.Type type;

	[ProtoMember(4)]
	public AdventureModifierResult.Modification modification;

	[ProtoMember(5)]
	public string listName = string.Empty;

	/// <summary>
	/// A new instance starts with all three nested settings objects non-null.
	/// </summary>
	[ProtoMember(6)]
	public AdventureInstanceCreation itemCreation = new AdventureInstanceCreation();

	[ProtoMember(7)]
	public AdventureCharacterCreation characterCreation = new AdventureCharacterCreation();

	[ProtoMember(8)]
	public AdventureListInstanceModifier listInstanceModifier = new AdventureListInstanceModifier();

	[ProtoMember(9)]
	public string listName2 = string.Empty;

	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize(stream, this.name);
		MHSerializer.SerializeEnum<AdventureModifierResult.Target>(stream, this.target);
		MHSerializer.SerializeEnum<AdventureModifierResult.Type>(stream, this.type);
		MHSerializer.SerializeEnum<AdventureModifierResult.Modification>(stream, this.modification);
		MHSerializer.Serialize(stream, this.listName);
		MHSerializer.Serialize(stream, this.listName2);
		MHSerializer.Serialize<AdventureInstanceCreation>(stream, this.itemCreation);
		MHSerializer.Serialize<AdventureCharacterCreation>(stream, this.characterCreation);
		MHSerializer.Serialize<AdventureListInstanceModifier>(stream, this.listInstanceModifier);
	}

	public override void Deserialize(BinaryReader stream)
	{
		MHSerializer.Deserialize(stream, out this.name);
		MHSerializer.DeserializeEnum<AdventureModifierResult.Target>(stream, out this.target);
		MHSerializer.DeserializeEnum<AdventureModifierResult.Type>(stream, out this.type);
		MHSerializer.DeserializeEnum<AdventureModifierResult.Modification>(stream, out this.modification);
		MHSerializer.Deserialize(stream, out this.listName);
		MHSerializer.Deserialize(stream, out this.listName2);
		MHSerializer.Deserialize<AdventureInstanceCreation>(stream, out this.itemCreation);
		MHSerializer.Deserialize<AdventureCharacterCreation>(stream, out this.characterCreation);
		MHSerializer.Deserialize<AdventureListInstanceModifier>(stream, out this.listInstanceModifier);
		// An empty or null second list name read from the stream falls back to the first. For
		// example, listName "a" with an empty listName2 reads back with both set to "a".
		if (string.IsNullOrEmpty(this.listName2))
		{
			this.listName2 = this.listName;
		}
	}
}
