/*
 * Exposes UI.InputFieldLuaListener to Lua through the tolua binding. Register declares the class
 * as a MonoBehaviour subclass and maps each Lua name to a static callback. Each callback reads its
 * arguments from the Lua stack by position, calls the matching C# member, pushes any result and
 * returns the number of values it pushed. Register must run on the LuaState before Lua code can
 * use these names. Exceptions raised inside a callback are turned into Lua errors by
 * toluaL_exception, so they do not escape into native code.
 */
using System;
using LuaInterface;

public class UI_InputFieldLuaListenerWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call between BeginClass and EndClass attaches to this
		// class.
		L.BeginClass(typeof(UI.InputFieldLuaListener), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Get", new LuaCSFunction(UI_InputFieldLuaListenerWrap.Get));
		L.RegFunction("SetInputField", new LuaCSFunction(UI_InputFieldLuaListenerWrap.SetInputField));
		L.RegFunction("OnValueChanged", new LuaCSFunction(UI_InputFieldLuaListenerWrap.OnValueChanged));
		L.RegFunction("__eq", new LuaCSFunction(UI_InputFieldLuaListenerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// onValueChanged is a property, not a method: reading it in Lua runs the getter callback
		// and assigning to it runs the setter callback.
		L.RegVar("onValueChanged", new LuaCSFunction(UI_InputFieldLuaListenerWrap.get_onValueChanged), new LuaCSFunction(UI_InputFieldLuaListenerWrap.set_onValueChanged));
		L.RegFunction("GetClassType", new LuaCSFunction(UI_InputFieldLuaListenerWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UI_InputFieldLuaListenerWrap.classType);
		return 1;
	}

	private static Type classType = typeof(UI.InputFieldLuaListener);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The overload is picked from the type of the single argument. Component is tested
			// first, so a Component argument never reaches the GameObject branch. Any other
			// argument count or type raises a Lua error that names the method.
			if (num == 1 && TypeChecker.CheckTypes<UnityEngine.Component>(L, 1))
			{
				UnityEngine.Component arg = (UnityEngine.Component)ToLua.ToObject(L, 1);
				UI.InputFieldLuaListener o = UI.InputFieldLuaListener.Get(arg);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 1 && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				UI.InputFieldLuaListener o2 = UI.InputFieldLuaListener.Get(arg2);
				ToLua.Push(L, o2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UI.InputFieldLuaListener.Get");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetInputField(IntPtr L)
	{
		int result;
		try
		{
			// The only argument is the listener itself, as passed by a Lua colon call.
			ToLua.CheckArgsCount(L, 1);
			UI.InputFieldLuaListener inputFieldLuaListener = (UI.InputFieldLuaListener)ToLua.CheckObject<UI.InputFieldLuaListener>(L, 1);
			inputFieldLuaListener.SetInputField();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnValueChanged(IntPtr L)
	{
		int result;
		try
		{
			// The two arguments are the instance and a string, and that string is handed on to
			// OnValueChanged.
			ToLua.CheckArgsCount(L, 2);
			UI.InputFieldLuaListener inputFieldLuaListener = (UI.InputFieldLuaListener)ToLua.CheckObject<UI.InputFieldLuaListener>(L, 1);
			string obj = ToLua.CheckString(L, 2);
			inputFieldLuaListener.OnValueChanged(obj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Neither operand is type-checked, and the comparison uses UnityEngine.Object's ==
			// operator. As a result, a destroyed object compares equal to nil.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onValueChanged(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// obj is declared outside the try so that the handler gets the receiver together with
			// the nil-index message.
			obj = ToLua.ToObject(L, 1);
			UI.InputFieldLuaListener inputFieldLuaListener = (UI.InputFieldLuaListener)obj;
			LuaFunction luaFunction = inputFieldLuaListener.onValueChanged;
			ToLua.Push(L, luaFunction);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onValueChanged on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onValueChanged(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.InputFieldLuaListener inputFieldLuaListener = (UI.InputFieldLuaListener)obj;
			// If the second argument is not a function, CheckLuaFunction raises an error and the
			// field keeps its old value.
			LuaFunction luaFunction = ToLua.CheckLuaFunction(L, 2);
			inputFieldLuaListener.onValueChanged = luaFunction;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onValueChanged on a nil value");
		}
		return result;
	}
}
