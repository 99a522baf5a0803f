// Lua binding for SnowManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registers SnowManager as a Lua class derived from MonoBehaviour. The __eq entry makes Lua's ==
/// on two of these objects go through op_Equality rather than plain reference comparison.
/// </summary>
public class SnowManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SnowManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("OpenSnow", OpenSnow);
		L.RegFunction("CloseSnow", CloseSnow);
		L.RegFunction("ForceCloseSnow", ForceCloseSnow);
		L.RegFunction("SetSnowArg", SetSnowArg);
		L.RegFunction("SetGroundSnowArg", SetGroundSnowArg);
		L.RegFunction("SetWindArg", SetWindArg);
		L.RegFunction("RegisterWindSoundFunc", RegisterWindSoundFunc);
		L.RegFunction("CreateSnowCamera", CreateSnowCamera);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Both operands are cast to UnityEngine.Object, so the comparison uses Unity's overloaded ==,
	/// under which a destroyed object compares equal to null. A value that is not a
	/// UnityEngine.Object fails the cast, and the catch reports that as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static call with exactly zero arguments; the SnowManager it returns is pushed as the one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SnowManager o = SnowManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OpenSnow is an instance method, so the one counted argument is the receiver, and CheckObject
	/// rejects anything that is not a SnowManager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenSnow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SnowManager obj = (SnowManager)ToLua.CheckObject(L, 1, typeof(SnowManager));
			obj.OpenSnow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as OpenSnow: the receiver only, no results pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseSnow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SnowManager obj = (SnowManager)ToLua.CheckObject(L, 1, typeof(SnowManager));
			obj.CloseSnow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ForceCloseSnow is static, so there is no receiver and any argument is rejected; Lua must
	/// call it with a dot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceCloseSnow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SnowManager.ForceCloseSnow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver, an int, then a float: SetSnowArg(1.8, 0.5) passes 1 and 0.5f, the first truncated
	/// and the second narrowed from a Lua number to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSnowArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SnowManager obj = (SnowManager)ToLua.CheckObject(L, 1, typeof(SnowManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSnowArg(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 must be a Lua boolean to pass luaL_checkboolean, and argument 3 is truncated to
	/// int. The two must arrive in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGroundSnowArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SnowManager obj = (SnowManager)ToLua.CheckObject(L, 1, typeof(SnowManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetGroundSnowArg(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Five slots are required: the receiver, one boolean, then three numbers narrowed to float and
	/// passed to SetWindArg in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWindArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			SnowManager obj = (SnowManager)ToLua.CheckObject(L, 1, typeof(SnowManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.SetWindArg(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument 2 must be a Lua function; it is wrapped as a LuaFunction and passed to
	/// RegisterWindSoundFunc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterWindSoundFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SnowManager obj = (SnowManager)ToLua.CheckObject(L, 1, typeof(SnowManager));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RegisterWindSoundFunc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Eight slots are required: the receiver and seven numbers. Each number is narrowed to float
	/// and passed by position, so the Lua call order must match CreateSnowCamera's parameter order
	/// exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateSnowCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 8);
			SnowManager obj = (SnowManager)ToLua.CheckObject(L, 1, typeof(SnowManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
			float arg6 = (float)LuaDLL.luaL_checknumber(L, 8);
			obj.CreateSnowCamera(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
