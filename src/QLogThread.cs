/*
 * Writes timestamped log lines to a file under the app's writable path. OpenLog stores the folder
 * and file name, fills the level-to-label map and keeps a copy of the previous run's file under
 * "last_" plus the name. EngineLog formats the message, adds a date, time and label prefix, and
 * passes it to WriteLog. WriteLog opens the file on its first write and then appends and flushes
 * each line. OpenLog must run first, or the path stays empty and WriteLog writes nothing.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class QLogThread
{
    string m_log_name;
    /// <summary>
    /// Levels whose int value is above 5 are dropped in WriteLog.
    /// </summary>
    private int m_record_level = 5;

    /// <summary>
    /// Call once per instance, because Dictionary.Add throws on a key that is already present.
    /// </summary>
    public void OpenLog(int record_level, string log_name)
    {
        if (AuditManager.Instance.PreCheckAppleAuduit())
        {
            return;
        }

        m_log_path = Util.GetWritablePath("");

        mErrorMap.Add((int)QLog.QLogLevel.Error, "Error");
        mErrorMap.Add((int)QLog.QLogLevel.Info, "Info");
        mErrorMap.Add((int)QLog.QLogLevel.Debug, "Debug");
        mErrorMap.Add((int)QLog.QLogLevel.Warn, "Warn");
        mErrorMap.Add((int)QLog.QLogLevel.Critical, "Critical");
        mErrorMap.Add((int)QLog.QLogLevel.Count, "Count");
        mErrorMap.Add((int)QLog.QLogLevel.Maintenance, "Maintance");

        m_log_name = log_name;
        string fn = Path.Combine(m_log_path, m_log_name);
        // The copy is taken here because WriteLog deletes the file before its first write.
        if (File.Exists(fn))
        {
            string last_log = "last_" + m_log_name;
            string last_fn = Path.Combine(m_log_path, last_log);
            if (File.Exists(last_fn))
            {
                File.Delete(last_fn);
            }
            File.Copy(fn, last_fn);
        }
    }
    public void CloseLog()
    {
        // Closing the writer before the stream flushes its buffered text. After this, later writes
        // are dropped, because m_game_log_path is already set and no new writer is opened.
        if (m_m_game_log_path_streamWriter != null)
            m_m_game_log_path_streamWriter.Close();
        if (m_m_game_log_path_fileStream != null)
            m_m_game_log_path_fileStream.Close();

        m_m_game_log_path_streamWriter = null;
        m_m_game_log_path_fileStream = null;
    }
    string m_log_path = string.Empty;
    string m_game_log_path = string.Empty;
    /// <summary>
    /// Set when the object is created, so lines keep that date even after midnight.
    /// </summary>
    string ymd = DateTime.Today.ToString("yyyy-MM-dd");
    FileStream m_m_game_log_path_fileStream;
    StreamWriter m_m_game_log_path_streamWriter;
    protected Dictionary<int, string> mErrorMap = new Dictionary<int, string>();    
    public StringBuilder mLogStringBuffer = new StringBuilder(400);

    public void EngineLog(int level, string content, params object[] args)
    {
        if (AuditManager.Instance.PreCheckAppleAuduit())
        {
            return;
        }

        // The message is formatted only when args are given, so braces in a plain message are not
        // read as placeholders.
        if (args.Length > 0)
        {
            mLogStringBuffer.Length = 0;
            mLogStringBuffer.AppendFormat(content, args);
            content = mLogStringBuffer.ToString();
        }
        if (level.Equals((int)QLog.QLogLevel.Error))
        {
            StatHelper.Instance().AlertWindow("c#", content, true);
        }

        // A level with no entry in the map gets the "Info" label.
        string _type = mErrorMap.ContainsKey(level) ? mErrorMap[level] : "Info";       
        mLogStringBuffer.Length = 0;
        mLogStringBuffer.AppendFormat("[{0} {1}] Engine ({2}): {3}",ymd,System.DateTime.Now.ToLongTimeString().ToString(),_type,content);
        content = mLogStringBuffer.ToString();
        WriteLog(level, content);
    }
    private void WriteLog(int level, string content)
    {
        if (level > m_record_level)
            return;

        if (string.IsNullOrEmpty(content))
            return;

        // The file is opened only once, on the first write.
        if (string.IsNullOrEmpty(m_game_log_path))
        {
            if (string.IsNullOrEmpty(m_log_path))
                return;
            m_game_log_path = Path.Combine(m_log_path, m_log_name);

            // convert unity '\' to File.IO path '/'
            m_game_log_path = m_game_log_path.Replace('\\', '/');

            // If the delete fails, FileMode.Append keeps the old content and adds new lines after
            // it.
            if (File.Exists(m_game_log_path))
            {
                try
                {
                    File.Delete(m_game_log_path);
                }
                catch (Exception except)
                {
                    QLog.LogError(" delete file failed  {0} ", except);
                }
            }

            m_m_game_log_path_fileStream = new FileStream(m_game_log_path, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
            m_m_game_log_path_streamWriter = new StreamWriter(m_m_game_log_path_fileStream);
        }

        if (m_m_game_log_path_streamWriter != null)
        {
            m_m_game_log_path_streamWriter.WriteLine(content);
            // Flushing each line puts it in the file without waiting for CloseLog.
            m_m_game_log_path_streamWriter.Flush();
        }
    }

    /// <summary>
    /// These wrappers only choose the level for EngineLog.
    /// </summary>
    public void Log(string content, params object[] args)
    {
        EngineLog((int)QLog.QLogLevel.Info, content, args);
    }

    public void LogWarning(string content, params object[] args)
    {
        EngineLog((int)QLog.QLogLevel.Warn, content, args);
    }

    public void LogError(string content, params object[] args)
    {
        EngineLog((int)QLog.QLogLevel.Error, content, args);
    }
}
