// Stand-in for the Unity engine: objects, components and the transform tree. It draws nothing;
// it keeps the state the scripts set and read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj) { if (obj != null) Engine.destroyQueue.Add(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.kept = true;
        }
        /// <summary>
        /// Only a GameObject is copied here, and a component passed in gives null. Unity instead
        /// clones the component's whole object and returns the copied component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)((original as GameObject)?.Copy(null));
        public static Object Instantiate(Object original) => (original as GameObject)?.Copy(null);

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject?.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal Action start, update;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, prefab;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this, name = name };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string[] path = name.Split('/');
                return Find(path[0]).transform.Find(string.Join("/", path.Skip(1))).gameObject;
            }
            GameObject found = Engine.objects.FirstOrDefault(o => !o.destroyed && !o.prefab && o.name == name);
            // A name that matches nothing makes a new object here, unlike Unity, which returns
            // null.
            return found ?? new GameObject(name);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t) return t;
            // A missing component is added on demand here if its type is defined in this stub's
            // assembly and is not abstract. Unity returns null instead.
            if (typeof(T).Assembly == typeof(GameObject).Assembly && !typeof(T).IsAbstract)
                return AddComponent(typeof(T)) as T;
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>For the host: sets a component's inspector fields before its Awake runs.</summary>
        public T AddComponent<T>(Action<T> inspector) where T : Component, new()
        {
            T c = new T();
            inspector?.Invoke(c);
            return (T)Attach(c);
        }

        public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));

        Component Attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (c is MonoBehaviour mb) Engine.Register(mb);
            return c;
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, layer = layer };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Component c in components.Skip(1))
                copy.Attach((Component)c.CloneShallow());
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    static class CloneExtension
    {
        static readonly System.Reflection.MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        public static object CloneShallow(this object o) => clone.Invoke(o, null);
    }

    public class Transform : Component
    {
        Transform parentTR;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>The stand-in places a child by adding offsets; rotation and scale do not move it.</summary>
        public Vector3 position
        {
            get => parentTR == null ? localPosition : parentTR.position + localPosition;
            set => localPosition = parentTR == null ? value : value - parentTR.position;
        }
        public Quaternion rotation
        {
            // Gives only the local rotation, unlike Unity, which combines it with every parent's
            // rotation.
            get => localRotation;
            set => localRotation = value;
        }
        public Transform parent { get => parentTR; set => SetParent(value, true); }
        public Transform root => parentTR == null ? this : parentTR.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 world = position;
            parentTR?.children.Remove(this);
            parentTR = p;
            p?.children.Add(this);
            if (worldPositionStays) position = world;
        }

        /// <summary>A child not declared by the host stands for plain scene content and is made on first lookup.</summary>
        public Transform Find(string n)
        {
            Transform at = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = at.children.FirstOrDefault(c => !c.gameObject.destroyed && c.name == part);
                // Unity returns null here; the stub makes the child instead.
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.gameObject.prefab = gameObject.prefab;
                    next.SetParent(at, false);
                }
                at = next;
            }
            return at;
        }
    }

    public class Sprite : Object
    {
        public static Sprite Blank(string name) => new Sprite { name = name };
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f);
        public bool flipX, flipY;
        public int sortingOrder;
    }

    public class TextAsset : Object
    {
        public string text;
        public TextAsset(string text) { this.text = text; }
    }

    public class Collider2D : Behaviour
    {
        /// <summary>The stand-in's collider is a box around the object's position.</summary>
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 offset;

        internal bool Holds(Vector2 p)
        {
            Vector3 c = transform.position;
            float hw = Mathf.Abs(size.x * transform.localScale.x) / 2f, hh = Mathf.Abs(size.y * transform.localScale.y) / 2f;
            return Mathf.Abs(p.x - c.x - offset.x) <= hw && Mathf.Abs(p.y - c.y - offset.y) <= hh;
        }
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1)
        {
            foreach (GameObject o in Engine.objects)
            {
                if (o.destroyed || o.prefab || ((1 << o.layer) & layerMask) == 0) continue;
                foreach (Component c in o.components)
                    if (c is Collider2D col && col.enabled && col.Holds(point)) return col;
            }
            return null;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                GameObject o = Engine.objects.FirstOrDefault(g => !g.destroyed && !g.prefab && g.tag == "MainCamera");
                // If the tagged object has no Camera, GetComponent adds one here. Unity returns
                // null in that case, and it also passes over disabled cameras.
                return o?.GetComponent<Camera>();
            }
        }

        /// <summary>Screen pixels to world units through the orthographic size: the screen's height spans twice the size.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2f * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            // The input z is dropped and the camera's own z is kept. In Unity the input z is a
            // distance from the camera.
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Plain writable fields with fixed defaults here, unlike Unity, where the size comes from
        /// the display and cannot be set.
        /// </summary>
        public static int width = 1000;
        public static int height = 600;
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds. The host's placeholder clips have no sound, only a length.</summary>
        public float length;
        public static AudioClip Blank(string name, float length) => new AudioClip { name = name, length = length };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        bool playing;
        int playFrame;

        /// <summary>A clip without loop stops once its length has run.</summary>
        public bool isPlaying => playing && clip != null && (loop || Engine.frame - playFrame < clip.length * 60f);

        public void Play()
        {
            playing = true;
            playFrame = Engine.frame;
            if (clip != null) Engine.Record(clip.name);
        }
        public void Stop()
        {
            if (isPlaying) Engine.Record("stop " + clip.name);
            playing = false;
        }
        public void PlayOneShot(AudioClip c, float volumeScale = 1f)
        {
            if (c != null) Engine.Record(c.name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value = "";

        /// <summary>Every change is recorded as a "text OBJECT: value" event.</summary>
        public string text
        {
            get => value;
            set
            {
                if (value == this.value) return;
                this.value = value ?? "";
                Engine.Record("text " + gameObject?.name + ": " + this.value.Replace("\n", "\\n"));
            }
        }
    }
}
