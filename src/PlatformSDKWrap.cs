// Lua binding for PlatformSDK (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using UnityEngine;

public class PlatformSDKWrap
{
	/// <summary>
	/// Names PlatformSDK with Singleton&lt;PlatformSDK&gt; as its base and maps the Lua names New,
	/// CallPlatformFunc and __tostring to the functions below.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PlatformSDK), typeof(Singleton<PlatformSDK>));
		L.RegFunction("New", _CreatePlatformSDK);
		L.RegFunction("CallPlatformFunc", CallPlatformFunc);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlatformSDK(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments; any argument raises a Lua error.
			if (count == 0)
			{
				PlatformSDK obj = new PlatformSDK();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PlatformSDK.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallPlatformFunc(IntPtr L)
	{
		try
		{
			// Four slots: the instance in slot 1, passed by a colon call, and the three strings in
			// slots 2 to 4; the returned 1 tells Lua one string result was pushed.
			ToLua.CheckArgsCount(L, 4);
			PlatformSDK obj = (PlatformSDK)ToLua.CheckObject(L, 1, typeof(PlatformSDK));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string o = obj.CallPlatformFunc(arg0, arg1, arg2);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
