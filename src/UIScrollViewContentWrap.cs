/*
 * Exposes UIScrollViewContent to Lua as a class whose base is MonoBehaviour, so Lua scripts can
 * create scroll views, move them, set callbacks and read or write a few fields. Register builds
 * the class table between BeginClass and EndClass, binding each Lua name to one static callback
 * here, and each variable to a getter and optional setter. Every callback reads its arguments from
 * the Lua stack at L by position, checks their types, calls the matching member on
 * UIScrollViewContent and pushes any result. Its return value is the number of values pushed.
 * Exceptions are caught and turned into Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class UIScrollViewContentWrap
{
	/// <summary>
	/// Must run on a LuaState before any Lua code touches the class. BeginClass opens the class
	/// table and EndClass closes it, so every RegFunction and RegVar call has to sit between them.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIScrollViewContent), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CreateScrollView", CreateScrollView);
		L.RegFunction("DeleteCell", DeleteCell);
		L.RegFunction("ResetCellNum", ResetCellNum);
		L.RegFunction("SetClipMoveCallBack", SetClipMoveCallBack);
		L.RegFunction("SetCellInvisibleCallBack", SetCellInvisibleCallBack);
		L.RegFunction("SetMoveStopCallBack", SetMoveStopCallBack);
		L.RegFunction("SetCellWidth", SetCellWidth);
		L.RegFunction("SetCellHeight", SetCellHeight);
		L.RegFunction("UpdateAll", UpdateAll);
		L.RegFunction("UpdateCellIndex", UpdateCellIndex);
		L.RegFunction("GetFirstCellIndex", GetFirstCellIndex);
		L.RegFunction("ScrollNext", ScrollNext);
		L.RegFunction("MoveTo", MoveTo);
		L.RegFunction("MoveToMin", MoveToMin);
		L.RegFunction("MoveToMax", MoveToMax);
		L.RegFunction("ScrollPrevious", ScrollPrevious);
		L.RegFunction("SetOffset", SetOffset);
		L.RegFunction("SetCachePageNum", SetCachePageNum);
		// Binds Lua's == metamethod for two of these objects to op_Equality, which compares them
		// as UnityEngine.Object rather than as raw userdata.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("mAutoDock", get_mAutoDock, set_mAutoDock);
		L.RegVar("isGiveBack", get_isGiveBack, set_isGiveBack);
		L.RegVar("useCreateIndex", get_useCreateIndex, set_useCreateIndex);
		L.RegVar("autoDock", get_autoDock, set_autoDock);
		// No setter is passed, so Lua can read cacheTrans but has no binding to assign it.
		L.RegVar("cacheTrans", get_cacheTrans, null);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time platforms
	/// need before the method can be handed to the Lua runtime as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type held in classType and reports one return value.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateScrollView(IntPtr L)
	{
		try
		{
			// The argument count selects the overload: exactly 9 calls the nine-parameter
			// CreateScrollView, exactly 10 calls the version with a trailing boolean, and any
			// other count falls through to the throw below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 9)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Vector2 arg2 = ToLua.ToVector2(L, 3);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 4);
				// The Lua number is truncated to int and then cast to the enum without a range
				// check, so 1.7 becomes member value 1.
				UIScrollView.Movement arg4 = (UIScrollView.Movement)(int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject arg5 = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				// Index 7 must be a Lua function; the LuaFunction reference is handed straight to
				// CreateScrollView.
				LuaFunction arg6 = ToLua.CheckLuaFunction(L, 7);
				string arg7 = ToLua.CheckString(L, 8);
				bool arg8 = LuaDLL.luaL_checkboolean(L, 9);
				// Static call, so there is no self argument and index 1 is the first real
				// parameter; the new component is pushed back as one result.
				UIScrollViewContent obj = UIScrollViewContent.CreateScrollView(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 10)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Vector2 arg2 = ToLua.ToVector2(L, 3);
				Int32 arg3 = (Int32)LuaDLL.luaL_checknumber(L, 4);
				UIScrollView.Movement arg4 = (UIScrollView.Movement)(int)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GameObject arg5 = (UnityEngine.GameObject)ToLua.CheckObject(L, 6, typeof(UnityEngine.GameObject));
				LuaFunction arg6 = ToLua.CheckLuaFunction(L, 7);
				string arg7 = ToLua.CheckString(L, 8);
				bool arg8 = LuaDLL.luaL_checkboolean(L, 9);
				bool arg9 = LuaDLL.luaL_checkboolean(L, 10);
				UIScrollViewContent obj = UIScrollViewContent.CreateScrollView(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				ToLua.Push(L, obj);
				return 1;
			}

			// Reached only when the count is neither 9 nor 10, for example a call with 8
			// arguments.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UIScrollViewContent.CreateScrollView");
		}
		catch (Exception e)
		{
			// Any exception from the checks or the call is converted into a Lua error instead of
			// unwinding through native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteCell(IntPtr L)
	{
		try
		{
			// Two stack slots: the object at index 1, as in a Lua colon call obj:DeleteCell(i),
			// and the index at 2.
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// The cast truncates the Lua number toward zero, so 3.9 passes 3.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.DeleteCell(arg0);
			// Returning 0 tells Lua this call produces no values.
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
			// Same layout as DeleteCell: self at index 1, the new count at index 2.
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.ResetCellNum(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClipMoveCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// Fails with a Lua error unless index 2 holds a function.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetClipMoveCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCellInvisibleCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// Index 2 must be a Lua function, checked the same way as in SetClipMoveCallBack.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetCellInvisibleCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoveStopCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// Index 2 must be a Lua function; the reference is passed on unchanged.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetMoveStopCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCellWidth(IntPtr L)
	{
		try
		{
			// Three slots: self plus two integers, each truncated from a Lua number before the
			// call.
			ToLua.CheckArgsCount(L, 3);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetCellWidth(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCellHeight(IntPtr L)
	{
		try
		{
			// Takes the same three-slot layout as SetCellWidth.
			ToLua.CheckArgsCount(L, 3);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetCellHeight(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAll(IntPtr L)
	{
		try
		{
			// Only self is expected; an extra argument makes CheckArgsCount raise an error.
			ToLua.CheckArgsCount(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			obj.UpdateAll();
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
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// The index at slot 2 is truncated to Int32 before UpdateCellIndex receives it.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateCellIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFirstCellIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			int o = obj.GetFirstCellIndex();
			// The int result goes back as a Lua integer, one value.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollNext(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// Takes no arguments besides self and returns nothing to Lua.
			obj.ScrollNext();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			// luaL_checkboolean requires a real boolean at index 3; the flag is passed as MoveTo's
			// second parameter.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.MoveTo(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToMin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// Slot 2 must be a boolean, which becomes MoveToMin's only argument.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.MoveToMin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToMax(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// Mirrors MoveToMin: self plus one required boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.MoveToMax(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollPrevious(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// Like ScrollNext, it takes only self.
			obj.ScrollPrevious();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOffset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			// The Lua number, a double, is narrowed to Single, so precision beyond float range is
			// lost.
			Single arg0 = (Single)LuaDLL.luaL_checknumber(L, 2);
			obj.SetOffset(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCachePageNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewContent obj = (UIScrollViewContent)ToLua.CheckObject<UIScrollViewContent>(L, 1);
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			// The page count is truncated to Int32 before the call.
			obj.SetCachePageNum(arg0);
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
			// ToObject is used instead of a checked read, and both sides are cast to
			// UnityEngine.Object, so == is Unity's overloaded operator, which treats a destroyed
			// object as equal to null. A non-Unity value makes the cast throw, and the catch turns
			// that into a Lua error.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read, possibly null, to
		// toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If index 1 holds another type, the cast throws and the catch reports it; if it holds
			// nil, reading speed throws on the null reference.
			UIScrollViewContent obj = (UIScrollViewContent)o;
			float ret = obj.speed;
			// The float is widened to a Lua number and is the single value returned.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mAutoDock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// Same getter pattern as get_speed, pushing a Lua boolean.
			bool ret = obj.mAutoDock;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mAutoDock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isGiveBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// Reads the field and pushes it as a boolean, one value.
			bool ret = obj.isGiveBack;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGiveBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useCreateIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// Follows the same nil-reporting pattern as the other getters.
			bool ret = obj.useCreateIndex;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useCreateIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoDock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// autoDock and mAutoDock are separate bindings, each read from its own member.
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
	static int get_cacheTrans(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// The Transform is pushed with ToLua.Push, so Lua gets a userdata for it rather than a
			// plain value.
			UnityEngine.Transform ret = obj.cacheTrans;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = null;

		try
		{
			// The target object is read from index 1 before the new value is checked, so the catch
			// still has it if the value check fails.
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// Index 2 must be a number; it is narrowed to float before assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mAutoDock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// A non-boolean at index 2 raises a Lua error before the field is changed.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mAutoDock = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mAutoDock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isGiveBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// The assignment runs only after the boolean check has passed.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isGiveBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGiveBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useCreateIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// Same setter pattern: object at 1, required boolean at 2, no return values.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useCreateIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useCreateIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoDock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIScrollViewContent obj = (UIScrollViewContent)o;
			// Writes autoDock only; mAutoDock has its own setter above.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoDock = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoDock on a nil value");
		}
	}

	/// <summary>
	/// Set once when the wrapper class is loaded and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(UIScrollViewContent);
}
