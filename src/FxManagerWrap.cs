// Lua binding for FxManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using xc;

/// <summary>
/// Lua binding for FxManager with Singleton&lt;FxManager&gt; declared as its base, exposing
/// construction, the shared instance, effect preloading and pool clearing, and five string fields.
/// </summary>
public class FxManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FxManager), typeof(Singleton<FxManager>));
		L.RegFunction("New", _CreateFxManager);
		// GetInstance is registered next to New, so Lua can either make a new FxManager or fetch
		// the shared one.
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("PreInstanceMainRoleFx", PreInstanceMainRoleFx);
		L.RegFunction("PreLoadFxTemplate", PreLoadFxTemplate);
		L.RegFunction("ClearMainRoleGameObjectsPool", ClearMainRoleGameObjectsPool);
		L.RegFunction("SendEffectInitMessage", SendEffectInitMessage);
		L.RegVar("FakeGameObjectName", get_FakeGameObjectName, set_FakeGameObjectName);
		L.RegVar("HighLevelEffectPostFixName", get_HighLevelEffectPostFixName, set_HighLevelEffectPostFixName);
		L.RegVar("MidLevelEffectPostFixName", get_MidLevelEffectPostFixName, set_MidLevelEffectPostFixName);
		L.RegVar("HighLevelEffectPoolName", get_HighLevelEffectPoolName, set_HighLevelEffectPoolName);
		L.RegVar("MidLevelEffectPoolName", get_MidLevelEffectPoolName, set_MidLevelEffectPoolName);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Only the zero-argument form is accepted; passing anything makes FxManager.New raise an
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFxManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FxManager obj = new FxManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FxManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static call with no arguments that pushes the object returned by FxManager.GetInstance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FxManager o = FxManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method with two C# overloads, chosen purely by stack size; the instance occupies
	/// slot 1, so Lua calls it as fx:PreInstanceMainRoleFx(...).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreInstanceMainRoleFx(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Five values means self, name, callback, weight and hide strategy, e.g.
			// fx:PreInstanceMainRoleFx("name", cb, 1, 2) with both numbers cast to enums.
			if (count == 5)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				// Weight arrives as a Lua number and is truncated to int before the FxWeight cast;
				// the hide strategy below is converted the same way.
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				FxHideStrategy arg3 = (FxHideStrategy)(int)LuaDLL.luaL_checknumber(L, 5);
				bool o = obj.PreInstanceMainRoleFx(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				bool o = obj.PreInstanceMainRoleFx(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any count other than 5 or 6 matches no overload and is rejected before any
				// argument is read.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FxManager.PreInstanceMainRoleFx");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly five values: self, template name, Lua callback, weight as a number and one boolean;
	/// the boolean result of PreLoadFxTemplate is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreLoadFxTemplate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			bool o = obj.PreLoadFxTemplate(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the instance and pushes nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMainRoleGameObjectsPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.ClearMainRoleGameObjectsPool();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self followed by two strings, checked in order; the call's outcome is not returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendEffectInitMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SendEffectInitMessage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FakeGameObjectName(IntPtr L)
	{
		// Kept outside the try so a failure to read the field can still pass the fetched object,
		// possibly null, to the error report.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.FakeGameObjectName;
			// The string goes back to Lua as a plain Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FakeGameObjectName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FakeGameObjectName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			// CheckString makes a non-string argument in slot 2 raise a Lua error before the field
			// is touched.
			string arg0 = ToLua.CheckString(L, 2);
			obj.FakeGameObjectName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FakeGameObjectName on a nil value");
		}
	}

	/// <summary>
	/// Getter for the suffix string of high-level effects; same shape as get_FakeGameObjectName,
	/// with the field named in the error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HighLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.HighLevelEffectPostFixName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPostFixName on a nil value");
		}
	}

	/// <summary>
	/// Writes a new high-level suffix; slot 2 must pass CheckString and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HighLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.HighLevelEffectPostFixName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPostFixName on a nil value");
		}
	}

	/// <summary>
	/// Reads the mid-level suffix string and pushes it as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MidLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.MidLevelEffectPostFixName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPostFixName on a nil value");
		}
	}

	/// <summary>
	/// Replaces the mid-level suffix with the string in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MidLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.MidLevelEffectPostFixName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPostFixName on a nil value");
		}
	}

	/// <summary>
	/// Pushes the high-level pool name; an exception is reported with this field's name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HighLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.HighLevelEffectPoolName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPoolName on a nil value");
		}
	}

	/// <summary>
	/// Sets the high-level pool name from the checked string in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HighLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.HighLevelEffectPoolName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPoolName on a nil value");
		}
	}

	/// <summary>
	/// Returns the mid-level pool name to Lua as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MidLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.MidLevelEffectPoolName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPoolName on a nil value");
		}
	}

	/// <summary>
	/// Stores the mid-level pool name; like the other setters it pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MidLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.MidLevelEffectPoolName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPoolName on a nil value");
		}
	}
}
