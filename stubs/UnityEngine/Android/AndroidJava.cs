// Stand-in for the Unity engine: AndroidJavaObject/AndroidJavaClass, the phone platform answering plainly without a device (each call is logged).
using System;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string m_Class;

        /// <summary>
        /// The arguments are ignored and no Java object is created, unlike Unity, which constructs
        /// an instance of the named Java class with them.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            m_Class = className ?? "";
        }

        /// <summary>
        /// This does nothing here, while Unity releases the Java reference the object holds.
        /// </summary>
        public void Dispose() { }
        /// <summary>
        /// Both raw pointers are always zero here, where Unity gives the JNI references.
        /// </summary>
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }

        public void Call(string methodName, params object[] args) { Answer<object>(methodName, args, false); }
        public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName, args, false); }
        public void CallStatic(string methodName, params object[] args) { Answer<object>(methodName, args, true); }
        public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName, args, true); }
        public T Get<T>(string fieldName) { return Answer<T>(fieldName, null, false); }
        /// <summary>
        /// Set and SetStatic only log, so no value can be read back, while Unity writes the Java
        /// field.
        /// </summary>
        public void Set<T>(string fieldName, T val) { Log("set " + fieldName, new object[] { val }); }
        public T GetStatic<T>(string fieldName) { return Answer<T>(fieldName, null, true); }
        public void SetStatic<T>(string fieldName, T val) { Log("set static " + fieldName, new object[] { val }); }

        void Log(string what, object[] args)
        {
            Debug.Log("[Android] " + m_Class + "." + what + "(" + (args != null ? string.Join(", ", Array.ConvertAll(args, a => a != null ? a.ToString() : "null")) : "") + ")");
        }

        /// <summary>A stable id derived from this machine.</summary>
        internal static string DeviceId()
        {
            uint h = 2166136261;
            foreach (char c in Environment.MachineName + Environment.UserName) { h ^= c; h *= 16777619; }
            return h.ToString("x8");
        }

        /// <summary>
        /// Every Call, CallStatic, Get and GetStatic ends here. The name is answered from this
        /// machine by Plain instead of by invoking the Java member as Unity does. An unknown name,
        /// or a result that cannot be converted to T, gives default(T).
        /// </summary>
        T Answer<T>(string name, object[] args, bool isStatic)
        {
            Log(name, args);
            object r = Plain(name ?? "", args, typeof(T));
            if (r is T) return (T)r;
            if (r != null)
            {
                try { return (T)Convert.ChangeType(r, typeof(T)); } catch (Exception) { }
            }
            return default(T);
        }

        static string s_Clipboard = "";

        static string Arg(object[] args, int i) { return args != null && args.Length > i && args[i] != null ? args[i].ToString() : null; }
        static double Num(object[] args, int i) { return args != null && args.Length > i && args[i] != null ? Convert.ToDouble(args[i]) : 0; }

        static long FreeDisk()
        {
            try { return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Application.persistentDataPath))).AvailableFreeSpace; }
            catch (Exception) { return 0; }
        }

        static long TotalMemory() { return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes; }

        // The answers the stand-in gives (from this machine, without a device); unknown calls answer default.
        object Plain(string name, object[] args, Type t)
        {
            string n = name.ToLowerInvariant();
            switch (n)
            {
                case "currentactivity": return new AndroidJavaObject("android.app.Activity");
                case "copytoclipboard": s_Clipboard = Arg(args, 0) ?? ""; return null;
                case "gettextformclipboard": return s_Clipboard;
                case "getnumberofcpucores": return Environment.ProcessorCount;
                case "getcpumaxfreqkhz":
                    {
                        const string f = "/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq";
                        int khz;
                        return File.Exists(f) && int.TryParse(File.ReadAllText(f).Trim(), out khz) ? khz : 0;
                    }
                case "getnativeheapallocatesize": return GC.GetTotalMemory(false);
                case "getnativeheapsize": return TotalMemory();
                case "getnativeheapfreesize":
                case "getvailmemory": return Math.Max(0L, TotalMemory() - GC.GetTotalMemory(false));
                case "getsdcardrootpath": return Application.persistentDataPath;
                case "getsdcardavailalesize": return FreeDisk();
                case "checksdcardusable": return true;
                case "iswificonnected": return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
                case "is2gconnected": case "is3gconnected": return false;
                case "is4gconnected": return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
                case "getscreenwidth": case "getscreenmetricswidth": return (float)Screen.width;
                case "getscreenheight": case "getscreenmetricsheight": return (float)Screen.height;
                case "getdpi": return (int)Screen.dpi;
                case "getscreeninches":
                    {
                        float dpi = Screen.dpi > 0 ? Screen.dpi : 160f;
                        return (float)(Math.Sqrt((double)Screen.width * Screen.width + (double)Screen.height * Screen.height) / dpi);
                    }
                case "getmacaddress": return "02:00:00:00:00:00";
                case "getsdkversion": return Environment.OSVersion.Version.Major.ToString();
                case "getandroidversion": return Environment.OSVersion.VersionString;
                case "getdevicemodel": return Environment.MachineName;
                case "getmanufacturer": return Environment.OSVersion.Platform.ToString();
                case "getostype": return "android";
                case "getpkgname": case "getpackagename": return Application.identifier;
                case "getbatterylevel": return 100;
                case "isfileexist":
                    {
                        string f = Arg(args, 0);
                        return f != null && (File.Exists(f) || File.Exists(Path.Combine(Application.streamingAssetsPath, f)));
                    }
                case "readbytesfromassets":
                    {
                        string f = Arg(args, 0);
                        if (f == null) return null;
                        string p = Path.Combine(Application.streamingAssetsPath, f);
                        return File.Exists(p) ? File.ReadAllBytes(p) : null;
                    }
                case "resizejpegimage":
                    {
                        // No image scaler without the device: the picture is copied as it is.
                        string src = Arg(args, 0), dst = Arg(args, 1);
                        if (src == null || dst == null || !File.Exists(src)) return false;
                        File.Copy(src, dst, true);
                        return true;
                    }
                case "getlatitude": case "getlongitude": return 0.0;
                case "ispendingupdate": return false;
                case "calcgpsdistance":
                    {
                        // Great-circle distance in metres between (lat1, lon1) and (lat2, lon2).
                        double la1 = Num(args, 0) * Math.PI / 180, lo1 = Num(args, 1) * Math.PI / 180, la2 = Num(args, 2) * Math.PI / 180, lo2 = Num(args, 3) * Math.PI / 180;
                        double h = Math.Pow(Math.Sin((la2 - la1) / 2), 2) + Math.Cos(la1) * Math.Cos(la2) * Math.Pow(Math.Sin((lo2 - lo1) / 2), 2);
                        return 2 * 6371000.0 * Math.Asin(Math.Min(1, Math.Sqrt(h)));
                    }
                case "clearcache": return 0;
            }
            if (t == typeof(string) && (n.Contains("deviceid") || n.Contains("androidid") || n.Contains("imei") || n.Contains("uuid"))) return DeviceId();
            if (t == typeof(string) && (n.Contains("path") || n.Contains("dir"))) return Application.persistentDataPath;
            return null;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }
    }

    public static class AndroidJNI
    {
        /// <summary>
        /// Both only return 0, and nothing is attached to or detached from a Java VM as in Unity.
        /// </summary>
        public static int AttachCurrentThread() { return 0; }
        public static int DetachCurrentThread() { return 0; }
    }
}
