// Lua binding for ObjectCommon (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Exposes ObjectCommon's static helpers to Lua as plain library functions.
/// </summary>
public class ObjectCommonWrap
{
	public static void Register(LuaState L)
	{
		// In a static library, functions are called with a dot and no self, so slot 1 holds the
		// first real argument.
		L.BeginStaticLibs("ObjectCommon");
		L.RegFunction("GetChild", GetChild);
		L.RegFunction("SetObjectAndChildrenLayer", SetObjectAndChildrenLayer);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments call GetChild(object, name). A third boolean selects the
			// three-argument overload. Any other count raises a Lua error.
			if (count == 2)
			{
				GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				string arg1 = ToLua.CheckString(L, 2);
				GameObject o = ObjectCommon.GetChild(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				string arg1 = ToLua.CheckString(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				GameObject o = ObjectCommon.GetChild(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ObjectCommon.GetChild");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjectAndChildrenLayer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments pass the object and a layer. A third number selects the three-argument
			// overload, and each number is truncated to an int.
			if (count == 2)
			{
				GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				ObjectCommon.SetObjectAndChildrenLayer(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				ObjectCommon.SetObjectAndChildrenLayer(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ObjectCommon.SetObjectAndChildrenLayer");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
