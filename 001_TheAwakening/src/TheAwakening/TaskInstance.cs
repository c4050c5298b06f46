/*
 * Represents one production job queued on a group: gathering an item, crafting it or constructing
 * a building from a recipe. The task type is derived lazily from the item or recipe and cached. A
 * job's lifecycle is Add (which for crafting and construction hands off to a RecipePopup),
 * PayCosts to withhold resources from the group, accumulating points, then SpawnPack once points
 * cover the point cost. Remove and ReturnCost give withheld resources back. Workers are kept
 * sorted fastest first, and that order drives both production speed and item quality.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleFu;
using ProtoBuf;
using System.IO;
using HoneyFramework;

namespace TheAwakening
{
	[ProtoContract]
	public class TaskInstance: EntityID{

		[ProtoMember(1)] public int points;
		[ProtoMember(2)] public int pointCost;
		
		/// <summary>
		/// Either the item to produce is set here or only the recipe is, as in the recipe
		/// constructor.
		/// </summary>
		[ProtoMember(3)] public RefWrapper<Item> entity = new RefWrapper<Item>(); //OR
		[ProtoMember(4)] public RefDBWrapper<Recipe> recipe = new RefDBWrapper<Recipe>();

		[ProtoMember(6)] public RefWrapper<GroupBase> group = new RefWrapper<GroupBase>();

		[ProtoMember(7)] public int packCount;
		[ProtoMember(8)] public int repeatCount;
		[ProtoMember(9)] public bool infinityCount;

		[ProtoMember(10)] public List<TagAdvanced> cost = new List<TagAdvanced>();
		[ProtoMember(11)] public List<RefWrapper<Character>> workers = new List<RefWrapper<Character>>();

		/// <summary>
		/// True once PayCosts has withheld the cost resources; prevents paying twice and tells
		/// ReturnCost whether anything must be refunded.
		/// </summary>
		[ProtoMember(12)] public bool craftingPaid;
		/// <summary>
		/// Type.Max means the type has not been derived yet; see GetTaskType.
		/// </summary>
		private Type curentType = Type.Max;

		/// <summary>
		/// Upper bound enforced by AddWorkerIfPossible.
		/// </summary>
		public static int MAX_WORKER_COUNT = 5;
		public enum Type{
			Gathering,
			Crafting,
			Constructing,
			Max
		}
		
		public TaskInstance(){
			SetupDefaults();
		}

		public TaskInstance(Item entity, GroupBase group, int packCount)
		{
			SetupDefaults();
			this.entity = entity;
			recipe = entity.sourceRecipe;
			this.group = group;
			this.packCount = packCount;
			ProduceID(false);
		}

		public TaskInstance(Recipe recipe, GroupBase group)
		{
			SetupDefaults();
			entity = null;
			this.recipe = recipe;
			this.group = group;
			packCount = recipe.craftedCount;
			ProduceID(false);
		}

		private void SetupDefaults()
		{
			repeatCount = 1;
			workers = new List<RefWrapper<Character>>();
			cost = new List<TagAdvanced>();
		}


		#region Logic
		public Type GetTaskType()
		{
			// The result is cached, but a Max result is recomputed on every call, so a task whose
			// item or recipe resolves later still gets a type.
			if (curentType == Type.Max)
			{
				Item item = entity.Get();
				if (item != null)
				{
					// An item with a source tag counts as gathering, one carrying the building tag
					// as construction, and any other item as crafting; without an item the
					// recipe's attributes decide between construction and crafting.
					if (item.sourceTag != null)
					{
						curentType = Type.Gathering;
					}
					else if (item.GetAttributes().Contains(Tags.rowIds.TAG_BUILDING))
					{
						curentType = Type.Constructing;
					}
					else
					{
						curentType = Type.Crafting;
					}
				}
				else if (recipe.Get() != null)
				{
					Tag tag = Tag.Get(Tags.rowIds.TAG_BUILDING);

					if (recipe.Get().itemAtributes.Find(o => o.tag == tag) != null)
					{
						curentType = Type.Constructing;
					}
					else
					{
						curentType = Type.Crafting;
					}
				}
				else
				{
					curentType = Type.Max;
				}
			}

			return curentType;
		}

		public int GetPointCost()
		{
			// A zero cost is treated as not yet calculated and is taken from the item; with no
			// item it stays zero.
			if (pointCost == 0 && entity.Get() != null)
			{
				pointCost = entity.Get().CalculateProductionCost();
			}

			return pointCost;
		}

		public void Remove()
		{
			// Resources are refunded only if this task was actually in the group's queue.
			if (group.Get() != null && group.Get().groupTasks.Contains(this))
			{
				group.Get().groupTasks.Remove(this);
				ReturnCost();
			}
			ClearOut();
		}

		public bool Add()
		{
			if (group.Get() != null && !group.Get().groupTasks.Contains(this))
			{
				Type taskType = GetTaskType();
				// Only gathering tasks are queued directly; crafting and construction open the
				// recipe popup, which receives the task, and return false. All other cases,
				// including an already queued task or a missing group, return true.
				switch (taskType)
				{
					case Type.Gathering:
						if (entity.Get() == null)
						{
							Debug.LogError("Gathering task with no item is invalid!");
						}
						group.Get().groupTasks.Add(this);
						break;

					case Type.Constructing:
					case Type.Crafting:
						RecipePopup popup = GUIManager.GetPanelThenClass<RecipePopup>(GUIManager.Panels.RecipePopup);
						popup.SetTask(this,group.Get());
						return false;
				}
			}
			return true;
		}

		public void IncreaseCount(){
			repeatCount++;
		}
		public void DecreaseCount(){
			// The repeat count never drops below 1.
			if(repeatCount > 1){
				repeatCount--;
			}
		}

		public bool PayCosts()
		{
			// Already paid tasks succeed without charging again.
			if (craftingPaid)
			{
				return true;
			}
			List<CountEntityBase> inRetention = new List<CountEntityBase>();
			bool success = true;
			foreach (TagAdvanced c in cost)
			{
				// Each cost line needs a single group entity matching the tag with at least the
				// required count; resources are not combined across entities.
				CountEntityBase resource = group.Get().GetEntityList().Find(o=>o.entity.GetAsTagResource() == c.tag && o.count >= c.count);
				if (resource == null)
				{
					success = false;
					break;
				}
				// Each matched amount is split off the group's holdings and kept aside so it can
				// be put back if a later line fails.
				inRetention.Add(group.Get().SplitAndGet(resource.entity,c.count));
			}

			if (!success)
			{
				Debug.Log("return res because cant pay");
				foreach (CountEntityBase c in inRetention)
				{
					// Rolls back every amount withheld so far, making payment all or nothing.
					group.Get().AddEntity(c.entity,c.count);
				}
				return false;
			}
			else
			{
				craftingPaid = true;
				return true;
			}
		}

		public void SpawnPack()
		{
			// Pack counts of 0 or 1 add a single item.
			if (packCount <= 1)
			{
				group.Get().AddEntity(SpawnItem());
			}
			else
			{
				group.Get().AddEntity(SpawnItem(), packCount);
			}

			if (!infinityCount)
			{
				repeatCount--;
			}

			// Subtracts only one item's cost, so surplus points carry over toward the next
			// repetition.
			points -= GetPointCost();
			Player.GetInstance().AddResearchPoints(entity.Get().CalculateResearchValue());
			craftingPaid = false;

			//OK, FU with it, if its not food, its expensive shit xD
			Tag food = Tags.rowIds.TAG_FOOD;
			// Achievement progress is sent for every recipe whose attributes lack the food tag.
			if (recipe.Get() != null
				&& recipe.Get().itemAtributes.FindIndex(o=>o.tag == food) == -1)
			{
				//ACHIEVEMENTS
				MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement,int>(Achievement.FROM_SAND_TO_GOLD, 1));
				MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement,int>(Achievement.FROM_GOLD_TO_MITHRILL, 1));
			}
		}

		public Item SpawnItem()
		{
			craftingPaid = false;
			Item item = entity.Get().Clone();

			Tag amber = Tags.rowIds.TAG_AMBER;
			// Non-artifact, non-jewellery equipment whose second material belongs to the amber tag
			// family gets a random enchantment.
			if (item.material2 != null
			    && item.GetBaseAttributes().Contains(Tags.rowIds.TAG_EQUIPMENT)
			    && amber.GetFamilyStartingHere().Contains(item.material2.tag)
			    && !item.GetBaseAttributes().Contains(Tags.rowIds.TAG_ARTIFACT)
			    && !item.GetBaseAttributes().Contains(Tags.rowIds.TAG_JEWELLERY))
			{
				List<Tag> enchants = Tag.list.FindAll(o=> o.useCount && o.positive &&  o.itemTag && o.characterTag && o.visibleTag && o.customEffect == null);
				if(enchants.Count < 1){
					return item;
				}
				Tag curentEnchant = enchants[Random.Range(0,enchants.Count)];
				
				TagAdvanced enchantment = new TagAdvanced(1,curentEnchant);

				// Starting at 100 minus the material's rarity, each successful roll multiplies the
				// chance by 0.7 and adds one level, for at most 20 rolls; with rarity 20 the
				// chances run 80%, 56%, 39.2% and so on, and the count ends at 1 plus the number
				// of successes, at most 21.
				float enchantSuccessChance = 100 - item.material2.tag.rarity;   
				for (int i = 0; i < 20; i++)
				{
					if(Random.Range(0f,100f) < enchantSuccessChance){
						enchantSuccessChance *= 0.7f;
					}else{
						break;
					}
					enchantment.count++;
				}
				
				item.attributes.AddAttribute(enchantment);
			}

			//quality
			if (item.sourceRecipe != null)
			{
				//has smity?
				bool haveSmity =  Player.GetInstance().village.Get().GetBuildings().Find(o => o.entity.GetBaseAttributes().Contains(Tags.rowIds.TAG_BUILDING_SMITHY)) != null;

				//the rarest to make tag
				int rarest = 100;
				// Quality inputs default to rarity 100 and craft 0; the craft attribute of the
				// fastest worker (index 0) and the rarity of the third cost entry, when present,
				// replace them.
				int craft = 0;

				if(workers.Count > 0){
					TagAdvanced craftAtribute = workers[0].Get().GetAttributes().GetAttributeNotNull(Tags.rowIds.TAG_CRAFT);
					craft = craftAtribute.count;
				}
				if(cost.Count > 2){
					rarest = cost[2].tag.rarity;
				}

				// Owning a building with the smithy tag passes true as the first quality argument.
				if(haveSmity){
					item.AllowQualityUpgrade(true, true, rarest, craft);
					if(item.attributes.Contains(Tags.rowIds.TAG_GOOD_QUALITY)){
						MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement,int>(Achievement.LEGENDARY_CRAFTSMAN, 1));
					}
				}else{
					item.AllowQualityUpgrade(false, true, rarest, craft);
				}
			}
			return item;
		}

		public int GetProductionEffectiveness()
		{
			int produced = 0;
			for (int i = 0; i < workers.Count; i++)
			{
				int produce = workers[i].Get().GetProductionSpeed(GetTaskType());
				// The first (fastest) worker contributes fully and each other worker half, rounded
				// down; speeds 10, 7 and 5 give 10 + 3 + 2 = 15.
				produced += (i == 0 ? produce : produce / 2);
			}

			if (!group.Get().groupHadFuel)
			{
				// Without fuel the total is halved again, so 15 becomes 7.
				produced = produced / 2;
			}

			return produced;
		}

		public int ExpectedTaskCompletion()
		{
			int effectivnes = GetProductionEffectiveness();
			// Returns -1 when no progress is possible.
			if (effectivnes < 1)
			{
				return -1;
			}
			// For example 2 repeats at cost 30 with 10 points done leave 50 points; at 15 per step
			// that is ceil(3.33) = 4 steps.
			int leftPoints = repeatCount * GetPointCost() - points;

			return Mathf.CeilToInt((float)leftPoints / effectivnes);
		}

		public Sprite GetIcon()
		{
			string name = GetTaskType().ToString();
			string atlas = GUIManager.Atlasses.ManageSettlement.ToString();
			return GUIManager.GetSprite(atlas, name);
		}

		public List<TagAdvanced> GetCost()
		{
			// group a merge same tags
			List<TagAdvanced> mergedCost = new List<TagAdvanced>();
			for(int i = 0; i < cost.Count; i++)
			{
				// Entries with the same tag are summed into new objects, so cost itself is not
				// changed; wood 2, stone 1, wood 3 becomes wood 5, stone 1.
				TagAdvanced existing = mergedCost.Find(o => o.tag == cost[i].tag);
				if (existing != null)
				{
					int index = mergedCost.IndexOf(existing);
					mergedCost[index].count += cost[i].count;
				}
				else
				{
					mergedCost.Add(new TagAdvanced(cost[i].count,cost[i].tag));
				}
			}
			return mergedCost;
		}

		#region workers

		public void RemoveWorkerIfNeeded(Character c)
		{
			if (workers == null)
			{
				return;
			}
			int index = workers.FindIndex(o => o.Get() == c);
			if (index > -1)
			{
				workers.RemoveAt(index);
			}
		}

		public void AddWorkerIfPossible(Character c)
		{
			if (workers == null)
			{
				workers = new List<RefWrapper<Character>>();
			}

			// Adding a worker who is already assigned does nothing.
			int index = workers.FindIndex(o => o.Get() == c);
			if (index == -1)
			{
				// When the list is full, the last entry, which is the slowest after the previous
				// sort, is dropped to make room.
				if (workers.Count == MAX_WORKER_COUNT)
				{
					workers.RemoveAt(MAX_WORKER_COUNT-1);
				}
				workers.Add(c);
				// Sorts by production speed for this task type, then level, then name, all
				// descending; pairs with an unresolved character compare as equal.
				workers.Sort((p1, p2) => {
					if (p1.Get() != null && p2.Get() != null){
						Character ch1= p1.Get();
						Character ch2 = p2.Get();
					    int result = ch2.GetProductionSpeed(GetTaskType()).CompareTo(ch1.GetProductionSpeed(GetTaskType()));
						if (result != 0){
							return result;
						}
						result = ch2.level.CompareTo(ch1.level);
						if(result != 0){
							return result;
						}
						return ch2.name.CompareTo(ch1.name);
					}
					return 0;
				});
			}
		}

		/// When the production speed changes, we have to update the workers order again
		public void UpdateWorkersOrder()
		{
			workers.Sort((p1, p2) => {
				if (p1.Get() != null && p2.Get() != null){
					Character ch1= p1.Get();
					Character ch2 = p2.Get();
					int result = ch2.GetProductionSpeed(GetTaskType()).CompareTo(ch1.GetProductionSpeed(GetTaskType()));
					if (result != 0){
						return result;
					}
					result = ch2.level.CompareTo(ch1.level);
					if(result != 0){
						return result;
					}
					return ch2.name.CompareTo(ch1.name);
				}
				return 0;
			});
		}


		#endregion
		/// Return the materials that were retened when paying cost, 
		/// probably because the item was removed from production queue
		public void ReturnCost()
		{
			// Each cost tag is refunded as a clone of the item whose source tag matches it; a tag
			// with no such item, or a missing group, refunds nothing for that line.
			if (craftingPaid){
				foreach (TagAdvanced ta in cost)
				{
					Item existing = Item.list.Find(o => o.sourceTag == ta.tag);
					if (existing != null && group.Get() != null)
					{
						group.Get().AddEntity(existing.Clone(),ta.count);
					}

					craftingPaid = false;

				}
				// Progress is reset, so a refunded task starts over.
				points = 0;
			}
		}

		#endregion

		#region serialization
		
		/// <summary>
		/// Field order must match Deserialize exactly.
		/// </summary>
		public override void Serialize(BinaryWriter stream){
			base.Serialize(stream);

			MHSerializer.Serialize(stream,points);
			MHSerializer.Serialize(stream,pointCost);
			MHSerializer.Serialize(stream,entity);
			MHSerializer.Serialize(stream,recipe);
			MHSerializer.Serialize(stream, group);
			MHSerializer.Serialize(stream,packCount);
			MHSerializer.Serialize(stream,repeatCount);
			MHSerializer.Serialize(stream,infinityCount);
			MHSerializer.Serialize(stream, cost);
			MHSerializer.Serialize(stream, workers);
			MHSerializer.Serialize(stream, craftingPaid);
		}
		
		
		public override void Deserialize(BinaryReader stream){
			base.Deserialize(stream);
			
			MHSerializer.Deserialize(stream,out points);
			MHSerializer.Deserialize(stream,out pointCost);
			MHSerializer.Deserialize(stream,out entity);
			MHSerializer.Deserialize(stream,out recipe);
			MHSerializer.Deserialize(stream, out group);
			MHSerializer.Deserialize(stream,out packCount);
			MHSerializer.Deserialize(stream,out repeatCount);
			MHSerializer.Deserialize(stream,out infinityCount);
			MHSerializer.Deserialize(stream,out cost);
			MHSerializer.Deserialize(stream,out workers);
			MHSerializer.Deserialize(stream, out craftingPaid);


		}

		#endregion

	}


}
