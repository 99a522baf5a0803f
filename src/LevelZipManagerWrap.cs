// Lua binding for LevelZipManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.IO;
using System.Linq;
using LitJson;

/// <summary>
/// Holds the ToLua callbacks for LevelZipManager. Numbers arrive as doubles and are cast to int,
/// strings and functions are checked by slot, and int or long results go back as Lua integers.
/// </summary>
public class LevelZipManagerWrap
{
	public static void Register(LuaState L)
	{
		// Singleton<LevelZipManager> is given as the base, so inherited members resolve through
		// the same class table.
		L.BeginClass(typeof(LevelZipManager), typeof(Singleton<LevelZipManager>));
		L.RegFunction("New", _CreateLevelZipManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SaveAvailableJson", SaveAvailableJson);
		L.RegFunction("SetLocalLevel", SetLocalLevel);
		L.RegFunction("SaveLocalPackInfo", SaveLocalPackInfo);
		L.RegFunction("GetLocalPackInfo", GetLocalPackInfo);
		L.RegFunction("GetAvailableZip", GetAvailableZip);
		L.RegFunction("DownloadLevelZip", DownloadLevelZip);
		L.RegFunction("ExtractZip", ExtractZip);
		L.RegFunction("GetUnzipBytes", GetUnzipBytes);
		L.RegFunction("GetByteDownloaded", GetByteDownloaded);
		L.RegFunction("StopZipFile", StopZipFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLevelZipManager(IntPtr L)
	{
		try
		{
			// Construction succeeds only with zero arguments. A colon call, which passes the class
			// table, counts 1 and raises the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LevelZipManager obj = new LevelZipManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LevelZipManager.New");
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
			ToLua.CheckArgsCount(L, 0);
			LevelZipManager o = LevelZipManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveAvailableJson(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// Slot 2 must already be a LitJson JsonData object pushed from C#. CheckObject raises
			// a Lua error for a plain Lua table.
			JsonData arg0 = (JsonData)ToLua.CheckObject(L, 2, typeof(JsonData));
			obj.SaveAvailableJson(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// luaL_checknumber yields a double, and the cast truncates toward zero. So 3.9 becomes
			// level 3 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLocalLevel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveLocalPackInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// The pack info arrives as a string in slot 2 and is handed over unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SaveLocalPackInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalPackInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// The stored pack info string comes back as the one result.
			string o = obj.GetLocalPackInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAvailableZip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// Slot 2 must be a function. The wrapper pushes nothing, so it returns 0.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.GetAvailableZip(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadLevelZip(IntPtr L)
	{
		try
		{
			// Four slots are needed: the receiver, two strings, then a function. The int that
			// DownloadLevelZip returns is pushed as a Lua integer.
			ToLua.CheckArgsCount(L, 4);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			int o = obj.DownloadLevelZip(arg0, arg1, arg2);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExtractZip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// CheckStringArray reads slot 2 as an array of strings, so Lua passes a table such as
			// {"x", "y"}. The int result is pushed back.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			int o = obj.ExtractZip(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnzipBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// The index goes through the same double-to-int truncation as in SetLocalLevel, so 2.7
			// is read as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetUnzipBytes(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetByteDownloaded(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// GetByteDownloaded returns a long, and lua_pushinteger gives it to Lua as the single
			// result.
			long o = obj.GetByteDownloaded(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopZipFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelZipManager obj = (LevelZipManager)ToLua.CheckObject(L, 1, typeof(LevelZipManager));
			// luaL_checkboolean raises a Lua error unless slot 2 is a boolean, so 0 or nil cannot
			// stand in for false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.StopZipFile(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
