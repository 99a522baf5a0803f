/// <summary>
/// Exposes NGUIDebug's static members to Lua through the ToLua binding layer. Register opens a
/// class entry for NGUIDebug with MonoBehaviour as its base and binds each Lua name to one of the
/// static callbacks below, then closes the entry. Each callback receives the raw Lua state pointer,
/// reads its arguments from the Lua stack, calls into NGUIDebug, pushes any result and returns how
/// many values it pushed. Every callback except GetClassType catches exceptions and returns through
/// toluaL_exception, so failures surface as Lua errors rather than escaping into native code.
/// </summary>
public class NGUIDebugWrap
{
	/// <summary>
	/// BeginClass must come before the registrations and EndClass after them; names registered in
	/// between attach to the NGUIDebug entry.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(NGUIDebug), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CreateInstance", new LuaInterface.LuaCSFunction(NGUIDebugWrap.CreateInstance));
		L.RegFunction("Log", new LuaInterface.LuaCSFunction(NGUIDebugWrap.Log));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(NGUIDebugWrap.Clear));
		L.RegFunction("DrawBounds", new LuaInterface.LuaCSFunction(NGUIDebugWrap.DrawBounds));
		// "__eq" and "__tostring" are Lua metamethod names, so Lua's == and tostring() on
		// NGUIDebug userdata route to these callbacks.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(NGUIDebugWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// debugRaycast is exposed as a variable: reading it runs the getter callback and assigning
		// it runs the setter.
		L.RegVar("debugRaycast", new LuaInterface.LuaCSFunction(NGUIDebugWrap.get_debugRaycast), new LuaInterface.LuaCSFunction(NGUIDebugWrap.set_debugRaycast));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(NGUIDebugWrap.GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached classType field; there is no argument check and no try block, so extra
		// arguments are ignored.
		LuaInterface.ToLua.Push(L, NGUIDebugWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateInstance(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly zero arguments are accepted; any other count throws, and the catch turns
			// that into a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			NGUIDebug.CreateInstance();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Log(System.IntPtr L)
	{
		int result;
		try
		{
			// Log is variadic: every stack slot from 1 to the top is collected, so Log("a", 3)
			// gives a top of 2 and a two-element array.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			object[] data = LuaInterface.ToLua.ToParamsObject(L, 1, num);
			NGUIDebug.Log(data);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			NGUIDebug.Clear();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DrawBounds(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single argument is converted to a UnityEngine.Bounds before the call.
			UnityEngine.Bounds bounds = LuaInterface.ToLua.ToBounds(L, 1);
			NGUIDebug.DrawBounds(bounds);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int op_Equality(System.IntPtr L)
{
    try
    {
        LuaInterface.ToLua.CheckArgsCount(L, 2);
        // An argument that is not a UnityEngine.Object makes the cast throw, which is reported as
        // a Lua error.
        UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
        UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
        // This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as
        // equal to null.
        bool b = x == y;
        LuaInterface.LuaDLL.lua_pushboolean(L, b);
        return 1;
    }
    catch (System.Exception e)
    {
        return LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int get_debugRaycast(System.IntPtr L)
{
    int result;
    try
    {
        LuaInterface.LuaDLL.lua_pushboolean(L, NGUIDebug.debugRaycast);
        result = 1;
    }
    catch (System.Exception e)
    {
        result = LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
    return result;
}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
private static int set_debugRaycast(System.IntPtr L)
{
    int result;
    try
    {
        // The new value is read from stack slot 2, and slot 1 is not read; a non-boolean value
        // there raises a Lua error.
        bool debugRaycast = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
        NGUIDebug.debugRaycast = debugRaycast;
        result = 0;
    }
    catch (System.Exception e)
    {
        result = LuaInterface.LuaDLL.toluaL_exception(L, e);
    }
    return result;
}
	/// <summary>
	/// Type handed back to Lua by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(NGUIDebug);
}
