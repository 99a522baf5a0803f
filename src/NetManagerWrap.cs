/// <summary>
/// Binds NetManager, a Singleton&lt;NetManager&gt; subclass, to Lua through ToLua: Register
/// declares the class, its methods, a constructor named "New", and the fields login_async_handle
/// and net_id as getter/setter pairs. Instance method callbacks expect the NetManager object in
/// stack slot 1, as Lua's colon call syntax places it. They check the exact argument count, convert
/// Lua numbers to the C# parameter types by casting, call the method and push at most one result.
/// GetInstance and DestroyInstance are static and take no self. Exceptions are caught and converted
/// into Lua errors by toluaL_exception.
/// </summary>
public class NetManagerWrap
{
	/// <summary>
	/// Registrations must sit between BeginClass and EndClass; the second BeginClass argument makes
	/// Singleton&lt;NetManager&gt; the base of the Lua class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(NetManager), typeof(Singleton<NetManager>), null);
		L.RegFunction("OnDestroy", new LuaInterface.LuaCSFunction(NetManagerWrap.OnDestroy));
		L.RegFunction("GetInstance", new LuaInterface.LuaCSFunction(NetManagerWrap.GetInstance));
		L.RegFunction("DestroyInstance", new LuaInterface.LuaCSFunction(NetManagerWrap.DestroyInstance));
		L.RegFunction("OnInit", new LuaInterface.LuaCSFunction(NetManagerWrap.OnInit));
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(NetManagerWrap.Start));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(NetManagerWrap.Update));
		L.RegFunction("Stop", new LuaInterface.LuaCSFunction(NetManagerWrap.Stop));
		L.RegFunction("Listen", new LuaInterface.LuaCSFunction(NetManagerWrap.Listen));
		L.RegFunction("Connect", new LuaInterface.LuaCSFunction(NetManagerWrap.Connect));
		L.RegFunction("ConnectAsyn", new LuaInterface.LuaCSFunction(NetManagerWrap.ConnectAsyn));
		L.RegFunction("ConnectAsynByDotted", new LuaInterface.LuaCSFunction(NetManagerWrap.ConnectAsynByDotted));
		L.RegFunction("ConnectAsynByWithDns", new LuaInterface.LuaCSFunction(NetManagerWrap.ConnectAsynByWithDns));
		L.RegFunction("Send", new LuaInterface.LuaCSFunction(NetManagerWrap.Send));
		L.RegFunction("Disconnect", new LuaInterface.LuaCSFunction(NetManagerWrap.Disconnect));
		L.RegFunction("GetPeerName", new LuaInterface.LuaCSFunction(NetManagerWrap.GetPeerName));
		L.RegFunction("SetFrameDealCount", new LuaInterface.LuaCSFunction(NetManagerWrap.SetFrameDealCount));
		L.RegFunction("SetPaused", new LuaInterface.LuaCSFunction(NetManagerWrap.SetPaused));
		// Lua's NetManager.New() maps to _CreateNetManager, which builds a new object with the
		// constructor rather than calling GetInstance.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(NetManagerWrap._CreateNetManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("login_async_handle", new LuaInterface.LuaCSFunction(NetManagerWrap.get_login_async_handle), new LuaInterface.LuaCSFunction(NetManagerWrap.set_login_async_handle));
		L.RegVar("net_id", new LuaInterface.LuaCSFunction(NetManagerWrap.get_net_id), new LuaInterface.LuaCSFunction(NetManagerWrap.set_net_id));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(NetManagerWrap.GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNetManager(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Only the no-argument form is supported; NetManager.New(1) reaches luaL_throw with
			// the "invalid arguments" message instead of constructing anything.
			if (num == 0)
			{
				NetManager obj = new NetManager();
				// The new object is pushed as userdata and counted as the one return value.
				LuaInterface.ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NetManager.New");
			}
		}
		catch (System.Exception ex)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, NetManagerWrap.classType);
		return 1;
	}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int OnDestroy(System.IntPtr L)
{
    try
    {
        // The count of 1 is self alone, so netManager:OnDestroy() passes and
        // netManager:OnDestroy(x) fails.
        LuaInterface.ToLua.CheckArgsCount(L, 1);
        // CheckObject rejects a slot-1 value that is not a NetManager, raising a Lua error before
        // any method runs.
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        netManager.OnDestroy();
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int GetInstance(System.IntPtr L)
{
    try
    {
        // Being static, this must be called with a dot; NetManager:GetInstance() would push the
        // class as slot 1, making the count 1 and failing this check.
        LuaInterface.ToLua.CheckArgsCount(L, 0);
        NetManager instance = NetManager.GetInstance();
        LuaInterface.ToLua.PushObject(L, instance);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int DestroyInstance(System.IntPtr L)
{
    try
    {
        // Same dot-call rule as GetInstance: zero arguments, nothing returned.
        LuaInterface.ToLua.CheckArgsCount(L, 0);
        NetManager.DestroyInstance();
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int OnInit(System.IntPtr L)
{
    try
    {
        // OnInit, Start, Update and Stop share this shape: self only, no arguments, no return
        // values.
        LuaInterface.ToLua.CheckArgsCount(L, 1);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        netManager.OnInit();
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int Start(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 1);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        netManager.Start();
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int Update(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 1);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        netManager.Update();
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int Stop(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 1);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        netManager.Stop();
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int Listen(System.IntPtr L)
{
    try
    {
        // The count of four is self plus three arguments.
        LuaInterface.ToLua.CheckArgsCount(L, 4);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        // The Lua number is a double, and the cast truncates toward zero, so 8080.7 becomes port
        // 8080.
        ushort arg = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
        string arg3 = LuaInterface.ToLua.CheckString(L, 4);
        int num = netManager.Listen(arg, arg2, arg3);
        // The int returned by Listen becomes the callback's single Lua result.
        LuaInterface.LuaDLL.lua_pushinteger(L, num);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int Connect(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 4);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        // The argument order differs from Listen: a uint in slot 2, a ushort in slot 3 and a
        // 64-bit value in slot 4.
        uint arg = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        ushort arg2 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
        // tolua_checkuint64 reads ToLua's 64-bit integer form, since a Lua double cannot hold
        // every 64-bit value exactly once it passes 2^53.
        ulong arg3 = LuaInterface.LuaDLL.tolua_checkuint64(L, 4);
        int num = netManager.Connect(arg, arg2, arg3);
        LuaInterface.LuaDLL.lua_pushinteger(L, num);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int ConnectAsyn(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 4);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        // Unlike Connect, slot 2 is read as a string, and a non-string value raises a Lua error.
        string arg = LuaInterface.ToLua.CheckString(L, 2);
        ushort arg2 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
        ulong arg3 = LuaInterface.LuaDLL.tolua_checkuint64(L, 4);
        int num = netManager.ConnectAsyn(arg, arg2, arg3);
        LuaInterface.LuaDLL.lua_pushinteger(L, num);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int ConnectAsynByDotted(System.IntPtr L)
{
    try
    {
        // Argument handling is identical to ConnectAsyn; only the NetManager method called
        // differs.
        LuaInterface.ToLua.CheckArgsCount(L, 4);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        string arg = LuaInterface.ToLua.CheckString(L, 2);
        ushort arg2 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
        ulong arg3 = LuaInterface.LuaDLL.tolua_checkuint64(L, 4);
        int num = netManager.ConnectAsynByDotted(arg, arg2, arg3);
        LuaInterface.LuaDLL.lua_pushinteger(L, num);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int ConnectAsynByWithDns(System.IntPtr L)
{
    try
    {
        // Same argument layout as ConnectAsyn and ConnectAsynByDotted: string, ushort, then a
        // 64-bit value.
        LuaInterface.ToLua.CheckArgsCount(L, 4);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        string arg = LuaInterface.ToLua.CheckString(L, 2);
        ushort arg2 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
        ulong arg3 = LuaInterface.LuaDLL.tolua_checkuint64(L, 4);
        int num = netManager.ConnectAsynByWithDns(arg, arg2, arg3);
        LuaInterface.LuaDLL.lua_pushinteger(L, num);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int Send(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 4);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        uint arg = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        // Slot 3 must hold a byte buffer that CheckByteBuffer converts to byte[]; slot 4 is cast
        // to int with truncation.
        byte[] arg2 = LuaInterface.ToLua.CheckByteBuffer(L, 3);
        int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
        bool flag = netManager.Send(arg, arg2, arg3);
        // Send's boolean result is pushed as a Lua boolean, not a number.
        LuaInterface.LuaDLL.lua_pushboolean(L, flag);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int Disconnect(System.IntPtr L)
{
    try
    {
        // Self plus one uint; nothing is pushed back, so the call yields no Lua values.
        LuaInterface.ToLua.CheckArgsCount(L, 2);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        uint arg = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        netManager.Disconnect(arg);
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int GetPeerName(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 2);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        uint arg = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        string peerName = netManager.GetPeerName(arg);
        // The peer name string returned for the given uint is the single result.
        LuaInterface.LuaDLL.lua_pushstring(L, peerName);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int SetFrameDealCount(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 2);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        // The count is cast with truncation, so 2.9 becomes 2.
        int count = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        netManager.SetFrameDealCount(count);
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int SetPaused(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 2);
        NetManager netManager = (NetManager)((object)LuaInterface.ToLua.CheckObject<NetManager>(L, 1));
        // The paused state is an int, so Lua must pass a number; passing true fails
        // luaL_checknumber and raises an error.
        int paused = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        netManager.SetPaused(paused);
        return 0;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int get_login_async_handle(System.IntPtr L)
{
    // obj is declared outside the try so the catch can pass it to toluaL_exception along with the
    // nil-value message.
    object obj = null;
    int result;
    try
    {
        // ToObject does no type check; a nil slot 1 leaves obj null and the field read below
        // throws, which lands in the catch.
        obj = LuaInterface.ToLua.ToObject(L, 1);
        NetManager netManager = (NetManager)obj;
        int login_async_handle = netManager.login_async_handle;
        LuaInterface.LuaDLL.lua_pushinteger(L, login_async_handle);
        result = 1;
    }
    catch (System.Exception e)
    {
        result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index login_async_handle on a nil value");
    }
    return result;
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int get_net_id(System.IntPtr L)
{
    object obj = null;
    int result;
    try
    {
        obj = LuaInterface.ToLua.ToObject(L, 1);
        NetManager netManager = (NetManager)obj;
        uint net_id = netManager.net_id;
        // net_id is a uint pushed as a Lua number; a double holds every uint exactly, for example
        // 4294967295.
        LuaInterface.LuaDLL.lua_pushnumber(L, (double)net_id);
        result = 1;
    }
    catch (System.Exception e)
    {
        result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index net_id on a nil value");
    }
    return result;
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int set_login_async_handle(System.IntPtr L)
{
    object obj = null;
    int result;
    try
    {
        obj = LuaInterface.ToLua.ToObject(L, 1);
        NetManager netManager = (NetManager)obj;
        // The value comes from slot 2 and is truncated to int before it is stored.
        int login_async_handle = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        netManager.login_async_handle = login_async_handle;
        result = 0;
    }
    catch (System.Exception e)
    {
        result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index login_async_handle on a nil value");
    }
    return result;
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int set_net_id(System.IntPtr L)
{
    object obj = null;
    int result;
    try
    {
        obj = LuaInterface.ToLua.ToObject(L, 1);
        NetManager netManager = (NetManager)obj;
        // The value in slot 2 is cast from the Lua double to uint before it is stored in net_id.
        uint net_id = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
        netManager.net_id = net_id;
        result = 0;
    }
    catch (System.Exception e)
    {
        result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index net_id on a nil value");
    }
    return result;
}
	/// <summary>
	/// Type handed back to Lua by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(NetManager);
}
