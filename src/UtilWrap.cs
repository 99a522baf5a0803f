// Lua binding for Util (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Publishes Util's static members to Lua. Register declares Util as a class, binds each entry
/// point to a callback, and adds debugUILog as a read-write field and LuaPath as a read-only one.
/// Each callback either checks the exact argument count or dispatches on it. It converts Lua values
/// with ToLua's check helpers, calls Util, pushes the results and returns how many it pushed.
/// Exceptions are caught and handed to toluaL_exception so they surface as Lua errors.
/// </summary>
public class UtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Util), typeof(object));
		L.RegFunction("New", _CreateUtil);
		L.RegFunction("Initpath", Initpath);
		L.RegFunction("GetWritablePath", GetWritablePath);
		L.RegFunction("GetReadOnlyPath", GetReadOnlyPath);
		L.RegFunction("GetReadablePath", GetReadablePath);
		L.RegFunction("GetDownStreamPath", GetDownStreamPath);
		L.RegFunction("GetDownWritablePath", GetDownWritablePath);
		L.RegFunction("GetDownReadOnlyPath", GetDownReadOnlyPath);
		L.RegFunction("GetAssetPath", GetAssetPath);
		L.RegFunction("GetHTTPDownloadPath", GetHTTPDownloadPath);
		L.RegFunction("ClearUrlCache", ClearUrlCache);
		L.RegFunction("NormalizePath", NormalizePath);
		L.RegFunction("StripFirstSplash", StripFirstSplash);
		L.RegFunction("SetParams", SetParams);
		L.RegFunction("SetUICameraDebug", SetUICameraDebug);
		L.RegFunction("ClearLuaPak", ClearLuaPak);
		L.RegFunction("GetDeviceScreenSize", GetDeviceScreenSize);
		L.RegFunction("Iflog", Iflog);
		L.RegFunction("StopCoroutineFunc", StopCoroutineFunc);
		L.RegFunction("MD5Buffer", MD5Buffer);
		L.RegFunction("MD5BufferThreadSafe", MD5BufferThreadSafe);
		L.RegFunction("MD5Stream", MD5Stream);
		L.RegFunction("MD5File", MD5File);
		L.RegFunction("GetChild", GetChild);
		L.RegFunction("SetObjectAndChildrenLayer", SetObjectAndChildrenLayer);
		L.RegVar("debugUILog", get_debugUILog, set_debugUILog);
		// A null setter makes LuaPath read-only from Lua.
		L.RegVar("LuaPath", get_LuaPath, null);
		L.RegFunction("StartCoroutineFunc", StartCoroutineFunc);
		L.RegFunction("GetPlatformABTexture", GetPlatformABTexture);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUtil(IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs; anything else raises a Lua error naming
			// Util.New.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Util obj = new Util();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Util.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initpath(IntPtr L)
	{
		try
		{
			// Calling Initpath from Lua recomputes both roots and retries creating the writable
			// folder.
			ToLua.CheckArgsCount(L, 0);
			Util.Initpath();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWritablePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.GetWritablePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReadOnlyPath(IntPtr L)
	{
		try
		{
			// The overload is chosen by argument count: one argument takes Util's mapping-off
			// default, two pass the encrypt flag.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string o = Util.GetReadOnlyPath(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				string o = Util.GetReadOnlyPath(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Any other argument count raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Util.GetReadOnlyPath");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReadablePath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument reaches the overload that maps names, so GetReadablePath("x") behaves
			// like GetReadablePath("x", true).
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string o = Util.GetReadablePath(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				string o = Util.GetReadablePath(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Util.GetReadablePath");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDownStreamPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.GetDownStreamPath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDownWritablePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.GetDownWritablePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDownReadOnlyPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.GetDownReadOnlyPath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.GetAssetPath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHTTPDownloadPath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments request the main root; a third boolean selects the backup root.
			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// The Lua number is cast to int, which truncates toward zero, e.g. 12.9 becomes
				// version 12.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				string o = Util.GetHTTPDownloadPath(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				string o = Util.GetHTTPDownloadPath(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Util.GetHTTPDownloadPath");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearUrlCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Call this after the resource roots change so later download URLs are built from the
			// new root.
			Util.ClearUrlCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NormalizePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.NormalizePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StripFirstSplash(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.StripFirstSplash(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParams(IntPtr L)
	{
		try
		{
			// Takes no arguments and copies whatever ResService and ClientInfo hold at that
			// moment.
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
	static int SetUICameraDebug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			Util.SetUICameraDebug(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearLuaPak(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Util.ClearLuaPak();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceScreenSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float o = Util.GetDeviceScreenSize();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Iflog(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Everything after the flag and format string becomes the params array: Iflog(true,
			// "{0} {1}", a, b) has count 4, so two values are read starting at slot 3.
			object[] arg2 = ToLua.ToParamsObject(L, 3, count - 2);
			Util.Iflog(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopCoroutineFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Only a Coroutine object is accepted, such as the one StartCoroutineFunc returns.
			Coroutine arg0 = (Coroutine)ToLua.CheckObject(L, 1, typeof(Coroutine));
			Util.StopCoroutineFunc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MD5Buffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The buffer is taken as a type-checked byte[] object and hashed through the non-ref
			// Util overload.
			byte[] arg0 = (byte[])ToLua.CheckObject(L, 1, typeof(byte[]));
			string o = Util.MD5Buffer(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MD5BufferThreadSafe(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The caller supplies its own StringBuilder, so Util's shared builder and lock are
			// bypassed.
			StringBuilder arg0 = (StringBuilder)ToLua.CheckObject(L, 1, typeof(StringBuilder));
			byte[] arg1 = (byte[])ToLua.CheckObject(L, 2, typeof(byte[]));
			string o = Util.MD5BufferThreadSafe(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MD5Stream(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Hashing starts at the stream's current position; Util does not close the stream, so
			// the caller still owns it.
			Stream arg0 = (Stream)ToLua.CheckObject(L, 1, typeof(Stream));
			string o = Util.MD5Stream(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MD5File(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Util.MD5File(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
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

			// Two arguments search only descendants; a third boolean also lets the starting object
			// match.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjectAndChildrenLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// The layer number is truncated to int like the other numeric arguments.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			Util.SetObjectAndChildrenLayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_debugUILog(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, Util.debugUILog);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_debugUILog(IntPtr L)
	{
		try
		{
			// The value comes from slot 2 because slot 1 holds what is being indexed.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Util.debugUILog = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaPath(IntPtr L)
	{
		try
		{
			// Reading LuaPath may run Initpath the first time.
			LuaDLL.lua_pushstring(L, Util.LuaPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCoroutineFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument must already be an IEnumerator object; the returned Coroutine can later
			// be passed to StopCoroutineFunc.
			IEnumerator arg0 = (IEnumerator)ToLua.CheckObject(L, 1, typeof(IEnumerator));
			Coroutine o = Util.StartCoroutineFunc(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlatformABTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The third Lua argument is required, but Util.GetPlatformABTexture sets it to false
			// before reading, so its value has no effect.
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			Texture o = Util.GetPlatformABTexture(arg0, arg1, ref arg2);
			ToLua.PushObject(L, o);
			LuaDLL.lua_pushboolean(L, arg2);
			// Two results are returned, the texture (possibly null) and whether it came from the
			// platform bundle, because the ref flag has no other way back to Lua.
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
