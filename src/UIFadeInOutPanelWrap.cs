/// <summary>
/// Exposes UIFadeInOutPanel to Lua scripts through ToLua. Register declares the class, with
/// MonoBehaviour as its base, and binds each Lua-visible name to a static callback. Each callback
/// checks the argument count and types on the Lua stack, calls the matching C# member, and returns
/// how many results it pushed. Any exception is turned into a Lua error by toluaL_exception.
/// Register has to run on a LuaState before scripts use these names.
/// </summary>
public class UIFadeInOutPanelWrap {

	public static void Register(LuaInterface.LuaState L) {
		// Every RegFunction call has to sit between BeginClass and EndClass so it attaches to this
		// class's table.
		L.BeginClass(typeof(UIFadeInOutPanel), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("BeginFade", BeginFade);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Cached type object that GetClassType pushes, so Lua can get the System.Type of the panel.
    /// </summary>
    private static System.Type classType = typeof(UIFadeInOutPanel);
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BeginFade(System.IntPtr L) {
		try {
			// BeginFade is static and takes no Lua arguments, so passing any raises an error. It
			// pushes whatever panel the C# call returns.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UIFadeInOutPanel o = UIFadeInOutPanel.BeginFade();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L) {
		try {
			// Slot 1 is the panel itself (from a colon call), then a number narrowed to float, a
			// Color and a Lua function. For example, panel:Init(0.5, c, cb) fills the four slots.
			// Nothing is pushed back, so the callback returns 0.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UIFadeInOutPanel obj = (UIFadeInOutPanel)LuaInterface.ToLua.CheckObject<UIFadeInOutPanel>(L, 1);
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			obj.Init(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIFadeInOutPanel obj = (UIFadeInOutPanel)LuaInterface.ToLua.CheckObject<UIFadeInOutPanel>(L, 1);
			obj.Destroy();
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Casting to UnityEngine.Object makes == use Unity's overloaded equality, so a
			// destroyed panel compares equal to nil.
			UnityEngine.Object o1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = o1==o2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
