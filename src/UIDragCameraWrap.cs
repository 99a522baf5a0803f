/*
 * Exposes UIDragCamera to Lua as a MonoBehaviour subclass with equality, string conversion, a type
 * lookup and one read-write property, draggableCamera. Each callback catches exceptions and hands
 * them to toluaL_exception, returning the number of values pushed.
 */
using System;
using LuaInterface;

using UnityEngine;

public class UIDragCameraWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIDragCamera), typeof(MonoBehaviour));
		L.RegFunction("__eq", new LuaCSFunction(UIDragCameraWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("draggableCamera", new LuaCSFunction(UIDragCameraWrap.get_draggableCamera), new LuaCSFunction(UIDragCameraWrap.set_draggableCamera));
		L.RegFunction("GetClassType", new LuaCSFunction(UIDragCameraWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UIDragCameraWrap.classType);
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
			// Unity's overloaded == is used, so a destroyed component compares equal to nil.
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
	private static int get_draggableCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Self is fetched with ToObject, so a nil receiver only fails at the field access and
			// is reported with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			UIDragCamera uidragCamera = (UIDragCamera)obj;
			UIDraggableCamera draggableCamera = uidragCamera.draggableCamera;
			ToLua.Push(L, draggableCamera);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index draggableCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_draggableCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIDragCamera uidragCamera = (UIDragCamera)obj;
			// The new value is type-checked as UIDraggableCamera before the assignment; the
			// receiver itself is not type-checked this way.
			UIDraggableCamera draggableCamera = (UIDraggableCamera)ToLua.CheckObject<UIDraggableCamera>(L, 2);
			uidragCamera.draggableCamera = draggableCamera;
			// A setter pushes nothing, so zero results are returned.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index draggableCamera on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(UIDragCamera);
}
