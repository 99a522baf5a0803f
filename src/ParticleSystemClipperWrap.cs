/*
 * Exposes ParticleSystemClipper components to Lua through ToLua, with MonoBehaviour as the Lua
 * base class. Register maps Begin, equality, string conversion and the m_rectTrans field to the
 * static callbacks below. Each callback reads its arguments from the Lua stack, calls the
 * component, pushes any result and returns the count, turning exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class ParticleSystemClipperWrap
{
	private static Type classType = typeof(ParticleSystemClipper);

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ParticleSystemClipper), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Begin", Begin);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("m_rectTrans", get_m_rectTrans, set_m_rectTrans);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Begin(IntPtr L)
	{
		try
		{
			// Exactly three arguments are required: the component, a RectTransform and a boolean.
			// luaL_checkboolean raises an error for any non-boolean value rather than coercing it,
			// so nil is rejected.
			ToLua.CheckArgsCount(L, 3);
			ParticleSystemClipper particleSystemClipper = (ParticleSystemClipper)ToLua.CheckObject<ParticleSystemClipper>(L, 1);
			UnityEngine.RectTransform panelT = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			bool flag = LuaDLL.luaL_checkboolean(L, 3);
			particleSystemClipper.Begin(panelT, flag);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == makes a destroyed component compare equal to null.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_rectTrans(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipper particleSystemClipper = (ParticleSystemClipper)obj;
			UnityEngine.RectTransform o = particleSystemClipper.m_rectTrans;
			// RectTransform is sealed, so PushSealed can push it without a runtime lookup of a
			// more derived type.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_rectTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_rectTrans(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ParticleSystemClipper particleSystemClipper = (ParticleSystemClipper)obj;
			// Unlike the self argument, the assigned value is checked against RectTransform, so a
			// wrong type raises a typed argument error instead of an invalid cast.
			UnityEngine.RectTransform m_rectTrans = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			particleSystemClipper.m_rectTrans = m_rectTrans;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_rectTrans on a nil value");
		}
	}
}
