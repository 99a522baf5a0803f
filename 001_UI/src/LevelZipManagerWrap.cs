// Lua binding for LevelZipManager (ToLua-style wrap).
using System;
using LuaInterface;

public class LevelZipManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LevelZipManager), typeof(Singleton<LevelZipManager>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetAvailableZip", GetAvailableZip);
		L.RegFunction("DownloadLevelZip", DownloadLevelZip);
		L.RegFunction("ExtractZip", ExtractZip);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LevelZipManager o = LevelZipManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAvailableZip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.GetAvailableZip(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadLevelZip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			int o = obj.DownloadLevelZip(arg0, arg1, arg2);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExtractZip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			int o = obj.ExtractZip(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
