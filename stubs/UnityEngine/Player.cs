// Unity stand-in: the player. Runs frames (posts, Start, PlayerLoop systems with Update/LateUpdate, coroutines, Invoke timers,
// deferred Destroy), the object lifecycle, and the host input lines (click/pause/focus/dump/quit). See README.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static partial class Player
    {
        /// <summary>
        /// Each frame advances game time by this fixed 1/60 s no matter how long the frame really
        /// took. In Unity, Time.deltaTime follows the measured frame time. Step and RunUntil
        /// therefore move game time by exactly frames × FrameStep, and RunUntil does so while
        /// sleeping only about 1 ms per frame.
        /// </summary>
        public const float FrameStep = 1f / 60f;

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static readonly List<Transform> s_Roots = new List<Transform>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly PlayerSynchronizationContext s_Context = new PlayerSynchronizationContext();
        static readonly ConcurrentQueue<string> s_HostInput = new ConcurrentQueue<string>();
        static readonly object s_InitLock = new object();
        static bool s_Initialized;
        static int s_MainThreadId = -1;
        static List<MethodInfo> s_InitMethods;

        sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float due, rate;
        }

        // ---------- host API ----------

        public static void Step(int frames = 1)
        {
            EnsureInit();
            for (int i = 0; i < frames; i++) RunFrame();
        }

        public static bool RunUntil(Func<bool> done, float timeoutSeconds = 10f)
        {
            EnsureInit();
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                if (sw.Elapsed.TotalSeconds > timeoutSeconds) return done();
                RunFrame();
                Thread.Sleep(1);
            }
            return true;
        }

        public static void Run()
        {
            EnsureInit();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) s_HostInput.Enqueue(line);
            }) { IsBackground = true, Name = "HostInput" };
            reader.Start();
            var sw = System.Diagnostics.Stopwatch.StartNew();
            long frame = 0;
            while (!Application.s_Quit)
            {
                RunFrame();
                frame++;
                // Input after the frame, as Unity's EventSystem handles it in Update: the first frame's Start comes first.
                while (s_HostInput.TryDequeue(out var line)) Input(line);
                if (Application.s_Quit) break;
                // Frames are paced to 60 per wall-clock second by sleeping until frame × 1000/60
                // ms have passed since Run began. A slow frame is never dropped; it only shortens
                // the later sleeps.
                var wait = frame * 1000.0 / 60.0 - sw.Elapsed.TotalMilliseconds;
                if (wait > 0) Thread.Sleep((int)wait);
            }
        }

        public static void Input(string line)
        {
            EnsureInit();
            line = (line ?? "").Trim();
            if (line.Length == 0) return;
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp);
            string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            WithContext(() =>
            {
                switch (cmd)
                {
                    case "click": Click(arg); break;
                    case "pause": Broadcast("OnApplicationPause", arg == "on"); break;
                    case "focus": Broadcast("OnApplicationFocus", arg == "on"); break;
                    case "dump": Console.Out.Write(Dump()); Console.Out.Flush(); break;
                    case "quit": Application.Quit(); break;
                    default: Debug.LogWarning("Player: unknown input: " + line); break;
                }
            });
        }

        public static void Reset()
        {
            EnsureInit();
            WithContext(() =>
            {
                foreach (var root in s_Roots.ToArray())
                {
                    try { DestroyNow(root.m_GameObject); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            });
            s_Objects.Clear();
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroy.Clear();
            s_Context.Clear();
            while (s_HostInput.TryDequeue(out _)) { }
            Time.ResetState();
            Application.ResetState();
            PlayerPrefs.Reload();
        }

        // ---------- init and frames ----------

        // hostCall: a host API call (Step, RunUntil, Run, Input, Reset) whose thread becomes the main thread.
        static void EnsureInit(bool hostCall = true)
        {
            int tid = Thread.CurrentThread.ManagedThreadId;
            if (s_Initialized)
            {
                if (hostCall && tid != s_MainThreadId)
                {
                    // Another thread drives the player now (xunit runs tests on pool threads): let the init methods that record
                    // the main thread (UniTask's PlayerLoopHelper.Init is idempotent) see it.
                    s_MainThreadId = tid;
                    WithContext(() => { foreach (var m in s_InitMethods.Where(m => m.DeclaringType.Namespace?.StartsWith("Cysharp") == true)) Call(m); });
                }
                return;
            }
            lock (s_InitLock)
            {
                if (s_Initialized) return;
                s_Initialized = true;
                s_MainThreadId = tid;
                Application.ResetState();
                LowLevel.PlayerLoop.SetPlayerLoop(LowLevel.PlayerLoop.GetDefaultPlayerLoop());
                s_InitMethods = FindInitMethods();
                WithContext(() => { foreach (var m in s_InitMethods) Call(m); });
            }
        }

        static void Call(MethodInfo m)
        {
            try { m.Invoke(null, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        static List<MethodInfo> FindInitMethods()
        {
            var seen = new HashSet<string>();
            var asms = new List<Assembly>();
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (queue.Count > 0)
            {
                var a = queue.Dequeue();
                var n = a.GetName().Name;
                if (!seen.Add(n) || n.StartsWith("System") || n.StartsWith("Microsoft") || n.StartsWith("xunit") || n == "mscorlib" || n == "netstandard") continue;
                asms.Add(a);
                foreach (var r in a.GetReferencedAssemblies())
                {
                    if (seen.Contains(r.Name)) continue;
                    try { queue.Enqueue(Assembly.Load(r)); } catch { }
                }
            }
            var list = new List<(int rank, MethodInfo m)>();
            foreach (var a in asms)
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var at = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                        if (at != null && m.GetParameters().Length == 0 && !m.ContainsGenericParameters) list.Add((Rank(at.loadType), m));
                    }
            }
            return list.OrderBy(x => x.rank).Select(x => x.m).ToList();
        }

        static int Rank(RuntimeInitializeLoadType t)
        {
            switch (t)
            {
                case RuntimeInitializeLoadType.SubsystemRegistration: return 0;
                case RuntimeInitializeLoadType.AfterAssembliesLoaded: return 1;
                case RuntimeInitializeLoadType.BeforeSplashScreen: return 2;
                case RuntimeInitializeLoadType.BeforeSceneLoad: return 3;
                default: return 4;
            }
        }

        internal static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == s_MainThreadId;

        static void WithContext(Action a)
        {
            var prev = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(s_Context);
            try { a(); }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
        }

        static void RunFrame()
        {
            WithContext(() =>
            {
                Time.Advance(FrameStep);
                s_Context.RunPosts();
                RunStarts();
                RunLoopSystem(LowLevel.PlayerLoop.GetCurrentPlayerLoop());
                // Coroutines resume here, after the whole player loop pass has run. In Unity,
                // coroutines waiting on yield null or WaitForSeconds resume after the Update calls
                // and before LateUpdate.
                RunCoroutines();
                RunInvokes();
                RunDestroys();
            });
        }

        static void RunLoopSystem(LowLevel.PlayerLoopSystem s)
        {
            if (s.updateDelegate != null)
            {
                try { s.updateDelegate(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            if (s.subSystemList != null) foreach (var sub in s.subSystemList) RunLoopSystem(sub);
        }

        static void RunStarts()
        {
            foreach (var b in s_PendingStart.ToArray())
            {
                if (b.m_Destroyed) { s_PendingStart.Remove(b); continue; }
                if (!b.m_Awoken || !b.isActiveAndEnabled) continue;
                s_PendingStart.Remove(b);
                b.m_Started = true;
                var r = CallMessage(b, "Start");
                if (r is IEnumerator e && b.isActiveAndEnabled) StartCoroutine(b, e, "Start");
            }
        }

        internal static void RunBehaviourUpdate() => RunBehaviours("Update");
        internal static void RunBehaviourLateUpdate() => RunBehaviours("LateUpdate");
        internal static void RunBehaviourFixedUpdate() => RunBehaviours("FixedUpdate");

        static void RunBehaviours(string message)
        {
            foreach (var b in s_Behaviours.ToArray())
                if (b.m_Started && b.isActiveAndEnabled && FindMethod(b.GetType(), message, 0) != null) CallMessage(b, message);
        }

        // ---------- messages ----------

        static readonly Dictionary<(Type, string, int), MethodInfo> s_MethodCache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int argc = -1)
        {
            lock (s_MethodCache)
            {
                if (s_MethodCache.TryGetValue((type, name, argc), out var cached)) return cached;
                MethodInfo found = null;
                for (var t = type; t != null && found == null; t = t.BaseType)
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && !m.ContainsGenericParameters && (argc < 0 ? m.GetParameters().Length <= 1 : m.GetParameters().Length == argc)) { found = m; break; }
                s_MethodCache[(type, name, argc)] = found;
                return found;
            }
        }

        internal static object CallMessage(object target, string name)
        {
            var m = FindMethod(target.GetType(), name, 0);
            return m == null ? null : Invoke(target, m, null);
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        static void Broadcast(string message, bool value)
        {
            foreach (var b in s_Behaviours.ToArray())
            {
                if (!b.isActiveAndEnabled) continue;
                var m = FindMethod(b.GetType(), message, 1);
                if (m != null) Invoke(b, m, new object[] { value });
            }
        }

        internal static void BroadcastQuit()
        {
            foreach (var b in s_Behaviours.ToArray()) if (b.isActiveAndEnabled) CallMessage(b, "OnApplicationQuit");
        }

        internal static void SendMessage(GameObject go, string name, object value)
        {
            foreach (var c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
                var m = FindMethod(c.GetType(), name);
                if (m != null) Invoke(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        // ---------- lifecycle ----------

        internal static void Register(GameObject go)
        {
            EnsureInit(false);
            s_Objects.Add(go);
            s_Roots.Add(go.m_Transform);
            RefreshActive(go.m_Transform);
        }

        internal static void RegisterClone(GameObject go) => s_Objects.Add(go);

        internal static void ComponentCloned(MonoBehaviour b)
        {
            s_Behaviours.Add(b);
            s_PendingStart.Add(b);
        }

        internal static IEnumerable<GameObject> AllGameObjects()
        {
            var list = new List<GameObject>();
            foreach (var r in s_Roots.ToArray()) Collect(r, list);
            return list;
        }
        static void Collect(Transform t, List<GameObject> list)
        {
            if (t.m_GameObject.m_Destroyed) return;
            list.Add(t.m_GameObject);
            foreach (var c in t.m_Children.ToArray()) Collect(c, list);
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            s_Behaviours.Add(b);
            s_PendingStart.Add(b);
            if (b.m_GameObject.m_ActiveInHierarchy) Activate(b);
        }

        static void Activate(MonoBehaviour b)
        {
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                CallMessage(b, "Awake");
            }
            if (b.m_Enabled && !b.m_EnabledCalled && !b.m_Destroyed && b.m_GameObject.m_ActiveInHierarchy)
            {
                b.m_EnabledCalled = true;
                CallMessage(b, "OnEnable");
            }
        }

        static void Deactivate(MonoBehaviour b)
        {
            if (!b.m_EnabledCalled) return;
            b.m_EnabledCalled = false;
            CallMessage(b, "OnDisable");
        }

        internal static void EnabledChanged(Behaviour bh)
        {
            if (!(bh is MonoBehaviour b) || b.m_Destroyed || b.m_GameObject == null || !b.m_GameObject.m_ActiveInHierarchy) return;
            if (b.m_Enabled) Activate(b);
            else Deactivate(b);
        }

        internal static void RefreshActive(Transform root)
        {
            var changed = new List<GameObject>();
            SetActiveFlags(root, changed);
            foreach (var go in changed)
            {
                foreach (var c in go.m_Components.ToArray())
                {
                    if (!(c is MonoBehaviour b) || b.m_Destroyed) continue;
                    if (go.m_ActiveInHierarchy) Activate(b);
                    else
                    {
                        Deactivate(b);
                        StopCoroutines(b, co => true);
                    }
                }
            }
        }

        static void SetActiveFlags(Transform t, List<GameObject> changed)
        {
            var go = t.m_GameObject;
            bool now = go.ComputeActive();
            if (now != go.m_ActiveInHierarchy) { go.m_ActiveInHierarchy = now; changed.Add(go); }
            foreach (var c in t.m_Children.ToArray()) SetActiveFlags(c, changed);
        }

        internal static void DestroyLater(Object obj, float t)
        {
            if (obj.m_DestroyPending) return;
            obj.m_DestroyPending = true;
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        static void RunDestroys()
        {
            foreach (var p in s_PendingDestroy.ToArray())
            {
                if (p.Value > Time.time) continue;
                s_PendingDestroy.Remove(p);
                if (!p.Key.m_Destroyed) DestroyNow(p.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go) DestroyGameObject(go);
            else if (obj is Transform tr) Debug.LogError("Destroying the transform component is not allowed: " + tr.name);
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b) EndBehaviour(b);
                c.m_Destroyed = true;
                c.m_GameObject?.m_Components.Remove(c);
            }
            else
            {
                if (obj is ScriptableObject) { CallMessage(obj, "OnDisable"); CallMessage(obj, "OnDestroy"); }
                obj.m_Destroyed = true;
            }
        }

        static void EndBehaviour(MonoBehaviour b)
        {
            if (b.m_GameObject.m_ActiveInHierarchy) Deactivate(b);
            StopCoroutines(b, co => true);
            CancelInvoke(b, null);
            if (b.m_Awoken) CallMessage(b, "OnDestroy");
            s_Behaviours.Remove(b);
            s_PendingStart.Remove(b);
        }

        static void DestroyGameObject(GameObject go)
        {
            var all = new List<GameObject>();
            Collect(go.m_Transform, all);
            foreach (var g in all)
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour b && !b.m_Destroyed) Deactivate(b);
            foreach (var g in all)
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour b && !b.m_Destroyed) EndBehaviour(b);
            go.m_Transform.Detach();
            foreach (var g in all)
            {
                g.m_ActiveInHierarchy = false;
                g.m_Destroyed = true;
                foreach (var c in g.m_Components) c.m_Destroyed = true;
                s_Objects.Remove(g);
            }
        }

        // ---------- coroutines ----------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (Object.IsNull(owner) || !owner.m_GameObject.m_ActiveInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner?.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            foreach (var co in s_Coroutines.ToArray())
                if (co.m_Owner == (object)owner && !co.m_Done && match(co)) Finish(co);
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
        }

        static void Advance(Coroutine co)
        {
            co.m_Wait = null;
            while (!co.m_Done)
            {
                var top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                int frame = Time.frameCount;
                switch (top.Current)
                {
                    case IEnumerator inner:
                        co.m_Stack.Push(inner);
                        continue;
                    case Coroutine other:
                        if (other.m_Done) continue;
                        co.m_Wait = () => other.m_Done;
                        return;
                    case WaitForSeconds w:
                        float due = Time.time + w.m_Seconds;
                        co.m_Wait = () => Time.frameCount > frame && Time.time >= due - 1e-5f;
                        return;
                    case AsyncOperation op:
                        co.m_Wait = () => Time.frameCount > frame && op.isDone;
                        return;
                    case WaitForEndOfFrame _:
                        co.m_Wait = () => true;
                        return;
                    default:
                        co.m_Wait = () => Time.frameCount > frame;
                        return;
                }
            }
        }

        static void RunCoroutines()
        {
            foreach (var co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (Object.IsNull(co.m_Owner) || !co.m_Owner.m_GameObject.m_ActiveInHierarchy) { Finish(co); continue; }
                bool ready;
                try { ready = co.m_Wait == null || co.m_Wait(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); continue; }
                if (ready) Advance(co);
            }
        }

        // ---------- Invoke timers ----------

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
            s_Invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.time + time, rate = rate });

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            s_Invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));

        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            s_Invokes.Any(e => e.owner == (object)owner && (method == null || e.method == method));

        static void RunInvokes()
        {
            foreach (var e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || e.due > Time.time + 1e-5f) continue;
                if (Object.IsNull(e.owner)) { s_Invokes.Remove(e); continue; }
                if (e.rate > 0f) e.due += e.rate; else s_Invokes.Remove(e);
                var m = FindMethod(e.owner.GetType(), e.method, 0);
                if (m != null) Invoke(e.owner, m, null);
                else Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
            }
        }

        // ---------- host input ----------

        internal static GameObject Find(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            bool rooted = path.StartsWith("/");
            var parts = path.Trim('/').Split('/');
            foreach (var go in AllGameObjects())
            {
                if (!go.m_ActiveInHierarchy || go.name != parts[parts.Length - 1]) continue;
                var t = go.m_Transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0; i--)
                {
                    t = t.m_Parent;
                    if (t == null || t.name != parts[i]) { ok = false; break; }
                }
                if (ok && (!rooted || t.m_Parent == null)) return go;
            }
            return null;
        }

        static void Click(string path)
        {
            // The target is found by hierarchy path through GameObject.Find, not by a raycast, so
            // nothing on screen can block it. Only OnPointerClick is sent. Unity's EventSystem
            // raycasts the pointer and sends pointer down and up before the click.
            var go = GameObject.Find(path);
            if (go == null) { Debug.LogWarning("Player: click: no active object at " + path); return; }
            // As the event system does, the click goes to the first object from the hit one upwards that handles it.
            var target = go;
            // The upward climb counts any handler component that is not destroyed, so a disabled
            // MonoBehaviour still takes the click. Unity's ExecuteEvents skips Behaviours that are
            // not active and enabled, both when searching upwards and when dispatching.
            while (target != null && !target.m_Components.Any(c => c is IPointerClickHandler && !c.m_Destroyed))
                target = target.m_Transform.m_Parent?.m_GameObject;
            if (target == null) { Debug.LogWarning("Player: click: nothing at " + path + " handles a click"); return; }
            var data = new PointerEventData(EventSystem.current) { pointerPress = target, rawPointerPress = go, pointerClick = target };
            // Every undestroyed IPointerClickHandler on the chosen object is called, including
            // disabled behaviours. An exception from one is logged and does not stop the rest.
            // Unity would leave out handlers whose Behaviour is disabled.
            foreach (var c in target.m_Components.ToArray())
                if (c is IPointerClickHandler h && !c.m_Destroyed)
                {
                    try { h.OnPointerClick(data); }
                    catch (Exception e) { Debug.LogException(e); }
                }
        }

        public static string Dump()
        {
            var sb = new System.Text.StringBuilder();
            foreach (var r in s_Roots.ToArray()) Dump(r, 0, sb);
            return sb.ToString();
        }
        static void Dump(Transform t, int depth, System.Text.StringBuilder sb)
        {
            var go = t.m_GameObject;
            if (!go.m_ActiveInHierarchy) return;
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (var c in go.m_Components) if (!c.m_Destroyed) { var info = c.DumpInfo(); if (info != null) sb.Append(' ').Append(info); }
            sb.AppendLine();
            foreach (var c in t.m_Children.ToArray()) Dump(c, depth + 1, sb);
        }

        sealed class PlayerSynchronizationContext : SynchronizationContext
        {
            readonly ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> m_Queue = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state) => m_Queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    Post(s => { try { d(s); } finally { done.Set(); } }, state);
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;

            public void RunPosts()
            {
                int n = m_Queue.Count;
                for (int i = 0; i < n && m_Queue.TryDequeue(out var p); i++)
                {
                    try { p.Key(p.Value); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }

            public void Clear() { while (m_Queue.TryDequeue(out _)) { } }
        }
    }

    public partial class Component
    {
        // A line suffix for the player's `dump` (the stand-in renderer); null when the component shows nothing.
        internal virtual string DumpInfo() => null;
    }
}
