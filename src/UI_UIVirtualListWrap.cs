/*
 * Exposes UI.UIVirtualList to Lua through ToLua. Register builds the Lua class table and binds
 * each Lua-visible name to one of the static callbacks below. The Lua runtime then calls that
 * callback with the state pointer. Each callback reads the list from stack slot 1 and any
 * arguments from later slots, converts them to C# values, and calls or reads the matching member.
 * It then pushes any result and returns how many values it pushed. Exceptions are caught and
 * handed to toluaL_exception, and two extra functions build the list's nested delegate types from
 * Lua functions.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members, so there is no per-instance state here. Everything a callback works
/// on arrives on the Lua stack, apart from the cached classType.
/// </summary>
public class UI_UIVirtualListWrap
{
	/// <summary>
	/// Call this once per LuaState while classes are being registered. Every RegFunction and RegVar
	/// call must sit between BeginClass and EndClass, because they fill the class table that
	/// BeginClass opens and EndClass closes. The string on each line is the name Lua scripts use,
	/// so changing one changes the script API even when the C# member keeps its name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base type links this class to the MonoBehaviour registration
		// as its parent. Members not registered here are then looked up there instead of failing
		// at once.
		L.BeginClass(typeof(UI.UIVirtualList), typeof(UnityEngine.MonoBehaviour), null);
		// Plain methods are bound with RegFunction. Lua calls them with colon syntax,
		// list:Init(n), which puts the list itself in slot 1 before the declared arguments.
		L.RegFunction("RemoveAllChild", RemoveAllChild);
		L.RegFunction("Clean", Clean);
		L.RegFunction("Init", Init);
		L.RegFunction("ResetCellNum", ResetCellNum);
		L.RegFunction("ReCalVirtualListSize", ReCalVirtualListSize);
		L.RegFunction("onValueChanged", onValueChanged);
		L.RegFunction("UpdateCellIndex", UpdateCellIndex);
		L.RegFunction("TargetJump", TargetJump);
		L.RegFunction("UpdateItemPosition", UpdateItemPosition);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("DelItem", DelItem);
		L.RegFunction("UpdateCurrentItem", UpdateCurrentItem);
		L.RegFunction("GetLocalPositionByIndex", GetLocalPositionByIndex);
		L.RegFunction("InitMove", InitMove);
		L.RegFunction("InitMoveData", InitMoveData);
		L.RegFunction("OnLeftClick", OnLeftClick);
		L.RegFunction("OnRightClick", OnRightClick);
		// Binding __eq makes Lua's == on two wrapped lists go through op_Equality, a
		// UnityEngine.Object comparison, rather than raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses ToLua's shared formatter instead of a callback from this file.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter. Reading list.onInitializeItem runs
		// get_onInitializeItem, and assigning to it runs set_onInitializeItem with the new value
		// in slot 2.
		L.RegVar("onInitializeItem", get_onInitializeItem, set_onInitializeItem);
		L.RegVar("onDisposeItem", get_onDisposeItem, set_onDisposeItem);
		L.RegVar("onClickItem", get_onClickItem, set_onClickItem);
		L.RegVar("onGetCellSize", get_onGetCellSize, set_onGetCellSize);
		L.RegVar("onMoveCallback", get_onMoveCallback, set_onMoveCallback);
		L.RegVar("onMoveEndCallback", get_onMoveEndCallback, set_onMoveEndCallback);
		L.RegVar("onResetCellCallback", get_onResetCellCallback, set_onResetCellCallback);
		// The plain-value fields from here down are read and written directly on the component. No
		// callback in this file recomputes the layout when one of them changes.
		L.RegVar("isUpdate", get_isUpdate, set_isUpdate);
		L.RegVar("autoDock", get_autoDock, set_autoDock);
		L.RegVar("autoDockDuration", get_autoDockDuration, set_autoDockDuration);
		L.RegVar("isVerticalUp", get_isVerticalUp, set_isVerticalUp);
		L.RegVar("lineOffset", get_lineOffset, set_lineOffset);
		L.RegVar("lineInterval", get_lineInterval, set_lineInterval);
		L.RegVar("lineIntervalFactor", get_lineIntervalFactor, set_lineIntervalFactor);
		L.RegVar("arrangement", get_arrangement, set_arrangement);
		L.RegVar("maxPerLine", get_maxPerLine, set_maxPerLine);
		L.RegVar("displayLine", get_displayLine, set_displayLine);
		L.RegVar("cellWidth", get_cellWidth, set_cellWidth);
		L.RegVar("cellHeight", get_cellHeight, set_cellHeight);
		L.RegVar("cellWidthSpace", get_cellWidthSpace, set_cellWidthSpace);
		L.RegVar("cellHeightSpace", get_cellHeightSpace, set_cellHeightSpace);
		L.RegVar("cacheLine", get_cacheLine, set_cacheLine);
		// The field's type is UILib.ScrollRect, and both accessors below are typed to that class.
		L.RegVar("scrollRect", get_scrollRect, set_scrollRect);
		L.RegVar("content", get_content, set_content);
		L.RegVar("goItemPrefab", get_goItemPrefab, set_goItemPrefab);
		L.RegVar("pre_click_go", get_pre_click_go, set_pre_click_go);
		L.RegVar("pre_click_index", get_pre_click_index, set_pre_click_index);
		// These three fields are C# delegates rather than LuaFunction references. Lua can build
		// one explicitly with the OnBoolDelegate or OnViodDelegate constructors registered just
		// below.
		L.RegVar("onMoveToMinPos", get_onMoveToMinPos, set_onMoveToMinPos);
		L.RegVar("onMoveToMaxPos", get_onMoveToMaxPos, set_onMoveToMaxPos);
		L.RegVar("onMoveEnd", get_onMoveEnd, set_onMoveEnd);
		// Makes the nested delegate types constructible from Lua as
		// UIVirtualList.OnViodDelegate(fn) or UIVirtualList.OnViodDelegate(fn, self).
		L.RegFunction("OnViodDelegate", UI_UIVirtualList_OnViodDelegate);
		L.RegFunction("OnBoolDelegate", UI_UIVirtualList_OnBoolDelegate);
		// Lets Lua obtain the System.Type of UI.UIVirtualList, for example to hand to a C# API
		// that takes a Type.
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code. Ahead-of-time
	/// targets such as IL2CPP need this so a native entry point exists for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object and reports one result.
		ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Initialised once for the whole process and shared by every LuaState. It is only read after
	/// that.
	/// </summary>
	static System.Type classType = typeof(UI.UIVirtualList);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllChild(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the list in slot 1 and the Transform in slot
			// 2. Any other count throws before the list is touched.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject throws when slot 1 holds a value of another type, and the catch below
			// turns that into a Lua error.
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// The Transform argument is type-checked the same way, so passing a GameObject instead
			// of its transform fails here.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.RemoveAllChild(arg0);
			// Returning 0 tells Lua the call produced no results, so a Lua caller gets nothing
			// back from it.
			return 0;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error so it surfaces in the calling script with
			// its message. It does not unwind through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clean(IntPtr L)
	{
		try
		{
			// Only the list itself is expected. Passing any extra argument from Lua fails the
			// count check instead of being silently ignored.
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			obj.Clean();
			return 0;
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
			ToLua.CheckArgsCount(L, 2);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// luaL_checknumber reads slot 2 as a double, accepting numbers or numeric strings, and
			// the cast truncates toward zero. For example Init(3.9) passes 3 and Init(-0.5) passes
			// 0. Any other value raises a Lua argument error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Init(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetCellNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// Uses the same truncating conversion as Init. A double outside the int range gives an
			// unspecified result under C#'s unchecked conversion, so huge counts are not clamped
			// here.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ResetCellNum(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReCalVirtualListSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// Takes no arguments beyond the list, so the recalculation can only use values already
			// stored on the component, such as the fields exposed by the accessors below.
			obj.ReCalVirtualListSize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onValueChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// Slot 2 is converted into a Unity Vector2 struct. Because Vector2 is a value type,
			// the list receives a copy, and changes made to it never reach the Lua-side value.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.onValueChanged(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCellIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// The index is truncated like every other integer argument here. Whether it counts
			// from zero or one is decided by UIVirtualList, not by this wrapper.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCellIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TargetJump(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, the list included, and the count picks
			// the C# overload: 2 means (index) and 3 means (index, flag).
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				obj.TargetJump(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				// luaL_checkboolean accepts only a Lua boolean in slot 3. Passing nil or a number
				// raises an argument error instead of being read as false.
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.TargetJump(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, such as the list alone (1) or four values, raises this Lua
				// error without calling the list at all.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UI.UIVirtualList.TargetJump");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateItemPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// Takes only the list. Position updates use whatever cell settings and item state the
			// component already holds.
			obj.UpdateItemPosition();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// The index is truncated before the call. With the count fixed at 2, each call adds
			// exactly one item, so several additions need several calls.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// Mirrors AddItem: one truncated index per call, and removal rules such as
			// out-of-range handling are left to the component.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DelItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCurrentItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// A no-argument refresh; the component itself decides which item counts as current.
			obj.UpdateCurrentItem();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalPositionByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The Vector3 is returned by value and pushed as ToLua's Vector3 representation,
			// making it the single result reported below.
			UnityEngine.Vector3 o = obj.GetLocalPositionByIndex(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// InitMove and InitMoveData are exposed as separate calls. Lua decides whether and in
			// what order to run them, and this wrapper enforces no ordering.
			obj.InitMove();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitMoveData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			obj.InitMoveData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeftClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			// OnLeftClick and OnRightClick take only the list. Any navigation they perform uses
			// state already on the component, such as the move callbacks set through the
			// accessors.
			obj.OnLeftClick();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRightClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)ToLua.CheckObject<UI.UIVirtualList>(L, 1);
			obj.OnRightClick();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToLua.ToObject does no type check, so the cast throws InvalidCastException if either
			// operand is not a UnityEngine.Object. The catch then reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded == operator, so two references to the same
			// component compare true. Unity's overload also treats a destroyed object as equal to
			// null.
			bool o = arg0 == arg1;
			// The comparison result goes back as a Lua boolean, which Lua's == then returns to the
			// script.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onInitializeItem(IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever was read, possibly null, to
		// toluaL_exception along with the message. When slot 1 holds nil, the cast yields null and
		// the field access throws NullReferenceException, and the message names this field.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The direct cast throws InvalidCastException when slot 1 holds an object of some
			// other class.
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction ret = obj.onInitializeItem;
			// ToLua.Push hands the stored LuaFunction reference back to Lua as the function it
			// wraps.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onInitializeItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDisposeItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Same pattern as the getter above: read the field, push it, report one result.
			LuaFunction ret = obj.onDisposeItem;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDisposeItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClickItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction ret = obj.onClickItem;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onGetCellSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// onGetCellSize is stored and returned like the other LuaFunction fields. How its
			// return value is used for sizing is up to the component.
			LuaFunction ret = obj.onGetCellSize;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onGetCellSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMoveCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction ret = obj.onMoveCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMoveEndCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction ret = obj.onMoveEndCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveEndCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onResetCellCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction ret = obj.onResetCellCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onResetCellCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Booleans are pushed with lua_pushboolean, so Lua sees true or false rather than 0 or
			// 1.
			bool ret = obj.isUpdate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUpdate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoDock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			bool ret = obj.autoDock;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoDock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoDockDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The float widens to a Lua number (a double) exactly, so reading this value loses
			// nothing. Only the setter narrows.
			float ret = obj.autoDockDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoDockDuration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isVerticalUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			bool ret = obj.isVerticalUp;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isVerticalUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// lineOffset, lineInterval and lineIntervalFactor are plain floats read straight off
			// the component with no scaling in this wrapper.
			float ret = obj.lineOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float ret = obj.lineInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineIntervalFactor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float ret = obj.lineIntervalFactor;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineIntervalFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrangement(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The enum is pushed through ToLua.Push, whereas set_arrangement reads its value back
			// with luaL_checknumber.
			UI.UIVirtualList.Arrangement ret = obj.arrangement;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrangement on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxPerLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Int fields go out with lua_pushinteger, so Lua receives integral values rather than
			// floats.
			int ret = obj.maxPerLine;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPerLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_displayLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			int ret = obj.displayLine;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index displayLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float ret = obj.cellWidth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float ret = obj.cellHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellWidthSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float ret = obj.cellWidthSpace;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellHeightSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float ret = obj.cellHeightSpace;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cacheLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// cacheLine is read as stored; this wrapper does not relate it to displayLine or
			// maxPerLine.
			int ret = obj.cacheLine;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The reference to the UILib.ScrollRect component is pushed through the general
			// ToLua.Push overload.
			UILib.ScrollRect ret = obj.scrollRect;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_content(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			UnityEngine.RectTransform ret = obj.content;
			// PushSealed is ToLua's push for sealed classes, and RectTransform is sealed in Unity,
			// as is GameObject in the next two getters.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_goItemPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			UnityEngine.GameObject ret = obj.goItemPrefab;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index goItemPrefab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pre_click_go(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			UnityEngine.GameObject ret = obj.pre_click_go;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pre_click_go on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pre_click_index(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// pre_click_index is a plain int field. Lua can read and overwrite it freely, and this
			// wrapper keeps no link between it and pre_click_go.
			int ret = obj.pre_click_index;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pre_click_index on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMoveToMinPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Pushes the stored C# delegate as a ToLua delegate value. Lua can call it or pass it
			// back to a setter.
			UI.UIVirtualList.OnBoolDelegate ret = obj.onMoveToMinPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveToMinPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMoveToMaxPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			UI.UIVirtualList.OnBoolDelegate ret = obj.onMoveToMaxPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveToMaxPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMoveEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// onMoveEnd has the OnViodDelegate type, unlike the two OnBoolDelegate fields above.
			UI.UIVirtualList.OnViodDelegate ret = obj.onMoveEnd;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onInitializeItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// CheckLuaFunction reads slot 2 as a function reference and raises an argument error
			// for other value types. The field then points at the new function.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onInitializeItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onInitializeItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDisposeItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onDisposeItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDisposeItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClickItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Assigning replaces any earlier click handler, since the field holds a single
			// LuaFunction rather than a list of subscribers.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onClickItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClickItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onGetCellSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onGetCellSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onGetCellSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMoveCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onMoveCallback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMoveEndCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onMoveEndCallback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveEndCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onResetCellCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onResetCellCallback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onResetCellCallback on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Only a real Lua boolean is accepted, so 0, 1 or nil raise an argument error here.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isUpdate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUpdate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoDock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoDock = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoDock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoDockDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The Lua double is narrowed to float, so 0.1 is stored as the nearest float, about
			// 0.100000001, and very large values lose precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.autoDockDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoDockDuration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isVerticalUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isVerticalUp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isVerticalUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// No range check is made, so negative or zero offsets and intervals reach the field
			// unchanged.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lineOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lineInterval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineIntervalFactor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lineIntervalFactor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineIntervalFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrangement(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The number is cast straight to the enum, so 1.9 becomes underlying value 1. A value
			// matching no named member is stored as it is, because C# enum casts don't check
			// membership.
			UI.UIVirtualList.Arrangement arg0 = (UI.UIVirtualList.Arrangement)LuaDLL.luaL_checknumber(L, 2);
			obj.arrangement = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrangement on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxPerLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Truncated to int with no range check here, so 0 or negative per-line counts reach
			// the field unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxPerLine = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPerLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_displayLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// displayLine follows the same truncation rule: 4.99 is stored as 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.displayLine = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index displayLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cellWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cellHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellWidthSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cellWidthSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellHeightSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cellHeightSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cacheLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// cacheLine is truncated the same way and is not validated against the other line
			// settings.
			obj.cacheLine = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The generic CheckObject<T> requires a UILib.ScrollRect in slot 2 and throws for
			// another component type.
			UILib.ScrollRect arg0 = (UILib.ScrollRect)ToLua.CheckObject<UILib.ScrollRect>(L, 2);
			obj.scrollRect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_content(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The non-generic CheckObject with an explicit Type performs the same style of check
			// for the RectTransform.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.content = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_goItemPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// goItemPrefab must be a GameObject. A component attached to the prefab would fail
			// this type check.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.goItemPrefab = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index goItemPrefab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pre_click_go(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.pre_click_go = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pre_click_go on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pre_click_index(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// The index is truncated to int and stored without being matched against pre_click_go.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.pre_click_index = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pre_click_index on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMoveToMinPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// CheckDelegate converts slot 2 into an OnBoolDelegate, and a delegate built with the
			// OnBoolDelegate constructor below fits here directly.
			UI.UIVirtualList.OnBoolDelegate arg0 = (UI.UIVirtualList.OnBoolDelegate)ToLua.CheckDelegate<UI.UIVirtualList.OnBoolDelegate>(L, 2);
			obj.onMoveToMinPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveToMinPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMoveToMaxPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Assigning replaces the whole delegate, including any C# handlers that were combined
			// into it before.
			UI.UIVirtualList.OnBoolDelegate arg0 = (UI.UIVirtualList.OnBoolDelegate)ToLua.CheckDelegate<UI.UIVirtualList.OnBoolDelegate>(L, 2);
			obj.onMoveToMaxPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveToMaxPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMoveEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UI.UIVirtualList obj = (UI.UIVirtualList)o;
			// Takes an OnViodDelegate, the type produced by the OnViodDelegate constructor
			// registered in Register.
			UI.UIVirtualList.OnViodDelegate arg0 = (UI.UIVirtualList.OnViodDelegate)ToLua.CheckDelegate<UI.UIVirtualList.OnViodDelegate>(L, 2);
			obj.onMoveEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onMoveEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UI_UIVirtualList_OnViodDelegate(IntPtr L)
	{
		try
		{
			// The argument count decides the binding. One argument gives a delegate around the
			// bare function, and two or more use slot 2 as the self table.
			int count = LuaDLL.lua_gettop(L);
			// This check runs before count is examined, so a call with no arguments fails here
			// with an argument error.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// DelegateTraits builds an OnViodDelegate that invokes the Lua function whenever
				// the C# side fires it.
				Delegate arg0 = DelegateTraits<UI.UIVirtualList.OnViodDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				// Slot 2 must be a table, and any values after slot 2 are ignored.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// Binding a self table makes the delegate call func with that table as its first
				// argument, which is how a Lua method with colon syntax is hooked.
				Delegate arg0 = DelegateTraits<UI.UIVirtualList.OnViodDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			// Either branch leaves exactly one delegate on the stack, hence one result.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UI_UIVirtualList_OnBoolDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// As in the OnViodDelegate constructor, the function is checked first, so a call with
			// no arguments fails before the count is consulted.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Creates an OnBoolDelegate around the bare function, suitable for onMoveToMinPos
				// or onMoveToMaxPos.
				Delegate arg0 = DelegateTraits<UI.UIVirtualList.OnBoolDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// The self-bound form passes the table as the first argument to func each time the
				// delegate runs.
				Delegate arg0 = DelegateTraits<UI.UIVirtualList.OnBoolDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			// One delegate value is left for Lua in both branches.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
