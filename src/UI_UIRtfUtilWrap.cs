/// <summary>
/// Exposes the static methods of UI.UIRtfUtil to Lua scripts as a static library named "UIRtfUtil",
/// each taking a RectTransform as its first argument. Register must run against a LuaState before
/// any Lua code can call these functions. It opens the library table, binds each Lua name to a C#
/// callback and closes the table again. Each callback reads its arguments from the Lua stack by
/// position, checks their count and types, forwards them to the matching UIRtfUtil method and
/// returns how many values it pushed back. Exceptions are caught in every callback and handed to
/// toluaL_exception, and the only shared state is the cached classType.
/// </summary>
public class UI_UIRtfUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs and EndStaticLibs must bracket the RegFunction calls so that the names
		// land in the "UIRtfUtil" table, which lets Lua call them as UIRtfUtil.SetPos(rt, x, y);
		// registering outside that pair would put them somewhere else.
		L.BeginStaticLibs("UIRtfUtil");
		// Each string is the key Lua scripts index, so renaming one here without changing the Lua
		// callers leaves those scripts reading a missing field from the table.
		L.RegFunction("SetName", SetName);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("FindObject", FindObject);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("SetPos", SetPos);
		L.RegFunction("SetPosV3", SetPosV3);
		L.RegFunction("SetLocalPos", SetLocalPos);
		L.RegFunction("SetLocalPosV3", SetLocalPosV3);
		L.RegFunction("SetRotation", SetRotation);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("SetOffsetMax", SetOffsetMax);
		L.RegFunction("SetOffsetMin", SetOffsetMin);
		L.RegFunction("SetSizeDelta", SetSizeDelta);
		L.RegFunction("SetAnchoredPosition", SetAnchoredPosition);
		L.RegFunction("SetAnchoredPosition3D", SetAnchoredPosition3D);
		L.RegFunction("SetAnchorMax", SetAnchorMax);
		L.RegFunction("SetAnchorMin", SetAnchorMin);
		L.RegFunction("SetHorizontalAnchors", SetHorizontalAnchors);
		L.RegFunction("SetVerticalAnchors", SetVerticalAnchors);
		L.RegFunction("SetCenterAnchors", SetCenterAnchors);
		L.RegFunction("SetFullScreenAnchors", SetFullScreenAnchors);
		L.RegFunction("SetHorizontalPivot", SetHorizontalPivot);
		L.RegFunction("SetVerticalPivot", SetVerticalPivot);
		// GetClassType forwards to no UIRtfUtil method; it lets Lua obtain the System.Type of
		// UIRtfUtil.
		L.RegFunction("GetClassType", GetClassType);
		L.EndStaticLibs();
	}
	/// <summary>
	/// Evaluated once when the wrapper type is initialized, so every GetClassType call pushes this
	/// same Type object.
	/// </summary>
	static System.Type classType = typeof(UI.UIRtfUtil);

	/// <summary>
	/// This attribute lets ahead-of-time builds such as IL2CPP hand the static method to native Lua
	/// code as a LuaCSFunction callback; every callback in this class carries it for that reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		// The return value tells Lua how many results were pushed, here the single Type.
		return 1;
	}


    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetName(System.IntPtr L)
	{
		try
		{
			// Requires exactly two arguments, the RectTransform and the name; a call with one
			// argument or a stray third one is rejected instead of being silently trimmed or
			// padded.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Lua stack indices start at 1, so slot 1 is the first Lua argument; CheckObject
			// rejects a value that is not a RectTransform, so the cast that follows only sees the
			// checked type.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UI.UIRtfUtil.SetName(arg0, arg1);
			// Zero results, so the Lua call evaluates to nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any managed exception thrown above, including one from UIRtfUtil itself, is passed
			// to toluaL_exception, and its return value is handed back as the callback's result
			// instead of letting the exception unwind into native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// luaL_checkboolean demands a Lua boolean in slot 2.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UI.UIRtfUtil.SetActive(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// The string from slot 2 is passed through unchanged; what FindObject does with it is
			// decided in UIRtfUtil.
			UnityEngine.GameObject o = UI.UIRtfUtil.FindObject(arg0, arg1);
			// The returned GameObject is pushed as the one Lua result, which is why this callback
			// returns 1 rather than 0.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetParent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// Slot 2 must hold a GameObject rather than a Transform or RectTransform, so Lua
			// callers pass the new parent's GameObject.
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			UI.UIRtfUtil.SetParent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// luaL_checknumber yields a double and the cast narrows it to float, so Lua numbers
			// beyond float precision are rounded, e.g. 0.1 becomes the nearest float.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetPos(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosV3(System.IntPtr L)
	{
		try
		{
			// Four arguments: the RectTransform followed by three numbers, in the order they are
			// passed to SetPosV3.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UI.UIRtfUtil.SetPosV3(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalPos(System.IntPtr L)
	{
		try
		{
			// Same shape as SetPos, the RectTransform plus two numbers, but it forwards to
			// SetLocalPos.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetLocalPos(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLocalPosV3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UI.UIRtfUtil.SetLocalPosV3(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRotation(System.IntPtr L)
	{
		try
		{
			// Three numbers after the RectTransform, passed in slot order 2, 3, 4 to SetRotation.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UI.UIRtfUtil.SetRotation(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetScale(System.IntPtr L)
	{
		try
		{
			// Three numbers after the RectTransform, forwarded in the same order to SetScale.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UI.UIRtfUtil.SetScale(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOffsetMax(System.IntPtr L)
	{
		try
		{
			// Two numbers follow the RectTransform; slot 2 is forwarded first and slot 3 second.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetOffsetMax(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOffsetMin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetOffsetMin(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSizeDelta(System.IntPtr L)
	{
		try
		{
			// Two numbers after the RectTransform, forwarded in slot order to SetSizeDelta.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetSizeDelta(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnchoredPosition(System.IntPtr L)
	{
		try
		{
			// SetAnchoredPosition takes two numbers, while SetAnchoredPosition3D below takes
			// three; calling either with the other's count is rejected by the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetAnchoredPosition(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnchoredPosition3D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UI.UIRtfUtil.SetAnchoredPosition3D(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnchorMax(System.IntPtr L)
	{
		try
		{
			// Two numbers after the RectTransform; the order of the two numbers is the same as in
			// SetAnchorMin below.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetAnchorMax(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnchorMin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetAnchorMin(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetHorizontalAnchors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// The Lua number is truncated toward zero by the int cast and then converted to
			// RectTransform.Edge, e.g. 1.9 becomes 1; the conversion does not test whether the
			// integer names a member of Edge, so any integer passes through to
			// SetHorizontalAnchors.
			UnityEngine.RectTransform.Edge arg1 = (UnityEngine.RectTransform.Edge)(int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The third slot is read as a float, so the edge comes first and the number second.
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetHorizontalAnchors(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVerticalAnchors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			// Same conversion as SetHorizontalAnchors: the number is truncated to an int and
			// converted to Edge, and the result goes to SetVerticalAnchors without a membership
			// check.
			UnityEngine.RectTransform.Edge arg1 = (UnityEngine.RectTransform.Edge)(int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UI.UIRtfUtil.SetVerticalAnchors(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCenterAnchors(System.IntPtr L)
	{
		try
		{
			// Only the RectTransform is taken; any extra Lua argument makes the count check reject
			// the call.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			UI.UIRtfUtil.SetCenterAnchors(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFullScreenAnchors(System.IntPtr L)
	{
		try
		{
			// Takes just the RectTransform, like SetCenterAnchors, and returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			UI.UIRtfUtil.SetFullScreenAnchors(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetHorizontalPivot(System.IntPtr L)
	{
		try
		{
			// One number after the RectTransform, forwarded as the single value for
			// SetHorizontalPivot.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UI.UIRtfUtil.SetHorizontalPivot(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVerticalPivot(System.IntPtr L)
	{
		try
		{
			// Mirrors SetHorizontalPivot with one number, forwarded to SetVerticalPivot instead.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UI.UIRtfUtil.SetVerticalPivot(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
