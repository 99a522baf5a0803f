/*
 * Declares Cdecl P/Invoke bindings into the native qx3dlib log library, plus two public print
 * wrappers. LogAgent creates an agent, initializes it, sets its category and prints through these.
 * LogManager_Destroy tears down the manager shared by all agents.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public class LogManagerInterface
{
    private const string LOGDLL = "qx3dlib";

    public enum LogLevel
    {
        /// <summary>
        /// Levels run from 0 (critical) to 5 (debug). LL_COUNT = 6 is the number of levels, not a
        /// level itself.
        /// </summary>
        LL_CRITICAL = 0,
		LL_ERROR,
        LL_MAINTANCE,
        LL_WARNING,
        LL_INFO,
        LL_DEBUG,
        LL_COUNT
    }

    //logAgent
    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern System.IntPtr LogManager_NewLogAgent();
    //logAgent
    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int LogManager_Stop(System.IntPtr logAgent);
    //多个agent不能单独删除logmanager，需要使用交互统一删除
    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int LogManager_Destroy();
    //logAgent
    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int LogManager_Init(System.IntPtr logAgent);
    //logAgent
    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int LogManager_SetCatagory(System.IntPtr logAgent, [MarshalAs(UnmanagedType.LPStr)] string catagory, [MarshalAs(UnmanagedType.LPStr)] string output, bool syn, bool old_file_save);

    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern int LogManager_print3(System.IntPtr logAgent, int log_level, int log_catagory, byte[] bstr, int len);

    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern int LogManager_print2(System.IntPtr logAgent, int log_level, [MarshalAs(UnmanagedType.LPStr)] string str, int len);

    [DllImport(LOGDLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern int LogManager_printf2(System.IntPtr logAgent, int log_level, Byte[] fmt, int len);

    //转换为utf8码，再调用
    public static void LogManager_print(System.IntPtr logAgent, int log_level, int log_catagory, string str)
    {
        // The byte count, not the character count, is passed as the length: "日志" is 2 characters
        // but 6 UTF-8 bytes.
        byte[] bs = System.Text.Encoding.UTF8.GetBytes(str);
        int count = bs.Length;
        LogManager_print3(logAgent, log_level, log_catagory, bs, count);
    }

    public static void LogManager_print(System.IntPtr logAgent, int log_level, string str)
    {
        // Unlike the overload above, this leaves text conversion to the runtime's LPStr
        // marshalling and passes 0 as the length.
        LogManager_print2(logAgent, log_level, str, 0);
    }

}
