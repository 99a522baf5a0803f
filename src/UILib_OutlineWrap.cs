/*
 * Exposes UILib.Outline to Lua through tolua. Register declares the class with
 * UnityEngine.UI.Outline as its base type and binds Lua equality, string conversion and a type
 * query to the static callbacks below. Each callback reads its arguments from the Lua stack and
 * returns how many results it pushed.
 */
using System;
using LuaInterface;

public class UILib_OutlineWrap
{
	public UILib_OutlineWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.Outline), typeof(UnityEngine.UI.Outline));
		L.RegFunction("__eq", new LuaCSFunction(UILib_OutlineWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_OutlineWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_OutlineWrap.classType);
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
			// Unity's overloaded == is used, so a destroyed object compares equal to nil.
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

	private static Type classType = typeof(UILib.Outline);
}
