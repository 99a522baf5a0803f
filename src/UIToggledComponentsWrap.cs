/// <summary>
/// Exposes UIToggledComponents to a Lua state. Register builds a class table whose base is
/// MonoBehaviour and binds Toggle, equality, string conversion, the activate and deactivate lists,
/// and a class-type query to the static callbacks below. Each callback reads its arguments from the
/// Lua stack at L, acts on the component, pushes any result and returns how many values it pushed.
/// Exceptions are caught and handed to toluaL_exception, which turns them into Lua errors.
/// </summary>
public class UIToggledComponentsWrap
{
	public UIToggledComponentsWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must come before the registrations and EndClass after them, so that each
		// RegFunction and RegVar call lands in this class's table.
		L.BeginClass(typeof(UIToggledComponents), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Toggle", new LuaInterface.LuaCSFunction(Toggle));
		// __eq is Lua's metamethod for ==, so comparisons made in Lua go through op_Equality.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so reading or assigning obj.activate in Lua runs
		// get_activate or set_activate.
		L.RegVar("activate", new LuaInterface.LuaCSFunction(get_activate), new LuaInterface.LuaCSFunction(set_activate));
		L.RegVar("deactivate", new LuaInterface.LuaCSFunction(get_deactivate), new LuaInterface.LuaCSFunction(set_deactivate));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(GetClassType));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached classType as the single return value.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Toggle(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the component itself, is accepted, as obj:Toggle() supplies.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIToggledComponents obj = (UIToggledComponents)LuaInterface.ToLua.CheckObject<UIToggledComponents>(L, 1);
			obj.Toggle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_activate(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass the target object to toluaL_exception
		// along with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// ToObject does no type check, so a wrong target fails here at the cast and ends in
			// the catch.
			UIToggledComponents obj = (UIToggledComponents)o;
			System.Collections.Generic.List<UnityEngine.MonoBehaviour> ret = obj.activate;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index activate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_deactivate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIToggledComponents obj = (UIToggledComponents)o;
			System.Collections.Generic.List<UnityEngine.MonoBehaviour> ret = obj.deactivate;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index deactivate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_activate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIToggledComponents obj = (UIToggledComponents)o;
			// Unlike the target in slot 1, the value in slot 2 is checked against the exact list
			// type before it is assigned.
			System.Collections.Generic.List<UnityEngine.MonoBehaviour> arg0 = (System.Collections.Generic.List<UnityEngine.MonoBehaviour>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.MonoBehaviour>));
			obj.activate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index activate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_deactivate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIToggledComponents obj = (UIToggledComponents)o;
			System.Collections.Generic.List<UnityEngine.MonoBehaviour> arg0 = (System.Collections.Generic.List<UnityEngine.MonoBehaviour>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.MonoBehaviour>));
			obj.deactivate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index deactivate on a nil value");
		}
	}

	/// <summary>
	/// Cached Type object that GetClassType returns.
	/// </summary>
	static System.Type classType = typeof(UIToggledComponents);
}
