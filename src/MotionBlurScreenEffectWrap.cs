/*
 * Exposes MotionBlurScreenEffect to Lua as a subclass of ImageEffectBase, with SetArg, the __eq
 * and __tostring metamethods and GetClassType. Each static callback reads its arguments from the
 * Lua stack and returns how many values it pushed, turning exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class MotionBlurScreenEffectWrap
{
	public static void Register(LuaState L)
	{
		// ImageEffectBase as the base lets Lua reach members registered for that class.
		L.BeginClass(typeof(MotionBlurScreenEffect), typeof(ImageEffectBase));
		L.RegFunction("SetArg", new LuaCSFunction(SetArg));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		L.EndClass();
	}

	static Type classType = typeof(MotionBlurScreenEffect);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArg(IntPtr L)
	{
		try
		{
			// Three values are needed: the instance followed by the two numbers SetArg takes.
			ToLua.CheckArgsCount(L, 3);
			// This form of CheckObject takes the expected Type as a runtime argument rather than a
			// generic parameter.
			MotionBlurScreenEffect obj = (MotionBlurScreenEffect)ToLua.CheckObject(L, 1, typeof(MotionBlurScreenEffect));
			// Each number is read as a double and narrowed to float; a non-number at index 2 or 3
			// raises a Lua error before SetArg runs.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetArg(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == makes a destroyed effect compare equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
