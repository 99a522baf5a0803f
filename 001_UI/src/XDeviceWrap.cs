// Lua binding for XDevice (ToLua-style wrap).
using System;
using LuaInterface;

public class XDeviceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(XDevice), typeof(Singleton<XDevice>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("getDeviceId", getDeviceId);
		L.RegFunction("isWifiConnected", isWifiConnected);
		L.RegFunction("GetPlatForm", GetPlatForm);
		L.RegFunction("CopyToClipBoard", CopyToClipBoard);
		L.RegFunction("GetTextFormClipBoard", GetTextFormClipBoard);
		L.RegFunction("GetBatteryLevel", GetBatteryLevel);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			XDevice o = XDevice.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDeviceId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.getDeviceId();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isWifiConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			bool o = obj.isWifiConnected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlatForm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.GetPlatForm();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyToClipBoard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string arg0 = ToLua.CheckString(L, 2);
			obj.CopyToClipBoard(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTextFormClipBoard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			string o = obj.GetTextFormClipBoard();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBatteryLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XDevice obj = (XDevice)ToLua.CheckObject(L, 1, typeof(XDevice));
			int o = obj.GetBatteryLevel();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
