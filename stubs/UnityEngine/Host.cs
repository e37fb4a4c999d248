// Stand-in for Unity's player loop (Unity is not here): Host.Step runs one frame, Host.Reset clears the scene; plus Time, Input, KeyCode and the scene's bookkeeping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // Host-facing: the program that plays the scene calls these.
    public static class Host
    {
        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            try
            {
                // One frame here runs Start, Update, coroutines, LateUpdate, then trigger checks
                // and due destroys. No FixedUpdate is ever sent, and triggers are checked after
                // LateUpdate. Unity instead runs FixedUpdate and its physics callbacks before
                // Update.
                foreach (var mb in Scene.behaviours.ToArray())
                    if (!mb.m_Destroyed && mb.m_Awoken && !mb.m_Started && mb.isActiveAndEnabled) { mb.m_Started = true; Scene.Call(mb, "Start"); }
                foreach (var mb in Scene.behaviours.ToArray())
                    if (!mb.m_Destroyed && mb.m_Started && mb.isActiveAndEnabled) Scene.Call(mb, "Update");
                Scene.RunCoroutines();
                foreach (var mb in Scene.behaviours.ToArray())
                    if (!mb.m_Destroyed && mb.m_Started && mb.isActiveAndEnabled) Scene.Call(mb, "LateUpdate");
                Physics.UpdateTriggers();
                Scene.ProcessDestroyQueue();
            }
            finally { Input.EndFrame(); }
        }

        // True while a coroutine runs or a delayed Destroy waits.
        public static bool busy => Scene.coroutines.Exists(c => !c.done) || Scene.destroyQueue.Count > 0;

        public static void Reset()
        {
            foreach (var go in Scene.Roots()) { try { Scene.DestroyNow(go); } catch (Exception e) { Debug.LogException(e); } }
            foreach (var go in Scene.objects.ToArray()) go.m_Destroyed = true;
            Scene.objects.Clear(); Scene.behaviours.Clear(); Scene.coroutines.Clear(); Scene.destroyQueue.Clear();
            Scene.suspend = 0;
            Time.ResetState(); Input.ResetState(); Physics.ResetState(); Screen.ResetState();
            RenderTexture.active = null;
        }
    }

    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static int suspend;
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static List<GameObject> Roots() => objects.Where(g => !g.m_Destroyed && g.m_Transform.m_Parent == null).ToList();

        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            var key = (type, name, argc);
            if (s_Methods.TryGetValue(key, out var m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.ContainsGenericParameters);
            return s_Methods[key] = m;
        }

        // Calls a message by name as Unity does (if the behaviour has it); an IEnumerator result runs as a coroutine.
        internal static void Call(MonoBehaviour target, string name, params object[] args)
        {
            var m = FindMethod(target.GetType(), name, args.Length);
            if (m == null && args.Length == 1) { m = FindMethod(target.GetType(), name, 0); args = new object[0]; }
            if (m == null) return;
            try
            {
                var r = m.Invoke(target, args);
                if (r is IEnumerator e && !target.m_Destroyed) target.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
        }

        internal static void Send(GameObject go, string name, object[] args)
        {
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed) Call(mb, name, args);
        }

        internal static void Refresh(GameObject root)
        {
            if (suspend > 0) return;
            foreach (var g in root.Subtree(true).ToArray())
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb) RefreshBehaviour(mb);
        }

        // Brings a behaviour's Awake/OnEnable/OnDisable state in line with its object's activity and its enabled flag.
        internal static void RefreshBehaviour(MonoBehaviour mb)
        {
            if (suspend > 0 || mb.m_Destroyed || mb.m_GameObject == null) return;
            if (mb.m_GameObject.activeInHierarchy && !mb.m_Awoken) { mb.m_Awoken = true; Call(mb, "Awake"); }
            if (mb.m_Destroyed) return;
            bool active = mb.m_GameObject.activeInHierarchy, want = active && mb.enabled;
            if (want && !mb.m_Live) { mb.m_Live = true; Call(mb, "OnEnable"); }
            else if (!want) Disable(mb);
            if (!active) mb.StopAllCoroutines();
        }

        static void Disable(MonoBehaviour mb) { if (mb.m_Live) { mb.m_Live = false; Call(mb, "OnDisable"); } }

        // A behaviour leaving the scene: its coroutines stop and it gets OnDestroy (if it woke).
        static void Teardown(MonoBehaviour mb)
        {
            mb.StopAllCoroutines();
            if (mb.m_Awoken) Call(mb, "OnDestroy");
            behaviours.Remove(mb);
        }

        internal static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
                if (co.Ready()) co.Advance();
            coroutines.RemoveAll(c => c.done);
        }

        internal static void ProcessDestroyQueue()
        {
            var due = destroyQueue.Where(kv => kv.Value <= Time.time).ToList();
            destroyQueue.RemoveAll(kv => kv.Value <= Time.time);
            foreach (var kv in due) DestroyNow(kv.Key);
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                var all = go.Subtree(true).ToList();
                foreach (var g in all)
                    foreach (var c in g.m_Components.ToArray())
                        if (c is MonoBehaviour mb) Disable(mb);
                foreach (var g in all)
                {
                    foreach (var c in g.m_Components.ToArray())
                    {
                        if (c is MonoBehaviour mb) Teardown(mb);
                        c.m_Destroyed = true;
                    }
                    g.m_Destroyed = true;
                    objects.Remove(g);
                }
                go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
            }
            else if (obj is Component comp)
            {
                if (comp is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
                if (comp is MonoBehaviour mb) { Disable(mb); Teardown(mb); }
                comp.m_GameObject?.m_Components.Remove(comp);
                comp.m_Destroyed = true;
            }
            else obj.m_Destroyed = true;
        }
    }

    public static class Time
    {
        static double s_Time;
        public static float deltaTime { get; private set; }
        public static float time => (float)s_Time;
        public static int frameCount { get; private set; }
        /// <summary>
        /// The step is used exactly as given, with no upper limit. Unity caps deltaTime at
        /// Time.maximumDeltaTime, so a 2-second step that Unity would shorten stays 2 seconds here.
        /// </summary>
        internal static void Advance(float dt) { deltaTime = dt; s_Time += dt; frameCount++; }
        internal static void ResetState() { s_Time = 0; deltaTime = 0; frameCount = 0; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>();
        // Host-facing: a key goes down or up; GetKeyDown reports it during the next frame only.
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed) { if (s_Held.Add(key)) s_Down.Add(key); }
            else s_Held.Remove(key);
        }
        public static void SetMouseButton(int button, bool pressed) => SetKey(KeyCode.Mouse0 + button, pressed);
        /// <summary>
        /// This has a public setter so the host can place the pointer. In Unity, mousePosition is
        /// read-only.
        /// </summary>
        public static Vector3 mousePosition { get; set; }
        internal static void EndFrame() => s_Down.Clear();
        internal static void ResetState() { s_Held.Clear(); EndFrame(); mousePosition = Vector3.zero; }
        public static bool GetKey(KeyCode key) => s_Held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_Down.Contains(key);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
    }

    public enum KeyCode
    {
        None = 0, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325,
    }
}
