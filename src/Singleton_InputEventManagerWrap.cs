// Lua binding for Singleton<InputEventManager> (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// Exposes Singleton&lt;InputEventManager&gt; to Lua through static callbacks that return how many
/// values they pushed.
/// </summary>
public class Singleton_InputEventManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<InputEventManager>), typeof(object), "Singleton_InputEventManager");
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateInstance", CreateInstance);
		L.RegFunction("DestroyInstance", DestroyInstance);
		// Instance has a getter only, so assigning it from Lua is not supported.
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("New", _CreateSingleton_InputEventManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// The Lua argument count decides the overload: 0 calls GetInstance(), 1 calls
			// GetInstance(int), and more raise a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				InputEventManager o = Singleton<InputEventManager>.GetInstance();
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// luaL_checknumber rejects non-numbers with a Lua error; the int cast drops the
				// fraction, so 3.99 becomes 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				InputEventManager o = Singleton<InputEventManager>.GetInstance(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<InputEventManager>.GetInstance");
			}
		}
		catch (Exception e)
		{
			// Exceptions thrown above are reported to Lua as errors rather than crossing native
			// frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInstance(IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects any argument; 0 results are pushed.
			ToLua.CheckArgsCount(L, 0);
			Singleton<InputEventManager>.CreateInstance();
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
			Singleton<InputEventManager>.DestroyInstance();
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
			// Whatever Instance holds is pushed as the single result; arguments are ignored.
			ToLua.PushObject(L, Singleton<InputEventManager>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSingleton_InputEventManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// New gives a separate Singleton<InputEventManager> object, not the shared
				// instance.
				Singleton<InputEventManager> obj = new Singleton<InputEventManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument to New lands here and raises a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<InputEventManager>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
