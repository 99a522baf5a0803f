/*
 * Exposes the generic Singleton<Aoi> to Lua under the name Singleton_Aoi. It offers static calls
 * to get, create and destroy the Aoi instance, plus a read-only Instance variable. Each callback
 * pushes its results, returns their count and turns exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class Singleton_AoiWrap
{
	public static void Register(LuaState L)
	{
		// The third argument registers the class as Singleton_Aoi instead of a name derived from
		// the generic type, and the base class is plain object.
		L.BeginClass(typeof(Singleton<Aoi>), typeof(object), "Singleton_Aoi");
		L.RegFunction("GetInstance", new LuaCSFunction(Singleton_AoiWrap.GetInstance));
		L.RegFunction("CreateInstance", new LuaCSFunction(Singleton_AoiWrap.CreateInstance));
		L.RegFunction("DestroyInstance", new LuaCSFunction(Singleton_AoiWrap.DestroyInstance));
		L.RegFunction("New", new LuaCSFunction(Singleton_AoiWrap._CreateSingleton_Aoi));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// null is passed as the setter, so no setter is registered and Lua can only read Instance.
		L.RegVar("Instance", new LuaCSFunction(Singleton_AoiWrap.get_Instance), null);
		L.RegFunction("GetClassType", new LuaCSFunction(Singleton_AoiWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSingleton_Aoi(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				// New constructs a Singleton<Aoi> wrapper object itself, not an Aoi, and rejects
				// any arguments.
				Singleton<Aoi> o = new Singleton<Aoi>();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Singleton<Aoi>.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, Singleton_AoiWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// The call shape is chosen by argument count. No arguments calls GetInstance(). One
			// numeric argument is truncated to int and passed to GetInstance(int), so 2.9 becomes
			// 2. Any other count raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				Aoi instance = Singleton<Aoi>.GetInstance();
				ToLua.PushObject(L, instance);
				result = 1;
			}
			else if (num == 1)
			{
				int i = (int)LuaDLL.luaL_checknumber(L, 1);
				Aoi instance2 = Singleton<Aoi>.GetInstance(i);
				ToLua.PushObject(L, instance2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Singleton<Aoi>.GetInstance");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// CreateInstance and DestroyInstance are static calls on Singleton<Aoi>, so no self is
			// passed, and both return nothing to Lua.
			Singleton<Aoi>.CreateInstance();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Singleton<Aoi>.DestroyInstance();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// Reads the static Instance and pushes it as is; the getter checks no argument.
			ToLua.PushObject(L, Singleton<Aoi>.Instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	private static Type classType = typeof(Singleton<Aoi>);
}
