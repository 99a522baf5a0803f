// Lua binding for MyAvatar (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class MyAvatarWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MyAvatar), typeof(object));
		L.RegFunction("DestroyFromMgr", DestroyFromMgr);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("SetUiSprite", SetUiSprite);
		L.RegFunction("OnPress", OnPress);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("GetCamera", GetCamera);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyFromMgr(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			obj.DestroyFromMgr();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUiSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			UILib.RawImage arg0 = (UILib.RawImage)ToLua.CheckObject(L, 2, typeof(UILib.RawImage));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			UIAtlas o = obj.SetUiSprite(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.OnPress(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			Vector2 arg1 = ToLua.ToVector2(L, 3);
			obj.OnDrag(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			Camera o = obj.GetCamera();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MyAvatar obj = (MyAvatar)ToLua.CheckObject(L, 1, typeof(MyAvatar));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
