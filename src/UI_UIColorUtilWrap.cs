/*
 * Publishes UI.UIColorUtil to Lua as a static table named UIColorUtil. GetColor turns a string
 * into a Color and GetHtmlString turns a Color into a string, and each callback checks for exactly
 * one argument and pushes one result.
 */
using System;
using LuaInterface;
using UI;

public class UI_UIColorUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UIColorUtil");
		L.RegFunction("GetColor", GetColor);
		L.RegFunction("GetHtmlString", GetHtmlString);
		L.RegFunction("GetClassType", GetClassType);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Color o = UI.UIColorUtil.GetColor(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHtmlString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToColor reads the Lua Color value from slot 1, and the string that comes back is
			// pushed as a Lua string.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 1);
			string str = UI.UIColorUtil.GetHtmlString(arg0);
			LuaDLL.lua_pushstring(L, str);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

    private static System.Type classType = typeof(UI.UIColorUtil);
}
