/*
 * Exposes the UIEventListener component to Lua scripts through ToLua, so scripts can fetch a
 * listener for a GameObject, compare listeners and read or assign its event handlers. Register
 * builds the Lua class table, and every other method is a LuaCSFunction callback that reads its
 * arguments from the Lua stack and returns how many results it pushed. Getters take the instance
 * from slot 1 and push one value. Setters also read the new value from slot 2 and push nothing.
 * The on_* fields hold LuaFunction references, while onClick, onDoubleClick and onPress hold typed
 * C# delegates, so those two groups convert their values differently. Each callback catches its
 * exceptions and hands them to LuaDLL.toluaL_exception, so no C# exception crosses back into Lua.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UIEventListenerWrap
{
	/// <summary>
	/// Builds the class table for UIEventListener. Each RegFunction and RegVar call attaches to the
	/// table opened by BeginClass, so all of them must stay between BeginClass and EndClass, and
	/// EndClass must come last.
	/// </summary>
	public static void Register(LuaState L)
	{
		// MonoBehaviour is passed as the base type, so members not registered here are looked up
		// through the base class binding.
		L.BeginClass(typeof(UIEventListener), typeof(MonoBehaviour), null);
		// Lets scripts call UIEventListener.Get(gameObject) to obtain the listener for a
		// GameObject.
		L.RegFunction("Get", new LuaCSFunction(UIEventListenerWrap.Get));
		// Installs op_Equality as the __eq metamethod, so a Lua `a == b` on two listener userdata
		// runs Unity's equality instead of raw identity.
		L.RegFunction("__eq", new LuaCSFunction(UIEventListenerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter. Reading `listener.on_submit` in Lua calls
		// get_on_submit, and assigning to it calls set_on_submit.
		L.RegVar("on_submit", new LuaCSFunction(UIEventListenerWrap.get_on_submit), new LuaCSFunction(UIEventListenerWrap.set_on_submit));
		L.RegVar("on_click", new LuaCSFunction(UIEventListenerWrap.get_on_click), new LuaCSFunction(UIEventListenerWrap.set_on_click));
		L.RegVar("on_doubleClick", new LuaCSFunction(UIEventListenerWrap.get_on_doubleClick), new LuaCSFunction(UIEventListenerWrap.set_on_doubleClick));
		L.RegVar("on_hover", new LuaCSFunction(UIEventListenerWrap.get_on_hover), new LuaCSFunction(UIEventListenerWrap.set_on_hover));
		L.RegVar("on_press", new LuaCSFunction(UIEventListenerWrap.get_on_press), new LuaCSFunction(UIEventListenerWrap.set_on_press));
		L.RegVar("on_select", new LuaCSFunction(UIEventListenerWrap.get_on_select), new LuaCSFunction(UIEventListenerWrap.set_on_select));
		L.RegVar("on_scroll", new LuaCSFunction(UIEventListenerWrap.get_on_scroll), new LuaCSFunction(UIEventListenerWrap.set_on_scroll));
		L.RegVar("on_dragStart", new LuaCSFunction(UIEventListenerWrap.get_on_dragStart), new LuaCSFunction(UIEventListenerWrap.set_on_dragStart));
		L.RegVar("on_drag", new LuaCSFunction(UIEventListenerWrap.get_on_drag), new LuaCSFunction(UIEventListenerWrap.set_on_drag));
		L.RegVar("on_dragOver", new LuaCSFunction(UIEventListenerWrap.get_on_dragOver), new LuaCSFunction(UIEventListenerWrap.set_on_dragOver));
		L.RegVar("on_dragOut", new LuaCSFunction(UIEventListenerWrap.get_on_dragOut), new LuaCSFunction(UIEventListenerWrap.set_on_dragOut));
		L.RegVar("on_dragEnd", new LuaCSFunction(UIEventListenerWrap.get_on_dragEnd), new LuaCSFunction(UIEventListenerWrap.set_on_dragEnd));
		L.RegVar("on_drop", new LuaCSFunction(UIEventListenerWrap.get_on_drop), new LuaCSFunction(UIEventListenerWrap.set_on_drop));
		L.RegVar("on_key", new LuaCSFunction(UIEventListenerWrap.get_on_key), new LuaCSFunction(UIEventListenerWrap.set_on_key));
		L.RegVar("on_tooltip", new LuaCSFunction(UIEventListenerWrap.get_on_tooltip), new LuaCSFunction(UIEventListenerWrap.set_on_tooltip));
		// These three camelCase names are backed by C# delegate fields, not LuaFunction fields.
		// Their setters turn the Lua function into a delegate through CheckDelegate.
		L.RegVar("onClick", new LuaCSFunction(UIEventListenerWrap.get_onClick), new LuaCSFunction(UIEventListenerWrap.set_onClick));
		L.RegVar("onDoubleClick", new LuaCSFunction(UIEventListenerWrap.get_onDoubleClick), new LuaCSFunction(UIEventListenerWrap.set_onDoubleClick));
		L.RegVar("onPress", new LuaCSFunction(UIEventListenerWrap.get_onPress), new LuaCSFunction(UIEventListenerWrap.set_onPress));
		// Registered as a plain function, so scripts can get the System.Type without holding an
		// instance.
		L.RegFunction("GetClassType", new LuaCSFunction(UIEventListenerWrap.GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// Pushes the cached classType and returns 1, telling Lua that one value is left on the stack
	/// as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UIEventListenerWrap.classType);
		return 1;
	}

	/// <summary>
	/// Requires exactly one argument. CheckArgsCount raises if the count differs, and CheckObject
	/// raises if slot 1 is not a GameObject. Both failures reach the catch below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameObject gameObject = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			// The listener is whatever UIEventListener.Get returns for that GameObject. It is
			// pushed back as a userdata, so one result is reported.
			UIEventListener o = UIEventListener.Get(gameObject);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error. Its return value is passed through as the
			// callback's result count.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads both operands with ToObject rather than a checked read, so the only type check is the
	/// cast. An operand that is not a UnityEngine.Object throws InvalidCastException, which the
	/// catch reports.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This `==` is UnityEngine.Object's overloaded operator, not reference equality. A
			// destroyed object therefore compares equal to null under it.
			bool b = lhs == obj;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Shared getter pattern. `o` is declared outside the try so the catch can pass whatever was
	/// read to toluaL_exception. If slot 1 holds some other type, the cast throws. If slot 1 is
	/// nil, the cast yields null and reading the field throws NullReferenceException. Both cases
	/// are reported with the field-specific nil-target message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_submit(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_submit = uieventListener.on_submit;
			// The stored LuaFunction is pushed as-is and may be null if no script ever assigned
			// one.
			ToLua.Push(L, on_submit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_submit on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same getter pattern as get_on_submit, applied to on_click.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_click(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_click = uieventListener.on_click;
			ToLua.Push(L, on_click);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_click on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same getter pattern, but it returns straight from the try and catch instead of going through
	/// a result variable. It pushes the VoidDelegate held in onClick rather than a LuaFunction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ToLua.Push(L, ((UIEventListener)o).onClick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 must be convertible to UIEventListener.VoidDelegate. The plain assignment replaces
	/// the whole delegate, so any handlers combined onto onClick from C# are dropped, not added to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClick(IntPtr L)
	{
		object o = null;
		try
		{
			// `o` is read before slot 2 is checked, so a rejected slot-2 value is still reported
			// with the instance known.
			o = ToLua.ToObject(L, 1);
			((UIEventListener)o).onClick = ToLua.CheckDelegate<UIEventListener.VoidDelegate>(L, 2);
			// Returns 0 because an assignment leaves no results on the Lua stack.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	/// <summary>
	/// Pushes the onDoubleClick delegate, using the same direct-return shape as get_onClick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDoubleClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ToLua.Push(L, ((UIEventListener)o).onDoubleClick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDoubleClick on a nil value");
		}
	}

	/// <summary>
	/// Works like set_onClick. The new VoidDelegate overwrites whatever onDoubleClick held.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDoubleClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((UIEventListener)o).onDoubleClick = ToLua.CheckDelegate<UIEventListener.VoidDelegate>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDoubleClick on a nil value");
		}
	}

	/// <summary>
	/// Reads onPress, which is a BoolDelegate rather than a VoidDelegate, and pushes it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPress(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ToLua.Push(L, ((UIEventListener)o).onPress);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPress on a nil value");
		}
	}

	/// <summary>
	/// Converts slot 2 to UIEventListener.BoolDelegate, the delegate type onPress is declared with.
	/// A Lua function assigned here is wrapped to that signature, not to the no-argument-flag
	/// VoidDelegate used by onClick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPress(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			((UIEventListener)o).onPress = ToLua.CheckDelegate<UIEventListener.BoolDelegate>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPress on a nil value");
		}
	}

	/// <summary>
	/// Getter for on_doubleClick. It is a separate LuaFunction field from the onDoubleClick
	/// delegate above, and the two are read and written independently.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_doubleClick(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_doubleClick = uieventListener.on_doubleClick;
			ToLua.Push(L, on_doubleClick);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_doubleClick on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_hover. A failed cast or a nil instance ends in the catch with the on_hover
	/// message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_hover(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_hover = uieventListener.on_hover;
			ToLua.Push(L, on_hover);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_hover on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_press. It is independent of the onPress BoolDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_press(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_press = uieventListener.on_press;
			ToLua.Push(L, on_press);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_press on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_select, following the same slot-1 read, cast and push sequence.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_select(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_select = uieventListener.on_select;
			ToLua.Push(L, on_select);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_select on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_scroll. It pushes one value and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_scroll(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_scroll = uieventListener.on_scroll;
			ToLua.Push(L, on_scroll);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_scroll on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_dragStart, following the shared getter pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_dragStart(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragStart = uieventListener.on_dragStart;
			ToLua.Push(L, on_dragStart);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragStart on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_drag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_drag(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_drag = uieventListener.on_drag;
			ToLua.Push(L, on_drag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_drag on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_dragOver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_dragOver(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragOver = uieventListener.on_dragOver;
			ToLua.Push(L, on_dragOver);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragOver on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_dragOut.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_dragOut(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragOut = uieventListener.on_dragOut;
			ToLua.Push(L, on_dragOut);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragOut on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_dragEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_dragEnd(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragEnd = uieventListener.on_dragEnd;
			ToLua.Push(L, on_dragEnd);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragEnd on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_drop.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_drop(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_drop = uieventListener.on_drop;
			ToLua.Push(L, on_drop);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_drop on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_key(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_key = uieventListener.on_key;
			ToLua.Push(L, on_key);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_key on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for on_tooltip, the last of the LuaFunction-backed getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_on_tooltip(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_tooltip = uieventListener.on_tooltip;
			ToLua.Push(L, on_tooltip);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_tooltip on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Shared setter pattern for the LuaFunction fields. Slot 1 is the instance and slot 2 the new
	/// handler. CheckLuaFunction validates slot 2, and the resulting reference is stored directly
	/// on the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_submit(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			// The check runs before the assignment, so a rejected value throws and leaves the
			// previously stored handler untouched.
			LuaFunction on_submit = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_submit = on_submit;
			// Returns 0 because an assignment pushes nothing back to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_submit on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_click. It replaces any earlier LuaFunction and does not affect the onClick
	/// delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_click(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_click = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_click = on_click;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_click on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_doubleClick. It is independent of onDoubleClick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_doubleClick(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_doubleClick = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_doubleClick = on_doubleClick;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_doubleClick on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_hover, following the same check-then-assign order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_hover(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_hover = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_hover = on_hover;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_hover on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_press. It is independent of the onPress delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_press(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_press = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_press = on_press;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_press on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_select.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_select(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_select = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_select = on_select;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_select on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_scroll.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_scroll(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_scroll = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_scroll = on_scroll;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_scroll on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_dragStart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_dragStart(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragStart = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_dragStart = on_dragStart;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragStart on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_drag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_drag(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_drag = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_drag = on_drag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_drag on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_dragOver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_dragOver(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragOver = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_dragOver = on_dragOver;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragOver on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_dragOut.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_dragOut(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragOut = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_dragOut = on_dragOut;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragOut on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_dragEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_dragEnd(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_dragEnd = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_dragEnd = on_dragEnd;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_dragEnd on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_drop.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_drop(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_drop = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_drop = on_drop;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_drop on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_key(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_key = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_key = on_key;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_key on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for on_tooltip. A nil instance in slot 1 surfaces as the on_tooltip nil-target error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_on_tooltip(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIEventListener uieventListener = (UIEventListener)o;
			LuaFunction on_tooltip = ToLua.CheckLuaFunction(L, 2);
			uieventListener.on_tooltip = on_tooltip;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index on_tooltip on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Caches the System.Type that GetClassType hands to Lua. The static initializer assigns it
	/// before any method of this class first runs.
	/// </summary>
	private static Type classType = typeof(UIEventListener);
}
