// Replacement for DOTween (DG.Tweening): delegates, enums, the Tween/Tweener/Sequence model and the
// tween manager driven each frame by a hidden MonoBehaviour. Written from how the project calls it.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc,
        InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
    }

    public enum LoopType { Restart, Yoyo, Incremental }
    public enum UpdateType { Normal, Late, Fixed, Manual }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }
    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }
    public enum PathType { Linear, CatmullRom, CubicBezier }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }
    public enum AutoPlay { None, AutoPlaySequences, AutoPlayTweeners, All }
    public enum LogBehaviour { Default, Verbose, ErrorsOnly }
    public enum TweenType { Tweener, Sequence, Callback }

    // Standard easing equations (Robert Penner's), time in [0, duration].
    public static class EaseManager
    {
        const float PiOver2 = Mathf.PI * 0.5f;
        const float TwoPi = Mathf.PI * 2f;

        public static float Evaluate(Ease easeType, EaseFunction customEase, float time, float duration, float overshootOrAmplitude, float period)
        {
            if (duration <= 0f) return 1f;
            switch (easeType)
            {
                case Ease.Linear: return time / duration;
                case Ease.InSine: return -(float)Math.Cos(time / duration * PiOver2) + 1;
                case Ease.OutSine: return (float)Math.Sin(time / duration * PiOver2);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Mathf.PI * time / duration) - 1);
                case Ease.InQuad: return (time /= duration) * time;
                case Ease.OutQuad: return -(time /= duration) * (time - 2);
                case Ease.InOutQuad: if ((time /= duration * 0.5f) < 1) return 0.5f * time * time; return -0.5f * ((--time) * (time - 2) - 1);
                case Ease.InCubic: return (time /= duration) * time * time;
                case Ease.OutCubic: return ((time = time / duration - 1) * time * time + 1);
                case Ease.InOutCubic: if ((time /= duration * 0.5f) < 1) return 0.5f * time * time * time; return 0.5f * ((time -= 2) * time * time + 2);
                case Ease.InQuart: return (time /= duration) * time * time * time;
                case Ease.OutQuart: return -((time = time / duration - 1) * time * time * time - 1);
                case Ease.InOutQuart: if ((time /= duration * 0.5f) < 1) return 0.5f * time * time * time * time; return -0.5f * ((time -= 2) * time * time * time - 2);
                case Ease.InQuint: return (time /= duration) * time * time * time * time;
                case Ease.OutQuint: return ((time = time / duration - 1) * time * time * time * time + 1);
                case Ease.InOutQuint: if ((time /= duration * 0.5f) < 1) return 0.5f * time * time * time * time * time; return 0.5f * ((time -= 2) * time * time * time * time + 2);
                case Ease.InExpo: return time == 0 ? 0 : (float)Math.Pow(2, 10 * (time / duration - 1));
                case Ease.OutExpo: return time == duration ? 1 : (-(float)Math.Pow(2, -10 * time / duration) + 1);
                case Ease.InOutExpo:
                    if (time == 0) return 0;
                    if (time == duration) return 1;
                    if ((time /= duration * 0.5f) < 1) return 0.5f * (float)Math.Pow(2, 10 * (time - 1));
                    return 0.5f * (-(float)Math.Pow(2, -10 * --time) + 2);
                case Ease.InCirc: return -((float)Math.Sqrt(1 - (time /= duration) * time) - 1);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (time = time / duration - 1) * time);
                case Ease.InOutCirc: if ((time /= duration * 0.5f) < 1) return -0.5f * ((float)Math.Sqrt(1 - time * time) - 1); return 0.5f * ((float)Math.Sqrt(1 - (time -= 2) * time) + 1);
                case Ease.InElastic: return Elastic(time, duration, overshootOrAmplitude, period, 0);
                case Ease.OutElastic: return Elastic(time, duration, overshootOrAmplitude, period, 1);
                case Ease.InOutElastic: return Elastic(time, duration, overshootOrAmplitude, period, 2);
                case Ease.InBack: return (time /= duration) * time * ((overshootOrAmplitude + 1) * time - overshootOrAmplitude);
                case Ease.OutBack: return ((time = time / duration - 1) * time * ((overshootOrAmplitude + 1) * time + overshootOrAmplitude) + 1);
                case Ease.InOutBack:
                    if ((time /= duration * 0.5f) < 1) return 0.5f * (time * time * (((overshootOrAmplitude *= 1.525f) + 1) * time - overshootOrAmplitude));
                    return 0.5f * ((time -= 2) * time * (((overshootOrAmplitude *= 1.525f) + 1) * time + overshootOrAmplitude) + 2);
                case Ease.InBounce: return 1 - BounceOut(duration - time, duration);
                case Ease.OutBounce: return BounceOut(time, duration);
                case Ease.InOutBounce: if (time < duration * 0.5f) return (1 - BounceOut(duration - time * 2, duration)) * 0.5f; return BounceOut(time * 2 - duration, duration) * 0.5f + 0.5f;
                case Ease.INTERNAL_Zero: return 1f;
                case Ease.INTERNAL_Custom: return customEase != null ? customEase(time, duration, overshootOrAmplitude, period) : time / duration;
                // DOTween itself gives the four Flash eases a flashing curve, where the overshoot
                // value sets the number of flashes and the period sets how the flashes are eased.
                // Here they move linearly and do not flicker.
                default: return time / duration; // Flash kinds and Unset fall back to Linear.
            }
        }

        static float BounceOut(float time, float duration)
        {
            if ((time /= duration) < 1 / 2.75f) return 7.5625f * time * time;
            if (time < 2 / 2.75f) return 7.5625f * (time -= 1.5f / 2.75f) * time + 0.75f;
            if (time < 2.5f / 2.75f) return 7.5625f * (time -= 2.25f / 2.75f) * time + 0.9375f;
            return 7.5625f * (time -= 2.625f / 2.75f) * time + 0.984375f;
        }

        static float Elastic(float time, float duration, float amplitude, float period, int kind)
        {
            if (time == 0) return 0;
            float t = time / (kind == 2 ? duration * 0.5f : duration);
            if (kind != 2 && t == 1) return 1;
            if (kind == 2 && t == 2) return 1;
            if (period == 0) period = duration * (kind == 2 ? 0.3f * 1.5f : 0.3f);
            float s;
            if (amplitude < 1) { amplitude = 1; s = period / 4; }
            else s = period / TwoPi * (float)Math.Asin(1 / amplitude);
            if (kind == 0) return -(amplitude * (float)Math.Pow(2, 10 * (t -= 1)) * (float)Math.Sin((t * duration - s) * TwoPi / period));
            if (kind == 1) return amplitude * (float)Math.Pow(2, -10 * t) * (float)Math.Sin((t * duration - s) * TwoPi / period) + 1;
            if (t < 1) return -0.5f * (amplitude * (float)Math.Pow(2, 10 * (t -= 1)) * (float)Math.Sin((t * duration - s) * TwoPi / period));
            return amplitude * (float)Math.Pow(2, -10 * (t -= 1)) * (float)Math.Sin((t * duration - s) * TwoPi / period) * 0.5f + 1;
        }
    }

    public class EaseFactory
    {
        // An ease that holds each value for 1/motionFps seconds (stop-motion look).
        public static EaseFunction StopMotion(int motionFps, Ease? ease = null)
        {
            Ease e = ease ?? DOTween.defaultEaseType;
            return StopMotion(motionFps, (t, d, o, p) => EaseManager.Evaluate(e, null, t, d, o, p));
        }
        public static EaseFunction StopMotion(int motionFps, AnimationCurve animCurve)
        {
            // This stub reads the curve only over the range 0 to 1. DOTween's own curve ease
            // scales time/duration by the time of the curve's last key. A curve whose last key is
            // not at time 1 therefore gives different values here.
            return StopMotion(motionFps, (t, d, o, p) => animCurve.Evaluate(d > 0 ? t / d : 1f));
        }
        public static EaseFunction StopMotion(int motionFps, EaseFunction customEase)
        {
            float step = 1f / Math.Max(1, motionFps);
            return (t, d, o, p) => customEase(t < d ? t - t % step : t, d, o, p);
        }
    }

    // Base of every tween: timing, loops, callbacks and state. Value work is in Tweener, order in Sequence.
    public abstract class Tween : ABSSequentiable
    {
        public float timeScale = 1f;
        public bool isBackwards;
        public object id;
        public string stringId;
        public int intId = -999;
        public object target;
        public TweenCallback onPlay, onPause, onRewind, onUpdate, onStepComplete, onComplete, onKill;
        public TweenCallback<int> onWaypointChange;
        public bool isRelative;
        public bool isIndependentUpdate;
        public bool autoKill = true;
        public bool isSpeedBased;

        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease easeType = DOTween.defaultEaseType;
        internal EaseFunction customEase;
        internal float easeOvershootOrAmplitude = 1.70158f;
        internal float easePeriod;
        internal UpdateType updateType = UpdateType.Normal;
        internal bool isPlaying;
        internal bool isComplete;
        internal bool active = true;
        internal bool isSequenced;
        internal bool startupDone;
        internal bool playedOnce;
        internal float elapsedDelay;
        internal float fullPosition;   // time since the end of the delay, over all loops
        internal int completedLoops;
        internal float position;       // time within the current loop

        public float fullPositionValue { get { return fullPosition; } }
        internal float FullDuration { get { return loops < 0 ? float.PositiveInfinity : duration * loops; } }

        // Captures start values (tweeners) or lays out children (sequences); true if ready.
        internal virtual bool Startup() { startupDone = true; return true; }
        // Applies the state at time pos within loop loopIndex.
        internal abstract void ApplyAt(float pos, int loopIndex);

        internal float EasedAt(float pos)
        {
            return EaseManager.Evaluate(easeType, customEase, pos, duration, easeOvershootOrAmplitude, easePeriod);
        }

        // Moves to fullPos (clamped to the tween's length, delay excluded), firing step callbacks.
        internal void GotoFull(float fullPos, bool fireCallbacks)
        {
            if (!startupDone) Startup();
            float total = FullDuration;
            if (fullPos < 0f) fullPos = 0f;
            if (fullPos > total) fullPos = total;
            int loopIndex;
            float pos;
            if (duration <= 0f) { loopIndex = loops < 0 ? 0 : Math.Max(0, loops - 1); pos = 0f; }
            else
            {
                loopIndex = (int)(fullPos / duration);
                pos = fullPos - loopIndex * duration;
                if (loops >= 0 && loopIndex >= loops) { loopIndex = loops - 1; pos = duration; }
                else if (pos == 0f && loopIndex > 0 && fullPos >= total) { loopIndex--; pos = duration; }
            }
            int newCompleted = duration <= 0f ? (fullPos >= total ? Math.Max(loops, 1) : 0) : Math.Min(loops < 0 ? int.MaxValue : loops, (int)(fullPos / duration));
            if (fireCallbacks && newCompleted > completedLoops && onStepComplete != null)
                for (int i = completedLoops; i < newCompleted; i++) onStepComplete();
            completedLoops = newCompleted;
            fullPosition = fullPos;
            position = pos;
            ApplyAt(pos, loopIndex);
            if (fireCallbacks && onUpdate != null) onUpdate();
        }

        // One frame for a tween that the manager owns (not sequenced). Returns true when it completed.
        internal bool Step(float dt)
        {
            if (!isPlaying || !active) return false;
            dt *= timeScale;
            if (elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return false;
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
            }
            if (!startupDone && !Startup()) return false;
            if (!playedOnce) { playedOnce = true; if (onStart != null) onStart(); }
            float next = isBackwards ? fullPosition - dt : fullPosition + dt;
            GotoFull(next, true);
            if (!isBackwards && fullPosition >= FullDuration || isBackwards && fullPosition <= 0f)
            {
                isPlaying = false;
                isComplete = !isBackwards;
                if (isComplete && onComplete != null) onComplete();
                return true;
            }
            return false;
        }

        internal TweenCallback onStart;
    }

    // Tweens one value of type T from its start to its end through a getter and setter.
    public abstract class Tweener : Tween
    {
        internal bool isFrom;
        internal bool snapping;
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1);
        public abstract Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false);
        public abstract Tweener ChangeEndValue(object newEndValue, bool snapStartValue);
        public abstract Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1);
    }

    // The tweener for one value type; the arithmetic comes from the given delegates.
    public class TweenerCore<T> : Tweener
    {
        public DOGetter<T> getter;
        public DOSetter<T> setter;
        public T startValue, endValue, changeValue;
        internal readonly Func<T, T, float, T> lerp;      // start, change, eased t
        internal readonly Func<T, T, T> add, sub;
        internal Func<T, T> snap;
        private bool m_HasStart;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, T> sub)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
            this.sub = sub;
        }

        internal override bool Startup()
        {
            startupDone = true;
            if (!m_HasStart)
            {
                T current;
                try { current = getter(); }
                catch (Exception e) { Debug.LogWarning("DOTween target is missing: " + e.Message); active = false; return false; }
                if (isFrom)
                {
                    // From: the given value is where it starts; the current value is the end.
                    T from = isRelative ? add(current, endValue) : endValue;
                    endValue = current;
                    startValue = from;
                    try { setter(from); } catch { }
                }
                else
                {
                    startValue = current;
                    if (isRelative) endValue = add(current, endValue);
                }
                m_HasStart = true;
            }
            changeValue = sub(endValue, startValue);
            if (isSpeedBased && duration > 0f)
            {
                // duration was given as units per second.
                float dist = DistanceOf(changeValue);
                duration = dist / duration;
            }
            return true;
        }

        private static float DistanceOf(T change)
        {
            object c = change;
            if (c is float f) return Math.Abs(f);
            if (c is Vector3 v3) return v3.magnitude;
            if (c is Vector2 v2) return v2.magnitude;
            if (c is Vector4 v4) return v4.magnitude;
            return 1f;
        }

        internal override void ApplyAt(float pos, int loopIndex)
        {
            float t = EasedAt(pos);
            T start = startValue;
            if (loopType == LoopType.Yoyo && (loopIndex % 2) == 1) t = 1f - t;
            else if (loopType == LoopType.Incremental && loopIndex > 0)
                for (int i = 0; i < loopIndex; i++) start = add(start, changeValue);
            T value = lerp(start, changeValue, t);
            if (snapping && snap != null) value = snap(value);
            try { setter(value); }
            catch (Exception e)
            {
                // The target was destroyed: the tween stops, as DOTween's safe mode does.
                Debug.LogWarning("DOTween target is missing: " + e.Message);
                active = false;
                TweenManager.Remove(this);
            }
        }

        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1)
        {
            startValue = (T)newStartValue; m_HasStart = true;
            if (newDuration > 0) duration = newDuration;
            changeValue = sub(endValue, startValue);
            return this;
        }
        public override Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false)
        {
            endValue = (T)newEndValue;
            if (newDuration > 0) duration = newDuration;
            if (snapStartValue && getter != null) { startValue = getter(); m_HasStart = true; }
            if (m_HasStart) changeValue = sub(endValue, startValue);
            return this;
        }
        public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue) { return ChangeEndValue(newEndValue, -1, snapStartValue); }
        public override Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1)
        {
            startValue = (T)newStartValue; endValue = (T)newEndValue; m_HasStart = true;
            if (newDuration > 0) duration = newDuration;
            changeValue = sub(endValue, startValue);
            return this;
        }
    }

    // Tweens, intervals and callbacks laid out on one timeline.
    public sealed class Sequence : Tween
    {
        internal sealed class Item
        {
            public float start;
            public Tween tween;
            public TweenCallback callback;
            public bool fired;
        }

        internal readonly List<Item> items = new List<Item>();
        internal float lastAppendStart;
        private int m_LastLoop = -1;
        private float m_LastPos;

        internal Sequence() { easeType = Ease.Linear; }

        internal static float LengthOf(Tween t) { return t.delay + (t.loops < 0 ? t.duration : t.FullDuration); }

        internal void Add(float at, Tween t)
        {
            TweenManager.Remove(t);
            t.isSequenced = true;
            t.isPlaying = false;
            items.Add(new Item { start = at, tween = t });
            duration = Math.Max(duration, at + LengthOf(t));
        }

        internal void AddCallback(float at, TweenCallback cb)
        {
            items.Add(new Item { start = at, callback = cb });
            duration = Math.Max(duration, at);
        }

        internal void Shift(float by)
        {
            foreach (Item i in items) i.start += by;
            lastAppendStart += by;
            duration += by;
        }

        internal override bool Startup()
        {
            startupDone = true;
            // Children start in timeline order so later tweens capture the values earlier ones set.
            items.Sort((a, b) => a.start.CompareTo(b.start));
            return true;
        }

        internal override void ApplyAt(float pos, int loopIndex)
        {
            if (loopIndex != m_LastLoop)
            {
                if (m_LastLoop >= 0) Run(m_LastPos, duration);
                if (m_LastLoop >= 0 || loopIndex > 0)
                {
                    foreach (Item i in items) i.fired = false;
                    for (int k = items.Count - 1; k >= 0; k--)
                        if (items[k].tween != null && items[k].tween.startupDone) items[k].tween.GotoFull(0f, false);
                }
                m_LastLoop = loopIndex;
                m_LastPos = 0f;
            }
            float eased = duration > 0f ? EasedAt(pos) * duration : pos;
            Run(m_LastPos, eased);
            m_LastPos = eased;
        }

        private void Run(float from, float to)
        {
            foreach (Item i in items)
            {
                if (i.callback != null)
                {
                    if (!i.fired && i.start <= to)
                    {
                        i.fired = true;
                        i.callback();
                    }
                    continue;
                }
                Tween t = i.tween;
                float local = to - i.start - t.delay;
                if (local < 0f && !t.startupDone) continue;
                if (!t.startupDone && !t.Startup()) continue;
                if (!t.playedOnce) { t.playedOnce = true; if (t.onStart != null) t.onStart(); }
                bool wasComplete = t.isComplete;
                float total = t.loops < 0 ? t.duration : t.FullDuration;
                t.GotoFull(Math.Min(Math.Max(local, 0f), total), true);
                t.isComplete = local >= total;
                if (t.isComplete && !wasComplete && t.onComplete != null) t.onComplete();
            }
        }
    }

    // Keeps the running tweens and advances them each frame.
    public static class TweenManager
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            DOTween.Init();
            if (!tweens.Contains(t)) tweens.Add(t);
        }

        internal static void Remove(Tween t) { tweens.Remove(t); }

        internal static void Update(UpdateType type, float deltaTime, float independentDeltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.updateType != type || !t.active) continue;
                // Safe mode: a tween whose target object was destroyed is killed.
                UnityEngine.Object o = t.target as UnityEngine.Object;
                if ((object)o != null && o == null) { TweenExtensions.Kill(t); continue; }
                bool done = t.Step(t.isIndependentUpdate ? independentDeltaTime : deltaTime);
                if (done && t.autoKill) TweenExtensions.Kill(t);
            }
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class ABSSequentiable
    {
        internal TweenType tweenType;
        internal float sequencedPosition;
        internal float sequencedEndPosition;
    }

    // The hidden object whose frame messages drive DOTween.
    [AddComponentMenu("")]
    public class DOTweenComponent : MonoBehaviour
    {
        private void Update() { TweenManager.Update(UpdateType.Normal, Time.deltaTime * DOTween.timeScale, Time.unscaledDeltaTime * DOTween.timeScale); }
        private void LateUpdate() { TweenManager.Update(UpdateType.Late, Time.deltaTime * DOTween.timeScale, Time.unscaledDeltaTime * DOTween.timeScale); }
        private void FixedUpdate() { TweenManager.Update(UpdateType.Fixed, Time.fixedDeltaTime * DOTween.timeScale, Time.fixedDeltaTime * DOTween.timeScale); }
        private void OnDestroy() { if (DOTween.instance == this) DOTween.instance = null; }
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    // A path's waypoints (path tweens are not called by the project).
    public class Path
    {
        public PathType type;
        public Vector3[] wps = new Vector3[0];
        public Path() { }
        /// <summary>
        /// This stub ignores subdivisionsXSegment and gizmoColor and keeps only the type and the
        /// waypoint array. DOTween's Path stores both arguments and builds its decoder and length
        /// data from them.
        /// </summary>
        public Path(PathType type, Vector3[] waypoints, int subdivisionsXSegment, Color? gizmoColor = null) { this.type = type; wps = waypoints; }
    }
}
