// Stand-in for the Unity engine's player loop, input devices and display: runs frames, takes typed lines
// (click, drag, type, key, scroll, mouse, wait, screen, quit) and prints what the open panels show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class UnityHost
    {
        /// <summary>
        /// Time.deltaTime is this fixed step every frame and Time.time grows by it, unlike Unity,
        /// where both follow the real time elapsed between frames.
        /// </summary>
        public const float FrameTime = 1f / 30f;
        public static bool QuitRequested { get; set; }
        public static Func<IEnumerable<GameObject>> Panels { get; set; } = ActiveRoots;

        static IEnumerable<GameObject> ActiveRoots() { return Scene.roots.Select(t => t.gameObject).Where(g => g.activeSelf).ToList(); }

        public static void Configure(string dataPath, string persistentDataPath)
        {
            Application.dataPath = Path.GetFullPath(dataPath).Replace('\\', '/');
            Application.persistentDataPath = Path.GetFullPath(persistentDataPath).Replace('\\', '/');
            PlayerPrefs.Load();
        }

        public static void Reset()
        {
            Scene.Clear();
            Resources.Clear();
            Input.Clear();
            PlayerPrefs.Clear();
            EventSystem.current = null;
            Time.time = Time.deltaTime = 0;
            Time.frameCount = 0;
            Time.clock.Restart();
            Application.dataPath = Application.persistentDataPath = "";
            Application.targetFrameRate = -1;
            QualitySettings.vSyncCount = 0;
            Screen.width = 1920; Screen.height = 1080;
            QuitRequested = false;
            Panels = ActiveRoots;
        }

        static List<MonoBehaviour> Live() { return Scene.All().SelectMany(g => g.comps.OfType<MonoBehaviour>()).Where(b => b.live).ToList(); }

        // one frame: Start before the first Update, Update, coroutines, LateUpdate, pending destroys
        public static void Frame()
        {
            Time.frameCount++;
            Time.deltaTime = FrameTime;
            Time.time += FrameTime;
            Input.BeginFrame();
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live) if (b.live && !b.started) { b.started = true; Scene.Call(b, "Start"); }
            foreach (MonoBehaviour b in live) if (b.live && b.started) Scene.Call(b, "Update");
            foreach (Coroutine c in Scene.coroutines.ToList()) if (c.Ready()) c.Step();
            foreach (MonoBehaviour b in Live()) if (b.started) Scene.Call(b, "LateUpdate");
            Scene.coroutines.RemoveAll(c => c.done);
            Scene.Flush();
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        public static string Execute(string line)
        {
            line = line.Trim();
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            string result = "";
            switch (cmd)
            {
                case "": return "";
                case "screen": return Print();
                case "quit": QuitRequested = true; return "";
                case "click": result = Click(arg); break;
                case "drag": result = Drag(arg); break;
                case "type": result = Type(arg); break;
                case "key":
                    // "key K1 K2 ... [N]": the keys held together for N frames (1 by default)
                    List<string> names = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
                    int frames = 1;
                    if (names.Count > 1 && int.TryParse(names[names.Count - 1], out frames)) names.RemoveAt(names.Count - 1);
                    List<KeyCode> keys = new List<KeyCode>();
                    foreach (string name in names)
                    {
                        KeyCode k;
                        if (!Enum.TryParse(name, true, out k) || int.TryParse(name, out _)) return "unknown key: " + name;
                        keys.Add(k);
                    }
                    if (keys.Count == 0) return "usage: key KEYCODE... [FRAMES]";
                    for (int i = 0; i < Math.Max(1, frames); i++) { Input.pressed.UnionWith(keys); Frame(); }
                    break;
                case "scroll":
                    float delta;
                    if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out delta)) return "usage: scroll N";
                    Input.scroll = new Vector2(0, delta);
                    Frame();
                    break;
                case "mouse":
                    string[] p = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    float x, y;
                    int button = 0;
                    if (p.Length < 2 || !float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) || !float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                        || (p.Length > 2 && !int.TryParse(p[2], out button)))
                        return "usage: mouse X Y [BUTTON]";
                    Input.mousePosition = new Vector3(x, y, 0);
                    if (p.Length > 2) { Input.pressed.Add(KeyCode.Mouse0 + button); Frame(); }
                    break;
                case "wait":
                    int n = 1;
                    if (arg.Length > 0 && !int.TryParse(arg, out n)) return "usage: wait N";
                    Frames(Math.Max(0, n - 1));
                    break;
                default: return "unknown command: " + cmd;
            }
            Frame();
            return result;
        }

        // active objects of that name in the panels, top panel first; "A/B" names a B inside an object named A;
        // "NAME#N" the N-th of them (for rows and nodes that share a name)
        static IEnumerable<GameObject> Named(string name)
        {
            int hash = name.LastIndexOf('#'), nth;
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth))
                return Named(name.Substring(0, hash)).Skip(nth - 1).Take(1);
            string[] path = name.Split('/');
            return Panels().Where(p => p && p.activeInHierarchy).SelectMany(p => p.transform.Subtree(false)).Select(t => t.gameObject)
                .Where(g => g.name == path[path.Length - 1] && Under(g.transform.parent, path, path.Length - 2));
        }

        static bool Under(Transform t, string[] path, int i)
        {
            if (i < 0) return true;
            for (; t != null; t = t.parent) if (t.gameObject.name == path[i]) return Under(t.parent, path, i - 1);
            return false;
        }

        // "click NAME shift": with a shift key held, as a shift-click; "click NAME right": with the right button
        static string Click(string name)
        {
            bool shift = name.EndsWith(" shift"), right = name.EndsWith(" right");
            if (shift || right) name = name.Substring(0, name.LastIndexOf(' '));
            if (shift) Input.held.Add(KeyCode.LeftShift);
            try { return ClickNamed(name, right ? PointerEventData.InputButton.Right : PointerEventData.InputButton.Left); }
            finally { if (shift) Input.held.Remove(KeyCode.LeftShift); }
        }

        // "drag FROM TO [shift]": as Unity does for a drag from one object onto another: pointer down, begin drag and
        // drag on the source, pointer up on it, then end drag with the pointer over the target
        static string Drag(string arg)
        {
            bool shift = arg.EndsWith(" shift");
            if (shift) arg = arg.Substring(0, arg.Length - 6);
            string[] p = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (p.Length != 2) return "usage: drag FROM TO [shift]";
            GameObject from = Named(p[0]).FirstOrDefault(g => g.GetComponents<IBeginDragHandler>().Any(h => !(h is Behaviour b) || b.isActiveAndEnabled));
            GameObject to = Named(p[1]).FirstOrDefault();
            if (from == null) return "nothing to drag named " + p[0];
            if (to == null) return "no object named " + p[1];
            if (shift) Input.held.Add(KeyCode.LeftShift);
            PointerEventData data = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, position = Input.mousePosition, pointerEnter = from };
            // These calls reach every handler component on the source, enabled or not, and only
            // the source itself, while Unity's event system sends only to active and enabled
            // behaviours. The target gets no drop event here, where Unity would send one before
            // end drag. The single try means the first exception is logged but skips every later
            // call, unlike Unity, which logs each handler's exception and goes on.
            try
            {
                foreach (IPointerDownHandler h in from.GetComponents<IPointerDownHandler>()) h.OnPointerDown(data);
                foreach (IBeginDragHandler h in from.GetComponents<IBeginDragHandler>()) h.OnBeginDrag(data);
                foreach (IDragHandler h in from.GetComponents<IDragHandler>()) h.OnDrag(data);
                data.pointerEnter = to;
                foreach (IPointerUpHandler h in from.GetComponents<IPointerUpHandler>()) h.OnPointerUp(data);
                foreach (IEndDragHandler h in from.GetComponents<IEndDragHandler>()) h.OnEndDrag(data);
            }
            catch (Exception e) { Debug.LogException(e); }
            finally { if (shift) Input.held.Remove(KeyCode.LeftShift); }
            return "";
        }

        static string ClickNamed(string name, PointerEventData.InputButton button)
        {
            bool seen = false;
            foreach (GameObject g in Named(name))
            {
                Selectable s = g.GetComponents<Selectable>().FirstOrDefault(x => x is Button || x is Toggle);
                List<IPointerClickHandler> handlers = g.GetComponents<IPointerClickHandler>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToList();
                if (s == null && handlers.Count == 0) continue;
                seen = true;
                if (s != null && !(s.IsActive() && s.IsInteractable())) continue;
                PointerEventData data = new PointerEventData(EventSystem.current) { button = button, position = Input.mousePosition, pointerEnter = g };
                // Pointer down and up go to every such component, enabled or not, while Unity
                // skips behaviours that are not active and enabled. Click goes only to the
                // filtered handlers. An exception is logged as in Unity, but here it also skips
                // the handlers still to come.
                try
                {
                    // as Unity does: pointer down, pointer up, then click
                    foreach (IPointerDownHandler h in g.GetComponents<IPointerDownHandler>()) h.OnPointerDown(data);
                    foreach (IPointerUpHandler h in g.GetComponents<IPointerUpHandler>()) h.OnPointerUp(data);
                    foreach (IPointerClickHandler h in handlers) h.OnPointerClick(data);
                }
                catch (Exception e) { Debug.LogException(e); }
                return "";
            }
            return seen ? name + " is not interactable" : "no button named " + name;
        }

        static string Type(string arg)
        {
            int sp = arg.IndexOf(' ');
            string name = sp < 0 ? arg : arg.Substring(0, sp), text = sp < 0 ? "" : arg.Substring(sp + 1);
            InputField f = Named(name).Select(g => g.GetComponent<InputField>()).FirstOrDefault(x => x != null && x.IsActive() && x.IsInteractable());
            TMPro.TMP_InputField tf = Named(name).Select(g => g.GetComponent<TMPro.TMP_InputField>()).FirstOrDefault(x => x != null && x.isActiveAndEnabled);
            if (f == null && tf == null)
            {
                // a slider takes the number as a drag would set it: through value, which fires onValueChanged
                Slider slider = Named(name).Select(g => g.GetComponent<Slider>()).FirstOrDefault(x => x != null && x.IsActive() && x.IsInteractable());
                if (slider == null) return "no input field or slider named " + name;
                float value;
                if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return "not a number: " + text;
                try { slider.value = value; }
                catch (Exception e) { Debug.LogException(e); }
                return "";
            }
            try
            {
                if (f == null) tf.text = text;
                else
                {
                    f.text = text;
                    f.onEndEdit.Invoke(f.text);
                }
            }
            catch (Exception e) { Debug.LogException(e); }
            return "";
        }

        // each panel, top first, with its visible texts and widgets
        static string Print()
        {
            StringBuilder b = new StringBuilder();
            foreach (GameObject p in Panels())
            {
                if (!p || !p.activeInHierarchy) continue;
                b.Append("[").Append(p.name).Append("]\n");
                PrintTree(p, b);
            }
            return b.ToString().TrimEnd('\n');
        }

        static bool Hidden(GameObject g)
        {
            return !g.activeSelf || g.GetComponents<CanvasGroup>().Any(c => c.enabled && c.alpha <= 0f);
        }

        static void PrintTree(GameObject g, StringBuilder b)
        {
            if (Hidden(g)) return;
            Selectable s = g.GetComponents<Selectable>().FirstOrDefault(x => x.enabled && (x is Button || x is Toggle || x is InputField || x is Slider));
            if (s != null)
            {
                string state = s.IsInteractable() ? "" : " (not interactable)";
                string label = s is InputField ? "" : string.Join(" / ", Texts(g).Where(t => t.Length > 0).Select(t => "\"" + t + "\""));
                if (s is Button) b.Append("  button ").Append(g.name);
                else if (s is Toggle tg) b.Append("  toggle ").Append(g.name).Append(tg.isOn ? " on" : " off");
                else if (s is InputField f) b.Append("  input ").Append(g.name).Append(" \"").Append(f.text).Append("\"");
                else b.Append("  slider ").Append(g.name).Append(" ").Append(((Slider)s).value.ToString(CultureInfo.InvariantCulture));
                if (label.Length > 0) b.Append(" ").Append(label);
                b.Append(state).Append("\n");
                return;
            }
            TMPro.TMP_InputField tf = g.GetComponent<TMPro.TMP_InputField>();
            if (tf != null && tf.enabled) b.Append("  input ").Append(g.name).Append(" \"").Append(tf.text).Append("\"\n");
            string own = TextOf(g);
            if (!string.IsNullOrEmpty(own)) b.Append("  \"").Append(own).Append("\"\n");
            foreach (Transform c in g.transform.children.ToList()) PrintTree(c.gameObject, b);
        }

        // the visible texts under g
        static IEnumerable<string> Texts(GameObject g)
        {
            if (Hidden(g)) yield break;
            string t = TextOf(g);
            if (t != null) yield return t;
            foreach (Transform c in g.transform.children.ToList())
                foreach (string s in Texts(c.gameObject)) yield return s;
        }

        static string TextOf(GameObject g)
        {
            foreach (Component c in g.comps)
            {
                if (c is Text t && t.enabled) return t.text;
                if (c is TMPro.TextMeshProUGUI m && m.enabled) return m.text;
            }
            return null;
        }

        // runs the first frame, then executes lines until quit, Application.Quit or the end of input; PlayerPrefs are saved on the way out
        public static void Run(TextReader input, TextWriter output)
        {
            Frame();
            while (!QuitRequested)
            {
                string line = input.ReadLine();
                if (line == null) break;
                string r = Execute(line);
                if (r.Length > 0) output.WriteLine(r);
                output.Flush();
            }
            if (Application.persistentDataPath.Length > 0) PlayerPrefs.Save();
        }
    }
}
