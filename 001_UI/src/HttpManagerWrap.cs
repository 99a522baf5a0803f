// Lua binding for HttpManager (ToLua-style wrap).
using System;
using LuaInterface;

public class HttpManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HttpManager), typeof(object));
		L.RegFunction("New", _CreateHttpManager);
		L.RegFunction("SetConnectTimeOut", SetConnectTimeOut);
		L.RegFunction("SetUrl", SetUrl);
		L.RegFunction("SetIsPost", SetIsPost);
		L.RegFunction("SetCallBackFunc", SetCallBackFunc);
		L.RegFunction("SetParams", SetParams);
		L.RegFunction("SetContentType", SetContentType);
		L.RegFunction("SetUpLoadPath", SetUpLoadPath);
		L.RegFunction("AsyncHttpRequest", AsyncHttpRequest);
		L.RegFunction("StartToUploadFile", StartToUploadFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHttpManager(IntPtr L)
	{
		try
		{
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
	static int SetIsPost(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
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
	static int SetCallBackFunc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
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
	static int SetParams(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HttpManager obj = (HttpManager)ToLua.CheckObject(L, 1, typeof(HttpManager));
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
	static int StartToUploadFile(IntPtr L)
	{
		try
		{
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
