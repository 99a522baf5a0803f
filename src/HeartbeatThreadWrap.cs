// Lua binding for HeartbeatThread (ToLua-style wrap).
using System;
using LuaInterface;
using System.Threading;

public class HeartbeatThreadWrap
{
	/// <summary>
	/// Registers HeartbeatThread with Singleton&lt;HeartbeatThread&gt; as its base, plus
	/// heartbeat_lifetime as a static property that both reads and writes the C# field.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HeartbeatThread), typeof(Singleton<HeartbeatThread>));
		L.RegFunction("New", _CreateHeartbeatThread);
		L.RegFunction("Run", Run);
		L.RegFunction("Stop", Stop);
		L.RegFunction("GetHBThreadState", GetHBThreadState);
		L.RegVar("heartbeat_lifetime", get_heartbeat_lifetime, set_heartbeat_lifetime);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHeartbeatThread(IntPtr L)
	{
		try
		{
			// The constructor accepts only an empty call; anything else raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				HeartbeatThread obj = new HeartbeatThread();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HeartbeatThread.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Run(IntPtr L)
	{
		try
		{
			// Run picks an overload by argument count: three values (object plus two numbers) call
			// the two-argument Run, four add an int third argument, and any other count raises a
			// Lua error naming Run.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				HeartbeatThread obj = (HeartbeatThread)ToLua.CheckObject(L, 1, typeof(HeartbeatThread));
				// Both numbers are cast to uint, dropping fractions, so 1500.9 becomes 1500.
				uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
				uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
				obj.Run(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				HeartbeatThread obj = (HeartbeatThread)ToLua.CheckObject(L, 1, typeof(HeartbeatThread));
				uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
				uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 3);
				// The optional fourth value is truncated to int before the three-argument overload
				// is called.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.Run(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HeartbeatThread.Run");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HeartbeatThread obj = (HeartbeatThread)ToLua.CheckObject(L, 1, typeof(HeartbeatThread));
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHBThreadState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HeartbeatThread obj = (HeartbeatThread)ToLua.CheckObject(L, 1, typeof(HeartbeatThread));
			// The thread state returns to Lua as a single boolean.
			bool o = obj.GetHBThreadState();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_heartbeat_lifetime(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, HeartbeatThread.heartbeat_lifetime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_heartbeat_lifetime(IntPtr L)
	{
		try
		{
			// The lifetime is static, so assigning it from Lua changes the value for all
			// HeartbeatThread instances; fractions are truncated.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HeartbeatThread.heartbeat_lifetime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
