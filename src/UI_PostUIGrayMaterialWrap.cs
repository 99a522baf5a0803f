// Lua binding for UI.PostUIGrayMaterial (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UI;

/// <summary>
/// Exposes UI.PostUIGrayMaterial to Lua, linked to UI.BasePostUIMaterial as its base registration,
/// with one float property, luminance.
/// </summary>
public class UI_PostUIGrayMaterialWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.PostUIGrayMaterial), typeof(UI.BasePostUIMaterial));
		L.RegFunction("__eq", op_Equality);
		L.RegVar("luminance", get_luminance, set_luminance);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua == uses Unity object equality, so a destroyed instance equals nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luminance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.PostUIGrayMaterial obj = (UI.PostUIGrayMaterial)o;
			float ret = obj.luminance;
			// The float is widened to a Lua number (double) without changing its value.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luminance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luminance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.PostUIGrayMaterial obj = (UI.PostUIGrayMaterial)o;
			// The Lua double is narrowed to float, so digits beyond single precision are dropped.
			// For example, 0.1 is stored as the nearest float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.luminance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luminance on a nil value");
		}
	}
}
