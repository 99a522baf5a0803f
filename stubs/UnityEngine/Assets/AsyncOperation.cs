// Stand-in for the Unity engine: AsyncOperation and the asset-bundle requests (done at once or on the next frame; coroutines wait on isDone).
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        int m_DoneFrame;
        Action<AsyncOperation> m_Completed;
        bool m_Fired;
        Func<bool> m_Until;

        internal AsyncOperation() { m_DoneFrame = -1; }

        /// <summary>Done on the frame after this one (like an engine load).</summary>
        internal static T NextFrame<T>(T op) where T : AsyncOperation { op.m_DoneFrame = Time.frameCount + 1; return op; }
        /// <summary>Done at once.</summary>
        internal static T Now<T>(T op) where T : AsyncOperation { op.m_DoneFrame = int.MinValue; return op; }
        /// <summary>Done when the check answers true.</summary>
        internal static T When<T>(T op, Func<bool> until) where T : AsyncOperation { op.m_Until = until; op.m_DoneFrame = int.MinValue; return op; }

        public bool isDone
        {
            get
            {
                bool done = (m_Until == null || m_Until()) && allowSceneActivationOk && (m_DoneFrame == int.MinValue || (m_DoneFrame >= 0 && Time.frameCount >= m_DoneFrame));
                if (done && !m_Fired)
                {
                    m_Fired = true;
                    OnDone();
                    m_Completed?.Invoke(this);
                }
                return done;
            }
        }

        bool allowSceneActivationOk { get { return allowSceneActivation || !m_NeedsActivation; } }
        internal bool m_NeedsActivation;

        internal virtual void OnDone() { }

        public float progress { get { return isDone ? 1f : (m_NeedsActivation && !allowSceneActivation ? 0.9f : 0f); } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        /// <summary>Runs when the operation is done (at once if it already is).</summary>
        public event Action<AsyncOperation> completed
        {
            add { m_Completed += value; if (m_Fired) value?.Invoke(this); else { var _ = isDone; } }
            remove { m_Completed -= value; }
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle { get { return m_Bundle; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_Assets = new Object[0];
        public Object asset { get { return m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return m_Assets; } }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }
}
