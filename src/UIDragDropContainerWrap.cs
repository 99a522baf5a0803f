/*
 * Binds UIDragDropContainer to Lua as a MonoBehaviour subclass, exposing equality, string
 * conversion, a class-type lookup and the read-write Transform property reparentTarget. Register
 * fills the class table between BeginClass and EndClass, and each callback returns the count of
 * values it leaves on the Lua stack.
 */
using System;
using LuaInterface;

using UnityEngine;

public class UIDragDropContainerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIDragDropContainer), typeof(MonoBehaviour));
		L.RegFunction("__eq", new LuaCSFunction(UIDragDropContainerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("reparentTarget", new LuaCSFunction(UIDragDropContainerWrap.get_reparentTarget), new LuaCSFunction(UIDragDropContainerWrap.set_reparentTarget));
		L.RegFunction("GetClassType", new LuaCSFunction(UIDragDropContainerWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object so Lua code can identify the bound class.
		ToLua.Push(L, UIDragDropContainerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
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
	private static int get_reparentTarget(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// A nil or non-matching receiver makes the cast or field access throw, which the catch
			// reports with the nil-index message and the offending object.
			obj = ToLua.ToObject(L, 1);
			UIDragDropContainer uidragDropContainer = (UIDragDropContainer)obj;
			Transform reparentTarget = uidragDropContainer.reparentTarget;
			ToLua.Push(L, reparentTarget);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index reparentTarget on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_reparentTarget(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIDragDropContainer uidragDropContainer = (UIDragDropContainer)obj;
			// CheckObject<Transform> rejects an argument of the wrong type before the field is
			// changed.
			Transform reparentTarget = (Transform)ToLua.CheckObject<Transform>(L, 2);
			uidragDropContainer.reparentTarget = reparentTarget;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index reparentTarget on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(UIDragDropContainer);
}
