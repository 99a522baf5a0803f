// Lua binding for Singleton<JPushHelper> (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// Static callbacks expose the generic Singleton over the wrapped helper type to Lua; each returns
/// the number of pushed results.
/// </summary>
public class Singleton_JPushHelperWrap
{
	public static void Register(LuaState L)
	{
		// The registrations that follow attach to this class and must come before EndClass.
		L.BeginClass(typeof(Singleton<JPushHelper>), typeof(object), "Singleton_JPushHelper");
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateInstance", CreateInstance);
		L.RegFunction("DestroyInstance", DestroyInstance);
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("New", _CreateSingleton_JPushHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Zero arguments use GetInstance(), one uses GetInstance(int), and any other count
			// raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				JPushHelper o = Singleton<JPushHelper>.GetInstance();
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// The cast truncates toward zero, so 5.6 becomes 5; a non-number fails in
				// luaL_checknumber.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				JPushHelper o = Singleton<JPushHelper>.GetInstance(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<JPushHelper>.GetInstance");
			}
		}
		catch (Exception e)
		{
			// Converts a thrown C# exception into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInstance(IntPtr L)
	{
		try
		{
			// Exactly zero arguments are required, and CheckArgsCount rejects any others. Returns
			// 0 results.
			ToLua.CheckArgsCount(L, 0);
			Singleton<JPushHelper>.CreateInstance();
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
			// DestroyInstance likewise accepts no arguments and pushes nothing.
			Singleton<JPushHelper>.DestroyInstance();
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
			// Pushes the current Instance without checking arguments.
			ToLua.PushObject(L, Singleton<JPushHelper>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSingleton_JPushHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// A zero-argument New creates its own Singleton object, separate from the shared
				// instance.
				Singleton<JPushHelper> obj = new Singleton<JPushHelper>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<JPushHelper>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
