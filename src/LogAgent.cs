/*
 * Wraps a native log agent. Each instance creates and configures one agent, and a lock-guarded
 * static count of live instances decides when the shared native log manager is destroyed: before
 * the first agent is created and after the last one is finalized.
 */
using System;

public class LogAgent
{
    private static int m_cnt = 0;
    private static readonly object m_cnt_lock = new object();
    public IntPtr m_log_agent = IntPtr.Zero;

    public LogAgent(string log_path, string catagory)
    {
        lock (m_cnt_lock)
        {
            // With no live agents, any earlier native manager state is destroyed before the new
            // agent is created.
            if (m_cnt == 0)
            {
                LogManagerInterface.LogManager_Destroy();
            }
            m_log_agent = NewLogAgent();
            SetCatagory(m_log_agent, catagory, log_path, true, false);
            m_cnt++;
        }
    }

    /// <summary>
    /// Runs on the finalizer thread when the garbage collector collects the instance, hence the
    /// lock. The native agent is stopped only then.
    /// </summary>
    ~LogAgent()
    {
        lock (m_cnt_lock)
        {
            LogManagerInterface.LogManager_Stop(m_log_agent);
            m_log_agent = IntPtr.Zero;
            m_cnt--;
            if (m_cnt <= 0)
            {
                LogManagerInterface.LogManager_Destroy();
            }
        }
    }

    public IntPtr NewLogAgent()
    {
        return LogManagerInterface.LogManager_NewLogAgent();
    }

    public void SetCatagory(IntPtr logAgent, string catagory, string output, bool syn = false, bool old_file_save = false)
    {
        LogManagerInterface.LogManager_Init(logAgent);
        LogManagerInterface.LogManager_SetCatagory(logAgent, catagory, output, syn,old_file_save);
    }

    public void print(int log_level, string str)
    {
        LogManagerInterface.LogManager_print(m_log_agent, log_level, str);
    }

    public void print(int log_level, int log_catagory, string str)
    {
        LogManagerInterface.LogManager_print(m_log_agent, log_level, log_catagory, str);
    }
}
