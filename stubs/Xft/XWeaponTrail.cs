// Replacement for the Xft weapon trail plug-in: XWeaponTrail (called members only).
using System.Collections.Generic;
using UnityEngine;

namespace Xft
{
    /// <summary>
    /// Trail between two points on a weapon. While active it samples the two points every frame
    /// (the last MaxFrames samples); nothing is drawn.
    /// </summary>
    public class XWeaponTrail : MonoBehaviour
    {
        public Transform PointStart;
        public Transform PointEnd;
        public Material MyMaterial;
        public int MaxFrames = 14;

        private bool mInited;
        private bool mActive;
        private readonly List<Vector3> mStartSamples = new List<Vector3>();
        private readonly List<Vector3> mEndSamples = new List<Vector3>();

        public bool IsActive
        {
            get { return mActive; }
        }

        public void Init()
        {
            mInited = true;
            mStartSamples.Clear();
            mEndSamples.Clear();
        }

        public void Activate()
        {
            if (!mInited)
            {
                Init();
            }
            mActive = true;
            enabled = true;
        }

        public void Deactivate()
        {
            mActive = false;
            mStartSamples.Clear();
            mEndSamples.Clear();
        }

        void LateUpdate()
        {
            if (!mActive || PointStart == null || PointEnd == null)
            {
                return;
            }
            mStartSamples.Add(PointStart.position);
            mEndSamples.Add(PointEnd.position);
            if (mStartSamples.Count > MaxFrames)
            {
                mStartSamples.RemoveAt(0);
                mEndSamples.RemoveAt(0);
            }
        }
    }
}
