// Lua binding for UI.PenetrateScrollRectEventer (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UI;

/// <summary>
/// Exposes UI.PenetrateScrollRectEventer to Lua: the begin/drag/end handlers plus a read/write
/// scrollRect reference of type UILib.ScrollRect.
/// </summary>
public class UI_PenetrateScrollRectEventerWrap
{
	/// <summary>
	/// scrollRect is registered as a property, so Lua reads and assigns it like a field. The
	/// accessors below convert between the stack and the component.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.PenetrateScrollRectEventer), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegVar("scrollRect", get_scrollRect, set_scrollRect);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Equality is Unity object equality, so nil and a destroyed eventer compare equal. Two
	/// distinct live components compare unequal.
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
	/// Each drag callback needs exactly the eventer and a PointerEventData. CheckObject raises a
	/// Lua error on any other type, so the component is never called with a mismatched argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.PenetrateScrollRectEventer obj = (UI.PenetrateScrollRectEventer)ToLua.CheckObject(L, 1, typeof(UI.PenetrateScrollRectEventer));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The call goes to the component directly, not through the EventSystem. No value is returned
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.PenetrateScrollRectEventer obj = (UI.PenetrateScrollRectEventer)ToLua.CheckObject(L, 1, typeof(UI.PenetrateScrollRectEventer));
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
			UI.PenetrateScrollRectEventer obj = (UI.PenetrateScrollRectEventer)ToLua.CheckObject(L, 1, typeof(UI.PenetrateScrollRectEventer));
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
	static int get_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			// o is kept outside the try so the catch can tell a nil receiver apart when building
			// the error. The message names scrollRect.
			o = ToLua.ToObject(L, 1);
			UI.PenetrateScrollRectEventer obj = (UI.PenetrateScrollRectEventer)o;
			UILib.ScrollRect ret = obj.scrollRect;
			// The ScrollRect reference is pushed as an object, so Lua gets the same component, not
			// a copy of its state.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.PenetrateScrollRectEventer obj = (UI.PenetrateScrollRectEventer)o;
			// CheckObject requires index 2 to be a UILib.ScrollRect. Any other object type raises
			// a Lua error before the field is written.
			UILib.ScrollRect arg0 = (UILib.ScrollRect)ToLua.CheckObject(L, 2, typeof(UILib.ScrollRect));
			obj.scrollRect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}
}
