using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System;
using GoogleFu;
using ProtoBuf;


namespace TheAwakening{
	//if you wanted this to serialize as part of protobuf
	[ProtoContract]
	public class Item : EntityBase{
		public enum EquipmentSlot{
			RightHand,
			LeftHand,
			Armour,
			Tool,
			RangedWeapon,
			Artifact,
			Jewellery1,
			Jewellery2,
			COUNT
		}

		public static List<Item> list = new List<Item>();
		public static string atlasName = "Items";

        [ProtoMember(4)]
        public Attributes attributes = new Attributes();//Holds tags of the item, including crafters

		[ProtoMember(1)]
		public int rarity;		
		[ProtoMember(2)]
		public int ownerID_s{
			get{
				return (owner != null) ? owner.uniqueCharacterID : -1;
			}
			set{
				ownerIDStorage = value;
			}
		}public int ownerIDStorage;

		[ProtoMember(3)]
		public int weight;

		public string GetWeight() {
			return weight.ToString();
		}

        [ProtoMember(6)]
        public string markID = string.Empty;

        [ProtoMember(7)]
        public string graphicAtlass;

        [ProtoMember(8)]
        public TagAdvanced material1;
        [ProtoMember(9)]
        public TagAdvanced material2;

        [ProtoMember(10)]
        public string SourceTag_s
        {
            get
            {
                return SaveUtils.Save(sourceTag);
            }
            set
            {
                sourceTag = SaveUtils.Load<Tag>(value);
            }
        }

        [ProtoMember(11)]
        public string SourceRecipe_s
        {
            get
            {
                return SaveUtils.Save(sourceRecipe);
            }
            set
            {
                sourceRecipe = SaveUtils.Load<Recipe>(value);
            }
        }

		public int scoreValue = -1;

		public Tag sourceTag;
		public Recipe sourceRecipe;

		public Character owner;
        [ProtoMember(12)] public int lastSocket;
		public List<bool> slots = new List<bool>(new bool[(int)EquipmentSlot.COUNT]);//This what slot/s is this item suitable for

        public List<List<TagAdvanced>> craftingRequirements = new List<List<TagAdvanced>>();//[x][0] main material, [x][1] secondary material - this is not serialized

		/// <summary>
		/// The result is cached in scoreValue; -1 means not yet computed, and it is never
		/// recomputed if materials change later.
		/// </summary>
		public int GetItemScoreValue(){
			if (scoreValue > -1) {
				return scoreValue;
			}
			if (material1 == null || material2 == null) {
				scoreValue = 0;
				return 0;
			}
			// Each material scores 70 minus its rarity, floored at 0, times its count, then the
			// sum is divided by 90. Example: rarities 30 and 50 with counts 3 and 2 give (40*3 +
			// 20*2)/90 = 1.78, rounded to 2.
			int m1scv = Mathf.Max (0, 70 - material1.tag.rarity);
			int m2scv = Mathf.Max (0, 70 - material2.tag.rarity);
			scoreValue = Mathf.RoundToInt ((m1scv * material1.count + m2scv * material2.count) / 90.0f);
			return scoreValue;
		}

		public void LoadItemSlots(){
			slots [(int)EquipmentSlot.RightHand] = sourceRecipe.rightHandSlot;
			slots [(int)EquipmentSlot.LeftHand] = sourceRecipe.leftHandSlot;
			slots [(int)EquipmentSlot.Armour] = sourceRecipe.bodySlot;
			slots [(int)EquipmentSlot.Tool] = sourceRecipe.toolSlot;
			slots [(int)EquipmentSlot.RangedWeapon] = sourceRecipe.rangedSlot;
			slots [(int)EquipmentSlot.Artifact] = sourceRecipe.artifactSlot;
			slots [ (int)EquipmentSlot.Jewellery1] = sourceRecipe.jevellerySlot;
			slots [ (int)EquipmentSlot.Jewellery2] = sourceRecipe.jevellerySlot;
		}
		
		public Item(){

        }
		
		private Item (Tag tr)//Promoting tag to hardcoded item cargo
		{
			name = tr.name;
			description = tr.description;			
			sourceTag = tr;
			
			graphic = tr.icon;
			graphicAtlass = Tag.atlasName;
			
			attributes.AddAttribute (tr, 1);

			CalculateRarity ();
            CalculateWeight();

			material1 = null;
			material2 = null;
            libraryItem = true;
		}
				
		private Item (Recipe recipe, TagAdvanced material1, TagAdvanced material2)//Promoting recipe to hardcoded item cargo
		{
            // These resets come before any other work because FindInfo and the AddAttribute calls
            // below write into attributes and craftingRequirements.
            attributes = new Attributes();//IMPORTANT
            markID = "";//IMPORTANT
            scoreValue = -1;//IMPORTANT
            slots = new List<bool>(new bool[(int)EquipmentSlot.COUNT]);//IMPORTANT
            craftingRequirements = new List<List<TagAdvanced>>();//IMPORTANT
			

			sourceRecipe = recipe;
            FindInfo(recipe, material1.tag, material2.tag);
			graphicAtlass = atlasName;
			
			foreach (TagAdvanced ta in recipe.itemAtributes) {
				attributes.AddAttribute (ta);
			}
			
			attributes.AddAttribute (material1);
			attributes.AddAttribute (material2);
			
			this.material1 = material1;
			this.material2 = material2;
			
			// Order matters: rarity must be known before BlessedPassagesCustomTagCheck picks a
			// radius tag, and weight must be computed after all attributes, including that tag,
			// are in place.
			CalculateRarity ();
			BlessedPassagesCustomTagCheck();
            CalculateWeight();
            LoadItemSlots();
            libraryItem = true;
		}

        public Item Clone()
        {
            Item n = new Item();
            //EntityBase:
            n.name = name;
            n.description = description;
            n.graphic = graphic;
            n.graphicAtlass = graphicAtlass;
            //Item:
            n.sourceTag = sourceTag;
            n.sourceRecipe = sourceRecipe;//needed for slots etc.
            n.rarity = rarity;
            n.group = group;
            n.owner = owner;
            n.weight = weight;
			n.attributes = attributes.Clone();
			n.slots = new List<bool> (slots);
			// markID is copied so the clone still matches its library entry in Equals, which
			// compares markID first.
			n.markID = markID;//NECEASARY, PREVENTS MINING CAVE ITEMS
            n.material1 = material1;
            n.material2 = material2;
            // A clone needs its own id; copying the library item's id would make two entities
            // share one unique id.
            n.ProduceID(false);//Dont forget this, will screw your uniqueIDs like hell
            return n;
        }
		
		#region
		//EntityBase implementation:
		
		public override string GetAtlas() {
			return graphicAtlass;
		}
		
		public override Sprite GetIcon() {
			if(sourceTag != null)
				return sourceTag.GetIcon();
			
			
			return GUIManager.GetSprite(atlasName, graphic);
		}
		public override string GetIconPath(){
			if(sourceTag != null)
				return sourceTag.GetIconPath();			
			
			return atlasName + "/" + graphic;
		}
		
		/// This needs to be called right after we load this object from a file - we have to restore stuff
		/// that was not serialized
		public override void PostLoadingProcess() {
            // Slots are not serialized; they are rebuilt from the recipe, so items without a
            // sourceRecipe keep all-false slots after loading.
            if (sourceRecipe != null)
            {
				LoadItemSlots();
            }
			// ownerIDStorage defaults to 0, not -1, so an item whose saved owner id was never set
			// still looks for a character with uniqueCharacterID 0.
			if(ownerIDStorage > -1){
				//we could loop through each of our characters and find
				//the character by it's list index.. but it gets wonky in our
				//save file when it's by index, because of html & party slot ordering
				//
				//I'm gonna overrride the id system
				CountEntityBase ceb = group.Get().entities.Find(o=> (o.entity is Character && o.entity.GetAsCharacter().uniqueCharacterID == ownerIDStorage));
				if(ceb!=null){
					EquipToPostLoad( ceb.entity as Character);
				}				
			}
		}
		
		#endregion
		public void CalculateRarity() {
			rarity = 100;
            if (material1 != null)
            {
                rarity = Mathf.Min(rarity, material1.tag.rarity);
            }
            if (material2 != null)
            {
                rarity = Mathf.Min(rarity, material2.tag.rarity);
            }
			// A gathered item takes its tag's rarity outright and ignores the material minimum;
			// otherwise rarity is the lower of the two materials, capped at 100.
			if(sourceTag!=null)
				rarity = sourceTag.rarity;
		}

		public void BlessedPassagesCustomTagCheck(){
			//custom code, add correct tags if this is blessed passages
			if( sourceRecipe != null && sourceRecipe.OID == Recipes.rowIds.REC_BLESSED_PASSAGES){
				if( rarity <= 20){
					attributes.AddAttribute( Tags.rowIds.TAG_INCREASE_GATHERING_RADIUS_2, 1);
				}else{
					attributes.AddAttribute( Tags.rowIds.TAG_INCREASE_GATHERING_RADIUS_1, 1);
				}
			}
		}
		
		public void FindInfo(Recipe r, Tag m, Tag m2) {
			//we are going to bound check based on name length
			List<ItemSpritesRow> irows = ItemSprites.Instance.Rows.FindAll(o=>o._receipe == r.OIDstring && o._mainmaterial == m.OIDstring);
			ItemSpritesRow irow = null;
			if(irows.Count==1){
				irow = irows[0];
			}else if (irows.Count>1){
				// multiple rows with same main material and same recipe... help us determine the best 
				//then 
				irow = irows.Find(o=> o._secondarymaterial.Contains(m2.OIDstring));

				if(irow == null){
					irow = irows.Find(o=> o._secondarymaterial.Count == 0);		
				}
			}			

			if(irow != null) {
				// An empty field in the chosen row falls back to the recipe value field by field,
				// so a row can override only the icon or only the name.
				graphic = (irow._icon != string.Empty) ? irow._icon : r.icon;
				name = (irow._name != string.Empty) ? irow._name : r.name;
				description = (irow._description != string.Empty) ? irow._description : r.description;
				
				//bonus attributes
				if (irow._bonusitemattributes.Count > 0) {
					foreach(string s in irow._bonusitemattributes) {
						attributes.AddAttribute (TagAdvanced.CreateInstance(s));
					}
				}
			}else{
				graphic = r.icon;
				name = r.name;
				description = r.description;
			}
		}
		
		/// <summary>
		/// Weight is the sum of resource-tag weight times count, divided by craftedCount, then
		/// stored in tenths and rounded. Example: total 2.37 gives 24.
		/// </summary>
		public void CalculateWeight() {
			weight = 0;
			float weightF = 0;
			Dictionary<Tag, int> baseAttributes = attributes.GetBaseAttributes();
			foreach(KeyValuePair<Tag,int> kvp in baseAttributes) {
				if(kvp.Key.resourceTag) {
					weightF += kvp.Key.weight * kvp.Value;
				}
			}
			if(sourceRecipe != null) {
				if(sourceRecipe.craftedCount > 1) {
					weightF /= sourceRecipe.craftedCount;
				}
			}
			weight = (int)(weightF * 10 + 0.5f);
			// Jewellery is checked first, so an item tagged both jewellery and artifact is divided
			// by 8, not 4; both floor at 1.
			if(GetAttributes().Contains(Tags.rowIds.TAG_JEWELLERY,1)){
				//jewellery is ligher than any other stackable items (but not artifacts!)
				weight = Mathf.Max(1,weight/8); 
			}else if(GetAttributes().Contains(Tags.rowIds.TAG_ARTIFACT,1)){
				//artifacts and artifact-jewellery - max stack of 16 for light artifacts
				weight = Mathf.Max(1,weight/4); 
			}
			
			//very small bonus to good quality items, tiny malus to bad quality items
			if(sourceRecipe != null){
				bool quality = this.GetBaseAttributes().Contains( Tags.rowIds.TAG_GOOD_QUALITY,1 );
				if(quality) {
					// Quality scaling rounds up, so a weight of 1 stays 1 with good quality and
					// becomes 2 with bad quality.
					weight = Mathf.CeilToInt(weight * 0.75f);
					
				} 
				else {
					quality = this.GetBaseAttributes().Contains( Tags.rowIds.TAG_BAD_QUALITY,1 );
					if(quality){
						weight = Mathf.CeilToInt(weight * 1.2f);
					}
				}
			}
		}
		
		/// <summary>
		/// Used while loading: it fills slots directly without splitting, unequipping or checking
		/// encumbrance, because the saved state is assumed consistent.
		/// </summary>
		public void EquipToPostLoad(Character user) {
			for(int i=0; i<(int)EquipmentSlot.COUNT; i++) {
				if(slots[i] == true) { 
					EquipmentSlot slot = (EquipmentSlot)i;
					if(slot == EquipmentSlot.LeftHand) {
						if(UsesLeftHandFor(user) == true) {
							user.equipment.slots[EquipmentSlot.LeftHand] = this;
						}
					} else if(slot == EquipmentSlot.Jewellery1) {
						if(user.equipment.slots[EquipmentSlot.Jewellery1] == null) {
							user.equipment.slots[EquipmentSlot.Jewellery1] = this;
						} else if(user.equipment.slots[EquipmentSlot.Jewellery2] == null) {
							user.equipment.slots[EquipmentSlot.Jewellery2] = this;
						}
					} else if(slot != EquipmentSlot.Jewellery2) {
						user.equipment.slots[(EquipmentSlot)i] = this;
					}
				}
			}
			owner = user;
			user.equipmentChanged = true;
		}
		
		
		
		/// <summary>
		/// Checks run in a fixed order and the first matching slot group decides, so an item with
		/// both a weapon and an artifact slot is judged only on canUseWeapons.
		/// </summary>
		public bool CanBeEquippedBy (SubRace sr) {
			if (slots [(int)EquipmentSlot.RightHand] == true ||
                slots [(int)EquipmentSlot.LeftHand] == true ||
                slots [(int)EquipmentSlot.Tool] == true ||
                slots [(int)EquipmentSlot.RangedWeapon] == true) {
                if(sr.canUseWeapons){
					return true;
				}
				return false;
			}

            if (slots [(int)EquipmentSlot.Artifact] == true) {
                if(sr.canUseArtifact){
					return true;
				}
				return false;
			}
			
            if (slots [(int)EquipmentSlot.Jewellery1] == true ||
                slots [(int)EquipmentSlot.Jewellery2] == true) {
                if(sr.canUseJewlery){
					return true;
				}
				return false;
			}
			
			
            if (slots [(int)EquipmentSlot.Armour] == true) {
                if(sr.canUseArmour){
					return true;
				}
				return false;
			}
			
			return false;
		}
		
		public void EquipTo(Character newUser, bool secondSlot=false) {
			if(newUser == null) { return; }
			if(CanBeEquippedBy(newUser.subrace) == false)
			{
				return;
			}
			
			// Passing 2 for the second jewellery slot, else -1, lets the encumbrance check
			// consider the slot being replaced.
			if(newUser.WouldBeOverencumbered(this, secondSlot?2:-1)) {
				return; // do not equip if this is going to overencumber user
			}
            if (owner == newUser) {
				return; // do not equip twice to same character
			}
            if (owner != null) { // Unequip from previous owner
				UnEquip(false);
            }
			// Only one unit is split off the stack and equipped; without a group a fresh one-count
			// wrapper is used instead.
			CountEntityBase split = null;
			if(group.Get() != null) {
				split = group.Get().SplitAndGet(this,1);
			}else{
				split = new CountEntityBase((EntityBase)this,1);
			}
			
			if(split == null){
				Debug.LogError("Unable to equip this item!! "+name);
				return;
			}
			Item eqItem = split.entity.GetAsItem();

			// Clearing occupied slots runs as a full pass before any slot is filled, so an item
			// that spans several slots never unequips itself halfway.
			for(int i=0; i<(int)EquipmentSlot.COUNT; i++) {
				if(slots[i] == true) {
					EquipmentSlot slot = (EquipmentSlot)i;
					
					if(slot == EquipmentSlot.LeftHand) { // There are some thigs that are not twohanded. Doing double while(split) is way overkill...
						if(UsesLeftHandFor(newUser) && newUser.equipment.slots [ EquipmentSlot.LeftHand] != null) {//third conditions is a redundance..yep..just to make sure...
							newUser.equipment.slots [ EquipmentSlot.LeftHand].UnEquip ();
						}
					} else if(slot == EquipmentSlot.Jewellery1) {
                        // Jewellery replaces something only when both jewellery slots are full;
                        // secondSlot chooses which one gives way.
                        if (newUser.equipment.slots[EquipmentSlot.Jewellery1] != null && newUser.equipment.slots [ EquipmentSlot.Jewellery2] != null) {
							if(secondSlot) {
								newUser.equipment.slots[EquipmentSlot.Jewellery2].UnEquip();
							} else {
								newUser.equipment.slots[EquipmentSlot.Jewellery1].UnEquip();
							}
						}
						
					} else if(slot != EquipmentSlot.Jewellery2) {
                        if (newUser.equipment.slots[(EquipmentSlot)i] != null) {
							newUser.equipment.slots[(EquipmentSlot)i].UnEquip(); // Drop current apparel
						}
					}
				}
			}

			for(int i=0; i<(int)EquipmentSlot.COUNT; i++) {
				if(slots[i] == true) { // This item (well, stack now..) is suitable for the best current handslot just before this step
                    EquipmentSlot slot = (EquipmentSlot)i;
					if(slot == EquipmentSlot.LeftHand) {
						if(UsesLeftHandFor(newUser)) {
							newUser.equipment.slots[EquipmentSlot.LeftHand] = eqItem;
                            eqItem.lastSocket = 2;
						}
					} else if(slot == EquipmentSlot.Jewellery1) {
                        if (newUser.equipment.slots[EquipmentSlot.Jewellery1] == null) {
							newUser.equipment.slots[EquipmentSlot.Jewellery1] = eqItem;
							eqItem.lastSocket = 7;
						} else if(newUser.equipment.slots[EquipmentSlot.Jewellery2] == null) {
							newUser.equipment.slots[EquipmentSlot.Jewellery2] = eqItem;
							eqItem.lastSocket = 8;						
						}
					} else if(slot != EquipmentSlot.Jewellery2) {
						newUser.equipment.slots[(EquipmentSlot)i] = eqItem;
						// lastSocket is the slot index plus 1, so 0 means not equipped; left hand
						// stores 2 and jewellery stores 7 or 8 by the same rule.
						eqItem.lastSocket = i+1;
					}					
				}
			}
			
			GroupBase gb = newUser.group.Get();			
			eqItem.owner = newUser;
			gb.AddEntity(eqItem,1);
			
			newUser.equipmentChanged = true;
		}
		
		/// <summary>
		/// Returns whether this item also occupies the left hand; warriors using a two-handed
		/// sword, and warrior elites using any listed two-hander, keep the left hand free.
		/// </summary>
		public bool UsesLeftHandFor(Character c) {		
            if (slots[(int)EquipmentSlot.LeftHand] == true) {
                // Warriors uses their left hand bare when using a 2hander
                if ( sourceRecipe != null && sourceRecipe.OID == Recipes.rowIds.REC_SWORD_2H && c != null && c.GetAttributes().Contains(Tags.rowIds.TAG_WARRIOR, 1)) {// any other way to determine sword 2h? couldnt think of anything
					return false;
				}
				
				//Warrior elites can only wield one two-handed weapon. Others cause left hand to not be useful
                if (sourceRecipe != null && slots[(int)EquipmentSlot.LeftHand] == true) {
					switch ((int)sourceRecipe.OID) {
						case (int)Recipes.rowIds.REC_AXE_2H:
						case (int)Recipes.rowIds.REC_STAFF:
						case (int)Recipes.rowIds.REC_PIKE:
						case (int)Recipes.rowIds.REC_WAR_HAMMER:
						case (int)Recipes.rowIds.REC_SWORD_2H:
							if(c!=null && c.GetAttributes().Contains(Tags.rowIds.TAG_WARRIOR_ELITE, 1)) {// any other way to determine sword 2h? couldnt think of anything
								return false;
							}
							break;
					}
				}
				
				return true;
            }
			return false;
		}
		
		/// <summary>
		/// Unequips item, either destroy it or move to any available inventory.
		/// </summary>
		public void UnEquip () {
			UnEquip (true);
		}

		/// <summary>
		/// With restack the unit is split out and added back with owner cleared, so it can merge
		/// with matching unowned items in the group.
		/// </summary>
		public void UnEquip(bool restack) {
			if(owner != null ) {
                owner.equipmentChanged = true;
				for(int i=0; i<(int)EquipmentSlot.COUNT; i++) {
                    if (slots[i] == true && (owner.equipment.slots[(EquipmentSlot)i] == this)) {
						owner.equipment.slots[(EquipmentSlot)i] = null;
					}
				}
				
				
				lastSocket = 0;
                if (restack && group.Get() != null) {
                    GroupBase g = group.Get();
                    g.SplitAndGet(this, 1);
                    owner = null;
					g.AddEntity(this,1);
				} else {
					owner = null;
				}
			}
		}
		
		public override bool Equals(EntityBase eb) {
			Item i = eb as Item;
			// Owned items also compare lastSocket, so two identical items worn in different
			// sockets stay separate stack entries.
			if (i != null && i.markID == markID && owner == i.owner) {
				if(owner == null || lastSocket == i.lastSocket) {
					if (attributes.Equals(i.attributes)) {
						return true;
					}
				}
			}
			return false;
		}


        /// <summary>
        /// Initializes the hardcoded Item List.
        /// </summary>
        public static void InitializeItems()
        {
			list.Clear();
			List<Tag> materials = Tag.list.FindAll ( o=> o.resourceTag && o.visibleTag == true );
			
			foreach (Tag tag in materials) {
				Item r = new Item(tag);
				// markID is the list index padded to six digits, e.g. the 42nd entry gets
				// "000041"; it stays unique only while items are added to list here and nowhere
				// else.
				r.markID = list.Count.ToString ("D6");
				r.ProduceID(true);
				list.Add(r);
			}

            foreach (Recipe recipe in Recipe.list) {
                foreach (TagAdvanced mat1 in recipe.material1) {
                    List<Tag> materials1 = new List<Tag>();
                    materials1.Add(mat1.tag);
					materials1.AddRange(mat1.tag.GetAllChildren());

					foreach(Tag m1 in materials1){
						if(!m1.visibleTag) {
							continue;
						}

                    foreach (TagAdvanced mat2 in recipe.material2) {
                        List<Tag> materials2 = new List<Tag>();
                        materials2.Add(mat2.tag);
						materials2.AddRange(mat2.tag.GetAllChildren());

						foreach(Tag m2 in materials2){
							if(!m2.visibleTag) {
								continue;
							}
							

                        // One library item is made per visible pair of material and sub-material;
                        // every catalyst variant is stored as another requirement set on that same
                        // item.
                        Item i = new Item(recipe, new TagAdvanced(mat1.count, m1), new TagAdvanced(mat2.count, m2));
							i.markID = list.Count.ToString ("D6");
							i.ProduceID(true);
                        list.Add(i);


                        foreach (TagAdvanced katalisator in recipe.katalisator) {
                            List<Tag> katals = new List<Tag>();
                            katals.Add(katalisator.tag);
							katals.AddRange(katalisator.tag.GetAllChildren());

							foreach(Tag katalisa in katals){
                            List<TagAdvanced> combination = new List<TagAdvanced>();

                            combination.Add(new TagAdvanced(mat1.count, m1)); // required material 1
                            // When both materials are the same tag, their counts merge into one
                            // entry so the requirement reads as a single larger stack, e.g. 3 + 2
                            // of one tag becomes 5.
                            if ( m1 == m2) {//awesomeness: if mat1 and mat2 are the same , add the counts together, as if having an item which has 5 of required tag(load of chaos for instance)
                                combination[0].count += mat2.count;
                            } else {
                                combination.Add(new TagAdvanced(mat2.count, m2)); // required material 2
                            }
                            // A catalyst equal to a material is added to that material's count
                            // instead of being listed separately; combination[1] exists in the
                            // second branch only because m1 differs from m2 there.
                            if ( m1 == katalisa){//we dont need to check mat2 == katalisa since mat2!=mat1 (same things already checked by previous check)
								//or vice versa, one catalyst can be both 2nd resource and catalyst
								combination[0].count += katalisator.count;
							}else if(m2 == katalisa) {
								combination[1].count += katalisator.count;
							}else {
								combination.Add (new TagAdvanced(katalisator.count,katalisa)); // required Catalisator
							}
                            i.craftingRequirements.Add(combination);
							}
                        }

                        recipe.possibleCrafts.Add(i);
                        }
						}
                    }
                }
            }

            Debug.Log("Item types: Resources " + list.FindAll(o => o.sourceTag != null).Count + " Craftable " + list.FindAll(o => o.sourceRecipe != null).Count);
        }

        // Returns a random item
        public static Item ProduceItem(int minRarity, int maxRarity, List<TagAdvanced> requirements, List<TagAdvanced> unwanted) {
            List<Item> resultSelection = list.FindAll(o => o.rarity >= minRarity && o.rarity <= maxRarity && o.attributes.ContainsAll(requirements, true)
																																																													&& o.attributes.ContainsNone(unwanted));
            if (resultSelection.Count == 0) {
                return null;
            }
            int r = UnityEngine.Random.Range(0, resultSelection.Count);
            return resultSelection[r].Clone();
        }

		public static Item ProduceItem(string ic_type, bool allowGoodQuality, bool allowBadQuality){
			ItemCargo ic = ItemCargo.list.Find(o=>o.OIDstring == ic_type);

			Item i = ProduceItem(ic,allowGoodQuality,allowBadQuality);
			return i;
		}
		public static Item ProduceItem(ItemCargo ic, bool allowGoodQuality = true, bool allowBadQuality = false) {		
			if(ic == null) {
                Debug.LogError("Item cargo NULL Could not be found!");
				return null;
			}
			int itemCount = ic.possibleItems.Count;
            if (itemCount < 1) {
                Debug.LogError("Item cargo list empty! " + ic.OIDstring);
                return null;
            }
			
			int rng = UnityEngine.Random.Range(0,itemCount);
			Item i = ic.possibleItems[rng].Clone();
			i.AllowQualityUpgrade(allowGoodQuality,allowBadQuality);

			return i;
		}
			
		public static Item ProduceItem(string countXicOID, ref int retCount, bool allowGoodQuality = true, bool allowBadQuality = true){
			// Accepts "countxID", e.g. "3xABC" gives 3 of ABC. With no "x", an "x" at position 0,
			// or nothing after it, the whole string is used as the id and the count is 1. A count
			// below 1 becomes 1.
			int countIndex = countXicOID.IndexOf("x");
			if(countIndex <= 0 || countXicOID.Length < countIndex + 2){
				retCount=1;
				return ProduceItem(countXicOID,allowGoodQuality,allowBadQuality);
			}
			string count = countXicOID.Substring(0,countIndex);
			string ic_type = countXicOID.Substring(countIndex+1);
			// Convert.ToInt32 throws when the text before "x" is not a number.
			retCount = Mathf.Max(Convert.ToInt32(count),1);
			return ProduceItem(ic_type,allowGoodQuality,allowBadQuality);
		}

		public void AllowQualityUpgrade(bool allowGoodQuality, bool allowBadQuality, int catalystRarity = -1, int skill = -1){
			if(sourceRecipe == null || GetBaseAttributes().Contains(Tags.rowIds.TAG_BUILDING, 1) || GetBaseAttributes().Contains(Tags.rowIds.TAG_FOOD, 1)){
				return; // buildings have no quality aspect, it would be screwy.. could do this later, but not how it is implemented now
			}
			// base chances for quality
			float badQualityChance = Mathf.Max(1, 20 - skill);
			float goodQualityChance = GetGoodQualityChance(catalystRarity);
			
			if(skill == -1){
				badQualityChance = 8; // when called from Action.cs
			}
			if(catalystRarity == -1){
				goodQualityChance = 7; // when called from Action.cs
			}
			
			// Bad quality is rolled first; good quality is rolled only when bad quality misses, so
			// an item never gets both.
			if(allowBadQuality && UnityEngine.Random.Range(0f, 100f) < badQualityChance) {
				GetBaseAttributes().SetAttributeTo(Tags.rowIds.TAG_BAD_QUALITY, 1);
				CalculateWeight();
			} else if(allowGoodQuality && UnityEngine.Random.Range(0f, 100f) < goodQualityChance) {
				GetBaseAttributes().SetAttributeTo(Tags.rowIds.TAG_GOOD_QUALITY, 1);
				CalculateWeight();
			}
		}
		
		public static float GetGoodQualityChance(int catalystRarity){
			// Example: catalyst rarity 50 gives 15 - 5 = 10 percent; rarity 100 gives 5.
			return 15.0f - 10*catalystRarity/100.0f;
		}

        public override void UpdateAfterGroupChange() {
            if (owner == null) {
                return;
            }

            // An owned item that moves to a group other than its owner's is unequipped with
            // restacking.
            if (group.Get() != owner.group.Get()) {
                UnEquip();
            }
        }

        public override Attributes GetAttributes() {
            return this.attributes;
        }

		public override Attributes GetBaseAttributes() {
			return this.attributes;
		}

		//This algorithm is used to determine how much work should given tag give towards a craft - wood gives less work than diamond
		public int DefaultProductionCostForStats(){			
			List<TagAdvanced> attributesInUse = attributes.GetBaseAttributesAsList();
			attributesInUse = attributesInUse.FindAll ( o=>o.tag.resourceTag==true);
			
			int ret = 0;
			foreach(TagAdvanced ta in attributesInUse) {
				ret += ta.tag.GetDefaultProductionCostForStats() * ta.count;
			}
			
			// Gathered items cost ten times the summed resource cost.
			if ( sourceTag != null) { //Gathering - trees should be ~3 times harder to gather than wood is to craft
				ret *= 10;
			}
			
			return ret;
		}

		//This algorithm is used to give items to player - if we want ironwood or iron it will only give half randomly
		public int CalculateProductionCost() {			
			List<TagAdvanced> attributesInUse = attributes.GetBaseAttributesAsList();

            attributesInUse = attributesInUse.FindAll(o => o.tag.resourceTag == true);

			int ret = 0;
			foreach(TagAdvanced ta in attributesInUse) {
				ret+=ta.tag.GetProductionCost()*ta.count;
			}

			if(sourceTag != null){ //Gathering - trees should be BONUSES  (Soo just keep this is line)!!! times as hard to gather than wood is to craft
				// The gather bonus lowers the multiplier from 10 to 9; the craft bonus takes 10%
				// off, rounded.
				if(Player.HaveGodBonus(Player.GodBonusses.GATHER_FASTER)) {
					ret *= 9;
				} else {
					ret *= 10;
				}
			} else {
				if(Player.HaveGodBonus(Player.GodBonusses.CRAFT_FASTER)) {
					ret = Mathf.RoundToInt(ret * 0.9f);
				}
			}
			
			return ret;
			
		}

		/// <summary>
		/// Prints the debug items.
		/// </summary>
		/// <param name="requirement">min requirement.</param>
		/// <param name="maxRequirement">max requirement.</param>
		/// <param name="comment">Just a comment for console.</param>
		public static void PrintDebugItems(TagAdvanced requirement, TagAdvanced maxRequirement, string comment) {
			List<Item> itemsFound = new List<Item>();
			itemsFound = list.FindAll ( o=> o.GetAttributes().Contains(requirement.tag, requirement.count) && !o.GetAttributes().Contains(maxRequirement.tag, maxRequirement.count));
			StringBuilder builder = new StringBuilder();
			foreach(Item i in itemsFound){
				builder.Append("\n"+i.name + i.GetAttributes().ToString());
			}			
			Debug.Log(comment + builder );
		}
		public override bool CanBeDismantled() {
			if(sourceRecipe != null && sourceRecipe.canBeDismantled) {
				return true;
			} else {
				return false;
			}
		}
		public override bool CanBeDestroyed(){
			return true;
		}
		
		
		public int CalculateResearchValue() {
			if(material1 != null && material2 != null){
				if(!GetAttributes().Contains(Tags.rowIds.TAG_FOOD, 1) || GetAttributes().Contains(Tags.rowIds.TAG_BUILDING, 1)){
					// Each material is worth (100 - rarity)/10, floored at 0, times its count; the
					// total minus 1 is raised to the power 0.625 when above 1. Example: rarities
					// 60 and 80, counts 2 and 1 give 8 + 2 = 10, then 9^0.625, about 3.9,
					// truncated to 3.
					float m1 = (100 - material1.tag.rarity) / 10.0f;
					m1 = Mathf.Max(0, m1);
					float m2 = (100 - material2.tag.rarity) / 10.0f;
					m2 = Mathf.Max(0, m2); 
					float TotalM = m1 * material1.count + m2 * material2.count;// Rare ressources are gold!
					int r = Mathf.Max(0, Mathf.RoundToInt(TotalM) - 1);//receipes need to be just a little more expensive than their components	but not much (to make it possible to disassemble).
					if(r > 1) {
						float rr = r;
						rr = Mathf.Pow(rr, 0.625f);//This way the more standard items will be worth less to sell (0,5f will make it proportional to sqrt value) and unstandard items will be quite powerfull (0,7f - value)
						return (int)rr;
					} else {
						return r;
					}
				}
			}
            return 0;
		}
		
		public static void TestItemLibrary(){
			foreach(Item i in list){
				if(i.group.Get() != null){
					Debug.LogError("Item "+i.GetName()+ " have assigned group, even if its library item! Group: "+i.group.Get().name);
				}
				if(i.owner != null){
					Debug.LogError("Item "+i.GetName()+ " have assigned owner, even if its library item! Owner: "+i.owner.GetName());
				}
			}
		}
		
		// To get a invalid value from here = error. 1st the stuff required for the recipe
		public List<TagAdvanced> GetDismantleMaterials(){
			// Different materials come back in recipe order; identical materials come back as one
			// entry with both counts added.
			if(material1.tag.OID != material2.tag.OID) {
				List<TagAdvanced> requirements = new List<TagAdvanced>();// Add the 2 recipe requirements (in their native order - at least they are not independent if different!)
				requirements.Add(new TagAdvanced(material1.count, material1.tag));
				requirements.Add(new TagAdvanced(material2.count, material2.tag));
				return requirements;
			}
			List<TagAdvanced> requirementsFail = new List<TagAdvanced>();				
			requirementsFail.Add(new TagAdvanced(material1.count + material2.count, material1.tag));
			return requirementsFail;
		}


        /// <summary>
        /// Writes ownerID_s, not ownerIDStorage, so the saved value is the current owner's
        /// uniqueCharacterID, or -1 when unowned.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter stream) {
            base.Serialize(stream);

            MHSerializer.Serialize(stream, rarity);
            MHSerializer.Serialize(stream, ownerID_s);
            MHSerializer.Serialize(stream, weight);
            MHSerializer.Serialize(stream, attributes);
			MHSerializer.Serialize(stream, markID);
			MHSerializer.Serialize(stream, graphicAtlass);
			MHSerializer.Serialize(stream, material1);
			MHSerializer.Serialize(stream, material2);
			MHSerializer.Serialize(stream, SourceTag_s);
			MHSerializer.Serialize(stream, SourceRecipe_s);
			MHSerializer.Serialize(stream, lastSocket);
		}

        /// <summary>
        /// Field order here must match Serialize exactly, since the binary stream carries no field
        /// names; adding or reordering a field in one method without the other corrupts every later
        /// read.
        /// </summary>
        public override void Deserialize(System.IO.BinaryReader stream) {
            base.Deserialize(stream);
            
            MHSerializer.Deserialize(stream, out rarity);
			int ownerIDs;
            
            MHSerializer.Deserialize(stream, out ownerIDs);
            // Goes through the property setter, which only fills ownerIDStorage; owner stays null
            // until PostLoadingProcess finds the character.
            ownerID_s = ownerIDs;

            MHSerializer.Deserialize(stream, out weight);
            MHSerializer.Deserialize(stream, out attributes);
			MHSerializer.Deserialize(stream, out markID);
			MHSerializer.Deserialize(stream, out graphicAtlass);
			MHSerializer.Deserialize(stream, out material1);
			MHSerializer.Deserialize(stream, out material2);
			string s;
			MHSerializer.Deserialize(stream, out s);
			SourceTag_s = s;
			MHSerializer.Deserialize(stream, out s);
			SourceRecipe_s = s;
			MHSerializer.Deserialize(stream, out lastSocket);
		}
	}
}
