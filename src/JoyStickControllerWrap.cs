// Lua binding for JoyStickController (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds the ToLua callbacks for JoyStickController. Besides equality and string conversion, the
/// callbacks reach the instance through GetInstance and set Lua functions through the Bind methods.
/// </summary>
public class JoyStickControllerWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour is the base type, and no New is registered. Lua gets the controller from
		// GetInstance rather than building one.
		L.BeginClass(typeof(JoyStickController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Init", Init);
		L.RegFunction("BindMoveStartEvent", BindMoveStartEvent);
		L.RegFunction("BindMoveEvent", BindMoveEvent);
		L.RegFunction("BindMoveEndEvent", BindMoveEndEvent);
		L.RegFunction("BindMoveTouchUp", BindMoveTouchUp);
		L.RegFunction("BindMoveTouchStart", BindMoveTouchStart);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToLua.ToObject does not check types. A value that is not a Unity object makes the
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, so a destroyed component compares equal
			// to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance and Init are static and take zero arguments, so Lua calls them with a
			// dot.
			ToLua.CheckArgsCount(L, 0);
			JoyStickController o = JoyStickController.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Init pushes nothing back, so the result count is 0.
			JoyStickController.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindMoveStartEvent(IntPtr L)
	{
		try
		{
			// Two slots are needed: the receiver and the Lua function to bind, as in
			// joy:BindMoveEvent(fn).
			ToLua.CheckArgsCount(L, 2);
			JoyStickController obj = (JoyStickController)ToLua.CheckObject(L, 1, typeof(JoyStickController));
			// CheckLuaFunction raises a Lua error when slot 2 holds a non-function such as a
			// table, before the bind call runs.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.BindMoveStartEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindMoveEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			JoyStickController obj = (JoyStickController)ToLua.CheckObject(L, 1, typeof(JoyStickController));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.BindMoveEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindMoveEndEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			JoyStickController obj = (JoyStickController)ToLua.CheckObject(L, 1, typeof(JoyStickController));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.BindMoveEndEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindMoveTouchUp(IntPtr L)
	{
		try
		{
			// BindMoveTouchUp and BindMoveTouchStart check their arguments the same way as the
			// move-event binders above.
			ToLua.CheckArgsCount(L, 2);
			JoyStickController obj = (JoyStickController)ToLua.CheckObject(L, 1, typeof(JoyStickController));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.BindMoveTouchUp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindMoveTouchStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			JoyStickController obj = (JoyStickController)ToLua.CheckObject(L, 1, typeof(JoyStickController));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.BindMoveTouchStart(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
