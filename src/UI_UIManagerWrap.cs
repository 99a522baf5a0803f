// Lua binding for UI.UIManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UILib;
using UnityEngine.EventSystems;
using UI;

/// <summary>
/// Exposes UI.UIManager to Lua as a plain object. It gets a constructor, a read-only static
/// Instance, and methods for opening, loading, closing and binding UIViews and for reaching the
/// layer roots.
/// </summary>
public class UI_UIManagerWrap
{
	/// <summary>
	/// The base type is object, so no Unity base registration is linked. Instance is registered
	/// with a null setter, so Lua only gets a getter for it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.UIManager), typeof(object));
		L.RegFunction("New", _CreateUI_UIManager);
		L.RegFunction("Init", Init);
		L.RegFunction("GetUICameraRoot", GetUICameraRoot);
		L.RegFunction("OpenUI", OpenUI);
		L.RegFunction("OnLoadedUI", OnLoadedUI);
		L.RegFunction("CloseUI", CloseUI);
		L.RegFunction("AutoBindField", AutoBindField);
		L.RegFunction("GetUI3DRoot", GetUI3DRoot);
		L.RegFunction("GetUILayerParentNode", GetUILayerParentNode);
		L.RegFunction("GetUILayerParentNodeCanvas", GetUILayerParentNodeCanvas);
		L.RegFunction("GetLayerRootUIs", GetLayerRootUIs);
		L.RegFunction("InitRootUI", InitRootUI);
		L.RegFunction("AddUILateFrameEvent", AddUILateFrameEvent);
		L.RegFunction("AddStaticCacheUIAsset", AddStaticCacheUIAsset);
		L.RegVar("Instance", get_Instance, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Handles UIManager.New from Lua. Only the zero-argument form is accepted: the arguments on
	/// the stack are counted, and any non-zero count raises a Lua error naming the constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUI_UIManager(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on this call's stack, so New() gives 0 and
			// New(x) gives 1.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// Creates a new UIManager, separate from whatever Instance holds. The object is
				// pushed as the single result.
				UI.UIManager obj = new UI.UIManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UI.UIManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Init takes only self and pushes nothing. Any exception it throws becomes a Lua error through
	/// the catch.
	/// </summary>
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

	/// <summary>
	/// Returns the GameObject from GetUICameraRoot as one result.
	/// </summary>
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

	/// <summary>
	/// OpenUI receives a Lua table as its description of what to open. CheckLuaTable raises a Lua
	/// error unless index 2 is a table, and the call returns nothing.
	/// </summary>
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

	/// <summary>
	/// OnLoadedUI, CloseUI and AutoBindField share a shape: exactly self and a UIView, type-checked
	/// by CheckObject, and no values pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoadedUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			UIView arg0 = (UIView)ToLua.CheckObject(L, 2, typeof(UIView));
			obj.OnLoadedUI(arg0);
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
	static int AutoBindField(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			UIView arg0 = (UIView)ToLua.CheckObject(L, 2, typeof(UIView));
			obj.AutoBindField(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the GameObject from GetUI3DRoot as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUI3DRoot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			GameObject o = obj.GetUI3DRoot();
			ToLua.PushObject(L, o);
			return 1;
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
			// The layer index arrives as a Lua number and is truncated toward zero, so 2.9 selects
			// layer 2. The same conversion is used by GetUILayerParentNodeCanvas, GetLayerRootUIs
			// and InitRootUI.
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
			// The Canvas is pushed as an object reference, so Lua receives the component itself.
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
	static int GetLayerRootUIs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The List<UIView> is pushed as a single object rather than converted into a Lua
			// table. Lua therefore works on the same list instance that GetLayerRootUIs returned.
			List<UIView> o = obj.GetLayerRootUIs(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InitRootUI takes three arguments in order: self, a UIView, and a numeric layer that is
	/// truncated to int.
	/// </summary>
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

	/// <summary>
	/// Hands a UIView to AddUILateFrameEvent; self and the view are both type-checked and nothing
	/// is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUILateFrameEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			UIView arg0 = (UIView)ToLua.CheckObject(L, 2, typeof(UIView));
			obj.AddUILateFrameEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Index 2 must be a Lua string, which is passed unchanged to AddStaticCacheUIAsset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStaticCacheUIAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIManager obj = (UI.UIManager)ToLua.CheckObject(L, 1, typeof(UI.UIManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddStaticCacheUIAsset(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static accessor, so it reads no self from the stack and only pushes the current value of
	/// UIManager.Instance. It does not go through the object-aware error path the instance
	/// accessors in the other wraps use.
	/// </summary>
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
