// Lua binding for UI.UIManager (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UI;

public class UI_UIManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.UIManager), typeof(object));
		L.RegFunction("Init", Init);
		L.RegFunction("GetUICameraRoot", GetUICameraRoot);
		L.RegFunction("OpenUI", OpenUI);
		L.RegFunction("CloseUI", CloseUI);
		L.RegFunction("GetUILayerParentNode", GetUILayerParentNode);
		L.RegFunction("GetUILayerParentNodeCanvas", GetUILayerParentNodeCanvas);
		L.RegFunction("InitRootUI", InitRootUI);
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUICameraRoot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			GameObject o = obj.GetUICameraRoot();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.OpenUI(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			UIView arg0 = (UIView)ToLua.CheckObject(L, 2, typeof(UIView));
			obj.CloseUI(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUILayerParentNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject o = obj.GetUILayerParentNode(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUILayerParentNodeCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Canvas o = obj.GetUILayerParentNodeCanvas(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitRootUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			UIView arg0 = (UIView)ToLua.CheckObject(L, 2, typeof(UIView));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.InitRootUI(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, UI.UIManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
