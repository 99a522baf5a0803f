// Lua binding for QLog (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

public class QLogWrap
{
	/// <summary>
	/// Makes QLog a Lua class. The flags get getters and setters, while LogFileName and
	/// PerformanceLogFileName get a null setter and so are read-only from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(QLog), typeof(object));
		L.RegFunction("New", _CreateQLog);
		L.RegFunction("OpenLog", OpenLog);
		L.RegFunction("CloseLog", CloseLog);
		L.RegFunction("Log", Log);
		L.RegFunction("LogDebug", LogDebug);
		L.RegFunction("LogWarning", LogWarning);
		L.RegFunction("LogError", LogError);
		L.RegFunction("LuaLog", LuaLog);
		L.RegFunction("PerformanceLog", PerformanceLog);
		L.RegVar("m_out_to_console", get_m_out_to_console, set_m_out_to_console);
		L.RegVar("m_out_to_file", get_m_out_to_file, set_m_out_to_file);
		L.RegVar("m_out_to_log_server", get_m_out_to_log_server, set_m_out_to_log_server);
		L.RegVar("m_log_by_stream_write", get_m_log_by_stream_write, set_m_log_by_stream_write);
		L.RegVar("m_log_by_agent", get_m_log_by_agent, set_m_log_by_agent);
		L.RegVar("LogFileName", get_LogFileName, null);
		L.RegVar("PerformanceLogFileName", get_PerformanceLogFileName, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateQLog(IntPtr L)
	{
		try
		{
			// New works only with no arguments; every QLog member is static, so the instance is
			// just a handle.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				QLog obj = new QLog();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: QLog.New");
			}
		}
		catch (Exception e)
		{
			// Any C# exception is turned into a Lua error raised for the caller, as in every
			// function of this class.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenLog(IntPtr L)
	{
		try
		{
			// The Lua number is cast to int, so 4.9 sets level 4.
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			QLog.OpenLog(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLog(IntPtr L)
	{
		try
		{
			// Takes no arguments; any argument raises a Lua error.
			ToLua.CheckArgsCount(L, 0);
			QLog.CloseLog();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		try
		{
			// count is the stack size; the format string is slot 1 and the rest become the params
			// array. Example: QLog.Log("hp {0}/{1}", 3, 10) gives count 3 and two params read from
			// slot 2.
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			QLog.Log(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogDebug(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			// Same argument handling as Log, at Debug level.
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			QLog.LogDebug(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			// Same argument handling as Log, at Warn level.
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			QLog.LogWarning(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			// Same argument handling as Log, at Error level.
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			QLog.LogError(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaLog(IntPtr L)
	{
		try
		{
			// Exactly two slots: the type number and the message text.
			ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			QLog.LuaLog(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PerformanceLog(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			// Same argument layout as Log, but the line goes to the performance file and skips the
			// level filter.
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			QLog.PerformanceLog(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_out_to_console(IntPtr L)
	{
		try
		{
			// Getters push the current value and return 1, the number of results.
			LuaDLL.lua_pushboolean(L, QLog.m_out_to_console);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_out_to_console(IntPtr L)
	{
		try
		{
			// Setters take the assigned value from slot 2, not slot 1, and return 0 results; a
			// non-boolean raises a Lua error.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			QLog.m_out_to_console = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_out_to_file(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, QLog.m_out_to_file);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_out_to_file(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			QLog.m_out_to_file = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_out_to_log_server(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, QLog.m_out_to_log_server);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_out_to_log_server(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			QLog.m_out_to_log_server = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_log_by_stream_write(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, QLog.m_log_by_stream_write);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_log_by_stream_write(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			QLog.m_log_by_stream_write = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_log_by_agent(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, QLog.m_log_by_agent);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_log_by_agent(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			QLog.m_log_by_agent = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogFileName(IntPtr L)
	{
		try
		{
			// Pushes the constant file name as a string.
			LuaDLL.lua_pushstring(L, QLog.LogFileName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PerformanceLogFileName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, QLog.PerformanceLogFileName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
