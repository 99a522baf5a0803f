/*
 * Exposes UICenterOnClick to Lua as a class deriving from MonoBehaviour, registering only
 * equality, string conversion and a type lookup; no members of the component itself are bound.
 * Each callback reads its arguments from the Lua stack and returns how many results it pushed.
 */
using System;
using LuaInterface;

using UnityEngine;

public class UICenterOnClickWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UICenterOnClick), typeof(MonoBehaviour));
		L.RegFunction("__eq", new LuaCSFunction(UICenterOnClickWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(UICenterOnClickWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UICenterOnClickWrap.classType);
		return 1;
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
			// Unity's overloaded == is used, so a destroyed object compares equal to nil.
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

	private static Type classType = typeof(UICenterOnClick);

    public UICenterOnClickWrap()
    {
    }
}
