// Lua binding for UILoadPanel (ToLua-style wrap).
using System;
using LuaInterface;
using Unity3D;
using System.Collections.Generic;
using UnityEngine;
using UILib;
using UI;
using UnityEngine.EventSystems;

/// <summary>
/// Exposes UILoadPanel to Lua. Each callback reads its arguments from the Lua stack, calls the
/// matching member and returns how many values it pushed back.
/// </summary>
public class UILoadPanelWrap
{
	public static void Register(LuaState L)
	{
		// Method callbacks take the panel as their first argument (colon syntax), so every
		// argument count includes it; OneKeyClearCache is the one static function and takes no
		// self.
		L.BeginClass(typeof(UILoadPanel), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("OpenView", OpenView);
		L.RegFunction("Init", Init);
		L.RegFunction("ShowLoadCircle", ShowLoadCircle);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("OneKeyClearCache", OneKeyClearCache);
		L.RegFunction("ShowTips", ShowTips);
		L.RegFunction("ShowUpdateTips", ShowUpdateTips);
		L.RegFunction("ResetProcessbar", ResetProcessbar);
		L.RegFunction("SetProcessValue", SetProcessValue);
		L.RegFunction("SetProcess", SetProcess);
		L.RegFunction("ShowSimpleTipsPanel", ShowSimpleTipsPanel);
		L.RegFunction("CloseSimpletipsPanel", CloseSimpletipsPanel);
		L.RegFunction("popUpdateAlertView", popUpdateAlertView);
		L.RegFunction("ShowConfirmUpdateButton", ShowConfirmUpdateButton);
		L.RegFunction("ShowConfirmRestartButton", ShowConfirmRestartButton);
		L.RegFunction("ShowConfirmClearCacheButton", ShowConfirmClearCacheButton);
		L.RegVar("confirmBtnTxt", get_confirmBtnTxt, set_confirmBtnTxt);
		L.RegVar("cancelBtnTxt", get_cancelBtnTxt, set_cancelBtnTxt);
		L.RegVar("clearCacheTxt", get_clearCacheTxt, set_clearCacheTxt);
		// Instance has no setter, so it is read-only from Lua. The three Text fields and the two
		// flags can be both read and written.
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("IsProcessEnd", get_IsProcessEnd, set_IsProcessEnd);
		L.RegVar("IsShowComplete", get_IsShowComplete, set_IsShowComplete);
		L.RegFunction("ReadLoadingModuleString", ReadLoadingModuleString);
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
			// Unity's == makes a destroyed panel equal to nil.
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
			// Takes exactly the panel. An extra argument makes CheckArgsCount raise an error, and
			// CheckObject rejects any value that is not a UILoadPanel. Returns no values.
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
			// Same shape as OpenView: one self argument, nothing returned.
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
	static int ShowLoadCircle(IntPtr L)
	{
		try
		{
			// Two arguments, the panel and a flag. luaL_checkboolean accepts only a real boolean,
			// so passing nil or 0 raises an error instead of being read as false.
			ToLua.CheckArgsCount(L, 2);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ShowLoadCircle(arg0);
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
			// Calls the panel's own parameterless Destroy method, not the static
			// UnityEngine.Object.Destroy; the panel is still required as self.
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
	static int OneKeyClearCache(IntPtr L)
	{
		try
		{
			// Static, so Lua calls it with no arguments at all, e.g.
			// UILoadPanel.OneKeyClearCache(). A colon call would pass the class table and fail the
			// count of zero.
			ToLua.CheckArgsCount(L, 0);
			UILoadPanel.OneKeyClearCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowTips(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			// The text comes from index 2 through CheckString, which raises a Lua error for a
			// value it cannot read as a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShowTips(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowUpdateTips(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			// Same argument shape as ShowTips: the panel, then one string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShowUpdateTips(arg0);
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
	static int SetProcessValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			// luaL_checknumber yields a double, which is narrowed here to float: 0.75 from Lua
			// arrives as 0.75f, and a non-number argument raises an error.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetProcessValue(arg0);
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
			// Same conversion as SetProcessValue; the two calls differ only in which UILoadPanel
			// method receives the float.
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
	static int ShowSimpleTipsPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			// Argument shape matches ShowTips. CloseSimpletipsPanel below takes the panel alone.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShowSimpleTipsPanel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseSimpletipsPanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			obj.CloseSimpletipsPanel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int popUpdateAlertView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			// The same strict boolean rule applies as in ShowLoadCircle.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.popUpdateAlertView(arg0);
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
			// Four stack slots: the panel, a flag, a number and a callback.
			ToLua.CheckArgsCount(L, 4);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The cast to int truncates toward zero: 2.9 becomes 2 and -1.5 becomes -1.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			// CheckDelegate turns the Lua function at index 4 into an Action<bool>. When
			// UILoadPanel invokes it with a bool, the Lua function runs with that value.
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
	static int ShowConfirmRestartButton(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The restart and clear-cache variants take the same flag and callback as the update
			// variant but no number, so they expect three arguments.
			System.Action<bool> arg1 = (System.Action<bool>)ToLua.CheckDelegate<System.Action<bool>>(L, 3);
			obj.ShowConfirmRestartButton(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowConfirmClearCacheButton(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			System.Action<bool> arg1 = (System.Action<bool>)ToLua.CheckDelegate<System.Action<bool>>(L, 3);
			obj.ShowConfirmClearCacheButton(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_confirmBtnTxt(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on. No argument count is checked,
		// because property access arrives through the class's index lookup.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// ToObject does no type check, so a nil self leaves obj null and the field read
			// throws; the catch then reports it with the field name.
			UILoadPanel obj = (UILoadPanel)o;
			Text ret = obj.confirmBtnTxt;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index confirmBtnTxt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_confirmBtnTxt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			// Unlike the self slot, the new value is type-checked: anything that is not a Text
			// raises an error before the field is touched.
			Text arg0 = (Text)ToLua.CheckObject(L, 2, typeof(Text));
			obj.confirmBtnTxt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index confirmBtnTxt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cancelBtnTxt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			Text ret = obj.cancelBtnTxt;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cancelBtnTxt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cancelBtnTxt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			Text arg0 = (Text)ToLua.CheckObject(L, 2, typeof(Text));
			obj.cancelBtnTxt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cancelBtnTxt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clearCacheTxt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			Text ret = obj.clearCacheTxt;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clearCacheTxt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clearCacheTxt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			Text arg0 = (Text)ToLua.CheckObject(L, 2, typeof(Text));
			obj.clearCacheTxt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clearCacheTxt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Static property: it ignores the stack and pushes whatever UILoadPanel.Instance holds
			// at the moment of the read.
			ToLua.PushObject(L, UILoadPanel.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsProcessEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			bool ret = obj.IsProcessEnd;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The getter and setter share one message, so the error does not tell whether the read
			// or the write failed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsProcessEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsProcessEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			// The setter requires a real boolean; nil does not clear the flag but raises an error.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsProcessEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsProcessEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsShowComplete(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			bool ret = obj.IsShowComplete;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShowComplete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsShowComplete(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UILoadPanel obj = (UILoadPanel)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsShowComplete = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShowComplete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadLoadingModuleString(IntPtr L)
	{
		try
		{
			// Three arguments: the panel, a string, and a string the method may rewrite through
			// ref.
			ToLua.CheckArgsCount(L, 3);
			UILoadPanel obj = (UILoadPanel)ToLua.CheckObject(L, 1, typeof(UILoadPanel));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.ReadLoadingModuleString(arg0, ref arg1);
			// Lua strings cannot be updated in place, so the value left in arg1 after the call is
			// pushed as the single result. Calling with a second string "x" returns "x" if the
			// method leaves it untouched, and the new value otherwise.
			LuaDLL.lua_pushstring(L, arg1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
