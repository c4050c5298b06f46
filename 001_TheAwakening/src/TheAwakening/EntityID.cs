using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;

namespace TheAwakening
{
	/// <summary>
	/// Base for everything with an ID. Positive IDs are runtime instances and negative IDs are
	/// library items, both tracked weakly in library.
	/// </summary>
	[ProtoContract]
	[ProtoInclude(100, typeof(GroupBase))]
	[ProtoInclude(101, typeof(EntityBase))]
	[ProtoInclude(102, typeof(TaskInstance))]
	public class EntityID : IMHSerializer
	{
		public static int NEXT_ID = 1;
		public static int NEXT_LIBRARY_ID = 1;
		public static Dictionary<int, WeakReference> library = new Dictionary<int, WeakReference>();

		[ProtoMember(2)]
		public int hash;
		private int id;

		[ProtoMember(1)]
		public int ID
		{
			get
			{
				return id;
			}
			set
			{
				// Unregisters the old ID only when this object owns it, so it cannot remove
				// another object that reused the same ID.
				if (library.ContainsKey(id) && library[id].Target == (object)this)
				{
					library.Remove(id);
				}
				id = value;
				library[id] = new WeakReference(this);
			}
		}

		public EntityID()
		{
		}

		~EntityID()
		{
			// The engine's runtime logs an exception thrown by a finalizer and goes on; .NET would
			// end the process, so it is logged here the same way.
			try { ClearOut(); }
			catch (Exception e) { UnityEngine.Debug.LogException(e); }
		}

		public void ProduceID(bool libraryItem = false)
		{
			if (libraryItem)
			{
				// Library IDs count downward: -1, -2 and so on.
				ID = -1 * NEXT_LIBRARY_ID++;
				if (this is Item)
				{
					ProduceHash(this as Item);
				}
			}
			else
			{
				ID = NEXT_ID++;
			}
		}

		public void ProduceHash(Item item)
		{
			if (item.sourceRecipe != null)
			{
				// With a source recipe the hash mixes both materials' tag names, so two of the
				// same item from different materials hash differently.
				hash = item.name.GetHashCode() ^ item.material1.tag.name.GetHashCode() ^ item.material2.tag.name.GetHashCode();
			}
			else
			{
				hash = item.name.GetHashCode();
			}
		}

		public virtual void ClearOut()
		{
			if (library.ContainsKey(id) && library[id].Target == (object)this)
			{
				library.Remove(id);
			}
			// cleared once: the finalizer must not clear it again (a group's entities are gone)
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Removes all non-library entries (non-negative IDs) from the library.
		/// </summary>
		public static void ClearLibrary()
		{
			// Collects first so finalizers of dead objects run ClearOut before the remaining
			// entries are dropped.
			GC.Collect();
			GC.WaitForPendingFinalizers();

			List<int> toRemove = new List<int>();
			foreach (KeyValuePair<int, WeakReference> pair in library)
			{
				// Only runtime entries are removed. Negative library IDs survive, and NEXT_ID is
				// not reset.
				if (pair.Key >= 0)
				{
					toRemove.Add(pair.Key);
				}
			}

			foreach (int key in toRemove)
			{
				library.Remove(key);
			}
		}

		public override void Serialize(BinaryWriter stream)
		{
			MHSerializer.Serialize(stream, ID);
			MHSerializer.Serialize(stream, hash);
		}

		public override void Deserialize(BinaryReader stream)
		{
			ID = MHSerializer.DeserializeInt(stream);
			MHSerializer.Deserialize(stream, out hash);
		}
	}
}
