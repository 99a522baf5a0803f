/// <summary>
/// Exposes the static members of UI.UIUtil to Lua scripts as a ToLua static library named "UIUtil".
/// Register binds each Lua-visible name to a callback in this class. Each callback checks the
/// argument count, reads and type-checks its arguments from the Lua stack by position, calls the
/// UIUtil method of the same name, pushes any result, and returns how many values it pushed.
/// Exceptions from argument checks or from UIUtil are caught and passed to toluaL_exception, so
/// they reach Lua as errors instead of escaping the native callback. HalfV2 is exposed as a
/// read/write variable through a get/set callback pair, and classType is the only field this class
/// holds.
/// </summary>
public class UI_UIUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar between this call and EndStaticLibs is attached to the
		// UIUtil library, so a new binding must be added inside this pair.
		L.BeginStaticLibs("UIUtil");
		L.RegFunction("SetUILayer", SetUILayer);
		L.RegFunction("WorldPosToUIWorldPos", WorldPosToUIWorldPos);
		L.RegFunction("WorldPosToUILocalPos", WorldPosToUILocalPos);
		L.RegFunction("ScreenPosToUIWorldPos", ScreenPosToUIWorldPos);
		L.RegFunction("ScreenPosToUILocalPos", ScreenPosToUILocalPos);
		L.RegFunction("ScreenPosToWorldPos", ScreenPosToWorldPos);
		L.RegFunction("SetRaycastTarget", SetRaycastTarget);
		L.RegFunction("ExecuteClickEvent", ExecuteClickEvent);
		L.RegFunction("ExecuteButtonClickEvent", ExecuteButtonClickEvent);
		L.RegFunction("GetTextWidth", GetTextWidth);
		L.RegFunction("GetTextHeight", GetTextHeight);
		L.RegFunction("GetLayoutPreferredSize", GetLayoutPreferredSize);
		L.RegFunction("ForceRebuildLayoutImmediate", ForceRebuildLayoutImmediate);
		L.RegFunction("ForceUpdateCanvases", ForceUpdateCanvases);
		L.RegFunction("GetTopMostUIObj", GetTopMostUIObj);
		L.RegFunction("IsPointerInUI", IsPointerInUI);
		L.RegFunction("IsPointerRaycastNoUI", IsPointerRaycastNoUI);
		L.RegFunction("GetPointerRaycastUI", GetPointerRaycastUI);
		L.RegFunction("RectangleContainsScreenPoint", RectangleContainsScreenPoint);
		L.RegFunction("SetUIFullScreen", SetUIFullScreen);
		L.RegFunction("SetUIStandardScreen", SetUIStandardScreen);
		L.RegFunction("GetUISafeAreaAnchors", GetUISafeAreaAnchors);
		L.RegFunction("GetStackTrace", GetStackTrace);
		// Reading UIUtil.HalfV2 in Lua runs get_HalfV2, and assigning to it runs set_HalfV2, so it
		// behaves like a field rather than a function call.
		L.RegVar("HalfV2", get_HalfV2, set_HalfV2);
		L.RegFunction("GetClassType", GetClassType);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Holds the System.Type of UI.UIUtil so GetClassType can push it without evaluating typeof on
	/// every call.
	/// </summary>
	static System.Type classType = typeof(UI.UIUtil);

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the Type object itself, which gives Lua a handle to the bound class rather than
		// an instance.
		LuaInterface.ToLua.Push(L, classType);
		// The return value tells Lua how many results are on the stack; here it is the single
		// Type.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUILayer(System.IntPtr L)
	{
		try
		{
			// Raises an error unless exactly two arguments are passed, so no argument here is
			// optional.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Argument 1 must be a GameObject; CheckObject raises an error for any other type, and
			// that error is caught below.
			UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// luaL_checknumber yields a double, and the cast drops any fraction, so passing 5.7
			// sets layer 5.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UI.UIUtil.SetUILayer(obj, arg0);
			// Returning 0 means Lua gets no results back from SetUILayer.
			return 0;
		}
		catch (System.Exception e)
		{
			// Converts the exception into a Lua error and returns its result to the Lua runtime,
			// which is how every callback here reports failures.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WorldPosToUIWorldPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			// The position is read with ToVector3 rather than CheckObject, so argument 3 must be a
			// Lua Vector3 value, not a userdata object.
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			// Arguments reach UIUtil in Lua order: camera, target RectTransform, then world
			// position.
			UnityEngine.Vector3 o = UI.UIUtil.WorldPosToUIWorldPos(arg0, arg1, arg2);
			// The converted Vector3 goes back to Lua as one result, matching the return of 1.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WorldPosToUILocalPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			// Takes the same three arguments as WorldPosToUIWorldPos but calls the variant that
			// returns a position local to the RectTransform.
			UnityEngine.Vector3 o = UI.UIUtil.WorldPosToUILocalPos(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ScreenPosToUIWorldPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			// Argument 3 is a screen position, yet it is still read as a Vector3, so Lua passes
			// three components.
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 o = UI.UIUtil.ScreenPosToUIWorldPos(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ScreenPosToUILocalPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			// Mirrors ScreenPosToUIWorldPos argument for argument and differs only in the UIUtil
			// method called.
			UnityEngine.Vector3 o = UI.UIUtil.ScreenPosToUILocalPos(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ScreenPosToWorldPos(System.IntPtr L)
	{
		try
		{
			// Takes two arguments, because this conversion needs only a camera and a screen
			// position and no RectTransform.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 o = UI.UIUtil.ScreenPosToWorldPos(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRaycastTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Argument 1 must be a MaskableGraphic, such as an Image or Text component, and is
			// checked through the generic CheckObject overload.
			UnityEngine.UI.MaskableGraphic arg0 = (UnityEngine.UI.MaskableGraphic)LuaInterface.ToLua.CheckObject<UnityEngine.UI.MaskableGraphic>(L, 1);
			// luaL_checkboolean rejects a non-boolean second argument rather than converting it.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UI.UIUtil.SetRaycastTarget(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ExecuteClickEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The GameObject is handed as-is to UIUtil.ExecuteClickEvent; no component lookup
			// happens in this binding.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UI.UIUtil.ExecuteClickEvent(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ExecuteButtonClickEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same signature as ExecuteClickEvent; only the UIUtil method called differs.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UI.UIUtil.ExecuteButtonClickEvent(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTextWidth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Expects the UILib.Text type, not UnityEngine.UI.Text, so passing a standard UI Text
			// fails the check.
			UILib.Text arg0 = (UILib.Text)LuaInterface.ToLua.CheckObject<UILib.Text>(L, 1);
			System.Single o = UI.UIUtil.GetTextWidth(arg0);
			// The float width is pushed as a plain Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTextHeight(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UILib.Text arg0 = (UILib.Text)LuaInterface.ToLua.CheckObject<UILib.Text>(L, 1);
			// Same pattern as GetTextWidth, returning the height as a Lua number.
			System.Single o = UI.UIUtil.GetTextHeight(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLayoutPreferredSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// Argument 2 must be a UILib.ContentSizeFitter that belongs with the RectTransform in
			// argument 1.
			UILib.ContentSizeFitter arg1 = (UILib.ContentSizeFitter)LuaInterface.ToLua.CheckObject<UILib.ContentSizeFitter>(L, 2);
			UnityEngine.Vector2 o = UI.UIUtil.GetLayoutPreferredSize(arg0, arg1);
			// The preferred size returns to Lua as a Vector2 value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceRebuildLayoutImmediate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Only the RectTransform is passed; UIUtil decides how the immediate layout rebuild is
			// done.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			UI.UIUtil.ForceRebuildLayoutImmediate(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceUpdateCanvases(System.IntPtr L)
	{
		try
		{
			// Lua must call this with no arguments at all; any extra argument raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UI.UIUtil.ForceUpdateCanvases();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTopMostUIObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.GameObject o = UI.UIUtil.GetTopMostUIObj();
			// The GameObject result is pushed with PushSealed, so Lua receives it as a GameObject
			// reference.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPointerInUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// The boolean result goes back as a native Lua boolean, not as a number.
			System.Boolean o = UI.UIUtil.IsPointerInUI();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPointerRaycastNoUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Like IsPointerInUI, this takes no arguments and returns one Lua boolean.
			System.Boolean o = UI.UIUtil.IsPointerRaycastNoUI();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPointerRaycastUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single argument is a Vector2 pointer position read by value from Lua.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 1);
			System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> o = UI.UIUtil.GetPointerRaycastUI(arg0);
			// The List is pushed with PushSealed, so Lua receives a reference to the C# list of
			// RaycastResult values, not a Lua table.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RectangleContainsScreenPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			// The screen point is read as a Vector3 even though only a 2D point is tested against
			// the rectangle.
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			// Argument order is camera, RectTransform, then point, matching
			// UIUtil.RectangleContainsScreenPoint.
			System.Boolean o = UI.UIUtil.RectangleContainsScreenPoint(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUIFullScreen(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// UIUtil changes the given RectTransform in place, so nothing is returned to Lua.
			UI.UIUtil.SetUIFullScreen(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUIStandardScreen(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// Same one-argument shape as SetUIFullScreen, calling the standard-screen variant
			// instead.
			UI.UIUtil.SetUIStandardScreen(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetUISafeAreaAnchors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Rect o = UI.UIUtil.GetUISafeAreaAnchors();
			// Rect is a struct, so it is pushed with PushValue rather than as an object reference.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetStackTrace(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.String o = UI.UIUtil.GetStackTrace();
			// The stack trace string is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HalfV2(System.IntPtr L)
	{
		try
		{
			// The getter does no argument count check and only pushes the current HalfV2 as a
			// Vector2.
			LuaInterface.ToLua.Push(L, UI.UIUtil.HalfV2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HalfV2(System.IntPtr L)
	{
		try
		{
			// In a ToLua variable setter, position 1 holds the table being assigned into and
			// position 2 holds the assigned value, so the Vector2 is read from position 2.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			// Writes straight to UI.UIUtil.HalfV2, so C# code that reads it afterwards sees the
			// value assigned from Lua.
			UI.UIUtil.HalfV2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
