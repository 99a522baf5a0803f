/*
 * Exposes UILib.ScrollRect to Lua with UnityEngine.UI.ScrollRect as its base type. Scripts can
 * call the drag handlers directly by passing a PointerEventData. They can also read the IsDraging
 * flag, and get or replace the onMoveCallback Lua function held by the component. Method callbacks
 * validate arguments with CheckObject, while property accessors cast the result of ToObject and
 * rely on the catch to report a nil target.
 */
using System;
using LuaInterface;
using UnityEngine.EventSystems;

public class UILib_ScrollRectWrap
{
	public UILib_ScrollRectWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.ScrollRect), typeof(UnityEngine.UI.ScrollRect));
		L.RegFunction("OnBeginDrag", new LuaCSFunction(UILib_ScrollRectWrap.OnBeginDrag));
		L.RegFunction("OnEndDrag", new LuaCSFunction(UILib_ScrollRectWrap.OnEndDrag));
		L.RegFunction("__eq", new LuaCSFunction(UILib_ScrollRectWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("onMoveCallback", new LuaCSFunction(UILib_ScrollRectWrap.get_onMoveCallback), new LuaCSFunction(UILib_ScrollRectWrap.set_onMoveCallback));
		// Passing null as the setter makes IsDraging read-only from Lua.
		L.RegVar("IsDraging", new LuaCSFunction(UILib_ScrollRectWrap.get_IsDraging), null);
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_ScrollRectWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_ScrollRectWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		int result;
		try
		{
			// Lua supplies the scroll rect and the event data. Both are type-checked before the
			// handler runs, and the call pushes no results.
			ToLua.CheckArgsCount(L, 2);
			UILib.ScrollRect scrollRect = ToLua.CheckObject<UILib.ScrollRect>(L, 1);
			PointerEventData eventData = ToLua.CheckObject<PointerEventData>(L, 2);
			scrollRect.OnBeginDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILib.ScrollRect scrollRect = ToLua.CheckObject<UILib.ScrollRect>(L, 1);
			PointerEventData eventData = ToLua.CheckObject<PointerEventData>(L, 2);
			// This takes the same two checked arguments as OnBeginDrag and likewise returns 0
			// results.
			scrollRect.OnEndDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses the same Unity == comparison as the other wrappers.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onMoveCallback(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILib.ScrollRect scrollRect = (UILib.ScrollRect)o;
			// The getter takes only the component in slot 1 and pushes the LuaFunction it holds.
			LuaFunction onMoveCallback = scrollRect.onMoveCallback;
			ToLua.Push(L, onMoveCallback);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsDraging(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILib.ScrollRect scrollRect = (UILib.ScrollRect)o;
			// IsDraging is read from the component and pushed as a Lua boolean.
			bool isDraging = scrollRect.IsDraging;
			LuaDLL.lua_pushboolean(L, isDraging);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDraging on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onMoveCallback(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILib.ScrollRect scrollRect = (UILib.ScrollRect)o;
			// CheckLuaFunction validates stack slot 2 before it replaces the component's previous
			// callback.
			LuaFunction onMoveCallback = ToLua.CheckLuaFunction(L, 2);
			scrollRect.onMoveCallback = onMoveCallback;
			result = 0;
		}
		catch (Exception e)
		{
			// Each property accessor passes a nil-index message naming its own member, so the Lua
			// error says which property was touched.
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveCallback on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(UILib.ScrollRect);
}
