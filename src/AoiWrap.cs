// Lua binding for Aoi (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lets Lua create or fetch an Aoi, configure it, and feed it entities and callbacks. Each instance
/// method expects the Aoi as its first argument, which Lua's colon call supplies.
/// </summary>
public class AoiWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Aoi), typeof(Singleton<Aoi>));
		// New constructs a fresh Aoi on each call, while GetInstance returns whatever
		// Aoi.GetInstance yields.
		L.RegFunction("New", _CreateAoi);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("SetEnable", SetEnable);
		L.RegFunction("SetRadis", SetRadis);
		L.RegFunction("ClearAll", ClearAll);
		L.RegFunction("AddEntity", AddEntity);
		L.RegFunction("DelEntity", DelEntity);
		L.RegFunction("RegisterEnterCallBack", RegisterEnterCallBack);
		L.RegFunction("RegisterLeaveCallBack", RegisterLeaveCallBack);
		L.RegFunction("RegisterEnterCallBackDelegate", RegisterEnterCallBackDelegate);
		L.RegFunction("RegisterLeaveCallBackDelegate", RegisterLeaveCallBackDelegate);
		L.RegFunction("EntityUpdate", EntityUpdate);
		L.RegFunction("ChangeType", ChangeType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAoi(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the form with no arguments exists; passing anything to Aoi.New raises a Lua
			// error.
			if (count == 0)
			{
				Aoi obj = new Aoi();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Aoi.New");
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
			// This is a static call, so any argument fails the count check, including a self
			// passed by colon syntax.
			ToLua.CheckArgsCount(L, 0);
			Aoi o = Aoi.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		try
		{
			// CheckObject raises a Lua error unless argument 1 is an Aoi. The count of 1 covers
			// only that receiver.
			ToLua.CheckArgsCount(L, 1);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			obj.OnUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRadis(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			// The enum cast accepts any integer, so a number with no matching AoiType member
			// passes through unchecked. Fractions are truncated first, so 2.9 becomes 2.
			AoiType arg0 = (AoiType)(int)LuaDLL.luaL_checknumber(L, 2);
			// Both trailing arguments arrive from Lua as doubles and are narrowed to float before
			// SetRadis runs.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetRadis(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			obj.ClearAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEntity(IntPtr L)
	{
		try
		{
			// The five slots are the receiver, a boolean, an AoiType number, an int and a Vector2,
			// in that order.
			ToLua.CheckArgsCount(L, 5);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			AoiType arg1 = (AoiType)(int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			Vector2 arg3 = ToLua.ToVector2(L, 5);
			int o = obj.AddEntity(arg0, arg1, arg2, arg3);
			// The int that AddEntity returns goes back to the script as its only result.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelEntity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			// DelEntity takes the same type-then-int pair as AddEntity's third and fourth
			// arguments.
			AoiType arg0 = (AoiType)(int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DelEntity(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterEnterCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			AoiType arg0 = (AoiType)(int)LuaDLL.luaL_checknumber(L, 2);
			// This variant takes a Lua function in slot 3; CheckLuaFunction raises a Lua error for
			// any other value.
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.RegisterEnterCallBack(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterLeaveCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			AoiType arg0 = (AoiType)(int)LuaDLL.luaL_checknumber(L, 2);
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.RegisterLeaveCallBack(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterEnterCallBackDelegate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			AoiType arg0 = (AoiType)(int)LuaDLL.luaL_checknumber(L, 2);
			// The Delegate variant instead converts slot 3 to Aoi.aoiDelegate rather than keeping
			// it as a LuaFunction, so the value must convert to that delegate type.
			Aoi.aoiDelegate arg1 = (Aoi.aoiDelegate)ToLua.CheckDelegate<Aoi.aoiDelegate>(L, 3);
			obj.RegisterEnterCallBackDelegate(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterLeaveCallBackDelegate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			AoiType arg0 = (AoiType)(int)LuaDLL.luaL_checknumber(L, 2);
			Aoi.aoiDelegate arg1 = (Aoi.aoiDelegate)ToLua.CheckDelegate<Aoi.aoiDelegate>(L, 3);
			obj.RegisterLeaveCallBackDelegate(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EntityUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// EntityUpdate takes an int and a Vector2 and returns nothing to Lua.
			Vector2 arg1 = ToLua.ToVector2(L, 3);
			obj.EntityUpdate(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Aoi obj = (Aoi)ToLua.CheckObject(L, 1, typeof(Aoi));
			// ChangeType takes an int and then a boolean; its count of 3 includes the receiver.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.ChangeType(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
