// Stand-in for the Unity engine's resource loading (UnityEngine: Resources, TextAsset, ResourceRequest, AsyncOperation).
// Assets come from <Application.dataPath>/Resources: a view file (XML GameObject tree, see README) gives a GameObject,
// a text or bytes file a TextAsset; missing art gives a blank placeholder named as asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; } = new byte[0];
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Always true here, because this stub loads synchronously; in Unity it stays false until
        /// an asynchronous operation finishes.
        /// </summary>
        public bool isDone { get { return true; } }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        static readonly string[] textExtensions = { ".txt", ".bytes", ".xml", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt", "" };
        static Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

        static string Base(string path) { return Path.Combine(Application.dataPath, "Resources", path); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type t = systemTypeInstance;
            string key = t.FullName + "|" + path;
            Object o;
            if (cache.TryGetValue(key, out o) && o) return o;
            o = null;
            if (t.IsAssignableFrom(typeof(GameObject))) o = LoadView(path);
            if (o == null && t.IsAssignableFrom(typeof(TextAsset))) o = LoadText(path);
            // A missing texture, sprite or other non-component asset gives a blank placeholder
            // named after the path, where Unity's Resources.Load gives null.
            if (o == null && t != typeof(Object) && typeof(Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t)
                && t != typeof(GameObject) && t != typeof(TextAsset) && !t.IsAbstract)
                o = Placeholder(path, t);
            // missing art (models, effects): a blank object; a missing screen view stays null
            if (o == null && t.IsAssignableFrom(typeof(GameObject)) && !path.StartsWith("UI/")) o = new GameObject(Path.GetFileName(path), false);
            if (o != null) cache[key] = o;
            return o;
        }

        // the sprites named in <path>.txt, one per line
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string list = Base(path) + ".txt";
            if (!File.Exists(list)) return new T[0];
            return File.ReadAllLines(list).Select(l => l.Trim()).Where(l => l.Length > 0)
                .Select(l => Load(path + "/" + l, typeof(T)) as T).Where(x => x != null).ToArray();
        }

        /// <summary>
        /// The asset is loaded before this returns, where Unity loads it in the background and
        /// fills asset when the request is done.
        /// </summary>
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest { asset = Load<T>(path) }; }

        public static void UnloadAsset(Object assetToUnload)
        {
            // This only drops the cache entries, so the next Load builds a new object; Unity frees
            // the asset from memory.
            foreach (string k in cache.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToList()) cache.Remove(k);
        }
        /// <summary>
        /// Nothing is freed here; Unity unloads assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        internal static void Clear() { cache.Clear(); }

        static Object LoadText(string path)
        {
            foreach (string ext in textExtensions)
            {
                string f = Base(path) + ext;
                if (File.Exists(f)) return new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(f) };
            }
            return null;
        }

        static Object Placeholder(string path, Type t)
        {
            Object o;
            if (t == typeof(Texture2D) || t == typeof(Texture)) o = new Texture2D(2, 2);
            else if (t == typeof(Sprite)) o = new Sprite { texture = new Texture2D(2, 2) };
            else o = (Object)Activator.CreateInstance(t, true);
            o.name = Path.GetFileName(path);
            return o;
        }

        static GameObject LoadView(string path)
        {
            string f = Base(path) + ".xml";
            if (!File.Exists(f)) return null;
            XElement root = XDocument.Load(f).Root;
            if (root.Name.LocalName != "GameObject") return null;
            links.Clear();
            GameObject go = Build(root, path);
            // a component-typed member names an object of the same view: take its component of that type
            foreach (var l in links)
            {
                Transform t = go.transform.Subtree(true).FirstOrDefault(x => x.gameObject.name == l.Item3);
                Component c = t == null ? null : t.gameObject.GetComponent(l.Item4);
                if (c == null) Debug.LogError("view " + path + ": no " + l.Item4.Name + " on " + l.Item3);
                else if (l.Item2 is FieldInfo fi) fi.SetValue(l.Item1, c); else ((PropertyInfo)l.Item2).SetValue(l.Item1, c);
            }
            return go;
        }

        // an asset tree: outside the scene, no messages until it is instantiated
        static GameObject Build(XElement e, string view)
        {
            GameObject go = new GameObject((string)e.Attribute("name") ?? "", false);
            go.activeSelf = (string)e.Attribute("active") != "false";
            if (e.Attribute("tag") != null) go.tag = (string)e.Attribute("tag");
            foreach (XElement c in e.Elements())
            {
                if (c.Name.LocalName == "GameObject")
                {
                    GameObject child = Build(c, view);
                    child.transform.parentT = go.transform;
                    go.transform.children.Add(child.transform);
                    continue;
                }
                Type t = ComponentType((string)c.Attribute("type"));
                if (t == null) { Debug.LogError("view " + view + ": no component type " + (string)c.Attribute("type")); continue; }
                Component comp = go.AddComponent(t);
                foreach (XAttribute a in c.Attributes())
                    if (a.Name.LocalName != "type" && !Set(comp, a.Name.LocalName, a.Value))
                        Debug.LogError("view " + view + ": " + t.Name + " has no settable member " + a.Name.LocalName);
            }
            return go;
        }

        // a component type by full or short name, from every loaded assembly
        static Type ComponentType(string name)
        {
            Type t;
            if (name == null) return null;
            if (componentTypes.TryGetValue(name, out t)) return t;
            List<Type> all = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException x) { return x.Types.Where(y => y != null).ToArray(); } })
                .Where(x => typeof(Component).IsAssignableFrom(x) && !x.IsAbstract).ToList();
            t = all.FirstOrDefault(x => x.FullName == name) ?? all.FirstOrDefault(x => x.Name == name);
            return componentTypes[name] = t;
        }

        static readonly List<Tuple<object, MemberInfo, string, Type>> links = new List<Tuple<object, MemberInfo, string, Type>>();

        static bool Set(object target, string member, string text)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
            PropertyInfo p = target.GetType().GetProperty(member, flags);
            FieldInfo f = p != null && p.CanWrite ? null : target.GetType().GetField(member, flags);
            if ((p == null || !p.CanWrite) && f == null) return false;
            Type mt = f != null ? f.FieldType : p.PropertyType;
            if (typeof(Component).IsAssignableFrom(mt)) links.Add(Tuple.Create(target, f != null ? (MemberInfo)f : p, text, mt));
            else if (f != null) f.SetValue(target, Parse(text, mt));
            else p.SetValue(target, Parse(text, mt));
            return true;
        }

        static object Parse(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s, true);
            float[] v = t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color) ? s.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray() : null;
            if (t == typeof(Vector2)) return new Vector2(v[0], v[1]);
            if (t == typeof(Vector3)) return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
            if (t == typeof(Color)) return new Color(v[0], v[1], v[2], v.Length > 3 ? v[3] : 1);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }
    }
}
