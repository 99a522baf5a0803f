// Lua binding for CSSleepManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Lua gets three entries for CSSleepManager: a constructor with no arguments, the static
/// GetInstance and the instance method OnTick.
/// </summary>
public class CSSleepManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CSSleepManager), typeof(object));
		L.RegFunction("New", _CreateCSSleepManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("OnTick", OnTick);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSSleepManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CSSleepManager obj = new CSSleepManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument given to CSSleepManager.New lands here as a Lua error instead of
				// being ignored.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CSSleepManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance takes no arguments, so calling it with colon syntax fails the count
			// check.
			ToLua.CheckArgsCount(L, 0);
			CSSleepManager o = CSSleepManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTick(IntPtr L)
	{
		try
		{
			// OnTick needs exactly the receiver. Called as manager:OnTick(), it makes one call on
			// that object and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			CSSleepManager obj = (CSSleepManager)ToLua.CheckObject(L, 1, typeof(CSSleepManager));
			obj.OnTick();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
