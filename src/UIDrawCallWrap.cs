/*
 * Exposes UIDrawCall to Lua scripts through the tolua binding layer. Register declares the class
 * as deriving from MonoBehaviour and attaches equality, string conversion, three static fields as
 * read/write properties, and a type accessor. Each callback reads its arguments from the Lua stack
 * and returns how many values it pushed. Exceptions are turned into Lua errors instead of escaping
 * into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIDrawCallWrap
{
	private static Type classType = typeof(UIDrawCall);

	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass so it lands
		// in this class's table.
		L.BeginClass(classType, typeof(MonoBehaviour), (string)null);
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// These accessors work on static members, so every Lua reference to the class sees one
		// shared value.
		L.RegVar("shrinkPoint", new LuaCSFunction(get_shrinkPoint), new LuaCSFunction(set_shrinkPoint));
		L.RegVar("lowPoint", new LuaCSFunction(get_lowPoint), new LuaCSFunction(set_lowPoint));
		L.RegVar("shrinkTime", new LuaCSFunction(get_shrinkTime), new LuaCSFunction(set_shrinkTime));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object val = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded equality is used here, so a destroyed object compares equal to
			// null rather than only by reference.
			bool obj2 = obj == val;
			LuaDLL.lua_pushboolean(L, obj2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (string)null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shrinkPoint(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, UIDrawCall.shrinkPoint);
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (string)null);
		}
		// Returning 1 tells Lua that one value was pushed; the setters return 0.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lowPoint(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, UIDrawCall.lowPoint);
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (string)null);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shrinkTime(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, (double)UIDrawCall.shrinkTime);
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (string)null);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shrinkPoint(IntPtr L)
	{
		try
		{
			// Index 2 holds the assigned value, and a non-number there raises a Lua error. The
			// cast truncates toward zero, so 3.7 becomes 3.
			int shrinkPoint = (int)LuaDLL.luaL_checknumber(L, 2);
			UIDrawCall.shrinkPoint = shrinkPoint;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (string)null);
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lowPoint(IntPtr L)
	{
		try
		{
			int lowPoint = (int)LuaDLL.luaL_checknumber(L, 2);
			UIDrawCall.lowPoint = lowPoint;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (string)null);
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shrinkTime(IntPtr L)
	{
		try
		{
			// Narrowing Lua's double to float can lose precision.
			float shrinkTime = (float)LuaDLL.luaL_checknumber(L, 2);
			UIDrawCall.shrinkTime = shrinkTime;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (string)null);
		}
		return 0;
	}
}
