// Lua binding for JPushHelper (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UILib;

/// <summary>
/// Holds the ToLua callbacks for JPushHelper. Each callback checks the argument count, reads
/// arguments by stack position, calls the C# member and returns the number of values it pushed.
/// </summary>
public class JPushHelperWrap
{
	public static void Register(LuaState L)
	{
		// Singleton<JPushHelper> is given as the base, so Lua can look up inherited members
		// through the same class table.
		L.BeginClass(typeof(JPushHelper), typeof(Singleton<JPushHelper>));
		L.RegFunction("New", _CreateJPushHelper);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Free", Free);
		L.RegFunction("InitJpush", InitJpush);
		L.RegFunction("StopJpush", StopJpush);
		L.RegFunction("ResumeJpush", ResumeJpush);
		L.RegFunction("GetJpushRegistationID", GetJpushRegistationID);
		L.RegFunction("SetJpushTag", SetJpushTag);
		L.RegFunction("SetJpushAlias", SetJpushAlias);
		L.RegFunction("SetJpushPushTime", SetJpushPushTime);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateJPushHelper(IntPtr L)
	{
		try
		{
			// Only a zero-argument New() constructs an object. Any positive argument count raises
			// the ctor error instead.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				JPushHelper obj = new JPushHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: JPushHelper.New");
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
			// GetInstance takes no arguments, so the dot form JPushHelper.GetInstance() is
			// required.
			ToLua.CheckArgsCount(L, 0);
			JPushHelper o = JPushHelper.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Free(IntPtr L)
	{
		try
		{
			// Free is static and takes no receiver, so it is also called with a dot. It pushes
			// nothing and returns 0.
			ToLua.CheckArgsCount(L, 0);
			JPushHelper.Free();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitJpush(IntPtr L)
	{
		try
		{
			// The single slot is the receiver, so instance calls need colon syntax, for example
			// helper:InitJpush(). CheckObject rejects any value that is not a JPushHelper.
			ToLua.CheckArgsCount(L, 1);
			JPushHelper obj = (JPushHelper)ToLua.CheckObject(L, 1, typeof(JPushHelper));
			obj.InitJpush();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopJpush(IntPtr L)
	{
		try
		{
			// StopJpush and ResumeJpush follow the same receiver-only shape, with no result
			// pushed.
			ToLua.CheckArgsCount(L, 1);
			JPushHelper obj = (JPushHelper)ToLua.CheckObject(L, 1, typeof(JPushHelper));
			obj.StopJpush();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeJpush(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			JPushHelper obj = (JPushHelper)ToLua.CheckObject(L, 1, typeof(JPushHelper));
			obj.ResumeJpush();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJpushRegistationID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			JPushHelper obj = (JPushHelper)ToLua.CheckObject(L, 1, typeof(JPushHelper));
			string o = obj.GetJpushRegistationID();
			// The registration ID string is pushed as the single return value.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJpushTag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			JPushHelper obj = (JPushHelper)ToLua.CheckObject(L, 1, typeof(JPushHelper));
			// Slot 2 is read with CheckString, which raises a Lua error for a value it cannot read
			// as a string, such as a table.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetJpushTag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJpushAlias(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			JPushHelper obj = (JPushHelper)ToLua.CheckObject(L, 1, typeof(JPushHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetJpushAlias(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJpushPushTime(IntPtr L)
	{
		try
		{
			// Four slots are needed: the receiver, then three strings passed to SetJpushPushTime
			// in the order Lua gave them.
			ToLua.CheckArgsCount(L, 4);
			JPushHelper obj = (JPushHelper)ToLua.CheckObject(L, 1, typeof(JPushHelper));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			obj.SetJpushPushTime(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
