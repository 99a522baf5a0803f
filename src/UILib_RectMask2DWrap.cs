/*
 * Exposes UILib.RectMask2D to Lua with UnityEngine.UI.RectMask2D as its base type. The wrapper
 * adds only Unity-aware equality, string conversion and a GetClassType query that pushes the
 * stored Type.
 */
using System;
using LuaInterface;

public class UILib_RectMask2DWrap
{
	public UILib_RectMask2DWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.RectMask2D), typeof(UnityEngine.UI.RectMask2D));
		L.RegFunction("__eq", new LuaCSFunction(UILib_RectMask2DWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_RectMask2DWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_RectMask2DWrap.classType);
		return 1;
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
			// Unity's == is used, so two references to one mask compare equal and a destroyed mask
			// equals nil. Any exception becomes a Lua error in the catch.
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

	private static Type classType = typeof(UILib.RectMask2D);
}
