// Lua binding for NoticePush (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Exposes NoticePush to Lua. Each callback checks the Lua arguments, forwards them to the
/// instance, and returns how many results it pushed.
/// </summary>
public class NoticePushWrap
{
	/// <summary>
	/// The registered names keep NoticePush's own lower-case method names, so Lua calls them
	/// exactly as spelled here.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NoticePush), typeof(object));
		L.RegFunction("New", _CreateNoticePush);
		L.RegFunction("scheduleNotification", scheduleNotification);
		L.RegFunction("unscheduleNotification", unscheduleNotification);
		L.RegFunction("unscheduleAllNotifications", unscheduleAllNotifications);
		L.RegFunction("readyForNotificationService", readyForNotificationService);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNoticePush(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor takes no arguments. Any argument passed to NoticePush.New raises a
			// Lua error.
			if (count == 0)
			{
				NoticePush obj = new NoticePush();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NoticePush.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int scheduleNotification(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count. Five slots, meaning self plus four values,
			// call the four-argument form. Six slots add a trailing int. Any other count raises a
			// Lua error.
			if (count == 5)
			{
				NoticePush obj = (NoticePush)ToLua.CheckObject(L, 1, typeof(NoticePush));
				// Both leading numbers are truncated toward zero, so 10.9 arrives as 10.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				obj.scheduleNotification(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				NoticePush obj = (NoticePush)ToLua.CheckObject(L, 1, typeof(NoticePush));
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				obj.scheduleNotification(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NoticePush.scheduleNotification");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unscheduleNotification(IntPtr L)
	{
		try
		{
			// Two slots: self and the notification's number.
			ToLua.CheckArgsCount(L, 2);
			NoticePush obj = (NoticePush)ToLua.CheckObject(L, 1, typeof(NoticePush));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.unscheduleNotification(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unscheduleAllNotifications(IntPtr L)
	{
		try
		{
			// Only self is expected.
			ToLua.CheckArgsCount(L, 1);
			NoticePush obj = (NoticePush)ToLua.CheckObject(L, 1, typeof(NoticePush));
			obj.unscheduleAllNotifications();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int readyForNotificationService(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NoticePush obj = (NoticePush)ToLua.CheckObject(L, 1, typeof(NoticePush));
			obj.readyForNotificationService();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
