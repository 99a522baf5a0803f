// Lua binding for HardWareQuality (ToLua-style wrap).
using System;
using LuaInterface;

public class HardWareQualityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HardWareQuality), typeof(object));
		L.RegFunction("Init", Init);
		L.RegFunction("SetPlayerQualityLevel", SetPlayerQualityLevel);
		L.RegFunction("GetPlayerQualityLevel", GetPlayerQualityLevel);
		L.RegFunction("GetTargetFrameRate", GetTargetFrameRate);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerQualityLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			HardWareQuality.SetPlayerQualityLevel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerQualityLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HardWareQuality.QualityLevelType o = HardWareQuality.GetPlayerQualityLevel();
			LuaDLL.lua_pushinteger(L, (int)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTargetFrameRate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = HardWareQuality.GetTargetFrameRate();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
