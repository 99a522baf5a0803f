// The game socket layer NetManager drives, as managed TCP in place of the native network library.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using NetInterface;

// Each packet on the wire is a 4-byte little-endian payload length followed by the payload; socket
// events are queued by the I/O threads and handed to the registered callbacks in NetworkManager_Update.

public class NetManaInterface
{
    /// <summary>
    /// The upper bound on one packet's payload is 16 * 1024 * 1024 = 16777216 bytes. ReceiveLoop
    /// drops any connection whose header is negative or above this bound.
    /// </summary>
    public const int MaxPacketLength = 16 * 1024 * 1024;

    /// <summary>
    /// One TCP peer. id is its key in Manager.connections and the netId seen by callers. sendLock
    /// keeps each packet's header and payload together when several threads send. closed is set by
    /// Close and polled by the receive thread.
    /// </summary>
    private class Connection
    {
        public uint id;
        public TcpClient client;
        public NetworkStream stream;
        public readonly object sendLock = new object();
        public volatile bool closed;
    }

    /// <summary>
    /// The four event kinds that cross from I/O threads to the main thread.
    /// </summary>
    private enum EventType { Accept, Connect, Recv, Disconnect }

    /// <summary>
    /// One record serves every event kind, and each sender fills only the fields its kind uses.
    /// data is set only for Recv, and handle, success, ip and port only for Connect.
    /// </summary>
    private struct NetEvent
    {
        public EventType type;
        public bool success;
        public int handle;
        public uint netId;
        public uint ip;
        public ushort port;
        public byte[] data;
    }

    /// <summary>
    /// Per-manager state. The Manager object is itself the lock for connections, events, listeners
    /// and both counters. nextNetId starts at 1, so 0 is never handed out as a net id. Listen and
    /// the async connects draw handles from the same nextHandle counter.
    /// </summary>
    private class Manager
    {
        public DelegateAccept onAccept;
        public DelegateRecv onRecv;
        public DelegateDisconnect onDisconnect;
        public DelegateConnect onConnect;
        public readonly Dictionary<uint, Connection> connections = new Dictionary<uint, Connection>();
        public readonly Queue<NetEvent> events = new Queue<NetEvent>();
        public readonly List<TcpListener> listeners = new List<TcpListener>();
        public uint nextNetId = 1;
        public int nextHandle = 1;
        public volatile bool running;
    }

    /// <summary>
    /// This table is locked on itself. Ids start at 1, and Stop does not remove an entry.
    /// </summary>
    private static readonly Dictionary<int, Manager> s_managers = new Dictionary<int, Manager>();
    private static int s_next_manager = 1;
    /// <summary>
    /// Both settings are static, so they apply to every manager at once.
    /// </summary>
    private static int s_frame_deal_count = 0;
    private static volatile bool s_paused = false;

    /// <summary>
    /// Returns null for an unknown id. Every public entry point treats that as a no-op or as
    /// failure.
    /// </summary>
    private static Manager Get(int mgr)
    {
        lock (s_managers)
        {
            Manager m;
            s_managers.TryGetValue(mgr, out m);
            return m;
        }
    }

    /// <summary>
    /// The new id is both written into mgr and returned.
    /// </summary>
    public static int NetworkManager_Init(ref int mgr)
    {
        lock (s_managers)
        {
            mgr = s_next_manager++;
            s_managers[mgr] = new Manager();
            return mgr;
        }
    }

    /// <summary>
    /// An unknown manager is ignored. A null callback means events of that kind are dequeued in
    /// Update and then dropped.
    /// </summary>
    public static void NetworkManager_RegisterCallback(ref int mgr, DelegateAccept accept, DelegateRecv recv,
        DelegateDisconnect disconnect, DelegateConnect connect)
    {
        Manager m = Get(mgr);
        if (m == null)
            return;
        m.onAccept = accept;
        m.onRecv = recv;
        m.onDisconnect = disconnect;
        m.onConnect = connect;
    }

    public static void NetworkManager_Start(ref int mgr)
    {
        Manager m = Get(mgr);
        if (m != null)
            m.running = true;
    }

    /// <summary>
    /// Open connections are copied out and removed under the lock, then closed outside it. Close
    /// sets closed before closing the socket, so each receive thread ends without posting
    /// Disconnect. Stopping a listener makes its blocking accept throw, which ends that accept
    /// thread. Events that were still queued are discarded.
    /// </summary>
    public static void NetworkManager_Stop(ref int mgr)
    {
        Manager m = Get(mgr);
        if (m == null)
            return;
        m.running = false;
        List<Connection> all;
        lock (m)
        {
            all = new List<Connection>(m.connections.Values);
            m.connections.Clear();
            foreach (TcpListener l in m.listeners)
                l.Stop();
            m.listeners.Clear();
            m.events.Clear();
        }
        foreach (Connection c in all)
            Close(c);
    }

    public static void NetworkManager_SetFrameDealCount(int count)
    {
        // Zero or a negative value means no per-frame limit.
        s_frame_deal_count = count;
    }

    public static void NetworkManager_SetPaused(int paused)
    {
        // While paused, Update returns at once and events keep piling up in the queue.
        s_paused = paused != 0;
    }

    // Main thread: hands the queued socket events to the callbacks (count per frame: SetFrameDealCount, 0 = all).
    public static void NetworkManager_Update(ref int mgr)
    {
        Manager m = Get(mgr);
        if (m == null || s_paused)
            return;
        // With a count of 5, the loop dispatches at most five events this call. It returns early
        // when the queue empties.
        int budget = s_frame_deal_count > 0 ? s_frame_deal_count : int.MaxValue;
        while (budget-- > 0)
        {
            NetEvent e;
            // The lock covers only the dequeue. Callbacks therefore run unlocked, and I/O threads
            // can keep posting while one runs.
            lock (m)
            {
                if (m.events.Count == 0)
                    return;
                e = m.events.Dequeue();
            }
            Dispatch(m, e);
        }
    }

    private static void Dispatch(Manager m, NetEvent e)
    {
        switch (e.type)
        {
            case EventType.Accept:
                if (m.onAccept != null) m.onAccept();
                break;
            case EventType.Connect:
                if (m.onConnect != null) m.onConnect(e.success, e.handle, e.netId, e.ip, e.port);
                break;
            case EventType.Disconnect:
                if (m.onDisconnect != null) m.onDisconnect(e.netId);
                break;
            case EventType.Recv:
                if (m.onRecv != null)
                {
                    // The payload is copied into an unmanaged block for the callback's pointer,
                    // using at least 1 byte so an empty packet still gets a valid pointer. The
                    // block is freed in finally right after the callback returns, so the callback
                    // must copy anything it keeps.
                    IntPtr p = Marshal.AllocHGlobal(Math.Max(1, e.data.Length));
                    try
                    {
                        Marshal.Copy(e.data, 0, p, e.data.Length);
                        m.onRecv(e.netId, p, e.data.Length);
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(p);
                    }
                }
                break;
        }
    }

    private static void Post(Manager m, NetEvent e)
    {
        lock (m)
        {
            m.events.Enqueue(e);
        }
    }

    private static uint IpToUInt(IPAddress address)
    {
        if (address.IsIPv4MappedToIPv6)
            address = address.MapToIPv4();
        byte[] b = address.GetAddressBytes();
        return b.Length == 4 ? BitConverter.ToUInt32(b, 0) : 0u;
    }

    /// <summary>
    /// NoDelay turns off Nagle batching, so small packets go out at once. The id is assigned and
    /// stored under the lock before the receive thread starts. Each connection gets its own
    /// background receive thread.
    /// </summary>
    private static Connection Register(Manager m, TcpClient client)
    {
        client.NoDelay = true;
        Connection c = new Connection { client = client, stream = client.GetStream() };
        lock (m)
        {
            c.id = m.nextNetId++;
            m.connections[c.id] = c;
        }
        Thread t = new Thread(() => ReceiveLoop(m, c));
        t.IsBackground = true;
        t.Name = "NetRecv" + c.id;
        t.Start();
        return c;
    }

    /// <summary>
    /// Read can return fewer bytes than asked, so this loops until count bytes arrive. A return of
    /// 0 means the peer closed the stream. A count of 0 succeeds immediately, so an empty packet is
    /// still delivered.
    /// </summary>
    private static bool ReadFully(NetworkStream s, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = s.Read(buffer, read, count - read);
            if (n <= 0)
                return false;
            read += n;
        }
        return true;
    }

    private static void ReceiveLoop(Manager m, Connection c)
    {
        byte[] header = new byte[4];
        try
        {
            while (!c.closed)
            {
                if (!ReadFully(c.stream, header, 4))
                    break;
                // BitConverter reads the header in machine byte order, which the wire format above
                // takes to be little-endian.
                int length = BitConverter.ToInt32(header, 0);
                if (length < 0 || length > MaxPacketLength)
                {
                    QLog.LogWarning("NetManaInterface: bad packet length {0} on {1}", length, c.id);
                    break;
                }
                byte[] data = new byte[length];
                if (!ReadFully(c.stream, data, length))
                    break;
                // Each complete packet becomes one Recv event, so framing is already resolved
                // before the main thread sees the data.
                Post(m, new NetEvent { type = EventType.Recv, netId = c.id, data = data });
            }
        }
        catch (Exception)
        {
            // Closed locally or reset by the peer.
        }
        // closed is still false only when the loop ended because of the peer, an error or a bad
        // length. Local closes set it first, so only remote-side ends post a Disconnect event.
        bool wasOpen = !c.closed;
        Close(c);
        lock (m)
        {
            m.connections.Remove(c.id);
        }
        if (wasOpen)
            Post(m, new NetEvent { type = EventType.Disconnect, netId = c.id });
    }

    private static void Close(Connection c)
    {
        c.closed = true;
        try
        {
            c.client.Close();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// An empty ip_bind binds loopback only, and a backlog of zero or less becomes 16. The handle
    /// written to id is not used by any later call here. Each accepted client is registered with
    /// its own receive thread before an Accept event is posted. That Accept event carries no id.
    /// Parse and bind errors are logged and return false.
    /// </summary>
    public static bool NetworkManager_Listen(int mgr, ushort port, int backlog, ref int id, string ip_bind)
    {
        Manager m = Get(mgr);
        if (m == null)
            return false;
        try
        {
            IPAddress bind = string.IsNullOrEmpty(ip_bind) ? IPAddress.Loopback : IPAddress.Parse(ip_bind);
            TcpListener listener = new TcpListener(bind, port);
            listener.Start(backlog > 0 ? backlog : 16);
            lock (m)
            {
                m.listeners.Add(listener);
                id = m.nextHandle++;
            }
            Thread t = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // This call blocks until a client arrives. It throws once the listener is
                        // stopped, which ends the loop.
                        TcpClient client = listener.AcceptTcpClient();
                        Register(m, client);
                        Post(m, new NetEvent { type = EventType.Accept });
                    }
                }
                catch (Exception)
                {
                    // Listener stopped.
                }
            });
            t.IsBackground = true;
            t.Start();
            return true;
        }
        catch (Exception e)
        {
            QLog.LogWarning("NetManaInterface listen {0}:{1} failed: {2}", ip_bind, port, e.Message);
            return false;
        }
    }

    // Blocking connect to an IPv4 address given as in-memory uint; id is the net id.
    public static bool NetworkManager_Connect(ref int mgr, uint IP, ushort port, ref int id, ulong time_out)
    {
        Manager m = Get(mgr);
        if (m == null)
            return false;
        // The uint's in-memory bytes become the address octets. On little-endian machines
        // 0x0100007F gives 127.0.0.1.
        IPAddress address = new IPAddress(BitConverter.GetBytes(IP));
        try
        {
            TcpClient client = new TcpClient(address.AddressFamily);
            // time_out is in milliseconds, and 0 means 10000. On timeout the client is closed and
            // false is returned. A refused connection surfaces as an exception from Wait and is
            // caught below. No Connect event is posted for this call. On success id holds the net
            // id, ready for Send.
            if (!client.ConnectAsync(address, port).Wait(TimeSpan.FromMilliseconds(time_out > 0 ? (double)time_out : 10000)))
            {
                client.Close();
                return false;
            }
            Connection c = Register(m, client);
            id = (int)c.id;
            return true;
        }
        catch (Exception e)
        {
            QLog.LogWarning("NetManaInterface connect {0}:{1} failed: {2}", address, port, e.Message);
            return false;
        }
    }

    // Asynchronous connect to a dotted address; the result comes as a Connect event with this handle.
    public static bool NetworkManager_ConnectAsynByDotted(ref int mgr, string ip, ushort port, ref int id, ulong time_out)
    {
        IPAddress address;
        // Only literal addresses are accepted. An unparsable string returns false before any
        // handle is drawn.
        if (!IPAddress.TryParse(ip, out address))
            return false;
        return StartConnect(mgr, new[] { address }, null, port, ref id, time_out);
    }

    // As above, for a host name or dotted address (UTF-8 bytes), resolved on the connect thread.
    public static bool NetworkManager_ConnectAsynByWithDns(ref int mgr, byte[] host, ushort port, ref int id, ulong time_out)
    {
        if (host == null || host.Length == 0)
            return false;
        // Trailing NUL bytes are stripped, so a zero-terminated buffer names the same host.
        string name = System.Text.Encoding.UTF8.GetString(host).TrimEnd('\0');
        return StartConnect(mgr, null, name, port, ref id, time_out);
    }

    /// <summary>
    /// The handle is drawn and written to id before the thread starts, so the caller can match the
    /// later Connect event to this call. Each resolved address is tried in turn, each with the full
    /// timeout. The first success posts one success event with the new net id. If every address
    /// fails or name resolution throws, one failure event follows. Its ip is the last address
    /// tried, or 0 when none was tried.
    /// </summary>
    private static bool StartConnect(int mgr, IPAddress[] addresses, string hostName, ushort port, ref int id, ulong time_out)
    {
        Manager m = Get(mgr);
        if (m == null)
            return false;
        int handle;
        lock (m)
        {
            handle = m.nextHandle++;
        }
        id = handle;
        TimeSpan timeout = TimeSpan.FromMilliseconds(time_out > 0 ? (double)time_out : 10000);
        Thread t = new Thread(() =>
        {
            IPAddress used = IPAddress.Any;
            try
            {
                IPAddress[] targets = addresses ?? Dns.GetHostAddresses(hostName);
                foreach (IPAddress address in targets)
                {
                    used = address;
                    TcpClient client = new TcpClient(address.AddressFamily);
                    try
                    {
                        // A failure on one address is swallowed here, so the loop closes that
                        // client and moves on to the next address.
                        if (client.ConnectAsync(address, port).Wait(timeout))
                        {
                            Connection c = Register(m, client);
                            Post(m, new NetEvent { type = EventType.Connect, success = true, handle = handle, netId = c.id, ip = IpToUInt(address), port = port });
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    client.Close();
                }
            }
            catch (Exception e)
            {
                QLog.LogWarning("NetManaInterface connect {0}:{1} failed: {2}", hostName ?? used.ToString(), port, e.Message);
            }
            Post(m, new NetEvent { type = EventType.Connect, success = false, handle = handle, ip = IpToUInt(used), port = port });
        });
        t.IsBackground = true;
        t.Name = "NetConnect" + handle;
        t.Start();
        return true;
    }

    /// <summary>
    /// Frames len bytes of data behind a 4-byte length and writes them on the calling thread,
    /// blocking until written. It returns false for an unknown or closed connection or a len
    /// outside 0..data.Length. A write error is logged and returns false.
    /// </summary>
    public static bool NetworkManager_Send(ref int mgr, uint netid, byte[] data, int len)
    {
        Manager m = Get(mgr);
        if (m == null || data == null || len < 0 || len > data.Length)
            return false;
        Connection c;
        lock (m)
        {
            m.connections.TryGetValue(netid, out c);
        }
        if (c == null || c.closed)
            return false;
        try
        {
            lock (c.sendLock)
            {
                // Holding sendLock across both writes keeps another thread's frame from landing
                // between this header and its payload.
                c.stream.Write(BitConverter.GetBytes(len), 0, 4);
                c.stream.Write(data, 0, len);
            }
            return true;
        }
        catch (Exception e)
        {
            QLog.LogWarning("NetManaInterface send on {0} failed: {1}", netid, e.Message);
            return false;
        }
    }

    // Closing by our side raises no Disconnect event.
    public static void NetworkManager_Disconnect(ref int mgr, uint netid)
    {
        // An unknown manager or net id is ignored. The entry is removed before Close, so Send
        // fails for this id at once.
        Manager m = Get(mgr);
        if (m == null)
            return;
        Connection c;
        lock (m)
        {
            if (m.connections.TryGetValue(netid, out c))
                m.connections.Remove(netid);
        }
        if (c != null)
            Close(c);
    }

    /// <summary>
    /// Returns the remote end point as text, such as an address and port. It returns an empty
    /// string for an unknown manager or id, or if reading the end point throws.
    /// </summary>
    public static string NetworkManager_GetPeerName(int mgr, uint netid)
    {
        Manager m = Get(mgr);
        if (m == null)
            return string.Empty;
        Connection c;
        lock (m)
        {
            m.connections.TryGetValue(netid, out c);
        }
        try
        {
            return c != null ? c.client.Client.RemoteEndPoint.ToString() : string.Empty;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}
