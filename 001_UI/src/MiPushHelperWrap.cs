// Lua binding for MiPushHelper (ToLua-style wrap).
using System;
using LuaInterface;

public class MiPushHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MiPushHelper), typeof(Singleton<MiPushHelper>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetMiPushRegID", GetMiPushRegID);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			MiPushHelper o = MiPushHelper.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMiPushRegID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			string o = obj.GetMiPushRegID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
