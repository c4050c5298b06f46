/*
 * Models a map group that holds stacks of counted entities (characters, items and buildings) and
 * runs its per-turn bookkeeping. That covers moving stacks between groups, eating food and burning
 * fuel, healing and wound deaths, movement points and encumbrance, gathering areas and crafting or
 * building tasks. Stacks arrive through AddEntity, which pulls the requested count out of the
 * entity's current group via SplitAndGet, merges it into a matching stack or adds a new one, and
 * points the entity's group reference here. A static per-owner cache is rebuilt from the
 * settlement and expedition lists while ownedGroupsDirty is set. UpdateGroupType reshapes a group
 * after its contents change. Saving uses protobuf members and a hand-ordered Serialize/Deserialize
 * pair.
 */
using HoneyFramework;
using System.Collections.Generic; // Introducing the Generic Collection
using ProtoBuf;

namespace TheAwakening
{
	/// <summary>
	/// Only Settlement and Expedition are registered as protobuf subtypes, with tags 100 and 101.
	/// </summary>
	[ProtoContract]
	[ProtoInclude(100, typeof(Settlement))]
	[ProtoInclude(101, typeof(Expedition))]
	abstract public class GroupBase : EntityID
	{
		/// <summary>
		/// MAX doubles as the count of real owners when GetGroups builds its cache, and as the "not
		/// yet set" value of _owner.
		/// </summary>
		public enum GroupOwner { Player, AI, Noone, Static , MAX}; // AI is cool :D

		//============ SERIALIZABLE FIELDS
		[ProtoMember(6)]
		public string Source_s
		{
			// The spawn source is stored as a string through SaveUtils and turned back into a
			// reference when the property is set during loading.
			get { return SaveUtils.Save<SpawnSettlement>(source); }
			set { source = SaveUtils.Load<SpawnSettlement>(value); }
		}

		[ProtoMember(7)]
		public string GroupSource_s
		{
			get { return SaveUtils.Save<Group>(groupSource); }
			set { groupSource = SaveUtils.Load<Group>(value); }
		}
		//=======================

		[ProtoMember(2)]
		public int visibilityRadius = 2;

		/// <summary>
		/// Each stack pairs one entity with a count; the entity's group reference is expected to
		/// point back at this group, as SanityCheck verifies.
		/// </summary>
		[ProtoMember(3)]
		public List<CountEntityBase> entities = new List<CountEntityBase>();

		[ProtoMember(4)]
		public bool isVisible = true;

		[ProtoMember(5)]
		public bool groupHadFuel;

		[ProtoMember(8)]
		public Vector3i startingPosition;

		/// <summary>
		/// Movement points for groups not owned by the player; player groups take their MP from
		/// their characters instead (see GetMP).
		/// </summary>
		[ProtoMember(9)]
		public int mpLeft;

		[ProtoMember(10)]
		public int maxMP = 6;

		[ProtoMember(11)]
		public string name = string.Empty;

		[ProtoMember(12)]
		public List<TaskInstance> groupTasks = new List<TaskInstance>();

		[ProtoMember(13)]
		public string linkedEvent = string.Empty;

		/// <summary>
		/// Starts at MAX, so a group has no real owner until Owner or Owner_s assigns one.
		/// </summary>
		private GroupOwner _owner = GroupOwner.MAX;

		/// <summary>
		/// The owner is saved as its enum text rather than as a number.
		/// </summary>
		[ProtoMember(15)]
		public string Owner_s
		{
			get { return SaveUtils.SaveEnum<GroupOwner>(_owner); }
			set { _owner = SaveUtils.LoadEnum<GroupOwner>(value);  }
		}

		/// <summary>
		/// Items the group must not burn as fuel; lookups compare the wrapped reference, so two
		/// equal but distinct items are listed separately.
		/// </summary>
		[ProtoMember(16)]
		public List<RefWrapper<Item>> forbiddenFuel = new List<RefWrapper<Item>> ();

		[ProtoMember(17)]
		public List<RefWrapper<Item>> forbiddenFood = new List<RefWrapper<Item>> ();

		/// <summary>
		/// Hexes this group gathers from, filled by GetGatheringArea; null means it has to be
		/// recomputed.
		/// </summary>
		[ProtoMember(18)]
		public List<Vector3i> ownedHexes = new List<Vector3i>();

		[ProtoMember(19)]
		public int spawnScaleBonus = 0;

		/// <summary>
		/// While these flags are false, AddEntity puts each newly arriving food or fuel item on the
		/// forbidden list.
		/// </summary>
		[ProtoMember(20)]
		public bool newFuelConsumptionMode = false;

		[ProtoMember(21)]
		public bool newFoodConsumptionMode = false;

		//------------------------------

		public Tag linkedEventTag;

		/// <summary>
		/// Null until RefreshCurentlyAvaliableCraftingResoures fills it.
		/// </summary>
		public Dictionary<Tag, int> craftingResourcesAvaliable;

		/// <summary>
		/// Not serialized, so PostLoadProcess rebuilds it for player settlements after loading.
		/// </summary>
		public Dictionary<Tag, int> groupBuildingModifiers = new Dictionary<Tag, int>();

		public List<GroupBase> attackedThisTurnTargets = new List<GroupBase>();

		public string LinkedEvent {
			get { return linkedEvent; }
			// Registers for a panel update only when the text actually changes.
			set { if(linkedEvent != value){ linkedEvent = value; GUIManager.RegisterForPanelUpdate(this as GroupBase); } }
		}

		public GroupOwner Owner {
			get {return _owner; }
			set {
				// Every assignment marks the owner cache dirty, because GetGroups groups by owner.
				_owner = value;
				GUIManager.RegisterForPanelUpdate(this as GroupBase);
				ownedGroupsDirty = true;
			}
		}

		public SpawnSettlement source;

		public Group groupSource;

		/// <summary>
		/// Restores each entity's group back-reference after loading before the entity runs its own
		/// post-load step; player settlements also recompute building modifiers, which are not
		/// saved.
		/// </summary>
		public void PostLoadProcess()
		{
			foreach (var c in entities)
			{
				c.entity.group = this;
				c.entity.PostLoadingProcess();
			}

			if( (this as Settlement) != null )
			{
				if( Owner == GroupOwner.Player )
				{
					UpdateGroupBuildingModifiers();
				}
			}
		}

		abstract public Vector3i GetPosition();

		/// <summary>
		/// Shared across all groups: owner -&gt; settlements of that owner followed by its
		/// expeditions.
		/// </summary>
		protected static Dictionary<GroupOwner, List<GroupBase>> ownedGroups = new Dictionary<GroupOwner, List<GroupBase>>();
		protected static bool ownedGroupsDirty = true;

		/// <summary>
		/// Returns the cached list itself, so callers share it. When dirty, it rebuilds one list
		/// for every owner from Player up to MAX (excluding MAX) by filtering the global settlement
		/// and expedition lists.
		/// </summary>
		static public List<GroupBase> GetGroups(GroupOwner owner)
		{
			if(ownedGroupsDirty)
			{
				ownedGroupsDirty = false;

				ownedGroups.Clear();
				for(int i=0; i < (int)GroupOwner.MAX; i++)
				{
					GroupOwner o = (GroupOwner)i;

					List<GroupBase> tmp_o = new List<GroupBase>();

					List<Settlement> tmp_s = Settlement.settlements.FindAll(delegate(Settlement obj) {return obj.Owner == o;});
					tmp_s.ForEach(delegate(Settlement obj) {tmp_o.Add(obj);});

					List<Expedition> tmp_e = Expedition.expeditions.FindAll(delegate(Expedition obj) {return obj.Owner == o;});
					tmp_e.ForEach(delegate(Expedition obj) {tmp_o.Add(obj);});
				
			
					ownedGroups[o] = tmp_o;
				}
			}
			return ownedGroups[owner];
		}

		/// <summary>
		/// Finds the first group of this owner at pos that is a settlement or a camping expedition;
		/// it returns null when there is none. Moving expeditions are ignored.
		/// </summary>
		static public GroupBase CampOrSettlement(Vector3i pos, GroupOwner owner)
		{
			GroupBase result = GetGroups(owner).Find(delegate(GroupBase obj) {return 
					((obj as Settlement != null) 
					 || ((obj as Expedition != null) && ((obj as Expedition).IsCamping))
					) && (obj.GetPosition() == pos);});
			return result;
		}

		/// <summary>
		/// Empties the owner cache and forgets the ground container.
		/// </summary>
		static public void ClearGroups()
		{
			ownedGroups.Clear();
			groundInstance = null;
		}

		/// <summary>
		/// Each entity is cleared before the stack list is dropped; the list is null afterwards.
		/// </summary>
		public override void ClearOut()
		{
			foreach(var e in entities)
				e.entity.ClearOut();
			
			entities = null;

			base.ClearOut();
		}

		/// <summary>
		/// "---" counts as no event, as do null and empty text.
		/// </summary>
		public bool HaveLinkedEvent()
		{
			return (linkedEvent != null) && (linkedEvent.Length > 0) && (linkedEvent != "---");
		}

		virtual public void RefreshMarker()
		{
		}

		public void ClearMarker()
		{
			HexMarkers.ClearMarkerLayer(GetPosition(), HexMarkers.Layer.Ownership);
		}

		public void ClearMarkerAt(Vector3i pos)
		{
			HexMarkers.ClearMarkerLayer(pos, HexMarkers.Layer.Ownership);
		}

		// ============================== Special Panels

		protected List<Panel> specialMarkers = new List<Panel>();

		/// <summary>
		/// Moving a panel to the last sibling in its parent puts it on top of its siblings in the
		/// UI draw order.
		/// </summary>
		public void SetPanelToTop()
		{
			foreach(Panel p in specialMarkers)
			{
				p.gameObject.transform.SetAsLastSibling();
			}
		}

		public void SetVisibilityForMarkerPanels(bool alpha)
		{
			// Quest panels stay visible whatever alpha is.
			if(GetEncounterMode() == EncounterMode.Quest)
				return; // Don't hide quests

			if(alpha)
			{
				// When showing and nothing is attached yet, it asks the GUI to refresh this
				// group's panels instead of attaching panels itself.
				if(specialMarkers.Count == 0)
					GUIManager.RegisterForPanelUpdate(this as GroupBase);
			}
			else
			{
				// Runs backwards because RemovePanel shrinks the list on each hit.
				for(int i=specialMarkers.Count-1; i >= 0; i--)
				{
					Panel p = specialMarkers[i];
					if(p != null)
					{
						// Removing and closing
						RemovePanel(p);
						p.ClosePanel();
					}
				}
			}
		}

		/// <summary>
		/// Only AI-owned groups get the enemy marker; other owners leave the marker untouched.
		/// </summary>
		public void SetMarker()
		{
			if(Owner == GroupOwner.AI)
				HexMarkers.SetMarkerType(GetPosition(), HexMarkers.MarkerType.Enemy);
		}

		// ============================== Group Operations

		public void TransferToGroup(GroupBase target, bool destroySourceGroupAfterwards = false)
		{
			// Moves characters first, then every non-building stack. Because AddEntity splits
			// stacks out of this group, characters are gone by the second pass. The lists are
			// copies from FindAll, so removing entries during ForEach is allowed. Buildings never
			// move, so a group that owns buildings is not destroyed.
			if(target != this)
			{
				var stuffToMove = GetCharacters();
				stuffToMove.ForEach(delegate(CountEntityBase obj) { target.AddEntity(obj.entity, obj.count);});

				stuffToMove = GetNonBuildings();
				stuffToMove.ForEach(delegate(CountEntityBase obj) { target.AddEntity(obj.entity, obj.count);});

				if(destroySourceGroupAfterwards && (entities.Count == 0))
					DestroyObject();
			}
		}

		/// <summary>
		/// Each category is a separate FindAll copy: equipment without the building tag, food
		/// without the building tag, and everything else that is not a character, equipment, food
		/// or building. ignoreEquipedEquipment keeps items that a character owns. Buildings are
		/// never moved, so a source holding one survives destroySourceGroupAfterwards.
		/// </summary>
		public void TransferToGroup(GroupBase target, bool ignoreCharacters, bool ignoreEquipment, bool ignoreEquipedEquipment, bool ignoreFood, bool ignoreAllElse, bool destroySourceGroupAfterwards)
		{
			if(target != this)
			{
				if(!ignoreCharacters)
				{
					var stuffToMove = GetCharacters();
					stuffToMove.ForEach(delegate(CountEntityBase obj) { target.AddEntity(obj.entity, obj.count);});
				}

				if(!ignoreEquipment)
				{
					var stuffToMove = entities.FindAll(delegate(CountEntityBase obj) { return obj.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_EQUIPMENT) && !obj.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING);});
					if(ignoreEquipedEquipment)
					{
						stuffToMove = stuffToMove.FindAll(delegate(CountEntityBase obj) { return obj.entity.GetAsItem().owner == null;});
					}

					stuffToMove.ForEach(delegate(CountEntityBase obj) { target.AddEntity(obj.entity, obj.count);});
				}

				if(!ignoreFood)
				{
					var stuffToMove = entities.FindAll(delegate(CountEntityBase obj) { return obj.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD) && !obj.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING);});
					stuffToMove.ForEach(delegate(CountEntityBase obj) { target.AddEntity(obj.entity, obj.count);});
				}

				if(!ignoreAllElse)
				{
					var stuffToMove = entities.FindAll(delegate(CountEntityBase obj) { return (obj.entity as Character == null) && !obj.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_EQUIPMENT) && !obj.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD) && !obj.entity.GetBaseAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING);});
					stuffToMove.ForEach(delegate(CountEntityBase obj) { target.AddEntity(obj.entity, obj.count);});
				}

				if(destroySourceGroupAfterwards && (entities.Count == 0))
					DestroyObject();
			}
		}

		/// <summary>
		/// Takes count units of entity out of this group. It returns null when the stack is smaller
		/// than count. When it matches, the whole stack object is returned after clearing
		/// forbidden-list entries and the group reference. When the stack is larger, it is reduced
		/// and a fresh clone stack is returned. For a stack of 5 and a count of 2, the group keeps
		/// 3 and the caller gets a new stack of 2 whose entity has no group.
		/// </summary>
		public CountEntityBase SplitAndGet(EntityBase entity, int count)
		{
			var ceb = entities.Find(delegate(CountEntityBase obj) { return obj.entity.Equals(entity);}  );
			if(entity as Character != null)
				charactersChanged = true;

			if(ceb.count < count)
				return null;
			else 
			if(ceb.count == count)
			{
				entities.Remove(ceb);
				RemoveForbiddenFoodList(ceb.entity);
				RemoveForbiddenFuelList(ceb.entity);
				ceb.entity.group = null;
				return ceb;
			}
			{
				int old = ceb.count;
				ceb.count = old-count;
			}

			// The partial case clones the entity as an Item and clears the clone's group through
			// the nested initializer.
			return new CountEntityBase((ceb.entity as Item).Clone()){count = count, entity ={group = null}};
		}

		public CountEntityBase AddEntity(EntityBase entity)
		{
			return AddEntity(entity, 1);
		}

		/// <summary>
		/// Logs and returns null for a null entity; a library item is only logged and still added.
		/// </summary>
		public CountEntityBase AddEntity(EntityBase entity, int count)
		{
			if(entity == null)
			{
				UnityEngine.Debug.LogError("adding NULL to the group is incorrect");
				return null;
			}

			if((entity != null) && (entity.libraryItem))
			{
				UnityEngine.Debug.LogError(entity.GetName()+" is assigned to group, but its a library item! group: "+name);
			}

			// An entity already in this group returns its existing unequipped stack without
			// changing any count.
			if(entity.group.Get() == this)
			{
				var tmpCeb = entities.Find(delegate(CountEntityBase obj) { return ((obj.entity as Item == null) || ((obj.entity as Item).owner == null)) && obj.entity.Equals(entity);} );
				return tmpCeb;
			}
			ownedGroupsDirty = true;


			// Adding a character flags the actor for rebuilding; an item worn by someone in
			// another group is unequipped first.
			if(entity as Character != null)
				charactersChanged = true;
			else
			if(entity as Item != null)
			{
				// If wearing it, force unwear
				Item item = (entity as Item);
				if((item.owner != null) && (item.owner.group.Get() != this))
				{
					item.UnEquip(false);
				}

				// Update All Food Stats:
				if(item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD))
				{
					// New food changes what characters can eat, so each character is marked to
					// recompute its equipment state.
					GetCharacters().ForEach(delegate(CountEntityBase obj) { obj.entity.GetAsCharacter().equipmentChanged = true;});
				}
			}

			// What if belongs to another group
			if(entity.group.Get() != null)
			{
				// Takes exactly count units from the old group; the entity may now be a clone made
				// by SplitAndGet.
				var ceb2 = entity.group.Get().SplitAndGet(entity, count);
				if(ceb2 == null)
				{
					UnityEngine.Debug.LogError("error while splitting stack!");
					return null;
				}
				entity = ceb2.entity;
			}

			// Only unequipped stacks are merged; equipped items keep their own stack. A merge
			// returns before the forbidden-list and UpdateAfterGroupChange steps below.
			var tmpCeb2 = entities.Find(delegate(CountEntityBase obj) { return ((obj.entity as Item == null) || ((obj.entity as Item).owner == null)) && obj.entity.Equals(entity);} );
			if(tmpCeb2 != null)
			{
				tmpCeb2.count += count;
				return tmpCeb2;
			}

			entity.group = this;
			tmpCeb2 = new CountEntityBase(entity, count);
			entities.Add(tmpCeb2);

			// toggle forbidden food/fuel off when new stuff arrives if off
			if(tmpCeb2.entity as Item != null)
			{
				Item item = (tmpCeb2.entity as Item);

				// In the older consumption mode, fresh food and fuel start as forbidden until the
				// player allows them.
				if(!newFoodConsumptionMode)
				{
					if( item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD)
						&& ! forbiddenFood.Contains(item)
					)
					{
						forbiddenFood.Add(item);
					}
				}

				if(!newFuelConsumptionMode)
				{
					// New fuel stuff:
					if(item.sourceTag != null)
						if( item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FUEL) 
							|| item.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BRANCH)
						)
						{
							if(! forbiddenFuel.Contains(item))
							{
								forbiddenFuel.Add(item);
							}
						}
				}
			}

			// Only reached for a newly created stack.
			entity.UpdateAfterGroupChange();

			return tmpCeb2;
		}

		public List<CountEntityBase> GetEntityList()
		{
			return entities;
		}

		/// <summary>
		/// Unequips a worn item before the stack is removed; it returns false if the stack is not
		/// in this group.
		/// </summary>
		public bool RemoveStack(CountEntityBase ceb)
		{
			if(entities.Contains(ceb))
			{
				Item item = ceb.entity as Item;
				if(item != null)
				{
					if(item.owner != null)
					{
						item.UnEquip(false);
					}
				}
				entities.Remove(ceb);
				if(ceb.entity as Character != null)
					charactersChanged = true;
				return true;
			}
			return false;
		}

		virtual public HoneyFramework.Actor GetMainActor()
		{
			return null;
		}

		/// <summary>
		/// The base version only clears the flag and drops workers who left; subclasses extend it.
		/// </summary>
		virtual public void RebuildActor()
		{
			charactersChanged = false;
			CleanWorkersWhoLeft();
		}

		public void CleanWorkersWhoLeft()
		{
			// An expedition that is on the move has no tasks at all.
			if( ((this as Expedition) != null) && (!(this as Expedition).isCamping) )
			{
				if(groupTasks.Count > 0)
					groupTasks.Clear();
			}

			foreach(var t in groupTasks)
				if(t.workers != null)
					for(int i=0; i < t.workers.Count; i++)
					{
						// Drops each worker whose character now belongs to another group; i--
						// keeps the loop on the index that the next worker shifted into.
						if(t.workers[i].Get().group.Get() != this)
						{
							t.workers.RemoveAt(i);
							i--;
						}
					}
		}

		/// <summary>
		/// Marks the owner cache dirty and drops the selection if it pointed here; subclasses
		/// extend this.
		/// </summary>
		virtual public void DestroyObject()
		{
			ownedGroupsDirty = true;
			if(Gameplay.SelectedExpedition == this)
			{
				Gameplay.SelectedExpedition = null;
			}
		}

		virtual public void AttachPanel(Panel p)
		{
			// Ignores null panels and panels whose status is Closing or later in the enum order.
			if((p == null) || (p.Status >= Panel.PanelStatus.Closing))
				return;
			else
			{
				// A panel already present stops the method. A panel with the same name is removed
				// and closed and then replaced; the loop breaks there because the list was just
				// modified.
				for(int i=0; i < specialMarkers.Count; i++)
				{
					var o = specialMarkers[i];
					if(p == o)
					{
						return;
					}

					if(o == null)
					{
						UnityEngine.Debug.Log("-null-"+specialMarkers.Count);
						continue;
					}

					if(o.name == p.name)
					{
						RemovePanel(o);
						o.ClosePanel();
						break; // foreach not working anymore D:
					}
				}
				specialMarkers.Add(p);
			}
		}

		/// <summary>
		/// Closes every attached panel whose name starts with s. It walks backwards, and the bounds
		/// check skips any index left past the end if the list shrank by more than one entry.
		/// </summary>
		virtual public void CloseAttachedPanelsStarting(string s)
		{
			for(int i=specialMarkers.Count-1; i >= 0; i--)
			{
				if(i >= specialMarkers.Count)
					continue;

				var o = specialMarkers[i];
				if(o.name.StartsWith(s))
				{
					RemovePanel(o);
					o.ClosePanel();
				}
			}
		}

		virtual public void RemovePanel(Panel p)
		{
			if(specialMarkers.Contains(p))
			{
				specialMarkers.Remove(p);
			}
		}

		virtual public List<Vector3i> GetVisibleLocations()
		{
			return GetVisibleLocations(GetPosition());
		}

		public List<Vector3i> GetVisibleLocations(Vector3i from)
		{
			// At night an expedition without the night-vision bonus loses 1 hex of sight, or 2 at
			// midnight; for a radius of 3 that gives 1 at midnight. Settlements keep their full
			// radius.
			if(WeatherManager.GetInstance().IsNight() && (this as Expedition != null) && !Player.HaveGodBonus(Player.GodBonusses.NIGHT_VISION))
			{
				int m = (WeatherManager.GetInstance().IsMidnight()) ? 2 : 1;
				return HexNeighbors.GetRange(from, GetVisibilityRadius() - m);
			}

			return HexNeighbors.GetRange(from, GetVisibilityRadius());
		}

		/// <summary>
		/// Whole turns of food: usable food units divided by the number of characters, using
		/// integer division. For 10 units and 3 characters the result is 3. With no characters it
		/// gives 0.
		/// </summary>
		public int GetFoodSuppliesTime()
		{
			var chars = GetCharacters();
			if(chars.Count < 1)
				return 0;

			return CountEntityBase.CountAllInstances(GetFilteredFood()) / chars.Count;
		}

		/// <summary>
		/// Excludes buildings and anything on the forbidden food list; GetFood below is the same
		/// filter without the forbidden check.
		/// </summary>
		public List<CountEntityBase> GetFilteredFood()
		{
			return GetEntityList().FindAll(delegate(CountEntityBase obj) { return (obj.entity != null) && obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD) && !obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING) && !IsForbiddenFood(obj.entity);});
		}

		public List<CountEntityBase> GetFood()
		{
			return GetEntityList().FindAll(delegate(CountEntityBase obj) { return (obj.entity != null) && obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FOOD) && !obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BUILDING);});
		}

		/// <summary>
		/// Compares by reference with the wrapped item, not by Equals.
		/// </summary>
		public bool IsForbiddenFood(EntityBase e)
		{
			return forbiddenFood.FindIndex(delegate(RefWrapper<Item> obj) { return obj.Get() == e; }) > -1;
		}

		/// <summary>
		/// Characters are marked changed so their food status follows the new list; the fuel
		/// variants do not do this.
		/// </summary>
		public void RemoveForbiddenFoodList(EntityBase eb)
		{
			var item = eb as Item;
			if(item == null)
				return;

			int index = forbiddenFood.FindIndex(o => (o.Get() == item));

			if(index > -1)
			{
				forbiddenFood.RemoveAt(index);
				GetCharacters().ForEach(delegate(CountEntityBase obj) { obj.entity.GetAsCharacter().equipmentChanged = true;}); // Update food statuses for everyone
			}
		}

		public void AddToForbiddenFoodList(EntityBase eb)
		{
			var item = eb as Item;
			if(item == null)
				return;

			int index = forbiddenFood.FindIndex(o => (o.Get() == item));
			if(index < 0)
			{
				forbiddenFood.Add(new RefWrapper<Item>(item));
				GetCharacters().ForEach(delegate(CountEntityBase obj) { obj.entity.GetAsCharacter().equipmentChanged = true;});
			}
		}

		/// <summary>
		/// 1 to 3 turns is "low"; 0 is reported by NoFood instead, which also covers groups with no
		/// characters.
		/// </summary>
		public bool LowFood()
		{
			var fs = GetFoodSuppliesTime();
			return (fs > 0) && (fs <= 3);
		}

		public bool NoFood()
		{
			var fs = GetFoodSuppliesTime();
			return (fs == 0);
		}

		/// <summary>
		/// Unlike food, this is the raw number of usable fuel units, not divided by anything.
		/// </summary>
		public int GetFuelSuppliesTime()
		{
			return CountEntityBase.CountAllInstances(GetFilteredFuel());
		}

		/// <summary>
		/// Fuel is any item with a source tag that carries the fuel or branch tag and is not
		/// forbidden.
		/// </summary>
		public List<CountEntityBase> GetFilteredFuel()
		{
			var fuel = GetEntityList();
			return fuel.FindAll(delegate(CountEntityBase obj) { return (obj.entity as Item != null) && !IsForbiddenFuel(obj.entity) && ((obj.entity as Item).sourceTag != null) && (obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FUEL) || obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BRANCH));});
		}

		public List<CountEntityBase> GetFuel()
		{
			var fuel = GetEntityList();
			return fuel.FindAll(delegate(CountEntityBase obj) { return (obj.entity as Item != null) && ((obj.entity as Item).sourceTag != null) && (obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_FUEL) || obj.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_BRANCH));});
		}

		public bool IsForbiddenFuel(EntityBase e)
		{
			return forbiddenFuel.FindIndex(delegate(RefWrapper<Item> obj) { return obj.Get() == e; }) > -1;
		}

		public void RemoveForbiddenFuelList(EntityBase eb)
		{
			var item = eb as Item;
			if(item == null)
				return;

			int index = forbiddenFuel.FindIndex(o => (o.Get() == item));

			if(index > -1)
			{
				forbiddenFuel.RemoveAt(index);
			}
		}

		public void AddToForbiddenFuelList(EntityBase eb)
		{
			var item = eb as Item;
			if(item == null)
				return;

			int index = forbiddenFuel.FindIndex(o => (o.Get() == item));
			if(index < 0)
			{
				forbiddenFuel.Add(new RefWrapper<Item>(item));
			}
		}

		/// <summary>
		/// True when no usable fuel remains, including when all fuel is forbidden.
		/// </summary>
		public bool NoFuel()
		{
			return GetFilteredFuel().Count == 0;
		}

		public List<CountEntityBase> GetCharacters()
		{
			return GetEntityList().FindAll(delegate(CountEntityBase obj) { return obj.entity as Character != null;});
		}

		public List<EntityBase> GetCharactersAsEntities()
		{
			var chars = GetEntityList().FindAll(delegate(CountEntityBase obj) { return obj.entity as Character != null;});
			List<EntityBase> returnValue = new List<EntityBase>();
			chars.ForEach(delegate(CountEntityBase obj) { returnValue.Add(obj.entity);});
			return returnValue;
		}

		/// <summary>
		/// Buildings are items carrying the building tag; non-buildings include characters, and
		/// GetItems is the item-only subset.
		/// </summary>
		public List<CountEntityBase> GetBuildings()
		{
			return GetEntityList().FindAll(delegate(CountEntityBase obj) { return (obj.entity as Item != null) && obj.entity.GetAttributes().Contains(Tag.Get(GoogleFu.Tags.rowIds.TAG_BUILDING));});
		}

		public List<CountEntityBase> GetNonBuildings()
		{
			return GetEntityList().FindAll(delegate(CountEntityBase obj) { return (obj.entity as Item == null) || !obj.entity.GetAttributes().Contains(Tag.Get(GoogleFu.Tags.rowIds.TAG_BUILDING));});
		}

		public List<CountEntityBase> GetItems()
		{
			return GetEntityList().FindAll(delegate(CountEntityBase obj) { return (obj.entity as Item != null) && !obj.entity.GetAttributes().Contains(Tag.Get(GoogleFu.Tags.rowIds.TAG_BUILDING));});
		}

		/// <summary>
		/// Only item stacks count, as weight times count, so characters and buildings add nothing.
		/// </summary>
		public float GetWeight()
		{
			float value = 0f;
			var items = GetNonBuildings();
			foreach(var stack in items)
				if (stack.entity as Item != null)
				{
					value += (stack.entity as Item).weight * stack.count;
				}

			return value;
		}

		/// <summary>
		/// Sums each character stack's carry limit plus the fixed extra cargo setting. Two
		/// characters with a limit of 10 and an extra of 5 give 30. The stack count is not
		/// multiplied in.
		/// </summary>
		public int GetMaxCarry()
		{
			int total = 0;
			foreach(var e in GetEntityList())
				if (e.entity as Character != null)
				{
					total += (e.entity as Character).GetCarryMax();
					total += MHSettings.Get(GoogleFu.Settings.rowIds.SET_CHARACTER_EXTRA_CARGO);
				}
			return total;
		}

		/// <summary>
		/// Checks each character's own equipment weight against its own limit, separately from the
		/// group load used by IsEncumbered.
		/// </summary>
		public bool HaveEncumberedCharacters()
		{
			var chars = GetCharacters();
			foreach(var c in chars)
			{
				var ch = c.entity.GetAsCharacter();
				if(ch.GetCarryMax() < ch.GetEquipmentWeight())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Settlements are never encumbered; other groups compare total item weight to total carry.
		/// </summary>
		public bool IsEncumbered()
		{
			if(this as Settlement != null)
				return false;

			if(GetMaxCarry() < GetWeight())
				return true;
			return false;
		}

		/// <summary>
		/// Wounded characters may die. The two highest medic levels in the group lower the risk;
		/// the second one is filled when a higher level replaces the top or when a level falls
		/// between the two.
		/// </summary>
		public void CheckWhoDied()
		{
			var chars = GetCharacters();
			var damagedChars = chars.FindAll(o => o.entity.GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_WOUND));

			if(damagedChars.Count > 0)
			{
				int medicTopLevel = 0;
				int medicSecondLevel = 0;
				foreach(var c in chars)
				{
					int medicLevel = c.entity.GetAttributes().GetFinalAttributeNotNull(GoogleFu.Tags.rowIds.TAG_MEDIC).count;
					if(medicLevel > medicTopLevel)
					{
						if(medicTopLevel > medicSecondLevel)
							medicSecondLevel = medicTopLevel;

						medicTopLevel = medicLevel;
					}
					else if(medicLevel > medicSecondLevel)
						medicSecondLevel = medicLevel;
				}

				foreach(var c in damagedChars)
				{
					int wound = c.entity.GetAttributes().GetFinalAttributeNotNull(GoogleFu.Tags.rowIds.TAG_WOUND).count;
					int health = c.entity.GetAttributes().GetFinalAttributeNotNull(GoogleFu.Tags.rowIds.TAG_HEALTH).count;

					// Nobody dies while wounds stay within 70% of health. With health 10, a wound
					// of 7 is skipped.
					if(((int)(health * 0.7f)) >= wound) // if not lower then / 0.7 ^^
						continue;

					// With health 10, wound 8, top medic 2 and second medic 1, rVuln is 0.8 and
					// rMin is 0.725, which gives a 7.5% death chance.
					float rVuln = (float)wound / (float)health;
					float rMin = 0.7f + 0.01f * medicTopLevel + 0.005f * medicSecondLevel;

					float death = rVuln - rMin;
					// On BloodBath setting 1 a positive chance is recomputed. In the example it
					// becomes (0.8-0.7)/1.3-0.1, which is below zero, so no death is possible.
					if(death > 0 && Difficulty.GetDifficultyFor(DifficultyOptions.BloodBath) == 1)
					{
						death = (rVuln - 0.7f) / 1.3f;
						death -= 0.04f * medicTopLevel + 0.02f * medicSecondLevel;
					}

					if(UnityEngine.Random.Range(0f, 1f) < death)
						c.entity.GetAsCharacter().GetBaseAttributes().SetAttributeTo(GoogleFu.Tags.rowIds.TAG_DEAD_CHARACTER, 1);
				}
			}
		}

		/// <summary>
		/// Each character eats one unit from a random usable food stack; when food runs out the
		/// rest go hungry and gain one wound. foodProvision is the number of distinct food stacks
		/// at the start, not units, and becomes each fed character's wellFedLevel.
		/// </summary>
		public void ConsumeResourcesAndHeal()
		{
			var food = GetFilteredFood();
			var chars = GetCharacters();

			int foodProvision = food.Count;

			var wellFed = new List<Character>();
			var badlyFed = new List<Character>();
			foreach(var c in chars)
			{
				var ch = c.entity.GetAsCharacter();
				if(food.Count > 0)
				{
					ch.wellFedLevel = foodProvision;
					wellFed.Add(ch);
					int idx = UnityEngine.Random.Range(0, food.Count);
					// The last unit removes the stack from the group and from the local list.
					// Otherwise SplitAndGet lowers the shared stack object, so food[idx].count
					// stays current.
					if(food[idx].count <= 1)
					{
						RemoveStack(food[idx]);
						food.Remove(food[idx]);
					}
					else
						SplitAndGet(food[idx].entity, 1);
				}
				else
				{
					ch.wellFedLevel = 0;
					badlyFed.Add(ch);
				}
			}

			foreach(var c in badlyFed)
				c.GetBaseAttributes().AddAttribute(GoogleFu.Tags.rowIds.TAG_WOUND, 1);

			// Reports a turn event when anyone went hungry, or when a settlement or camping
			// expedition had no fuel at the last ConsumeFuel.
			if((badlyFed.Count > 0) || (!groupHadFuel && ((this as Settlement != null)
			                                              || ((this as Expedition != null) && ((this as Expedition).IsCamping)))))
			{
				TurnSummary.AddEvent(new TurnSummaryEvent(){group = this, type = TurnSummary.Type.NoFoodOrNoFuel}, false);
			}

			foreach(var c in wellFed)
			{
				// Heal:
				TagAdvanced wound = c.GetBaseAttributes().GetAttribute(GoogleFu.Tags.rowIds.TAG_WOUND);
				if((wound != null) && (wound.count > 0))
					c.GetBaseAttributes().SetAttributeTo(wound.tag, wound.count-1);

				// Fed characters heal one wound, or two when nine or more distinct food stacks
				// were available.
				if(foodProvision >= 9)
				{
					wound = c.GetBaseAttributes().GetAttribute(GoogleFu.Tags.rowIds.TAG_WOUND);
					if((wound != null) && (wound.count > 0))
						c.GetBaseAttributes().SetAttributeTo(wound.tag, wound.count-1);
				}
			}

			// With fuel, fed characters also heal ceil(20% of health) plus the building healing
			// bonus, never more than their current wounds. For health 12 and a bonus of 1 that is
			// 4; a wound of 2 heals only 2.
			if(groupHadFuel) // Heal more?
			{
				int randomHealing = 0;
				if(groupBuildingModifiers.ContainsKey(GoogleFu.Tags.rowIds.TAG_ADD_HEALING))
				{
					randomHealing = groupBuildingModifiers[GoogleFu.Tags.rowIds.TAG_ADD_HEALING];
				}

				foreach(var c in wellFed)
				{
					// Heal 20% Health Per Turn
					int wound = c.GetBaseAttributes().GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_WOUND).count;
					if(wound > 0)
					{
						int h = c.GetBaseAttributes().GetAttributeNotNull(GoogleFu.Tags.rowIds.TAG_HEALTH).count;
						int twoPerc = UnityEngine.Mathf.CeilToInt(h * 0.2f);

						c.GetBaseAttributes().AddAttribute(GoogleFu.Tags.rowIds.TAG_WOUND, UnityEngine.Mathf.Max(-wound, -twoPerc-randomHealing));
					}
				}
			}
		}

		/// <summary>
		/// Burns one unit from the first stack after sorting and records whether it succeeded;
		/// ConsumeResourcesAndHeal reads groupHadFuel.
		/// </summary>
		public bool ConsumeFuel()
		{
			var f = GetFilteredFuel();
			CountEntityBase.Sort(f);

			if(f.Count > 0)
			{
				SplitAndGet(f[0].entity, 1);
				groupHadFuel = true;
				return true;
			}
			groupHadFuel = false;
			return false;
		}

		public void RefreshAttackedTargets()
		{
			attackedThisTurnTargets.Clear();
		}

		// Tasks
		public List<TaskInstance> ProduceActiveTasks(TaskInstance.Type type)
		{
			return groupTasks.FindAll(o => o.GetTaskType() == type);
		}

		/// <summary>
		/// Constructing lists the player's recipes whose item has the building tag, and Crafting
		/// lists the rest; any other type yields an empty list.
		/// </summary>
		public List<TaskInstance> ProducePossibleTasks(TaskInstance.Type type)
		{
			List<TaskInstance> tasks = new List<TaskInstance>();
			switch(type)
			{
			case TaskInstance.Type.Constructing:
				{
					var recs = Player.GetInstance().GetAllAvaliableToPlayerRecipes();
					TagAdvanced target = new TagAdvanced(1, Tag.Get(GoogleFu.Tags.rowIds.TAG_BUILDING));
					var possibleRecepies = recs.FindAll(o => o.ItemBasicAttHave(target) == true);
					foreach(var rec in possibleRecepies)
						tasks.Add(new TaskInstance(rec, this));
				}
				break;
			case TaskInstance.Type.Crafting:
				{
					var recs = Player.GetInstance().GetAllAvaliableToPlayerRecipes();
					TagAdvanced target = new TagAdvanced(1, Tag.Get(GoogleFu.Tags.rowIds.TAG_BUILDING));
					var possibleRecepies = recs.FindAll(o => o.ItemBasicAttHave(target) == false);
					foreach(var rec in possibleRecepies)
						tasks.Add(new TaskInstance(rec, this));
				}
				break;
			}
			return tasks;
		}

		/// <summary>
		/// Recomputes the gathering area and drops gathering tasks (tasks with no recipe) that
		/// exceed the resources the area offers. Each task uses one unit of its resource's hex
		/// count, so with a resource on 2 hexes the third task for it is removed. Only visible,
		/// unlocked resources count.
		/// </summary>
		public void CleanupOverflowGatheringTasks()
		{
			ownedHexes = null;
			GetGatheringArea(); // Needs updating!

			var target = GetAvailableGatherResources();
			var summary = target.GetBaseAttributesAsList();
			summary = summary.FindAll(o => o.tag.visibleTag && Player.GetInstance().IsUnlocked(o.tag));

			var tasks = groupTasks.FindAll(o => o.recipe.Get() == null);

			// Iterates over the FindAll copy so that removing from groupTasks does not disturb the
			// loop.
			for(int i=0; i < tasks.Count; i++)
			{
				Tag res = tasks[i].entity.Get().sourceTag;
				var c = summary.Find(o => o.tag == res);
				if(c != null)
				{
					if(c.count > 1)
						c.count--;
					else
						summary.Remove(c);
				}
				else
					groupTasks.Remove(tasks[i]);
			}
		}

		/// <summary>
		/// Counts each resource once per hex that lists it, recomputing the area first if
		/// ownedHexes is null.
		/// </summary>
		public Attributes GetAvailableGatherResources()
		{
			if(ownedHexes == null)
				GetGatheringArea();
			
			var hexes = ownedHexes;

			Attributes value = new Attributes();
			foreach(var h in hexes)
			{
				var hex = World.GetInstance().GetHexAt(h);
				if(hex != null)
				{
					foreach(var i in hex.localResources)
					{
						value.AddAttribute(i.Get(), 1);
					}
				}
			}


			return value;
		}

		/// <summary>
		/// Returns the first task that lists this character as a worker, or null.
		/// </summary>
		public TaskInstance GetCurentTaskFor(Character c)
		{
			foreach(var t in groupTasks)
			{
				foreach(var w in t.workers)
					if(w.Get() == c)
						return t;
			}
			return null;
		}

		/// <summary>
		/// Matches by reference, unlike AddEntity and SplitAndGet, which use Equals.
		/// </summary>
		public CountEntityBase FindCoutEntityBase(EntityBase eb)
		{
			return entities.Find(o => o.entity == eb);
		}

		// Main action function of the group
		public void UpdateGroupType()
		{
			// Re-evaluates what kind of group this should be after its contents changed. A group
			// that is the ground container stops being it. An empty group is destroyed unless it
			// is the player's village, and player settlements only clean their workers.
			if(this == groundInstance)
				groundInstance = null;

			if((entities.Count == 0) && (this != Player.GetInstance().FindPlayerVillage()))
			{
				DestroyObject();
				return;
			}

			if((this as Settlement != null) && (Owner == GroupOwner.Player)) // if player settlement, only clean workers
			{
				CleanWorkersWhoLeft();
				return;
			}

			bool isExpedition = GetCharacters().Count > 0;

			if(isExpedition && (this as Expedition == null))
			{
				// A non-expedition with characters that owns a building stays as it is; otherwise
				// its contents move into a new expedition.
				if(GetBuildings().Count > 0) 
					return; // If have a building, it's a camp!

				string newName = string.Empty;
				if(name != "Ground")
					newName = name;
				else
					newName = (Owner == GroupOwner.Player) ? Expedition.GetFreePlayerExpeditionName() : Localization.Translate("UI_EXPEDITION");

				// Create your own migrant group?
				Expedition migGroup = Expedition.CreateExpedition(GetPosition(), newName, Owner);
				// The new expedition is set to Player ownership whatever this group's owner was.
				migGroup.Owner = GroupOwner.Player; // Hey HACK!

				// Transfer all attemply to new group
				TransferToGroup(migGroup, false);
				migGroup.PrepareFormation();

				// Destroy old
				DestroyObject();
				charactersChanged = false;
			}
			else if(!isExpedition && (this as Settlement == null))
			{
				// Unless unowned settlement at the same position exists migrate stuff over, make a new one
				Settlement sett = Settlement.settlements.Find(obj => (obj.GetPosition() == GetPosition()) && (obj.Owner != GroupOwner.Static));
				if(sett != null)
				{
					TransferToGroup(sett, false);
				}
				else
				{
					if(GetItems().Count > 0)
					{
						Settlement goods = Settlement.CreateSettlement(GetPosition(), "AbandonedGoods2", Localization.Translate("DES_ABANDONED_GOODS")); 
						goods.Owner = GroupOwner.Noone; // Neutral will garanty that they stay here
						TransferToGroup(goods, false);
						// huston we have a problem: goods don't hold names
						goods.name = name;
					}
				}


				DestroyObject();
				charactersChanged = false;
			}

			// Reached after conversion only if the flag was left set; both conversion branches
			// clear it first.
			if(charactersChanged)
				RebuildActor();
		}
		/// <summary>
		/// Logs every stack whose entity names a different group, and returns false if any does.
		/// </summary>
		public bool SanityCheck()
		{
			var ent = GetEntityList();
			bool returnValue = true;
			foreach(var e in ent)
			{
				if(e.entity.group.Get() != this)
				{
					UnityEngine.Debug.LogError("Group "+name+" Points to an item: "+e.entity.GetName()+" but it thinks it belong to "+e.entity.group.Get().name);
					returnValue = false;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Starts true so the first UpdateGroupType rebuilds the actor.
		/// </summary>
		public bool charactersChanged = true; // so that we can ignore crap

		virtual public void SetVisibility(bool value, bool forceActors) // Call this with the change of group
		{
		}

		/// <summary>
		/// Player groups refresh their characters; other groups regain maxMP, capped at maxMP. With
		/// maxMP 6, mpLeft 2 becomes 6 and mpLeft -3 becomes 3.
		/// </summary>
		public void RefreshMP(bool startRefresh)
		{
			if(Owner == GroupOwner.Player)
			{
				var chars = GetCharacters();
				foreach(var c in chars)
				{
					Character ch = c.entity.GetAsCharacter();
					ch.RefreshMP(startRefresh);
					ch.CalculateLevel();
				}
			}
			else
				mpLeft = UnityEngine.Mathf.Min(maxMP, mpLeft + maxMP);
		}

		public void UseMP(int count)
		{
			if(Owner == GroupOwner.Player)
			{
				var chars = GetCharacters();
				if(chars.Count < 1)
					return;

				// Load raises the cost: a weight-to-carry ratio above 1 up to 1.5 doubles it and a
				// ratio above 1.5 up to 2 triples it. Any other ratio, or a carry limit of 0,
				// keeps the cost at x1.
				int useMultiply = 1;
				int carryMax = GetMaxCarry();
				if(carryMax > 0)
				{
					float perc = GetWeight()/carryMax;
					if((perc > 1f) && (perc <= 1.5f))
						useMultiply = 2;
					else
						if((perc > 1.5f) && (perc <= 2f))
						useMultiply = 3;
				}

				chars.ForEach(delegate(CountEntityBase o) {o.entity.GetAsCharacter().UseMP(count*useMultiply);});
			}
			else
				mpLeft -= count;
		}

		/// <summary>
		/// True only if every character still has its event action; with no characters it is true.
		/// </summary>
		public bool CadUseAction()
		{
			var chars = GetCharacters();
			foreach(var c in chars)
			{
				if(!c.entity.GetAsCharacter().haveEventAction)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Spends the event action and all remaining MP of every character.
		/// </summary>
		public void UseAction()
		{
			var chars = GetCharacters();
			foreach(var c in chars)
			{
				Character ch = c.entity.GetAsCharacter();
				ch.haveEventAction = false;
				if(ch.GetMP() > 0)
					ch.UseMP(ch.GetMP());
			}
		}

		/// <summary>
		/// A player group moves at the pace of its slowest character, and an empty group has 0.
		/// Other owners use the default MP setting, not maxMP.
		/// </summary>
		public int GetMaxMP()
		{
			if(Owner == GroupOwner.Player)
			{
				int mp = int.MaxValue;
				var chars = GetCharacters();
				foreach(var c in chars)
				{
					int ch = c.entity.GetAsCharacter().GetMaxMP();
					if(mp > ch)
						mp = ch;
				}
				if(chars.Count == 0)
					return 0;
				return mp;
			}
			return MHSettings.Get(GoogleFu.Settings.rowIds.SET_DEFAULT_MP);
		}

		public int GetMP()
		{
			if(Owner == GroupOwner.Player)
			{
				int mp = int.MaxValue;
				var chars = GetCharacters();
				if(chars.Count < 1)
					return 0;

				foreach(var c in chars)
				{
					int ch = c.entity.GetAsCharacter().GetMP();
					if(ch < mp)
						mp = ch;
				}
				// Load cuts the slowest character's MP. At ratio 1.2 an MP of 7 becomes 3 (integer
				// half); above 1.5 up to 2 it becomes a third, and above 2 it becomes 0. A carry
				// limit of 0 allows moving only with no weight.
				int carryMax = GetMaxCarry();
				if(carryMax == 0)
				{
					if(GetWeight() > 0)
						return 0;
					else
						return mp;
				}
				else
				{
					float perc = GetWeight()/carryMax;

					if(perc <= 1f)
						return mp;
					if((perc > 1f) && (perc <= 1.5f))
						return (mp > 0) ? mp/2 : mp; // So that units with 0 - dont have 7
					if((perc > 1.5f) && (perc <= 2f))
						return (mp > 0) ? mp/3 : mp;
					else
						return 0;
				}
			}
			return mpLeft;
		}

		public bool HaveGreavilyWounded()
		{
			var chars = GetCharacters();
			foreach(var c in chars)
			{
				if(c.entity.GetAsCharacter().IsHeavilyWounded())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Checks run in order: ownerless or static groups, the player, empty or default challenge
		/// events as enemies, treasure events, and everything else as quests.
		/// </summary>
		public EncounterMode GetEncounterMode()
		{
			if((Owner == GroupOwner.Noone) || (Owner == GroupOwner.Static))
				return EncounterMode.MAX;

			if(Owner == GroupOwner.Player)
				return EncounterMode.Player;

			if((linkedEvent == null) || (linkedEvent.Length == 0) || (linkedEvent == "---") || (linkedEvent == AdventureManager.DEFAULT_CHALLENGE) || linkedEvent.StartsWith(AdventureManager.DEFAULT_CHALLENGE_PREFIX))
				return EncounterMode.Enemy;

			if(linkedEvent.StartsWith(AdventureManager.DEFAULT_TREASURE_EVENT))
				return EncounterMode.Treasure;

			return EncounterMode.Quest;
		}

		public enum EncounterMode {Player, Treasure, Quest, Enemy, MAX}

		/// <summary>
		/// Rebuilt from scratch from building stacks, skipping resource, character and multiply
		/// tags. Vision and random-resource take the highest single value, so vision 1 and 2 give
		/// 2. Other tags add value times stack count, so 3 buildings with healing 1 give 3.
		/// </summary>
		public void UpdateGroupBuildingModifiers()
		{
			this.groupBuildingModifiers.Clear();
			var buildings = GetBuildings();
			foreach(var b in buildings)
			{
				var atts = b.entity.GetAsItem().GetAttributes();
				var atList = atts.GetFinalAttributesAsList();
				foreach(var a in atList)
				{
					if(a.tag.resourceTag || a.tag.characterTag || (a.tag == Tag.Get(GoogleFu.Tags.rowIds.TAG_MULTIPLY)))
						continue;
					int add = a.count * b.count;
					if(groupBuildingModifiers.ContainsKey(a.tag))
					{
						if(a.tag.OID == GoogleFu.Tags.rowIds.TAG_VISION)
							groupBuildingModifiers[a.tag] = UnityEngine.Mathf.Max(a.count, groupBuildingModifiers[a.tag]);
						else
							if(a.tag.OID == GoogleFu.Tags.rowIds.TAG_ADD_RANDOM_RESOURCE)
                            groupBuildingModifiers[a.tag] = UnityEngine.Mathf.Max(a.count, groupBuildingModifiers[a.tag]);
						else
							groupBuildingModifiers[a.tag] += add;
					}
					else
					{
						if(a.tag.OID == GoogleFu.Tags.rowIds.TAG_VISION)
							groupBuildingModifiers[a.tag] = a.count;
						else
							if(a.tag.OID == GoogleFu.Tags.rowIds.TAG_ADD_RANDOM_RESOURCE)
                            groupBuildingModifiers[a.tag] = a.count;
						else
							groupBuildingModifiers[a.tag] = add;
					}
				}
			}
		}

		/// <summary>
		/// Base radius plus the best vision bonus from buildings.
		/// </summary>
		private int GetVisibilityRadius()
		{
			if(groupBuildingModifiers.ContainsKey(GoogleFu.Tags.rowIds.TAG_VISION))
				return this.visibilityRadius+groupBuildingModifiers[GoogleFu.Tags.rowIds.TAG_VISION];

			return visibilityRadius;
		}

		/// <summary>
		/// The spawn settlement wins over the group source; with neither, the default challenge is
		/// used.
		/// </summary>
		public string PrefferedAttackEvent()
		{
			if(source != null)
				return source.preferedAttackEvent;
			else if(groupSource != null)
				return groupSource.preferedAttackEvent;
			
			return AdventureManager.DEFAULT_CHALLENGE;
		}

		static public void GeneralDataSanityPlayerGroups()
		{
			var playerGroups = GetGroups(GroupOwner.Player);
			foreach(var g in playerGroups)
			{
				// Every player group drops stray workers, and player expeditions are re-evaluated
				// as well.
				g.CleanWorkersWhoLeft(); // Fixing bug with roaming suddenly working
				if(g as Expedition != null)
					g.UpdateGroupType();
			}
		}

		public void RefreshCurentlyAvaliableCraftingResoures()
		{
			// Replaced each call: total units per source tag over all item stacks that have one.
			craftingResourcesAvaliable = new Dictionary<Tag, int>();
			foreach(var e in entities)
			{
				if(e.entity as Item != null)
				{
					var i = e.entity as Item;
					if(i.sourceTag != null)
						if(craftingResourcesAvaliable.ContainsKey(i.sourceTag))
							craftingResourcesAvaliable[i.sourceTag] += e.count;
						else
							craftingResourcesAvaliable[i.sourceTag] = e.count;
				}
			}
		}

		public void GetGatheringArea()
		{
			// The radius is 1 by default. Settlements with a radius-2 building get 3, or 2 with a
			// radius-1 building.
			int RADIUS = 1;
			if(this as Settlement != null) // Ground has a radius of 1
			{
				var building = GetBuildings().Find(o => (o.entity.GetAsItem().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_INCREASE_GATHERING_RADIUS_2)));
				if(building != null)
				{
					RADIUS = 3;
				}
				else
				{
					building = GetBuildings().Find(o => (o.entity.GetAsItem().GetAttributes().Contains(GoogleFu.Tags.rowIds.TAG_INCREASE_GATHERING_RADIUS_1)));
					if(building != null)
						RADIUS = 2;
				}
			}

			var area = HexNeighbors.GetRange(GetPosition(), RADIUS);

			// Area limiting algorhytm
			var playerGroups = GetGroups(GroupOwner.Player);
			// Other player settlements and camping expeditions within twice the radius can already
			// own hexes. Any hex in their ownedHexes is excluded here, so whichever group computed
			// first keeps shared hexes.
			var otherGroups = playerGroups.FindAll(o => (o != this) && ((o as Settlement != null) || ((o as Expedition).IsCamping)) && (HexCoordinates.HexDistance(o.GetPosition(), GetPosition()) <= (RADIUS*2)));

			if(otherGroups.Count == 0)
			{
				ownedHexes = area;
				return;
			}

			List<Vector3i> newArea = new List<Vector3i>();
			foreach(var a in area)
			{
				bool good = false;

				foreach(var og in otherGroups)
				{
					if((og.ownedHexes != null) && (og.ownedHexes.Contains(a)))
					{
						good = true;
						break;
					}
				}

				if(!good)
					newArea.Add(a);
			}
			ownedHexes = newArea;
		}

		public int GetGroupDifficulty()
		{
			// A source difficulty of 9 maps to (1+9)/2 = 5.
			int difficulty = 1;
			if(source != null)
			{
				difficulty = (1 + source.Difficulty) / 2; // [1..5]
			}
			else if(groupSource != null)
			{
				difficulty = (1 + groupSource.Difficulty) / 2; // [1..5]
			}

			if(spawnScaleBonus > 100)
			{
				// A bonus of 150 gives (150+15)/50 = 3, so difficulty 5 becomes 5+3-2 = 6, clamped
				// to 1..10.
				int bonusDifficulty = (spawnScaleBonus + 15) / 50 ; // round up [5..15] / 50 => [1..3] default [1..5] "old shield" [1..7] "new shield"
				difficulty = UnityEngine.Mathf.Clamp(difficulty + bonusDifficulty - 2, 1, 10);
			}
			return difficulty;
		}

		// Virtual Ground node:

		static GroupBase groundInstance = null;
		/// <summary>
		/// Only one ground container exists. It is reused for the same position; otherwise the old
		/// one is resolved through SanitizeGround and a new one is created here.
		/// </summary>
		static public GroupBase GetGround(Vector3i pos)
		{
			if(groundInstance != null)
			{
				if(pos == groundInstance.GetPosition())
				{
					return groundInstance;
				}
				else
				{
					SanitizeGround();
				}
			}

			groundInstance = Ground.CreateGroundContainer(pos, Expedition.GetFreePlayerExpeditionName());
			return groundInstance;
		}

		/// <summary>
		/// Lets the ground container turn into an expedition, settlement or nothing, then forgets
		/// it.
		/// </summary>
		static public void SanitizeGround()
		{
			if(groundInstance != null)
			{
				groundInstance.UpdateGroupType();
				groundInstance = null;
			}
		}

		public DialoguerEditor.AdventureObject GetLinkedEvent()
		{
			// Null or "---" means no event.
			if(string.IsNullOrEmpty(linkedEvent) || linkedEvent.Equals("---"))
			{
				return null;
			}

			string name = linkedEvent;

			// "module::name" looks the adventure up in that module. Any failure in the split or
			// the module lookup returns null, and plain names are looked up in module 0.
			if(name.Contains("::"))
			{
				try
				{
					var ss = name.Split(new string[]{"::"}, System.StringSplitOptions.None);
					int module = AdventureManager.GetModule(ss[0]).uniqueID;
					name = ss[1];
					return AdventureManager.GetAllAventures().Find(o => (o.uniqueModuleID == module) && (o.name == name));
				}
				catch
				{
					return null;
				}
			}
			else
			{
				return AdventureManager.GetAllAventures().Find(o => (o.uniqueModuleID == 0) && (o.name == name));
			}
		}

		// ==========

		public override void Serialize (System.IO.BinaryWriter stream)
		{
			// The order of fields here must match Deserialize exactly; the source references are
			// written through their string properties.
			base.Serialize (stream);
			MHSerializer.Serialize (stream, visibilityRadius);
			MHSerializer.Serialize (stream, entities);
			MHSerializer.Serialize (stream, isVisible);
			MHSerializer.Serialize (stream, groupHadFuel);
			MHSerializer.Serialize (stream, Source_s);
			MHSerializer.Serialize (stream, GroupSource_s);
			MHSerializer.Serialize (stream, startingPosition);
			MHSerializer.Serialize (stream, mpLeft);
			MHSerializer.Serialize (stream, maxMP);
			MHSerializer.Serialize (stream, hash);
			MHSerializer.Serialize (stream, name);
			MHSerializer.Serialize (stream, groupTasks);
			MHSerializer.Serialize (stream, linkedEvent);
			MHSerializer.Serialize (stream, Owner_s);
			MHSerializer.Serialize (stream, forbiddenFuel);
			MHSerializer.Serialize (stream, forbiddenFood);
			MHSerializer.Serialize (stream, ownedHexes);
			MHSerializer.Serialize (stream, spawnScaleBonus);
			MHSerializer.Serialize (stream, newFuelConsumptionMode);
			MHSerializer.Serialize (stream, newFoodConsumptionMode);
		}

		public override void Deserialize (System.IO.BinaryReader stream)
		{
			base.Deserialize (stream);
			MHSerializer.Deserialize (stream, out visibilityRadius);
			MHSerializer.Deserialize (stream, out entities);
			MHSerializer.Deserialize (stream, out isVisible);
			MHSerializer.Deserialize (stream, out groupHadFuel);
			// The string fields are read into temp and assigned through their properties so the
			// references and the owner enum are rebuilt.
			string temp;
			MHSerializer.Deserialize (stream, out temp);
			Source_s = temp;
			MHSerializer.Deserialize (stream, out temp);
			GroupSource_s = temp;
			MHSerializer.Deserialize (stream, out startingPosition);
			MHSerializer.Deserialize (stream, out mpLeft);
			MHSerializer.Deserialize (stream, out maxMP);
			MHSerializer.Deserialize (stream, out hash);
			MHSerializer.Deserialize (stream, out name);
			MHSerializer.Deserialize (stream, out groupTasks);
			MHSerializer.Deserialize (stream, out linkedEvent);
			MHSerializer.Deserialize (stream, out temp);
			Owner_s = temp;
			MHSerializer.Deserialize (stream, out forbiddenFuel);
			MHSerializer.Deserialize (stream, out forbiddenFood);
			MHSerializer.Deserialize (stream, out ownedHexes);
			MHSerializer.Deserialize (stream, out spawnScaleBonus);
			MHSerializer.Deserialize (stream, out newFuelConsumptionMode);
			MHSerializer.Deserialize (stream, out newFoodConsumptionMode);
		}
	}
}
