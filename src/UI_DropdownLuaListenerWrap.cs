// Lua binding for UI.DropdownLuaListener (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UI;

/// <summary>
/// Exposes UI.DropdownLuaListener to Lua. Each callback reads its arguments from the Lua stack at L
/// and returns the number of values it pushed back.
/// </summary>
public class UI_DropdownLuaListenerWrap
{
	/// <summary>
	/// BeginClass names MonoBehaviour as the base, so the Lua class is linked to the base
	/// registration. Every RegFunction and RegVar must sit before EndClass, which closes the class
	/// table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.DropdownLuaListener), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("Get", Get);
		L.RegFunction("SetDropdown", SetDropdown);
		L.RegFunction("OnValueChanged", OnValueChanged);
		L.RegVar("onValueChanged", get_onValueChanged, set_onValueChanged);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Backs Lua's == for two listeners using UnityEngine.Object's overloaded ==, so a destroyed
	/// component compares equal to nil (null). A stack value that is not a Unity object fails the
	/// cast, and the catch turns that into a Lua error.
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
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// A static lookup keyed by the GameObject at index 1. Whatever Get returns is pushed
			// unchanged as the single result.
			DropdownLuaListener o = UI.DropdownLuaListener.Get(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDropdown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.DropdownLuaListener obj = (UI.DropdownLuaListener)ToLua.CheckObject(L, 1, typeof(UI.DropdownLuaListener));
			obj.SetDropdown();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.DropdownLuaListener obj = (UI.DropdownLuaListener)ToLua.CheckObject(L, 1, typeof(UI.DropdownLuaListener));
			// luaL_checknumber yields a double and the cast truncates toward zero, so a Lua value
			// of 2.7 passes 2 and -1.5 passes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnValueChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValueChanged(IntPtr L)
	{
		object o = null;

		try
		{
			// o is assigned before the cast so the catch can hand it on. A nil receiver leaves o
			// null, the field read then throws, and the error is reported with the nil-index
			// message.
			o = ToLua.ToObject(L, 1);
			UI.DropdownLuaListener obj = (UI.DropdownLuaListener)o;
			LuaFunction ret = obj.onValueChanged;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onValueChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.DropdownLuaListener obj = (UI.DropdownLuaListener)o;
			// Index 2 must be a Lua function. The reference stored on the component replaces any
			// earlier one.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onValueChanged = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onValueChanged on a nil value");
		}
	}
}
