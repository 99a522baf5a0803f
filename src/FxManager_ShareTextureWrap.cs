// Lua binding for FxManager.ShareTexture (ToLua-style wrap).
using System;
using LuaInterface;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using xc;

/// <summary>
/// Lua binding for FxManager.ShareTexture, exposing its two-argument constructor and the tex and
/// loadingRef fields.
/// </summary>
public class FxManager_ShareTextureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FxManager.ShareTexture), typeof(object));
		L.RegFunction("New", _CreateFxManager_ShareTexture);
		L.RegVar("tex", get_tex, set_tex);
		L.RegVar("loadingRef", get_loadingRef, set_loadingRef);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// ShareTexture.New requires exactly a Texture2D and a number; there is no zero-argument form,
	/// so any other count raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFxManager_ShareTexture(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// As a constructor there is no self, so the texture sits in slot 1; CheckObject
				// rejects a value that is not a Texture2D.
				Texture2D arg0 = (Texture2D)ToLua.CheckObject(L, 1, typeof(Texture2D));
				// The number is truncated toward zero, so 1.8 becomes 1.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				FxManager.ShareTexture obj = new FxManager.ShareTexture(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FxManager.ShareTexture.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the texture field back as a Unity object reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager.ShareTexture obj = (FxManager.ShareTexture)o;
			Texture2D ret = obj.tex;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager.ShareTexture obj = (FxManager.ShareTexture)o;
			// Unlike the int setter this one type-checks the value, so assigning a non-Texture2D
			// raises a Lua error.
			Texture2D arg0 = (Texture2D)ToLua.CheckObject(L, 2, typeof(Texture2D));
			obj.tex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tex on a nil value");
		}
	}

	/// <summary>
	/// Reads loadingRef and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadingRef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager.ShareTexture obj = (FxManager.ShareTexture)o;
			int ret = obj.loadingRef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingRef on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadingRef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager.ShareTexture obj = (FxManager.ShareTexture)o;
			// Any Lua number is accepted and truncated; for example 2.5 stores 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.loadingRef = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingRef on a nil value");
		}
	}
}
