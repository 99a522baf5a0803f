/*
 * Static utilities for UI code. The Log methods forward to delegates that can be assigned from
 * outside and do nothing while those delegates are null. The class also holds Lua-bridge delegate
 * fields, profiler flags, a camera debug toggle, hierarchy-path and call-stack helpers, and
 * LogMaintain, which posts a message to a server depending on the audit state.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIHelper
{
    [DoNotToLua]
    public static int version = 38074;
    /// <summary>
    /// Nothing in this class invokes doLuaString or callLuaFunction; they only hold whatever is
    /// assigned.
    /// </summary>
    public static DoLuaString doLuaString = null;
    public static CallLuaFunction callLuaFunction = null;
    public static bool createContent = false;
    public delegate void QLog(string log, params object[] args);
    public static QLog log = null;
    public static QLog logError = null;
    public static QLog logWarning = null;
    public static QLog logDebug = null;
    //UI相机;
    [DoNotToLua]
    public static Camera uiCamera = null;
    public delegate void QIfLog(string log, params object[] args);
    [DoNotToLua]
    public static QIfLog ifLog = null;
    public static bool openInterceptChar = false;
    public static bool openUIProfiler = false;
    public static bool openDetailProfiler = false;
    public static bool openPanelProfiler = false;
    public static bool openUIRectProfiler = false;
    public static bool openUIRichLabelProfiler = false;
    public static bool UIUseAsynDecode = false;
    public static void Log(string log, params object[] args)
    {
        
        if (UIHelper.log != null)
        {
            UIHelper.log(log, args);
        }
        
    }

    static GameObject uiRoot = null;

    public delegate object[] DoLuaString(string str);

    public delegate object[] CallLuaFunction(object lf, params object[] args);
    /// <summary>
    /// Reads and writes the debug flag of the UICamera component on uiCamera. It returns false, or
    /// ignores the write, when either is missing.
    /// </summary>
    public static bool debugCamera
    {
        get
        {
            if(uiCamera != null && uiCamera.GetComponent<UICamera>() != null)
            {
                return uiCamera.GetComponent<UICamera>().debug;
            }
            return false;
        }
        set
        {
            if(uiCamera != null && uiCamera.GetComponent<UICamera>() != null)
            {
                uiCamera.GetComponent<UICamera>().debug = value;
            }
        }
    }
    public static void IfLog(string log, params object[] args)
    {

        if (UIHelper.ifLog != null)
        {
            UIHelper.ifLog(log, args);
        }

    }

    public static void LogWarning(string log, params object[] args)
    {
        
        if (logWarning != null)
        {
            logWarning(log, args);
        }
        
    }

    public static void LogError(string log, params object[] args)
    {
        
        if (logError != null)
        {
            logError(log, args);
        }

    }

    public static void LogDebug(string log, params object[] args)
    {
        
        if (logDebug != null)
        {
            logDebug(log, args);
        }

    }

    public static void LogMaintain(string log, params object[] args)
    {
        // Empty or null messages are dropped before any lookup.
        if (string.IsNullOrEmpty(log))
        {
            return;
        }

        // A message is sent only when the audit state is neither NotSure nor NotAudit.
        if (AuditManager.Instance.AuditState != AuditState.NotSure &&  AuditState.NotAudit != AuditManager.Instance.AuditState)
        {
            // The server base address comes from the plat_url field of the Lua
            // PlatformTable.common table.
            string plat_url = LuaScriptMgr.Instance.GetLuaTable("PlatformTable.common")["plat_url"].ToString();
            string url = string.Format("{0}/api/log_maintain.php", plat_url);
            WWWForm form = new WWWForm();
            form.AddField("log", log);
            try
            {
                // Constructing the WWW starts the POST; the request is not awaited, and its result
                // is never read.
                WWW www = new WWW(url, form);
            }
            catch (Exception e)
            {
                UIHelper.log((e != null ? e.Message : "<null>"));
            }


        }
    }

    public static Vector2 GetLastTouchPosition()
    {
        return UICamera.lastEventPosition;
    }

    /// <summary>
    /// Builds a caller chain from the stack. Frames go from the caller outward, and each name is
    /// prepended, so the outermost method comes first. For example, frames Inner and then Outer
    /// give "Outer()-&gt;Inner()" once the trailing "-&gt;" is trimmed.
    /// </summary>
    public static string GetStackTraceModelName()
    {
        System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
        System.Diagnostics.StackFrame[] sf = st.GetFrames();
        string innerfunction = "ResponseWrite,ResponseWriteError,";
        string methodNameFull = string.Empty;
        string methodName = string.Empty;
        // Index 1 skips this method's own frame.
        for (int i = 1; i < sf.Length; i++)
        {
            // The walk stops at the first frame whose IL offset is unavailable.
            if(sf[i].GetILOffset() == -1)
            {
                break;
            }
            methodName = sf[i].GetMethod().Name;
            // Contains on the joined string is a substring test, so any method name that appears
            // inside it is also skipped.
            if (innerfunction.Contains(methodName))
            {
                continue;
            }
            methodNameFull = methodName + "()->" + methodNameFull;
        }
        st = null;
        sf = null;
        methodName = null;

        innerfunction = null;
        return methodNameFull.TrimEnd('-','>');

    }

    public static void PrintLuaStack()
    {
        // Runs Lua debug.traceback and passes the result to the Lua loginfo function.
        LuaScriptMgr.Instance.DoString("loginfo(debug.traceback())");
    }

    /// <summary>
    /// 获得一个GameObject的路径，如"root/a/b/cc"
    /// </summary>
    /// <param name="gameObject"></param>
    /// <returns></returns>
    public static string GetHierarchyPath(GameObject gameObject)
    {
        if (gameObject == null)
        {
            return string.Empty;
        }
        Transform t = gameObject.transform;
        // Names are prepended while walking up the parents. For example, cc under b under a under
        // root becomes "root/a/b/cc".
        string path = t.name;
        while (t.parent != null)
        {
            t = t.parent;
            path = t.name + "/" + path;
        }
        return path;
    }

    public static void ErrorShowWindow(string errString)
    {
        UIHelper.Log(errString);
    }

    public static void SetUIUseLoadMode(bool async)
    {
        // This only stores the flag; the class reads it nowhere else.
        UIUseAsynDecode = async;
    }



    public static void BeginSample(string content,string name = "")
    {
        if (openUIProfiler)
        {
        }
    }

    public static void EndSample()
    {
        if (openUIProfiler)
        {
        }
    }
}
