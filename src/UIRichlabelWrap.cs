/*
 * Binds UIRichlabel to Lua as a subclass of UIWidget. Register maps a static factory, text and
 * callback methods, an equality operator and six properties onto the static callbacks below. Each
 * callback pulls typed arguments from the Lua stack, calls into UIRichlabel, and returns the
 * number of values it pushed. Exceptions are caught per callback and turned into Lua errors
 * through toluaL_exception. IsKeepWholeWold is static and so shared by every label, while the
 * other properties act on the instance in stack slot 1.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIRichlabelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRichlabel), typeof(UIWidget), null);
		L.RegFunction("RemoveCallback", new LuaCSFunction(UIRichlabelWrap.RemoveCallback));
		L.RegFunction("AddCallback", new LuaCSFunction(UIRichlabelWrap.AddCallback));
		L.RegFunction("Create", new LuaCSFunction(UIRichlabelWrap.Create));
		L.RegFunction("SetString", new LuaCSFunction(UIRichlabelWrap.SetString));
		// __eq routes Lua == between two labels to op_Equality, which compares with Unity's object
		// equality.
		L.RegFunction("__eq", new LuaCSFunction(UIRichlabelWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("IsKeepWholeWold", new LuaCSFunction(UIRichlabelWrap.get_IsKeepWholeWold), new LuaCSFunction(UIRichlabelWrap.set_IsKeepWholeWold));
		L.RegVar("layoutCallback", new LuaCSFunction(UIRichlabelWrap.get_layoutCallback), new LuaCSFunction(UIRichlabelWrap.set_layoutCallback));
		L.RegVar("lineInterval", new LuaCSFunction(UIRichlabelWrap.get_lineInterval), new LuaCSFunction(UIRichlabelWrap.set_lineInterval));
		L.RegVar("align", new LuaCSFunction(UIRichlabelWrap.get_align), new LuaCSFunction(UIRichlabelWrap.set_align));
		L.RegVar("depth", new LuaCSFunction(UIRichlabelWrap.get_depth), new LuaCSFunction(UIRichlabelWrap.set_depth));
		L.RegVar("text", new LuaCSFunction(UIRichlabelWrap.get_text), new LuaCSFunction(UIRichlabelWrap.set_text));
		L.RegFunction("GetClassType", new LuaCSFunction(UIRichlabelWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UIRichlabelWrap.classType);
		return 1;
	}

	/// <summary>
	/// Takes the label and an integer index. The number is truncated to int before RemoveCallback
	/// runs, so 2.7 removes index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIRichlabel uirichlabel = (UIRichlabel)ToLua.CheckObject<UIRichlabel>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			uirichlabel.RemoveCallback(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Needs exactly three arguments: the label, an index truncated to int, and a value that must
	/// pass CheckLuaFunction. The function is handed to AddCallback under that index, and nothing
	/// is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UIRichlabel uirichlabel = (UIRichlabel)ToLua.CheckObject<UIRichlabel>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFunction func = ToLua.CheckLuaFunction(L, 3);
			uirichlabel.AddCallback(index, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Static factory that needs exactly four arguments: a GameObject, the initial string, a font
	/// size and a width. Both numbers are truncated to int, so a width of 300.5 becomes 300, and
	/// the new label is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			GameObject gameObject = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			string str = ToLua.CheckString(L, 2);
			int fontSize = (int)LuaDLL.luaL_checknumber(L, 3);
			int width = (int)LuaDLL.luaL_checknumber(L, 4);
			UIRichlabel o = UIRichlabel.Create(gameObject, str, fontSize, width);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetString(IntPtr L)
	{
		int result;
		try
		{
			// Takes exactly the label and a string and returns nothing; a non-string in slot 2
			// fails CheckString.
			ToLua.CheckArgsCount(L, 2);
			UIRichlabel uirichlabel = (UIRichlabel)ToLua.CheckObject<UIRichlabel>(L, 1);
			string text = ToLua.CheckString(L, 2);
			uirichlabel.SetString(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Both operands are cast to UnityEngine.Object, so comparing with a value of another type
	/// throws InvalidCastException and becomes a Lua error. The == is Unity's overloaded operator,
	/// which also treats a destroyed object as equal to null.
	/// </summary>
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

	/// <summary>
	/// IsKeepWholeWold is static, so this getter ignores the stack and the value it returns is
	/// shared by every UIRichlabel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsKeepWholeWold(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushboolean(L, UIRichlabel.IsKeepWholeWold);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_layoutCallback(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			LuaFunction v = uirichlabel.layoutCallback;
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index layoutCallback on a nil value");
		}
		return result;
	}

	/// <summary>
	/// As with the other instance getters, ToObject skips the type check. A wrong object fails at
	/// the cast and a missing one at the property read, and both are reported with this field's
	/// nil-index message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineInterval(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			int i = uirichlabel.lineInterval;
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index lineInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_align(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			UIHAlign v = uirichlabel.align;
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index align on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_depth(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			// The cast binds the read to UIWidget's depth, not to any member of that name declared
			// on UIRichlabel. set_depth uses the same cast, so both sides touch one value.
			int d = ((UIWidget)uirichlabel).depth;
			LuaDLL.lua_pushinteger(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index depth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_text(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			string s = uirichlabel.text;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsKeepWholeWold(IntPtr L)
	{
		int result;
		try
		{
			// Although the property is static, the value still comes from slot 2.
			// luaL_checkboolean rejects values that are not booleans, and a successful assignment
			// changes the setting for every label at once.
			bool isKeepWholeWold = LuaDLL.luaL_checkboolean(L, 2);
			UIRichlabel.IsKeepWholeWold = isKeepWholeWold;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_layoutCallback(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			// CheckLuaFunction validates slot 2 before the assignment, so a failed check leaves
			// the previous callback in place.
			LuaFunction layoutCallback = ToLua.CheckLuaFunction(L, 2);
			uirichlabel.layoutCallback = layoutCallback;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index layoutCallback on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineInterval(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			// Truncated toward zero, so an interval of 1.8 stores 1.
			int lineInterval = (int)LuaDLL.luaL_checknumber(L, 2);
			uirichlabel.lineInterval = lineInterval;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index lineInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_align(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			// Numbers map to UIHAlign by a cast with no range check, so an integer outside the
			// named members is stored as its raw value.
			UIHAlign align = (UIHAlign)((int)LuaDLL.luaL_checknumber(L, 2));
			uirichlabel.align = align;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index align on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_depth(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			// Truncated to int, then written through the UIWidget cast so it matches what
			// get_depth reads.
			int depth = (int)LuaDLL.luaL_checknumber(L, 2);
			((UIWidget)uirichlabel).depth = depth;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index depth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_text(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichlabel uirichlabel = (UIRichlabel)o;
			// CheckString requires a string in slot 2. Assigning text goes through the property
			// setter, a separate entry point from the SetString method registered above.
			string text = ToLua.CheckString(L, 2);
			uirichlabel.text = text;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(UIRichlabel);
}
