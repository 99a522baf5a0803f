// Lua binding for Singleton<UI3DLoadManager> (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// Registers Singleton&lt;UI3DLoadManager&gt; in the Lua state as a class table named
/// Singleton_UI3DLoadManager, with object as its base, and points each Lua name at a static
/// callback below.
/// </summary>
public class Singleton_UI3DLoadManagerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so it lands in
	/// this class table; Instance gets null as its setter, so Lua can read it but not assign it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<UI3DLoadManager>), typeof(object), "Singleton_UI3DLoadManager");
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateInstance", CreateInstance);
		L.RegFunction("DestroyInstance", DestroyInstance);
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("New", _CreateSingleton_UI3DLoadManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Picks the C# overload from the number of values Lua passed: none calls GetInstance(), one
	/// calls GetInstance(int), and any other count raises a Lua error; both success paths push one
	/// value and so return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UI3DLoadManager o = Singleton<UI3DLoadManager>.GetInstance();
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// The cast truncates toward zero, so GetInstance(3.9) from Lua passes 3; a
				// non-number argument raises a Lua error inside luaL_checknumber before any C#
				// call happens.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UI3DLoadManager o = Singleton<UI3DLoadManager>.GetInstance(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<UI3DLoadManager>.GetInstance");
			}
		}
		catch (Exception e)
		{
			// The catch turns any C# exception thrown above into a Lua error raised on L, so the
			// failure is reported to the Lua caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Singleton<UI3DLoadManager>.CreateInstance();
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
			Singleton<UI3DLoadManager>.DestroyInstance();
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
			ToLua.PushObject(L, Singleton<UI3DLoadManager>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSingleton_UI3DLoadManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Singleton<UI3DLoadManager> obj = new Singleton<UI3DLoadManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<UI3DLoadManager>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
