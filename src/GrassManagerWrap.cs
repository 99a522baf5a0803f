// Lua binding for GrassManager (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

public class GrassManagerWrap
{
	/// <summary>
	/// Registers GrassManager as a Lua class whose lookups fall back to the members registered for
	/// Singleton&lt;GrassManager&gt;; every RegFunction call must come between BeginClass and
	/// EndClass, which closes the class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GrassManager), typeof(Singleton<GrassManager>));
		L.RegFunction("New", _CreateGrassManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("ChangeNewScene", ChangeNewScene);
		L.RegFunction("CreateGrass", CreateGrass);
		L.RegFunction("AddForce", AddForce);
		L.RegFunction("Update", Update);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method in ahead-of-time builds, and the
	/// returned int is how many values were left on the Lua stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGrassManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; any other count raises a Lua error
			// naming the constructor instead of trying an overload.
			if (count == 0)
			{
				GrassManager obj = new GrassManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GrassManager.New");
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
			// A stray self from colon syntax counts as an argument and fails this check, so Lua
			// must call GetInstance with a dot.
			ToLua.CheckArgsCount(L, 0);
			GrassManager o = GrassManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeNewScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GrassManager obj = (GrassManager)ToLua.CheckObject(L, 1, typeof(GrassManager));
			obj.ChangeNewScene();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateGrass(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold the GrassManager receiver, so Lua calls these with colon syntax;
			// the position vector is read from slot 2.
			GrassManager obj = (GrassManager)ToLua.CheckObject(L, 1, typeof(GrassManager));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.CreateGrass(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddForce(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GrassManager obj = (GrassManager)ToLua.CheckObject(L, 1, typeof(GrassManager));
			// The casts truncate the Lua numbers toward zero, so 2.9 becomes 2; only the third
			// value keeps its fraction as a float.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.AddForce(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GrassManager obj = (GrassManager)ToLua.CheckObject(L, 1, typeof(GrassManager));
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
