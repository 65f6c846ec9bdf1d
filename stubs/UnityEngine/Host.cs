// Stand-in for the Unity engine's frame loop (UnityEngine). NOT Unity's API: Host is the stand-in's
// own surface, through which the host program (the example and the tests) does Unity's part: it
// names the scenes in build order and builds each one in code, registers the prefabs and assets
// that Resources.Load finds, sets the screen and what the player does, steps frames and tells the
// scripts when the app goes to the background. The scripts in src/ never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FixedStep = 0.02f;
        /// <summary>The real time one frame takes.</summary>
        public static float FrameTime = 0.02f;

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static string[] sceneNames = new string[0];
        static Action<int> build;

        internal static double time, fixedTime, levelLoadTime;
        internal static float deltaTime, timeScale = 1;
        internal static bool inFixedStep;
        internal static int pendingLoad = -1;
        static int frame;
        static bool building;

        internal static Touch[] touches = new Touch[0];
        internal static HashSet<string> keys = new HashSet<string>(), keysLastFrame = new HashSet<string>();
        internal static Vector3 acceleration;

        class Routine { public MonoBehaviour owner; public IEnumerator body; public string name; public double wake; public int wakeFrame; }
        class Invocation { public MonoBehaviour owner; public string method; public double next; public float rate; }
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        static readonly HashSet<long> overlaps = new HashSet<long>();
        static readonly Dictionary<Object, int> ids = new Dictionary<Object, int>();

        /// <summary>Exceptions the scripts threw in callbacks; each was logged, and the frame went on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static bool QuitAsked { get; internal set; }
        /// <summary>Every line the scripts logged; Quiet keeps them off standard output.</summary>
        public static readonly List<string> Log = new List<string>();
        public static bool Quiet;

        // ---- the host's surface ----

        /// <summary>Gives the scene names in build order and the code that builds scene N.</summary>
        public static void Scenes(string[] names, Action<int> builder)
        {
            sceneNames = names;
            build = builder;
        }

        /// <summary>Makes a built object an asset (a prefab) that Resources.Load finds by its name.</summary>
        public static GameObject Prefab(GameObject prefab)
        {
            MarkAsset(prefab);
            resources[prefab.name] = prefab;
            return prefab;
        }
        static void MarkAsset(GameObject g)
        {
            g.asset = true;
            scene.Remove(g);
            foreach (Transform child in g.transform.children) MarkAsset(child.gameObject);
        }
        public static void Resource(string name, Object asset)
        {
            asset.name = name;
            resources[name] = asset;
        }

        /// <summary>A new world: no objects, no routines, time and input back to the start.</summary>
        public static void Reset()
        {
            foreach (GameObject g in scene.ToList()) DestroyNow(g);
            scene.Clear(); kept.Clear(); routines.Clear(); invocations.Clear(); doomed.Clear(); overlaps.Clear(); ids.Clear();
            Exceptions.Clear(); Log.Clear();
            time = fixedTime = levelLoadTime = 0; deltaTime = 0; timeScale = 1; frame = 0; pendingLoad = -1; FrameTime = FixedStep;
            touches = new Touch[0]; keys.Clear(); keysLastFrame.Clear(); acceleration = Vector3.zero;
            QuitAsked = false;
        }

        /// <summary>Loads scene N now, as Unity does with the first scene.</summary>
        public static void Load(int index) { LoadNow(index, false); }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
        public static void Tilt(Vector3 value) { acceleration = value; }
        public static void Press(string key) { keys.Add(key); }
        public static void Release(string key) { keys.Remove(key); }

        /// <summary>One finger at a screen point, in a phase, moved by delta since the last frame.</summary>
        public static void Finger(Vector2 position, TouchPhase phase, Vector2 delta = default(Vector2))
        {
            touches = new[] { new Touch { position = position, phase = phase, deltaPosition = delta } };
        }
        public static void NoTouch() { touches = new Touch[0]; }
        /// <summary>Where the main camera shows a world point, for touching an object.</summary>
        public static Vector2 ScreenPoint(Vector3 world) { return Camera.main.ScreenPoint(world); }
        /// <summary>A finger put on the object for one frame and lifted on the next.</summary>
        public static void Tap(GameObject target)
        {
            Vector2 p = ScreenPoint(target.transform.position);
            Finger(p, TouchPhase.Began); Step();
            Finger(p, TouchPhase.Ended); Step();
            NoTouch();
        }

        public static void ApplicationPause(bool paused)
        {
            foreach (MonoBehaviour b in Behaviours()) Call(b, "OnApplicationPause", paused);
        }

        /// <summary>The frames that pass in that many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            Step((int)Math.Round(seconds / FrameTime));
        }
        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++) Step();
        }

        /// <summary>One frame in Unity's order: Start (with UnityScript's Main), FixedUpdate and
        /// physics, Update, coroutines and invokes, OnGUI, then the frame's destroys and a pending
        /// scene load.</summary>
        public static void Step()
        {
            frame++;
            deltaTime = FrameTime * timeScale;
            time += deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.enabled && Alive(b)) { b.started = true; Call(b, "Start"); Call(b, "Main"); }
            inFixedStep = true;
            // Each frame here catches up every fixed step owed, with no cap, while Unity limits
            // the fixed steps run in one frame by its maximum allowed timestep.
            while (timeScale > 0 && fixedTime + FixedStep <= time + 1e-6)
            {
                fixedTime += FixedStep;
                foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled && Alive(b)) Call(b, "FixedUpdate");
                Simulate();
            }
            inFixedStep = false;
            foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled && Alive(b)) Call(b, "Update");
            RunRoutines();
            RunInvocations();
            // OnGUI runs once a frame here, while Unity calls it several times a frame, at least
            // once for layout and once for repaint.
            foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled && Alive(b)) Call(b, "OnGUI");
            DestroyDue();
            keysLastFrame = new HashSet<string>(keys);
            if (pendingLoad >= 0) LoadNow(pendingLoad, true);
        }

        // ---- scenes and objects ----

        static void LoadNow(int index, bool notify)
        {
            pendingLoad = -1;
            foreach (GameObject g in scene.ToList())
                if (!g.destroyed && g.transform.parent == null && !kept.Contains(g)) DestroyNow(g);
            Application.loadedLevel = index;
            Application.loadedLevelName = sceneNames[index];
            levelLoadTime = time;
            int first = scene.Count;
            building = true;
            try { build(index); } finally { building = false; }
            foreach (GameObject g in scene.Skip(first).ToList()) Awake(g);
            DestroyDue(); // what the scene's Awake calls destroyed is gone before its first frame
            if (notify)
                foreach (MonoBehaviour b in Behaviours()) Call(b, "OnLevelWasLoaded", index);
        }

        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static void Keep(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            while (g != null && g.transform.parent != null) g = g.transform.parent.gameObject;
            if (g != null) kept.Add(g);
        }

        static void Awake(GameObject g)
        {
            if (!g.inHierarchy) return;
            foreach (Component c in g.components.ToList())
                if (c is MonoBehaviour b && !b.awoken && !b.destroyed) { b.awoken = true; Call(b, "Awake"); }
        }
        internal static void AwakeTree(GameObject g)
        {
            if (building) return;
            Awake(g);
            foreach (Transform child in g.transform.children.ToList()) AwakeTree(child.gameObject);
        }

        internal static Component AddComponent(GameObject g, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = g;
            g.components.Add(c);
            if (c is MonoBehaviour b && !building && !g.asset && g.inHierarchy) { b.awoken = true; Call(b, "Awake"); }
            return c;
        }

        internal static Type TypeNamed(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type t in a.GetTypes())
                    if (t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
            throw new ArgumentException("Can't add component because class '" + name + "' doesn't exist!");
        }

        internal static List<GameObject> Live() { return scene.Where(g => g.inHierarchy).ToList(); }

        internal static GameObject Find(string path)
        {
            bool rooted = path.StartsWith("/");
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject g in Live())
            {
                Transform t = g.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == parts[i]) { t = t.parent; i--; }
                if (i < 0 && (!rooted || t == null)) return g;
            }
            return null;
        }

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            if (source == null) { Object o = original.Copy(); o.destroyed = false; o.name = original.name + "(Clone)"; return o; }
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject clone = CloneTree(source, map);
            building = wasBuilding;
            clone.name = source.name + "(Clone)";
            clone.transform.localPosition = position ?? source.transform.position;
            clone.transform.localRotation = rotation ?? source.transform.rotation;
            foreach (Component c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
            AwakeTree(clone);
            return clone;
        }
        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name) { tag = source.tag, selfActive = source.selfActive };
            map[source] = g;
            map[source.transform] = g.transform;
            g.transform.localPosition = source.transform.localPosition;
            g.transform.localRotation = source.transform.localRotation;
            g.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                if (c.destroyed) continue;
                Component copy = (Component)c.Copy();
                copy.go = g;
                if (copy is MonoBehaviour b) { b.awoken = false; b.started = false; }
                copy.Cloned();
                g.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.Attach(g.transform);
            return g;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (!obj || (obj as GameObject)?.asset == true || (obj as Component)?.gameObject.asset == true) return;
            doomed.Add(new KeyValuePair<Object, double>(obj, time + t));
        }
        static void DestroyDue()
        {
            foreach (KeyValuePair<Object, double> d in doomed.ToList())
                if (d.Value <= time + 1e-6) { doomed.Remove(d); DestroyNow(d.Key); }
        }
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is Component c) { c.go.components.Remove(c); return; }
            GameObject g = (GameObject)obj;
            foreach (Component part in g.components) part.destroyed = true;
            foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
            g.transform.parent?.children.Remove(g.transform);
            scene.Remove(g);
            kept.Remove(g);
        }

        static bool Alive(MonoBehaviour b) { return !b.destroyed && b.go.inHierarchy; }
        static List<MonoBehaviour> Behaviours()
        {
            return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.awoken && !b.destroyed).ToList();
        }

        // ---- calling the scripts ----

        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (methods.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[key] = m;
        }

        /// <summary>Calls a script's method by name, with the argument where it takes one; an
        /// exception is logged as Unity logs it, and the caller goes on.</summary>
        internal static object Call(MonoBehaviour b, string name, object arg = null)
        {
            MethodInfo m = Method(b.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Exceptions.Add(e.InnerException);
                Write(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
                return null;
            }
        }

        internal static void SendMessage(GameObject g, string name, object value, bool withValue)
        {
            bool received = false;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                if (Method(b.GetType(), name) != null) { received = true; Call(b, name, value); }
            if (!received) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            if (!Quiet) Console.WriteLine(line);
        }

        // ---- coroutines and invokes, in game time ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            var r = new Routine { owner = owner, body = body, name = name };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }
        static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Exceptions.Add(e);
                Write(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
                return false;
            }
            r.wakeFrame = frame + 1;
            r.wake = r.body.Current is WaitForSeconds w ? time + w.seconds : 0;
            return true;
        }
        static void RunRoutines()
        {
            foreach (Routine r in routines.ToList())
            {
                if (!routines.Contains(r)) continue;
                if (!Alive(r.owner)) { routines.Remove(r); continue; }
                if (frame < r.wakeFrame || time + 1e-6 < r.wake) continue;
                if (!Advance(r)) routines.Remove(r);
            }
        }
        internal static void StopCoroutine(MonoBehaviour owner, string name)
        {
            routines.RemoveAll(r => r.owner == owner && r.name == name);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float rate)
        {
            invocations.Add(new Invocation { owner = owner, method = method, next = time + delay, rate = rate });
        }
        static void RunInvocations()
        {
            foreach (Invocation i in invocations.ToList())
            {
                if (i.owner.destroyed) { invocations.Remove(i); continue; }
                if (time + 1e-6 < i.next || !i.owner.go.inHierarchy) continue;
                Call(i.owner, i.method);
                i.next = Math.Max(i.next + i.rate, time + 1e-5);
            }
        }

        // ---- physics: rigidbodies move by their velocity; overlaps are only reported ----

        internal static List<Collider> Colliders()
        {
            return Live().Select(g => g.collider).Where(c => c && c.enabled).ToList();
        }
        internal static Vector3 Half(Collider c)
        {
            Vector3 s = c.transform.lossyScale;
            return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2;
        }
        internal static float Axis(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
        static int Id(Object o)
        {
            if (!ids.TryGetValue(o, out int id)) ids[o] = id = ids.Count + 1;
            return id;
        }

        static void Simulate()
        {
            foreach (GameObject g in Live())
            {
                Rigidbody body = g.rigidbody;
                if (!body) continue;
                // Bodies move only by their velocity and added force, with no gravity, drag or
                // collision response, while a Unity Rigidbody falls under gravity by default and
                // is pushed back by colliders it hits.
                body.velocity = body.velocity + body.force * FixedStep;
                body.force = Vector3.zero;
                g.transform.position = g.transform.position + body.velocity * FixedStep;
            }
            List<Collider> colliders = Colliders();
            foreach (Collider a in colliders.Where(c => c.rigidbody))
                foreach (Collider b in colliders)
                {
                    if (a.gameObject == b.gameObject || b.rigidbody && Id(b) < Id(a)) continue;
                    long pair = (long)Id(a) << 32 | (uint)Id(b);
                    Vector3 d = a.transform.position - b.transform.position, h = Half(a) + Half(b);
                    // Colliders are taken as axis-aligned boxes sized by the world scale alone, so
                    // rotation and a collider's own size and shape are ignored, unlike Unity.
                    bool touching = Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
                    if (!touching) { overlaps.Remove(pair); continue; }
                    if (!overlaps.Add(pair)) continue;
                    // Every new overlap sends OnTriggerEnter to both objects whether or not either
                    // collider is a trigger, and no stay, exit or collision messages follow, while
                    // Unity sends trigger messages only when a trigger collider is involved.
                    foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(s, "OnTriggerEnter", b);
                    foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(s, "OnTriggerEnter", a);
                }
        }
    }
}
