// Stand-in for the Unity engine: the frame loop (EngineLoop), Time, coroutines and yield instructions, Invoke scheduling, deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Drives this stub's frames by hand rather than from a real player loop. Each RunFrame call
    /// advances Time by the fixed frameDeltaTime and runs, in order: queued Start calls, enough
    /// fixed steps to catch up, Update, frame polls, Invoke, coroutines, LateUpdate, end-of-frame
    /// coroutines and queued destroys. Registered behaviours, coroutines, invokes and pending
    /// destroys are kept in static lists. Coroutine keeps nested enumerators on a stack and chooses
    /// its resume phase from the yielded value. Time holds the counters that RunFrame advances.
    /// </summary>
    public static class EngineLoop
    {
        /// <summary>Game-time length of one frame (Time.deltaTime before timeScale).</summary>
        public static float frameDeltaTime = 1f / 30f;

        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static List<MonoBehaviour> s_StartQueue = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static bool s_QuitSent;

        class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public float next;
            public float repeat;
        }

        public static bool quitRequested { get; private set; }
        internal static bool inFrame { get; private set; }

        internal static void Register(MonoBehaviour mb) { s_Behaviours.Add(mb); }
        internal static void QueueStart(MonoBehaviour mb) { mb.m_StartQueued = true; s_StartQueue.Add(mb); }

        /// <summary>Runs one frame: Start, FixedUpdate and trigger messages, Update, Invoke, coroutines, LateUpdate, end-of-frame coroutines, destroys.</summary>
        static int s_MainThreadId;

        // The thread that runs the frames; before the first frame every thread counts.
        internal static bool IsMainThread
        {
            get { return s_MainThreadId == 0 || s_MainThreadId == Environment.CurrentManagedThreadId; }
        }

        public static void RunFrame()
        {
            if (s_MainThreadId == 0) s_MainThreadId = Environment.CurrentManagedThreadId;
            inFrame = true;
            try
            {
                Time.BeginFrame(frameDeltaTime);
                RunStarts();
                while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
                {
                    Time.BeginFixedStep();
                    RunStarts();
                    CallAll("FixedUpdate");
                    Physics.SendTriggerMessages();
                    ResumeCoroutines(Coroutine.WaitKind.FixedUpdate);
                    Time.EndFixedStep();
                }
                CallAll("Update");
                RunPolls();
                RunInvokes();
                ResumeCoroutines(Coroutine.WaitKind.Frame);
                CallAll("LateUpdate");
                ResumeCoroutines(Coroutine.WaitKind.EndOfFrame);
                RunDestroys();
                s_Behaviours.RemoveAll(b => b.m_Destroyed);
            }
            finally
            {
                inFrame = false;
            }
        }

        /// <summary>Runs the given number of frames (stops early once Application.Quit was called).</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames && !quitRequested; i++) RunFrame();
        }

        /// <summary>Sends OnApplicationQuit to every script (once).</summary>
        public static void Quit()
        {
            quitRequested = true;
            if (s_QuitSent) return;
            s_QuitSent = true;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed) Messages.CallLifecycle(mb, "OnApplicationQuit");
            Application.RaiseQuitting();
        }

        /// <summary>Sends OnApplicationPause(paused) and OnApplicationFocus(!paused) to every active script.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.gameObject.activeInHierarchy) continue;
                Messages.CallLifecycle(mb, "OnApplicationFocus", true, !paused);
                Messages.CallLifecycle(mb, "OnApplicationPause", true, paused);
            }
        }

        /// <summary>Destroys every scene object not marked DontDestroyOnLoad (what loading a scene does).</summary>
        public static void UnloadSceneObjects() { GameObject.UnloadSceneObjects(); }

        static void RunStarts()
        {
            if (s_StartQueue.Count == 0) return;
            List<MonoBehaviour> queue = s_StartQueue;
            s_StartQueue = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in queue)
            {
                if (mb.m_Destroyed || mb.m_Started) continue;
                if (!mb.m_EnableDelivered) { s_StartQueue.Add(mb); continue; }
                mb.m_Started = true;
                mb.m_StartQueued = false;
                Messages.CallLifecycle(mb, "Start");
            }
        }

        static void CallAll(string message)
        {
            MonoBehaviour[] all = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in all)
            {
                if (!mb.m_Started || !mb.m_EnableDelivered || mb.m_Destroyed) continue;
                Messages.CallLifecycle(mb, message);
            }
        }

        // ---- engine-side work checked once a frame (e.g. async operations finishing) ----
        static readonly List<Func<bool>> s_Polls = new List<Func<bool>>();

        /// <summary>Calls poll once a frame (after Update) until it answers true.</summary>
        internal static void AddFramePoll(Func<bool> poll) { lock (s_Polls) s_Polls.Add(poll); }

        static void RunPolls()
        {
            Func<bool>[] polls;
            lock (s_Polls) { if (s_Polls.Count == 0) return; polls = s_Polls.ToArray(); }
            foreach (Func<bool> p in polls)
            {
                bool done;
                try { done = p(); }
                catch (Exception e) { Debug.LogException(e); done = true; }
                if (done) lock (s_Polls) s_Polls.Remove(p);
            }
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            if (repeat == 0f) { Debug.LogError("Invoke repeat rate has to be larger than 0.00001F"); repeat = 0.00001f; }
            s_Invokes.Add(new InvokeEntry { target = target, method = method, next = Time.time + Math.Max(0f, time), repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            s_Invokes.RemoveAll(e => (object)e.target == target && (method == null || e.method == method));
        }
        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            foreach (InvokeEntry e in s_Invokes) if ((object)e.target == target && (method == null || e.method == method)) return true;
            return false;
        }
        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e)) continue;
                if (e.target.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (Time.time + 1e-5f < e.next) continue;
                if (e.repeat > 0f) e.next += e.repeat; else s_Invokes.Remove(e);
                Messages.CallNamed(e.target, e.method, null, false);
            }
        }

        // ---- Destroy ----
        internal static void QueueDestroy(Object obj, float t)
        {
            obj.m_DestroyQueued = true;
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.time + t : float.NegativeInfinity));
        }
        static void RunDestroys()
        {
            if (s_DestroyQueue.Count == 0) return;
            KeyValuePair<Object, float>[] items = s_DestroyQueue.ToArray();
            s_DestroyQueue.Clear();
            foreach (KeyValuePair<Object, float> p in items)
            {
                if (p.Value > Time.time + 1e-5f) { s_DestroyQueue.Add(p); continue; }
                if (!p.Key.m_Destroyed) p.Key.DestroyNow();
            }
        }

        // ---- Coroutines ----
        internal static void StartCoroutineNow(Coroutine co)
        {
            s_Coroutines.Add(co);
            co.Step();
        }
        internal static void RemoveCoroutine(Coroutine co) { s_Coroutines.Remove(co); }

        static void ResumeCoroutines(Coroutine.WaitKind phase)
        {
            if (s_Coroutines.Count == 0) return;
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.ReadyFor(phase)) co.Step();
            }
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum WaitKind { Frame, Seconds, EndOfFrame, FixedUpdate, Poll, Child }

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal string m_MethodName;
        internal bool m_Done;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        WaitKind m_Kind;
        int m_YieldFrame;
        float m_WakeTime;
        object m_WaitOn;

        static readonly Dictionary<Type, PropertyInfo> s_IsDone = new Dictionary<Type, PropertyInfo>();

        internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
        {
            m_Owner = owner;
            m_Root = root;
            m_MethodName = methodName;
            m_Stack.Push(root);
        }

        List<Coroutine> m_Waiters;

        internal void Stop()
        {
            if (m_Done) return;
            m_Done = true;
            m_Stack.Clear();
            EngineLoop.RemoveCoroutine(this);
            if ((object)m_Owner != null && m_Owner.m_Coroutines != null) m_Owner.m_Coroutines.Remove(this);
            // A coroutine waiting on this one goes on at once, as in Unity.
            if (m_Waiters != null)
            {
                List<Coroutine> w = m_Waiters;
                m_Waiters = null;
                foreach (Coroutine c in w)
                    if (!c.m_Done && c.m_Kind == WaitKind.Child && c.m_WaitOn == this) c.Step();
            }
        }

        internal bool ReadyFor(WaitKind phase)
        {
            switch (m_Kind)
            {
                case WaitKind.Frame: return phase == WaitKind.Frame && Time.frameCount > m_YieldFrame;
                case WaitKind.Seconds: return phase == WaitKind.Frame && Time.frameCount > m_YieldFrame && Time.time + 1e-5f >= m_WakeTime;
                case WaitKind.EndOfFrame: return phase == WaitKind.EndOfFrame;
                case WaitKind.FixedUpdate: return phase == WaitKind.FixedUpdate && Time.frameCount > m_YieldFrame;
                case WaitKind.Poll: return phase == WaitKind.Frame && Time.frameCount > m_YieldFrame && IsDone(m_WaitOn);
                case WaitKind.Child: return phase == WaitKind.Frame && ((Coroutine)m_WaitOn).m_Done;
            }
            return false;
        }

        static bool IsDone(object o)
        {
            PropertyInfo p = IsDoneProperty(o.GetType());
            try { return p == null || (bool)p.GetValue(o, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return true; }
        }

        static PropertyInfo IsDoneProperty(Type t)
        {
            lock (s_IsDone)
            {
                PropertyInfo p;
                if (!s_IsDone.TryGetValue(t, out p))
                {
                    p = t.GetProperty("isDone", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (p != null && (p.PropertyType != typeof(bool) || !p.CanRead || p.GetIndexParameters().Length > 0)) p = null;
                    s_IsDone[t] = p;
                }
                return p;
            }
        }

        // Runs the coroutine until its next wait.
        internal void Step()
        {
            while (!m_Done)
            {
                if ((object)m_Owner != null && m_Owner.m_Destroyed) { Stop(); return; }
                if (m_Stack.Count == 0) { Stop(); return; }
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, m_Owner);
                    Stop();
                    return;
                }
                if (m_Done) return;
                if (!moved)
                {
                    m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                m_YieldFrame = Time.frameCount;
                if (y == null) { m_Kind = WaitKind.Frame; return; }
                WaitForSeconds ws = y as WaitForSeconds;
                if (ws != null) { m_Kind = WaitKind.Seconds; m_WakeTime = Time.time + ws.m_Seconds; return; }
                if (y is WaitForEndOfFrame) { m_Kind = WaitKind.EndOfFrame; return; }
                if (y is WaitForFixedUpdate) { m_Kind = WaitKind.FixedUpdate; return; }
                Coroutine child = y as Coroutine;
                if (child != null)
                {
                    if (child.m_Done) { m_Kind = WaitKind.Frame; return; }
                    m_Kind = WaitKind.Child; m_WaitOn = child;
                    if (child.m_Waiters == null) child.m_Waiters = new List<Coroutine>();
                    child.m_Waiters.Add(this);
                    return;
                }
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { m_Stack.Push(nested); continue; }
                if (IsDoneProperty(y.GetType()) != null) { m_Kind = WaitKind.Poll; m_WaitOn = y; return; }
                m_Kind = WaitKind.Frame;
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_WaitUntil;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; m_WaitUntil = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_WaitUntil; } }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    public static class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static readonly double s_StartOffset = ProcessAge();
        static float s_DeltaTime = 1f / 30f;
        static float s_UnscaledDeltaTime = 1f / 30f;
        static float s_Time, s_UnscaledTime, s_FixedTime, s_LevelLoadTime;
        static int s_FrameCount;
        static bool s_InFixed;

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 1f / 3f;
        public static float maximumParticleDeltaTime = 0.03f;
        /// <summary>
        /// This stub never reads captureFramerate, so setting it has no effect on time. In Unity, a
        /// nonzero value makes each frame advance time by 1/captureFramerate, whatever real time
        /// has passed.
        /// </summary>
        public static int captureFramerate;

        public static float time { get { return s_InFixed ? s_FixedTime : s_Time; } }
        public static double timeAsDouble { get { return time; } }
        public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : s_DeltaTime; } }
        /// <summary>
        /// This stub returns the current scaled deltaTime without smoothing. Unity instead returns
        /// a smoothed value built from recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return s_DeltaTime; } }
        public static float unscaledTime { get { return s_UnscaledTime; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
        public static float fixedTime { get { return s_FixedTime; } }
        /// <summary>
        /// Both fixed unscaled values here come from the scaled fixed clock and fixedDeltaTime, so
        /// they change with timeScale. In Unity, these two values do not depend on timeScale.
        /// </summary>
        public static float fixedUnscaledTime { get { return s_FixedTime; } }
        public static float fixedUnscaledDeltaTime { get { return fixedDeltaTime; } }
        public static bool inFixedTimeStep { get { return s_InFixed; } }
        public static int frameCount { get { return s_FrameCount; } }
        public static int renderedFrameCount { get { return s_FrameCount; } }
        public static float realtimeSinceStartup { get { return (float)realtimeSinceStartupAsDouble; } }
        public static double realtimeSinceStartupAsDouble { get { return s_StartOffset + s_Clock.Elapsed.TotalSeconds; } }

        // Seconds since the process started (the engine's clock starts with the player).
        static double ProcessAge()
        {
            try { return Math.Max(0.0, (DateTime.Now - Process.GetCurrentProcess().StartTime).TotalSeconds); }
            catch (Exception) { return 0.0; }
        }
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }

        internal static void BeginFrame(float dt)
        {
            s_FrameCount++;
            s_UnscaledDeltaTime = dt;
            // The frame length comes from the dt passed in (frameDeltaTime), so it is the same
            // every frame unless changed, not measured wall time as in Unity. For example, with dt
            // 1/30, timeScale 0.5 and maximumDeltaTime 1/3, deltaTime is 1/60 and time grows by
            // 1/60 per frame.
            s_DeltaTime = Math.Min(dt, maximumDeltaTime) * timeScale;
            s_UnscaledTime += dt;
            s_Time += s_DeltaTime;
        }
        internal static void BeginFixedStep() { s_FixedTime += fixedDeltaTime; s_InFixed = true; }
        internal static void EndFixedStep() { s_InFixed = false; }
        internal static void MarkLevelLoad() { s_LevelLoadTime = s_Time; }
    }
}
