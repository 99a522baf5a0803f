// Lua binding for Singleton<CookieManagerSpace.CookieManager> (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;

public class Singleton_CookieManagerSpace_CookieManagerWrap
{
	public static void Register(LuaState L)
	{
		// Makes Singleton<CookieManagerSpace.CookieManager> available in Lua as
		// "Singleton_CookieManagerSpace_CookieManager", with three static functions, a read-only
		// Instance and a New constructor.
		L.BeginClass(typeof(Singleton<CookieManagerSpace.CookieManager>), typeof(object), "Singleton_CookieManagerSpace_CookieManager");
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateInstance", CreateInstance);
		L.RegFunction("DestroyInstance", DestroyInstance);
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("New", _CreateSingleton_CookieManagerSpace_CookieManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The number of values on the Lua stack selects the overload.
			if (count == 0)
			{
				CookieManagerSpace.CookieManager o = Singleton<CookieManagerSpace.CookieManager>.GetInstance();
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// luaL_checknumber fails with a Lua error for a non-number; the double is
				// truncated, so 3.9 requests index 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				CookieManagerSpace.CookieManager o = Singleton<CookieManagerSpace.CookieManager>.GetInstance(arg0);
				ToLua.PushObject(L, o);
				// One value, the manager, is returned to Lua.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<CookieManagerSpace.CookieManager>.GetInstance");
			}
		}
		catch (Exception e)
		{
			// A C# exception is handed to toluaL_exception, which reports it as a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Does nothing if the main instance already exists.
			Singleton<CookieManagerSpace.CookieManager>.CreateInstance();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// After this, Instance or GetInstance builds a fresh manager on the next call.
			Singleton<CookieManagerSpace.CookieManager>.DestroyInstance();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// This is the same object that GetInstance returns with no arguments.
			ToLua.PushObject(L, Singleton<CookieManagerSpace.CookieManager>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSingleton_CookieManagerSpace_CookieManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// The object is the Singleton base type itself, not a CookieManager; every
				// registered member is static.
				Singleton<CookieManagerSpace.CookieManager> obj = new Singleton<CookieManagerSpace.CookieManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Arguments to New are refused.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<CookieManagerSpace.CookieManager>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
