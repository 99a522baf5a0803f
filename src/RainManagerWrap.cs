// Lua binding for RainManager (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Exposes RainManager to Lua. Each function checks the slot count, reads the instance from slot 1
/// unless the call is static, converts the rest, calls through and returns how many values it
/// pushed.
/// </summary>
public class RainManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(RainManager), typeof(UnityEngine.MonoBehaviour));
		// Maps Lua's == for these objects to the comparison below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("OpenRain", OpenRain);
		L.RegFunction("CloseRain", CloseRain);
		L.RegFunction("ForceCloseRain", ForceCloseRain);
		L.RegFunction("SetRainArg", SetRainArg);
		L.RegFunction("SetLightScreenArg", SetLightScreenArg);
		L.RegFunction("SetSplashArg", SetSplashArg);
		L.RegFunction("SetWindArg", SetWindArg);
		L.RegFunction("SetFloorWaterStrengthArg", SetFloorWaterStrengthArg);
		L.RegFunction("RegisterLightSoundFunc", RegisterLightSoundFunc);
		L.RegFunction("RegisterWindSoundFunc", RegisterWindSoundFunc);
		L.RegFunction("CreateRainCamera", CreateRainCamera);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject rather than CheckObject, so nil in either slot becomes null.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == also reports a destroyed object as equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Any C# exception is turned into a Lua error raised for the caller, as in every
			// function of this class.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Static and called with no arguments; the instance is pushed as the one result.
			ToLua.CheckArgsCount(L, 0);
			RainManager o = RainManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenRain(IntPtr L)
	{
		try
		{
			// The one slot is the instance that a colon call passes.
			ToLua.CheckArgsCount(L, 1);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			obj.OpenRain();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseRain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			obj.CloseRain();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceCloseRain(IntPtr L)
	{
		try
		{
			// Static, so there is no instance slot.
			ToLua.CheckArgsCount(L, 0);
			RainManager.ForceCloseRain();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRainArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			// The first value is cast to int, dropping any fraction, and the second to float.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetRainArg(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLightScreenArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			// checkboolean raises a Lua error for a value that is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			obj.SetLightScreenArg(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSplashArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The count arrives as a Lua number and is cast to int.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSplashArg(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWindArg(IntPtr L)
	{
		try
		{
			// Six slots: the instance, a flag and four floats, passed on in order.
			ToLua.CheckArgsCount(L, 6);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			obj.SetWindArg(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFloorWaterStrengthArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetFloorWaterStrengthArg(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterLightSoundFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			// CheckLuaFunction raises a Lua error unless slot 2 is a function; the reference is
			// then handed to RainManager.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RegisterLightSoundFunc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterWindSoundFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RegisterWindSoundFunc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateRainCamera(IntPtr L)
	{
		try
		{
			// Eight slots: the instance and seven floats, passed on in order.
			ToLua.CheckArgsCount(L, 8);
			RainManager obj = (RainManager)ToLua.CheckObject(L, 1, typeof(RainManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
			float arg5 = (float)LuaDLL.luaL_checknumber(L, 7);
			float arg6 = (float)LuaDLL.luaL_checknumber(L, 8);
			obj.CreateRainCamera(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
