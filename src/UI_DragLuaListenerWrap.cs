// Lua binding for UI.DragLuaListener (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UI;

public class UI_DragLuaListenerWrap
{
	public static void Register(LuaState L)
	{
		// Exposes the drag handlers, three LuaFunction fields and the static Get of
		// UI.DragLuaListener; unlike the click listeners, it has no numeric field.
		L.BeginClass(typeof(UI.DragLuaListener), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("Get", Get);
		// Lua can call these handlers directly by passing the listener and a PointerEventData.
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		// Each of the three fields holds one LuaFunction, and assigning a new one through its
		// setter replaces the old one.
		L.RegVar("onBeginDrag", get_onBeginDrag, set_onBeginDrag);
		L.RegVar("onDrag", get_onDrag, set_onDrag);
		L.RegVar("onEndDrag", get_onEndDrag, set_onEndDrag);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Exactly two operands are required, which matches what Lua's __eq supplies.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Overloaded UnityEngine.Object equality makes a destroyed listener compare equal to
			// null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A static lookup from a GameObject that returns the one value produced by
	/// UI.DragLuaListener.Get.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			DragLuaListener o = UI.DragLuaListener.Get(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A two-argument instance call: both slots are type-checked before the handler runs, and no
	/// values come back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.DragLuaListener obj = (UI.DragLuaListener)ToLua.CheckObject(L, 1, typeof(UI.DragLuaListener));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnDrag and OnEndDrag follow the same checked two-argument form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.DragLuaListener obj = (UI.DragLuaListener)ToLua.CheckObject(L, 1, typeof(UI.DragLuaListener));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.DragLuaListener obj = (UI.DragLuaListener)ToLua.CheckObject(L, 1, typeof(UI.DragLuaListener));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// Handler exceptions end here and are raised as Lua errors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// o lives outside the try so that a nil instance can be reported with the onBeginDrag message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onBeginDrag(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject performs no type check; the cast below is what rejects a wrong instance
			// type.
			o = ToLua.ToObject(L, 1);
			UI.DragLuaListener obj = (UI.DragLuaListener)o;
			LuaFunction ret = obj.onBeginDrag;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onBeginDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.DragLuaListener obj = (UI.DragLuaListener)o;
			// A non-function in slot 2 fails here, before the field changes.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onBeginDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDrag on a nil value");
		}
	}

	/// <summary>
	/// The onDrag and onEndDrag accessors repeat this pattern for their own fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.DragLuaListener obj = (UI.DragLuaListener)o;
			LuaFunction ret = obj.onDrag;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.DragLuaListener obj = (UI.DragLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			// Overwrites only onDrag; onBeginDrag and onEndDrag keep their values.
			obj.onDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEndDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.DragLuaListener obj = (UI.DragLuaListener)o;
			// Pushes the onEndDrag reference as the single result.
			LuaFunction ret = obj.onEndDrag;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEndDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.DragLuaListener obj = (UI.DragLuaListener)o;
			// As with the other setters, the assignment happens only after both the cast and the
			// function check succeed.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onEndDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDrag on a nil value");
		}
	}
}
