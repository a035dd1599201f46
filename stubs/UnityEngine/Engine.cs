// Stand-in for the Unity engine: the player's frame loop, scene loading, input, PlayerPrefs and
// Resources. The host (the start program) drives it through Engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The part of the Unity player that the start program drives: one Step is one frame.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static string pendingScene;
        internal static int frame;
        static readonly FrameContext context = new FrameContext();

        /// <summary>Every event (scene, text, played clip, url, prefs saved, exception) as it happens.</summary>
        public static Action<int, string> OnEvent = (f, e) => { };
        /// <summary>Builds a scene's script-bearing objects; called after a scene load.</summary>
        public static Action<string> BuildScene = n => { };
        /// <summary>Where Resources.Load finds its data files.</summary>
        public static string ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static int Frame => frame;

        public static void Record(string e) => OnEvent(frame, e);

        /// <summary>Empties the world, input and prefs, for a new run.</summary>
        public static void Reset()
        {
            objects.Clear(); behaviours.Clear(); destroyQueue.Clear(); prefabs.Clear();
            pendingScene = null; frame = 0;
            Input.Clear();
            // This stub fixes the screen at 1000×600, while Unity's Screen.width and Screen.height
            // report the actual window or display size.
            Screen.width = 1000;
            Screen.height = 600;
            PlayerPrefs.Reload();
            SceneManager.active = "";
        }

        /// <summary>Registers an object tree as a prefab that Resources.Load hands out.</summary>
        public static void DefinePrefab(string path, GameObject root)
        {
            void Mark(Transform t) { t.gameObject.prefab = true; foreach (Transform c in t.children) Mark(c); }
            Mark(root.transform);
            prefabs[path] = root;
        }
        internal static GameObject Prefab(string path) => prefabs.TryGetValue(path, out GameObject p) ? p : null;

        internal static void Register(MonoBehaviour mb)
        {
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            Action Bind(string n)
            {
                var m = mb.GetType().GetMethod(n, flags, null, Type.EmptyTypes, null);
                return m == null || m.ReturnType != typeof(void) ? null : (Action)Delegate.CreateDelegate(typeof(Action), mb, m);
            }
            mb.start = Bind("Start");
            mb.update = Bind("Update");
            if (!mb.gameObject.prefab) behaviours.Add(mb);
            Run(Bind("Awake"), mb);
        }

        static void Run(Action a, MonoBehaviour mb)
        {
            if (a == null) return;
            try { a(); }
            catch (Exception e)
            {
                var at = new System.Diagnostics.StackTrace(e, true).GetFrames().FirstOrDefault(f => f.GetFileName() != null);
                Record($"exception {e.GetType().Name} in {mb.GetType().Name}: {e.Message} at {Path.GetFileName(at?.GetFileName())}:{at?.GetFileLineNumber()}");
            }
        }

        /// <summary>Loads the first scene.</summary>
        public static void Start(string scene)
        {
            SceneManager.LoadScene(scene);
            EndOfFrame();
        }

        /// <summary>One frame: Start for new scripts, Update for all, then destroys and the scene change.</summary>
        public static void Step()
        {
            frame++;
            Input.BeginFrame();
            SynchronizationContext outer = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            context.Pump();
            List<MonoBehaviour> now = behaviours.ToList();
            foreach (MonoBehaviour mb in now)
                if (!mb.started && !mb.gameObject.destroyed) { mb.started = true; Run(mb.start, mb); }
            foreach (MonoBehaviour mb in now)
                if (mb.started && mb.enabled && !mb.destroyed && !mb.gameObject.destroyed) Run(mb.update, mb);
            EndOfFrame();
            SynchronizationContext.SetSynchronizationContext(outer);
        }

        static void EndOfFrame()
        {
            foreach (Object o in destroyQueue.ToList())
                if (o is GameObject g) Kill(g.transform);
                else if (o is Component c) { c.destroyed = true; c.gameObject?.components.Remove(c); }
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (GameObject g in objects.ToList())
                    if (!g.prefab && g.transform.parent == null && !g.kept) Kill(g.transform);
                SceneManager.active = scene;
                Record("scene " + scene);
                BuildScene(scene);
            }
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed || b.gameObject.destroyed);
        }

        static void Kill(Transform t)
        {
            foreach (Transform c in t.children.ToList()) Kill(c);
            t.gameObject.destroyed = true;
            foreach (Component c in t.gameObject.components) c.destroyed = true;
            t.parent?.children.Remove(t);
        }

        internal static void Load(string scene) => pendingScene = scene;

        /// <summary>Runs the continuations of the scripts' async code on the frame loop, as Unity does.</summary>
        sealed class FrameContext : SynchronizationContext
        {
            readonly Queue<(SendOrPostCallback, object)> queue = new Queue<(SendOrPostCallback, object)>();
            public override void Post(SendOrPostCallback d, object state) { lock (queue) queue.Enqueue((d, state)); }
            public void Pump()
            {
                while (true)
                {
                    (SendOrPostCallback d, object s) item;
                    lock (queue) { if (queue.Count == 0) return; item = queue.Dequeue(); }
                    item.d(item.s);
                }
            }
        }
    }

    public struct Scene
    {
        public string name;
    }

}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        internal static string active = "";
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
        /// <summary>
        /// The mode is ignored here, so an Additive load replaces the scene like Single, while
        /// Unity keeps the current scene for Additive.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.Load(sceneName);
        public static Scene GetActiveScene() => new Scene { name = active };
    }
}

namespace UnityEngine
{
    using UnityEngine.SceneManagement;

    public enum RuntimePlatform { WindowsPlayer, LinuxPlayer, OSXPlayer, Android, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// This stub only records the URL, while Unity opens it with the system's handler.
        /// </summary>
        public static void OpenURL(string url) => Engine.Record("url " + url);
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> next = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static bool mouseNext, mouse, mouseBefore;

        public static Vector3 mousePosition;

        /// <summary>For the host: the keys held from the next frame on.</summary>
        public static void SetKey(KeyCode k, bool down) { if (down) next.Add(k); else next.Remove(k); }
        /// <summary>For the host: mouse button 0 held from the next frame on, at a screen point.</summary>
        public static void SetMouse(bool down, float x, float y) { mouseNext = down; mousePosition = new Vector3(x, y, 0f); }
        public static void SetAxis(string name, float v) => axes[name] = v;

        internal static void Clear()
        {
            held.Clear(); before.Clear(); next.Clear(); axes.Clear();
            mouse = mouseBefore = mouseNext = false;
        }

        internal static void BeginFrame()
        {
            before = held;
            held = new HashSet<KeyCode>(next);
            mouseBefore = mouse;
            mouse = mouseNext;
        }

        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => held.Contains(k) && !before.Contains(k);
        public static bool anyKey => held.Count > 0 || mouse;
        public static bool anyKeyDown => held.Any(k => !before.Contains(k)) || GetMouseButtonDown(0);
        /// <summary>
        /// Only button 0 exists in this stub; Unity also reports the right (1) and middle (2)
        /// buttons.
        /// </summary>
        public static bool GetMouseButton(int b) => b == 0 && mouse;
        public static bool GetMouseButtonDown(int b) => b == 0 && mouse && !mouseBefore;
        /// <summary>
        /// An axis never set reads 0 here, while Unity throws an ArgumentException for an axis that
        /// is not set up in the input settings.
        /// </summary>
        public static float GetAxisRaw(string name) => axes.TryGetValue(name, out float v) ? v : 0f;

        /// <summary>The mouse stands for a single touch.</summary>
        public static int touchCount => mouse ? 1 : 0;
        /// <summary>
        /// A held mouse counts as one touch in this stub, while Unity's touch input does not report
        /// the mouse.
        /// </summary>
        public static Touch[] touches => mouse ? new[] { new Touch { position = mousePosition } } : new Touch[0];
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        /// <summary>The folder the host sets; Save writes a file there and the next run reads it.</summary>
        public static string Folder = Path.Combine(Path.GetTempPath(), "game-prefs");
        static string File => Path.Combine(Folder, "playerprefs.txt");

        internal static void Reload()
        {
            values.Clear();
            if (!System.IO.File.Exists(File)) return;
            foreach (string line in System.IO.File.ReadAllLines(File))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value.ToString();
        public static void Save()
        {
            Directory.CreateDirectory(Folder);
            System.IO.File.WriteAllLines(File, values.Select(kv => kv.Key + "=" + kv.Value));
            Engine.Record("prefs saved");
        }
    }

    public static class Resources
    {
        /// <summary>A CSV table under the resources folder, else a prefab the host defined, else null.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(Engine.ResourcesFolder, path + ".csv");
            if (System.IO.File.Exists(file)) return new TextAsset(System.IO.File.ReadAllText(file));
            return Engine.Prefab(path);
        }

        /// <summary>The art is missing: no sprites.</summary>
        public static T[] LoadAll<T>(string path) => new T[0];
    }
}
