// Stand-in for the Unity engine: the host's side. It holds the scene's objects, sends scripts the
// engine's messages (Awake, Main, Start, FixedUpdate, Update, LateUpdate, OnPreCull, ...), runs
// coroutines and Invoke, steps the rigidbodies and animations, and loads scenes with the builders
// that the host registers. The host (the example, the tests) calls Reset, Build, Frame and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 1 / 60f;
        // The builders of the scenes, by build index, that Application.LoadLevel uses.
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building;
        internal static int pendingLevel = -1;
        static int frame;
        static double fixedClock;

        // A new run of the game: no objects, scenes, saved prefs, input or records, time at 0, the
        // default screen, and the scripts' static fields back at their defaults.
        public static void Reset()
        {
            Clear();
            scenes.Clear();
            pendingLevel = -1;
            frame = 0;
            fixedClock = 0;
            Time.Reset();
            Input.Reset();
            Screen.width = 800;
            Screen.height = 480;
            PlayerPrefs.prefs.Clear();
            Application.Reset();
            Physics.ignored.Clear();
            Texture2D.reads.Clear();
            foreach (var type in AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(n => n.Name == "UnityEngine"))
                .SelectMany(a => a.GetTypes()).Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!field.IsLiteral && !field.IsInitOnly)
                        field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }

        // Runs a builder as a scene is made: the scripts it adds wake (Awake, then Main) once all of
        // its objects and fields are in place.
        public static void Build(Action builder)
        {
            building = true;
            try { builder?.Invoke(); }
            finally { building = false; }
            Wake(behaviours.Where(b => !b.awoken && b.gameObject.activeSelf).ToList());
        }

        public static void Frame(int count = 1)
        {
            for (; count > 0; count--) Step();
        }

        static void Step()
        {
            frame++;
            if (pendingLevel >= 0) Load();
            foreach (var b in behaviours.ToArray())
                if (b.live && !b.started) { b.started = true; Call(b, "Start"); }
            float dt = frameTime * Time.timeScale;
            Time.clock += dt;
            for (fixedClock += dt; fixedClock >= Time.fixedDeltaTime - 1e-6; fixedClock -= Time.fixedDeltaTime)
            {
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                foreach (var body in Live<Rigidbody>()) body.Step();
                Resume(c => c.wait is WaitForFixedUpdate);
            }
            Time.deltaTime = dt;
            Broadcast("Update");
            Resume(c => c.frame < frame && (c.wait is WaitForSeconds w ? Time.time >= w.until : !(c.wait is YieldInstruction)));
            foreach (var call in invokes.ToArray())
                if (Time.time >= call.time && invokes.Remove(call) && call.owner) Call(call.owner, call.method);
            Broadcast("LateUpdate");
            foreach (var b in behaviours.ToArray())
                if (b.live && b.camera) Call(b, "OnPreCull");
            foreach (var animation in Live<Animation>()) animation.Advance(dt);
            Resume(c => c.wait is WaitForEndOfFrame);
            Input.EndFrame();
        }

        static void Load()
        {
            int level = pendingLevel;
            pendingLevel = -1;
            Clear();
            Time.levelLoaded = Time.clock;
            scenes.TryGetValue(level, out var builder);
            Build(builder);
            foreach (var b in behaviours.ToArray())
                if (b.live) Call(b, "OnLevelWasLoaded", level);
        }

        static void Clear()
        {
            foreach (var o in objects)
            {
                o.destroyed = true;
                foreach (var c in o.components) c.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            invokes.Clear();
        }

        internal static IEnumerable<T> Live<T>() where T : Component =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

        internal static void Wake(IList<MonoBehaviour> scripts)
        {
            foreach (var b in scripts) { b.awoken = true; Call(b, "Awake"); }
            foreach (var b in scripts) Call(b, "Main");
        }

        static void Broadcast(string message)
        {
            foreach (var b in behaviours.ToArray())
                if (b.live && b.started) Call(b, message);
        }

        internal static void Send(GameObject target, string message, object value)
        {
            bool received = false;
            if (target.activeSelf)
                foreach (var c in target.components.ToArray())
                    if (c is MonoBehaviour b && b.enabled) received |= Call(b, message, value);
            if (!received) Debug.LogError("SendMessage " + message + " has no receiver!");
        }

        // Calls a script's method by name, of any visibility, with 0 or 1 parameter; one that returns
        // IEnumerator runs as a coroutine. False when the script has no such method.
        internal static bool Call(MonoBehaviour b, string name, object value = null)
        {
            var type = b.GetType();
            if (!methods.TryGetValue((type, name), out var method))
            {
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                methods[(type, name)] = method;
            }
            if (method == null) return false;
            var args = method.GetParameters().Length == 1 ? new[] { value } : null;
            if (method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
                StartCoroutine(b, routine);
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            routines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(GameObject o)
        {
            foreach (var c in routines) if (c.owner.gameObject == o) c.done = true;
        }

        static void Advance(Coroutine c)
        {
            if (c.owner.destroyed || !c.routine.MoveNext()) c.done = true;
            else { c.wait = c.routine.Current; c.frame = frame; }
        }

        static void Resume(Func<Coroutine, bool> due)
        {
            foreach (var c in routines.ToArray())
                if (!c.done && due(c)) Advance(c);
            routines.RemoveAll(c => c.done);
        }
    }
}
