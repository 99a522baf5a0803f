/*
 * Exposes the PoolManager class to Lua through ToLua's C-function bindings. Register must run
 * between BeginClass and EndClass on a LuaState to declare the class, its base
 * Singleton<PoolManager>, its functions and a read-only instance field. Each static callback reads
 * its arguments from the Lua stack and returns how many values it pushed back. Any .NET exception
 * is turned into a Lua error by toluaL_exception.
 */
using System;

public class PoolManagerWrap
{
	public PoolManagerWrap()
	{

	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PoolManager), typeof(Singleton<PoolManager>), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("ClearAllCache", ClearAllCache);
		L.RegFunction("New", _CreatePoolManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter makes instance read-only from Lua.
		L.RegVar("instance", get_instance, null);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePoolManager(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New takes no arguments, so any argument raises a Lua error instead of building an
			// object.
			if (count == 0)
			{
				PoolManager obj = new PoolManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PoolManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	static System.Type classType = typeof(PoolManager);
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}
    /// <summary>
    /// Unlike get_instance, this calls PoolManager.GetInstance() and rejects any argument through
    /// CheckArgsCount.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			PoolManager o = PoolManager.GetInstance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllCache(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The count includes the PoolManager at index 1. So obj:ClearAllCache() gives 1 and
			// passes false, and obj:ClearAllCache(true) gives 2.
			if (count == 1)
			{
				PoolManager obj = (PoolManager)LuaInterface.ToLua.CheckObject<PoolManager>(L, 1);
				obj.ClearAllCache(false);
				return 0;
			}
			else if (count == 2)
			{
				PoolManager obj = (PoolManager)LuaInterface.ToLua.CheckObject<PoolManager>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.ClearAllCache(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PoolManager.ClearAllCache");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// Pushes the static instance field directly, without calling GetInstance.
			LuaInterface.ToLua.PushObject(L, PoolManager.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
