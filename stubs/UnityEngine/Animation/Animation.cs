// Stand-in for the Unity engine: Animator, Animation and their clips/states/curves (state names and a time-driven normalizedTime; nothing is posed).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2, BasedOnRenderers = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1, BasedOnClipBounds = 2, BasedOnUserBounds = 3 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public struct Keyframe
    {
        public Keyframe(float time, float value) : this(time, value, 0, 0) { }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; tangentMode = 0; }
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public int tangentMode { get; set; }
    }

    /// <summary>A curve of keyframes, evaluated with Hermite interpolation between keys.</summary>
    [Serializable]
    public class AnimationCurve
    {
        List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys
        {
            get { return m_Keys.ToArray(); }
            set { m_Keys = new List<Keyframe>(value ?? new Keyframe[0]); m_Keys.Sort((a, b) => a.time.CompareTo(b.time)); }
        }
        public int length { get { return m_Keys.Count; } }
        public Keyframe this[int index] { get { return m_Keys[index]; } }
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        public int AddKey(Keyframe key)
        {
            int i = 0;
            while (i < m_Keys.Count && m_Keys[i].time < key.time) i++;
            m_Keys.Insert(i, key);
            return i;
        }
        public int MoveKey(int index, Keyframe key) { m_Keys.RemoveAt(index); return AddKey(key); }
        public void RemoveKey(int index) { m_Keys.RemoveAt(index); }
        /// <summary>
        /// This is empty here, so the tangents stay as given, whereas Unity recomputes the key's
        /// tangents from its neighbours.
        /// </summary>
        public void SmoothTangents(int index, float weight) { }

        /// <summary>
        /// Times before the first key or after the last clamp to those keys' values whatever
        /// preWrapMode and postWrapMode hold. Unity loops or ping-pongs there when those modes ask
        /// for it.
        /// </summary>
        public float Evaluate(float time)
        {
            int n = m_Keys.Count;
            if (n == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            if (time >= m_Keys[n - 1].time) return m_Keys[n - 1].value;
            int i = 1;
            while (m_Keys[i].time < time) i++;
            var a = m_Keys[i - 1]; var b = m_Keys[i];
            float dt = b.time - a.time;
            if (dt <= 0) return b.value;
            float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * a.outTangent * dt + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * b.inTangent * dt;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float s = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0, s), new Keyframe(timeEnd, valueEnd, s, 0));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0, 0), new Keyframe(timeEnd, valueEnd, 0, 0));
        }
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) { return Linear(timeStart, value, timeEnd, value); }
    }

    public sealed class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
    }

    public class Motion : Object { public bool isLooping { get; internal set; } }

    public sealed class AnimationClip : Motion
    {
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public Bounds localBounds { get; set; }
        /// <summary>
        /// This is always false, even for a clip with no curves, which Unity reports as empty.
        /// </summary>
        public bool empty { get { return false; } }
        public AnimationEvent[] events { get { return m_Events.ToArray(); } set { m_Events.Clear(); if (value != null) m_Events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { if (evt != null) m_Events.Add(evt); }
        /// <summary>
        /// SampleAnimation and SetCurve do nothing here, so no object is posed and no curve is
        /// stored, unlike Unity.
        /// </summary>
        public void SampleAnimation(GameObject go, float time) { }
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { }
        public void ClearCurves() { }
    }

    /// <summary>The controller of an Animator; here just its clips.</summary>
    public class RuntimeAnimatorController : Object
    {
        internal AnimationClip[] m_Clips = new AnimationClip[0];
        public AnimationClip[] animationClips { get { return (AnimationClip[])m_Clips.Clone(); } }

        internal AnimationClip FindClip(int hash)
        {
            foreach (var c in m_Clips) if (c != null && (Animator.StringToHash(c.name) == hash)) return c;
            return null;
        }
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        /// <summary>
        /// The indexer always gives null and drops what is set, where Unity answers and replaces
        /// the override clip for that name.
        /// </summary>
        public AnimationClip this[string name] { get { return null; } set { } }
    }

    public class Avatar : Object { public bool isValid { get { return true; } } public bool isHuman { get { return false; } } }

    public struct AnimatorStateInfo
    {
        internal int m_Hash;
        internal float m_Normalized, m_Length, m_Speed;
        internal bool m_Loop;

        public bool IsName(string name) { return Animator.StringToHash(name) == m_Hash || Animator.StringToHash("Base Layer." + name) == m_Hash; }
        /// <summary>
        /// All three hashes are the single hash given to Play, while Unity keeps the full path, the
        /// name and the short name apart.
        /// </summary>
        public int fullPathHash { get { return m_Hash; } }
        public int nameHash { get { return m_Hash; } }
        public int shortNameHash { get { return m_Hash; } }
        public float normalizedTime { get { return m_Normalized; } }
        public float length { get { return m_Length; } }
        public float speed { get { return m_Speed; } }
        public float speedMultiplier { get { return 1f; } }
        public int tagHash { get { return 0; } }
        public bool loop { get { return m_Loop; } }
        public bool IsTag(string tag) { return false; }
    }

    public struct AnimatorTransitionInfo
    {
        public float normalizedTime { get { return 0; } }
        public bool IsName(string name) { return false; }
    }

    public struct AnimatorClipInfo
    {
        internal AnimationClip m_Clip;
        public AnimationClip clip { get { return m_Clip; } }
        public float weight { get { return 1f; } }
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public AnimatorControllerParameterType type { get; set; }
        public int nameHash { get { return Animator.StringToHash(name); } }
    }

    /// <summary>Keeps the played state per layer, its parameters and speed; normalizedTime runs with Time.time.</summary>
    public class Animator : Behaviour
    {
        class Layer { public int hash; public float start; public float startNorm; public float weight = 1f; }

        readonly Dictionary<int, Layer> m_Layers = new Dictionary<int, Layer>();
        readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
        float m_Manual;   // time added through Update(deltaTime)

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool applyRootMotion { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get; set; }
        public bool fireEvents { get; set; } = true;
        public bool logWarnings { get; set; } = true;
        public bool isInitialized { get { return runtimeAnimatorController != null; } }
        public bool hasBoundPlayables { get { return false; } }
        public bool isHuman { get { return false; } }
        public int layerCount { get { return 1; } }
        public float playbackTime { get; set; }
        public Vector3 deltaPosition { get { return Vector3.zero; } }
        public Quaternion deltaRotation { get { return Quaternion.identity; } }
        public AnimatorControllerParameter[] parameters { get { return new AnimatorControllerParameter[0]; } }

        public static int StringToHash(string name)
        {
            // Stable 32-bit FNV-1a hash of the name.
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
                return (int)h;
            }
        }

        float Now { get { return Time.time + m_Manual; } }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, float.NegativeInfinity); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, float.NegativeInfinity); }
        /// <summary>
        /// Any hash is accepted, even one with no clip in the controller, where Unity warns of an
        /// unknown state. A negative layer becomes 0. The NegativeInfinity default keeps the
        /// current progress only when the same state is played again, and otherwise starts at 0.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            if (layer < 0) layer = 0;
            Layer l;
            if (!m_Layers.TryGetValue(layer, out l)) m_Layers[layer] = l = new Layer();
            if (float.IsNegativeInfinity(normalizedTime)) normalizedTime = l.hash == stateNameHash ? Normalized(l) : 0f;
            l.hash = stateNameHash;
            l.start = Now;
            l.startNorm = normalizedTime;
        }

        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = 0f) { Play(stateName, layer, 0f); }

        /// <summary>
        /// The transition duration is ignored and the state switches at once with no blend, which
        /// is why IsInTransition is always false.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, float.NegativeInfinity); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, float.NegativeInfinity); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(stateNameHash, layer, normalizedTime); }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer = -1, float fixedTime = 0f) { Play(stateName, layer, 0f); }

        AnimationClip ClipOf(Layer l) { return runtimeAnimatorController != null ? runtimeAnimatorController.FindClip(l.hash) : null; }

        /// <summary>
        /// The whole time since the last Play is scaled by the current speed, so changing speed
        /// rescales the whole run. A 1-second clip played at time 0, with speed set to 2 at time 2,
        /// reads 4 here where Unity reads 2.
        /// </summary>
        float Normalized(Layer l)
        {
            var clip = ClipOf(l);
            float len = clip != null && clip.length > 0 ? clip.length : 1f;
            return l.startNorm + (Now - l.start) * speed / len;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Layer l;
            if (!m_Layers.TryGetValue(layerIndex, out l)) return default(AnimatorStateInfo);
            var clip = ClipOf(l);
            return new AnimatorStateInfo
            {
                m_Hash = l.hash, m_Normalized = Normalized(l), m_Speed = speed,
                m_Length = clip != null ? clip.length : 1f, m_Loop = clip != null && clip.wrapMode == WrapMode.Loop
            };
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return default(AnimatorStateInfo); }
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return default(AnimatorTransitionInfo); }
        public bool IsInTransition(int layerIndex) { return false; }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            Layer l;
            var clip = m_Layers.TryGetValue(layerIndex, out l) ? ClipOf(l) : null;
            return clip != null ? new[] { new AnimatorClipInfo { m_Clip = clip } } : new AnimatorClipInfo[0];
        }

        public bool HasState(int layerIndex, int stateID) { return runtimeAnimatorController != null && runtimeAnimatorController.FindClip(stateID) != null; }

        /// <summary>Moves the animator's clock on by deltaTime (the state time also runs with Time.time).</summary>
        public void Update(float deltaTime) { m_Manual += deltaTime; }
        public void Rebind() { m_Layers.Clear(); }
        public void StopPlayback() { }
        public void StartPlayback() { }

        T Get<T>(int id, T def) { object v; return m_Params.TryGetValue(id, out v) && v is T ? (T)v : def; }
        public bool GetBool(string name) { return Get(StringToHash(name), false); }
        public bool GetBool(int id) { return Get(id, false); }
        public void SetBool(string name, bool value) { m_Params[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Params[id] = value; }
        public float GetFloat(string name) { return Get(StringToHash(name), 0f); }
        public float GetFloat(int id) { return Get(id, 0f); }
        public void SetFloat(string name, float value) { m_Params[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Params[id] = value; }
        /// <summary>
        /// dampTime and deltaTime are ignored, so the value is set at once instead of being damped
        /// towards it.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public int GetInteger(string name) { return Get(StringToHash(name), 0); }
        public int GetInteger(int id) { return Get(id, 0); }
        public void SetInteger(string name, int value) { m_Params[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_Params[id] = value; }
        /// <summary>
        /// A trigger stays true until ResetTrigger, since no transition consumes it as in Unity.
        /// </summary>
        public void SetTrigger(string name) { m_Params[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_Params[id] = true; }
        public void ResetTrigger(string name) { m_Params.Remove(StringToHash(name)); }
        public void ResetTrigger(int id) { m_Params.Remove(id); }
        public float GetLayerWeight(int layerIndex) { Layer l; return m_Layers.TryGetValue(layerIndex, out l) ? l.weight : (layerIndex == 0 ? 1f : 0f); }
        public void SetLayerWeight(int layerIndex, float weight)
        {
            Layer l;
            if (!m_Layers.TryGetValue(layerIndex, out l)) m_Layers[layerIndex] = l = new Layer();
            l.weight = weight;
        }
        public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex; }
        public int GetLayerIndex(string layerName) { return layerName == "Base Layer" ? 0 : -1; }
        public Transform GetBoneTransform(HumanBodyBones humanBoneId) { return null; }
    }

    public enum HumanBodyBones { Hips = 0, Head = 10, LeftHand = 17, RightHand = 18 }

    /// <summary>A clip's play state in a legacy Animation.</summary>
    [Serializable]
    public sealed class AnimationState
    {
        internal Animation m_Owner;
        internal float m_Start;
        internal bool m_Playing;
        float m_Speed = 1f;

        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }

        public float speed
        {
            get { return m_Speed; }
            set { float t = time; m_Speed = value; time = t; }
        }

        public float time
        {
            get { return m_Playing ? (Time.time - m_Start) * m_Speed : 0f; }
            set { m_Start = Time.time - (m_Speed != 0 ? value / m_Speed : 0f); }
        }

        public float normalizedTime
        {
            get { return length > 0 ? time / length : 0f; }
            set { time = value * length; }
        }
    }

    /// <summary>Legacy animation component: clips by name, the playing state and its time.</summary>
    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_States = new List<AnimationState>();
        AnimationClip m_Clip;

        public AnimationClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); }
        }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public bool animatePhysics { get; set; }
        public Bounds localBounds { get; set; }

        public AnimationState this[string name]
        {
            get { foreach (var s in m_States) if (s.name == name) return s; return null; }
        }

        public bool isPlaying
        {
            get { foreach (var s in m_States) if (IsRunning(s)) return true; return false; }
        }

        bool IsRunning(AnimationState s)
        {
            if (!s.m_Playing) return false;
            var wm = s.wrapMode != WrapMode.Default ? s.wrapMode : (s.clip != null && s.clip.wrapMode != WrapMode.Default ? s.clip.wrapMode : wrapMode);
            // A Once or Default clip is stopped lazily, only when it is asked about after its time
            // has passed its length. Clamp shares Once's value, so it stops too.
            if ((wm == WrapMode.Once || wm == WrapMode.Default) && s.length > 0 && s.time >= s.length) { s.m_Playing = false; s.enabled = false; }
            return s.m_Playing;
        }

        public bool IsPlaying(string name) { var s = this[name]; return s != null && IsRunning(s); }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            var s = this[newName];
            if (s == null) { s = new AnimationState { name = newName, m_Owner = this }; m_States.Add(s); }
            s.clip = clip;
        }
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) { AddClip(clip, newName); }
        public void RemoveClip(string clipName) { m_States.RemoveAll(s => s.name == clipName); }
        public void RemoveClip(AnimationClip clip) { m_States.RemoveAll(s => s.clip == clip); }
        public int GetClipCount() { return m_States.Count; }
        public AnimationClip GetClip(string name) { var s = this[name]; return s != null ? s.clip : null; }

        public bool Play() { return m_Clip != null && Play(m_Clip.name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            var s = this[animation];
            if (s == null) return false;
            // Every other state is stopped whatever the PlayMode, where Unity's StopSameLayer
            // stops only states of the same layer.
            foreach (var o in m_States) if (o != s) { o.m_Playing = false; o.enabled = false; }
            s.m_Playing = true; s.enabled = true; s.weight = 1f;
            s.time = 0f;
            return true;
        }

        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation); }
        /// <summary>
        /// The weight jumps to the target with no fade.
        /// </summary>
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) { var s = this[animation]; if (s != null) s.weight = targetWeight; }
        /// <summary>
        /// The clip plays at once instead of after the others, and its own state is returned rather
        /// than a queued copy as in Unity.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) { Play(animation); return this[animation]; }
        public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) { return PlayQueued(animation); }

        public void Stop() { foreach (var s in m_States) { s.m_Playing = false; s.enabled = false; } }
        public void Stop(string name) { var s = this[name]; if (s != null) { s.m_Playing = false; s.enabled = false; } }
        public void Rewind() { foreach (var s in m_States) s.time = 0f; }
        public void Rewind(string name) { var s = this[name]; if (s != null) s.time = 0f; }
        public void Sample() { }
        public void SyncLayer(int layer) { }

        public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }
    }
}
