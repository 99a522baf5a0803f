// Stand-in for the Unity engine: Debug, Application (+ delegates), PlayerPrefs, Screen, SystemInfo, Random, LayerMask, StackTraceUtility, ColorUtility, Profiler and their enums.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18
    }

    public static class Debug
    {
        static readonly object s_Lock = new object();

        /// <summary>
        /// Read from the UNITY_DEBUG_BUILD environment variable here, whereas Unity reports whether
        /// the player was built as a development build.
        /// </summary>
        public static bool isDebugBuild { get { return Environment.GetEnvironmentVariable("UNITY_DEBUG_BUILD") == "1"; } }
        public static bool developerConsoleVisible { get; set; }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        /// <summary>
        /// Every overload with a context object ignores it here; Unity uses it to point at that
        /// object in the Editor.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message, null); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args), null); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, string.Format(format, args), null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, null); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), null); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, null); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context)
        {
            if (exception == null) return;
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty);
        }
        public static void LogAssertion(object message) { Write(LogType.Assert, message, null); }
        public static void LogAssertionFormat(string format, params object[] args) { Write(LogType.Assert, string.Format(format, args), null); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, null); }
        public static void Assert(bool condition, string message) { if (!condition) Write(LogType.Assert, message, null); }
        public static void Assert(bool condition, object message, Object context) { if (!condition) Write(LogType.Assert, message, null); }
        public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) Write(LogType.Assert, string.Format(format, args), null); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }
        public static void ClearDeveloperConsole() { }

        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            lock (s_Lock)
            {
                TextWriter w = type == LogType.Log ? Console.Out : Console.Error;
                string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "[Warning] " : "[" + type + "] ";
                w.WriteLine(prefix + text);
                if (type == LogType.Exception && !string.IsNullOrEmpty(stackTrace)) w.WriteLine(stackTrace);
            }
            if (Application.HasLogHandlers)
            {
                if (stackTrace == null) stackTrace = new StackTrace(2, true).ToString();
                Application.RaiseLog(text, stackTrace, type);
            }
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event LowMemoryCallback lowMemory;
        public static event Action quitting;
        public static event Func<bool> wantsToQuit;
        public static event Action<bool> focusChanged;
        static LogCallback s_RegisteredHandler;
        static LogCallback s_RegisteredHandlerThreaded;
        [ThreadStatic] static bool t_InLogHandler;

        internal static bool HasLogHandlers
        {
            get { return logMessageReceived != null || logMessageReceivedThreaded != null || s_RegisteredHandler != null || s_RegisteredHandlerThreaded != null; }
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (t_InLogHandler) return;
            t_InLogHandler = true;
            try
            {
                // logMessageReceived only on the main thread (the one running the frames), as in Unity.
                bool main = EngineLoop.IsMainThread;
                foreach (LogCallback cb in new LogCallback[] { main ? s_RegisteredHandler : null, main ? logMessageReceived : null, s_RegisteredHandlerThreaded, logMessageReceivedThreaded })
                {
                    if (cb == null) continue;
                    try { cb(condition, stackTrace, type); }
                    catch (Exception e) { Console.Error.WriteLine("[Exception] in log handler: " + e); }
                }
            }
            finally { t_InLogHandler = false; }
        }

        internal static void RaiseQuitting()
        {
            if (quitting != null) quitting();
        }

        [Obsolete("use logMessageReceived")]
        public static void RegisterLogCallback(LogCallback handler) { s_RegisteredHandler = handler; }
        [Obsolete("use logMessageReceivedThreaded")]
        public static void RegisterLogCallbackThreaded(LogCallback handler) { s_RegisteredHandlerThreaded = handler; }

        // ---- paths ----
        static string s_StreamingAssets;

        /// <summary>
        /// Looks first at UNITY_STREAMING_ASSETS, then for a StreamingAssets folder in the current
        /// or base directory or any of their parents; Unity instead fixes this folder inside the
        /// build's data folder.
        /// </summary>
        static string FindStreamingAssets()
        {
            if (s_StreamingAssets != null) return s_StreamingAssets;
            string env = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS");
            if (!string.IsNullOrEmpty(env)) return s_StreamingAssets = Path.GetFullPath(env);
            foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string candidate = Path.Combine(d.FullName, "StreamingAssets");
                    if (Directory.Exists(candidate)) return s_StreamingAssets = candidate;
                }
            }
            return Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");
        }

        static string EnsureDir(string path)
        {
            try { Directory.CreateDirectory(path); } catch (Exception) { }
            return path;
        }

        public static string streamingAssetsPath { get { return FindStreamingAssets(); } }
        public static string dataPath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
                if (!string.IsNullOrEmpty(env)) return Path.GetFullPath(env);
                return Path.GetDirectoryName(FindStreamingAssets());
            }
        }
        /// <summary>
        /// Defaults to a persistent folder under the current directory and creates it, unlike
        /// Unity, which uses a per-user folder named after the company and product.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_PATH");
                return EnsureDir(!string.IsNullOrEmpty(env) ? Path.GetFullPath(env) : Path.Combine(Directory.GetCurrentDirectory(), "persistent"));
            }
        }
        public static string temporaryCachePath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("UNITY_TEMP_CACHE_PATH");
                return EnsureDir(!string.IsNullOrEmpty(env) ? Path.GetFullPath(env) : Path.Combine(Directory.GetCurrentDirectory(), "cache"));
            }
        }

        // ---- platform and state ----
        public static RuntimePlatform platform
        {
            // Taken from UNITY_PLATFORM, parsed without regard to case, else LinuxPlayer; Unity
            // reports the platform it actually runs on.
            get
            {
                RuntimePlatform p;
                string env = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
                if (!string.IsNullOrEmpty(env) && Enum.TryParse(env, true, out p)) return p;
                return RuntimePlatform.LinuxPlayer;
            }
        }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { RuntimePlatform p = platform; return p == RuntimePlatform.Android || p == RuntimePlatform.IPhonePlayer; } }
        public static bool isConsolePlatform { get { return false; } }
        /// <summary>
        /// Always true here, whereas Unity reports whether the application window has focus.
        /// </summary>
        public static bool isFocused { get { return true; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
        public static NetworkReachability internetReachability
        {
            get
            {
                NetworkReachability r;
                string env = Environment.GetEnvironmentVariable("UNITY_INTERNET_REACHABILITY");
                return !string.IsNullOrEmpty(env) && Enum.TryParse(env, true, out r) ? r : NetworkReachability.ReachableViaLocalAreaNetwork;
            }
        }
        /// <summary>
        /// Only Chinese cultures, English cultures and the invariant culture are mapped, and every
        /// other culture gives Unknown, while Unity maps many more languages.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string n = CultureInfo.CurrentCulture.Name;
                if (n.StartsWith("zh")) return n.Contains("TW") || n.Contains("HK") || n.Contains("Hant") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                if (n.StartsWith("en") || n.Length == 0) return SystemLanguage.English;
                return SystemLanguage.Unknown;
            }
        }
        public static string version { get { return Environment.GetEnvironmentVariable("UNITY_APP_VERSION") ?? "1.0"; } }
        public static string identifier { get { return Environment.GetEnvironmentVariable("UNITY_APP_IDENTIFIER") ?? "com.example.client"; } }
        public static string bundleIdentifier { get { return identifier; } }
        /// <summary>
        /// Fixed values here, whereas Unity returns the names set in the project's settings and the
        /// engine's own version.
        /// </summary>
        public static string productName { get { return "Client"; } }
        public static string companyName { get { return "DefaultCompany"; } }
        public static string unityVersion { get { return "5.6.7f1"; } }
        public static string cloudProjectId { get { return string.Empty; } }
        public static bool genuine { get { return true; } }
        public static bool genuineCheckAvailable { get { return false; } }

        /// <summary>
        /// Only logs the address here; Unity opens it with the system's handler, such as a browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
        public static void Quit() { Quit(0); }
        public static void Quit(int exitCode)
        {
            if (wantsToQuit != null)
                foreach (Func<bool> f in wantsToQuit.GetInvocationList()) if (!f()) return;
            EngineLoop.Quit();
        }
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod)
        {
            if (delegateMethod != null) delegateMethod(string.Empty, false, "not supported");
            return false;
        }
        public static void RaiseLowMemory() { if (lowMemory != null) lowMemory(); }
        internal static void RaiseFocus(bool focus) { if (focusChanged != null) focusChanged(focus); }
    }

    // Preferences kept as a JSON file under persistentDataPath.
    public static class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, object> s_Values;

        /// <summary>
        /// Stored as PlayerPrefs.json under persistentDataPath, not where Unity keeps preferences
        /// on each platform.
        /// </summary>
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                try
                {
                    if (File.Exists(FilePath))
                    {
                        using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(FilePath)))
                        {
                            foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                            {
                                JsonElement t = p.Value.GetProperty("t"), v = p.Value.GetProperty("v");
                                switch (t.GetString())
                                {
                                    case "i": s_Values[p.Name] = v.GetInt32(); break;
                                    case "f": s_Values[p.Name] = v.GetSingle(); break;
                                    default: s_Values[p.Name] = v.GetString(); break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot read " + FilePath + ": " + e.Message); }
                return s_Values;
            }
        }

        /// <summary>
        /// Each Set rewrites the whole file at once, unlike Unity, which keeps changes in memory
        /// until Save is called or the application quits.
        /// </summary>
        static void Put(string key, object value)
        {
            lock (s_Lock) { Values[key] = value; Save(); }
        }
        static T Get<T>(string key, T defaultValue)
        {
            lock (s_Lock)
            {
                object v;
                return key != null && Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
            }
        }

        public static void SetInt(string key, int value) { Put(key, value); }
        public static void SetFloat(string key, float value) { Put(key, value); }
        public static void SetString(string key, string value) { Put(key, value ?? string.Empty); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static bool HasKey(string key) { lock (s_Lock) return key != null && Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (s_Lock) { if (Values.Remove(key)) Save(); } }
        public static void DeleteAll() { lock (s_Lock) { Values.Clear(); Save(); } }

        public static void Save()
        {
            lock (s_Lock)
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
                        {
                            w.WriteStartObject();
                            foreach (KeyValuePair<string, object> kv in Values)
                            {
                                w.WriteStartObject(kv.Key);
                                if (kv.Value is int) { w.WriteString("t", "i"); w.WriteNumber("v", (int)kv.Value); }
                                else if (kv.Value is float) { w.WriteString("t", "f"); w.WriteNumber("v", (float)kv.Value); }
                                else { w.WriteString("t", "s"); w.WriteString("v", (string)kv.Value); }
                                w.WriteEndObject();
                            }
                            w.WriteEndObject();
                        }
                        File.WriteAllBytes(FilePath, ms.ToArray());
                    }
                }
                catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot write " + FilePath + ": " + e.Message); }
            }
        }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>
    /// Reports 1280 by 720 at 60 Hz until SetResolution is called, with the same size for safeArea
    /// and the only entry in resolutions; Unity reports the real display.
    /// </summary>
    public static class Screen
    {
        static int s_Width = 1280, s_Height = 720;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        public static float dpi { get; set; } = 160f;
        public static bool fullScreen { get; set; } = true;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static Rect safeArea { get { return new Rect(0f, 0f, s_Width, s_Height); } }
        public static Resolution currentResolution { get { return new Resolution { width = s_Width, height = s_Height, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new Resolution[] { currentResolution }; } }
        public static bool showCursor { get; set; } = true;
        public static void SetResolution(int width, int height, bool fullscreen) { s_Width = width; s_Height = height; fullScreen = fullscreen; }
        /// <summary>
        /// The preferred refresh rate is ignored here, and currentResolution stays at 60 Hz.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) { SetResolution(width, height, fullscreen); }
    }

    public static class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";

        static string ReadFirst(string path)
        {
            try { return File.Exists(path) ? File.ReadAllText(path).Trim() : null; } catch (Exception) { return null; }
        }
        static string ProcField(string file, string key)
        {
            try
            {
                foreach (string line in File.ReadLines(file))
                    if (line.StartsWith(key))
                    {
                        int i = line.IndexOf(':');
                        if (i >= 0) return line.Substring(i + 1).Trim();
                    }
            }
            catch (Exception) { }
            return null;
        }

        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int processorFrequency
        {
            get
            {
                string mhz = ProcField("/proc/cpuinfo", "cpu MHz");
                double v;
                return mhz != null && double.TryParse(mhz, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? (int)v : 0;
            }
        }
        public static string processorType { get { return ProcField("/proc/cpuinfo", "model name") ?? RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int systemMemorySize
        {
            get
            {
                string kb = ProcField("/proc/meminfo", "MemTotal");
                long v;
                if (kb != null && long.TryParse(kb.Split(' ')[0], out v)) return (int)(v / 1024);
                return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
            }
        }
        public static string deviceModel { get { return ReadFirst("/sys/devices/virtual/dmi/id/product_name") ?? "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceUniqueIdentifier { get { return ReadFirst("/etc/machine-id") ?? ReadFirst("/var/lib/dbus/machine-id") ?? Environment.MachineName; } }
        public static DeviceType deviceType { get { return Application.isMobilePlatform ? DeviceType.Handheld : DeviceType.Desktop; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        /// <summary>
        /// These graphics and capability values are fixed here rather than queried from the device
        /// as Unity does.
        /// </summary>
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return "Null"; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
        public static int graphicsMemorySize { get { return 512; } }
        public static int graphicsShaderLevel { get { return 30; } }
        public static bool graphicsMultiThreaded { get { return false; } }
        public static int maxTextureSize { get { return 4096; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static int supportsStencil { get { return 1; } }
        public static bool supportsShadows { get { return true; } }
        public static bool supportsInstancing { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsVibration { get { return false; } }
        public static float batteryLevel { get { return -1f; } }
        /// <summary>
        /// Both report every format as supported, whereas Unity answers for the actual graphics
        /// device.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
        public static bool SupportsTextureFormat(TextureFormat format) { return true; }
    }

    public static class Random
    {
        /// <summary>
        /// System.Random gives different sequences from Unity's generator, so a given seed does not
        /// reproduce Unity's numbers.
        /// </summary>
        static System.Random s_Rng = new System.Random();
        static readonly object s_Lock = new object();

        public static int seed { set { InitState(value); } }
        public static void InitState(int seed) { lock (s_Lock) s_Rng = new System.Random(seed); }

        public static float value { get { lock (s_Lock) return (float)s_Rng.NextDouble(); } }
        /// <summary>
        /// NextDouble stays below 1, so max is never returned, while Unity's float Range and value
        /// include the upper bound.
        /// </summary>
        public static float Range(float min, float max) { lock (s_Lock) return min + (float)s_Rng.NextDouble() * (max - min); }
        public static int Range(int min, int max)
        {
            if (min >= max) return min;
            lock (s_Lock) return s_Rng.Next(min, max);
        }
        public static Vector2 insideUnitCircle
        {
            get
            {
                float a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(value);
                return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r);
            }
        }
        public static Vector3 onUnitSphere
        {
            get
            {
                float z = Range(-1f, 1f), a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(1f - z * z);
                return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z);
            }
        }
        public static Vector3 insideUnitSphere { get { return onUnitSphere * Mathf.Pow(value, 1f / 3f); } }
        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
        public static Color ColorHSV() { return Color.HSVToRGB(value, value, value); }
    }

    public struct LayerMask
    {
        static readonly string[] s_Names = new string[32];

        /// <summary>
        /// Names are read once here; Unity takes layer names from the project's tag and layer
        /// settings.
        /// </summary>
        static LayerMask()
        {
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
            // The project's layers 8-31: its settings file, "<number> <name>" a line.
            string file = Path.Combine(Application.streamingAssetsPath, "settings", "layers.txt");
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string l = line.Trim();
                int sp = l.IndexOf(' '), n;
                if (l.Length == 0 || l[0] == '#' || sp < 0 || !int.TryParse(l.Substring(0, sp), out n) || n < 8 || n > 31) continue;
                s_Names[n] = l.Substring(sp + 1).Trim();
            }
        }

        int m_Mask;
        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < 32; i++) if (s_Names[i] != null && s_Names[i] == layerName) return i;
            return -1;
        }
        public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? s_Names[layer] ?? string.Empty : string.Empty; }
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            if (layerNames == null) return 0;
            foreach (string n in layerNames)
            {
                int l = NameToLayer(n);
                if (l != -1) mask |= 1 << l;
            }
            return mask;
        }
    }

    public static class StackTraceUtility
    {
        public static string ExtractStackTrace() { return new StackTrace(1, true).ToString(); }
        public static string ExtractStringFromException(object exception)
        {
            Exception e = exception as Exception;
            return e == null ? string.Empty : e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
        }
    }

    public static class ColorUtility
    {
        static readonly Dictionary<string, Color32> s_Named = new Dictionary<string, Color32>(StringComparer.OrdinalIgnoreCase)
        {
            { "red", new Color32(255, 0, 0, 255) }, { "cyan", new Color32(0, 255, 255, 255) }, { "blue", new Color32(0, 0, 255, 255) },
            { "darkblue", new Color32(0, 0, 160, 255) }, { "lightblue", new Color32(173, 216, 230, 255) }, { "purple", new Color32(128, 0, 128, 255) },
            { "yellow", new Color32(255, 255, 0, 255) }, { "lime", new Color32(0, 255, 0, 255) }, { "fuchsia", new Color32(255, 0, 255, 255) },
            { "white", new Color32(255, 255, 255, 255) }, { "silver", new Color32(192, 192, 192, 255) }, { "grey", new Color32(128, 128, 128, 255) },
            { "black", new Color32(0, 0, 0, 255) }, { "orange", new Color32(255, 165, 0, 255) }, { "brown", new Color32(165, 42, 42, 255) },
            { "maroon", new Color32(128, 0, 0, 255) }, { "green", new Color32(0, 128, 0, 255) }, { "olive", new Color32(128, 128, 0, 255) },
            { "navy", new Color32(0, 0, 128, 255) }, { "teal", new Color32(0, 128, 128, 255) }, { "aqua", new Color32(0, 255, 255, 255) },
            { "magenta", new Color32(255, 0, 255, 255) },
        };

        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(0f, 0f, 0f, 1f);
            if (string.IsNullOrEmpty(htmlString)) return false;
            if (htmlString[0] != '#')
            {
                Color32 c32;
                if (!s_Named.TryGetValue(htmlString, out c32)) return false;
                color = c32;
                return true;
            }
            string h = htmlString.Substring(1);
            foreach (char ch in h) if (!Uri.IsHexDigit(ch)) return false;
            byte r, g, b, a = 255;
            switch (h.Length)
            {
                case 3:
                case 4:
                    r = (byte)(Convert.ToByte(h.Substring(0, 1), 16) * 17);
                    g = (byte)(Convert.ToByte(h.Substring(1, 1), 16) * 17);
                    b = (byte)(Convert.ToByte(h.Substring(2, 1), 16) * 17);
                    if (h.Length == 4) a = (byte)(Convert.ToByte(h.Substring(3, 1), 16) * 17);
                    break;
                case 6:
                case 8:
                    r = Convert.ToByte(h.Substring(0, 2), 16);
                    g = Convert.ToByte(h.Substring(2, 2), 16);
                    b = Convert.ToByte(h.Substring(4, 2), 16);
                    if (h.Length == 8) a = Convert.ToByte(h.Substring(6, 2), 16);
                    break;
                default:
                    return false;
            }
            color = new Color32(r, g, b, a);
            return true;
        }
        public static string ToHtmlStringRGB(Color color)
        {
            Color32 c = color;
            return string.Format("{0:X2}{1:X2}{2:X2}", c.r, c.g, c.b);
        }
        public static string ToHtmlStringRGBA(Color color)
        {
            Color32 c = color;
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", c.r, c.g, c.b, c.a);
        }
    }
}

namespace UnityEngine.Profiling
{
    // Memory figures from the .NET runtime.
    public static class Profiler
    {
        public static bool enabled { get; set; }
        public static uint usedHeapSize { get { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); } }
        public static long usedHeapSizeLong { get { return GC.GetTotalMemory(false); } }
        /// <summary>
        /// Always 0 here, unlike Unity, which reports the memory used by the object.
        /// </summary>
        public static int GetRuntimeMemorySize(Object o) { return 0; }
        public static long GetRuntimeMemorySizeLong(Object o) { return 0; }
        public static uint GetMonoHeapSize() { return (uint)Math.Min(uint.MaxValue, GC.GetGCMemoryInfo().HeapSizeBytes); }
        public static long GetMonoHeapSizeLong() { return GC.GetGCMemoryInfo().HeapSizeBytes; }
        public static uint GetMonoUsedSize() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
        public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
        /// <summary>
        /// Both figures come from the process working set, so total allocated and total reserved
        /// come out the same, unlike Unity's separate counters.
        /// </summary>
        public static uint GetTotalAllocatedMemory() { return (uint)Math.Min(uint.MaxValue, Environment.WorkingSet); }
        public static long GetTotalAllocatedMemoryLong() { return Environment.WorkingSet; }
        public static uint GetTotalReservedMemory() { return (uint)Math.Min(uint.MaxValue, Environment.WorkingSet); }
        public static long GetTotalReservedMemoryLong() { return Environment.WorkingSet; }
        public static uint GetTotalUnusedReservedMemory() { return 0; }
        public static long GetTotalUnusedReservedMemoryLong() { return 0; }
        /// <summary>
        /// Sampling does nothing here; Unity records these markers in the profiler when it is
        /// enabled.
        /// </summary>
        public static void BeginSample(string name) { }
        public static void BeginSample(string name, Object targetObject) { }
        public static void EndSample() { }
    }
}
