// Lua binding for SmoothModule (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Registers SmoothModule as a Lua class whose base is Singleton&lt;SmoothModule&gt;, so Lua
/// lookups can fall back to that base class's registered members.
/// </summary>
public class SmoothModuleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SmoothModule), typeof(Singleton<SmoothModule>));
		L.RegFunction("New", _CreateSmoothModule);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SetSmoothFpsConfig", SetSmoothFpsConfig);
		L.RegFunction("GetSmoothLevel", GetSmoothLevel);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Builds a SmoothModule with its constructor when called with no arguments and pushes it; any
	/// argument raises the ctor error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSmoothModule(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SmoothModule obj = new SmoothModule();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SmoothModule.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the generic singleton wrappers, this GetInstance has no int overload and requires
	/// exactly zero arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SmoothModule o = SmoothModule.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects three stack slots: the SmoothModule receiver from a colon call, then two numbers.
	/// SetSmoothFpsConfig(30.7, 2.2) passes 30 and 2, because both are truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSmoothFpsConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SmoothModule obj = (SmoothModule)ToLua.CheckObject(L, 1, typeof(SmoothModule));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSmoothFpsConfig(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs only the receiver, then pushes the int result with lua_pushinteger as the single
	/// return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSmoothLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SmoothModule obj = (SmoothModule)ToLua.CheckObject(L, 1, typeof(SmoothModule));
			int o = obj.GetSmoothLevel();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
