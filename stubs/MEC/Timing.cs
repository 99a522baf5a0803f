// Replacement for More Effective Coroutines (MEC): Timing.RunCoroutine / WaitUntilDone and CoroutineHandle, run each frame by a hidden MonoBehaviour.
using System.Collections.Generic;
using UnityEngine;

namespace MEC
{
    /// <summary>Names a coroutine started by Timing.RunCoroutine.</summary>
    public struct CoroutineHandle
    {
        internal readonly int id;

        internal CoroutineHandle(int id)
        {
            this.id = id;
        }
    }

    /// <summary>
    /// Runs IEnumerator&lt;float&gt; coroutines once per frame. A yielded float is the time to resume at
    /// (0 or less: next frame); WaitUntilDone holds the coroutine until the operation or coroutine ends.
    /// </summary>
    public class Timing : MonoBehaviour
    {
        class Routine
        {
            public int id;
            public IEnumerator<float> body;
            public float resumeAt;
            public AsyncOperation waitOp;
            public int waitId;
        }

        static Timing instance;
        static int nextId = 1;
        static readonly List<Routine> routines = new List<Routine>();
        static AsyncOperation pendingOp;
        static int pendingId;

        public static Timing Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("[MEC Timing]");
                    go.hideFlags = HideFlags.HideAndDontSave;
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<Timing>();
                }
                return instance;
            }
        }

        /// <summary>Starts the coroutine; its first step runs at once, as MEC does.</summary>
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine)
        {
            if (coroutine == null) return new CoroutineHandle();
            Timing t = Instance;
            Routine r = new Routine { id = nextId++, body = coroutine };
            routines.Add(r);
            t.Step(r);
            return new CoroutineHandle(r.id);
        }

        /// <summary>Yield this to hold the coroutine until the operation is done.</summary>
        public static float WaitUntilDone(AsyncOperation operation)
        {
            if (operation == null || operation.isDone) return 0f;
            pendingOp = operation;
            return float.NaN;
        }

        /// <summary>Yield this to hold the coroutine until the other coroutine ends.</summary>
        public static float WaitUntilDone(CoroutineHandle other)
        {
            if (!IsRunning(other)) return 0f;
            pendingId = other.id;
            return float.NaN;
        }

        public static bool IsRunning(CoroutineHandle handle)
        {
            for (int i = 0; i < routines.Count; i++)
            {
                if (routines[i].id == handle.id) return true;
            }
            return false;
        }

        void Update()
        {
            Routine[] list = routines.ToArray();
            for (int i = 0; i < list.Length; i++)
            {
                Routine r = list[i];
                if (!routines.Contains(r)) continue;
                if (r.waitOp != null)
                {
                    if (!r.waitOp.isDone) continue;
                    r.waitOp = null;
                }
                if (r.waitId != 0)
                {
                    if (IsRunning(new CoroutineHandle(r.waitId))) continue;
                    r.waitId = 0;
                }
                if (r.resumeAt > Time.time) continue;
                Step(r);
            }
        }

        // Advances one coroutine by one step and records what it waits for.
        void Step(Routine r)
        {
            bool more;
            pendingOp = null;
            pendingId = 0;
            try
            {
                more = r.body.MoveNext();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            float v = r.body.Current;
            if (float.IsNaN(v))
            {
                r.waitOp = pendingOp;
                r.waitId = pendingId;
                r.resumeAt = 0f;
            }
            else
            {
                r.resumeAt = v;
            }
            pendingOp = null;
            pendingId = 0;
        }
    }
}
