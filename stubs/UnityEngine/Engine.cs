// Stand-in for the Unity engine (Unity 4 scripting API): the running scene, the frame loop,
// coroutines, trigger messages, time, input, screen, saved preferences and scene loading.
// Engine is the stand-in's own entry for the host program: it builds nothing, it runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the stand-in: run frames, give input, keep prefabs out of the scene.</summary>
    public static class Engine
    {
        /// <summary>Errors logged by the game's code (Debug.LogError, exceptions in its methods).</summary>
        public static readonly List<string> errors = new List<string>();

        /// <summary>Empties the scene and resets time, input and the random seed.</summary>
        public static void Reset()
        {
            Scene.objects.Clear();
            Scene.doomed.Clear();
            Scene.coroutines.Clear();
            Scene.touching.Clear();
            errors.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Time.frameCount = 0;
            Input.acceleration = Vector3.zero;
            Input.held = false;
            Input.EndFrame();
            Random.seed = 1;
            Application.loadedLevelName = "";
            Application.openedURL = null;
        }

        /// <summary>Takes the object and its children out of the scene: a prefab to instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.inScene = false;
            foreach (var child in go.transform.children) Prefab(child.gameObject);
            return go;
        }

        /// <summary>Runs frames of the given length until the time has passed.</summary>
        public static void Run(float seconds, float frame = 0.02f)
        {
            for (int n = (int)Math.Round(seconds / frame); n > 0; n--) Frame(frame);
        }

        /// <summary>One frame: Start, Update, FixedUpdate, coroutines, triggers, OnGUI, then what was destroyed goes.</summary>
        public static void Frame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            foreach (var b in Scene.Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Scene.Call(b, "Start", null);
            }
            foreach (var phase in new[] { "Update", "FixedUpdate" })
                foreach (var b in Scene.Behaviours().Where(b => b.started)) Scene.Call(b, phase, null);
            foreach (var c in Scene.coroutines.ToList())
                if (!c.done && !c.owner.gameObject.destroyed && c.Ready()) Scene.Advance(c);
            Scene.coroutines.RemoveAll(c => c.done);
            Scene.Triggers();
            foreach (var b in Scene.Behaviours().Where(b => b.started))
            {
                GUI.matrix = Matrix4x4.identity;
                Scene.Call(b, "OnGUI", null);
            }
            Scene.Flush();
            Input.EndFrame();
        }

        /// <summary>The pointer goes down at a screen point, counted in pixels from the top left.</summary>
        public static void Press(float x, float y)
        {
            Input.held = true;
            Input.pointer = Input.pressedAt = new Vector3(x, y, 0);
        }

        public static void Release()
        {
            Input.held = false;
            Input.up = true;
        }

        /// <summary>A key pressed and released within the next frame.</summary>
        public static void Key(KeyCode key)
        {
            Input.keysDown.Add(key);
            Input.keysUp.Add(key);
        }

        /// <summary>A tap: press in one frame, release in the next.</summary>
        public static void Click(float x, float y, float frame = 0.02f)
        {
            Press(x, y);
            Frame(frame);
            Release();
            Frame(frame);
        }
    }

    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<Object> doomed = new HashSet<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
        static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();

        internal static IEnumerable<GameObject> Live() { return objects.Where(o => o.inScene && !o.destroyed).ToList(); }

        internal static List<MonoBehaviour> Behaviours()
        {
            return Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            var key = Tuple.Create(type, name, parameters);
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
                methods[key] = m;
            }
            return m;
        }

        /// <summary>Calls the method if the behaviour has it; one that returns IEnumerator runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour b, string name, object value)
        {
            MethodInfo m = Method(b.GetType(), name, 0);
            object[] args = null;
            if (m == null)
            {
                m = Method(b.GetType(), name, 1);
                args = new[] { value };
            }
            if (m == null) return false;
            try
            {
                var routine = m.Invoke(b, args) as IEnumerator;
                if (routine != null) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(b.GetType().Name + "." + name + ": " + e.InnerException);
            }
            return true;
        }

        internal static void Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
            }
            catch (Exception e)
            {
                c.done = true;
                Debug.LogError(c.owner.GetType().Name + " coroutine: " + e);
                return;
            }
            c.wait = c.routine.Current;
            c.frame = Time.frameCount;
            var w = c.wait as WaitForSeconds;
            if (w != null) c.until = Time.time + w.seconds;
        }

        /// <summary>Copies an object with its tag, children and components into the scene.</summary>
        internal static GameObject Copy(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(original, map);
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            return copy;
        }

        static GameObject Clone(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(map.Count == 0 ? original.name + "(Clone)" : original.name) { tag = original.tag };
            map[original] = copy;
            Transform from = original.transform, to = copy.transform;
            map[from] = to;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            foreach (var c in original.components.Skip(1))
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (var child in from.children)
            {
                Transform t = Clone(child.gameObject, map).transform;
                t.parent = to;
                t.localPosition = child.localPosition;
                t.localRotation = child.localRotation;
            }
            return copy;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied, private and non-serialized ones too, where Unity's
            // Instantiate copies only serialized fields and leaves the rest at their defaults.
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    Object mapped;
                    if (v is Object && map.TryGetValue((Object)v, out mapped)) v = mapped;
                    else if (v is GUIStyle) v = new GUIStyle((GUIStyle)v);
                    else if (v is Material[]) v = ((Material[])v).Select(m => new Material(m)).ToArray();
                    f.SetValue(to, v);
                }
        }

        /// <summary>Box overlaps between colliders of different objects: Enter when they begin, Stay while they last.</summary>
        internal static void Triggers()
        {
            // Any two overlapping colliders of different root objects trigger here, with no need
            // for isTrigger or a Rigidbody as Unity requires; wheel colliders are left out.
            var colliders = Live().SelectMany(o => o.components.OfType<Collider>())
                .Where(c => !(c is WheelCollider)).ToList();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (Root(a.transform) != Root(b.transform) && a.Overlaps(b)) now.Add(Tuple.Create(a, b));
                }
            foreach (var pair in now)
            {
                string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
                Deliver(pair.Item1, pair.Item2, message);
                Deliver(pair.Item2, pair.Item1, message);
            }
            // A pair that stops overlapping simply drops from the set, so no OnTriggerExit is ever
            // sent, unlike Unity.
            touching.Clear();
            touching.UnionWith(now);
        }

        static Transform Root(Transform t) { return t.parent == null ? t : Root(t.parent); }

        static void Deliver(Collider to, Collider other, string message)
        {
            if (to.gameObject.destroyed) return;
            foreach (var b in to.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(b, message, other);
        }

        internal static void Flush()
        {
            foreach (var o in doomed.ToList())
            {
                var go = o as GameObject;
                if (go != null) Remove(go);
                else if (o is Component) ((Component)o).gameObject.components.Remove((Component)o);
                o.destroyed = true;
            }
            doomed.Clear();
            coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
        }

        static void Remove(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal object wait;
        internal int frame;
        internal float until;
        internal bool done;

        /// <summary>WaitForSeconds counts scaled time; null waits a frame; a download until it is done.</summary>
        internal bool Ready()
        {
            if (wait is WaitForSeconds) return Time.time >= until - 1e-4f;
            if (wait is WWW) return ((WWW)wait).isDone;
            return Time.frameCount > frame;
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
        public static int frameCount;
    }

    /// <summary>
    /// Only three keys, numbered 0 to 2 in this stub; Unity's KeyCode has many more, with Escape at
    /// 27 and S at 115.
    /// </summary>
    public enum KeyCode { None, Escape, S }

    public static class Input
    {
        internal static bool held, up;
        internal static Vector3 pointer, pressedAt;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

        /// <summary>The device tilt, set by the host.</summary>
        public static Vector3 acceleration;

        /// <summary>
        /// The button number is ignored here and in GetMouseButtonUp, so every button reports the
        /// one pointer, unlike Unity, which tracks buttons 0, 1 and 2 apart.
        /// </summary>
        public static bool GetMouseButton(int button) { return held; }
        public static bool GetMouseButtonUp(int button) { return up; }
        /// <summary>In pixels from the bottom left.</summary>
        public static Vector3 mousePosition { get { return new Vector3(pointer.x, Screen.height - pointer.y, 0); } }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

        internal static void EndFrame()
        {
            up = false;
            keysDown.Clear();
            keysUp.Clear();
        }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, Landscape = LandscapeLeft }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920x1080 in this stub; Unity reports the size of the actual display or window.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public static class Application
    {
        /// <summary>The scene last asked for, for the host to load.</summary>
        public static string loadedLevelName = "";
        /// <summary>The address last opened: there is no browser here.</summary>
        public static string openedURL;

        /// <summary>Ends every scene object but those kept by DontDestroyOnLoad.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            // Only the name is recorded and the unkept root objects are destroyed; Unity would go
            // on to load the named scene, and nothing is loaded here.
            foreach (var go in Scene.Live().Where(o => !o.kept && o.transform.parent == null)) Object.Destroy(go);
        }

        /// <summary>
        /// The address is recorded and nothing opens, unlike Unity, which hands it to the system
        /// browser.
        /// </summary>
        public static void OpenURL(string url) { openedURL = url; }
    }

    /// <summary>Saved preferences, kept in memory.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only as long as the process; Unity writes them to disk so they survive
        /// restarts.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }

        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Engine.errors.Add(message.ToString());
            Console.Error.WriteLine(message);
        }
    }
}
