// Lua binding for CookieManagerSpace.CookieManager (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine.Networking;
using CookieManagerSpace;

public class CookieManagerSpace_CookieManagerWrap
{
	/// <summary>
	/// Exposes CookieManager with Singleton&lt;CookieManager&gt; as its Lua base: a constructor,
	/// two static accessors, four instance methods and the static m_state field.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CookieManagerSpace.CookieManager), typeof(Singleton<CookieManager>));
		L.RegFunction("New", _CreateCookieManagerSpace_CookieManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("sharedCookieManager", sharedCookieManager);
		L.RegFunction("CreateCookie", CreateCookie);
		L.RegFunction("WriteAllCookie", WriteAllCookie);
		L.RegFunction("WriteSingleCookie", WriteSingleCookie);
		L.RegFunction("GetCookiePath", GetCookiePath);
		L.RegVar("m_state", get_m_state, set_m_state);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua's New; only the zero-argument form exists, so passing any argument raises an error
	/// instead of being ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCookieManagerSpace_CookieManager(IntPtr L)
	{
		try
		{
			// The stack size is checked by hand here rather than through CheckArgsCount, so the
			// error message names the constructor.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CookieManagerSpace.CookieManager obj = new CookieManagerSpace.CookieManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CookieManagerSpace.CookieManager.New");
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
			// Static accessor with no arguments; it pushes the manager returned by GetInstance.
			ToLua.CheckArgsCount(L, 0);
			CookieManager o = CookieManagerSpace.CookieManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sharedCookieManager(IntPtr L)
	{
		try
		{
			// Second static accessor; like GetInstance it allows no arguments and pushes the
			// manager the C# method returns.
			ToLua.CheckArgsCount(L, 0);
			CookieManager o = CookieManagerSpace.CookieManager.sharedCookieManager();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateCookie(IntPtr L)
	{
		try
		{
			// Three slots: the manager and two strings converted by CheckString; the boolean
			// result of CreateCookie is returned to Lua.
			ToLua.CheckArgsCount(L, 3);
			CookieManagerSpace.CookieManager obj = (CookieManagerSpace.CookieManager)ToLua.CheckObject(L, 1, typeof(CookieManagerSpace.CookieManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool o = obj.CreateCookie(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteAllCookie(IntPtr L)
	{
		try
		{
			// Receiver plus one string, passed to WriteAllCookie; nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 2);
			CookieManagerSpace.CookieManager obj = (CookieManagerSpace.CookieManager)ToLua.CheckObject(L, 1, typeof(CookieManagerSpace.CookieManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.WriteAllCookie(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteSingleCookie(IntPtr L)
	{
		try
		{
			// Four slots: the manager and three strings, forwarded in order to WriteSingleCookie.
			ToLua.CheckArgsCount(L, 4);
			CookieManagerSpace.CookieManager obj = (CookieManagerSpace.CookieManager)ToLua.CheckObject(L, 1, typeof(CookieManagerSpace.CookieManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			obj.WriteSingleCookie(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCookiePath(IntPtr L)
	{
		try
		{
			// Only the receiver is accepted; the path string from GetCookiePath is pushed as the
			// result.
			ToLua.CheckArgsCount(L, 1);
			CookieManagerSpace.CookieManager obj = (CookieManagerSpace.CookieManager)ToLua.CheckObject(L, 1, typeof(CookieManagerSpace.CookieManager));
			string o = obj.GetCookiePath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_state(IntPtr L)
	{
		try
		{
			// The static IntPtr is boxed for PushObject, so Lua holds it as a userdata value.
			ToLua.PushObject(L, CookieManagerSpace.CookieManager.m_state);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_state(IntPtr L)
	{
		try
		{
			// The value at index 2, after the receiver slot, goes through CheckObject with
			// typeof(IntPtr) and is unboxed into the static field.
			IntPtr arg0 = (IntPtr)ToLua.CheckObject(L, 2, typeof(IntPtr));
			CookieManagerSpace.CookieManager.m_state = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
