// Stand-in for the Unity engine: ParticleSystem and its modules (values kept, play state timed; no particles are simulated).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the settings that the module views read and write, plus a timed play state, but
    /// simulates no particles. Emit, Clear and SetParticles do nothing, and particleCount and
    /// GetParticles give 0, where Unity spawns, counts and returns live particles.
    /// </summary>
    public enum ParticleSystemSimulationSpace { Local = 0, World = 1, Custom = 2 }
    public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }
    public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
    public enum ParticleSystemRenderMode { Billboard = 0, Stretch = 1, HorizontalBillboard = 2, VerticalBillboard = 3, Mesh = 4, None = 5 }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode { get; set; }
        public Mesh mesh { get; set; }
        public float lengthScale { get; set; } = 2f;
        public float velocityScale { get; set; }
        public float cameraVelocityScale { get; set; }
        public float maxParticleSize { get; set; } = 0.5f;
        public float minParticleSize { get; set; }
        public float sortingFudge { get; set; }
        public Material trailMaterial { get; set; }
    }

    /// <summary>Plays nothing; keeps the settings the code reads and writes, and whether it plays.</summary>
    public sealed class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; constantMin = constantMax = constant; curveMultiplier = 1f; curve = curveMin = curveMax = null; }
            public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constantMin = min; constantMax = max; curveMultiplier = 1f; curve = curveMin = curveMax = null; }
            public ParticleSystemCurveMode mode;
            public float constantMin, constantMax, curveMultiplier;
            public AnimationCurve curve, curveMin, curveMax;
            public float constant { get { return constantMax; } set { constantMin = constantMax = value; } }
            /// <summary>
            /// Gives constantMax whatever the mode or time, so a Curve-mode value ignores its curve
            /// here, unlike Unity, which evaluates the curve at the given time.
            /// </summary>
            public float Evaluate(float time) { return constantMax; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        public struct MinMaxGradient
        {
            public MinMaxGradient(Color color) { colorMin = colorMax = color; }
            public Color colorMin, colorMax;
            public Color color { get { return colorMax; } set { colorMin = colorMax = value; } }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }

        public struct Burst
        {
            public Burst(float _time, short _count) { time = _time; minCount = maxCount = _count; cycleCount = 1; repeatInterval = 0.01f; }
            public Burst(float _time, short _minCount, short _maxCount) { time = _time; minCount = _minCount; maxCount = _maxCount; cycleCount = 1; repeatInterval = 0.01f; }
            public float time { get; set; }
            public short minCount { get; set; }
            public short maxCount { get; set; }
            public int cycleCount { get; set; }
            public float repeatInterval { get; set; }
        }

        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float remainingLifetime { get; set; }
            public float startLifetime { get; set; }
            public float startSize { get; set; }
            public Color32 startColor { get; set; }
            public float rotation { get; set; }
        }

        // Values of the whole system, shared by the module views below (serializable so clones copy it).
        [Serializable]
        internal sealed class Data
        {
            public float duration = 5f, startDelay, startLifetime = 5f, startSpeed = 5f, startSize = 1f, startRotation, gravityModifier;
            public float simulationSpeed = 1f, emissionRate = 10f;
            public bool loop = true, playOnAwake = true, emissionEnabled = true, shapeEnabled = true;
            public Color startColor = Color.white;
            public int maxParticles = 1000;
            public ParticleSystemSimulationSpace simulationSpace;
            public ParticleSystemScalingMode scalingMode = ParticleSystemScalingMode.Local;
            public List<Burst> bursts = new List<Burst>();
            public MinMaxCurve rateOverTime = 10f, rateOverDistance = 0f;
            public Dictionary<string, bool> moduleEnabled = new Dictionary<string, bool>();
        }

        internal Data m_Data = new Data();
        bool m_Playing, m_Paused, m_Emitting;
        float m_PlayStart;

        public struct MainModule
        {
            internal Data d;
            public float duration { get { return d.duration; } set { d.duration = value; } }
            public bool loop { get { return d.loop; } set { d.loop = value; } }
            public bool playOnAwake { get { return d.playOnAwake; } set { d.playOnAwake = value; } }
            /// <summary>
            /// Each MinMaxCurve setter here keeps only constantMax: setting startDelay to a range
            /// of 1 to 3 stores 3, and the getter then gives a Constant curve of 3, whereas Unity
            /// keeps the range or curve; startColor likewise keeps only colorMax.
            /// </summary>
            public MinMaxCurve startDelay { get { return d.startDelay; } set { d.startDelay = value.constantMax; } }
            public MinMaxCurve startLifetime { get { return d.startLifetime; } set { d.startLifetime = value.constantMax; } }
            public MinMaxCurve startSpeed { get { return d.startSpeed; } set { d.startSpeed = value.constantMax; } }
            public MinMaxCurve startSize { get { return d.startSize; } set { d.startSize = value.constantMax; } }
            public MinMaxCurve startRotation { get { return d.startRotation; } set { d.startRotation = value.constantMax; } }
            public MinMaxCurve gravityModifier { get { return d.gravityModifier; } set { d.gravityModifier = value.constantMax; } }
            public MinMaxGradient startColor { get { return d.startColor; } set { d.startColor = value.colorMax; } }
            public float startLifetimeMultiplier { get { return d.startLifetime; } set { d.startLifetime = value; } }
            public float startSizeMultiplier { get { return d.startSize; } set { d.startSize = value; } }
            public float startSpeedMultiplier { get { return d.startSpeed; } set { d.startSpeed = value; } }
            public float simulationSpeed { get { return d.simulationSpeed; } set { d.simulationSpeed = value; } }
            public int maxParticles { get { return d.maxParticles; } set { d.maxParticles = value; } }
            public ParticleSystemSimulationSpace simulationSpace { get { return d.simulationSpace; } set { d.simulationSpace = value; } }
            public ParticleSystemScalingMode scalingMode { get { return d.scalingMode; } set { d.scalingMode = value; } }
        }

        public struct EmissionModule
        {
            internal Data d;
            public bool enabled { get { return d.emissionEnabled; } set { d.emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return d.rateOverTime; } set { d.rateOverTime = value; d.emissionRate = value.constantMax; } }
            public float rateOverTimeMultiplier { get { return d.emissionRate; } set { d.emissionRate = value; } }
            public MinMaxCurve rateOverDistance { get { return d.rateOverDistance; } set { d.rateOverDistance = value; } }
            public MinMaxCurve rate { get { return rateOverTime; } set { rateOverTime = value; } }
            public int burstCount { get { return d.bursts.Count; } set { while (d.bursts.Count < value) d.bursts.Add(new Burst(0, 30)); if (value >= 0 && d.bursts.Count > value) d.bursts.RemoveRange(value, d.bursts.Count - value); } }
            public int GetBursts(Burst[] bursts)
            {
                int n = Math.Min(bursts.Length, d.bursts.Count);
                d.bursts.CopyTo(0, bursts, 0, n);
                return n;
            }
            public void SetBursts(Burst[] bursts) { SetBursts(bursts, bursts != null ? bursts.Length : 0); }
            public void SetBursts(Burst[] bursts, int size) { d.bursts.Clear(); for (int i = 0; i < size; i++) d.bursts.Add(bursts[i]); }
            public Burst GetBurst(int index) { return d.bursts[index]; }
            public void SetBurst(int index, Burst burst) { d.bursts[index] = burst; }
        }

        /// <summary>A module that only has an on/off switch here.</summary>
        public struct ToggleModule
        {
            internal Data d; internal string key;
            public bool enabled { get { bool v; return d.moduleEnabled.TryGetValue(key, out v) && v; } set { d.moduleEnabled[key] = value; } }
        }

        public MainModule main { get { return new MainModule { d = m_Data }; } }
        public EmissionModule emission { get { return new EmissionModule { d = m_Data }; } }
        public ToggleModule shape { get { return new ToggleModule { d = m_Data, key = "shape" }; } }
        public ToggleModule colorOverLifetime { get { return new ToggleModule { d = m_Data, key = "colorOverLifetime" }; } }
        public ToggleModule sizeOverLifetime { get { return new ToggleModule { d = m_Data, key = "sizeOverLifetime" }; } }
        public ToggleModule velocityOverLifetime { get { return new ToggleModule { d = m_Data, key = "velocityOverLifetime" }; } }
        public ToggleModule rotationOverLifetime { get { return new ToggleModule { d = m_Data, key = "rotationOverLifetime" }; } }
        public ToggleModule textureSheetAnimation { get { return new ToggleModule { d = m_Data, key = "textureSheetAnimation" }; } }
        public ToggleModule collision { get { return new ToggleModule { d = m_Data, key = "collision" }; } }
        public ToggleModule trails { get { return new ToggleModule { d = m_Data, key = "trails" }; } }

        // Unity 5 style direct properties.
        public float duration { get { return m_Data.duration; } }
        public bool loop { get { return m_Data.loop; } set { m_Data.loop = value; } }
        public bool playOnAwake { get { return m_Data.playOnAwake; } set { m_Data.playOnAwake = value; } }
        public float startDelay { get { return m_Data.startDelay; } set { m_Data.startDelay = value; } }
        public float startLifetime { get { return m_Data.startLifetime; } set { m_Data.startLifetime = value; } }
        public float startSpeed { get { return m_Data.startSpeed; } set { m_Data.startSpeed = value; } }
        public float startSize { get { return m_Data.startSize; } set { m_Data.startSize = value; } }
        public float startRotation { get { return m_Data.startRotation; } set { m_Data.startRotation = value; } }
        public Color startColor { get { return m_Data.startColor; } set { m_Data.startColor = value; } }
        public float gravityModifier { get { return m_Data.gravityModifier; } set { m_Data.gravityModifier = value; } }
        public float playbackSpeed { get { return m_Data.simulationSpeed; } set { m_Data.simulationSpeed = value; } }
        public float emissionRate { get { return m_Data.emissionRate; } set { m_Data.emissionRate = value; } }
        public bool enableEmission { get { return m_Data.emissionEnabled; } set { m_Data.emissionEnabled = value; } }
        public int maxParticles { get { return m_Data.maxParticles; } set { m_Data.maxParticles = value; } }
        public ParticleSystemSimulationSpace simulationSpace { get { return m_Data.simulationSpace; } set { m_Data.simulationSpace = value; } }
        public ParticleSystemScalingMode scalingMode { get { return m_Data.scalingMode; } set { m_Data.scalingMode = value; } }
        public uint randomSeed { get; set; }
        public bool useAutoRandomSeed { get; set; } = true;
        public int particleCount { get { return 0; } }

        public float time
        {
            // Counts from the Play time, scaled by simulationSpeed, and keeps counting while
            // paused, since it reads Time.time; in Unity, time holds still during a pause.
            get { return m_Playing ? (Time.time - m_PlayStart) * Math.Max(0f, m_Data.simulationSpeed) : 0f; }
            set { m_PlayStart = Time.time - value / Math.Max(0.0001f, m_Data.simulationSpeed); }
        }

        /// <summary>True from Play until Stop, or until a non-looping system's delay, duration and lifetime have passed.</summary>
        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused) return false;
                if (!m_Data.loop && time >= m_Data.startDelay + m_Data.duration + m_Data.startLifetime) { m_Playing = false; m_Emitting = false; }
                return m_Playing;
            }
        }
        public bool isEmitting { get { return isPlaying && m_Emitting; } }
        public bool isStopped { get { return !m_Playing; } }
        public bool isPaused { get { return m_Paused; } }
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }

        IEnumerable<ParticleSystem> Systems(bool withChildren)
        {
            if (!withChildren) return new[] { this };
            return GetComponentsInChildren<ParticleSystem>(true);
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            foreach (var p in Systems(withChildren))
            {
                if (p.m_Paused) { p.m_Paused = false; continue; }
                if (!p.m_Playing) p.m_PlayStart = Time.time;
                p.m_Playing = true; p.m_Emitting = true;
            }
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            // stopBehavior is ignored, and play ends at once for both behaviours, while in Unity
            // StopEmitting keeps the system playing until its particles die.
            foreach (var p in Systems(withChildren)) { p.m_Playing = false; p.m_Paused = false; p.m_Emitting = false; }
        }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (var p in Systems(withChildren)) if (p.m_Playing) p.m_Paused = true; }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            // restart is ignored and simulationSpeed is not applied to t. After Simulate(1) with
            // simulationSpeed 2, time reads 2 and, though paused, keeps rising with Time.time,
            // while Unity leaves a paused system at the simulated time.
            foreach (var p in Systems(withChildren)) { p.m_Playing = true; p.m_Paused = true; p.m_PlayStart = Time.time - t; }
        }
        public void Emit(int count) { }
        public int GetParticles(Particle[] particles) { return 0; }
        public void SetParticles(Particle[] particles, int size) { }
    }
}
