/*
 * Lets Lua scripts build UI.UIView objects, call their methods and read or write their fields.
 * Register builds the Lua class by binding each Lua name to one of the static callbacks below, and
 * pairs each field name with a getter and a setter. Every callback takes only the Lua state
 * pointer and reads its arguments from stack slots, with slot 1 holding the view in all of them
 * except the constructor and GetClassType. It checks and converts those arguments, calls the
 * matching UIView member, pushes any result and returns how many values it pushed. An exception
 * inside a callback's try block is handed to toluaL_exception rather than left to propagate out of
 * the callback.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
public class UI_UIViewWrap
{
	/// <summary>
	/// The Lua names match the C# member names one for one, so renaming a UIView member means
	/// changing both the string here and the call inside its callback.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Everything registered between BeginClass and EndClass attaches to the Lua class for
		// UI.UIView, with System.Object given as its base type.
		L.BeginClass(typeof(UI.UIView), typeof(System.Object));
		L.RegFunction("InitLuaView", InitLuaView);
		L.RegFunction("InitRootUI", InitRootUI);
		L.RegFunction("OnVisible", OnVisible);
		L.RegFunction("OnInvisible", OnInvisible);
		L.RegFunction("CloseUI", CloseUI);
		L.RegFunction("GetAutoBindFieldsLuaTable", GetAutoBindFieldsLuaTable);
		L.RegFunction("CallLuaFunc_OnLoadedUI", CallLuaFunc_OnLoadedUI);
		L.RegFunction("CallLuaFunc_OnLateFrameEvent", CallLuaFunc_OnLateFrameEvent);
		L.RegFunction("LoadUIViewPrefab", LoadUIViewPrefab);
		L.RegFunction("LoadUIPrefabCB", LoadUIPrefabCB);
		L.RegFunction("SetSprite", SetSprite);
		L.RegFunction("SetSpriteCB", SetSpriteCB);
		L.RegFunction("SetTexture", SetTexture);
		L.RegFunction("SetTextureCB", SetTextureCB);
		L.RegFunction("SetStaticFont", SetStaticFont);
		L.RegFunction("SetStaticFontCB", SetStaticFontCB);
		L.RegFunction("SetDynamicsFont", SetDynamicsFont);
		L.RegFunction("SetDynamicsFontCB", SetDynamicsFontCB);
		L.RegFunction("LoadSubUIInitAssets", LoadSubUIInitAssets);
		L.RegFunction("OnGetUIRes", OnGetUIRes);
		// Lua builds new views through UI.UIView.New, which maps to _CreateUI_UIView rather than
		// to a C# method named New.
		L.RegFunction("New", _CreateUI_UIView);
		// __tostring is the Lua metamethod behind tostring(view), and ToLua's op_ToString handles
		// it.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so in Lua view.field reads and view.field = v
		// writes reach the C# field through the get_ and set_ callbacks below.
		L.RegVar("isRootUI", get_isRootUI, set_isRootUI);
		L.RegVar("assetPath", get_assetPath, set_assetPath);
		L.RegVar("luaData", get_luaData, set_luaData);
		L.RegVar("isStaticUI", get_isStaticUI, set_isStaticUI);
		L.RegVar("isNeedCache", get_isNeedCache, set_isNeedCache);
		L.RegVar("uiLayer", get_uiLayer, set_uiLayer);
		L.RegVar("gameObject", get_gameObject, set_gameObject);
		L.RegVar("uiViewer", get_uiViewer, set_uiViewer);
		L.RegVar("uiCanvas", get_uiCanvas, set_uiCanvas);
		L.RegVar("graphicRaycaster", get_graphicRaycaster, set_graphicRaycaster);
		L.RegVar("isLoading", get_isLoading, set_isLoading);
		L.RegVar("isUIViewPrefabReady", get_isUIViewPrefabReady, set_isUIViewPrefabReady);
		L.RegVar("isInitAssetsReady", get_isInitAssetsReady, set_isInitAssetsReady);
		L.RegVar("initAssetsCount", get_initAssetsCount, set_initAssetsCount);
		L.RegVar("initAssetsCompleteCount", get_initAssetsCompleteCount, set_initAssetsCompleteCount);
		L.RegVar("subUiLoadMap", get_subUiLoadMap, set_subUiLoadMap);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// Accepts exactly one argument, a Lua table, and passes it to the UIView constructor. For
	/// example, UI.UIView.New({}) gives a count of 1, so a new view is pushed and 1 is returned.
	/// UI.UIView.New() gives 0 and the colon call UI.UIView:New({}) gives 2, and both fall through
	/// to the "invalid arguments" error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUI_UIView(IntPtr L)
	{
		try
		{
			// lua_gettop returns how many values are on this call's stack, which is the argument
			// count when the callback starts.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckLuaTable fails the call when slot 1 is not a table, so the constructor
				// never receives other input.
				LuaTable obj = ToLua.CheckLuaTable(L, 1);
				UI.UIView o = new UI.UIView(obj);
				// Returning 1 tells Lua that one value, the pushed view, is the result of the
				// call.
				ToLua.PushObject(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UI.UIView.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Holds the Type object that GetClassType pushes; it is computed once when this wrapper class
	/// is initialized.
	/// </summary>
	static Type classType = typeof(UI.UIView);

	/// <summary>
	/// Pushes the System.Type for UI.UIView and returns 1; it reads no arguments from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Method callbacks like this one expect the view in slot 1, so Lua must call them with a
    /// colon, as in view:InitLuaView(go). A dot call without the view shifts every argument down
    /// one slot and fails the type checks. CheckArgsCount fails unless exactly two values were
    /// passed, and returning 0 means nothing goes back to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLuaView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject<UI.UIView> rejects anything but a UIView in slot 1, whereas the field
			// getters and setters use an unchecked ToObject followed by a cast.
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.InitLuaView(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly four values, in this order: the view, a number, a Canvas and a
	/// GraphicRaycaster. They are passed on to InitRootUI in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitRootUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			// Casting the Lua number to Int32 drops any fraction toward zero, so 2.7 becomes 2 and
			// -2.7 becomes -2. Numbers outside the Int32 range give an unspecified result in an
			// unchecked cast.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Canvas arg1 = (UnityEngine.Canvas)ToLua.CheckObject(L, 3, typeof(UnityEngine.Canvas));
			UnityEngine.UI.GraphicRaycaster arg2 = (UnityEngine.UI.GraphicRaycaster)ToLua.CheckObject<UnityEngine.UI.GraphicRaycaster>(L, 4);
			obj.InitRootUI(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Takes only the view, forwards the call to OnVisible and returns no values to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnVisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			obj.OnVisible();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has the same shape as OnVisible: one argument and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInvisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			obj.OnInvisible();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a one-argument call to CloseUI and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			obj.CloseUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the other one-argument methods, this one pushes the LuaTable that
	/// GetAutoBindFieldsLuaTable returns and returns 1, so Lua receives the table as the result of
	/// the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoBindFieldsLuaTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			LuaTable o = obj.GetAutoBindFieldsLuaTable();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards to CallLuaFunc_OnLoadedUI, which takes no arguments besides the view, and returns
	/// nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallLuaFunc_OnLoadedUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			obj.CallLuaFunc_OnLoadedUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the same pattern for CallLuaFunc_OnLateFrameEvent: the view only, and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallLuaFunc_OnLateFrameEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			obj.CallLuaFunc_OnLateFrameEvent();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lets Lua call LoadUIViewPrefab directly; it takes only the view and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUIViewPrefab(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			obj.LoadUIViewPrefab();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs exactly three values: the view, a string and a Lua function. They are checked in slot
	/// order before LoadUIPrefabCB runs, so a bad slot stops the call before the view is touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUIPrefabCB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.LoadUIPrefabCB(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses an overload by argument count. With four values the optional GameObject is passed as
	/// null, and with five the fifth slot must hold a GameObject. For example, view:SetSprite(img,
	/// "a", "b") counts 4 with the view included and so passes null. Any count other than 4 or 5
	/// ends in the "invalid arguments" error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSprite(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UILib.Image arg0 = (UILib.Image)ToLua.CheckObject<UILib.Image>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.SetSprite(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 5)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UILib.Image arg0 = (UILib.Image)ToLua.CheckObject<UILib.Image>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				UnityEngine.GameObject arg3 = (UnityEngine.GameObject)ToLua.CheckObject(L, 5, typeof(UnityEngine.GameObject));
				obj.SetSprite(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIView.SetSprite");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The callback form of SetSprite has no optional slot: it needs exactly five values, the last
	/// one a Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpriteCB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			UILib.Image arg0 = (UILib.Image)ToLua.CheckObject<UILib.Image>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
			obj.SetSpriteCB(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors SetSprite for RawImage targets. Four values pass a null GameObject, five pass the
	/// one in slot 5, and any other count raises the "invalid arguments" error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTexture(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UILib.RawImage arg0 = (UILib.RawImage)ToLua.CheckObject<UILib.RawImage>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.SetTexture(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 5)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UILib.RawImage arg0 = (UILib.RawImage)ToLua.CheckObject<UILib.RawImage>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				UnityEngine.GameObject arg3 = (UnityEngine.GameObject)ToLua.CheckObject(L, 5, typeof(UnityEngine.GameObject));
				obj.SetTexture(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIView.SetTexture");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The callback form of SetTexture, fixed at five values with a Lua function last.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextureCB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			UILib.RawImage arg0 = (UILib.RawImage)ToLua.CheckObject<UILib.RawImage>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
			obj.SetTextureCB(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Makes the same count-based choice with one string fewer. Three values (view, Text, string)
	/// pass a null GameObject, and four pass the GameObject in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStaticFont(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UILib.Text arg0 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.SetStaticFont(arg0, arg1, null);
				return 0;
			}
			else if (count == 4)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UILib.Text arg0 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 4, typeof(UnityEngine.GameObject));
				obj.SetStaticFont(arg0, arg1, arg2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIView.SetStaticFont");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly four values: the view, a Text, a string and a Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStaticFontCB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			UILib.Text arg0 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			obj.SetStaticFontCB(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike SetStaticFont, this method has no optional GameObject form, so exactly three values
	/// are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDynamicsFont(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			UILib.Text arg0 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetDynamicsFont(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The callback form of SetDynamicsFont, fixed at four values with a Lua function last.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDynamicsFontCB(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			UILib.Text arg0 = (UILib.Text)ToLua.CheckObject<UILib.Text>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			obj.SetDynamicsFontCB(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The callback here is optional. Two values pass null for it, three require a Lua function in
	/// slot 3, and any other count raises the "invalid arguments" error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSubUIInitAssets(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				obj.LoadSubUIInitAssets(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				obj.LoadSubUIInitAssets(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIView.LoadSubUIInitAssets");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires the view and a UI.UIViewLoadInfo. CheckObject&lt;T&gt; rejects a value of another
	/// type in slot 2 before OnGetUIRes is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetUIRes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIView obj = (UI.UIView)ToLua.CheckObject<UI.UIView>(L, 1);
			UI.UIViewLoadInfo arg0 = (UI.UIViewLoadInfo)ToLua.CheckObject<UI.UIViewLoadInfo>(L, 2);
			obj.OnGetUIRes(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters read slot 1 with ToObject and then cast it to UIView. If slot 1 holds another type,
	/// the cast throws InvalidCastException. If o is null, reading the field throws
	/// NullReferenceException. Either exception reaches the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isRootUI(IntPtr L)
	{
		// o is declared outside the try block so that the catch can pass whatever was read from
		// slot 1, or null if nothing was, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool ret = obj.isRootUI;
			// Pushes a Lua boolean and returns 1, so the field access in Lua evaluates to that
			// value.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRootUI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			string ret = obj.assetPath;
			// assetPath is returned to Lua as a string through lua_pushstring.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			LuaTable ret = obj.luaData;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStaticUI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool ret = obj.isStaticUI;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStaticUI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isNeedCache(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool ret = obj.isNeedCache;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedCache on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			int ret = obj.uiLayer;
			// uiLayer is returned as a Lua integer. Because the setter truncates, setting 3.9 and
			// then reading gives back 3.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			UnityEngine.GameObject ret = obj.gameObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiViewer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			UILib.UIViewer ret = obj.uiViewer;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiViewer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiCanvas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			UnityEngine.Canvas ret = obj.uiCanvas;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCanvas on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicRaycaster(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			UnityEngine.UI.GraphicRaycaster ret = obj.graphicRaycaster;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graphicRaycaster on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLoading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool ret = obj.isLoading;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoading on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUIViewPrefabReady(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool ret = obj.isUIViewPrefabReady;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUIViewPrefabReady on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInitAssetsReady(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool ret = obj.isInitAssetsReady;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isInitAssetsReady on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initAssetsCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// initAssetsCount and initAssetsCompleteCount are read by separate getters, and
			// nothing here enforces any relation between the two values.
			int ret = obj.initAssetsCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initAssetsCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initAssetsCompleteCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			int ret = obj.initAssetsCompleteCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initAssetsCompleteCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_subUiLoadMap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			Dictionary<int, UI.UIView.SubUiLoadInfo> ret = obj.subUiLoadMap;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index subUiLoadMap on a nil value");
		}
	}

	/// <summary>
	/// Setters handle slot 1 the same way as the getters and read the new value from slot 2.
	/// luaL_checkboolean runs before the assignment, so a non-boolean value fails the call and
	/// leaves isRootUI unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isRootUI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isRootUI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRootUI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assetPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// assetPath keeps its old value if CheckString fails, because the check runs before
			// the assignment.
			string arg0 = ToLua.CheckString(L, 2);
			obj.assetPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// CheckLuaTable requires slot 2 to be a table, and luaData is replaced by the new
			// table reference only after that check passes.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.luaData = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isStaticUI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isStaticUI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStaticUI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isNeedCache(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isNeedCache = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedCache on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// The number is cast to int, which drops any fraction toward zero: 3.9 stores 3 and
			// -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.uiLayer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// gameObject is reassigned directly, and this setter does not update uiCanvas,
			// uiViewer or any other field to match.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.gameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiViewer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			UILib.UIViewer arg0 = (UILib.UIViewer)ToLua.CheckObject<UILib.UIViewer>(L, 2);
			obj.uiViewer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiViewer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiCanvas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// Only uiCanvas changes here; graphicRaycaster and isRootUI keep whatever values they
			// had.
			UnityEngine.Canvas arg0 = (UnityEngine.Canvas)ToLua.CheckObject(L, 2, typeof(UnityEngine.Canvas));
			obj.uiCanvas = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiCanvas on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_graphicRaycaster(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			UnityEngine.UI.GraphicRaycaster arg0 = (UnityEngine.UI.GraphicRaycaster)ToLua.CheckObject<UnityEngine.UI.GraphicRaycaster>(L, 2);
			obj.graphicRaycaster = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graphicRaycaster on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isLoading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isLoading = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoading on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isUIViewPrefabReady(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// Writing this flag from Lua changes only the flag; this setter starts no load and
			// stops none.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isUIViewPrefabReady = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUIViewPrefabReady on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInitAssetsReady(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isInitAssetsReady = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isInitAssetsReady on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initAssetsCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// Uses the same truncating cast as uiLayer. Writing initAssetsCount here does not
			// touch initAssetsCompleteCount or isInitAssetsReady.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.initAssetsCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initAssetsCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initAssetsCompleteCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// Sets only the completed-asset counter, and this setter does not recompute
			// isInitAssetsReady.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.initAssetsCompleteCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initAssetsCompleteCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_subUiLoadMap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIView obj = (UI.UIView)o;
			// Replaces the whole map reference with the object in slot 2, which must be a
			// Dictionary<int, UI.UIView.SubUiLoadInfo>. This setter does not copy entries from the
			// old map.
			Dictionary<int, UI.UIView.SubUiLoadInfo> arg0 = (Dictionary<int, UI.UIView.SubUiLoadInfo>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, UI.UIView.SubUiLoadInfo>));
			obj.subUiLoadMap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index subUiLoadMap on a nil value");
		}
	}
}
