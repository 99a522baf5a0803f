// Lua binding for UI.ButtonLuaListener (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UI;

public class UI_ButtonLuaListenerWrap
{
	/// <summary>
	/// Exposes the static Get, five pointer handlers, eight LuaFunction callback slots and one
	/// float as Lua members; each RegVar pairs a getter and a setter that read or write the same
	/// field on the instance in slot 1.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UI.ButtonLuaListener), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("Get", Get);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("OnPointerEnter", OnPointerEnter);
		L.RegFunction("OnPointerExit", OnPointerExit);
		// A Lua write such as listener.onClick = fn goes to the setter, and a read goes to the
		// getter; each field holds a single function, so assigning again replaces the earlier
		// callback.
		L.RegVar("onPointerEnter", get_onPointerEnter, set_onPointerEnter);
		L.RegVar("onPointerExit", get_onPointerExit, set_onPointerExit);
		L.RegVar("onClickDown", get_onClickDown, set_onClickDown);
		L.RegVar("onClickUp", get_onClickUp, set_onClickUp);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("onDblClick", get_onDblClick, set_onDblClick);
		L.RegVar("onLongPress", get_onLongPress, set_onLongPress);
		L.RegVar("onLongPressUp", get_onLongPressUp, set_onLongPressUp);
		// longPressDuration is the only numeric field here; it crosses as a Lua number and is
		// narrowed to float on write.
		L.RegVar("longPressDuration", get_longPressDuration, set_longPressDuration);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Backs the Lua == metamethod: both operands are read with ToObject and compared with
	/// UnityEngine.Object's ==, which treats a destroyed component as equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
	/// Lua calls this as a static function with a GameObject; UI.ButtonLuaListener.Get returns the
	/// listener for it, and that one result is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 is not a GameObject, so Get is not reached
			// with a mismatched argument.
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			ButtonLuaListener o = UI.ButtonLuaListener.Get(arg0);
			// PushObject wraps the component for Lua, and the function reports one return value.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lets Lua invoke the click handler directly: slot 1 is the listener and slot 2 the event
	/// data, and no values are returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)ToLua.CheckObject(L, 1, typeof(UI.ButtonLuaListener));
			// The event data must be a PointerEventData; a value of any other type fails the check
			// and becomes a Lua error.
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has the same shape as OnPointerClick and forwards the pointer-down event to the listener.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)ToLua.CheckObject(L, 1, typeof(UI.ButtonLuaListener));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnPointerDown(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards pointer-up with the same argument checks; any exception the handler throws is
	/// caught and raised in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)ToLua.CheckObject(L, 1, typeof(UI.ButtonLuaListener));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pointer-enter and pointer-exit below follow the same two-argument contract.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)ToLua.CheckObject(L, 1, typeof(UI.ButtonLuaListener));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnPointerEnter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)ToLua.CheckObject(L, 1, typeof(UI.ButtonLuaListener));
			PointerEventData arg0 = (PointerEventData)ToLua.CheckObject(L, 2, typeof(PointerEventData));
			obj.OnPointerExit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// o is declared outside the try so that the catch still has whatever was read from slot 1; the
	/// catch passes it, together with the nil-index message, to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPointerEnter(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, so a wrong type fails at the cast below and a nil fails
			// on the field access; both end in the catch.
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onPointerEnter;
			// Pushes the stored callback back as the single result.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerEnter on a nil value");
		}
	}

	/// <summary>
	/// Lua writes this as listener.onPointerEnter = fn; the instance is in slot 1 and the new value
	/// in slot 2, and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPointerEnter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			// CheckLuaFunction validates slot 2 before the field is touched, so a bad value leaves
			// the previous callback in place.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onPointerEnter = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerEnter on a nil value");
		}
	}

	/// <summary>
	/// The onPointerExit accessors mirror onPointerEnter and differ only in the field and the
	/// message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPointerExit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onPointerExit;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerExit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPointerExit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onPointerExit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerExit on a nil value");
		}
	}

	/// <summary>
	/// The catch message names onClickDown, so an error from a nil listener points at this field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClickDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onClickDown;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClickDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A cast failure here, for example when slot 1 holds a GameObject instead of the
			// listener, throws InvalidCastException and reaches the catch.
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onClickDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClickUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onClickUp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClickUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onClickUp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickUp on a nil value");
		}
	}

	/// <summary>
	/// Like the other callback getters, this returns one value: the LuaFunction held in onClick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			// Stores the reference on the component; onClick then reads back this same LuaFunction
			// until it is replaced.
			obj.onClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	/// <summary>
	/// The onDblClick getter and setter follow the same read/write pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDblClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onDblClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDblClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDblClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onDblClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDblClick on a nil value");
		}
	}

	/// <summary>
	/// The onLongPress and onLongPressUp pairs below are separate slots; setting one through these
	/// accessors does not change the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLongPress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onLongPress;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongPress on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLongPress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onLongPress = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongPress on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLongPressUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction ret = obj.onLongPressUp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongPressUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLongPressUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onLongPressUp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongPressUp on a nil value");
		}
	}

	/// <summary>
	/// A float widens exactly to the double that lua_pushnumber takes, so Lua sees the stored float
	/// unchanged; for example, 0.5 stays 0.5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_longPressDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			float ret = obj.longPressDuration;
			// A duration that was set as 0.3 comes back as about 0.30000001192, because this
			// getter does not undo the narrowing done by the setter.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index longPressDuration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_longPressDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.ButtonLuaListener obj = (UI.ButtonLuaListener)o;
			// luaL_checknumber raises an error on a non-number in slot 2; the double result is
			// then cast to float, so 0.3 is stored as 0.3f.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// No range check is applied, so zero or negative durations are stored as given.
			obj.longPressDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index longPressDuration on a nil value");
		}
	}
}
