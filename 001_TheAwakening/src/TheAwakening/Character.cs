/*
 * Builds and maintains one character. The Spawn overloads choose a subrace, seed attributes from
 * race data and random extras, spend advancement points through AdvanceCharacter, set the level,
 * join the group and optionally equip cargo. Attributes come in three layers: native attributes;
 * those plus the well-fed bonus; and a final set that adds player bonus tags, equipped item tags
 * and settlement building modifiers. UpdateAttributesIfNeed caches the last two layers and
 * rebuilds them only when the equipment flag, the attribute iteration or the player bonus
 * iteration changes. Movement points come from settings, food and god bonuses, and carry capacity
 * comes from strength.
 */
namespace TheAwakening
{
	using GoogleFu;
	using ProtoBuf;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using UnityEngine;
	using rowIds = GoogleFu.Tags.rowIds;

	[ProtoContract]
	public class Character : EntityBase
	{
		/// <summary>
		/// Static counter that Spawn pre-increments, so the first spawned character gets ID 1.
		/// Serialize does not write it.
		/// </summary>
		public static int UniqueCharacerIDBase = 0;

		public static string atlasName = "Characters";
		/// <summary>
		/// Stores the subrace as a string through SaveUtils, and the setter restores the reference.
		/// Deserialize also assigns through this property, so a loaded character gets its subrace
		/// back this way.
		/// </summary>
		[ProtoMember(1)]
		public string Subrace_s { //Due to better serialization
			get { return SaveUtils.Save(subrace); }
			set { subrace = SaveUtils.Load<SubRace>(value); }
		}
		[ProtoMember(2)]
		public string Race_s { //Due to better serialization
			get { return SaveUtils.Save(race); }
			set { race = SaveUtils.Load<Race>(value); }
		}

		[ProtoMember(3)]
		public int uniqueCharacterID;

		[ProtoMember(4)]
		public int level;

		[ProtoMember(5)]
		public bool haveEventAction = true;

		[ProtoMember(6)]
		private Attributes attributes = new Attributes();

		[ProtoMember(7)]
		public int movementPoints = 0;

		[ProtoMember(8)]
		public int maxMovementPoints = 0;

		[ProtoMember(9)]
		public int wellFedLevel = 0;


		/// <summary>
		/// Holds attributes.iteration as it was at the last cache rebuild. basicAttributesWithFood
		/// starts null and is never serialized, so the first attribute read after creation or
		/// loading always rebuilds.
		/// </summary>
		[ProtoMember(10)] //used to avoid attribute recalculation
		public int baseAttributesIterationIndex = -1;

		[ProtoMember(11)] //used to avoid attribute recalculation
		public int playerIterationIndex = -1;

		/// <summary>
		/// race and subrace are not proto members themselves; they persist only through the Race_s
		/// and Subrace_s string properties above.
		/// </summary>
		public Race race;
		public SubRace subrace;
		public Equipment equipment = new Equipment();
		/// <summary>
		/// UpdateAttributesIfNeed clears this after a rebuild. Code that changes equipment must set
		/// it, or the cached final attributes stay stale.
		/// </summary>
		public bool equipmentChanged = true; //used to avoid attribute recalculation

		private Attributes finalAttributes = new Attributes();
		/// <summary>
		/// Native attributes plus GetWellFedBonus, rebuilt together with finalAttributes.
		/// </summary>
		private Attributes basicAttributesWithFood = null;

		/// <summary>
		/// Filled once by GetPossiblePositiveAttributes and never refreshed, so later changes to
		/// Tag.list are not picked up.
		/// </summary>
		private static List<Tag> possiblePositiveCharacterTags = null;

		public Character()
		{
		}

		/// <summary>
		/// Characters with no group, on Ground, or in a player group show their own name; all
		/// others show their subrace name.
		/// </summary>
		public override string GetName()
		{
			if (group.Get() == null || group.Get() is Ground || group.Get().Owner == GroupBase.GroupOwner.Player)
				return name;
			else
				return subrace.name;
		}

		public override void PostLoadingProcess()
		{
		}

		/// <summary>
		/// Gives the character one advancement, or two with allowDouble, and returns the tag and
		/// the amount added.
		/// </summary>
		public TagAdvanced AdvanceCharacter(bool allowDouble)
		{
			float SpecialChance = 0.6f;
			float AttributeChance = 0.9f;

			int counter = 5;
			Tag tag = null;

			// Makes up to five tries. Each roll goes to a subrace speciality (below 0.6), a base
			// attribute (below 0.9) or a global positive tag (otherwise). If no specialities
			// exist, rolls below 0.6 fall through to the attribute branch. A candidate is accepted
			// when Random(0,100) is below its rarity, so rarity 30 accepts about 30% of the time.
			// After five misses, the last candidate stays in tag.
			while (counter > 0)
			{
				counter--;
				float value = UnityEngine.Random.Range(0.0f, 1.0f);

				int numSpecialities = subrace.subraceSpecialities.Count;
				int numAttributes = attributes.GetBaseAttributes().Count;
				if (value < SpecialChance && numSpecialities > 0)
				{
					int ID = UnityEngine.Random.Range(0, numSpecialities);
					tag = subrace.subraceSpecialities[ID];
					if (UnityEngine.Random.Range(0, 100) < tag.rarity)
						break;
				}
				else if (value < AttributeChance && numAttributes > 0)
				{

					Tag t = DataUtils.GetRandomDictionaryElement(attributes.GetBaseAttributes());
					// Only countable, positive, effect-free base attributes qualify. A skipped
					// roll keeps the tag from any earlier try.
					if (!t.useCount || t.customEffect != null || !t.positive)
						continue;

					if (!t.visibleTag && t.OID != rowIds.TAG_HEALTH)
						continue;

					tag = t;
					if (UnityEngine.Random.Range(0, 100) < tag.rarity)
						break;

				}
				else
				{
					int possibleSpecsCount = GetPossiblePositiveAttributes().Count;
					int ID = UnityEngine.Random.Range(0, possibleSpecsCount);
					tag = GetPossiblePositiveAttributes()[ID];
					if (UnityEngine.Random.Range(0, 100) < tag.rarity)
						break;
				}
			}

			// Reached only when no try produced any candidate; a random subrace speciality is then
			// used.
			if (tag == null)
			{
				//Not found - any speciality
				int ID = UnityEngine.Random.Range(0, subrace.subraceSpecialities.Count);
				tag = subrace.subraceSpecialities[ID];

			}
			TagAdvanced resultTag = new TagAdvanced(1, tag);

			// Random.Range(0,4) with ints returns 0 to 3, so a double advance happens one time in
			// four.
			if (allowDouble && UnityEngine.Random.Range(0, 4) == 0)
			{
				attributes.AddAttribute(tag, 2);
				resultTag.count = 2;
			}
			else
			{
				attributes.AddAttribute(tag, 1);
				resultTag.count = 1;
			}
			return resultTag;
		}

		/// <summary>
		/// Sets level from the three highest countForLevel attribute values: their sum divided by
		/// 5, at least 1. Example: values 12, 8, 5, 3 keep 12, 8 and 5, so 25 / 5 gives level 5. No
		/// counted attributes gives level 1.
		/// </summary>
		public void CalculateLevel()
		{
			List<int> ints = new List<int>();

			int MaxItems = 3;
			int min = Int32.MaxValue;
			foreach (var item in attributes.GetBaseAttributes())
			{
				if (!item.Key.countForLevel)
					continue;

				if (ints.Count < MaxItems)
				{
					ints.Add(item.Value);
					if (min > item.Value)
						min = item.Value;
				}
				else
				{
					// Replaces the current minimum with the larger value and rescans the kept
					// three for the new minimum. List.Remove drops only the first equal entry.
					if (item.Value > min)
					{
						ints.Remove(min);
						ints.Add(item.Value);
						min = Int32.MaxValue;
						foreach (var value in ints)
						{
							if (min > value)
								min = value;
						}
					}
				}
			}


			int leng = 0;
			if (ints.Count < 1)
				leng = 0;
			else
			{
				foreach (var value in ints)
					leng += value;
			}

			int MagicaLevelDivider = 5;
			level = Mathf.Max(1, leng / MagicaLevelDivider);
		}

		/// <summary>
		/// Needs the character to be in a group already, because produced items are added to
		/// group.Get(). Returns what was added to the group, item by item with counts.
		/// </summary>
		public List<CountEntityBase> SpawnDefaultEquipmentAndReturnPseudoList()
		{
			if (group.Get() == null)
				Debug.LogError("Spawn equipment is allowed only after character is joined to group");
			
			List<CountEntityBase> tagas = new List<CountEntityBase>();
			// Equip default eq
			foreach (string tag in subrace.defaultCargo)
			{
				int count = 0;
				Item item = Item.ProduceItem(tag, ref count, true, true);
				if (count > 0)
				{
					group.Get().AddEntity(item, count);
					tagas.Add(new CountEntityBase(item, count));
				}

				// Equipment-tagged items are equipped unless the group is the player's and the
				// item would push equipment weight over GetCarryMax. Non-player characters may
				// become overloaded.
				if (item.attributes.Contains(rowIds.TAG_EQUIPMENT, 1))
				{
					if (group.Get().Owner == GroupBase.GroupOwner.Player && GetCarryMax() < GetEquipmentWeight() + item.weight)
						continue;

					item.EquipTo(this);
				}
			}

			foreach (string tag in subrace.optionalCargo)
			{
				float ChanceForOptionalEquipment = 0.6f;
				// Each optional cargo entry is skipped when the roll exceeds 0.6, so each one
				// appears about 60% of the time.
				if (UnityEngine.Random.Range(0.0f, 1.0f) > ChanceForOptionalEquipment)
					continue;

				int count = 0;
				Item item = Item.ProduceItem(tag, ref count, true, true);
				if (count > 0)
				{
					group.Get().AddEntity(item, count);
					tagas.Add(new CountEntityBase(item, count));
				}

				if (item.attributes.Contains(rowIds.TAG_EQUIPMENT, 1))
				{
					// Overweight equipment is prevented for players only
					if (group.Get().Owner == GroupBase.GroupOwner.Player && GetCarryMax() < GetEquipmentWeight() + item.weight)
						continue;

					item.EquipTo(this);
				}
			}
			return tagas;
		}



		/// <summary>
		/// Uses 10 for both the fight limit and the social limit.
		/// </summary>
		public static Character Spawn(GroupBase group, Race r)
		{
			int Default = 10;
			return Spawn(group, r, true, Default, Default);
		}

		public static Character Spawn(GroupBase group, Race r, bool startingEquipment, int maxFightValue = 10, int maxSocialValue = 10)
		{
			// Only subraces of this race whose expected fight and social strengths are within the
			// limits are candidates. A single match is used directly.
			List<SubRace> possibleSubraces =
				SubRace.list.FindAll(o =>
									o.race == r
									&& o.expectedFightStrenght <= maxFightValue
									&& o.expectedSocialStrenght <= maxSocialValue);

			if (possibleSubraces.Count == 0)
				Debug.LogError("Missing sub race for " + r.name);
			else if (possibleSubraces.Count == 1)
				return Spawn(group, possibleSubraces[0], 0, startingEquipment);

			int limit = 10;
			SubRace subrace = null;
			// Makes up to 10 random picks and accepts one when Random(0,100) is at most its
			// rarity. Because of the inclusive test, rarity 0 still passes 1 time in 100. After 10
			// misses, the last pick is used.
			while (limit-- > 0)
			{
				int num = UnityEngine.Random.Range(0, possibleSubraces.Count);
				subrace = possibleSubraces[num];
				int chance = UnityEngine.Random.Range(0, 100);
				if (chance <= subrace.rarity)
					break;
			}
			return Spawn(group, subrace, 0, startingEquipment);
		}

		public static Character Spawn(GroupBase group, SubRace sr, int pointValue = 0)
		{
			return Spawn(group, sr, pointValue, true);
		}

		/// <summary>
		/// The order matters. Attributes are set before AdvanceCharacter and CalculateLevel read
		/// them, and the character joins the group before equipment is spawned, since that step
		/// adds items to the group.
		/// </summary>
		public static Character Spawn(GroupBase group, SubRace sr, int pointValue, bool defaultEquipment)
		{
			Character character = new Character();
			character.uniqueCharacterID = ++UniqueCharacerIDBase;

			character.race = sr.race;
			character.subrace = sr;
			character.ProduceID();

			character.attributes.AddAttribute(sr.race.minAttributes);

			//Add comon attributes
			Dictionary<Tag, int> extras = sr.race.commonExtrass;
			// Each common extra is granted with 50% chance; each rare extra below is granted with
			// 10% chance.
			if (extras.Count > 0)
			{
				foreach (var extra in extras)
				{
					float AbilityChance = 0.5f;
					if (UnityEngine.Random.Range(0.0f, 1.0f) <= AbilityChance)
						character.attributes.AddAttribute(extra.Key, extra.Value);
				}
			}

			//Add rare attributes
			extras = sr.race.rareExtras;
			if (extras.Count > 0)
			{
				foreach (var extra in extras)
				{
					float abilityChance = 0.1f;
					if (UnityEngine.Random.Range(0.0f, 1.0f) <= abilityChance)
						character.attributes.AddAttribute(extra.Key, extra.Value);
				}
			}

			if (sr.meleeWeponTag != null)
				character.attributes.AddAttribute(sr.meleeWeponTag, 1);

			foreach (TagAdvanced tag in sr.defaultSkills)
			{
				// A negative pointValue halves each default skill, rounding up, so count 5 becomes
				// 3. It also replaces the subrace starting points with exactly 3 advances.
				if (pointValue < 0)//Paladin special case
					character.attributes.AddAttribute(tag.tag, (tag.count + 1) / 2);
				else
					character.attributes.AddAttribute(tag);
			}
			if (pointValue < 0)//Paladin special case
				pointValue = 3;
			else
				pointValue += sr.startingPoints;

			while (pointValue > 0)
			{
				pointValue--;
				character.AdvanceCharacter(false);
			}

			character.CalculateLevel();

			character.name = sr.GetCharacterName(character);
			character.graphic = sr.GetCharacterGraphic(character, group.Owner == GroupBase.GroupOwner.Player);

			group.AddEntity(character);
			character.group = group;

			if (defaultEquipment)
				character.SpawnDefaultEquipmentAndReturnPseudoList();

			// This extra advance comes after CalculateLevel, so it does not change the stored
			// level.
			if (group.Owner == GroupBase.GroupOwner.Player && 
				Player.HaveGodBonus(Player.GodBonusses.EXTRA_SKILL_POINT))
				character.AdvanceCharacter(false);

			int DefaultMp = 5;
			character.movementPoints = DefaultMp;
			return character;
		}

		/// <summary>
		/// Tags eligible for the third branch of AdvanceCharacter: visible, positive, countable,
		/// effect-free character tags.
		/// </summary>
		public static List<Tag> GetPossiblePositiveAttributes()
		{
			if (possiblePositiveCharacterTags == null)
				possiblePositiveCharacterTags = Tag.list.FindAll(
					o => o.characterTag &&
					o.positive &&
					o.useCount &&
					o.customEffect == null &&
					o.visibleTag == true);
			return possiblePositiveCharacterTags;
		}

		// EntityBase

		public override string GetAtlas()
		{
			return atlasName;
		}

		public override Sprite GetIcon()
		{
			// The small icon uses the Characters atlas; GetBigIcon uses the Cards atlas with the
			// same graphic name.
			return GUIManager.GetSprite(atlasName, graphic);
		}

		public override Sprite GetBigIcon()
		{
			return GUIManager.GetSprite(GUIManager.Atlasses.Cards.ToString(), graphic);
		}

		public override string GetIconPath()
		{
			return atlasName + "/" + graphic;
		}

		// Charakter props

		private void UpdateAttributesIfNeed()
		{
			// Skips the rebuild only when equipment is unchanged, the food layer exists and
			// matches the native attribute iteration, and the player bonus iteration is unchanged.
			if (!equipmentChanged && // Attribute caching - It would work only if no indexed property in equipment and attributes is used ever!
				basicAttributesWithFood != null &&
				baseAttributesIterationIndex == attributes.iteration &&
				basicAttributesWithFood.iteration == attributes.iteration &&
				playerIterationIndex == Player.GetInstance().bonusIteration)
				return;

			// Basic food influenced attributes
			basicAttributesWithFood = new Attributes();
			basicAttributesWithFood.AddAttribute(attributes);
			basicAttributesWithFood.AddAttribute(GetWellFedBonus());
			basicAttributesWithFood.iteration = attributes.iteration;

			//Calculated Attributes
			finalAttributes = new Attributes();
			// The final set starts from the food layer's base attributes, so effects applied later
			// cannot alter those base values.
			finalAttributes.useCusomEffects = true;
			finalAttributes.AddAttribute(basicAttributesWithFood.GetBaseAttributes());
			List<Item> processed = new List<Item>();

			// Base tags are not modifiable by effects!
			// Global changes to base tags are desired like this
			if (group.Get() != null && group.Get().Owner == GroupBase.GroupOwner.Player)
			{
				foreach (TagAdvanced tag in Player.GetInstance().bonusTags)
					finalAttributes.AddAttribute(tag);
			}

			// An item that occupies several slots appears in several slot entries. The processed
			// list makes sure its attributes are added only once, and only its character tags
			// count.
			foreach (var item in equipment.slots)
			{
				Item current = item.Value;
				if (current != null && processed.IndexOf(current) == -1)
				{
					processed.Add(current);
					// Weights -> do not want to increase strenght -> rework atributes
					List<TagAdvanced> atrb = current.attributes.GetFinalAttributesAsList();
					atrb = atrb.FindAll(o => o.tag.characterTag);
					foreach (var tag in atrb)
						finalAttributes.AddAttribute(tag);
				}
			}

			// Group bonusses
			if (group.Get() is Settlement)
			{
				Settlement s = group.Get() as Settlement;
				if (s.Owner == GroupBase.GroupOwner.Player)
				{
					Dictionary<Tag, int> dic = group.Get().groupBuildingModifiers;
					if (dic.ContainsKey(rowIds.TAG_CRAFTING_BUILDING))
					{
						int count = dic[rowIds.TAG_CRAFTING_BUILDING];				
						finalAttributes.AddAttribute(rowIds.TAG_CRAFT, count);
					}
					if (dic.ContainsKey(rowIds.TAG_DAMAGE_BUILDING))
					{
						int count = dic[rowIds.TAG_DAMAGE_BUILDING];					
						finalAttributes.AddAttribute(rowIds.TAG_DAMAGE, count);
					}
					if (dic.ContainsKey(rowIds.TAG_DEFENSE_BUILDING))
					{
						int count = dic[rowIds.TAG_DEFENSE_BUILDING];					
						finalAttributes.AddAttribute(rowIds.TAG_DEFENSE, count);
					}
					if (dic.ContainsKey(rowIds.TAG_MAGIC_BUILDING))
					{
						int count = dic[rowIds.TAG_MAGIC_BUILDING];
						finalAttributes.AddAttribute(rowIds.TAG_MAGIC, count);
					}

					if (dic.ContainsKey(rowIds.TAG_INTELLIGENCE_BUILDING))
					{
						int count = dic[rowIds.TAG_INTELLIGENCE_BUILDING];					
						finalAttributes.AddAttribute(rowIds.TAG_WILL, count);
						finalAttributes.AddAttribute(rowIds.TAG_SPEECH, count);
						finalAttributes.AddAttribute(rowIds.TAG_INTELLIGENCE, count);
					}

					if (dic.ContainsKey(rowIds.TAG_ANIMAL_KINSHIP_BUILDING))
					{
						int count = dic[rowIds.TAG_ANIMAL_KINSHIP_BUILDING];					
						finalAttributes.AddAttribute(rowIds.TAG_ANIMAL_KINSHIP, count);
					}
					if (dic.ContainsKey(rowIds.TAG_RANGED_DAMAGE_BUILDING))
					{
						int count = dic[rowIds.TAG_RANGED_DAMAGE_BUILDING];					
						finalAttributes.AddAttribute(rowIds.TAG_RANGED_DAMAGE, count);
					}
				}
			}
				

			// Records the versions this cache was built from, so the next call can skip the
			// rebuild.
			equipmentChanged = false;
			baseAttributesIterationIndex = attributes.iteration;
			playerIterationIndex = Player.GetInstance().bonusIteration;

			UpdateMaximumMP();

			// Update task data if group exists
			if (group.Get() != null)
			{
				// Attribute changes can change worker order, so the group's current task for this
				// character re-sorts its workers.
				TaskInstance task = group.Get().GetCurentTaskFor(this);
				if (task != null)
					task.UpdateWorkersOrder();
			}
		}

		public Attributes GetNativeAttributes()
		{
			return attributes;
		}

		public Attributes GetCumulativeAttributes()
		{
			// Attributes Finally
			UpdateAttributesIfNeed();

			return finalAttributes;
		}

		/// <summary>
		/// Marks the attribute cache dirty. Each equipped item still in another group is split out
		/// of it by one and added to this character's group, which must not be null.
		/// </summary>
		public override void UpdateAfterGroupChange()
		{
			equipmentChanged = true;
			foreach (var itemPair in equipment.slots)
			{
				Item current = itemPair.Value;
				if (current != null && current.group.Get() != group.Get())
				{
					if (current.group.Get() != null)
						current.group.Get().SplitAndGet(current, 1);
					group.Get().AddEntity(current, 1);
				}
			}

		}

		public override Attributes GetAttributes()
		{
			return GetCumulativeAttributes();
		}

		public override Attributes GetBaseAttributes()
		{
			return attributes;
		}

		public Attributes GetFoodInfluencedAttributes()
		{
			UpdateAttributesIfNeed();
			return basicAttributesWithFood;
		}

		#region Equipment manageent

		/// <summary>
		/// Carry limit is strength, taken as at least zero, times 50 (strength 3 gives 150). It
		/// reads final attributes, so it can trigger a cache rebuild.
		/// </summary>
		public int GetCarryMax()
		{
			Tag tg = rowIds.TAG_STRENGTH;
			TagAdvanced tga = GetAttributes().GetFinalAttributeMinZero(tg);

			int kilogramPerStrength = 50;
			int max = tga.count * kilogramPerStrength;

			return max;
		}

		/// <summary>
		/// Counts each distinct equipped item once, even when it fills several slots.
		/// </summary>
		public int GetEquipmentWeight()
		{
			int result = 0;

			List<Item> processed = new List<Item>();
			
			foreach (var item in equipment.slots)
			{
				Item current = item.Value;

				if (current != null && !processed.Contains(current))
				{
					processed.Add(current);
					result += current.weight;
				}
			}

			return result;
		}

		public string GetEquipVSCarry()
		{
			return GetEquipmentWeight() + "/" + GetCarryMax();
		}

		/// <summary>
		/// Estimates equipment weight if entity were equipped. It starts with entity's weight and
		/// adds each distinct equipped item that entity would not displace.
		/// </summary>
		public int WouldBeWeight(Item entity, int specificJevelerySlot = -1)
		{
			int result = entity.weight;

			List<Item> processed = new List<Item>(); 

			foreach (var item in equipment.slots)
			{
				Item current = item.Value;

				if (current != null && !processed.Contains(current))
				{
					bool skip = false;
					// Indexes entity.slots by current's slot count, so both lists need at least
					// that many entries.
					for (int i = 0; i < current.slots.Count; i++)
					{
						if (entity.slots[i] && current.slots[i])
						{
							switch ((Item.EquipmentSlot)i)
							{
								// The left hand counts as a conflict only when both items actually
								// use it for this character.
								case Item.EquipmentSlot.LeftHand:
									if (entity.UsesLeftHandFor(this) && current.UsesLeftHandFor(this))
									{
										skip = true;
									}
									break;
								case Item.EquipmentSlot.Jewellery1:
									// Inside the switch, continue moves to the next slot index, so
									// under the other jewellery key this slot is ignored. A
									// specificJevelerySlot of -1 lets the current jewellery
									// occupancy decide which piece is displaced.
									if (item.Key != Item.EquipmentSlot.Jewellery1)
										continue;
									if (specificJevelerySlot == 1 ||
										(specificJevelerySlot == -1 && 
										(equipment.slots[Item.EquipmentSlot.Jewellery1] == null || 
										 equipment.slots[Item.EquipmentSlot.Jewellery1] != null && 
										 equipment.slots[Item.EquipmentSlot.Jewellery2] != null)))
										skip = true;									
									break;
								case Item.EquipmentSlot.Jewellery2:
									if (item.Key != Item.EquipmentSlot.Jewellery2)
										continue;
									if (specificJevelerySlot == 2 || 
										(specificJevelerySlot == -1 && 
										equipment.slots[Item.EquipmentSlot.Jewellery1] != null &&
										equipment.slots[Item.EquipmentSlot.Jewellery2] == null))
										skip = true;																	
									break;
								// Any other shared slot means current would be replaced, so its
								// weight is not counted.
								default:
									skip = true;
									break;
							}						
						}
						if (skip)
							break;
					}
					if (skip)
						continue;

					processed.Add(current);
					result += current.weight;
				}
			}

			return result;
		}

		public bool WouldBeOverencumbered(Item entity, int specificJevelerySlot = -1)
		{
			// Strictly greater, so weight equal to the limit is still allowed, the same as
			// CanMove.
			return WouldBeWeight(entity, specificJevelerySlot) > GetCarryMax();
		}

		public bool IsOveEncumbered()
		{
			int max = GetCarryMax();
			int current = GetEquipmentWeight();

			return max < current;
		}

		#endregion
		/// <summary>
		/// Crafting and constructing use the craft tag and gathering uses the gathering tag, at 10
		/// speed per point (craft 3 gives 30). A missing tag gives 5, and any other task type gives
		/// 0.
		/// </summary>
		public int GetProductionSpeed(TaskInstance.Type task)
		{
			switch (task)
			{
				case TaskInstance.Type.Crafting:
				case TaskInstance.Type.Constructing:
					TagAdvanced tga = GetAttributes().GetFianlAttribute(Tag.Get(rowIds.TAG_CRAFT));
					if (tga == null)
					{
						int SpeedMagicNumber = 5;
						return SpeedMagicNumber;
					}
					return tga.count * 10;					

				case TaskInstance.Type.Gathering:
					tga = GetAttributes().GetFianlAttribute(Tag.Get(rowIds.TAG_GATHERING));
					if (tga == null)
					{
						int SpeedMagicNumber = 5;
						return SpeedMagicNumber;
					}
					return tga.count * 10;
			}

			return 0;
		}

		public void UnEquip()
		{
			// Unequips every item in the group whose owner is this character; the group must
			// exist.
			List<CountEntityBase> candidates = group.Get().GetEntityList().FindAll(o =>
				o.entity is Item &&
				(o.entity as Item).owner == this);
			candidates.ForEach(o => (o.entity as Item).UnEquip());
		}

		/// <summary>
		/// Wounded heavily when wounds exceed 70% of health, truncated. With health 10 the limit is
		/// 7, so 8 wounds return true and 7 return false.
		/// </summary>
		public bool IsHeavilyWounded()
		{
			Attributes atrb = GetCumulativeAttributes();
			Tag healthTag = Tag.Get(rowIds.TAG_HEALTH);
			Tag woundTag = Tag.Get(rowIds.TAG_WOUND);
			TagAdvanced woundCount = atrb.GetFianlAttribute(woundTag);

			if (woundCount == null || woundCount.count < 1)
				return false;

			TagAdvanced healthCount = atrb.GetFinalAttributeNotNull(healthTag);

			float Critical = 0.7f;
			int criticalHealth = (int)((float)healthCount.count * Critical);
			if (criticalHealth < woundCount.count)
				return true;

			return false;
		}

		public override bool CanBeDismantled()
		{
			return false;
		}

		public string GetHealth()
		{
			Attributes atrb = GetCumulativeAttributes();
			Tag healthTag = Tag.Get(rowIds.TAG_HEALTH);
			Tag woundTag = Tag.Get(rowIds.TAG_WOUND);
			TagAdvanced healthCount = atrb.GetFinalAttributeNotNull(healthTag);
			TagAdvanced woundCount = atrb.GetFinalAttributeNotNull(woundTag);
			// Current health can go negative here; GetHealthFloat clamps that case to 0.
			int current = healthCount.count - woundCount.count;

			return current + "/" + healthCount.count;
		}

		public float GetHealthFloat()
		{
			Attributes atrb = GetCumulativeAttributes();
			Tag healthTag = Tag.Get(rowIds.TAG_HEALTH);
			Tag woundTag = Tag.Get(rowIds.TAG_WOUND);
			TagAdvanced healthCount = atrb.GetFinalAttributeNotNull(healthTag);
			TagAdvanced woundCount = atrb.GetFinalAttributeNotNull(woundTag);
			int current = healthCount.count - woundCount.count;

			if (current > 0)
			{
				return (float)current / (float)healthCount.count;
			}
			return 0.0f;
		}

		//MP management

		public void RefreshMP(bool useDefault)
		{
			if (group.Get() == null)
				return;
			UpdateMaximumMP();

			if (useDefault)
			{
				wellFedLevel = group.Get().GetFilteredFood().Count;
				movementPoints = maxMovementPoints;
			}
			else if (group.Get().Owner != GroupBase.GroupOwner.Player)
			{
				movementPoints = MHSettings.Get(GoogleFu.Settings.rowIds.SET_DEFAULT_MP) - 1;
				return;
			}
			else
			{
				int AdditionalMpMagicNumber = 2;
				int MpAdditionalLevelThreshold = 5;
				int secondLevelWellFedThreshold = 10;
				int MpGodBonus = 1;
				int MpNigthGodBonus = 2;

				// Uses the stored wellFedLevel from the last default refresh, not the current food
				// count. The bonus is 0 below 5, 1 for 5 to 9, and 2 from 10 up.
				int foodBonus = wellFedLevel < MpAdditionalLevelThreshold ? 0 : (wellFedLevel < secondLevelWellFedThreshold ? 1 : AdditionalMpMagicNumber);
				// Negative MP carries over as a debt. With default 5, MP -2 and food bonus 1, the
				// result is 4.
				if (movementPoints < 0)
					movementPoints = MHSettings.Get(GoogleFu.Settings.rowIds.SET_DEFAULT_MP) + movementPoints + foodBonus;
				else
					movementPoints = MHSettings.Get(GoogleFu.Settings.rowIds.SET_DEFAULT_MP) + foodBonus;

				// God bonus
				if (Player.HaveGodBonus(Player.GodBonusses.MP_PLUS1))
					movementPoints += MpGodBonus;

				// Uses NextIsNight here, while UpdateMaximumMP uses IsNight.
				if (WeatherManager.GetInstance().NextIsNight() && Player.HaveGodBonus(Player.GodBonusses.MP_PLUS2_NIGHT))
					movementPoints += MpNigthGodBonus;
			}

			haveEventAction = true;
		}

		public void UpdateMaximumMP()
		{
			if (group.Get() == null)
				return;
			// This local hides the field, so the maximum follows the current food count and leaves
			// the stored wellFedLevel unchanged.
			int wellFedLevel = group.Get().GetFilteredFood().Count;

			int AdditionalMpMagicNumber = 2;
			int MpAdditionalLevelThreshold = 5;
			int secondLevelWellFedThreshold = 10;
			int MpGodBonus = 1;
			int MpNigthGodBonus = 2;

			int foodBonus = wellFedLevel < MpAdditionalLevelThreshold ? 0 : wellFedLevel < secondLevelWellFedThreshold ? 1 : AdditionalMpMagicNumber;
			maxMovementPoints = MHSettings.Get(GoogleFu.Settings.rowIds.SET_DEFAULT_MP) + foodBonus;

			// God bonus
			if (Player.HaveGodBonus(Player.GodBonusses.MP_PLUS1))
				maxMovementPoints += MpGodBonus;

			if (WeatherManager.GetInstance().IsNight() && Player.HaveGodBonus(Player.GodBonusses.MP_PLUS2_NIGHT))
				maxMovementPoints += MpNigthGodBonus;
		}

		public int GetMaxMP()
		{
			return maxMovementPoints;
		}

		public int GetMP()
		{
			// Reports 0 while overloaded, but negative MP is still shown so the debt stays
			// visible.
			return (movementPoints < 0 || CanMove()) ?  movementPoints : 0;
		}

		public void UseMP(int count)
		{
			// Has no lower bound; a negative result is carried as a debt by RefreshMP.
			movementPoints -= count;
		}		

		public bool CanMove()
		{
			return GetEquipmentWeight() <= GetCarryMax();
		}

		/// <summary>
		/// Changes native attributes directly. The tag lists are captured first, so counts reflect
		/// the start of the call.
		/// </summary>
		public void BleedOutTagsAndApplyModifiers()
		{
			Attributes atrb = GetBaseAttributes();
			List<TagAdvanced> tags = atrb.GetBaseAttributesAsList().FindAll(o => o.tag.customEffect != null);
			List<TagAdvanced> bleedoutTags = tags.FindAll(o => o.tag.customEffect._isbleeding);
			List<TagAdvanced> modifierTags = tags.FindAll(o => o.tag.customEffect._eachturnmodifier.Count > 0);

			// Each-turn modifiers are parsed from their strings and added before any bleeding tag
			// is reduced.
			foreach (var item in modifierTags)
			{
				List<TagAdvanced> modifiers = new List<TagAdvanced>();
				foreach (string s in item.tag.customEffect._eachturnmodifier)
					modifiers.Add(TagAdvanced.CreateInstance(s));
				foreach (var mod in modifiers)
					atrb.AddAttribute(mod.tag, mod.count);
			}

			foreach (var item in bleedoutTags)
			{
				// When a bleeding tag is at its last point, its final tag, if any, is added before
				// the tag drops to 0.
				if (item.count == 1 && item.tag.customEffect._final.Length > 0)
				{
					TagAdvanced t = TagAdvanced.CreateInstance(item.tag.customEffect._final);
					atrb.AddAttribute(t);
				}
				// Bless tags and their children do not decrease while the group has a bless
				// building.
				if (item.tag.OID == rowIds.TAG_BLESS ||
					(item.tag.parent != null && item.tag.parent.OID == rowIds.TAG_BLESS))
				{
					if (group.Get() != null && group.Get().groupBuildingModifiers.ContainsKey(rowIds.TAG_BLESS_BUILDING))
						continue;
				}
				atrb.SetAttributeTo(item.tag, item.count - 1);
			}
		}

		/// <summary>
		/// The thresholds add up. At 6, health +1 (from 2), will (from 3 and 6), defense and
		/// dexterity (from 4), and intelligence and perception apply. At 8 damage, ranged damage
		/// and extra health (from 7) are added.
		/// </summary>
		public Attributes GetWellFedBonus()
		{
			Attributes bonuses = new Attributes();

			int maxFoodFor2LevelMagicNumber = 8;
			int foodFor2LevelMagicNumber = 7;
			int foodFor1LevelMagicNumber = 6;
			int foodFor1_2LevelMagicNumber = 4;
			int foodFor1LevelMagicNumber_2 = 3;
			int foodFor1LevelMMagicNumber_3 = 2;

			if (wellFedLevel >= maxFoodFor2LevelMagicNumber)
			{
				bonuses.AddAttribute(rowIds.TAG_DAMAGE, 3);
				bonuses.AddAttribute(rowIds.TAG_RANGED_DAMAGE, 3);
			}
			if (wellFedLevel >= foodFor2LevelMagicNumber)
			{
				bonuses.AddAttribute(rowIds.TAG_HEALTH, 4);
			}
			if (wellFedLevel >= foodFor1LevelMagicNumber)
			{
				bonuses.AddAttribute(rowIds.TAG_INTELLIGENCE, 2);
				bonuses.AddAttribute(rowIds.TAG_PERCEPTION, 2);
				bonuses.AddAttribute(rowIds.TAG_WILL, 2);
			}
			if (wellFedLevel >= foodFor1_2LevelMagicNumber)
			{
				bonuses.AddAttribute(rowIds.TAG_DEFENSE, 1);
				bonuses.AddAttribute(rowIds.TAG_DEXTERITY, 1);
			}
			if (wellFedLevel >= foodFor1LevelMagicNumber_2)
			{
				bonuses.AddAttribute(rowIds.TAG_WILL, 1);
			}
			if (wellFedLevel >= foodFor1LevelMMagicNumber_3)
			{
				bonuses.AddAttribute(rowIds.TAG_HEALTH, 1);
			}

			return bonuses;
		}
		/// <summary>
		/// The write order must match Deserialize exactly, with base fields first. The attribute
		/// caches are not written.
		/// </summary>
		public override void Serialize(BinaryWriter stream)
		{
			base.Serialize(stream);
			MHSerializer.Serialize(stream, Subrace_s);
			MHSerializer.Serialize(stream, Race_s);
			MHSerializer.Serialize(stream, uniqueCharacterID);
			MHSerializer.Serialize(stream, level);
			MHSerializer.Serialize(stream, haveEventAction);
			MHSerializer.Serialize(stream, attributes);
			MHSerializer.Serialize(stream, movementPoints);
			MHSerializer.Serialize(stream, maxMovementPoints);
			MHSerializer.Serialize(stream, wellFedLevel);
			MHSerializer.Serialize(stream, baseAttributesIterationIndex);
			MHSerializer.Serialize(stream, playerIterationIndex);
		}

		public override void Deserialize(BinaryReader stream)
		{
			base.Deserialize(stream);
			string s;
			MHSerializer.Deserialize(stream, out s);
			// Assigning through Subrace_s and Race_s runs SaveUtils.Load, which turns the stored
			// strings back into references.
			Subrace_s = s;
			MHSerializer.Deserialize(stream, out s);
			Race_s = s;
			MHSerializer.Deserialize(stream, out uniqueCharacterID);
			MHSerializer.Deserialize(stream, out level);
			MHSerializer.Deserialize(stream, out haveEventAction);
			MHSerializer.Deserialize(stream, out attributes);
			MHSerializer.Deserialize(stream, out movementPoints);
			MHSerializer.Deserialize(stream, out maxMovementPoints);
			MHSerializer.Deserialize(stream, out wellFedLevel);
			MHSerializer.Deserialize(stream, out baseAttributesIterationIndex);
			MHSerializer.Deserialize(stream, out playerIterationIndex);
		}



	}

}
