// Lua binding for UI.UIObjUtil (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class UI_UIObjUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UIObjUtil");
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("FindObject", FindObject);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("SetLocalPos", SetLocalPos);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("Destroy", Destroy);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UI.UIObjUtil.SetActive(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			GameObject o = UI.UIObjUtil.FindObject(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			GameObject arg1 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			UI.UIObjUtil.SetParent(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			UI.UIObjUtil.SetLocalPos(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			UI.UIObjUtil.SetScale(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			UI.UIObjUtil.Destroy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
