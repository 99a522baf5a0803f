// Lua binding for UI.UIDepth (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UI;

/// <summary>
/// Exposes UI.UIDepth to Lua: one SetDepth method plus three properties, type, layerName and
/// sortingOrder, each with its own getter and setter.
/// </summary>
public class UI_UIDepthWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.UIDepth), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("SetDepth", SetDepth);
		L.RegVar("type", get_type, set_type);
		L.RegVar("layerName", get_layerName, set_layerName);
		L.RegVar("sortingOrder", get_sortingOrder, set_sortingOrder);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua == uses UnityEngine.Object equality, so a destroyed UIDepth equals nil.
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

	/// <summary>
	/// SetDepth takes four stack values in a fixed order: self, target type as a number, layer name
	/// as a string, and sorting order as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDepth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI.UIDepth obj = (UI.UIDepth)ToLua.CheckObject(L, 1, typeof(UI.UIDepth));
			// The enum travels as a plain number. The double is truncated to int and then cast to
			// TargetType, and C# accepts any int here, even one that matches no named member.
			UI.UIDepth.TargetType arg0 = (UI.UIDepth.TargetType)(int)LuaDLL.luaL_checknumber(L, 2);
			// CheckString requires a string at index 3 and raises a Lua error otherwise.
			string arg1 = ToLua.CheckString(L, 3);
			// The sorting order is truncated toward zero, so 3.8 arrives as 3.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetDepth(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIDepth obj = (UI.UIDepth)o;
			UI.UIDepth.TargetType ret = obj.type;
			// The enum goes back to Lua as its underlying integer, matching how set_type and
			// SetDepth read it.
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIDepth obj = (UI.UIDepth)o;
			// Same conversion as in SetDepth: number, then int, then TargetType, with no check
			// that the value is a defined member.
			UI.UIDepth.TargetType arg0 = (UI.UIDepth.TargetType)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.type = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layerName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIDepth obj = (UI.UIDepth)o;
			string ret = obj.layerName;
			// The field's string is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layerName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layerName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIDepth obj = (UI.UIDepth)o;
			// Index 2 must be a string; a non-string raises a Lua error before the field changes.
			string arg0 = ToLua.CheckString(L, 2);
			obj.layerName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layerName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIDepth obj = (UI.UIDepth)o;
			int ret = obj.sortingOrder;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIDepth obj = (UI.UIDepth)o;
			// Truncates the Lua number toward zero before assigning it to the int field.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.sortingOrder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}
}
