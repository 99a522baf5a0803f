/*
 * Exposes UILib.Selectable to Lua with UnityEngine.UI.Selectable as its base type. It binds only
 * equality, string conversion and GetClassType, which pushes the classType field.
 */
using System;
using LuaInterface;

public class UILib_SelectableWrap
{
	public UILib_SelectableWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.Selectable), typeof(UnityEngine.UI.Selectable));
		L.RegFunction("__eq", new LuaCSFunction(UILib_SelectableWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_SelectableWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_SelectableWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Each operand is cast to UnityEngine.Object so that Unity's overloaded == decides
			// equality. An operand that is not a Unity object throws, and the catch turns that
			// into a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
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

	private static Type classType = typeof(UILib.Selectable);
}
