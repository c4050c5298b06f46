/*
 * Builds recipe objects from the rows of GoogleFu.Recipes and keeps them in a static list that can
 * be searched by enum ID or by its string form. Initialize should run after tags are loaded: it
 * clears the list, creates one Recipe for each row, and then makes a second pass to link each
 * row's parent by name, which needs every recipe to exist first. Tag lists are filled through
 * TagAdvanced.CreateInstance. The crafting check compares a group's available resources with the
 * requirements of the items in possibleCrafts, which this class only reads.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


namespace TheAwakening
{
    public class Recipe : DBExport
    {
        /// <summary>
        /// Set from the row's position in Rows, so the order of the rowIds enum must match the row
        /// order.
        /// </summary>
        public GoogleFu.Recipes.rowIds OID;

        public string name;
        public string description;
        public string icon;

        public List<TagAdvanced> itemAtributes = new List<TagAdvanced>();
        public List<TagAdvanced> material1 = new List<TagAdvanced>();
        public List<TagAdvanced> material2 = new List<TagAdvanced>();
        public List<TagAdvanced> katalisator = new List<TagAdvanced>();

        public bool rightHandSlot;
        public bool leftHandSlot;
        public bool bodySlot;
        public bool toolSlot;
        public bool rangedSlot;
        public bool jevellerySlot;
        public bool artifactSlot;

        public int requiresResearch;
        public bool canBeDismantled;
        /// <summary>
        /// Lowest random factor per material when dismantling; the recipe table has no column
        /// for it, so it stays 0 like the other dismantle rolls.
        /// </summary>
        public float reyieldChancePerMat;

        public int craftedCount;

        public Recipe parent;

        /// <summary>
        /// Filled by Initialize; both Get overloads search it one entry at a time and return null
        /// when nothing matches.
        /// </summary>
        public static List<Recipe> list = new List<Recipe>();
        public static string atlasName = "Items";


        public List<Item> possibleCrafts = new List<Item>();

        public static Recipe Get(string OIDstring)
        {
            return list.Find(o => o.OIDstring == OIDstring);
        }

        public static Recipe Get(GoogleFu.Recipes.rowIds OID)
        {
            return list.Find(o => o.OID == OID);
        }

        private Recipe(GoogleFu.RecipesRow data)
        {
            string log = string.Empty;

            try
            {
                // The position of this row in Rows; for example, the third row gives enum value 2.
                int index = GoogleFu.Recipes.Instance.Rows.IndexOf(data);

                OID = (GoogleFu.Recipes.rowIds)index;
                OIDstring = OID.ToString();

                name = data._name;
                description = data._description;
                icon = data._icon;

                rightHandSlot = data._righthand;
                leftHandSlot = data._lefthand;
                bodySlot = data._body;
                toolSlot = data._tool;
                rangedSlot = data._ranged;
                artifactSlot = data._artifact;
                jevellerySlot = data._jewellery;

                canBeDismantled = data._canbedismantled;

                craftedCount = data._count;
                requiresResearch = data._requiresresearch;

                {
                    foreach (string s in data._itemattributes)
                    {
                        // log keeps the current tag and a marker for its list (att, m1, m2 or k),
                        // so the error message names the entry that was being processed when an
                        // exception was thrown.
                        log = s + "att";
                        itemAtributes.Add(TagAdvanced.CreateInstance(s));
                    }
                }
                {
                    foreach (string s in data._material1)
                    {
                        log = s + "m1";
                        material1.Add(TagAdvanced.CreateInstance(s));
                    }
                }
                {
                    foreach (string s in data._material2)
                    {
                        log = s + "m2";
                        material2.Add(TagAdvanced.CreateInstance(s));
                    }
                }
                {
                    foreach (string s in data._katalisator)
                    {
                        log = s + "k";
                        katalisator.Add(TagAdvanced.CreateInstance(s));
                    }
                }

            }
            catch (System.Exception ex)
            {
                // The exception is logged, not rethrown, so a recipe that fails partway is still
                // added to the list with only the fields set before the failure.
                Debug.LogError("Failed recipe processing with: " + data._name + " at " + log + " note: " + ex);
            }
        }



        public static void Initialize()
        {
            // This check only logs; initialization goes on even when no tags are loaded.
            if (Tag.list.Count <= 0)
                Debug.LogError("Missing Tags at recipe stage");


            // Clearing first means a second call to Initialize rebuilds the list and does not
            // duplicate entries.
            list.Clear();

            foreach (var r in GoogleFu.Recipes.Instance.Rows)
            {
                list.Add(new Recipe(r));
            }

            foreach (var r in GoogleFu.Recipes.Instance.Rows)
            {
                // An empty _parent means the recipe has no parent. Otherwise _parent must equal
                // another recipe's OIDstring, and an unknown name leaves parent null.
                if (r._parent.Length > 0)
                {
                    int index = GoogleFu.Recipes.Instance.Rows.IndexOf(r);
                    Recipe o = list.Find(o2 => (int)o2.OID == index);
                    Recipe parent = list.Find(o2 => o2.OIDstring == r._parent);

                    o.parent = parent;
                }
            }
        }




        /// <summary>
        /// True only when the recipe has an attribute with the same tag and at least the requested
        /// count; for example, asking for 2 succeeds against a stored 3 and fails against 1.
        /// </summary>
        public bool ItemBasicAttHave(TagAdvanced att)
        {
            TagAdvanced tmp = itemAtributes.Find(o => o.tag == att.tag);


            if (tmp != null && tmp.count >= att.count) return true;

            return false;
        }


        public Sprite GetIcon()
        {
            return GUIManager.GetSprite(Recipe.atlasName, icon);
        }


        /// <summary>
        /// Returns true as soon as one requirement set of any possible item is fully covered,
        /// meaning each tag in that set is present in craftingResourcesAvaliable with at least its
        /// count. An empty possibleCrafts gives false, and an empty requirement set counts as
        /// craftable.
        /// </summary>
        public bool IsItPossibleToCraftAny(GroupBase gb)
        {

            foreach (Item i in possibleCrafts)
            {

                foreach (List<TagAdvanced> list in i.craftingRequirements)
                {

                    bool possible = true;
                    foreach (TagAdvanced ta in list)
                    {
                        if (!gb.craftingResourcesAvaliable.ContainsKey(ta.tag) || gb.craftingResourcesAvaliable[ta.tag] < ta.count)
                        {
                            possible = false;
                        }
                    }

                    if (possible)
                        return true;
                    
                }
            }

            return false;
        }
    }
}
