/*
 * Exposes the UIKeyBinding component to Lua scripts through ToLua callbacks. Register declares the
 * class with MonoBehaviour as its base, then attaches a static IsBound function, equality and
 * tostring metamethods, and three read-write fields. Each field has a getter and a setter that
 * read the target object from Lua stack slot 1. Every callback catches exceptions and passes them
 * to toluaL_exception rather than letting them escape into native code.
 */
using System;
using LuaInterface;

public class UIKeyBindingWrap
{
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Returns 1 because one value, the Type object, was pushed onto the Lua stack.
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

	public static void Register(LuaInterface.LuaState L)
	{
		// Everything registered between BeginClass and EndClass is attached to this class's Lua
		// table.
		L.BeginClass(typeof(UIKeyBinding), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("IsBound", IsBound);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("keyCode", get_keyCode, set_keyCode);
		L.RegVar("modifier", get_modifier, set_modifier);
		L.RegVar("action", get_action, set_action);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

    /// <summary>
    /// Cached Type handed back to Lua by GetClassType.
    /// </summary>
    static Type classType = typeof(UIKeyBinding);

#region Register
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsBound(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber raises a Lua error for a non-number. The double is truncated to int
			// before the enum cast, so 97.9 becomes 97. There is no range check, so any integer
			// becomes a KeyCode.
			UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)(int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool o = UIKeyBinding.IsBound(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == applies, and
			// a destroyed object compares equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_keyCode(IntPtr L)
	{
		// Declared outside the try so the catch block can pass whatever was read, possibly null,
		// to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 holds another type, the cast throws. If it holds nil, the field access on
			// the next line throws. Both cases are caught below.
			UIKeyBinding obj = (UIKeyBinding)o;
			UnityEngine.KeyCode ret = obj.keyCode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index keyCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_modifier(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIKeyBinding obj = (UIKeyBinding)o;
			UIKeyBinding.Modifier ret = obj.modifier;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index modifier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_action(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIKeyBinding obj = (UIKeyBinding)o;
			UIKeyBinding.Action ret = obj.action;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index action on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_keyCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIKeyBinding obj = (UIKeyBinding)o;
			// Slot 1 is the object and slot 2 is the new value; the value is truncated to int like
			// IsBound's argument.
			UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)(int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.keyCode = arg0;
			// Setters return 0 because they push no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index keyCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_modifier(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIKeyBinding obj = (UIKeyBinding)o;
			// The raw integer is cast straight to Modifier, so values outside the enum's named
			// members are stored unchanged.
			UIKeyBinding.Modifier arg0 = (UIKeyBinding.Modifier)(int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.modifier = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index modifier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_action(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIKeyBinding obj = (UIKeyBinding)o;
			UIKeyBinding.Action arg0 = (UIKeyBinding.Action)(int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.action = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index action on a nil value");
		}
	}
#endregion
}
