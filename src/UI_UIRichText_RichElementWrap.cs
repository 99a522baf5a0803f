// Lua binding for UI.UIRichText.RichElement (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;
using UI;

/// <summary>
/// Lua class for UI.UIRichText.RichElement, with a no-argument constructor and three fields that
/// are readable from Lua.
/// </summary>
public class UI_UIRichText_RichElementWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.UIRichText.RichElement), typeof(object));
		L.RegFunction("New", _CreateUI_UIRichText_RichElement);
		// A null setter makes type, color and onClick read-only from Lua, because no setter
		// callback is registered for them.
		L.RegVar("type", get_type, null);
		L.RegVar("color", get_color, null);
		L.RegVar("onClick", get_onClick, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUI_UIRichText_RichElement(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only New() with no arguments is accepted; any argument leads to the throw below.
			if (count == 0)
			{
				UI.UIRichText.RichElement obj = new UI.UIRichText.RichElement();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UI.UIRichText.RichElement.New");
			}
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
			UI.UIRichText.RichElement obj = (UI.UIRichText.RichElement)o;
			UI.UIRichText.RichType ret = obj.type;
			// The enum is pushed as its integer value, so Lua code compares type against numbers,
			// not enum names.
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichElement obj = (UI.UIRichText.RichElement)o;
			Color ret = obj.color;
			// The Color is pushed with ToLua.Push as a value, not as a reference back into the
			// element.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichElement obj = (UI.UIRichText.RichElement)o;
			LuaFunction ret = obj.onClick;
			// The stored LuaFunction is returned to Lua as it is.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}
}
