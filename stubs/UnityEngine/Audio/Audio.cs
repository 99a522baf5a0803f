// Stand-in for the Unity engine: AudioClip, AudioSource, AudioListener (no sound; play state and settings are kept).
using System;

namespace UnityEngine
{
    public enum AudioClipLoadType { DecompressOnLoad = 0, CompressedInMemory = 1, Streaming = 2 }
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23 }

    public sealed class AudioClip : Object
    {
        public float length { get; internal set; }
        public int samples { get { return (int)(length * frequency); } }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
        public AudioClipLoadType loadType { get { return AudioClipLoadType.DecompressOnLoad; } }
        public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
        public bool preloadAudioData { get { return true; } }
        public bool LoadAudioData() { return true; }
        public bool UnloadAudioData() { return true; }
        /// <summary>
        /// Neither method touches the array here and both report success, so GetData leaves data as
        /// it was, unlike Unity, which fills it with the clip's samples.
        /// </summary>
        public bool GetData(float[] data, int offsetSamples) { return true; }
        public bool SetData(float[] data, int offsetSamples) { return true; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            var c = new AudioClip { channels = channels, frequency = frequency };
            c.name = name;
            c.length = frequency > 0 ? (float)lengthSamples / frequency : 0f;
            return c;
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    /// <summary>Plays nothing; isPlaying is true from Play until Stop or the end of a non-looping clip.</summary>
    public class AudioSource : Behaviour
    {
        bool m_Playing, m_Paused;
        float m_Start;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public float dopplerLevel { get; set; } = 1f;
        public float spread { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool bypassEffects { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool ignoreListenerVolume { get; set; }

        float Elapsed { get { return (Time.realtimeSinceStartup - m_Start) * Math.Abs(pitch); } }

        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused) return false;
                if (!loop && clip != null && clip.length > 0 && Elapsed >= clip.length) m_Playing = false;
                return m_Playing;
            }
        }

        public float time
        {
            get { return m_Playing && clip != null && clip.length > 0 ? (loop ? Elapsed % clip.length : Math.Min(Elapsed, clip.length)) : 0f; }
            set { m_Start = Time.realtimeSinceStartup - value / Math.Max(0.0001f, Math.Abs(pitch)); }
        }

        public void Play() { m_Playing = true; m_Paused = false; m_Start = Time.realtimeSinceStartup; }
        /// <summary>
        /// The delay is ignored here and play state starts at once, unlike Unity, which starts the
        /// clip after the delay; PlayDelayed below does the same.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        /// <summary>
        /// Both overloads do nothing here and isPlaying is unchanged, whereas Unity plays the clip
        /// once on this source.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_Playing = false; m_Paused = false; }
        public void Pause() { if (m_Playing) m_Paused = true; }
        public void UnPause() { m_Paused = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public static class Microphone
    {
        public static string[] devices { get { return new string[0]; } }
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) { return AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false); }
        public static void End(string deviceName) { }
        public static bool IsRecording(string deviceName) { return false; }
        public static int GetPosition(string deviceName) { return 0; }
    }
}
