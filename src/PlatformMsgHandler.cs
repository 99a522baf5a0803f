// Platform bridges: PlatformMsgHandler, PlatformSDK, UIInterface (iOS native UI), QKeyboard, CSSleepManager.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using LuaInterface;
using UnityEngine;

public class PlatformMsgHandler : MonoBehaviour
{
    public static bool is_open_buggly = false;
    public static bool is_open_TestinCrash = false;
    public static bool is_open_qdcrash = false;
    public static bool is_pop_window = true;

    private static PlatformMsgHandler s_instance;
    private static LuaFunction s_http_callback;

    // The receiver object the platform side sends its messages to.
    public static void Init()
    {
        if (s_instance != null)
            return;
        GameObject go = new GameObject("PlatformMsgHandler");
        DontDestroyOnLoad(go);
        s_instance = go.AddComponent<PlatformMsgHandler>();
        QLog.Log("PlatformMsgHandler Init");
    }

    public static PlatformMsgHandler GetInstance()
    {
        if (s_instance == null)
            Init();
        return s_instance;
    }

    // Crash reporting SDK: there is none here, so the switch is only logged.
    public static void InitBugly()
    {
        QLog.Log("PlatformMsgHandler InitBugly (no crash SDK on this platform)");
    }

    // The Lua function that receives the platform's answer to an HTTP GET (HttpManager).
    public static void SetHttpCallBack(LuaFunction callBack)
    {
        s_http_callback = callBack;
    }

    // First-start event for the platform's statistics.
    public static void WebLog()
    {
        QLog.Log("[KeyPath] PlatformMsgHandler WebLog first enter game");
    }

    // Message from the platform side with the body of the HTTP GET it ran ("error" on failure).
    public void OnHttpResponse(string response)
    {
        LuaFunction callback = s_http_callback;
        if (callback == null)
            return;
        bool failed = string.IsNullOrEmpty(response) || response == "error";
        if (failed)
            response = string.Empty;
        callback.Call<int, string, int, bool>(failed ? -1 : 0, response, response.Length, true);
    }

    // Uploads this run's log file (and the previous one) to the log URL from the mobile config.
    public void StartPostUpload(string platUserName)
    {
        string url = ClientInfo.upLoad_clientLog_url;
        if (string.IsNullOrEmpty(url))
        {
            QLog.LogWarning("StartPostUpload: no upLoad_clientLog_url");
            return;
        }
        string logFile = Util.GetWritablePath(QLog.LogFileName);
        string lastLogFile = Util.GetWritablePath("last_" + QLog.LogFileName);
        bool withLast = ClientInfo.upLoad_last_clientLog_flag;
        Thread t = new Thread(() =>
        {
            Upload(url, logFile, platUserName);
            if (withLast)
                Upload(url, lastLogFile, platUserName);
        });
        t.IsBackground = true;
        t.Start();
    }

    private static void Upload(string url, string file, string userName)
    {
        if (!File.Exists(file))
            return;
        try
        {
            // The log writer keeps the file open, so a copy is sent.
            string copy = file + ".upload";
            File.Copy(file, copy, true);
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("user_name", userName ?? string.Empty);
            nvc.Add("device_model", SystemInfo.deviceModel);
            Singleton<HttpAccessor>.Instance.HttpUploadFile(url, copy, "file", "text/plain", nvc, null);
            File.Delete(copy);
        }
        catch (Exception e)
        {
            QLog.LogWarning("StartPostUpload {0} failed: {1}", file, e.Message);
        }
    }
}

// The platform SDK (login, channel...): without a platform behind it every call answers empty.
public class PlatformSDK : Singleton<PlatformSDK>
{
    public string CallPlatformFunc(string funcName, string param1, string param2)
    {
        QLog.Log("PlatformSDK.CallPlatformFunc {0}({1}, {2})", funcName, param1, param2);
        return string.Empty;
    }
}

// Native UI calls of the iOS build; plain here.
public class UIInterface
{
    private static string s_clipboard = string.Empty;

    public static void copyToClipBoard(string text)
    {
        s_clipboard = text ?? string.Empty;
    }

    public static string getTextFormClipBoard()
    {
        return s_clipboard;
    }

    public static int getBatteryLevel()
    {
        return 100;
    }

    public static void OpenBowser(string url)
    {
        Application.OpenURL(url);
    }
}

// Screen size handed to the soft keyboard code.
public class QKeyboard
{
    public static int screenWidth;
    public static int screenHeight;

    public static void SetUIScreenSize()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;
    }
}

// Ticked by xClientProxy each frame; nothing sleeps in this build.
public class CSSleepManager
{
    private static CSSleepManager s_instance;

    public static CSSleepManager GetInstance()
    {
        if (s_instance == null)
            s_instance = new CSSleepManager();
        return s_instance;
    }

    public void OnTick()
    {
    }
}
