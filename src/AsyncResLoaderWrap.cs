// Lua binding for AsyncResLoader (ToLua-style wrap).
using System;
using LuaInterface;
using System.Security.Cryptography;
using System.Xml.Serialization;
using UnityEngine;
using DG.Tweening;
using GameClient;

/// <summary>
/// Exposes AsyncResLoader to Lua as a constructor plus two static functions. Both are called with a
/// dot rather than a colon, since neither takes a receiver.
/// </summary>
public class AsyncResLoaderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AsyncResLoader), typeof(object));
		L.RegFunction("New", _CreateAsyncResLoader);
		L.RegFunction("AsyncLoadCommTexFromLua", AsyncLoadCommTexFromLua);
		L.RegFunction("AssetLoadingCommTexComplete", AssetLoadingCommTexComplete);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAsyncResLoader(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs a loader; any argument makes New raise a
			// Lua error.
			if (count == 0)
			{
				AsyncResLoader obj = new AsyncResLoader();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AsyncResLoader.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsyncLoadCommTexFromLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must convert to a string array and slot 2 to a Lua function. The function is
			// handed straight to AsyncLoadCommTexFromLua, which decides when it runs.
			string[] arg0 = ToLua.CheckStringArray(L, 1);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			AsyncResLoader.AsyncLoadCommTexFromLua(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssetLoadingCommTexComplete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A WWWLoaderBatch passed from Lua is forwarded unchanged. Nothing is pushed back, so
			// the call yields no results.
			WWWLoaderBatch arg0 = (WWWLoaderBatch)ToLua.CheckObject(L, 1, typeof(WWWLoaderBatch));
			AsyncResLoader.AssetLoadingCommTexComplete(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
