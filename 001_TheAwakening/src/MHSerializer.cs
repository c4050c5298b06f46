/*
 * Reads and writes game data to binary streams through static overload pairs, one Serialize and
 * one matching Deserialize per supported type. Each reader must consume bytes in exactly the order
 * its writer produced them. Primitives and vectors are written field by field, and enums and
 * database references as strings. Collections are an Int32 count followed by their elements, with
 * null collections written as count zero. Objects implementing IMHSerializer are written as a
 * presence flag followed by their own Serialize output. In lists of such objects each element is
 * also prefixed with a class ID from the classToIndex table, which CreateClass maps back to a new
 * instance before reading the body.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using TheAwakening;
using DialoguerEditor;
using HoneyFramework;


public class MHSerializer
{
	/// <summary>
	/// Position in this list is the class ID that GetClassID writes into streams, and CreateClass
	/// uses the same numbers in its switch, so the two must change together; reordering or
	/// inserting entries makes previously written data decode into the wrong classes.
	/// </summary>
	private static List<Type> classToIndex;

	/// <summary>
	/// Filled once, on first use of the class; appending at the end keeps existing IDs, so a new
	/// type added here would get 37 and would need a matching case 37 in CreateClass.
	/// </summary>
	static MHSerializer()
	{
		List<Type> cList = new List<Type>();

		// index types
		cList.Add(typeof(TagAdvanced)); // 0
        cList.Add(typeof(AdventureObject)); // 1
        cList.Add(typeof(MasterObject)); // 2
        cList.Add(typeof(PhaseObject)); // 3
        cList.Add(typeof(AdventureCharacterCreation)); // 4
        cList.Add(typeof(AdventureFilter)); // 5
        cList.Add(typeof(AdventureFilterCase)); // 6
        cList.Add(typeof(AdventureInstanceCreation)); // 7
        cList.Add(typeof(AdventureListInstanceModificationDetail)); // 8
        cList.Add(typeof(AdventureListInstanceModifier)); // 9
        cList.Add(typeof(AdventureLogic)); // 10
        cList.Add(typeof(AdventureLogicResult)); // 11
        cList.Add(typeof(AdventureModifier)); // 12
        cList.Add(typeof(AdventureModifierResult)); // 13
        cList.Add(typeof(AdventureProcessing)); // 14
        cList.Add(typeof(ObjectWithName)); // 15
        cList.Add(typeof(EntityID)); // 16
        cList.Add(typeof(Attributes)); // 17
        cList.Add(typeof(Character)); // 18
        cList.Add(typeof(CountEntityBase)); // 19
        cList.Add(typeof(EntityBase)); // 20
        cList.Add(typeof(Item)); // 21
        cList.Add(typeof(TaskInstance)); // 22
        cList.Add(typeof(Expedition)); // 23
        cList.Add(typeof(Player)); // 24
        cList.Add(typeof(Settlement)); // 25
        cList.Add(typeof(VirtualGroup)); // 26
        cList.Add(typeof(GameStatsData)); // 27
        cList.Add(typeof(PlayerProfile)); // 28
        cList.Add(typeof(SaveStructure)); // 29
		cList.Add(typeof(LogRecorder)); // 30
		cList.Add(typeof(ModificationRecord)); // 31
		cList.Add(typeof(RiverData)); // 32
		cList.Add(typeof(ForegroundData)); // 33
		cList.Add(typeof(Hex)); // 34
		cList.Add(typeof(AdventurePlayerCustomTagModification)); // 35
		cList.Add(typeof(ItemData)); // 36

		classToIndex = cList;
	}

	#region serialization methods
	public static void Serialize(BinaryWriter stream, bool data)
	{
		stream.Write(data);
	}

	/// <summary>
	/// Each primitive has both an out-parameter reader and a returning reader; both consume the
	/// same bytes, so either pairs with the matching Serialize.
	/// </summary>
	public static void Deserialize(BinaryReader stream, out bool data)
	{
		data = stream.ReadBoolean();
	}

	public static bool DeserializeBool(BinaryReader stream)
	{
		return stream.ReadBoolean();
	}

	public static void Serialize(BinaryWriter stream, float data)
	{
		stream.Write(data);
	}

	public static void Deserialize(BinaryReader stream, out float data)
	{
		data = stream.ReadSingle();
	}

	public static float DeserializeFloat(BinaryReader stream)
	{
		return stream.ReadSingle();
	}
	
	public static void Serialize(BinaryWriter stream, int data)
	{
		stream.Write(data);
	}

	public static void Deserialize(BinaryReader stream, out int data)
	{
		data = stream.ReadInt32();
	}

	public static int DeserializeInt(BinaryReader stream)
	{
		return stream.ReadInt32();
	}

	public static void Serialize(BinaryWriter stream, string data)
	{
		// BinaryWriter does not accept a null string, so null is stored as an empty string; after
		// a round trip null comes back as "" and cannot be told apart from it.
		if (data == null)
		{
			stream.Write(string.Empty);
		}
		else
		{
			stream.Write(data);
		}
	}

	public static void Deserialize(BinaryReader stream, out string data)
	{
		// ReadString uses the length prefix that BinaryWriter puts before the characters, so
		// strings need no separate count here.
		data = stream.ReadString();
	}

	public static string DeserializeString(BinaryReader stream)
	{
		return stream.ReadString();
	}

	public static void Serialize(BinaryWriter stream, Vector2Serializable data)
	{
		// Components are written x, y (then z, w for the larger vectors) as 4-byte floats and read
		// back in the same order; Vector3i uses 4-byte ints instead.
		stream.Write(data.x);
		stream.Write(data.y);
	}

	public static void Deserialize(BinaryReader stream, out Vector2Serializable data)
	{
		data = new Vector2Serializable();
		data.x = stream.ReadSingle();
		data.y = stream.ReadSingle();
	}

	public static void Serialize(BinaryWriter stream, Vector3Serializable data)
	{
		stream.Write(data.x);
		stream.Write(data.y);
		stream.Write(data.z);
	}

	public static void Deserialize(BinaryReader stream, out Vector3Serializable data)
	{
		data = new Vector3Serializable();
		data.x = stream.ReadSingle();
		data.y = stream.ReadSingle();
		data.z = stream.ReadSingle();
	}

	public static void Serialize(BinaryWriter stream, Vector4Serializable data)
	{
		stream.Write(data.x);
		stream.Write(data.y);
		stream.Write(data.z);
		stream.Write(data.w);
	}

	public static void Deserialize(BinaryReader stream, out Vector4Serializable data)
	{
		data = new Vector4Serializable();
		data.x = stream.ReadSingle();
		data.y = stream.ReadSingle();
		data.z = stream.ReadSingle();
		data.w = stream.ReadSingle();
	}

	public static void Serialize(BinaryWriter stream, Vector3i data)
	{
		stream.Write(data.x);
		stream.Write(data.y);
		stream.Write(data.z);
	}

	public static void Deserialize(BinaryReader stream, out Vector3i data)
	{
		data = new Vector3i();
		data.x = stream.ReadInt32();
		data.y = stream.ReadInt32();
		data.z = stream.ReadInt32();
	}

	/// <summary>
	/// An entity reference is two Int32 values, the ID and then the hash, and the reader rebuilds a
	/// fresh wrapper from them in that order.
	/// </summary>
	public static void Serialize<T>(BinaryWriter stream, RefWrapper<T> data) where T: EntityID
	{
		stream.Write(data.IDreference);
		stream.Write(data.referenceHash);
	}

	public static void Deserialize<T>(BinaryReader stream, out RefWrapper<T> data) where T: EntityID
	{
		data = new RefWrapper<T>();
		data.IDreference = stream.ReadInt32();
		data.referenceHash = stream.ReadInt32();
	}

	public static void Serialize<T>(BinaryWriter stream, RefDBWrapper<T> data) where T: DBExport
	{
		// Database and enum references keep only their IDreference string.
		stream.Write(data.IDreference);
	}

	public static void Deserialize<T>(BinaryReader stream, out RefDBWrapper<T> data) where T: DBExport
	{
		data = new RefDBWrapper<T>();
		data.IDreference = stream.ReadString();
	}

	public static void Serialize<T>(BinaryWriter stream, RefEnumWrapper<T> data) where T: struct, IConvertible
	{
		stream.Write(data.IDreference);
	}

	public static void Deserialize<T>(BinaryReader stream, out RefEnumWrapper<T> data) where T: struct, IConvertible
	{
		data = new RefEnumWrapper<T>();
		data.IDreference = stream.ReadString();
	}

	/// <summary>
	/// Enums are stored by member name rather than numeric value, so reordering members keeps old
	/// data readable but renaming one does not; see ToEnum for unmatched names.
	/// </summary>
	public static void SerializeEnum<T>(BinaryWriter stream, T data) where T: struct, IConvertible
	{
		stream.Write(data.ToString());
	}

	public static void DeserializeEnum<T>(BinaryReader stream, out T data) where T: struct, IConvertible
	{
		data = ToEnum<T>(stream.ReadString());
	}

	/// <summary>
	/// Written as an Int32 count followed by key/value pairs; a null dictionary writes count 0 and
	/// reads back as an empty dictionary, not null.
	/// </summary>
	public static void Serialize(BinaryWriter stream, Dictionary<string, string> data)
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}

		stream.Write(data.Count);

		foreach (KeyValuePair<string, string> pair in data)
		{
			Serialize(stream, pair.Key);
			Serialize(stream, pair.Value);
		}
	}

	public static void Deserialize(BinaryReader stream, out Dictionary<string, string> data)
	{
		int count = stream.ReadInt32();
		data = new Dictionary<string, string>();

		for (int i = 0; i < count; ++i)
		{
            string key = DeserializeString(stream);
			string value = DeserializeString(stream);
            // Assigning through the indexer means a key repeated in the stream keeps its last
            // value instead of throwing.
            data[key] = value;
		}
	}

	public static void Serialize(BinaryWriter stream, Dictionary<string, bool> data)
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}

		stream.Write(data.Count);

		foreach (KeyValuePair<string, bool> pair in data)
		{
			Serialize(stream, pair.Key);
			Serialize(stream, pair.Value);
		}
	}

	public static void Deserialize(BinaryReader stream, out Dictionary<string, bool> data)
	{
		int count = stream.ReadInt32();
		data = new Dictionary<string, bool>();
		
		for (int i = 0; i < count; ++i)
		{
            string key = DeserializeString(stream);
			bool value = DeserializeBool(stream);
            data[key] = value;
		}
	}

	public static void Serialize(BinaryWriter stream, Dictionary<string, int> data)
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}

		stream.Write(data.Count);

		foreach (KeyValuePair<string, int> pair in data)
		{
			Serialize(stream, pair.Key);
			Serialize(stream, pair.Value);
		}
	}

	public static void Deserialize(BinaryReader stream, out Dictionary<string, int> data)
	{
		int count = stream.ReadInt32();
		data = new Dictionary<string, int>();
		
		for (int i = 0; i < count; ++i)
		{
            string key = DeserializeString(stream);
			int value = DeserializeInt(stream);
            data[key] = value;
		}
	}

	/// <summary>
	/// Each value list uses the polymorphic list format of Serialize&lt;T&gt;(List&lt;T&gt;), so
	/// every LogRecorder inside carries a class ID and a presence flag.
	/// </summary>
	public static void Serialize(BinaryWriter stream, Dictionary<string, List<LogRecorder>> data)
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}

		stream.Write(data.Count);

		foreach (KeyValuePair<string, List<LogRecorder>> pair in data)
		{
			Serialize(stream, pair.Key);
			Serialize<LogRecorder>(stream, pair.Value);
		}
	}

	public static void Deserialize(BinaryReader stream, out Dictionary<string, List<LogRecorder>> data)
	{
		int count = stream.ReadInt32();
		data = new Dictionary<string, List<LogRecorder>>();

		for (int i = 0; i < count; ++i)
		{
            string key = DeserializeString(stream);
			List<LogRecorder> value;
			Deserialize<LogRecorder>(stream, out value);
            data[key] = value;
		}
	}

	/// <summary>
	/// Value and reference lists share one layout: an Int32 count, then each element in its own
	/// format; null writes count 0 and reads back as an empty list.
	/// </summary>
	public static void Serialize(BinaryWriter stream, List<Vector3i> data)
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}
		
		stream.Write(data.Count);
		
		for (int i = 0; i < data.Count; ++i)
		{
			Serialize(stream, data[i]);
		}
	}
	
	public static void Deserialize(BinaryReader stream, out List<Vector3i> data)
	{
		int count = stream.ReadInt32();
		data = new List<Vector3i>();
		
		for (int i = 0; i < count; ++i)
		{
			Vector3i o;
			Deserialize(stream, out o);
			data.Add(o);
		}
	}

	public static void Serialize<T>(BinaryWriter stream, List<RefWrapper<T>> data) where T: EntityID
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}
		
		stream.Write(data.Count);
		
		for (int i = 0; i < data.Count; ++i)
		{
			Serialize(stream, data[i]);
		}
	}
	
	public static void Deserialize<T>(BinaryReader stream, out List<RefWrapper<T>> data) where T: EntityID
	{
		int count = stream.ReadInt32();
		data = new List<RefWrapper<T>>();
		
		for (int i = 0; i < count; ++i)
		{
			RefWrapper<T> o;
			Deserialize(stream, out o);
			data.Add(o);
		}
	}

	public static void Serialize<T>(BinaryWriter stream, List<RefDBWrapper<T>> data) where T: DBExport
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}
		
		stream.Write(data.Count);
		
		for (int i = 0; i < data.Count; ++i)
		{
			Serialize(stream, data[i]);
		}
	}
	
	public static void Deserialize<T>(BinaryReader stream, out List<RefDBWrapper<T>> data) where T: DBExport
	{
		int count = stream.ReadInt32();
		data = new List<RefDBWrapper<T>>();
		
		for (int i = 0; i < count; ++i)
		{
			RefDBWrapper<T> o;
			Deserialize(stream, out o);
			data.Add(o);
		}
	}

	public static void Serialize(BinaryWriter stream, List<string> data)
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}
		
		stream.Write(data.Count);
		
		for (int i = 0; i < data.Count; ++i)
		{
			Serialize(stream, data[i]);
		}
	}
	
	public static void Deserialize(BinaryReader stream, out List<string> data)
	{
		int count = stream.ReadInt32();
		data = new List<string>();
		
		for (int i = 0; i < count; ++i)
		{
			string o;
			Deserialize(stream, out o);
			data.Add(o);
		}
	}
	
	public static void Serialize(BinaryWriter stream, List<int> data)
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}
		
		stream.Write(data.Count);
		
		for (int i = 0; i < data.Count; ++i)
		{
			Serialize(stream, data[i]);
		}
	}
	
	public static void Deserialize(BinaryReader stream, out List<int> data)
	{
		int count = stream.ReadInt32();
		data = new List<int>();
		
		for (int i = 0; i < count; ++i)
		{
			int o;
			Deserialize(stream, out o);
			data.Add(o);
		}
	}

	/// <summary>
	/// Each element is written as its name string, the same way SerializeEnum writes one value.
	/// </summary>
	public static void SerializeEnumList<T>(BinaryWriter stream, List<T> data) where T: struct, IConvertible
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}

		stream.Write(data.Count);

		for (int i = 0; i < data.Count; ++i)
		{
			stream.Write(data[i].ToString());
		}
	}
	
	/// <summary>
	/// Names that match no member become default(T), so the list keeps its written length.
	/// </summary>
	public static void DeserializeEnumList<T>(BinaryReader stream, out List<T> data) where T: struct, IConvertible
	{
		int count = stream.ReadInt32();
		data = new List<T>();
		
		for (int i = 0; i < count; ++i)
		{
			string check = stream.ReadString();
			data.Add(ToEnum<T>(check));
		}
	}

	/// <summary>
	/// A non-null element is written as an Int32 class ID followed by the presence flag and body
	/// from Serialize&lt;T&gt;(T); a null element is written as ID -1 alone. For example, two
	/// elements of a type with ID 30 give: count 2, 30, true, body, 30, true, body.
	/// </summary>
	public static void Serialize<T>(BinaryWriter stream, List<T> data) where T : IMHSerializer, new()
	{
		if (data == null)
		{
			stream.Write(0);
			return;
		}
		
		stream.Write(data.Count);
		
		for (int i = 0; i < data.Count; ++i)
		{
			if (data[i] == null)
			{
				int n = -1;
				stream.Write(n);
			}
			else
			{
				// The ID comes from the type argument T, so every element of one list gets the
				// same ID whatever its runtime class.
				stream.Write(GetClassID(data[i]));
	 			Serialize(stream, data[i]);
			}
		}
	}
	
	public static void Deserialize<T>(BinaryReader stream, out List<T> data) where T : IMHSerializer, new()
	{
		int count = stream.ReadInt32();
		data = new List<T>();
		
		for (int i = 0; i < count; ++i)
		{
			// ID -1 marks a null element with nothing after it; IDs at or above the table size
			// also add default(T) and read nothing more.
			int type = stream.ReadInt32();
			
			if (type == -1 || type >= classToIndex.Count)
			{
				data.Add(default(T));
				continue;
			}
			else
			{
				// CreateClass consumes the presence flag and the body; if the object it returns is
				// not a T, default(T) is added in its place.
				object obj = CreateClass<T>(stream, type);
				data.Add(obj is T ? (T)obj : default(T));
			}
		}
	}
	
	/// <summary>
	/// Looks up typeof(T), the type argument, not data.GetType(), so a subclass passed through a
	/// base-typed T gets the base class's ID. When T is not in classToIndex it logs an error and
	/// returns -1.
	/// </summary>
	public static int GetClassID<T>(T data) where T : IMHSerializer,new()
	{
		Type t = typeof(T);
		int found = classToIndex.IndexOf(t);
		
		if (found < 0)
		{
			Debug.LogError("Missing class type! " + t.ToString());
		}

		return found;
	}
	
	/// <summary>
	/// Reads the presence flag written by Serialize&lt;T&gt;(T), builds an empty instance for the
	/// class ID, and fills it from the stream only when the flag is true. When the flag is false
	/// the fresh, unfilled instance is still returned instead of null.
	/// </summary>
	public static IMHSerializer CreateClass<T>(BinaryReader stream, int type) where T : IMHSerializer, new()
	{
		bool serialize = stream.ReadBoolean();
		IMHSerializer result = null;

		// Case numbers mirror positions in classToIndex; for example, ID 21 creates an Item,
		// matching the Item entry at index 21.
		switch (type)
		{
		case 0:
		{
			result = new TagAdvanced();
			break;
		}
        case 1:
        {
            result = new AdventureObject();
            break;
        }
        case 2:
        {
            result = new MasterObject();
            break;
        }
        case 3:
        {
            result = new PhaseObject();
            break;
        }
        case 4:
        {
            result = new AdventureCharacterCreation();
            break;
        }
        case 5:
        {
            result = new AdventureFilter();
            break;
        }
        case 6:
        {
            result = new AdventureFilterCase();
            break;
        }
        case 7:
        {
            result = new AdventureInstanceCreation();
            break;
        }
        case 8:
        {
            result = new AdventureListInstanceModificationDetail();
            break;
        }
        case 9:
        {
            result = new AdventureListInstanceModifier();
            break;
        }
        case 10:
        {
            result = new AdventureLogic();
            break;
        }
        case 11:
        {
            result = new AdventureLogicResult();
            break;
        }
        case 12:
        {
            result = new AdventureModifier();
            break;
        }
        case 13:
        {
            result = new AdventureModifierResult();
            break;
        }
        case 14:
        {
            result = new AdventureProcessing();
            break;
        }
        case 15:
        {
            result = new ObjectWithName();
            break;
        }
        case 16:
        {
            result = new EntityID();
            break;
        }
        case 17:
        {
            result = new Attributes();
            break;
        }
        case 18:
        {
            result = new Character();
            break;
        }
        case 19:
        {
            result = new CountEntityBase();
            break;
        }
        case 20:
        {
            result = new EntityBase();
            break;
        }
        case 21:
        {
            result = new Item();
            break;
        }
        case 22:
        {
            result = new TaskInstance();
            break;
        }
        case 23:
        {
            result = new Expedition();
            break;
        }
        case 24:
        {
            result = new Player();
            break;
        }
        case 25:
        {
            result = new Settlement();
            break;
        }
        case 26:
        {
            result = new VirtualGroup();
            break;
        }
        case 27:
        {
            result = new GameStatsData();
            break;
        }

        case 28:
        {
            result = new PlayerProfile();
            break;
        }

        case 29:
        {
            result = new SaveStructure();
            break;
        }

		case 30:
		{
			result = new LogRecorder();
			break;
		}
		
		case 31:
		{
			result = new ModificationRecord();
			break;
		}

		case 32:
		{
			result = new RiverData();
			break;
		}

		case 33:
		{
			result = new ForegroundData();
			break;
		}

		case 34:
		{
			result = new Hex();
			break;
		}

		case 35:
		{
			result = new AdventurePlayerCustomTagModification();
			break;
		}

		case 36:
		{
			result = new ItemData();
			break;
		}
		
		// Reached for IDs outside 0 to 36, such as negative values other than -1, after the flag
		// has already been read.
		default:
		{
			return null;
		}
		}

		if (serialize)
		{
			result.Deserialize(stream);
		}

		return result;
	}
	
	/// <summary>
	/// Linear search comparing each defined member's ToString() with value; any unmatched name,
	/// including an empty one, yields default(T), the zero value. With members A=0 and B=1, "B"
	/// gives B and "C" gives A.
	/// </summary>
	public static T ToEnum<T>(string value) where T: struct, IConvertible
	{
		foreach (T item in Enum.GetValues(typeof(T)))
		{
			if (item.ToString() == value)
			{
				return item;
			}
		}
		
		return default(T);
	}

	/// <summary>
	/// A leading bool records presence: false alone for null, or true followed by the object's own
	/// Serialize output.
	/// </summary>
	public static void Serialize<T>(BinaryWriter stream, T data) where T: IMHSerializer, new()
	{
		if (data == null)
		{
			stream.Write(false);
			return;
		}

		stream.Write(true);
		data.Serialize(stream);
	}

	public static void Deserialize<T>(BinaryReader stream, out T data) where T : IMHSerializer, new()
	{
		// Despite its name, isNull is true when an object follows; true builds a new T that reads
		// its own body, and false yields default(T) without reading further.
		bool isNull = stream.ReadBoolean();
		
		if (isNull)
		{
			data = new T();
			data.Deserialize(stream);
		}
		else
		{
			data = default(T);
		}
	}
	#endregion
}
