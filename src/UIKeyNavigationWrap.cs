/*
 * Exposes the UIKeyNavigation component to Lua scripts through the ToLua binding layer. Register
 * opens a class table whose base is MonoBehaviour, attaches each static callback below under a Lua
 * name, then closes the table; it must run against a LuaState before scripts can use any of these
 * names. Each callback reads its arguments from the Lua stack, converts them to C# values, calls
 * the component member, pushes any result and returns how many values it pushed. Exceptions thrown
 * inside a callback are caught and handed to toluaL_exception so they surface as Lua errors.
 */
using System;
using LuaInterface;

public class UIKeyNavigationWrap
{
	/// <summary>
	/// Every registration must sit between BeginClass and EndClass. The strings are the names Lua
	/// code uses, so renaming one breaks scripts that call it even if the C# member is unchanged.
	/// Passing MonoBehaviour as the base lets lookups that miss on this table continue into the
	/// base class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIKeyNavigation), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetLeft", GetLeft);
		L.RegFunction("GetRight", GetRight);
		L.RegFunction("GetUp", GetUp);
		L.RegFunction("GetDown", GetDown);
		L.RegFunction("Get", Get);
		L.RegFunction("OnNavigate", OnNavigate);
		L.RegFunction("OnKey", OnKey);
		// __eq and __tostring are Lua metamethods, so == and tostring() on a wrapped component
		// route to these callbacks.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A getter and setter pair makes a member readable and writable from Lua; list is static,
		// so its callbacks read no instance.
		L.RegVar("list", get_list, set_list);
		L.RegVar("constraint", get_constraint, set_constraint);
		L.RegVar("onUp", get_onUp, set_onUp);
		L.RegVar("onDown", get_onDown, set_onDown);
		L.RegVar("onLeft", get_onLeft, set_onLeft);
		L.RegVar("onRight", get_onRight, set_onRight);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("onTab", get_onTab, set_onTab);
		L.RegVar("startsSelected", get_startsSelected, set_startsSelected);
		// current and isColliderEnabled get a null setter, which makes them read-only from Lua.
		L.RegVar("current", get_current, null);
		L.RegVar("isColliderEnabled", get_isColliderEnabled, null);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Returns 1 because exactly one value, the Type held in classType, is left on the Lua
		// stack.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLeft(IntPtr L)
	{
		try
		{
			// Exactly one argument is required: the component itself, as the receiver of a colon
			// call such as nav:GetLeft(). Any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
			UnityEngine.GameObject left = uIKeyNavigation.GetLeft();
			// GameObject is sealed, so the push can use its known type instead of looking up the
			// runtime type.
			ToLua.PushSealed(L, left);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
			// Same shape as GetLeft, differing only in which neighbour method is called.
			UnityEngine.GameObject right = uIKeyNavigation.GetRight();
			ToLua.PushSealed(L, right);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
			UnityEngine.GameObject up = uIKeyNavigation.GetUp();
			ToLua.PushSealed(L, up);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
			UnityEngine.GameObject down = uIKeyNavigation.GetDown();
			ToLua.PushSealed(L, down);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		try
		{
			// The overload is chosen only by the number of values on the Lua stack, counting the
			// component: 2, 3 or 4. Any other count falls through to the throw below.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
				// Slot 2 is read with ToVector3 rather than a checking call, unlike the component
				// in slot 1.
				UnityEngine.Vector3 vec = ToLua.ToVector3(L, 2);
				// Both omitted numbers default to 1. Example: nav:Get(v) leaves 2 stack slots, so
				// this calls Get(v, 1, 1).
				UnityEngine.GameObject obj = uIKeyNavigation.Get(vec, 1f, 1f);
				ToLua.PushSealed(L, obj);
				return 1;
			}
			if (num == 3)
			{
				UIKeyNavigation uIKeyNavigation2 = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
				UnityEngine.Vector3 vec2 = ToLua.ToVector3(L, 2);
				// Example: nav:Get(v, 2) leaves 3 slots, so the call is Get(v, 2, 1). The Lua
				// number is read as a double and narrowed to float.
				float mag = (float)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.GameObject obj2 = uIKeyNavigation2.Get(vec2, mag, 1f);
				ToLua.PushSealed(L, obj2);
				return 1;
			}
			if (num == 4)
			{
				UIKeyNavigation uIKeyNavigation3 = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
				UnityEngine.Vector3 vec3 = ToLua.ToVector3(L, 2);
				float mag2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float minmag = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.GameObject obj3 = uIKeyNavigation3.Get(vec3, mag2, minmag);
				ToLua.PushSealed(L, obj3);
				return 1;
			}
			// The int result only satisfies the callback signature; the call itself reports the
			// error to Lua.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UIKeyNavigation.Get");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnNavigate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
			// Lua passes the key as a number, which is truncated to int before becoming a KeyCode.
			// For example, 13.7 becomes 13, and nothing limits it to defined KeyCode values.
			UnityEngine.KeyCode key = (UnityEngine.KeyCode)(int)LuaDLL.luaL_checknumber(L, 2);
			uIKeyNavigation.OnNavigate(key);
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)ToLua.CheckObject<UIKeyNavigation>(L, 1);
			UnityEngine.KeyCode key = (UnityEngine.KeyCode)(int)LuaDLL.luaL_checknumber(L, 2);
			uIKeyNavigation.OnKey(key);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. If either operand is not a UnityEngine.Object, the cast
			// throws and the catch turns that into a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null rather than by reference alone.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_list(IntPtr L)
	{
		try
		{
			// list is a static field, so no stack argument is read and every access sees the same
			// shared list.
			ToLua.PushObject(L, UIKeyNavigation.list);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_constraint(IntPtr L)
	{
		object obj = null;
		try
		{
			// Property getters read the receiver with ToObject rather than CheckObject. A nil
			// receiver leaves obj null, so the member access throws, and the catch passes obj
			// along with the "attempt to index … on a nil value" text for that case.
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UIKeyNavigation.Constraint o = uIKeyNavigation.constraint;
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constraint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onUp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onUp = uIKeyNavigation.onUp;
			// Same pattern as the constraint getter, pushing a GameObject instead of an enum.
			ToLua.PushSealed(L, onUp);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDown(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onDown = uIKeyNavigation.onDown;
			ToLua.PushSealed(L, onDown);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onLeft(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onLeft = uIKeyNavigation.onLeft;
			ToLua.PushSealed(L, onLeft);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLeft on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onRight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onRight = uIKeyNavigation.onRight;
			ToLua.PushSealed(L, onRight);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onRight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onClick = uIKeyNavigation.onClick;
			ToLua.PushSealed(L, onClick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onTab(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onTab = uIKeyNavigation.onTab;
			ToLua.PushSealed(L, onTab);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startsSelected(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			bool startsSelected = uIKeyNavigation.startsSelected;
			// Booleans are pushed as Lua booleans, not numbers.
			LuaDLL.lua_pushboolean(L, startsSelected);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startsSelected on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_current(IntPtr L)
	{
		try
		{
			// The cast to UnityEngine.Object selects the Push overload for Unity objects. current
			// is static, so no receiver is read.
			ToLua.Push(L, (UnityEngine.Object)UIKeyNavigation.current);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isColliderEnabled(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			bool isColliderEnabled = uIKeyNavigation.isColliderEnabled;
			// Read-only: Register gives this property no setter.
			LuaDLL.lua_pushboolean(L, isColliderEnabled);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isColliderEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_list(IntPtr L)
	{
		try
		{
			// For a static setter the new value is in slot 2, because slot 1 holds the table the
			// assignment was made on. CheckObject rejects anything that is not a
			// BetterList<UIKeyNavigation>.
			BetterList<UIKeyNavigation> betterList = (BetterList<UIKeyNavigation>)ToLua.CheckObject<BetterList<UIKeyNavigation>>(L, 2);
			UIKeyNavigation.list = betterList;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_constraint(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			// As with key codes, the number is truncated to int and cast to the enum with no range
			// check, so an undefined value is stored unchanged.
			UIKeyNavigation.Constraint constraint = (UIKeyNavigation.Constraint)(int)LuaDLL.luaL_checknumber(L, 2);
			uIKeyNavigation.constraint = constraint;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index constraint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onUp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			// CheckObject with an explicit type rejects values that are not GameObjects, and that
			// failure ends in the catch below.
			UnityEngine.GameObject onUp = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uIKeyNavigation.onUp = onUp;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDown(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onDown = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uIKeyNavigation.onDown = onDown;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onLeft(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onLeft = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uIKeyNavigation.onLeft = onLeft;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLeft on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onRight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onRight = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uIKeyNavigation.onRight = onRight;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onRight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onClick = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uIKeyNavigation.onClick = onClick;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onTab(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			UnityEngine.GameObject onTab = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uIKeyNavigation.onTab = onTab;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startsSelected(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIKeyNavigation uIKeyNavigation = (UIKeyNavigation)obj;
			// luaL_checkboolean requires a Lua boolean in slot 2 rather than converting other
			// values.
			bool startsSelected = LuaDLL.luaL_checkboolean(L, 2);
			uIKeyNavigation.startsSelected = startsSelected;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startsSelected on a nil value");
		}
	}

	/// <summary>
	/// Set once and pushed by GetClassType, so Lua can obtain the System.Type of the wrapped class.
	/// </summary>
	private static Type classType = typeof(UIKeyNavigation);
}
