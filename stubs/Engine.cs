// Stand-in of the Unity engine (not Unity's code): the runtime that the player drives. It keeps the
// scene's objects, runs the frame loop (Start, Update, OnGUI), Invoke and coroutines on scaled
// time, scene loads at the end of a frame, and the contacts that the player reports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Engine
    {
        /// <summary>
        /// Every frame lasts exactly 1/30 s of unscaled time, unlike Unity, which measures the real
        /// time between frames.
        /// </summary>
        public const double FrameTime = 1.0 / 30;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Collider a, Collider b)> touching = new List<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static bool building;
        static int pendingLoad = -1;
        internal static double now;
        internal static int frame;

        public static TextWriter Log = Console.Error;
        public static string SceneName { get; private set; } = "";
        public static int SceneIndex { get; private set; } = -1;
        public static bool QuitRequested { get; internal set; }
        public static IReadOnlyList<GameObject> Objects => objects;
        public static IReadOnlyList<string> SceneNames => scenes.Select(s => s.name).ToList();

        // The game's scenes in build order; a scene with no builder is not in the build yet.
        public static void Register(string name, Action build) => scenes.Add((name, build));

        public static IReadOnlyList<Component> ComponentsOf(GameObject go) => go.components;

        internal static void Add(GameObject go) => objects.Add(go);

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour m && !building && c.gameObject.activeInHierarchy) Wake(m);
        }

        static void Wake(MonoBehaviour m)
        {
            if (!m.awoken)
            {
                m.awoken = true;
                Send(m, "Awake", null, false);
            }
            if (m.enabled && !m.destroyed) Send(m, "OnEnable", null, false);
        }

        internal static void Activated(GameObject go)
        {
            if (building) return;
            foreach (var m in go.Scripts()) if (go.activeInHierarchy) Wake(m);
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf && !child.destroyed) Activated(child.gameObject);
        }

        // A deactivated object's coroutines stop.
        internal static void Deactivated() =>
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);

        public static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        public static void RequestLoad(int index)
        {
            if (index < 0 || index >= scenes.Count || scenes[index].build == null)
                Debug.LogError("Scene '" + (index >= 0 && index < scenes.Count ? scenes[index].name : index.ToString()) +
                    "' couldn't be loaded because it has not been added to the build settings.");
            else
                pendingLoad = index;
        }

        // Every object but those kept by DontDestroyOnLoad goes, then the scene is built and woken.
        static void LoadNow(int index)
        {
            pendingLoad = -1;
            foreach (var go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) DestroyNow(go);
            touching.Clear();
            SceneIndex = index;
            SceneName = scenes[index].name;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            foreach (var go in objects.ToList())
                foreach (var m in go.Scripts())
                    if (go.activeInHierarchy && !m.awoken) Wake(m);
        }

        public static void Reset()
        {
            foreach (var go in objects.Where(o => o.transform.parent == null).ToList()) DestroyNow(go);
            toDestroy.Clear(); timers.Clear(); routines.Clear(); touching.Clear();
            pendingLoad = -1;
            QuitRequested = false;
            now = 0;
            Time.timeScale = 1;
            Input.Clear();
            GUI.records.Clear();
        }

        // Finds by name, or by "/root/child" path.
        public static GameObject Find(string name, bool activeOnly)
        {
            if (name.Contains('/'))
            {
                var parts = name.Split('/');
                IEnumerable<GameObject> level = objects.Where(o => o.transform.parent == null);
                GameObject found = null;
                for (int i = parts[0].Length == 0 ? 1 : 0; i < parts.Length; i++)
                {
                    found = level.FirstOrDefault(o => o.name == parts[i] && (!activeOnly || o.activeInHierarchy));
                    if (found == null) return null;
                    level = found.transform.children.Select(t => t.gameObject);
                }
                return found;
            }
            return objects.FirstOrDefault(o => o.name == name && (!activeOnly || o.activeInHierarchy));
        }

        internal static void Destroy(Object obj)
        {
            if (!(obj is null)) toDestroy.Add(obj);
        }

        static void DestroyNow(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
            go.transform.parent?.children.Remove(go.transform);
            foreach (var c in go.components) c.destroyed = true;
            go.destroyed = true;
            objects.Remove(go);
        }

        // What the end of a frame does: destroys, then a requested scene load.
        public static void EndOfFrame()
        {
            foreach (var obj in toDestroy.ToList())
            {
                if (obj.destroyed) continue;
                if (obj is GameObject go) DestroyNow(go);
                else if (obj is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            toDestroy.Clear();
            if (pendingLoad >= 0) LoadNow(pendingLoad);
            // Invokes and coroutines of destroyed objects, the old scene's too, stop.
            timers.RemoveAll(t => t.owner.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
        }

        static List<MonoBehaviour> ActiveScripts() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Scripts()).ToList();

        static bool Live(MonoBehaviour m) => !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;

        public static void Frame()
        {
            frame++;
            Time.unscaledDeltaTime = (float)FrameTime;
            Time.deltaTime = (float)FrameTime * Time.timeScale;
            now += FrameTime * Time.timeScale;
            Input.BeginFrame();
            CnControls.CnInputManager.BeginFrame();
            foreach (var m in ActiveScripts())
                if (!m.started && Live(m)) { m.started = true; Send(m, "Start", null, false); }
            foreach (var body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
                body.Step(Time.deltaTime);
            // OnTriggerStay only goes to pairs that a player contact command added, unlike Unity,
            // whose physics finds the overlaps itself.
            foreach (var (a, b) in touching.ToList())
                if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && a.enabled && b.enabled)
                {
                    SendAll(a.gameObject, "OnTriggerStay", b);
                    SendAll(b.gameObject, "OnTriggerStay", a);
                }
            foreach (var m in ActiveScripts())
                if (m.started && Live(m)) Send(m, "Update", null, false);
            RunTimers();
            GUI.BeginFrame();
            foreach (var m in ActiveScripts())
                if (m.started && Live(m)) Send(m, "OnGUI", null, false);
            GUI.EndFrame();
            EndOfFrame();
        }

        public static void Run(double seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        // The physics engine reports that a and b touch: trigger messages if either is a trigger,
        // collision messages otherwise. Returns what stopped it, or null.
        public static string Contact(GameObject a, GameObject b, bool touch)
        {
            // Only the first collider of each object is used. Messages are sent even when neither
            // object has a Rigidbody, unlike Unity, which needs a Rigidbody on one of them for any
            // trigger or collision message.
            var ca = a.GetComponent<Collider>();
            var cb = b.GetComponent<Collider>();
            if (ca == null || cb == null) return (ca == null ? a : b).name + " has no collider";
            if (!a.activeInHierarchy || !b.activeInHierarchy) return (a.activeInHierarchy ? b : a).name + " is not active";
            bool trigger = ca.isTrigger || cb.isTrigger;
            if (touch)
            {
                if (!ca.enabled || !cb.enabled) return (ca.enabled ? b : a).name + "'s collider is disabled";
                if (trigger) touching.Add((ca, cb));
                // OnCollisionEnter is sent here without any overlap being checked, and no
                // OnCollisionStay is ever sent, unlike Unity.
                SendAll(a, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)cb : new Collision(cb));
                SendAll(b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)ca : new Collision(ca));
            }
            else
            {
                touching.RemoveAll(p => (p.a == ca && p.b == cb) || (p.a == cb && p.b == ca));
                SendAll(a, trigger ? "OnTriggerExit" : "OnCollisionExit", trigger ? (object)cb : new Collision(cb));
                SendAll(b, trigger ? "OnTriggerExit" : "OnCollisionExit", trigger ? (object)ca : new Collision(ca));
            }
            return null;
        }

        static void SendAll(GameObject go, string method, object arg)
        {
            foreach (var m in go.Scripts()) Send(m, method, arg, true);
        }

        // Message methods are found by name at any access level, declared or inherited, with or
        // without their one parameter.
        internal static bool Send(MonoBehaviour m, string method, object arg, bool hasArg)
        {
            var type = m.GetType();
            if (!methods.TryGetValue((type, method), out var found))
            {
                var list = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(mi => mi.Name == method && mi.GetParameters().Length <= 1));
                methods[(type, method)] = found = list.ToArray();
            }
            if (found.Length == 0) return false;
            var withArg = found.FirstOrDefault(mi => mi.GetParameters().Length == 1 &&
                (arg == null || mi.GetParameters()[0].ParameterType.IsInstanceOfType(arg)));
            var call = hasArg && withArg != null ? withArg : found.FirstOrDefault(mi => mi.GetParameters().Length == 0) ?? withArg;
            if (call == null) return false;
            try
            {
                var result = call.Invoke(m, call.GetParameters().Length == 1 ? new[] { arg } : null);
                if (result is IEnumerator routine) StartCoroutine(m, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException?.ToString());
            }
            return true;
        }

        class Timer { public MonoBehaviour owner; public string method; public double at, rate; }

        internal static void Schedule(MonoBehaviour owner, string method, float delay, float rate) =>
            timers.Add(new Timer { owner = owner, method = method, at = now + delay, rate = rate });

        internal static void Unschedule(MonoBehaviour owner, string method) =>
            timers.RemoveAll(t => t.owner == owner && t.method == method);

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int afterFrame;
            public Routine waitFor;
            public bool done;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            Step(r);
            if (!r.done) routines.Add(r);
            return new Coroutine(r);
        }

        static void Step(Routine r)
        {
            r.waitFor = null;
            r.until = -1;
            if (!r.body.MoveNext()) { r.done = true; return; }
            switch (r.body.Current)
            {
                case WaitForSeconds w: r.until = now + w.seconds; break;
                case Coroutine c: r.waitFor = c.routine; break;
                // Any other yielded value resumes on the next frame, unlike Unity, where objects
                // such as WaitUntil or an AsyncOperation wait for their own condition.
                default: r.afterFrame = frame; break;
            }
        }

        static void RunTimers()
        {
            const double eps = 1e-6;
            foreach (var t in timers.ToList())
            {
                if (now + eps < t.at) continue;
                if (t.rate < 0) timers.Remove(t);
                else t.at += t.rate;
                if (!Send(t.owner, t.method, null, false))
                    Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
            }
            foreach (var r in routines.ToList())
            {
                if (r.done || !routines.Contains(r)) continue;
                bool ready = r.waitFor != null ? r.waitFor.done : r.until >= 0 ? now + eps >= r.until : frame > r.afterFrame;
                if (!ready) continue;
                Step(r);
                if (r.done) routines.Remove(r);
            }
        }
    }
}
