// Lua binding for UnityEngine.Screen (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Exposes Screen to Lua as a static library holding two read-only integer properties, width and
/// height, each read live from Unity whenever Lua accesses it.
/// </summary>
public class UnityEngine_ScreenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Screen");
		L.RegVar("width", get_width, null);
		L.RegVar("height", get_height, null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// No receiver is read because Screen is static; the current width is pushed as an integer on
	/// every access, so it tracks resolution changes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, UnityEngine.Screen.width);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, UnityEngine.Screen.height);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
