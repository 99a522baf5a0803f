// Lua binding for UI.PenetrateDragEventer (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UI;

/// <summary>
/// Exposes UI.PenetrateDragEventer to Lua: its three drag handlers plus the isPenetrateOnce flag as
/// a read/write property.
/// </summary>
public class UI_PenetrateDragEventerWrap
{
	/// <summary>
	/// Methods and the property accessor pair are registered on the class table opened by
	/// BeginClass. Anything added later must also go before EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.PenetrateDragEventer), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegVar("isPenetrateOnce", get_isPenetrateOnce, set_isPenetrateOnce);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Equality uses Unity's overloaded == on both stack values, with nil arriving as null. A
	/// destroyed eventer therefore equals nil.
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
	/// OnBeginDrag, OnDrag and OnEndDrag each demand exactly two arguments: the eventer as self and
	/// a PointerEventData. CheckObject raises a Lua error on a wrong type, and the return of 0
	/// means nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.PenetrateDragEventer obj = (UI.PenetrateDragEventer)ToLua.CheckObject(L, 1, typeof(UI.PenetrateDragEventer));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			// Calling this from Lua invokes the component's handler directly with the given event
			// data. This wrapper does no EventSystem dispatch.
			ToLua.CheckArgsCount(L, 2);
			UI.PenetrateDragEventer obj = (UI.PenetrateDragEventer)ToLua.CheckObject(L, 1, typeof(UI.PenetrateDragEventer));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.PenetrateDragEventer obj = (UI.PenetrateDragEventer)ToLua.CheckObject(L, 1, typeof(UI.PenetrateDragEventer));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPenetrateOnce(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check. A wrong receiver type surfaces as InvalidCastException
			// on the next line, and a nil receiver as NullReferenceException on the field read;
			// both reach the catch along with o.
			o = ToLua.ToObject(L, 1);
			UI.PenetrateDragEventer obj = (UI.PenetrateDragEventer)o;
			bool ret = obj.isPenetrateOnce;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPenetrateOnce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPenetrateOnce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.PenetrateDragEventer obj = (UI.PenetrateDragEventer)o;
			// Index 2 must be a Lua boolean. The value is written straight into the component's
			// field.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isPenetrateOnce = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPenetrateOnce on a nil value");
		}
	}
}
