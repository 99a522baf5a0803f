// Lua binding for MiPushHelper (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UILib;

/// <summary>
/// Exposes MiPushHelper to Lua. Register installs a table that maps names to callbacks. Each static
/// callback reads its arguments off the Lua stack, calls the matching C# member and pushes any
/// result back.
/// </summary>
public class MiPushHelperWrap
{
	public static void Register(LuaState L)
	{
		// Opens the Lua-side class for MiPushHelper, declared with Singleton<MiPushHelper> as its
		// base type. Every RegFunction below adds to this class until EndClass closes it, so
		// registrations must stay between the two calls.
		L.BeginClass(typeof(MiPushHelper), typeof(Singleton<MiPushHelper>));
		L.RegFunction("New", _CreateMiPushHelper);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Free", Free);
		L.RegFunction("InitMiPush", InitMiPush);
		L.RegFunction("CloseMiPush", CloseMiPush);
		L.RegFunction("PauseMiPush", PauseMiPush);
		L.RegFunction("ResumeMiPush", ResumeMiPush);
		L.RegFunction("SetMiPushAlias", SetMiPushAlias);
		L.RegFunction("UnSetMiPushAlias", UnSetMiPushAlias);
		L.RegFunction("SetMiPushUserAccount", SetMiPushUserAccount);
		L.RegFunction("UnSetMiPushUserAccount", UnSetMiPushUserAccount);
		L.RegFunction("GetMiPushRegID", GetMiPushRegID);
		// Maps Lua's tostring on a MiPushHelper value to the library's generic string conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds call this static method from native Lua
	/// code. Each callback returns how many values it left on the Lua stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMiPushHelper(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds a new instance. Any other argument count, e.g.
			// MiPushHelper.New(1), raises a Lua error naming this constructor.
			if (count == 0)
			{
				MiPushHelper obj = new MiPushHelper();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MiPushHelper.New");
			}
		}
		catch (Exception e)
		{
			// Turns a C# exception into a Lua error so it does not cross the native boundary; the
			// same pattern closes every callback below.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance is static and is called without a self value, so exactly zero arguments
			// are accepted.
			ToLua.CheckArgsCount(L, 0);
			MiPushHelper o = MiPushHelper.GetInstance();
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
			ToLua.CheckArgsCount(L, 0);
			MiPushHelper.Free();
			// Returns 0 because nothing was pushed, so the Lua caller receives no result.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitMiPush(IntPtr L)
	{
		try
		{
			// Instance calls expect the helper itself in slot 1, as in the colon form
			// obj:InitMiPush(). The count is therefore 1 even though the C# method takes no
			// parameters. Close, Pause and Resume below use the same layout.
			ToLua.CheckArgsCount(L, 1);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			obj.InitMiPush();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMiPush(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			obj.CloseMiPush();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseMiPush(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			obj.PauseMiPush();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeMiPush(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			obj.ResumeMiPush();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiPushAlias(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			// With self in slot 1 and the string in slot 2 the count is 2, e.g.
			// obj:SetMiPushAlias("name"). The three string setters that follow read their argument
			// the same way.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetMiPushAlias(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnSetMiPushAlias(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.UnSetMiPushAlias(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMiPushUserAccount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetMiPushUserAccount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnSetMiPushUserAccount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			string arg0 = ToLua.CheckString(L, 2);
			obj.UnSetMiPushUserAccount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMiPushRegID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MiPushHelper obj = (MiPushHelper)ToLua.CheckObject(L, 1, typeof(MiPushHelper));
			string o = obj.GetMiPushRegID();
			// The registration ID string is pushed as the single return value, hence the 1 below.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
