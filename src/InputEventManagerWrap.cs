// Lua binding for InputEventManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using StatManager;
using UI;
using UILib;

/// <summary>
/// Holds the static callbacks ToLua calls for InputEventManager. Register binds each one to a Lua
/// name. Each callback reads its arguments from the Lua stack by position, calls the C# member,
/// pushes any result and returns how many values it pushed.
/// </summary>
public class InputEventManagerWrap
{
	/// <summary>
	/// Every registration between BeginClass and EndClass goes into one class table. Passing
	/// Singleton&lt;InputEventManager&gt; as the base lets Lua find members that InputEventManager
	/// inherits from it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(InputEventManager), typeof(Singleton<InputEventManager>));
		L.RegFunction("New", _CreateInputEventManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("getTouchPos", getTouchPos);
		L.RegFunction("GetHitTerrianPos", GetHitTerrianPos);
		L.RegFunction("GetNearnestAvailablePos", GetNearnestAvailablePos);
		L.RegFunction("IsCanReach", IsCanReach);
		L.RegFunction("GetAcceleration", GetAcceleration);
		// RegVar pairs a getter callback with a setter callback, so Lua reads and assigns onClick
		// and the other handlers as plain fields. For example, mgr.onClick = fn runs set_onClick.
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("onPress", get_onPress, set_onPress);
		L.RegVar("onRelease", get_onRelease, set_onRelease);
		L.RegVar("onDrag", get_onDrag, set_onDrag);
		L.RegVar("onDragStart", get_onDragStart, set_onDragStart);
		L.RegVar("onDragEnd", get_onDragEnd, set_onDragEnd);
		L.RegVar("onSlide", get_onSlide, set_onSlide);
		// __tostring sends Lua's tostring on an instance through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateInputEventManager(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of arguments Lua passed. Only a bare New() with none builds
			// an object. New(x), or InputEventManager:New(), which passes the class table, raises
			// the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				InputEventManager obj = new InputEventManager();
				// New builds a separate object with new; it does not go through GetInstance.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: InputEventManager.New");
			}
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
			// Zero arguments are required, so Lua must call InputEventManager.GetInstance() with a
			// dot. The colon form passes the class table and fails this count check.
			ToLua.CheckArgsCount(L, 0);
			InputEventManager o = InputEventManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTouchPos(IntPtr L)
	{
		try
		{
			// The one expected argument is the receiver, so Lua calls mgr:getTouchPos().
			// CheckObject raises a Lua error when that argument is not an InputEventManager.
			ToLua.CheckArgsCount(L, 1);
			InputEventManager obj = (InputEventManager)ToLua.CheckObject(L, 1, typeof(InputEventManager));
			Vector3 o = obj.getTouchPos();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitTerrianPos(IntPtr L)
	{
		try
		{
			// Two slots are needed: the receiver, then the point that ToVector3 reads from slot 2.
			ToLua.CheckArgsCount(L, 2);
			InputEventManager obj = (InputEventManager)ToLua.CheckObject(L, 1, typeof(InputEventManager));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			Vector3 o = obj.GetHitTerrianPos(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNearnestAvailablePos(IntPtr L)
	{
		try
		{
			// Three slots are needed: the receiver, then two Vector3 values read in order, so arg0
			// is Lua's second argument and arg1 its third.
			ToLua.CheckArgsCount(L, 3);
			InputEventManager obj = (InputEventManager)ToLua.CheckObject(L, 1, typeof(InputEventManager));
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			Vector3 o = obj.GetNearnestAvailablePos(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCanReach(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			InputEventManager obj = (InputEventManager)ToLua.CheckObject(L, 1, typeof(InputEventManager));
			bool o = obj.IsCanReach();
			// The result goes back as a Lua boolean, not a number.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAcceleration(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			InputEventManager obj = (InputEventManager)ToLua.CheckObject(L, 1, typeof(InputEventManager));
			Vector3 o = obj.GetAcceleration();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		// o is declared outside the try so the catch can still pass whatever was read from slot 1
		// to toluaL_exception, together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check, unlike the CheckObject calls above. A nil receiver
			// leaves o null, so reading obj.onClick throws, and the catch reports it as indexing
			// onClick on nil.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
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
			InputEventManager obj = (InputEventManager)o;
			// CheckLuaFunction requires the assigned value in slot 2 to be a Lua function. It
			// raises a Lua error for a table or a number.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onClick = arg0;
			// A setter pushes nothing, so it returns 0 results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPress(IntPtr L)
	{
		object o = null;

		try
		{
			// This reads slot 1 the same way get_onClick does; the only difference is that it
			// returns the stored onPress function.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction ret = obj.onPress;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPress on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPress(IntPtr L)
	{
		object o = null;

		try
		{
			// A value that is not a function, such as a string, fails CheckLuaFunction before
			// onPress is replaced.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onPress = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPress on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onRelease(IntPtr L)
	{
		object o = null;

		try
		{
			// A receiver of the wrong type makes the cast throw. The catch turns that into a Lua
			// error carrying the onRelease message.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction ret = obj.onRelease;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onRelease on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onRelease(IntPtr L)
	{
		object o = null;

		try
		{
			// Assigning through this setter replaces the previous onRelease function outright;
			// nothing is chained.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onRelease = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onRelease on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDrag(IntPtr L)
	{
		object o = null;

		try
		{
			// The onDrag getter pushes one value, the LuaFunction currently held.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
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
			// Slot 1 is the instance and slot 2 the new onDrag function, as in mgr.onDrag = fn.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDragStart(IntPtr L)
	{
		object o = null;

		try
		{
			// The onDragStart getter uses the same unchecked ToObject read of the receiver.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction ret = obj.onDragStart;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDragStart(IntPtr L)
	{
		object o = null;

		try
		{
			// The onDragStart setter stores whatever function passes CheckLuaFunction.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onDragStart = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDragEnd(IntPtr L)
	{
		object o = null;

		try
		{
			// The onDragEnd getter returns 1, for the single pushed function.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction ret = obj.onDragEnd;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDragEnd(IntPtr L)
	{
		object o = null;

		try
		{
			// The onDragEnd setter returns 0 because it leaves no result on the stack.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onDragEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSlide(IntPtr L)
	{
		object o = null;

		try
		{
			// The onSlide getter is the last accessor pair. Like the others, it reports a null
			// receiver with its own field name in the message.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction ret = obj.onSlide;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSlide on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSlide(IntPtr L)
	{
		object o = null;

		try
		{
			// The onSlide setter writes slot 2 into onSlide after the function check passes.
			o = ToLua.ToObject(L, 1);
			InputEventManager obj = (InputEventManager)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onSlide = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSlide on a nil value");
		}
	}
}
