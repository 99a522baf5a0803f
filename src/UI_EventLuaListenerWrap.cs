/*
 * Exposes UI.EventLuaListener to Lua scripts through the ToLua binding layer. Register builds the
 * Lua-side class once per LuaState, mapping Lua names to the static callbacks below and naming
 * EventTrigger as the base class. Every callback reads its arguments from the Lua stack L, calls
 * into the listener, pushes any result back, and returns how many values it pushed. Event methods
 * are bound with RegFunction, while the listener's LuaFunction handler fields are bound with
 * RegVar getter/setter pairs, so Lua code can assign handlers with plain field syntax. A managed
 * exception inside any callback is turned into a Lua error instead of crossing the native
 * boundary.
 */
using System;
using LuaInterface;

public class UI_EventLuaListenerWrap
{
	/// <summary>
	/// Type object that GetClassType hands to Lua; it is the same type that Register passes to
	/// BeginClass.
	/// </summary>
	private static Type classType = typeof(UI.EventLuaListener);

	public UI_EventLuaListenerWrap()
	{
	}

	/// <summary>
	/// Must be called with the LuaState before any script uses the class. BeginClass and EndClass
	/// bracket the registrations, so every RegFunction and RegVar has to stay between them to land
	/// on this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument names EventTrigger as the base class, so members the listener
		// inherits are reached through that base's binding rather than being registered again
		// here.
		L.BeginClass(typeof(UI.EventLuaListener), typeof(UnityEngine.EventSystems.EventTrigger), null);
		// Get is bound as a plain function: its only argument is the Component or GameObject to
		// look up, not a listener instance.
		L.RegFunction("Get", new LuaCSFunction(UI_EventLuaListenerWrap.Get));
		// Each event method takes self plus one event data object, so Lua must call it with colon
		// syntax or pass the listener as the first argument.
		L.RegFunction("OnPointerDown", new LuaCSFunction(UI_EventLuaListenerWrap.OnPointerDown));
		L.RegFunction("OnPointerUp", new LuaCSFunction(UI_EventLuaListenerWrap.OnPointerUp));
		L.RegFunction("OnPointerClick", new LuaCSFunction(UI_EventLuaListenerWrap.OnPointerClick));
		L.RegFunction("OnBeginDrag", new LuaCSFunction(UI_EventLuaListenerWrap.OnBeginDrag));
		L.RegFunction("OnDrag", new LuaCSFunction(UI_EventLuaListenerWrap.OnDrag));
		L.RegFunction("OnEndDrag", new LuaCSFunction(UI_EventLuaListenerWrap.OnEndDrag));
		L.RegFunction("OnPointerEnter", new LuaCSFunction(UI_EventLuaListenerWrap.OnPointerEnter));
		L.RegFunction("OnPointerExit", new LuaCSFunction(UI_EventLuaListenerWrap.OnPointerExit));
		L.RegFunction("OnScroll", new LuaCSFunction(UI_EventLuaListenerWrap.OnScroll));
		L.RegFunction("OnSubmit", new LuaCSFunction(UI_EventLuaListenerWrap.OnSubmit));
		L.RegFunction("OnSelect", new LuaCSFunction(UI_EventLuaListenerWrap.OnSelect));
		L.RegFunction("OnDeselect", new LuaCSFunction(UI_EventLuaListenerWrap.OnDeselect));
		L.RegFunction("OnUpdateSelected", new LuaCSFunction(UI_EventLuaListenerWrap.OnUpdateSelected));
		// __eq is the Lua metamethod behind == between two values of this class; it routes to
		// op_Equality so that Unity's object comparison decides the result.
		L.RegFunction("__eq", new LuaCSFunction(UI_EventLuaListenerWrap.op_Equality));
		// __tostring lets Lua's tostring and print describe the wrapped object through the shared
		// ToLua helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter: reading listener.onClickDown in Lua runs the
		// getter, and assigning to it runs the setter.
		L.RegVar("onClickDown", new LuaCSFunction(UI_EventLuaListenerWrap.get_onClickDown), new LuaCSFunction(UI_EventLuaListenerWrap.set_onClickDown));
		L.RegVar("onClickUp", new LuaCSFunction(UI_EventLuaListenerWrap.get_onClickUp), new LuaCSFunction(UI_EventLuaListenerWrap.set_onClickUp));
		L.RegVar("onClick", new LuaCSFunction(UI_EventLuaListenerWrap.get_onClick), new LuaCSFunction(UI_EventLuaListenerWrap.set_onClick));
		L.RegVar("onBeginDrag", new LuaCSFunction(UI_EventLuaListenerWrap.get_onBeginDrag), new LuaCSFunction(UI_EventLuaListenerWrap.set_onBeginDrag));
		L.RegVar("onDrag", new LuaCSFunction(UI_EventLuaListenerWrap.get_onDrag), new LuaCSFunction(UI_EventLuaListenerWrap.set_onDrag));
		L.RegVar("onEndDrag", new LuaCSFunction(UI_EventLuaListenerWrap.get_onEndDrag), new LuaCSFunction(UI_EventLuaListenerWrap.set_onEndDrag));
		L.RegVar("onPointerEnter", new LuaCSFunction(UI_EventLuaListenerWrap.get_onPointerEnter), new LuaCSFunction(UI_EventLuaListenerWrap.set_onPointerEnter));
		L.RegVar("onPointerExit", new LuaCSFunction(UI_EventLuaListenerWrap.get_onPointerExit), new LuaCSFunction(UI_EventLuaListenerWrap.set_onPointerExit));
		L.RegVar("onScroll", new LuaCSFunction(UI_EventLuaListenerWrap.get_onScroll), new LuaCSFunction(UI_EventLuaListenerWrap.set_onScroll));
		L.RegVar("onSubmit", new LuaCSFunction(UI_EventLuaListenerWrap.get_onSubmit), new LuaCSFunction(UI_EventLuaListenerWrap.set_onSubmit));
		L.RegVar("onSelect", new LuaCSFunction(UI_EventLuaListenerWrap.get_onSelect), new LuaCSFunction(UI_EventLuaListenerWrap.set_onSelect));
		L.RegVar("onDeselect", new LuaCSFunction(UI_EventLuaListenerWrap.get_onDeselect), new LuaCSFunction(UI_EventLuaListenerWrap.set_onDeselect));
		// The Lua name onUpdateSelect matches the handler field, while the forwarding method bound
		// above is OnUpdateSelected; scripts must use each name exactly as it is spelled.
		L.RegVar("onUpdateSelect", new LuaCSFunction(UI_EventLuaListenerWrap.get_onUpdateSelect), new LuaCSFunction(UI_EventLuaListenerWrap.set_onUpdateSelect));
		// Lets Lua obtain the managed System.Type for this class rather than an instance.
		L.RegFunction("GetClassType", new LuaCSFunction(UI_EventLuaListenerWrap.GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback from native code, which ahead-of-time platforms
	/// such as IL2CPP need for static methods handed to Lua as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UI_EventLuaListenerWrap.classType);
		// One value, the Type, was pushed.
		return 1;
	}

	/// <summary>
	/// Dispatches on argument count and type. Component is tested before GameObject; because the
	/// two types are distinct, at most one branch matches. Trace: Get(button) with a single
	/// Component argument gives num 1, the first check passes, EventLuaListener.Get(button) runs,
	/// its result is pushed and 1 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		int result;
		try
		{
			// The stack frame of a called function holds only its arguments, so the top index
			// equals the argument count.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1 && TypeChecker.CheckTypes<UnityEngine.Component>(L, 1))
			{
				UnityEngine.Component arg = (UnityEngine.Component)ToLua.ToObject(L, 1);
				UI.EventLuaListener o = UI.EventLuaListener.Get(arg);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 1 && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				UI.EventLuaListener o2 = UI.EventLuaListener.Get(arg2);
				ToLua.Push(L, o2);
				result = 1;
			}
			else
			{
				// Reached for zero arguments, more than one argument, or a single value of another
				// type such as a string or number; the Lua error names the method so the script
				// author can find the bad call.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: UI.EventLuaListener.Get");
			}
		}
		catch (Exception e)
		{
			// Converts any managed exception, from the type checks or from the listener itself,
			// into a Lua error so it does not unwind through native Lua frames.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// CheckArgsCount(L, 2) rejects calls that omit self or the event data, and each CheckObject
	/// verifies a slot's type before the cast. The method returns 0 because the listener call is
	/// void and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 is self; colon syntax in Lua places the listener there.
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			// The pointer handlers require PointerEventData in slot 2; a value of another type
			// fails CheckObject and becomes a Lua error.
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnPointerDown(data);
			result = 0;
		}
		catch (Exception e)
		{
			// The same conversion is repeated in every callback, so none of them lets an exception
			// escape into Lua's C code.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnPointerUp(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnPointerClick(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// The three drag forwarders share the same two-argument pattern; only the listener method that
	/// is invoked differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnBeginDrag(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnDrag(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnEndDrag(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerEnter(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnPointerEnter(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnPointerExit(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// OnScroll also takes PointerEventData, like the other pointer and drag forwarders.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnScroll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.PointerEventData data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			eventLuaListener.OnScroll(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Submit, select, deselect and update-selected forwarders take the wider BaseEventData in slot
	/// 2 instead of PointerEventData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSubmit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			// CheckObject is typed to BaseEventData here, matching the parameter type of the
			// listener's OnSubmit.
			UnityEngine.EventSystems.BaseEventData data = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			eventLuaListener.OnSubmit(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSelect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.BaseEventData data = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			eventLuaListener.OnSelect(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDeselect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.BaseEventData data = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			eventLuaListener.OnDeselect(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Bound in Lua as OnUpdateSelected; the related handler property is registered under the
	/// different name onUpdateSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateSelected(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)ToLua.CheckObject<UI.EventLuaListener>(L, 1);
			UnityEngine.EventSystems.BaseEventData data = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			eventLuaListener.OnUpdateSelected(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses ToObject without type checks and then casts both sides to UnityEngine.Object, so a
	/// value on either side that is not a Unity object throws InvalidCastException, which is
	/// reported as a Lua error. The == used is UnityEngine.Object's overloaded operator, which
	/// compares the underlying native objects and treats a destroyed object as equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Lua always calls __eq with exactly two operands; the count check guards direct
			// calls.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Two Lua references to the same listener give true; two different listeners give
			// false.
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

	/// <summary>
	/// obj is declared before the try so the catch can pass it to toluaL_exception. If slot 1
	/// yields null, reading the field throws NullReferenceException, and the catch reports it with
	/// the "attempt to index ... on a nil value" message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClickDown(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The cast is unchecked; a value of another type throws InvalidCastException, which is
			// caught below.
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onClickDown;
			// One value is pushed, so the getter reports 1 result to Lua.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClickDown on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClickUp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onClickUp;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClickUp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// onClick follows the same getter pattern; only the field read and the error text change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClick(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onClick;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClick on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onBeginDrag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onBeginDrag;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onBeginDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDrag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onDrag;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onEndDrag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			// Hands back the stored LuaFunction object itself, so Lua receives the handler that
			// was last assigned through the matching setter.
			LuaFunction o = eventLuaListener.onEndDrag;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onEndDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointerEnter(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onPointerEnter;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointerEnter on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointerExit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onPointerExit;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointerExit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onScroll(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onScroll;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			// The field name in the message must match the property name so the error points to
			// the member the script touched.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onScroll on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onSubmit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onSubmit;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSubmit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onSelect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onSelect;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSelect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDeselect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction o = eventLuaListener.onDeselect;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDeselect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onUpdateSelect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			// Reads the field named onUpdateSelect, the same name under which Register exposes
			// this property.
			LuaFunction o = eventLuaListener.onUpdateSelect;
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onUpdateSelect on a nil value");
		}
		return result;
	}

	/// <summary>
	/// In a setter, slot 1 is the listener and slot 2 the assigned value. CheckLuaFunction
	/// validates slot 2, so assigning a non-function raises a Lua error instead of storing a wrong
	/// value. Returns 0 because an assignment pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClickDown(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onClickDown = ToLua.CheckLuaFunction(L, 2);
			// The field holds a single LuaFunction, so assigning a new handler replaces the
			// previous one rather than adding to it.
			eventLuaListener.onClickDown = onClickDown;
			result = 0;
		}
		catch (Exception e)
		{
			// Uses the same message as the matching getter, so failures on reads and writes of
			// this field read alike.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClickDown on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClickUp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onClickUp = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onClickUp = onClickUp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClickUp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// onClick is set the same way; a script assigns it as listener.onClick = function(...) end.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClick(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onClick = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onClick = onClick;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClick on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onBeginDrag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onBeginDrag = ToLua.CheckLuaFunction(L, 2);
			// The drag handler setters differ only in the field they write.
			eventLuaListener.onBeginDrag = onBeginDrag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onBeginDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDrag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onDrag = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onDrag = onDrag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onEndDrag(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onEndDrag = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onEndDrag = onEndDrag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onEndDrag on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointerEnter(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onPointerEnter = ToLua.CheckLuaFunction(L, 2);
			// Pointer enter and exit handlers are stored separately, so each can be replaced
			// independently.
			eventLuaListener.onPointerEnter = onPointerEnter;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointerEnter on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointerExit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onPointerExit = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onPointerExit = onPointerExit;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPointerExit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onScroll(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onScroll = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onScroll = onScroll;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onScroll on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onSubmit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onSubmit = ToLua.CheckLuaFunction(L, 2);
			// Submit, select, deselect and update-select handlers are stored through the same
			// pattern as the pointer handlers.
			eventLuaListener.onSubmit = onSubmit;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSubmit on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onSelect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onSelect = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onSelect = onSelect;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSelect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDeselect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onDeselect = ToLua.CheckLuaFunction(L, 2);
			eventLuaListener.onDeselect = onDeselect;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDeselect on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onUpdateSelect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UI.EventLuaListener eventLuaListener = (UI.EventLuaListener)obj;
			LuaFunction onUpdateSelect = ToLua.CheckLuaFunction(L, 2);
			// Writes the field that get_onUpdateSelect reads, so a value assigned here is what
			// that getter returns afterwards.
			eventLuaListener.onUpdateSelect = onUpdateSelect;
			result = 0;
		}
		catch (Exception e)
		{
			// The last setter reports errors like all the others, naming the onUpdateSelect field.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onUpdateSelect on a nil value");
		}
		return result;
	}
}
