// Stand-in for the Unity player loop: the host-side surface that plays Unity's part. The host
// registers scenes, feeds input and collisions, and runs frames of 1/60 s; scene loads, Destroy and
// coroutines behave as the game's scripts expect of Unity. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, (int index, Action build)> scenes = new Dictionary<string, (int, Action)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Action> hostActions = new List<Action>();
        static readonly List<Action> endOfFrame = new List<Action>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        static string prefsFile;

        internal static long frameCount;
        internal static double scaledTime;
        internal static Vector3 pointer;
        internal static bool held, pressed, lifted;
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static string activeScene = "";
        internal static int activeIndex = -1;

        /// <summary>Set by Application.Quit; the host ends its run after the frame.</summary>
        public static bool QuitRequested { get; private set; }

        internal static void RequestQuit() { QuitRequested = true; }

        /// <summary>Every live object, scene and kept ones, in creation order.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        /// <summary>Where PlayerPrefs.Save writes; naming it reads back what was saved there.</summary>
        public static string PrefsFile
        {
            get { return prefsFile; }
            set { prefsFile = value; PlayerPrefs.Load(value); }
        }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

        public static void RegisterScene(string name, int buildIndex, Action build) { scenes[name] = (buildIndex, build); }

        internal static string SceneName(int buildIndex) { return scenes.FirstOrDefault(s => s.Value.index == buildIndex).Key; }

        /// <summary>Loads a scene now, as at the end of a frame.</summary>
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var scene))
            {
                Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            objects.RemoveAll(o => !o.kept);
            coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
            activeScene = name;
            activeIndex = scene.index;
            int first = objects.Count;
            scene.build();
            foreach (GameObject o in objects.Skip(first).ToList()) Awake(o);
        }

        internal static void LoadAtEndOfFrame(string name) { pendingScene = name; }

        /// <summary>Takes a host-made object out of the scene, to be copied by Instantiate only.</summary>
        public static GameObject Prefab(GameObject gameObject)
        {
            objects.Remove(gameObject);
            return gameObject;
        }

        public static void Press(float x, float y) { pointer = new Vector3(x, y, 0); pressed = true; held = true; }
        public static void Drag(float x, float y) { pointer = new Vector3(x, y, 0); }
        public static void Release() { lifted = true; held = false; }
        public static void Key(KeyCode key) { keysDown.Add(key); }

        /// <summary>Runs an action in the next frame before the scripts' Update, as a UI button press does.</summary>
        public static void Do(Action action) { hostActions.Add(action); }

        /// <summary>Two objects collide in the next frame; false when either has a collider that is off or of no width.</summary>
        public static bool Collide(GameObject a, GameObject b)
        {
            if (!Solid(a) || !Solid(b)) return false;
            Do(() =>
            {
                foreach (MonoBehaviour m in a.GetComponents<MonoBehaviour>()) Send(m, "OnCollisionEnter2D", new Collision2D(b));
                foreach (MonoBehaviour m in b.GetComponents<MonoBehaviour>()) Send(m, "OnCollisionEnter2D", new Collision2D(a));
            });
            return true;
        }

        static bool Solid(GameObject o)
        {
            BoxCollider2D collider = o.GetComponent<BoxCollider2D>();
            return collider == null || (collider.enabled && o.transform.localScale.x != 0);
        }

        public static void Frame()
        {
            frameCount++;
            scaledTime += Time.timeScale / 60.0;
            foreach (MonoBehaviour m in Scripts().Where(m => m.enabled && !m.started).ToList())
            {
                m.started = true;
                Send(m, "Start");
            }
            foreach (Rigidbody2D body in objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(r => r != null && !r.asleep))
            {
                body.transform.position = body.transform.position + (Time.timeScale / 60f) * (Vector3)body.velocity;
            }
            foreach (Action action in hostActions.ToList()) Run(action, "host");
            hostActions.Clear();
            foreach (MonoBehaviour m in Scripts().Where(m => m.enabled && m.started).ToList()) Send(m, "Update");
            foreach (Coroutine c in coroutines.ToList()) Resume(c);
            coroutines.RemoveAll(c => c.done);
            foreach (Action action in endOfFrame.ToList()) Run(action, "plugin");
            endOfFrame.Clear();
            pressed = lifted = false;
            keysDown.Clear();
            objects.RemoveAll(o => doomed.Contains(o));
            coroutines.RemoveAll(c => doomed.Contains(c.owner.gameObject));
            doomed.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        /// <summary>Puts everything back as before the first scene: no objects, scenes, time, input or saved values.</summary>
        public static void Reset()
        {
            // As at a fresh start of the app, the static fields of the scripts in play let go of their objects.
            foreach (Type type in Scripts().Select(m => m.GetType()).Distinct().ToList())
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => typeof(Object).IsAssignableFrom(f.FieldType)))
                {
                    field.SetValue(null, null);
                }
            }
            objects.Clear();
            scenes.Clear();
            coroutines.Clear();
            hostActions.Clear();
            endOfFrame.Clear();
            doomed.Clear();
            pendingScene = null;
            prefsFile = null;
            PlayerPrefs.values.Clear();
            frameCount = 0;
            scaledTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            pressed = lifted = held = false;
            keysDown.Clear();
            QuitRequested = false;
            activeScene = "";
            activeIndex = -1;
            GoogleMobileAds.Api.RewardBasedVideoAd.Forget();
            VoxelBusters.NativePlugins.NPBinding.Forget();
        }

        internal static void Add(GameObject gameObject) { objects.Add(gameObject); }

        internal static void KeepOnLoad(GameObject gameObject) { gameObject.kept = true; }

        internal static void Destroy(Object target)
        {
            if (target is GameObject g) doomed.Add(g);
            else if (target is Component c) c.gameObject.components.Remove(c);
        }

        internal static GameObject Find(string name) { return objects.FirstOrDefault(o => o.name == name); }

        internal static void Awake(GameObject gameObject)
        {
            foreach (MonoBehaviour m in gameObject.GetComponents<MonoBehaviour>()) Send(m, "Awake");
        }

        /// <summary>Runs after this frame's scripts and coroutines, as a plug-in's callback does.</summary>
        internal static void AtEndOfFrame(Action action) { endOfFrame.Add(action); }

        static IEnumerable<MonoBehaviour> Scripts() { return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()); }

        /// <summary>Calls a script's message method, private ones too; an exception is printed as Unity's console does.</summary>
        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            Type type = target.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                }
                messages[(type, message)] = method;
            }
            if (method != null) Run(() => method.Invoke(target, args), type.Name + "." + message);
        }

        static void Run(Action action, string where)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n  at " + where);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Resume(Coroutine c)
        {
            if (c.done || c.lastStep == frameCount) return;
            bool ready = c.wait is WaitForSeconds ? scaledTime >= c.resumeAt : !(c.wait is Coroutine inner) || inner.done;
            if (ready) Step(c);
        }

        static void Step(Coroutine c)
        {
            c.lastStep = frameCount;
            bool more = false;
            Run(() => more = c.routine.MoveNext(), c.owner.GetType().Name + " coroutine");
            c.done = !more;
            c.wait = more ? c.routine.Current : null;
            if (c.wait is WaitForSeconds w) c.resumeAt = scaledTime + w.seconds;
        }
    }
}
