/*
 * Binds UIDepthHelper, registered as a subclass of UIWidget, into Lua. Register maps Lua names to
 * the static callbacks below, which read arguments from the Lua stack, call the component or its
 * static helpers, push any result and return the pushed count. Every exception is caught and
 * passed to toluaL_exception instead of escaping into native code. isRefreshDrawCall is readable
 * and writable, while material has only a getter.
 */
using System;
using LuaInterface;

using UnityEngine;

public class UIDepthHelperWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the class table that the following RegFunction and RegVar calls fill,
		// and EndClass closes it, so registrations must stay between the two.
		L.BeginClass(typeof(UIDepthHelper), typeof(UIWidget));
		L.RegFunction("SetEnable", new LuaCSFunction(UIDepthHelperWrap.SetEnable));
		L.RegFunction("SetRefreshDrawCall", new LuaCSFunction(UIDepthHelperWrap.SetRefreshDrawCall));
		L.RegFunction("Begin", new LuaCSFunction(UIDepthHelperWrap.Begin));
		L.RegFunction("End", new LuaCSFunction(UIDepthHelperWrap.End));
		L.RegFunction("__eq", new LuaCSFunction(UIDepthHelperWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("isRefreshDrawCall", new LuaCSFunction(UIDepthHelperWrap.get_isRefreshDrawCall), new LuaCSFunction(UIDepthHelperWrap.set_isRefreshDrawCall));
		// A null setter leaves material read-only from Lua.
		L.RegVar("material", new LuaCSFunction(UIDepthHelperWrap.get_material), null);
		L.RegFunction("GetClassType", new LuaCSFunction(UIDepthHelperWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UIDepthHelperWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEnable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject validates the type of the self argument, unlike the property accessors
			// further down, which use ToObject.
			UIDepthHelper uidepthHelper = (UIDepthHelper)ToLua.CheckObject<UIDepthHelper>(L, 1);
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			uidepthHelper.SetEnable(enable);
			// Nothing is pushed, so the Lua call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRefreshDrawCall(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIDepthHelper uidepthHelper = (UIDepthHelper)ToLua.CheckObject<UIDepthHelper>(L, 1);
			bool refresh = LuaDLL.luaL_checkboolean(L, 2);
			uidepthHelper.SetRefreshDrawCall(refresh);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Begin(IntPtr L)
	{
		int result;
		try
		{
			// The overload is picked by argument count: Begin(go) behaves as Begin(go, false),
			// Begin(go, true) passes the flag through, and any other count raises an error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				GameObject go = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				UIDepthHelper o = UIDepthHelper.Begin(go, false);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 2)
			{
				GameObject go2 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				bool refreshDrawCall = LuaDLL.luaL_checkboolean(L, 2);
				UIDepthHelper o2 = UIDepthHelper.Begin(go2, refreshDrawCall);
				ToLua.Push(L, o2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UIDepthHelper.Begin");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int End(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject go = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			UIDepthHelper.End(go);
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
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The operands are compared with UnityEngine.Object's overloaded ==, so a destroyed
			// object equals nil; a non-Object argument fails the cast and is reported as an
			// exception.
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
	private static int get_isRefreshDrawCall(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// ToObject accepts nil, so calling this on nil gives a null reference that surfaces
			// through the catch with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			UIDepthHelper uidepthHelper = (UIDepthHelper)obj;
			bool isRefreshDrawCall = uidepthHelper.isRefreshDrawCall;
			LuaDLL.lua_pushboolean(L, isRefreshDrawCall);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isRefreshDrawCall on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_material(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIDepthHelper uidepthHelper = (UIDepthHelper)obj;
			// Reading through the UIWidget cast picks the base class's material property.
			Material material = ((UIWidget)uidepthHelper).material;
			ToLua.Push(L, material);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index material on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isRefreshDrawCall(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIDepthHelper uidepthHelper = (UIDepthHelper)obj;
			// The value is checked as a boolean before the field is written.
			bool isRefreshDrawCall = LuaDLL.luaL_checkboolean(L, 2);
			uidepthHelper.isRefreshDrawCall = isRefreshDrawCall;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isRefreshDrawCall on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(UIDepthHelper);
}
