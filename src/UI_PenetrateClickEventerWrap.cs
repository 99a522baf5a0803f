/*
 * Exposes UI.PenetrateClickEventer to Lua through tolua. Register binds OnPointerClick, equality,
 * string conversion and a readable and writable PenetrateOneLayer boolean property. Each binding
 * is a static callback that takes its arguments from the Lua stack, calls the component and
 * returns the count of values it pushed back. A failure inside a callback becomes a Lua error
 * through toluaL_exception.
 */
using System;
using LuaInterface;

public class UI_PenetrateClickEventerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.PenetrateClickEventer), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnPointerClick", new LuaCSFunction(UI_PenetrateClickEventerWrap.OnPointerClick));
		L.RegFunction("__eq", new LuaCSFunction(UI_PenetrateClickEventerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("PenetrateOneLayer", new LuaCSFunction(UI_PenetrateClickEventerWrap.get_PenetrateOneLayer), new LuaCSFunction(UI_PenetrateClickEventerWrap.set_PenetrateOneLayer));
		L.RegFunction("GetClassType", new LuaCSFunction(UI_PenetrateClickEventerWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UI_PenetrateClickEventerWrap.classType);
		return 1;
	}

	private static Type classType = typeof(UI.PenetrateClickEventer);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		int result;
		try
		{
			// Lua can call the click handler directly with the component and a PointerEventData.
			// Both arguments are type-checked, so a wrong type raises a Lua error before the
			// handler runs.
			ToLua.CheckArgsCount(L, 2);
			UI.PenetrateClickEventer penetrateClickEventer = (UI.PenetrateClickEventer)ToLua.CheckObject<UI.PenetrateClickEventer>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			penetrateClickEventer.OnPointerClick(eventData);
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
			// Unity's overloaded == is used here, so a destroyed component equals nil.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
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
	private static int get_PenetrateOneLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// The receiver is cast without a check. The exception path reports it with the
			// nil-index message.
			obj = ToLua.ToObject(L, 1);
			UI.PenetrateClickEventer penetrateClickEventer = (UI.PenetrateClickEventer)obj;
			bool b = penetrateClickEventer.PenetrateOneLayer;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PenetrateOneLayer on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PenetrateOneLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.PenetrateClickEventer penetrateClickEventer = (UI.PenetrateClickEventer)obj;
			// The new value must be a Lua boolean. luaL_checkboolean raises an error for any other
			// type, so the property is left unchanged.
			bool penetrateOneLayer = LuaDLL.luaL_checkboolean(L, 2);
			penetrateClickEventer.PenetrateOneLayer = penetrateOneLayer;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index PenetrateOneLayer on a nil value");
		}
		return result;
	}
}
