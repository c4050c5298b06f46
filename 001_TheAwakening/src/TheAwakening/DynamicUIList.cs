/*
 * Keeps a UI list of pooled GameObjects in step with a List<T>. Update either hides every pooled
 * object and rebuilds, or diffs the new list against previousListItems: it hides the objects whose
 * elements are gone and creates objects only for new elements. GetItem reuses the first inactive
 * pooled object or instantiates itemBase under layoutRoot; drag and action components are attached
 * only at instantiation, so SetDragAndDropMode and UseItemActivationsActions need to be called
 * before the first Update. After each Update, the scrolling mode chooses a delayed scroll call or
 * a FocusOn through a DynamicUIListFocus added to the scroll view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;

namespace TheAwakening
{
    /// <summary>
    /// Holds the drag data filling mode, which defaults to Max. OnDestroy unregisters every
    /// MHEventSystem listener linked to this list.
    /// </summary>
    public class DynamicUIListBase
    {
        protected DynamicUIItem.Mode dragItemDataFillingMode = DynamicUIItem.Mode.Max;

        public void OnDestroy()
        {
            HoneyFramework.MHEventSystem.UnRegisterListenersLinkedToObject(this);
        }
    }

    public class DynamicUIList<T> : DynamicUIListBase
    {
        public enum ScrollingMode
        {
            None,
            KeepVisible,
            KeepTop,
            KeepBottom,
            MAX
        }

        public enum DragAndDrop
        {
            None,
            Item,
            Container,
            Max
        }
        /// <summary>
        /// items is the pool of every instantiated object, active or hidden. previousListItems maps
        /// each currently shown element to its object.
        /// </summary>
        private List<GameObject> items = new List<GameObject>();
        private Dictionary<T, GameObject> previousListItems = new Dictionary<T, GameObject>();
        protected DynamicUIList<T>.DragAndDrop listDADMode = DynamicUIList<T>.DragAndDrop.None;

        public GameObject root = null;
        public LayoutGroup layoutRoot = null;
        public ScrollRect scrollView = null;
        public DragContainer dragContainer = null;

        private GameObject itemBase;
        private GameObject dragItemBase = null;
        private object dragItemDataFillingData = null;
        private bool dragAsClones = false;
        private bool triggerItemActions = false;
        private bool itemSpawnAtOrgin = false;
        private bool killItemsWhenUnused = false;
        private bool onSelectables = false;

        /// <summary>
        /// The viewport height captured in the Panel constructor, or zero when there is no
        /// ScrollRect. When it is zero, Update skips every delayed scroll call.
        /// </summary>
        public float maskHeight;
        public ScrollingMode scrollingMode = ScrollingMode.None;

        /// <summary>
        /// When root is active, Unity's GetComponentInChildren finds the LayoutGroup and
        /// ScrollRect. When it is inactive, GameObjectUtils.FindByType is used, because
        /// GetComponentInChildren skips inactive objects by default. The list registers itself with
        /// the owning panel.
        /// </summary>
        public DynamicUIList(Panel owner, GameObject root, GameObject itemBase, bool spawnAtOrgin)
        {
            this.itemBase = itemBase;
            this.root = root;
            itemSpawnAtOrgin = spawnAtOrgin;

            if (root.activeInHierarchy)
            {
                layoutRoot = root.GetComponentInChildren<LayoutGroup>();
                scrollView = root.GetComponentInChildren<ScrollRect>();
            }
            else
            {
                layoutRoot = GameObjectUtils.FindByType<LayoutGroup>(root);
                scrollView = GameObjectUtils.FindByType<ScrollRect>(root);
            }

            owner.SetDynamicList(this);

            if (scrollView != null)
            {
                maskHeight = (scrollView.transform as RectTransform).rect.height;
            }
        }

        public DynamicUIList(Panel owner, GameObject root, GameObject itemBase) : this(owner, root, itemBase, false)
        {
            
        }

        /// <summary>
        /// This overload hooks the owner's onDestroy to unregister listeners. It never sets
        /// maskHeight, so it stays 0 and Update does not schedule scroll calls unless scrollingMode
        /// asks for KeepTop or KeepBottom.
        /// </summary>
        public DynamicUIList(MonoBehaviourListners owner, GameObject root, GameObject itemBase)
        {
            this.itemBase = itemBase;
            this.root = root;            
            layoutRoot = root.GetComponentInChildren<LayoutGroup>();

            if (root.activeInHierarchy)
            {
                layoutRoot = root.GetComponentInChildren<LayoutGroup>();
                scrollView = root.GetComponentInChildren<ScrollRect>();
            }
            else
            {
                layoutRoot = GameObjectUtils.FindByType<LayoutGroup>(root);
                scrollView = GameObjectUtils.FindByType<ScrollRect>(root);
            }

            owner.onDestroy += OnDestroy;
        }

        /// <summary>
        /// Returns null unless item actions are enabled and source is currently shown. It then
        /// scans the whole pool, hidden objects included, for the first action component on an
        /// object's root whose event carries source.
        /// </summary>
        public DynamicListItemActions FindActionFor(T source)
        {
            if (triggerItemActions)
            {
                if (previousListItems != null && source != null && previousListItems.ContainsKey(source))
                {
                    foreach (var item in items)
                    {
                        var dac = item.GetComponent<DynamicListItemActions>();
                        var ev = dac.honeyEvent as HoneyEvent<T>;

                        if (ev.t0.Equals(source))
                        {
                            return dac;
                        }
                    }
                }
            }
            return null;
        }

        public GameObject GetObjectFor(T item)
        {
            if (previousListItems != null && item != null && previousListItems.ContainsKey(item))
            {
                return previousListItems[item];                
            }
            return null;
        }

        /// <summary>
        /// Index into the dictionary's enumeration order, not the sibling order on screen. Index 2
        /// counts down 2, 1, 0 and returns the third key. An out-of-range index returns default(T).
        /// </summary>
        public T GetObjectAt(int item)
        {
            if (previousListItems != null)
            {
                foreach (var myItem in previousListItems)
                {
                    if (item == 0)
                    {
                        return myItem.Key;
                    }
                    item--;
                }
            }

            return default(T);
        }

        public void KeepKillingUnusedItems()
        {
            killItemsWhenUnused = true;
        }

        /// <summary>
        /// Clone dragging is always switched on here. Item and Container modes ensure the root has
        /// a DragContainer, reusing any existing one.
        /// </summary>
        public void SetDragAndDropMode(DynamicUIList<T>.DragAndDrop mode, GameObject itemBase, DynamicUIItem.Mode dataFillingMode)
        {
            listDADMode = mode;
            dragItemBase = itemBase;
            dragItemDataFillingMode = dataFillingMode;
            dragAsClones = true;

            dragContainer = root.GetComponent<DragContainer>();
            if (mode == DynamicUIList<T>.DragAndDrop.Container || mode == DynamicUIList<T>.DragAndDrop.Item)
            {
                if (dragContainer == null)
                {
                    dragContainer = root.AddComponent<DragContainer>();
                }
            }
        }

        public List<T> GetListElements()
        {
            var list = new List<T>();

            foreach (var item in previousListItems)
            {
                list.Add(item.Key);
            }

            return list;
        }

        public void UseItemActivationsActions(bool onSelectables = false)
        {
            triggerItemActions = true;
            this.onSelectables = onSelectables;
        }

        /// <summary>
        /// forceClear hides every object and rebuilds. Otherwise, with {A,B,C} shown,
        /// Update([B,C,D]) hides A and creates only D. forceSort then moves B, C, D to sibling
        /// indices 0, 1, 2.
        /// </summary>
        public void Update(List<T> list, DynamicUIItem.Mode mode, bool forceClear = true, bool forceSort = false)
        {
            List<T> newItems = list;
            if (forceClear)
            {
                ClearList(null);
            }
            else
            {
                newItems = ClearList(list);
            }

            for (int i = 0; i < newItems.Count; i++)
            {
                T item = newItems[i];
                var obj = GetItem();
                previousListItems[item] = obj;

                // Needs the DragItem that GetItem adds in Item mode; the data is only set when a
                // drag prototype was given.
                if (listDADMode == DynamicUIList<T>.DragAndDrop.Item)
                {
                    DragItem di = obj.GetComponent<DragItem>();
                    if (dragItemBase != null)
                    {
                        di.SetData(item, dragItemBase, dragItemDataFillingMode, this);                     
                    }
                }

                if (triggerItemActions)
                {
                    var uidal = obj.GetComponent<DynamicListItemActions>();
                    if (uidal == null)
                    {
                        // GetItem may have placed the action component on a Selectable child, so a
                        // child search follows the root lookup.
                        uidal = obj.GetComponentInChildren<DynamicListItemActions>();
                    }

                    if (uidal != null)
                        uidal.honeyEvent = new HoneyEvent<T>(item);
                }

                DynamicUIItem.SetItem(obj, item, mode);
            }

            if (!forceClear && forceSort)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Every element of list is mapped by now, because new elements were just added
                    // and existing ones kept their objects.
                    var itemRT = previousListItems[list[i]].transform as RectTransform;
                    itemRT.SetSiblingIndex(i);
                }
            }

            // Any mode other than None needs scrollView, because the focus component is fetched
            // from and added to it.
            if (scrollingMode != ScrollingMode.None)
            {
                DynamicUIListFocus focus = scrollView.gameObject.GetComponent<DynamicUIListFocus>();
                if (focus == null)
                {
                    focus = scrollView.gameObject.AddComponent<DynamicUIListFocus>();
                }

                switch (scrollingMode)
                {
                    case ScrollingMode.KeepBottom:
                        // With a known viewport height, the scroll is deferred through
                        // GUIManager.CallWithDelay. Otherwise the last child of root is focused
                        // directly.
                        if (maskHeight > 0)
                        {
                            GUIManager.CallWithDelay(ScrollMaxDown);
                        }
                        else
                        {
                            var list_t = root.transform;
                            if (list_t.childCount > 0)
                            {
                                focus.FocusOn(list_t.GetChild(list_t.childCount-1) as RectTransform);
                            }
                        }
                        break;

                    case ScrollingMode.KeepTop:
                        if (maskHeight > 0)
                        {
                            GUIManager.CallWithDelay(ScrollMaxUp);
                        }
                        else
                        {
                            var list_t = root.transform;
                            if (list_t.childCount > 0)
                            {
                                focus.FocusOn(list_t.GetChild(0) as RectTransform);
                            }
                        }
                        break;

                    case ScrollingMode.KeepVisible:
                        if (maskHeight > 0)
                        {
                            GUIManager.CallWithDelay(ScrollNextFrame);
                        }
                        break;
                }
            }
            else
            {
                // Without a scrolling mode, the position is still clamped through ScrollNextFrame
                // when the viewport height is known.
                if (maskHeight > 0)
                {
                   GUIManager.CallWithDelay(ScrollNextFrame);
                }
            }
        }

        /// <summary>
        /// If the content fits in the viewport, the top offset is zeroed to pin the content's top
        /// edge. Otherwise local y is capped at the content height: with height 800 and mask 300, a
        /// y of 900 becomes 800.
        /// </summary>
        public void ScrollNextFrame()
        {
            if (layoutRoot != null && root != null)
            {
                RectTransform rt = layoutRoot.GetComponent<RectTransform>();
                float height = rt.rect.height;

                float delta = height - maskHeight;
                if (delta <= 0)
                {
                    Vector2 max = rt.offsetMax;
                    max.y = 0;
                    rt.offsetMax = max;

                }
                else
                {
                    Vector3 pos = rt.localPosition;

                    pos.y = Mathf.Min(pos.y, height);
                    rt.localPosition = pos;
                }
            }
        }

        /// <summary>
        /// Scrolls to the end by moving the content's local y to its full height. For example,
        /// content 800 high sits at y = 800.
        /// </summary>
        public void ScrollMaxDown()
        {
            if (layoutRoot != null && root != null)
            {
                RectTransform rt = layoutRoot.GetComponent<RectTransform>();
                float height = rt.rect.height;

                float delta = height - maskHeight;
                if (delta <= 0)
                {
                    Vector2 max = rt.offsetMax;
                    max.y = 0;
                    rt.offsetMax = max;

                }
                else
                {
                    Vector3 pos = rt.localPosition;

                    pos.y = height;
                    rt.localPosition = pos;
                }
            }
        }

        /// <summary>
        /// Zeroes the top offset so the content's top edge aligns with its parent's, whatever the
        /// content height.
        /// </summary>
        public void ScrollMaxUp()
        {
            if (layoutRoot != null && root != null)
            {
                RectTransform rt = layoutRoot.GetComponent<RectTransform>();

                Vector2 max = rt.offsetMax;
                max.y = 0;
                rt.offsetMax = max;
            }
        }

        /// <summary>
        /// A null list hides everything, destroys the objects when killing is on, and returns null.
        /// i is decremented after RemoveAt because the later entries shift down one place.
        /// </summary>
        protected List<T> ClearList(List<T> list)
        {
            if (list == null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    var obj = items[i];
                    obj.SetActive(false);

                    if (killItemsWhenUnused)
                    {
                        GameObject.Destroy(obj);
                        items.RemoveAt(i);
                        i--;
                    }                    
                }
                previousListItems.Clear();
                return null;
            }

            var newList = new List<T>();
            var extrasList = new List<T>();

            // Stale keys are collected first and removed afterwards, because changing a Dictionary
            // while enumerating it throws.
            foreach (var item in previousListItems)
            {
                if (!list.Contains(item.Key))
                {
                    extrasList.Add(item.Key);
                }
            }
            foreach (var extra in extrasList)
            {
                var obj = previousListItems[extra];
                obj.SetActive(false);
                previousListItems.Remove(extra);

                if (killItemsWhenUnused)
                {
                    items.Remove(obj);
                    GameObject.Destroy(obj);
                }
            }

            // Returns the elements not yet shown, in the order of list.
            foreach (var item in list)
            {
                if (!previousListItems.ContainsKey(item))
                {
                    newList.Add(item);
                }
            }
            return newList;
        }

        protected GameObject GetItem()
        {
            // Reuses the first hidden pooled object as it is; only fresh instances receive the
            // components added below.
            GameObject item = items.Find(o => !o.activeSelf);
            if (item != null)
            {
                item.SetActive(true);
                return item;
            }

            item = GameObject.Instantiate(itemBase);
            // Needs layoutRoot; with spawnAtOrgin the local position is also reset to zero.
            item.transform.SetParent(layoutRoot.transform);
            item.transform.localScale = Vector3.one;
            if (itemSpawnAtOrgin)
            {
                item.transform.localPosition = Vector3.zero;
            }
           
            items.Add(item);

            if (listDADMode == DynamicUIList<T>.DragAndDrop.Item && item.GetComponent<DragItem>() == null)
            {
                var di = item.AddComponent<DragItem>();
                di.dragAsClone = dragAsClones;
            }

            DragItemOld oldItem = item.GetComponent<DragItemOld>();
            if (oldItem != null)
            {
                // The older drag component is disabled so it does not act alongside the list's own
                // drag handling.
                oldItem.enabled = false;
            }

            if (triggerItemActions && item.GetComponentInChildren<DynamicListItemActions>() == null)
            {
                // The action component goes on the root if it is Selectable, else on the first
                // child's Selectable, else on the first Selectable among all descendants (inactive
                // ones included), else on the root.
                if (onSelectables)
                {
                    if (item.GetComponent<Selectable>() != null)
                    {
                        item.AddComponent<DynamicListItemActions>();
                    }
                    else
                    {
                        var select = item.transform.GetChild(0).GetComponent<Selectable>();
                        if (select != null)
                        {
                            select.gameObject.AddComponent<DynamicListItemActions>();
                        }
                        else
                        {
                            var selects = item.GetComponentsInChildren<Selectable>(true);
                            if (selects.Length > 0)
                            {
                                selects[0].gameObject.AddComponent<DynamicListItemActions>();
                            }
                            else
                            {
                                item.AddComponent<DynamicListItemActions>();
                            }
                        }
                    }
                }
                else
                {
                    item.AddComponent<DynamicListItemActions>();
                }
                
            }

            return item;
        }

        /// <summary>
        /// Rather than setting a position, this gives the ScrollRect a downward velocity of 1000 so
        /// its own movement carries the content toward the top.
        /// </summary>
        public void ScrollToTop()
        {
            if(scrollView != null)
            {
                scrollView.velocity = new Vector2(0f, -1000f);
            }
        }
    }
}
