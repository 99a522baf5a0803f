// The game's log front: level filter, console, log file (QLogThread), log server (RemoteLog), native agent.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// Static logger in which Write filters by level, formats, then fans out to console, file, UDP
/// server and native agent according to the public flags, which Lua can toggle.
/// </summary>
public class QLog
{
    // Lower is more severe; OpenLog(n) keeps levels 1..n, OpenLog(0) turns logging off.
    public enum QLogLevel
    {
        /// <summary>
        /// The numeric values double as indexes into s_agent_levels, which is why that array also
        /// has an entry at index 0.
        /// </summary>
        Critical = 1,
        Error = 2,
        Warn = 3,
        Info = 4,
        Debug = 5,
        Maintenance = 6,
        Count = 7,
    }

    public static bool m_out_to_console = true;
    public static bool m_out_to_file = false;
    public static bool m_out_to_log_server = false;
    public static bool m_log_by_stream_write = false;
    public static bool m_log_by_agent = false;

    public const string LogFileName = "client_log.log";
    public const string PerformanceLogFileName = "client_performance.log";

    /// <summary>
    /// The default keeps Critical through Debug; Maintenance (6) passes only after OpenLog(6) or
    /// higher.
    /// </summary>
    private static int s_record_level = (int)QLogLevel.Debug;
    private static readonly object s_lock = new object();
    private static QLogThread s_file;
    private static QLogThread s_perf_file;
    private static LogAgent s_agent;
    /// <summary>
    /// Per thread, so a console call in progress on one thread does not silence another thread.
    /// </summary>
    [ThreadStatic] private static bool s_in_console;

    public static void OpenLog(int level)
    {
        // Only the filter changes; writers that are already open are not reopened with the new
        // value.
        s_record_level = level;
    }

    public static void CloseLog()
    {
        // With both set to null, the next Write or PerformanceLog opens a fresh QLogThread.
        lock (s_lock)
        {
            if (s_file != null) s_file.CloseLog();
            if (s_perf_file != null) s_perf_file.CloseLog();
            s_file = null;
            s_perf_file = null;
        }
    }

    public static void Log(string content, params object[] args)
    {
        Write(QLogLevel.Info, content, args);
    }

    public static void LogDebug(string content, params object[] args)
    {
        Write(QLogLevel.Debug, content, args);
    }

    public static void LogWarning(string content, params object[] args)
    {
        Write(QLogLevel.Warn, content, args);
    }

    public static void LogError(string content, params object[] args)
    {
        Write(QLogLevel.Error, content, args);
    }

    // Lua-side errors (xClientProxy.HandleLog); type is a LuaIdeDebugInsTypeEnum value.
    public static void LuaLog(int type, string content)
    {
        // type is not used; the null args make Format return the text as is, so braces in Lua
        // messages are never parsed.
        Write(QLogLevel.Error, "[Lua] " + content, null);
    }

    // Performance figures go to their own file; PerformanceModule decides when to print.
    public static void PerformanceLog(string content, params object[] args)
    {
        // Only a fully closed log (level 0 or less) stops performance lines; neither the level
        // filter nor m_out_to_file applies here.
        if (s_record_level <= 0)
            return;
        string text = Format(content, args);
        if (m_out_to_console)
            ToConsole(QLogLevel.Info, text);
        lock (s_lock)
        {
            if (s_perf_file == null)
            {
                s_perf_file = new QLogThread();
                s_perf_file.OpenLog(s_record_level, PerformanceLogFileName);
            }
            s_perf_file.EngineLog((int)QLogLevel.Info, text);
        }
    }

    private static string Format(string content, object[] args)
    {
        if (content == null)
            return string.Empty;
        if (args == null || args.Length == 0)
            return content;
        // A template that does not fit its args, such as {2} with one arg, is kept unformatted
        // instead of throwing.
        try
        {
            return string.Format(content, args);
        }
        catch (FormatException)
        {
            return content;
        }
    }

    private static void Write(QLogLevel level, string content, object[] args)
    {
        // Example: with the level at 2, a Warn (3) is dropped and an Error (2) goes on.
        if ((int)level > s_record_level)
            return;
        string text = Format(content, args);

        if (m_out_to_console)
            ToConsole(level, text);

        // Either flag sends lines to the same client_log.log writer, created on first use under
        // s_lock so threads neither create two writers nor write at once.
        if (m_out_to_file || m_log_by_stream_write)
        {
            lock (s_lock)
            {
                if (s_file == null)
                {
                    s_file = new QLogThread();
                    s_file.OpenLog(s_record_level, LogFileName);
                }
                s_file.EngineLog((int)level, text);
            }
        }

        // Send does nothing until RemoteLog.Start has connected a client.
        if (m_out_to_log_server)
            RemoteLog.Instance.Send(level.ToString(), text);

        if (m_log_by_agent)
            ToAgent(level, text);
    }

    private static void ToConsole(QLogLevel level, string text)
    {
        // Debug.LogError reaches Application.logMessageReceived, whose handler may log again.
        if (s_in_console)
            return;
        s_in_console = true;
        try
        {
            // Critical and Error both go to Unity's error log.
            if (level <= QLogLevel.Error)
                UnityEngine.Debug.LogError(text);
            else if (level == QLogLevel.Warn)
                UnityEngine.Debug.LogWarning(text);
            else
                UnityEngine.Debug.Log(text);
        }
        finally
        {
            // finally clears the guard even if a Unity log handler throws.
            s_in_console = false;
        }
    }

    // The agent's levels (LogManagerInterface.LogLevel) by QLogLevel.
    private static readonly LogManagerInterface.LogLevel[] s_agent_levels = { LogManagerInterface.LogLevel.LL_CRITICAL,
        LogManagerInterface.LogLevel.LL_CRITICAL, LogManagerInterface.LogLevel.LL_ERROR, LogManagerInterface.LogLevel.LL_WARNING,
        LogManagerInterface.LogLevel.LL_INFO, LogManagerInterface.LogLevel.LL_DEBUG, LogManagerInterface.LogLevel.LL_MAINTANCE };

    // The native log agent (qx3dlib, stubs/native); switched off if the library is not there.
    private static void ToAgent(QLogLevel level, string text)
    {
        try
        {
            lock (s_lock)
            {
                // The agent is created on first use and writes under the writable log folder.
                if (s_agent == null)
                    s_agent = new LogAgent(Util.GetWritablePath("log"), "client");
                s_agent.print((int)s_agent_levels[(int)level], text);
            }
        }
        catch (Exception e)
        {
            // The flag is cleared before the warning is written; otherwise Write would call
            // ToAgent again and fail again recursively.
            m_log_by_agent = false;
            s_agent = null;
            Write(QLogLevel.Warn, "QLog: native log agent unavailable, {0}", new object[] { e.Message });
        }
    }
}

// Record levels handed to QLogThread.OpenLog.
public static class LOG_TYPE
{
    /// <summary>
    /// SERVICE equals Debug, i.e. 5.
    /// </summary>
    public const int SERVICE = (int)QLog.QLogLevel.Debug;
}

// Sends log lines to the log server as UDP datagrams ("level|text").
public class RemoteLog
{
    private static RemoteLog s_instance;
    /// <summary>
    /// Null while stopped; Start, Send and Stop touch it under m_lock.
    /// </summary>
    private UdpClient m_client;
    private readonly object m_lock = new object();

    public static RemoteLog Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new RemoteLog();
            return s_instance;
        }
    }

    public bool IsStarted
    {
        get { return m_client != null; }
    }

    public void Start(string host, int port)
    {
        // Any earlier client is closed first, so calling Start again replaces the target; a bad
        // host or port leaves remote logging stopped.
        Stop();
        if (string.IsNullOrEmpty(host) || port <= 0)
        {
            QLog.LogWarning("RemoteLog not started, host {0} port {1}", host, port);
            return;
        }
        try
        {
            UdpClient client = new UdpClient();
            // Connect fixes the default remote host, so Send can pass only the bytes; a host that
            // cannot be resolved throws and is logged below.
            client.Connect(host, port);
            lock (m_lock)
            {
                m_client = client;
            }
        }
        catch (Exception e)
        {
            QLog.LogWarning("RemoteLog start failed: {0}", e.Message);
        }
    }

    public void Send(string level, string text)
    {
        // The lock spans the whole send, so Stop cannot close the client in the middle of it.
        lock (m_lock)
        {
            if (m_client == null)
                return;
            try
            {
                // The level is the enum name, e.g. a warning goes out as "Warn|disk full".
                byte[] data = Encoding.UTF8.GetBytes(level + "|" + text);
                m_client.Send(data, data.Length);
            }
            catch (Exception)
            {
                // A lost log line is not worth more than that.
            }
        }
    }

    public void Stop()
    {
        lock (m_lock)
        {
            if (m_client != null)
            {
                m_client.Close();
                m_client = null;
            }
        }
    }
}

public enum AuditState
{
    NotSure = 0,
    NotAudit = 1,
    Audit = 2,
}

// App Store review state; in review mode logging is kept off (QLogThread).
public class AuditManager
{
    private static AuditManager s_instance;

    public static AuditManager Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new AuditManager();
            return s_instance;
        }
    }

    public AuditState AuditState = AuditState.NotSure;

    public bool PreCheckAppleAuduit()
    {
        // Only Audit counts; NotSure answers false.
        return AuditState == AuditState.Audit;
    }
}
