/*
 * Exposes UILib.PositionAsUV1 to Lua with UnityEngine.UI.PositionAsUV1 as its base type. It adds
 * only equality, string conversion and GetClassType. Anything else a script uses must come from
 * the base type's registration.
 */
using System;
using LuaInterface;

public class UILib_PositionAsUV1Wrap
{
	public UILib_PositionAsUV1Wrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILib.PositionAsUV1), typeof(UnityEngine.UI.PositionAsUV1));
		L.RegFunction("__eq", new LuaCSFunction(UILib_PositionAsUV1Wrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(UILib_PositionAsUV1Wrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UILib_PositionAsUV1Wrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// A Lua argument that is not a UnityEngine.Object makes this cast throw. The catch
			// turns that into a Lua error instead of a false result.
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

	private static Type classType = typeof(UILib.PositionAsUV1);
}
