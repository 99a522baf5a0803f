// Replacement for DOTween (DG.Tweening): the public entry points (DOTween, DOVirtual, TweenParams,
// the settings/control extensions and the shortcut extensions on engine and UI types).
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public class DOTween
    {
        public static readonly string Version = "1.2.0-standin";
        public static float timeScale = 1f;
        public static bool useSmoothDeltaTime;
        public static bool useSafeMode = true;
        public static bool showUnityEditorReport;
        public static LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly;
        public static Ease defaultEaseType = Ease.OutQuad;
        public static float defaultEaseOvershootOrAmplitude = 1.70158f;
        public static float defaultEasePeriod;
        public static bool defaultAutoKill = true;
        public static AutoPlay defaultAutoPlay = AutoPlay.All;
        public static LoopType defaultLoopType = LoopType.Restart;
        public static bool defaultRecyclable;
        public static UpdateType defaultUpdateType = UpdateType.Normal;
        public static bool defaultTimeScaleIndependent;
        internal static DOTweenComponent instance;

        // Creates the hidden driver object on first use.
        public static DOTween Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            // recycleAllByDefault is ignored in this stub. DOTween stores it as its recycling
            // default, while here only the driver object and the other two settings are handled.
            if (instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            if (useSafeMode.HasValue) DOTween.useSafeMode = useSafeMode.Value;
            if (logBehaviour.HasValue) DOTween.logBehaviour = logBehaviour.Value;
            return new DOTween();
        }

        /// <summary>
        /// Both capacity calls do nothing in this stub, whereas DOTween resizes its tweener and
        /// sequence pools to the given sizes.
        /// </summary>
        public DOTween SetCapacity(int tweenersCapacity, int sequencesCapacity) { return this; }
        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity) { }
        /// <summary>
        /// Clear here only empties the tween list and ignores destroy. DOTween also clears its
        /// pools and resets its capacities, and with destroy true it destroys its own object and
        /// resets its settings.
        /// </summary>
        public static void Clear(bool destroy = false) { TweenManager.tweens.Clear(); }
        public static void ClearCachedTweens() { }
        /// <summary>
        /// Validate always returns 0 in this stub, whereas DOTween checks its active tweens and
        /// returns how many invalid ones it removed.
        /// </summary>
        public static int Validate() { return 0; }
        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime) { TweenManager.Update(UpdateType.Manual, deltaTime * timeScale, unscaledDeltaTime * timeScale); }

        private static Tweener Start<T>(TweenerCore<T> t)
        {
            t.easeType = defaultEaseType;
            t.easeOvershootOrAmplitude = defaultEaseOvershootOrAmplitude;
            t.easePeriod = defaultEasePeriod;
            t.autoKill = defaultAutoKill;
            t.loopType = defaultLoopType;
            t.updateType = defaultUpdateType;
            t.isIndependentUpdate = defaultTimeScaleIndependent;
            t.isPlaying = defaultAutoPlay == AutoPlay.All || defaultAutoPlay == AutoPlay.AutoPlayTweeners;
            TweenManager.Add(t);
            return t;
        }

        /// <summary>
        /// DOTween initializes itself when the first tween is made, but To and Make never call Init
        /// here. Only Init and Sequence create the driver object.
        /// </summary>
        internal static TweenerCore<T> Make<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, T> sub)
        {
            var t = new TweenerCore<T>(getter, setter, endValue, duration, lerp, add, sub);
            Start(t);
            return t;
        }

        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<double> To(DOGetter<double> getter, DOSetter<double> setter, double endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<int> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => (int)Math.Round(s + c * (double)t), (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<uint> To(DOGetter<uint> getter, DOSetter<uint> setter, uint endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => (uint)Math.Round(s + (double)(int)c * t), (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<long> To(DOGetter<long> getter, DOSetter<long> setter, long endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => (long)Math.Round(s + c * (double)t), (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<ulong> To(DOGetter<ulong> getter, DOSetter<ulong> setter, ulong endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => (ulong)Math.Round(s + (double)(long)c * t), (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<string> To(DOGetter<string> getter, DOSetter<string> setter, string endValue, float duration)
        {
            // Text grows from the start string to the end string, character by character.
            return Make(getter, setter, endValue, duration,
                (s, end, t) => t >= 1f ? end : end.Substring(0, (int)(end.Length * t)) + (s.Length > (int)(end.Length * t) ? s.Substring((int)(end.Length * t)) : string.Empty),
                (a, b) => a + b, (a, b) => a ?? string.Empty);
        }
        public static TweenerCore<Vector2> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<Vector4> To(DOGetter<Vector4> getter, DOSetter<Vector4> setter, Vector4 endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<Color> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        { return Make(getter, setter, endValue, duration, (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => a - b); }
        public static TweenerCore<Rect> To(DOGetter<Rect> getter, DOSetter<Rect> setter, Rect endValue, float duration)
        {
            return Make(getter, setter, endValue, duration,
                (s, c, t) => new Rect(s.x + c.x * t, s.y + c.y * t, s.width + c.width * t, s.height + c.height * t),
                (a, b) => new Rect(a.x + b.x, a.y + b.y, a.width + b.width, a.height + b.height),
                (a, b) => new Rect(a.x - b.x, a.y - b.y, a.width - b.width, a.height - b.height));
        }
        public static TweenerCore<RectOffset> To(DOGetter<RectOffset> getter, DOSetter<RectOffset> setter, RectOffset endValue, float duration)
        {
            return Make(getter, setter, endValue, duration,
                (s, c, t) => new RectOffset((int)Math.Round(s.left + c.left * t), (int)Math.Round(s.right + c.right * t), (int)Math.Round(s.top + c.top * t), (int)Math.Round(s.bottom + c.bottom * t)),
                (a, b) => new RectOffset(a.left + b.left, a.right + b.right, a.top + b.top, a.bottom + b.bottom),
                (a, b) => new RectOffset(a.left - b.left, a.right - b.right, a.top - b.top, a.bottom - b.bottom));
        }
        // Rotation tweens go through euler angles, as DOTween's Quaternion plugin does.
        public static TweenerCore<Vector3> To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration)
        {
            return Make<Vector3>(() => getter().eulerAngles, v => setter(Quaternion.Euler(v)), endValue, duration,
                (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => ShortestEuler(b, a));
        }
        internal static Vector3 ShortestEuler(Vector3 from, Vector3 to)
        {
            Vector3 d = to - from;
            return new Vector3(Wrap180(d.x), Wrap180(d.y), Wrap180(d.z));
        }
        private static float Wrap180(float a) { a %= 360f; if (a > 180f) a -= 360f; else if (a < -180f) a += 360f; return a; }

        public static TweenerCore<float> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return Make<float>(() => getter().a, a => { Color c = getter(); c.a = a; setter(c); }, endValue, duration, (s, c, t) => s + c * t, (a, b) => a + b, (a, b) => a - b);
        }
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            float v = startValue;
            return To(() => v, x => { v = x; setter(x); }, endValue, duration);
        }

        public static Sequence Sequence()
        {
            Init();
            var s = new Sequence
            {
                autoKill = defaultAutoKill, updateType = defaultUpdateType, isIndependentUpdate = defaultTimeScaleIndependent,
                loopType = defaultLoopType,
                isPlaying = defaultAutoPlay == AutoPlay.All || defaultAutoPlay == AutoPlay.AutoPlaySequences
            };
            TweenManager.Add(s);
            return s;
        }

        // Control by id or target (an object given to SetId/SetTarget or the shortcut's target).
        private static bool Matches(Tween t, object targetOrId)
        {
            if (targetOrId == null) return false;
            if (Equals(t.id, targetOrId) || Equals(t.target, targetOrId)) return true;
            if (targetOrId is string s && t.stringId == s) return true;
            if (targetOrId is int i && t.intId == i) return true;
            return false;
        }
        private static int ForEach(object targetOrId, Action<Tween> a)
        {
            int n = 0;
            foreach (Tween t in TweenManager.tweens.ToArray()) if (targetOrId == null || Matches(t, targetOrId)) { a(t); n++; }
            return n;
        }

        /// <summary>
        /// In this stub a null targetOrId reaches ForEach as null, which then acts on every tween,
        /// so Kill(null) kills them all. DOTween returns 0 for a null id.
        /// </summary>
        public static int Kill(object targetOrId, bool complete = false) { return ForEach(targetOrId, t => t.Kill(complete)); }
        public static int KillAll(bool complete = false) { return ForEach(null, t => t.Kill(complete)); }
        public static int Complete(object targetOrId, bool withCallbacks = false) { return ForEach(targetOrId, t => t.Complete(withCallbacks)); }
        public static int Pause(object targetOrId) { return ForEach(targetOrId, t => t.Pause()); }
        public static int Play(object targetOrId) { return ForEach(targetOrId, t => t.Play()); }
        public static bool IsTweening(object targetOrId, bool alsoCheckIfIsPlaying = false)
        {
            foreach (Tween t in TweenManager.tweens) if (Matches(t, targetOrId) && (!alsoCheckIfIsPlaying || t.isPlaying)) return true;
            return false;
        }
        public static int TotalPlayingTweens() { int n = 0; foreach (Tween t in TweenManager.tweens) if (t.isPlaying) n++; return n; }
    }

    public static class DOVirtual
    {
        public static Tweener Float(float from, float to, float duration, TweenCallback<float> onVirtualUpdate)
        {
            float v = from;
            return DOTween.To(() => v, x => { v = x; onVirtualUpdate(v); }, to, duration);
        }
        public static float EasedValue(float from, float to, float lifetimePercentage, Ease easeType)
        {
            return from + (to - from) * EaseManager.Evaluate(easeType, null, lifetimePercentage, 1f, DOTween.defaultEaseOvershootOrAmplitude, DOTween.defaultEasePeriod);
        }
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            Sequence s = DOTween.Sequence();
            s.AppendInterval(delay);
            s.OnStepComplete(callback);
            s.isIndependentUpdate = ignoreTimeScale;
            return s;
        }
    }

    // Settings kept once and applied to many tweens with SetAs.
    public class TweenParams
    {
        public static readonly TweenParams Params = new TweenParams();
        internal object id, target;
        internal UpdateType updateType;
        internal bool isIndependentUpdate;
        internal TweenCallback onStart, onPlay, onRewind, onUpdate, onStepComplete, onComplete, onKill;
        internal TweenCallback<int> onWaypointChange;
        internal bool isRecyclable, isSpeedBased, autoKill = true;
        internal int loops = 1;
        internal LoopType loopType;
        internal float delay;
        internal bool isRelative;
        internal Ease easeType = Ease.Unset;
        internal EaseFunction customEase;
        internal float easeOvershootOrAmplitude = 1.70158f, easePeriod;

        public TweenParams() { Clear(); }
        public TweenParams Clear()
        {
            id = target = null; updateType = DOTween.defaultUpdateType; isIndependentUpdate = DOTween.defaultTimeScaleIndependent;
            onStart = onPlay = onRewind = onUpdate = onStepComplete = onComplete = onKill = null; onWaypointChange = null;
            isRecyclable = DOTween.defaultRecyclable; isSpeedBased = false; autoKill = DOTween.defaultAutoKill;
            loops = 1; loopType = DOTween.defaultLoopType; delay = 0; isRelative = false; easeType = Ease.Unset; customEase = null;
            easeOvershootOrAmplitude = DOTween.defaultEaseOvershootOrAmplitude; easePeriod = DOTween.defaultEasePeriod;
            return this;
        }
        public TweenParams SetAutoKill(bool autoKillOnCompletion = true) { autoKill = autoKillOnCompletion; return this; }
        public TweenParams SetId(object id) { this.id = id; return this; }
        public TweenParams SetTarget(object target) { this.target = target; return this; }
        public TweenParams SetLoops(int loops, LoopType? loopType = null) { this.loops = loops < -1 ? -1 : loops == 0 ? 1 : loops; if (loopType.HasValue) this.loopType = loopType.Value; return this; }
        public TweenParams SetEase(Ease ease, float? overshootOrAmplitude = null, float? period = null)
        {
            easeType = ease;
            easeOvershootOrAmplitude = overshootOrAmplitude ?? DOTween.defaultEaseOvershootOrAmplitude;
            easePeriod = period ?? DOTween.defaultEasePeriod;
            customEase = null;
            return this;
        }
        public TweenParams SetEase(EaseFunction customEase) { easeType = Ease.INTERNAL_Custom; this.customEase = customEase; return this; }
        public TweenParams SetEase(AnimationCurve animCurve) { easeType = Ease.INTERNAL_Custom; customEase = (t, d, o, p) => animCurve.Evaluate(d > 0 ? t / d : 1f); return this; }
        public TweenParams SetRecyclable(bool recyclable = true) { isRecyclable = recyclable; return this; }
        public TweenParams SetUpdate(bool isIndependentUpdate) { return SetUpdate(DOTween.defaultUpdateType, isIndependentUpdate); }
        public TweenParams SetUpdate(UpdateType updateType, bool isIndependentUpdate = false) { this.updateType = updateType; this.isIndependentUpdate = isIndependentUpdate; return this; }
        public TweenParams OnStart(TweenCallback action) { onStart = action; return this; }
        public TweenParams OnPlay(TweenCallback action) { onPlay = action; return this; }
        public TweenParams OnRewind(TweenCallback action) { onRewind = action; return this; }
        public TweenParams OnUpdate(TweenCallback action) { onUpdate = action; return this; }
        public TweenParams OnStepComplete(TweenCallback action) { onStepComplete = action; return this; }
        public TweenParams OnComplete(TweenCallback action) { onComplete = action; return this; }
        public TweenParams OnKill(TweenCallback action) { onKill = action; return this; }
        public TweenParams OnWaypointChange(TweenCallback<int> action) { onWaypointChange = action; return this; }
        public TweenParams SetDelay(float delay) { this.delay = delay; return this; }
        public TweenParams SetRelative(bool isRelative = true) { this.isRelative = isRelative; return this; }
        public TweenParams SetSpeedBased(bool isSpeedBased = true) { this.isSpeedBased = isSpeedBased; return this; }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetAutoKill<T>(this T t) where T : Tween { t.autoKill = true; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T SetId<T>(this T t, object objectId) where T : Tween { t.id = objectId; return t; }
        public static T SetId<T>(this T t, string stringId) where T : Tween { t.id = stringId; t.stringId = stringId; return t; }
        public static T SetId<T>(this T t, int intId) where T : Tween { t.id = intId; t.intId = intId; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        /// <summary>
        /// SetLink here only fills an empty target. DOTween also ties the tween's life to the
        /// GameObject and kills the tween when the object is destroyed.
        /// </summary>
        public static T SetLink<T>(this T t, GameObject gameObject) where T : Tween { if (t.target == null) t.target = gameObject; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops < -1 ? -1 : loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.SetLoops(loops); t.loopType = loopType; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.easeType = ease; t.customEase = null; return t; }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { t.easeType = ease; t.easeOvershootOrAmplitude = overshoot; t.customEase = null; return t; }
        public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween { t.easeType = ease; t.easeOvershootOrAmplitude = amplitude; t.easePeriod = period; t.customEase = null; return t; }
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween { t.easeType = Ease.INTERNAL_Custom; t.customEase = (tm, d, o, p) => animCurve.Evaluate(d > 0 ? tm / d : 1f); return t; }
        public static T SetEase<T>(this T t, EaseFunction customEase) where T : Tween { t.easeType = Ease.INTERNAL_Custom; t.customEase = customEase; return t; }
        /// <summary>
        /// Both SetRecyclable overloads leave the tween untouched in this stub, whereas DOTween
        /// records whether the tween goes back to its pool when killed.
        /// </summary>
        public static T SetRecyclable<T>(this T t) where T : Tween { return t; }
        public static T SetRecyclable<T>(this T t, bool recyclable) where T : Tween { return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T SetUpdate<T>(this T t, UpdateType updateType) where T : Tween { t.updateType = updateType; return t; }
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate) where T : Tween { t.updateType = updateType; t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { if (!t.isSequenced) t.delay = delay; return t; }
        public static T SetRelative<T>(this T t) where T : Tween { t.isRelative = true; return t; }
        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween { t.isRelative = isRelative; return t; }
        public static T SetSpeedBased<T>(this T t) where T : Tween { t.isSpeedBased = true; return t; }
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased) where T : Tween { t.isSpeedBased = isSpeedBased; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }
        public static T OnPause<T>(this T t, TweenCallback action) where T : Tween { t.onPause = action; return t; }
        public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween { t.onRewind = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
        public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tween { t.onWaypointChange = action; return t; }

        public static T SetAs<T>(this T t, TweenParams p) where T : Tween
        {
            if (p.id != null) t.id = p.id;
            if (p.target != null) t.target = p.target;
            t.updateType = p.updateType; t.isIndependentUpdate = p.isIndependentUpdate;
            if (p.onStart != null) t.onStart = p.onStart;
            if (p.onPlay != null) t.onPlay = p.onPlay;
            if (p.onRewind != null) t.onRewind = p.onRewind;
            if (p.onUpdate != null) t.onUpdate = p.onUpdate;
            if (p.onStepComplete != null) t.onStepComplete = p.onStepComplete;
            if (p.onComplete != null) t.onComplete = p.onComplete;
            if (p.onKill != null) t.onKill = p.onKill;
            if (p.onWaypointChange != null) t.onWaypointChange = p.onWaypointChange;
            t.autoKill = p.autoKill; t.loops = p.loops; t.loopType = p.loopType; t.isSpeedBased = p.isSpeedBased;
            if (!t.isSequenced) t.delay = p.delay;
            t.isRelative = p.isRelative;
            if (p.easeType != Ease.Unset) { t.easeType = p.easeType; t.customEase = p.customEase; t.easeOvershootOrAmplitude = p.easeOvershootOrAmplitude; t.easePeriod = p.easePeriod; }
            return t;
        }
        public static T SetAs<T>(this T t, Tween asTween) where T : Tween
        {
            t.id = asTween.id; t.target = asTween.target; t.updateType = asTween.updateType; t.isIndependentUpdate = asTween.isIndependentUpdate;
            t.onStart = asTween.onStart; t.onPlay = asTween.onPlay; t.onRewind = asTween.onRewind; t.onUpdate = asTween.onUpdate;
            t.onStepComplete = asTween.onStepComplete; t.onComplete = asTween.onComplete; t.onKill = asTween.onKill;
            t.autoKill = asTween.autoKill; t.loops = asTween.loops; t.loopType = asTween.loopType; t.delay = asTween.delay;
            t.isRelative = asTween.isRelative; t.easeType = asTween.easeType; t.customEase = asTween.customEase;
            t.easeOvershootOrAmplitude = asTween.easeOvershootOrAmplitude; t.easePeriod = asTween.easePeriod;
            return t;
        }

        // Tweener options.
        public static T From<T>(this T t) where T : Tweener { t.isFrom = true; return t; }
        public static T From<T>(this T t, bool isRelative) where T : Tweener { t.isFrom = true; t.isRelative = isRelative; return t; }
        public static Tweener SetOptions(this Tweener t, bool snapping) { t.snapping = snapping; return t; }
        /// <summary>
        /// axisConstraint is ignored here, whereas DOTween's vector tweens use it to animate only
        /// the chosen axis.
        /// </summary>
        public static Tweener SetOptions(this Tweener t, AxisConstraint axisConstraint, bool snapping = false) { t.snapping = snapping; return t; }

        // Sequence building.
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (t == null || t.isSequenced) return s;
            s.lastAppendStart = s.duration;
            s.Add(s.duration, t);
            return s;
        }
        public static Sequence Prepend(this Sequence s, Tween t)
        {
            if (t == null || t.isSequenced) return s;
            s.Shift(Sequence.LengthOf(t));
            s.Add(0f, t);
            s.lastAppendStart = 0f;
            return s;
        }
        public static Sequence Join(this Sequence s, Tween t)
        {
            if (t == null || t.isSequenced) return s;
            s.Add(s.lastAppendStart, t);
            return s;
        }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            if (t == null || t.isSequenced) return s;
            s.Add(atPosition, t);
            return s;
        }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.lastAppendStart = s.duration; s.duration += interval; return s; }
        public static Sequence PrependInterval(this Sequence s, float interval) { s.Shift(interval); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { if (callback != null) s.AddCallback(s.duration, callback); return s; }
        public static Sequence PrependCallback(this Sequence s, TweenCallback callback) { if (callback != null) s.AddCallback(0f, callback); return s; }
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) { if (callback != null) s.AddCallback(atPosition, callback); return s; }
    }

    public static class TweenExtensions
    {
        public static void Complete(this Tween t) { t.Complete(false); }
        public static void Complete(this Tween t, bool withCallbacks)
        {
            if (t == null || !t.active || t.loops < 0) return;
            if (!t.startupDone) t.Startup();
            if (!t.isComplete)
            {
                t.elapsedDelay = t.delay;
                t.GotoFull(t.FullDuration, withCallbacks);
                t.isPlaying = false;
                t.isComplete = true;
                t.playedOnce = true;
                if (t.onComplete != null) t.onComplete();
            }
            if (t.autoKill) t.Kill();
        }
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active) return;
            if (complete && !t.isComplete) { bool ak = t.autoKill; t.autoKill = false; t.Complete(); t.autoKill = ak; }
            t.active = false;
            t.isPlaying = false;
            TweenManager.Remove(t);
            if (t.onKill != null) t.onKill();
            if (t is Sequence s) foreach (Sequence.Item i in s.items) if (i.tween != null) { i.tween.active = false; if (i.tween.onKill != null) i.tween.onKill(); }
        }
        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null && t.active && t.isPlaying) { t.isPlaying = false; if (t.onPause != null) t.onPause(); }
            return t;
        }
        public static T Play<T>(this T t) where T : Tween
        {
            if (t != null && t.active && !t.isPlaying && !t.isSequenced)
            {
                if (t.isComplete && !t.isBackwards) return t;
                t.isPlaying = true;
                if (t.onPlay != null) t.onPlay();
            }
            return t;
        }
        public static void PlayForward(this Tween t) { if (t == null || !t.active) return; t.isBackwards = false; t.isComplete = t.fullPosition >= t.FullDuration; if (!t.isComplete) t.Play(); }
        public static void PlayBackwards(this Tween t) { if (t == null || !t.active) return; t.isBackwards = true; t.isComplete = false; if (t.fullPosition > 0f) { t.isPlaying = true; if (t.onPlay != null) t.onPlay(); } }
        public static void TogglePause(this Tween t) { if (t == null) return; if (t.isPlaying) t.Pause(); else t.Play(); }
        public static void Flip(this Tween t) { if (t != null) t.isBackwards = !t.isBackwards; }
        public static void Goto(this Tween t, float to, bool andPlay = false)
        {
            if (t == null || !t.active) return;
            t.elapsedDelay = t.delay;
            t.GotoFull(to, false);
            t.isComplete = t.fullPosition >= t.FullDuration;
            if (andPlay) t.Play(); else t.Pause();
        }
        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1)
        {
            if (t == null || !t.active) return;
            if (changeDelayTo >= 0) t.delay = changeDelayTo;
            t.Rewind(includeDelay);
            t.isBackwards = false;
            t.isPlaying = true;
            if (!t.isSequenced) TweenManager.Add(t);
        }
        public static void Rewind(this Tween t, bool includeDelay = true)
        {
            if (t == null || !t.active) return;
            if (t.startupDone) t.GotoFull(0f, false);
            t.completedLoops = 0;
            t.isComplete = false;
            t.isPlaying = false;
            if (includeDelay) t.elapsedDelay = 0f;
            if (t.onRewind != null) t.onRewind();
        }
        public static void SmoothRewind(this Tween t) { t.PlayBackwards(); }
        public static void ForceInit(this Tween t) { if (t != null && !t.startupDone) t.Startup(); }
        public static float Duration(this Tween t, bool includeLoops = true) { return includeLoops ? (t.loops < 0 ? float.PositiveInfinity : t.duration * t.loops) : t.duration; }
        public static float Elapsed(this Tween t, bool includeLoops = true) { return includeLoops ? t.fullPosition : t.position; }
        public static float ElapsedPercentage(this Tween t, bool includeLoops = true)
        {
            float d = t.Duration(includeLoops);
            return d <= 0f || float.IsInfinity(d) ? (t.isComplete ? 1f : 0f) : t.Elapsed(includeLoops) / d;
        }
        public static float ElapsedDirectionalPercentage(this Tween t) { return t.duration > 0 ? t.position / t.duration : 1f; }
        public static float Delay(this Tween t) { return t.delay; }
        public static float ElapsedDelay(this Tween t) { return t.elapsedDelay; }
        public static int CompletedLoops(this Tween t) { return t.completedLoops; }
        public static int Loops(this Tween t) { return t.loops; }
        public static bool IsActive(this Tween t) { return t != null && t.active; }
        public static bool IsBackwards(this Tween t) { return t.isBackwards; }
        public static bool IsComplete(this Tween t) { return t.isComplete; }
        public static bool IsInitialized(this Tween t) { return t.startupDone; }
        public static bool IsPlaying(this Tween t) { return t != null && t.active && t.isPlaying; }
        /// <summary>
        /// Returning null means a coroutine that yields on this resumes on the next frame, not when
        /// the tween completes or is killed as it would with DOTween.
        /// </summary>
        public static YieldInstruction WaitForCompletion(this Tween t) { return null; }
    }

    // Shortcuts on engine types: the tween's target is the object, so DOKill(obj) finds it.
    public static class ShortcutExtensions
    {
        private static T On<T>(T t, object target) where T : Tweener
        {
            t.target = target;
            return t;
        }
        private static Tweener Snap(TweenerCore<Vector3> t, bool snapping)
        {
            t.snapping = snapping;
            t.snap = v => new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
            return t;
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        { return On(Snap(DOTween.To(() => target.position, x => target.position = x, endValue, duration), snapping), target); }
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        { return On(Snap(DOTween.To(() => target.localPosition, x => target.localPosition = x, endValue, duration), snapping), target); }
        /// <summary>
        /// mode is ignored in this stub and rotation always goes through euler interpolation. With
        /// DOTween's RotateMode, a rotation can, for example, go beyond 360 degrees.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        { return On(DOTween.To(() => target.rotation, x => target.rotation = x, endValue, duration), target); }
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        { return On(DOTween.To(() => target.localRotation, x => target.localRotation = x, endValue, duration), target); }
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        { return On(DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration), target); }
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        { return target.DOScale(new Vector3(endValue, endValue, endValue), duration); }
        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
        public static int DOComplete(this Component target, bool withCallbacks = false) { return DOTween.Complete(target, withCallbacks); }
    }

    // DOTween's UI module: shortcuts on uGUI types.
    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        { var t = DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration); t.target = target; return t; }
        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        { var t = DOTween.To(() => target.color, x => target.color = x, endValue, duration); t.target = target; return t; }
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        { var t = DOTween.ToAlpha(() => target.color, x => target.color = x, endValue, duration); t.target = target; return t; }
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        { var t = DOTween.To(() => target.fillAmount, x => target.fillAmount = x, Mathf.Clamp01(endValue), duration); t.target = target; return t; }
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        { var t = DOTween.To(() => target.anchoredPosition, x => target.anchoredPosition = x, endValue, duration); t.target = target; t.snapping = snapping; t.snap = v => new Vector2(Mathf.Round(v.x), Mathf.Round(v.y)); return t; }
        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        { var t = DOTween.To(() => target.sizeDelta, x => target.sizeDelta = x, endValue, duration); t.target = target; return t.SetOptions(snapping); }
        /// <summary>
        /// snapping is ignored for the slider here, whereas DOTween rounds the value to whole
        /// numbers when it is true.
        /// </summary>
        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        { var t = DOTween.To(() => target.value, x => target.value = x, endValue, duration); t.target = target; return t; }

        public static class Utils
        {
            // The anchoredPosition "to" would need so that its pivot sits where "from"'s pivot is.
            public static Vector2 SwitchToRectTransform(RectTransform from, RectTransform to)
            {
                Vector2 fromPivotOffset = new Vector2(from.rect.width * 0.5f + from.rect.xMin, from.rect.height * 0.5f + from.rect.yMin);
                Vector2 screenP = RectTransformUtility.WorldToScreenPoint(null, from.position);
                screenP += fromPivotOffset;
                Vector2 localPoint;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(to, screenP, null, out localPoint);
                Vector2 pivotDerivedOffset = new Vector2(to.rect.width * 0.5f + to.rect.xMin, to.rect.height * 0.5f + to.rect.yMin);
                return to.anchoredPosition + localPoint - pivotDerivedOffset;
            }
        }
    }
}
