/*
 * Declares per-frame timing records, interval statistics and time mark identifiers, and, in a
 * second namespace, native-callable delegates for network accept, connect, disconnect and receive
 * events.
 */
namespace StatManager
{
    using System;

    public struct FrameRecord
    {
        public ulong total_time;
        public int call_count;
        public ulong max_call_use_time;
    }
    public struct StatInterval
    {
        public float frame_ave;
        public float frame_max_time;
        public int frame_call_count_ave;
        public float frame_call_ave;
        public float frame_call_max_time;
    }
    public enum TimeMarkType
    {
        /// <summary>
        /// Members carry explicit values, and declared order does not match value order:
        /// TMT_SCENEMODEL_LOAD (800000000) is larger than TMT_LUA_MODULE_UPDATE (90000000).
        /// </summary>
        TMT_TOTAL_FRAME_TIME = 10000000,
        TMT_MAINLOOP = 11000000,
        TMT_SCRIPT = 12000000,
        TMT_GAMENET = 13000000,
        TMT_SCENEMODEL_LOAD = 800000000,
        TMT_LUA_MODULE_UPDATE = 90000000,
    }
}
namespace NetInterface
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Cdecl lets these delegates be passed to native code as function pointers; a delegate
    /// instance must stay referenced while native code may call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DelegateAccept();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DelegateConnect(bool is_suc, int handle, uint net_id, uint ip, ushort port);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DelegateDisconnect(uint netid);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DelegateRecv(uint netid, IntPtr msg, int length);
}
