// Lua binding for HeartbeatThread (ToLua-style wrap).
using System;
using LuaInterface;

public class HeartbeatThreadWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HeartbeatThread), typeof(Singleton<HeartbeatThread>));
		L.RegFunction("Run", Run);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Run(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				HeartbeatThread obj = (HeartbeatThread)ToLua.CheckObject(L, 1, typeof(HeartbeatThread));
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
}
