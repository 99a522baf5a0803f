// Lua binding for Util (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class UtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Util), typeof(object));
		L.RegFunction("SetParams", SetParams);
		L.RegFunction("GetChild", GetChild);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParams(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Util.SetParams();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				string arg1 = ToLua.CheckString(L, 2);
				GameObject o = Util.GetChild(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				string arg1 = ToLua.CheckString(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				GameObject o = Util.GetChild(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Util.GetChild");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
