// Stand-in for the Unity engine's services and plain holders (UnityEngine: Time, Debug, Application, PlayerPrefs, Input, KeyCode,
// Screen, QualitySettings, Display, Camera, Light, Animator, audio, textures, materials, meshes, WWW, RectTransformUtility, TextGenerator).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static Stopwatch clock = Stopwatch.StartNew();
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
        // no scene is ever loaded after the start
        public static float timeSinceLevelLoad { get { return time; } }
    }

    public static class Debug
    {
        /// <summary>
        /// All four log methods write only to standard error, whereas Unity sends them to its log
        /// and console.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

    public static class Application
    {
        public static string dataPath { get; internal set; } = "";
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        public static string persistentDataPath { get; internal set; } = "";
        public static RuntimePlatform platform
        {
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }
        public static bool isEditor { get { return false; } }
        public static int targetFrameRate = -1;
        /// <summary>
        /// Only logs the URL; Unity opens it in the system's handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
        public static void Quit() { UnityHost.QuitRequested = true; }
    }

    // kept in memory, written to <persistentDataPath>/PlayerPrefs.txt by Save, read by UnityHost.Configure
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }

        static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unesc(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }

        // one line per key: kind (i, f, s), key, value, separated by tabs
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, prefs.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Esc(p.Key) + "\t"
                + Esc(p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : p.Value.ToString())));
        }

        internal static void Load()
        {
            prefs.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string v = Unesc(p[2]);
                prefs[Unesc(p[1])] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
            }
        }

        internal static void Clear() { prefs.Clear(); }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public struct Touch
    {
        public Vector2 deltaPosition;
    }

    // pressed keys and mouse buttons are down for one frame and up the next (UnityHost presses them)
    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static Vector2 mouseScrollDelta { get; internal set; }
        internal static Vector2 scroll;

        internal static void BeginFrame()
        {
            mouseScrollDelta = scroll;
            scroll = Vector2.zero;
            up = new HashSet<KeyCode>(held.Except(pressed));
            down = new HashSet<KeyCode>(pressed.Except(held));
            held = pressed;
            pressed = new HashSet<KeyCode>();
        }
        internal static void Clear()
        {
            held.Clear(); down.Clear(); up.Clear(); pressed.Clear();
            mousePosition = Vector3.zero; mouseScrollDelta = scroll = Vector2.zero;
        }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        // the engine's default axes, without its smoothing: arrows or A/D, arrows or W/S
        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal": return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
                case "Vertical": return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
                default: return 0f;
            }
        }
        static float Axis(KeyCode a, KeyCode b) { return GetKey(a) || GetKey(b) ? 1f : 0f; }
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException(nameof(index)); }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1920;
        public static int height { get; internal set; } = 1080;
        /// <summary>
        /// A fixed list of three entries, whereas Unity lists the modes the display supports.
        /// </summary>
        public static Resolution[] resolutions
        {
            get { return new[] { new Resolution { width = 1024, height = 768 }, new Resolution { width = 1280, height = 720 }, new Resolution { width = 1920, height = 1080 } }; }
        }
        /// <summary>
        /// The fullscreen argument is ignored here, unlike Unity, which also switches the
        /// fullscreen mode.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public class Display
    {
        public static Display[] displays = { new Display() };
    }

    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

    // a fixed perspective projection (vertical fieldOfView over the screen), looking along the transform's forward
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public RenderTexture targetTexture;
        public DepthTextureMode depthTextureMode;

        /// <summary>
        /// When no enabled camera has the MainCamera tag, this stub returns the first enabled
        /// camera, unlike Unity, which returns null.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera[] all = FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray();
                return all.FirstOrDefault(c => c.tag == "MainCamera") ?? all.FirstOrDefault();
            }
        }
        /// <summary>
        /// Does nothing here, while Unity renders the camera's view.
        /// </summary>
        public void Render() { }
        // no rendering pipeline here: both matrices are left at zero
        public Matrix4x4 projectionMatrix { get { return default(Matrix4x4); } }
        public Matrix4x4 worldToCameraMatrix { get { return default(Matrix4x4); } }

        static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
        // half extents of the view at distance 1
        Vector2 Half { get { float h = (float)Math.Tan(fieldOfView * Math.PI / 360); return new Vector2(h * Screen.width / Screen.height, h); } }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector2 h = Half;
            return new Ray(transform.position, transform.rotation * new Vector3((p.x / Screen.width * 2 - 1) * h.x, (p.y / Screen.height * 2 - 1) * h.y, 1));
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = Inverse(transform.rotation) * (p - transform.position);
            Vector2 h = Half;
            return new Vector3((c.x / (c.z * h.x) + 1) / 2 * Screen.width, (c.y / (c.z * h.y) + 1) / 2 * Screen.height, c.z);
        }
    }

    public enum LightShadows { None, Hard, Soft }
    public class Light : Behaviour
    {
        public LightShadows shadows;
        public Color color = Color.white;
    }

    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public class AnimatorControllerParameter
    {
        public string name;
        public AnimatorControllerParameterType type;
    }
    public struct AnimatorClipInfo
    {
        public AnimationClip clip;
        public float weight;
    }
    public class AnimationClip : Object { public float length; }

    // keeps the parameter values set by name; the controller's parameters are declared by the view as parameterNames="Open:Bool,State:Int"
    public class Animator : Behaviour
    {
        public string parameterNames = "";
        Dictionary<string, object> values = new Dictionary<string, object>();
        string state = "";

        T Get<T>(string name) { object v; return values.TryGetValue(name, out v) && v is T t ? t : default(T); }

        public AnimatorControllerParameter[] parameters
        {
            get
            {
                return parameterNames.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Split(':')).Select(p => new AnimatorControllerParameter
                    { name = p[0].Trim(), type = (AnimatorControllerParameterType)Enum.Parse(typeof(AnimatorControllerParameterType), p[1].Trim()) }).ToArray();
            }
        }
        public void SetBool(string name, bool value) { values[name] = value; }
        public bool GetBool(string name) { return Get<bool>(name); }
        public void SetInteger(string name, int value) { values[name] = value; }
        public int GetInteger(string name) { return Get<int>(name); }
        public void SetFloat(string name, float value) { values[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        /// <summary>
        /// The trigger is stored as true and stays set until overwritten, unlike Unity, which
        /// resets a trigger once a transition uses it.
        /// </summary>
        public void SetTrigger(string name) { values[name] = true; }
        /// <summary>
        /// Only records the state name; the layer and normalizedTime arguments are ignored and
        /// nothing is animated.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
        // one clip of no length, named after the state last played
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            return new[] { new AnimatorClipInfo { clip = new AnimationClip { name = state }, weight = 1f } };
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public int priority = 128;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, while Unity's turns false when the clip ends.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode;
    }

    // keeps its pixels (allocated when first written) and, after LoadImage, the file's bytes and a PNG's size
    public class Texture2D : Texture
    {
        Color[] pixels;
        internal byte[] data;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

        Color[] Pixels { get { return pixels ?? (pixels = new Color[width * height]); } }
        /// <summary>
        /// Out-of-range coordinates are always clamped here, whatever wrapMode holds; Unity repeats
        /// or clamps them according to wrapMode.
        /// </summary>
        public Color GetPixel(int x, int y) { return pixels == null ? new Color(0, 0, 0, 0) : pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) Pixels[y * width + x] = color; }
        public void SetPixels(Color[] colors) { Array.Copy(colors, Pixels, Math.Min(colors.Length, Pixels.Length)); }
        public void Apply() { }
        // nothing is rendered: the read pixels are blank
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int j = 0; j < (int)source.height; j++)
                for (int i = 0; i < (int)source.width; i++) SetPixel(destX + i, destY + j, new Color(0, 0, 0, 0));
        }
        /// <summary>
        /// Only a PNG header is accepted and no pixels are decoded, so GetPixel gives transparent
        /// black afterwards; Unity decodes PNG and JPG data into the texture.
        /// </summary>
        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            pixels = null;
            if (bytes.Length < 24 || bytes[0] != 0x89 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G') return false;
            width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
            height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            return true;
        }
    }

    public enum RenderTextureFormat { ARGB32 = 0 }
    public enum RenderTextureReadWrite { Default, Linear, sRGB }

    public class RenderTexture : Texture
    {
        public int depth;
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) { this.width = width; this.height = height; this.depth = depth; }
    }

    // a movie is never ready nor playing here
    public class MovieTexture : Texture
    {
        public bool isReadyToPlay { get { return false; } }
        public bool isPlaying { get { return false; } }
        public void Play() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect { get { return texture == null ? new Rect(0, 0, 0, 0) : new Rect(0, 0, texture.width, texture.height); } }
    }

    public class Material : Object
    {
        Dictionary<string, object> props = new Dictionary<string, object>();
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public void SetColor(string name, Color value) { props[name] = value; }
        public Color GetColor(string name) { object v; return props.TryGetValue(name, out v) ? (Color)v : new Color(0, 0, 0, 0); }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture GetTexture(string name) { object v; return props.TryGetValue(name, out v) ? (Texture)v : null; }
        public void SetFloat(string name, float value) { props[name] = value; }
        public void SetInt(string name, int value) { props[name] = value; }
        public void SetVector(string name, Vector4 value) { props[name] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { props[name] = value; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
        /// <summary>
        /// Both methods do nothing here; Unity computes the bounds and the normals.
        /// </summary>
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
        public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
    }

    public class Renderer : Component
    {
        Material mat;
        public int sortingOrder;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
        /// <summary>
        /// This stub reports whether the object is active in the hierarchy; Unity reports whether
        /// any camera sees the renderer.
        /// </summary>
        public bool isVisible { get { return gameObject.activeInHierarchy; } }
    }
    public class MeshRenderer : Renderer { }

    public class Collider : Component { }

    // reads a local file (file:// URL or plain path) at once
    public class WWW : IDisposable
    {
        public string error;
        public byte[] bytes = new byte[0];
        public WWW(string url)
        {
            // An http or https URL is treated as a file path here, so the read fails and error is
            // set; Unity downloads such URLs asynchronously.
            string path = url.StartsWith("file://") ? url.Substring(7) : url;
            try { bytes = File.ReadAllBytes(path); }
            catch (Exception e) { error = e.Message; }
        }
        public bool isDone { get { return true; } }
        public void Dispose() { }
    }

    public static class RectTransformUtility
    {
        // the screen point on the rectangle's plane (the plain screen position when no camera is given)
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            if (cam == null) return true;
            Ray ray = cam.ScreenPointToRay(screenPoint);
            float enter;
            if (!new Plane(rect.rotation * Vector3.forward, rect.position).Raycast(ray, out enter)) return false;
            worldPoint = ray.GetPoint(enter);
            return true;
        }
    }

    public struct TextGenerationSettings
    {
        public int fontSize;
        public Vector2 generationExtents;
    }

    // a plain fixed-width layout: characters are half the font size wide, lines 1.2 times its height, words wrap
    public class TextGenerator
    {
        public int characterCountVisible { get; private set; }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            float size = settings.fontSize > 0 ? settings.fontSize : 14;
            int perLine = Math.Max(1, (int)(settings.generationExtents.x / (size * 0.5f)));
            int lines = (int)(settings.generationExtents.y / (size * 1.2f));
            int pos = 0;
            for (int line = 0; line < lines && pos < str.Length; line++)
            {
                int end = Math.Min(str.Length, pos + perLine);
                int nl = str.IndexOf('\n', pos, end - pos);
                if (nl >= 0) { pos = nl + 1; continue; }
                if (end < str.Length)
                {
                    int sp = str.LastIndexOf(' ', end - 1, end - pos);
                    if (sp > pos) end = sp + 1;
                }
                pos = end;
            }
            characterCountVisible = pos;
            return true;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
