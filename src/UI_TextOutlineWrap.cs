// Lua binding for UI.TextOutline (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UI;

/// <summary>
/// Exposes UI.TextOutline to Lua, based on UnityEngine.UI.BaseMeshEffect, with ModifyMesh and two
/// properties: OutlineColor and OutlineWidth.
/// </summary>
public class UI_TextOutlineWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.TextOutline), typeof(UnityEngine.UI.BaseMeshEffect));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("ModifyMesh", ModifyMesh);
		L.RegVar("OutlineColor", get_OutlineColor, set_OutlineColor);
		L.RegVar("OutlineWidth", get_OutlineWidth, set_OutlineWidth);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua == compares through UnityEngine.Object, so a destroyed effect equals nil.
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
	/// Lets Lua run the mesh effect on a VertexHelper it supplies. Exactly self and a VertexHelper
	/// are required, and the helper is changed in place with no return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyMesh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.TextOutline obj = (UI.TextOutline)ToLua.CheckObject(L, 1, typeof(UI.TextOutline));
			UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.VertexHelper));
			obj.ModifyMesh(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutlineColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.TextOutline obj = (UI.TextOutline)o;
			Color ret = obj.OutlineColor;
			// Push converts the Color struct into ToLua's Lua-side color value, so Lua receives a
			// value rather than a reference to the component's field.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutlineColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutlineColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.TextOutline obj = (UI.TextOutline)o;
			// ToColor reads the Lua color value at index 2 into a struct. The new color then
			// replaces the component's field as a whole.
			Color arg0 = ToLua.ToColor(L, 2);
			obj.OutlineColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutlineColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutlineWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.TextOutline obj = (UI.TextOutline)o;
			int ret = obj.OutlineWidth;
			// Pushes the width as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutlineWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutlineWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.TextOutline obj = (UI.TextOutline)o;
			// The Lua number is truncated toward zero before it is stored, so 1.9 becomes 1 and
			// -0.5 becomes 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OutlineWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutlineWidth on a nil value");
		}
	}
}
