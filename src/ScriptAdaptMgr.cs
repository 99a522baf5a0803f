/*
 * Wraps a native network manager handle for the game's scripts. OnInit creates the handle, Start
 * registers the four static callbacks and starts the native thread, and Update must then be called
 * from the main thread so queued accept, receive, connect and disconnect events are dispatched
 * there; Stop or OnDestroy shuts it down. The connect and listen methods return the native
 * connection id, or -1 when the native call reports failure. ProtocalAnalyze handles the
 * dispatched events: it copies each packet into the shared Protocal read buffer, decrypting first
 * when Protocal says encoding is on, then passes the message type and connection id to the Lua
 * function OnNetRecv, and forwards connect and disconnect events to Lua by name.
 */
using System;
using LuaInterface;

public class NetManager : Singleton<NetManager>
{
    /// <summary>
    /// These delegates are held in static fields so they stay reachable for as long as native code
    /// may call them; a delegate handed to native code and then garbage-collected would leave the
    /// native side calling into freed memory.
    /// </summary>
    private static NetInterface.DelegateAccept accept_callback = ProtocalAnalyze.OnAccept;
    private static NetInterface.DelegateRecv recv_callback = ProtocalAnalyze.OnRecv;
    private static NetInterface.DelegateConnect connect_callback = ProtocalAnalyze.OnConnect;
    private static NetInterface.DelegateDisconnect disconnect_callback = ProtocalAnalyze.OnDisconnect;
    /// <summary>
    /// Native manager handle. OnInit stores the value returned by the init call, and every later
    /// native call passes it, most of them by ref.
    /// </summary>
    private int m_net_manager;
    private ProtocalAnalyze m_call_back;

    /// <summary>
    /// The connection that OnDestroy disconnects before stopping the thread; nothing in this class
    /// assigns it.
    /// </summary>
    public uint net_id;

    public int login_async_handle = -1;
    private bool is_login_in_async_connect = true;

    public NetManager()
    {
    }

    public void OnDestroy()
    {
        QLog.Log("NetManager ondestroy");
        Disconnect(net_id);
        Stop();
    }

    public static new NetManager GetInstance()
    {
        return Singleton<NetManager>.GetInstance();
    }

    public static new void DestroyInstance()
    {
        Singleton<NetManager>.DestroyInstance();
    }

    public void OnInit()
    {
        QLog.Log("NetManager Init");
        //初始化NetworkManager
        m_net_manager = NetManaInterface.NetworkManager_Init(ref m_net_manager);
        //解析函数初始化
        ProtocalAnalyze.Init();
    }

    /// <summary>
    /// Must follow OnInit, because the callbacks are registered on the handle that OnInit creates.
    /// Events queued after the thread starts are only delivered when Update runs.
    /// </summary>
    public void Start()
    {
        QLog.Log("NetManager Start");
        //(分派事件用的)函数注册        
        NetManaInterface.NetworkManager_RegisterCallback(ref m_net_manager,
                             accept_callback, recv_callback, disconnect_callback, connect_callback);

        //开启Netmanager线程   
        NetManaInterface.NetworkManager_Start(ref m_net_manager);

    }

    public void Update()
    {
        //主线程中循环调用，分派主被动连接、收发数据、断开连接的消息
        NetManaInterface.NetworkManager_Update(ref m_net_manager);

    }

    public void Stop()
    {
        //关闭NetManager线程
        NetManaInterface.NetworkManager_Stop(ref m_net_manager);
    }

    /// <summary>
    /// The native call may write id before it reports failure, so id is reset to make -1 the only
    /// failure value; the connect methods below follow the same rule.
    /// </summary>
    public int Listen(ushort port, int backlog, string ip_bind)
    {
        //本地监听
        int id = -1;
        if (!NetManaInterface.NetworkManager_Listen(m_net_manager, port, backlog, ref id, ip_bind))
        {
            id = -1;
        }

        return id;
    }

    public int Connect(uint IP, ushort port, ulong time_out)
    {
        //主动连接
        int id = -1;
        if (!NetManaInterface.NetworkManager_Connect(ref m_net_manager, IP, port, ref id, time_out))
        {
            id = -1;
        }

        return id;
    }

    private String GetIPv6(String host)
    {
        //获取ipv6
        return host + "&&ipv4";
    }

    private void GetIPType(String serverIp, out String newServerIp, out System.Net.Sockets.AddressFamily IPType)
    {
        newServerIp = serverIp;
        IPType = System.Net.Sockets.AddressFamily.InterNetwork;
        try
        {
            String tmpIPv6 = GetIPv6(serverIp);
            if (string.IsNullOrEmpty(tmpIPv6) == false)
            {
                String[] strIPs = System.Text.RegularExpressions.Regex.Split(tmpIPv6, "&&");
                if (null != strIPs && strIPs.Length >= 2)
                {
                    string ipType = strIPs[1];
                    if (ipType == "ipv6")
                    {
                        newServerIp = strIPs[0];
                        IPType = System.Net.Sockets.AddressFamily.InterNetworkV6;
                    }
                }
            }
        }
        catch (System.Exception excep)
        {
            UnityEngine.Debug.LogErrorFormat("GetIPv6 error: {0}", excep.Message);
        }
    }

    private Boolean IsIPAddress(String data)
    {
        //判断是否是IP地址
        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(data, @"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b");
        return match.Success;
    }

    public int ConnectAsyn(string IP, ushort port, ulong time_out)
    {
        System.Net.IPAddress ipAddress;
        string ip = IP;

        bool isIPV6 = false;

        // Host names and IPv6 literals go through the DNS lookup here. IPv4 literals skip it and keep
        // InterNetwork unless GetIPType says otherwise.
        if (!System.Net.IPAddress.TryParse(ip, out ipAddress) || ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
        {
            // Only the first resolved address is used. An exception thrown by the lookup is not
            // caught here, so it propagates to the caller.
            System.Net.IPAddress[] hostAddresses = System.Net.Dns.GetHostAddresses(ip);
            if (hostAddresses.Length <= 0)
            {
                QLog.Log("[KeyPath] NetManaInterface.ConnectAsyn GetHostAddresses {0} Fail", ip);
                return -1;
            }

            ip = hostAddresses[0].ToString();

            if (hostAddresses[0].AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
            {
                isIPV6 = true;
            }
        }

        QLog.Log("[KeyPath] Connect IP {0} {1}", ip, isIPV6);
        String convertedHost = ip;
        System.Net.Sockets.AddressFamily IPType = System.Net.Sockets.AddressFamily.InterNetwork;

        GetIPType(ip, out convertedHost, out IPType);
        if (string.IsNullOrEmpty(convertedHost) == false)
        {
            ip = convertedHost;
            QLog.Log("[KeyPath] convertedHost {0} AddressFamily {1}", ip, IPType);
        }

        int id = -1;

        // IPv6 addresses go through the native resolving connect. The dotted path below is used
        // only for IPv4.
        if (isIPV6
            || IPType == System.Net.Sockets.AddressFamily.InterNetworkV6
            )
        {
            return ConnectAsynByWithDns(ip, port, time_out);
        }

        //主动连接，异步connect
        if (!NetManaInterface.NetworkManager_ConnectAsynByDotted(ref m_net_manager, ip, port, ref id, time_out))
        {
            QLog.Log("[KeyPath] NetManaInterface.NetworkManager_ConnectAsynByDotted False");
            id = -1;
        }

        return id;
    }

    /// <summary>
    /// Performs no resolution, so IP must already be a dotted address. ConnectAsyn resolves names
    /// before it gets here.
    /// </summary>
    public int ConnectAsynByDotted(string IP, ushort port, ulong time_out)
    {
        //连接网站需要传IP，而不能直接传入域名，要在C#中解析，点分法IP
        int id = -1;
        if (!NetManaInterface.NetworkManager_ConnectAsynByDotted(ref m_net_manager, IP, port, ref id, time_out))
        {
            id = -1;
        }

        return id;
    }

    // 内部会进行DNS解析，可能会阻塞线程
    public int ConnectAsynByWithDns(string IP, ushort port, ulong time_out)
    {
        int id = -1;
        //域名、点分法IP都行，在C++中解析
        byte[] data = System.Text.Encoding.UTF8.GetBytes(IP);
        if (!NetManaInterface.NetworkManager_ConnectAsynByWithDns(ref m_net_manager, data, port, ref id, time_out))
        {
            id = -1;
        }

        return id;
    }

    public Boolean Send(uint netid, byte[] data, int len)
    {
        //发送数据
        return NetManaInterface.NetworkManager_Send(ref m_net_manager, netid, data, len);
    }

    public void Disconnect(uint netid)
    {
        //主动断线
        NetManaInterface.NetworkManager_Disconnect(ref m_net_manager, netid);
    }

    public string GetPeerName(uint netid)
    {
        return NetManaInterface.NetworkManager_GetPeerName(m_net_manager, netid);
    }

    public void SetFrameDealCount(int count)
    {
        QLog.Log("[keypath] NetManager.SetFrameDelaCount    {0}", count);

        NetManaInterface.NetworkManager_SetFrameDealCount(count);
    }

    public void SetPaused(int paused)
    {
        QLog.Log("[keypath] NetManager.SetPaused    {0}", paused);

        NetManaInterface.NetworkManager_SetPaused(paused);
    }


}

public class ProtocalAnalyze
{
    /// <summary>
    /// 512 * 1024 / 4 = 131072, the largest raw length OnRecv accepts.
    /// </summary>
    public const int MAX_MSG_LENGHT = 512 * 1024 / 4;
    protected int m_screen_handle_type;
    static LuaFunction onNetRecv;

    public static void Init()
    {


    }

    /// <summary>
    /// Must run before the first OnRecv. Until then onNetRecv is null, and the call in OnRecv would
    /// throw.
    /// </summary>
    public static void RegisterRecvCallback()
    {
        onNetRecv = LuaScriptMgr.Instance.GetLuaFunction("OnNetRecv");
    }

    //主线程中 解析完包头，发生接受事件，这里分包处理协议，这个函数来源于注册的回调函数
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(NetInterface.DelegateRecv))]
    public static void OnRecv(uint netid, System.IntPtr msg, int length)
    {
        // Oversized packets are dropped without notifying Lua.
        if (length > MAX_MSG_LENGHT)
        {
            return;
        }

        if( !Protocal.IsEncode())
        {
            // Clears only the part of the buffer up to the previous message's read position, then
            // overwrites the start with the new packet.
            System.Array.Clear(Protocal.g_read_msg, 0, Protocal.g_read_msg_length);
            System.Runtime.InteropServices.Marshal.Copy(msg, Protocal.g_read_msg, 0, length);
        }
        else
        {
            int szDestLen = 0;

            // The plaintext is returned in native memory. A null pointer or zero length drops the
            // message.
            IntPtr plainMsg = CommonInterface.xxtea_decrypt2(msg, length, out szDestLen);

            if( plainMsg != IntPtr.Zero && szDestLen > 0)
            {
                // A decrypted message larger than the buffer is not copied, and the message is
                // dropped without notifying the script.
                if (szDestLen <= Protocal.g_read_msg.Length)
                {
                    System.Array.Clear(Protocal.g_read_msg, 0, szDestLen);
                    System.Runtime.InteropServices.Marshal.Copy(plainMsg, Protocal.g_read_msg, 0, szDestLen);
                }
                // The native buffer is freed before the size check returns, so it is released
                // whether or not the plaintext fit.
                CommonInterface.xxtea_free(plainMsg);
                if (szDestLen > Protocal.g_read_msg.Length)
                {
                    return;
                }
            }
            else
            {
                return;
            }
        }

        // The first 4 bytes are the message type, read in the machine's byte order. The read
        // position is then set to 4, so the Lua handler reads the body from just after the type.
        Protocal.g_read_msg_type = System.BitConverter.ToInt32(Protocal.g_read_msg, 0);
        Protocal.g_read_msg_length = 4;
        Protocal.m_align_string_fmt = string.Empty;
        // Lua receives only the type and connection id. It reads the body from the shared Protocal
        // buffer, so it must finish before the next packet overwrites that buffer.
        onNetRecv.Call<int, int>(Protocal.g_read_msg_type, (int)netid);

        // Runs after the Lua handler returns, once it has consumed the message.
        Protocal.CheckProtocolAlign();
    }


    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(NetInterface.DelegateAccept))]
    public static void OnAccept()
    {
        QLog.Log("ProtocalAnalyze OnAccept");
    }


    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(NetInterface.DelegateDisconnect))]
    public static void OnDisconnect(uint netid)
    {
        QLog.Log("ProtocalAnalyze OnDisconnect");


        // Lua's OnNetDisconnect receives the id of the connection that closed.
        Singleton<LuaScriptMgr>.GetInstance().CallLuaFunction("OnNetDisconnect", netid);
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(NetInterface.DelegateConnect))]
    public static void OnConnect(bool is_suc, int handle, uint net_id, uint ip, ushort port)
    {
        // The uint ip is turned into address text by parsing its decimal string; this conversion
        // is used only for the log line.
        QLog.Log("ProtocalAnalyze OnConnect handle :{0} is_suc : {1} net_id:{2} ip:{3} port:{4}", handle, is_suc, net_id, System.Net.IPAddress.Parse(ip.ToString()).ToString(), port);
        // The Lua handler gets the success flag, the handle and the connection id; the ip and port
        // are only logged.
        Singleton<LuaScriptMgr>.GetInstance().CallLuaFunction("OnNetAsyncConnected", is_suc, handle, net_id);
    }
}
