// Lua binding for FxManager (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class FxManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FxManager), typeof(Singleton<FxManager>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("ReadEffectDependencyConfig", ReadEffectDependencyConfig);
		L.RegFunction("PreLoadFxTemplate", PreLoadFxTemplate);
		L.RegFunction("CloneFromTemplate", CloneFromTemplate);
		L.RegFunction("PoolUpdate", PoolUpdate);
		L.RegFunction("SendEffectInitMessage", SendEffectInitMessage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FxManager o = FxManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadEffectDependencyConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.ReadEffectDependencyConfig();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendEffectInitMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SendEffectInitMessage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreLoadFxTemplate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			bool o = obj.PreLoadFxTemplate(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloneFromTemplate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			GameObject o = obj.CloneFromTemplate(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PoolUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.PoolUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
