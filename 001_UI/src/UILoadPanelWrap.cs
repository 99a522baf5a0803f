// Lua binding for UILoadPanel (ToLua-style wrap).
using System;
using LuaInterface;

public class UILoadPanelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILoadPanel), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("OpenView", OpenView);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("ResetProcessbar", ResetProcessbar);
		L.RegFunction("SetProcess", SetProcess);
		L.RegFunction("ShowConfirmUpdateButton", ShowConfirmUpdateButton);
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			obj.OpenView();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			obj.Init();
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
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetProcessbar(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			obj.ResetProcessbar();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetProcess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetProcess(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowConfirmUpdateButton(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Action<bool> arg2 = (System.Action<bool>)ToLua.CheckDelegate<System.Action<bool>>(L, 4);
			obj.ShowConfirmUpdateButton(arg0, arg1, arg2);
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
			ToLua.PushObject(L, UILoadPanel.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
