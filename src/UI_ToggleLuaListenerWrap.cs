/*
 * Exposes the UI.ToggleLuaListener component to Lua through tolua. Register builds a Lua class
 * table whose entries point at the static callbacks below. Each callback reads its arguments from
 * the Lua stack, calls into the listener and pushes any result back, then returns how many values
 * it pushed. C# exceptions are caught and turned into Lua errors so they do not escape into native
 * code. The onValueChanged and onClick fields are exposed as properties, so Lua can read or
 * replace the stored LuaFunction handlers.
 */
using System;
using LuaInterface;
using UI;

public class UI_ToggleLuaListenerWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour is given as the base type, so this class table is chained to the
		// registration of that type.
		L.BeginClass(typeof(UI.ToggleLuaListener), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Get", Get);
		L.RegFunction("SetToggle", SetToggle);
		L.RegFunction("OnValueChanged", OnValueChanged);
		L.RegFunction("BindClickEvent", BindClickEvent);
		L.RegFunction("OnClick", OnClick);
		// Registering "__eq" makes Lua's == on two wrapped listeners run op_Equality instead of
		// comparing userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter, so Lua reads and writes of this field go through the
		// callbacks below.
		L.RegVar("onValueChanged", get_onValueChanged, set_onValueChanged);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The argument types are tried in order, Component before GameObject; any other type,
			// or a count other than one, falls through to the Lua error below.
			if (count == 1 && TypeChecker.CheckTypes<UnityEngine.Component>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)ToLua.ToObject(L, 1);
				var o = UI.ToggleLuaListener.Get(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				var o = UI.ToggleLuaListener.Get(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.ToggleLuaListener.Get");
			}
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetToggle(IntPtr L)
	{
		try
		{
			// The count includes the listener itself, so Lua calls this with colon syntax, e.g.
			// listener:SetToggle(), which fills exactly one stack slot.
			ToLua.CheckArgsCount(L, 1);
			var listener = (UI.ToggleLuaListener)ToLua.CheckObject<UI.ToggleLuaListener>(L, 1);
			listener.SetToggle();
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			var listener = (UI.ToggleLuaListener)ToLua.CheckObject<UI.ToggleLuaListener>(L, 1);
			// Slot 1 holds the listener and slot 2 the state, so listener:OnValueChanged(true)
			// passes true.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			listener.OnValueChanged(arg0);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindClickEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			var listener = (UI.ToggleLuaListener)ToLua.CheckObject<UI.ToggleLuaListener>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			listener.BindClickEvent(arg0);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			var listener = (UI.ToggleLuaListener)ToLua.CheckObject<UI.ToggleLuaListener>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			listener.OnClick(arg0);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so Unity's overloaded == decides the
			// result, and a destroyed object compares equal to null. A non-Unity operand fails the
			// cast and is reported through the catch.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onValueChanged(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception together
		// with the message about indexing a nil value.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			var listener = (UI.ToggleLuaListener)obj;
			LuaFunction g = listener.onValueChanged;
			ToLua.Push(L, g);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, obj, "attempt to index onValueChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			var listener = (UI.ToggleLuaListener)obj;
			LuaFunction g = listener.onClick;
			ToLua.Push(L, g);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, obj, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onValueChanged(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			var listener = (UI.ToggleLuaListener)obj;
			// A value that is not a function is rejected by CheckLuaFunction before the field is
			// assigned, so the previous handler stays in place.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			listener.onValueChanged = arg0;
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, obj, "attempt to index onValueChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			var listener = (UI.ToggleLuaListener)obj;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			listener.onClick = arg0;
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, obj, "attempt to index onClick on a nil value");
		}
	}

    /// <summary>
    /// GetClassType pushes this as-is, so Lua can obtain the System.Type of the listener.
    /// </summary>
    private static System.Type classType = typeof(UI.ToggleLuaListener);
}
