// Lua binding for HttpManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using UnityEngine;
using System.Collections.Generic;

public class HttpManagerWrap
{
	/// <summary>
	/// Registers HttpManager with object as its base; Lua creates instances with New and calls each
	/// member with the instance in slot 1 followed by its own values.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HttpManager), typeof(object));
		L.RegFunction("New", _CreateHttpManager);
		L.RegFunction("SetConnectTimeOut", SetConnectTimeOut);
		L.RegFunction("SetUrl", SetUrl);
		L.RegFunction("SetRetryCount", SetRetryCount);
		L.RegFunction("GetUrl", GetUrl);
		L.RegFunction("SetIsPost", SetIsPost);
		L.RegFunction("GetIsPost", GetIsPost);
		L.RegFunction("SetCallBackFunc", SetCallBackFunc);
		L.RegFunction("SetLoadPriority", SetLoadPriority);
		L.RegFunction("SetParams", SetParams);
		L.RegFunction("SetWriteFileMode", SetWriteFileMode);
		L.RegFunction("SetDownloadPath", SetDownloadPath);
		L.RegFunction("SetContentType", SetContentType);
		L.RegFunction("SetUpLoadPath", SetUpLoadPath);
		L.RegFunction("AsyncHttpGetRequest", AsyncHttpGetRequest);
		L.RegFunction("AsyncHttpRequest", AsyncHttpRequest);
		L.RegFunction("SetUploadFilePath", SetUploadFilePath);
		L.RegFunction("GetUploadFilePathByKey", GetUploadFilePathByKey);
		L.RegFunction("StartToUploadFile", StartToUploadFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHttpManager(IntPtr L)
	{
		try
		{
			// Only an empty argument list constructs an instance; any other count raises a Lua
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				HttpManager obj = new HttpManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HttpManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetConnectTimeOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// The timeout is truncated to int, so 2.5 becomes 2, and the wrapper checks no range.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetConnectTimeOut(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetUrl(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRetryCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// The retry count is truncated like the timeout; the wrapper does not check for a
			// negative value or zero.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRetryCount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			string o = obj.GetUrl();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsPost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// luaL_checkboolean requires a Lua boolean, so passing 1 or "true" raises a Lua error
			// instead of enabling the mode.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsPost(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsPost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			bool o = obj.GetIsPost();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCallBackFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// CheckLuaFunction reads slot 2 as a LuaFunction reference that the C# object keeps,
			// so the Lua function can be called later from C#.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetCallBackFunc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLoadPriority(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLoadPriority(arg0);
			return 0;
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
			ToLua.CheckArgsCount(L, 3);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// The two strings from slots 2 and 3 are passed in that order; swapping them in Lua
			// swaps the arguments.
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetParams(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWriteFileMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// Same strict boolean rule as SetIsPost.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetWriteFileMode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDownloadPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetDownloadPath(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetContentType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetContentType(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUpLoadPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// Two string arguments, passed in the same order they appear on the Lua stack.
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetUpLoadPath(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsyncHttpGetRequest(IntPtr L)
	{
		try
		{
			// Only the object is passed; nothing else from Lua reaches this call, and no result is
			// returned.
			ToLua.CheckArgsCount(L, 1);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			obj.AsyncHttpGetRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsyncHttpRequest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			obj.AsyncHttpRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUploadFilePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			string arg0 = ToLua.CheckString(L, 2);
			// Slot order matters here too: slot 2 becomes the first argument and slot 3 the
			// second.
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetUploadFilePath(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUploadFilePathByKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			// The string at slot 2 is the lookup argument, and the string result is pushed as the
			// single return value.
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetUploadFilePathByKey(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartToUploadFile(IntPtr L)
	{
		try
		{
			// Like the request starters, this takes only the object and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
			obj.StartToUploadFile();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
