// Stand-in for the Unity engine (UnityEngine): the types and members that the game's scripts call,
// doing the work that the scripts rely on, so they run outside Unity. The frame loop, scene loading
// and the host's input live in Engine.cs. Not the real engine: no rendering, audio or physics solver.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Every field of each component is copied as it stands, private ones included, so lists,
    /// arrays and a Renderer's own material end up shared with the original. Unity copies only
    /// serialized fields and makes new collections. Fields that point at the source object or its
    /// components are pointed at the copy.
    /// </summary>
    public class Object
    {
        string objectName;

        public string name
        {
            get { return this is Component c ? c.gameObject.name : objectName; }
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        /// <summary>Copies a GameObject with all its components, or the object of a component and returns the copy's component.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = source.Copy(position, rotation);
            Engine.Awake(copy);
            if (original is GameObject) return (T)(Object)copy;
            return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        public static void DontDestroyOnLoad(Object target) { Engine.KeepOnLoad(target as GameObject ?? ((Component)target).gameObject); }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal bool done;
        internal object wait;
        internal double resumeAt;
        internal long lastStep;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Add(this);
        }

        GameObject() { }

        /// <summary>Adds a component; a Transform (or RectTransform) replaces the object's transform.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform t)
            {
                if (transform != null) components.Remove(transform);
                transform = t;
                components.Insert(0, t);
            }
            else components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public static GameObject Find(string name) { return Engine.Find(name); }

        internal GameObject Copy(Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject { name = name + "(Clone)" };
            var map = new Dictionary<Object, Object> { [this] = copy };
            foreach (Component original in components)
            {
                Component c = (Component)original.ShallowCopy();
                c.gameObject = copy;
                if (c is MonoBehaviour m) m.started = false;
                copy.components.Add(c);
                map[original] = c;
            }
            copy.transform = (Transform)map[transform];
            foreach (Component c in copy.components)
            {
                for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(c) is Object value && map.TryGetValue(value, out Object mapped)) field.SetValue(c, mapped);
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Add(copy);
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material ownMaterial;
        public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Vector2 size { get; set; }
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size { get; set; }
    }

    public class Rigidbody2D : Component
    {
        Vector2 currentVelocity;
        internal bool asleep;

        public Vector2 velocity
        {
            get { return currentVelocity; }
            set { currentVelocity = value; asleep = false; }
        }

        public void Sleep() { asleep = true; }
        public bool IsAwake() { return !asleep; }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        internal Collision2D(GameObject other) { gameObject = other; }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Only prints a line. No sound is played or stopped.
        /// </summary>
        public void Play() { Console.WriteLine("[sound] " + name + " plays"); }
        public void Stop() { Console.WriteLine("[sound] " + name + " stops"); }
        public void Pause() { Console.WriteLine("[sound] " + name + " pauses"); }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class ParticleSystem : Component { }

    /// <summary>Orthographic camera: maps screen pixels to world units by its size and the screen's.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// Takes the first enabled camera of any object, whatever its tag. Unity's main is the
        /// first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { return Engine.Objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); } }

        /// <summary>
        /// The camera's rotation is ignored here, while Unity applies it. With no rotation the two
        /// agree: pixel (540, 960) on the default 1080 by 1920 screen gives the camera's own x and
        /// y.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float aspect = (float)Screen.width / Screen.height;
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect,
                eye.y + (position.y / Screen.height * 2 - 1) * orthographicSize, eye.z + position.z);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Stays at 1080 by 1920 unless the host sets it, unlike Unity, which reports the device's
        /// screen.
        /// </summary>
        public static int width { get; internal set; } = 1080;
        public static int height { get; internal set; } = 1920;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
        /// <summary>
        /// Only button 0 is ever reported, and any other number gives false. Unity reads every
        /// mouse button.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && Engine.held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.pressed; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.lifted; }
        public static Vector3 mousePosition { get { return Engine.pointer; } }
    }

    public static class Time
    {
        public static float time { get { return (float)Engine.scaledTime; } }
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// Counts frames at a fixed 60 per second, so 120 frames give 2 seconds however long they
        /// really took. Unity uses the real clock.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)(Engine.frameCount / 60.0); } }
    }

    public static class Application
    {
        public static void Quit() { Engine.RequestQuit(); }
        /// <summary>
        /// Prints the address instead of opening it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
        public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
    }

    /// <summary>Key-value store; Save writes it to the file that the host names (Engine.PrefsFile).</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }

        /// <summary>
        /// Writes only when the host has named a file. Otherwise values live in memory only, where
        /// Unity writes them to the platform's own store.
        /// </summary>
        public static void Save()
        {
            if (Engine.PrefsFile == null) return;
            File.WriteAllLines(Engine.PrefsFile, values.Select(p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
        }

        internal static void Load(string path)
        {
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string[] parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
            {
                values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * (generator.Next(0, (1 << 24) + 1) / (float)(1 << 24)); }

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) { return min < max ? generator.Next(min, max) : min; }
    }
}
