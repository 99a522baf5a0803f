// Lua binding for UI.UIRichText.RichCacheElement (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;
using UI;

/// <summary>
/// Lua class for UI.UIRichText.RichCacheElement, with a one-argument constructor and two read-write
/// fields: gameObject and isUse.
/// </summary>
public class UI_UIRichText_RichCacheElementWrap
{
	public static void Register(LuaState L)
	{
		// The base is object, so the Lua class inherits no Unity members.
		L.BeginClass(typeof(UI.UIRichText.RichCacheElement), typeof(object));
		L.RegFunction("New", _CreateUI_UIRichText_RichCacheElement);
		L.RegVar("gameObject", get_gameObject, set_gameObject);
		L.RegVar("isUse", get_isUse, set_isUse);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUI_UIRichText_RichCacheElement(IntPtr L)
	{
		try
		{
			// The constructor overload is chosen purely by how many arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);

			// Only the one-argument form is accepted, for example RichCacheElement.New(go). New()
			// or New(go, true) reaches the throw below.
			if (count == 1)
			{
				GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				UI.UIRichText.RichCacheElement obj = new UI.UIRichText.RichCacheElement(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UI.UIRichText.RichCacheElement.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the target object to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// Argument 1 is the instance. ToObject does no type check, so a wrong type shows up as
			// an invalid cast on the next line and becomes a Lua error.
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichCacheElement obj = (UI.UIRichText.RichCacheElement)o;
			GameObject ret = obj.gameObject;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichCacheElement obj = (UI.UIRichText.RichCacheElement)o;
			// The new value must be a GameObject. The field is written only after both the
			// instance and the value have been read successfully.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.gameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUse(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichCacheElement obj = (UI.UIRichText.RichCacheElement)o;
			bool ret = obj.isUse;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUse on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isUse(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIRichText.RichCacheElement obj = (UI.UIRichText.RichCacheElement)o;
			// The value must pass the boolean check before isUse is changed.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isUse = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUse on a nil value");
		}
	}
}
