// Lua binding for CookieManagerSpace.CookieManager (ToLua-style wrap).
using System;
using LuaInterface;
using CookieManagerSpace;

public class CookieManagerSpace_CookieManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CookieManagerSpace.CookieManager), typeof(Singleton<CookieManager>));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CreateCookie", CreateCookie);
		L.RegFunction("WriteAllCookie", WriteAllCookie);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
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
	static int CreateCookie(IntPtr L)
	{
		try
		{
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
}
