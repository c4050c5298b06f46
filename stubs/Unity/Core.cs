// Stand-in for the Unity engine core (UnityEngine: Object, GameObject, Component, Transform, RectTransform, Behaviour,
// MonoBehaviour with its life cycle and coroutines, ScriptableObject, Instantiate/Destroy). Plain in-memory objects, nothing drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    // the scene: root objects in order, pending destroys and running coroutines
    internal static class Scene
    {
        internal static List<Transform> roots = new List<Transform>();
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();

        internal static IEnumerable<GameObject> All()
        {
            foreach (Transform r in roots.ToArray())
                foreach (Transform t in r.Subtree()) yield return t.gameObject;
        }

        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // a parameterless instance method of that name, any access, most derived first
        internal static MethodInfo Method(Type t, string name)
        {
            MethodInfo m;
            if (methods.TryGetValue((t, name), out m)) return m;
            for (Type x = t; m == null && x != null && x != typeof(MonoBehaviour) && x != typeof(Behaviour); x = x.BaseType)
                m = x.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(t, name)] = m;
        }

        // calls a message as Unity does: an exception is logged and the frame goes on
        internal static void Call(Behaviour b, string name)
        {
            MethodInfo m = Method(b.GetType(), name);
            if (m == null) return;
            object r = null;
            try { r = m.Invoke(b, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            if (r is IEnumerator e2 && b is MonoBehaviour mb) mb.StartCoroutine(e2);
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (Behaviour b in go.transform.Subtree().SelectMany(t => t.gameObject.comps.OfType<Behaviour>()).ToList())
                b.Refresh();
        }

        internal static void Flush()
        {
            while (pendingDestroy.Count > 0)
            {
                Object o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                Object.DestroyNow(o);
            }
        }

        // destroys every object (and what their OnDestroy creates)
        internal static void Clear()
        {
            for (int i = 0; i < 10 && roots.Count > 0; i++)
                foreach (Transform r in roots.ToArray()) Object.DestroyNow(r.gameObject);
            roots.Clear(); pendingDestroy.Clear(); coroutines.Clear();
        }
    }

    public class Object
    {
        internal bool destroyed;
        string objName = "";

        public string name
        {
            get { return this is Component c ? c.gameObject.objName : objName; }
            set { if (this is Component c) c.gameObject.objName = value; else objName = value; }
        }
        /// <summary>
        /// The id here is the runtime identity hash, which two live objects can share; Unity gives
        /// each object an instance id that no other object has while it exists.
        /// </summary>
        public int GetInstanceID() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object x ? this == x : o == null && IsNull(this); }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }

        // destroyed at the end of the frame, as Unity does
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj) && !Scene.pendingDestroy.Contains(obj)) Scene.pendingDestroy.Add(obj);
        }
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which moves the root object into a scene that
        /// is kept when another scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal static void DestroyNow(Object o)
        {
            if (IsNull(o)) return;
            if (o is GameObject go)
            {
                List<Transform> tree = go.transform.Subtree().ToList();
                foreach (Transform t in tree) t.gameObject.dying = true;
                List<Behaviour> bs = tree.SelectMany(t => t.gameObject.comps.OfType<Behaviour>()).ToList();
                foreach (Behaviour b in bs) b.Refresh();
                foreach (Behaviour b in bs) if (b.awoken) Scene.Call(b, "OnDestroy");
                go.transform.Siblings()?.Remove(go.transform);
                go.transform.parentT = null;
                foreach (Transform t in tree)
                {
                    foreach (Component c in t.gameObject.comps) c.destroyed = true;
                    t.gameObject.destroyed = true;
                }
            }
            else if (o is Component c)
            {
                // A Transform is left in place here without any message; Unity also refuses to
                // destroy a Transform, but it logs an error saying to destroy the GameObject
                // instead.
                if (c is Transform) return;
                if (c is Behaviour b) { b.dying = true; b.Refresh(); if (b.awoken) Scene.Call(b, "OnDestroy"); }
                c.gameObject.comps.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        // a new root: a copy of the object's tree, at its world position, with its components' serialized field values;
        // references into the tree go to the copies; Awake runs on the copy if it is active
        public static Object Instantiate(Object original)
        {
            if (!(original is GameObject) && !(original is Component))
            {
                // The copy is made member by member here, so its lists and other reference fields
                // are shared with the original; Unity copies a ScriptableObject through
                // serialization, which gives the copy its own lists.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(src, map);
            root.name = src.name + "(Clone)";
            foreach (KeyValuePair<object, object> p in map.ToList())
                if (p.Key is Component && !(p.Key is Transform))
                {
                    if (p.Key is Behaviour b) ((Behaviour)p.Value).enabledSelf = b.enabledSelf;
                    (p.Key as ISerializationCallbackReceiver)?.OnBeforeSerialize();
                    CopyFields(p.Key, p.Value, map, 0);
                    (p.Value as ISerializationCallbackReceiver)?.OnAfterDeserialize();
                }
            root.transform.localPosition = src.transform.position;
            root.transform.localRotation = src.transform.rotation;
            root.Attach(Scene.roots);
            return map[original] as Object;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(src.name, false);
            go.activeSelf = src.activeSelf; go.tag = src.tag;
            map[src] = go;
            map[src.transform] = go.transform;
            src.transform.CopyTo(go.transform);
            foreach (Component c in src.comps)
                if (!(c is Transform))
                {
                    Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                    n.go = go;
                    go.comps.Add(n);
                    map[c] = n;
                }
            foreach (Transform ch in src.transform.children)
            {
                GameObject cg = CloneTree(ch.gameObject, map);
                cg.transform.parentT = go.transform;
                go.transform.children.Add(cg.transform);
            }
            return go;
        }

        // Unity's serialization rules: public or [SerializeField] fields of serializable types (the stand-in's own widgets keep all their state)
        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            for (Type x = src.GetType(); x != null && x != typeof(MonoBehaviour) && x != typeof(Behaviour) && x != typeof(Component) && x != typeof(Object) && x != typeof(object) && x != typeof(ValueType); x = x.BaseType)
            {
                bool stub = x.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !Serializable(f.FieldType)) continue;
                    if (!stub && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), f.FieldType, map, depth));
                }
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Element(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Element(t.GetGenericArguments()[0]);
            if (t.IsValueType && t.Namespace == "UnityEngine") return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace != "UnityEngine.Events"
                && (t.Assembly != typeof(object).Assembly);
        }

        static bool Element(Type t) { return !t.IsArray && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) && Serializable(t); }

        static object CopyValue(object v, Type t, Dictionary<object, object> map, int depth)
        {
            if (v == null || t.IsPrimitive || t.IsEnum || v is string) return v;
            if (v is Object o) { object m; return map.TryGetValue(o, out m) ? m : o; }
            if (v is Array a)
            {
                Array r = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), t.GetElementType(), map, depth), i);
                return r;
            }
            if (v is IList l)
            {
                IList r = (IList)Activator.CreateInstance(t);
                foreach (object e in l) r.Add(CopyValue(e, t.GetGenericArguments()[0], map, depth));
                return r;
            }
            if (t.IsValueType && t.Namespace == "UnityEngine") return v;
            if (depth >= 7) return null;
            object c = v.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null || v.GetType().IsValueType
                ? Activator.CreateInstance(v.GetType(), true) : RuntimeHelpers.GetUninitializedObject(v.GetType());
            CopyFields(v, c, map, depth + 1);
            return c;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Scene.All().Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<T>().ToArray();
        }
        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> comps = new List<Component>();
        internal bool activeSelfField = true, inScene, dying;
        /// <summary>
        /// Any string is taken as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            // In this stub every object's transform is a RectTransform, including plain objects;
            // in Unity a new GameObject gets a plain Transform and only UI objects have a
            // RectTransform.
            transform = new RectTransform();
            transform.go = this;
            comps.Add(transform);
            if (inScene) Attach(Scene.roots);
        }

        // puts a new tree into the scene (under the list it belongs to) and wakes it up
        internal void Attach(List<Transform> siblings)
        {
            siblings.Add(transform);
            foreach (Transform t in transform.Subtree()) t.gameObject.inScene = true;
            Scene.RefreshTree(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfField; } internal set { activeSelfField = value; } }
        public bool activeInHierarchy { get { return activeSelfField && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            activeSelfField = value;
            if (inScene) Scene.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) return transform;
            foreach (RequireComponent r in componentType.GetCustomAttributes<RequireComponent>(true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            comps.Add(c);
            if (c is Behaviour b) b.Refresh();
            return c;
        }

        public T GetComponent<T>() { return comps.OfType<T>().FirstOrDefault(); }
        internal Component GetComponent(Type type) { return comps.FirstOrDefault(c => type.IsInstanceOfType(c)); }
        public T[] GetComponents<T>() { return comps.OfType<T>().ToArray(); }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return new T[0];
            return transform.Subtree(includeInactive).SelectMany(t => t.gameObject.comps.OfType<T>()).ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parentT)
                if (t.gameObject.activeInHierarchy)
                    foreach (T c in t.gameObject.comps.OfType<T>()) return c;
            return default(T);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal Transform() { }

        internal List<Transform> Siblings()
        {
            return parentT != null ? parentT.children : Scene.roots.Contains(this) ? Scene.roots : null;
        }
        internal IEnumerable<Transform> Subtree(bool includeInactive = true)
        {
            if (!includeInactive && !go.activeSelf) yield break;
            yield return this;
            foreach (Transform c in children.ToArray())
                foreach (Transform t in c.Subtree(includeInactive)) yield return t;
        }
        internal virtual void CopyTo(Transform t)
        {
            t.localPosition = localPosition; t.localRotation = localRotation; t.localScale = localScale;
        }

        static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z); }
        static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        /// <summary>
        /// Internal in this stub; Unity's Transform exposes lossyScale as a public read-only
        /// property.
        /// </summary>
        internal Vector3 lossyScale { get { return parentT == null ? localScale : Mul(parentT.lossyScale, localScale); } }
        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Inverse(parentT.rotation) * value; }
        }
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Mul(lossyScale, p); }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 p) { return Div(Inverse(rotation) * (p - position), lossyScale); }

        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public Transform root { get { return parentT == null ? this : parentT.root; } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            for (Transform t = p; t != null; t = t.parentT)
                if (t == this) { Debug.LogError("Cannot set the parent of " + go.name + " to itself or one of its children"); return; }
            Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
            bool wasActive = go.activeInHierarchy;
            Siblings()?.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this); else if (go.inScene) Scene.roots.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                localScale = p == null ? ws : Div(ws, p.lossyScale);
            }
            if (go.inScene && wasActive != go.activeInHierarchy) Scene.RefreshTree(go);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public int GetSiblingIndex() { List<Transform> s = Siblings(); return s == null ? 0 : s.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            List<Transform> s = Siblings();
            if (s == null) return;
            s.Remove(this);
            s.Insert(Math.Max(0, Math.Min(index, s.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        // by index over the live list, as Unity's enumerator does
        public IEnumerator GetEnumerator() { for (int i = 0; i < children.Count; i++) yield return children[i]; }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f), pivot = new Vector2(0.5f, 0.5f), sizeDelta = new Vector2(100, 100);

        internal RectTransform() { }

        internal override void CopyTo(Transform t)
        {
            base.CopyTo(t);
            RectTransform r = (RectTransform)t;
            r.anchorMin = anchorMin; r.anchorMax = anchorMax; r.pivot = pivot; r.sizeDelta = sizeDelta;
        }

        public Vector2 anchoredPosition
        {
            // Here this is just localPosition's x and y, whatever the anchors are; Unity measures
            // anchoredPosition from the anchors' reference point in the parent, so the two differ
            // once the anchors move away from the parent's pivot.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Vector2 offsetMin
        {
            get { return anchoredPosition - new Vector2(sizeDelta.x * pivot.x, sizeDelta.y * pivot.y); }
            set
            {
                Vector2 d = value - offsetMin;
                sizeDelta -= d;
                anchoredPosition += new Vector2(d.x * (1 - pivot.x), d.y * (1 - pivot.y));
            }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + new Vector2(sizeDelta.x * (1 - pivot.x), sizeDelta.y * (1 - pivot.y)); }
            set
            {
                Vector2 d = value - offsetMax;
                sizeDelta += d;
                anchoredPosition += new Vector2(d.x * pivot.x, d.y * pivot.y);
            }
        }
        public Rect rect
        {
            get
            {
                Vector2 ps = parentT is RectTransform p ? p.rect.size : Vector2.zero;
                Vector2 s = sizeDelta + new Vector2(ps.x * (anchorMax.x - anchorMin.x), ps.y * (anchorMax.y - anchorMin.y));
                return new Rect(-pivot.x * s.x, -pivot.y * s.y, s.x, s.y);
            }
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledSelf = true, awoken, live, started, dying;

        public bool enabled { get { return enabledSelf; } set { enabledSelf = value; Refresh(); } }
        public bool isActiveAndEnabled { get { return live; } }

        // brings the messages up to date with the object's state: Awake once when first active, OnEnable/OnDisable on changes
        internal void Refresh()
        {
            if (destroyed || !go.inScene) return;
            bool active = !dying && !go.dying && go.activeInHierarchy;
            if (!awoken && active) { awoken = true; Scene.Call(this, "Awake"); active = !dying && !go.dying && go.activeInHierarchy; }
            bool want = active && enabledSelf && awoken;
            if (want && !live) { live = true; Scene.Call(this, "OnEnable"); }
            else if (!want && live) { live = false; Scene.Call(this, "OnDisable"); }
            if (!active) foreach (Coroutine c in Scene.coroutines) if (c.owner == this) c.done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Run(routine); }
        public Coroutine StartCoroutine(string methodName) { return Run((IEnumerator)Scene.Method(GetType(), methodName).Invoke(this, null)); }

        Coroutine Run(IEnumerator routine)
        {
            if (!go.activeInHierarchy || dying || go.dying)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = this };
            c.stack.Push(routine);
            Scene.coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopAllCoroutines() { foreach (Coroutine c in Scene.coroutines) if (c.owner == this) c.done = true; }
    }

    public class ScriptableObject : Object { }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // a running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int frame;
        internal float until;
        internal bool done;

        internal Coroutine() { }

        internal bool Ready()
        {
            if (done) return false;
            if (wait is WaitForSeconds) return Time.time >= until;
            if (wait is Coroutine c) return c.done;
            return frame < Time.frameCount;
        }

        internal void Step()
        {
            while (!done && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); break; }
                if (!more) { stack.Pop(); continue; }
                object cur = top.Current;
                if (cur is IEnumerator ie) { stack.Push(ie); continue; }
                wait = cur;
                frame = Time.frameCount;
                if (cur is WaitForSeconds w) until = Time.time + w.seconds;
                return;
            }
            done = true;
        }
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
