/*
 * Exposes UIRichNode to Lua through the ToLua binding layer. Register declares the class on a
 * LuaState and binds a constructor, a tostring metamethod, GetClassType, and a getter/setter pair
 * for each of twelve fields. Every field callback takes the raw Lua state pointer and reads the
 * node from stack slot 1. Setters also read the new value from slot 2. Getters push one value and
 * return 1, setters assign and return 0, and a caught exception is turned into a Lua error by
 * toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIRichNodeWrap
{
	public UIRichNodeWrap()
	{
	}

	/// <summary>
	/// Builds the Lua-side class table for UIRichNode. Every RegFunction and RegVar call must sit
	/// between BeginClass and EndClass so that it attaches to this class. Lua code can only reach
	/// UIRichNode.New or these fields after this has run on the LuaState.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declares UIRichNode with System.Object as its Lua base type, so members not found here
		// are looked up on the base.
		L.BeginClass(typeof(UIRichNode), typeof(System.Object), null);
		L.RegFunction("New", new LuaCSFunction(_CreateUIRichNode));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so a Lua read such as node.width calls
		// get_width and an assignment calls set_width.
		L.RegVar("width", new LuaCSFunction(get_width), new LuaCSFunction(set_width));
		L.RegVar("height", new LuaCSFunction(get_height), new LuaCSFunction(set_height));
		L.RegVar("richType", new LuaCSFunction(get_richType), new LuaCSFunction(set_richType));
		L.RegVar("richLabel", new LuaCSFunction(get_richLabel), new LuaCSFunction(set_richLabel));
		L.RegVar("align", new LuaCSFunction(get_align), new LuaCSFunction(set_align));
		L.RegVar("eventID", new LuaCSFunction(get_eventID), new LuaCSFunction(set_eventID));
		L.RegVar("canScroll", new LuaCSFunction(get_canScroll), new LuaCSFunction(set_canScroll));
		L.RegVar("scale", new LuaCSFunction(get_scale), new LuaCSFunction(set_scale));
		L.RegVar("param", new LuaCSFunction(get_param), new LuaCSFunction(set_param));
		L.RegVar("hasPosition", new LuaCSFunction(get_hasPosition), new LuaCSFunction(set_hasPosition));
		L.RegVar("position", new LuaCSFunction(get_position), new LuaCSFunction(set_position));
		L.RegVar("depth", new LuaCSFunction(get_depth), new LuaCSFunction(set_depth));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method on
	/// ahead-of-time compiled platforms. The constructor accepts only zero arguments:
	/// UIRichNode.New() pushes one object and returns 1, while UIRichNode.New(5) gives a stack top
	/// of 1 and reaches luaL_throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIRichNode(IntPtr L)
	{
		int num;
		try
		{
			num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UIRichNode uIRichNode = new UIRichNode();
				ToLua.PushObject(L, uIRichNode);
				num = 1;
				return num;
			}
			// luaL_throw raises a Lua error, and its result is returned as the callback's result,
			// following the Lua C function convention.
			num = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UIRichNode.New");
			return num;
		}
		catch (Exception exception)
		{
			// Any exception thrown while constructing or pushing the node is reported to Lua as an
			// error instead of escaping into native code.
			num = LuaDLL.toluaL_exception(L, exception, null);
		}
		return num;
	}

	/// <summary>
	/// Pushes the cached classType, so Lua can get the System.Type of UIRichNode. There is no try
	/// block because no stack argument is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ method. If slot 1 is nil, obj is null and the field
	/// access throws NullReferenceException. If slot 1 holds another type, the cast throws
	/// InvalidCastException. Either way the catch reports the "nil value" message with obj. num
	/// first holds the field value and then the error-path return count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_width(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// width is an int, so it is pushed as a Lua integer.
			num = uIRichNode.width;
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index width on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_height(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			num = uIRichNode.height;
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index height on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_richType(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// richType goes through the generic ToLua.Push, while set_richType reads it back as a
			// number, so Lua code should assign numbers to it.
			var result = uIRichNode.richType;
			ToLua.Push(L, result);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index richType on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_richLabel(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// richLabel is pushed as an object reference, so Lua and C# then share the same
			// UIRichlabel instance.
			UIRichlabel result = uIRichNode.richLabel;
			ToLua.Push(L, result);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index richLabel on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_align(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			var result = uIRichNode.align;
			ToLua.Push(L, result);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index align on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eventID(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			num = uIRichNode.eventID;
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index eventID on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_canScroll(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// canScroll, scale and hasPosition are bools and reach Lua as true or false through
			// lua_pushboolean.
			bool flag = uIRichNode.canScroll;
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index canScroll on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scale(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			bool flag = uIRichNode.scale;
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index scale on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_param(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// param is pushed as a Lua string.
			string str = uIRichNode.param;
			LuaDLL.lua_pushstring(L, str);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index param on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hasPosition(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			bool flag = uIRichNode.hasPosition;
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index hasPosition on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_position(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// Vector3 is a struct, so Lua receives a copy. Changing that copy in Lua does not move
			// the node until it is assigned back through set_position.
			Vector3 v = uIRichNode.position;
			ToLua.Push(L, v);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index position on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_depth(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			num = uIRichNode.depth;
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index depth on a nil value");
		}
		return num;
	}

	/// <summary>
	/// Setter pattern shared by every set_ method: the node comes from slot 1 and the new value
	/// from slot 2. The method returns 0 because nothing is pushed. If slot 1 is not a UIRichNode,
	/// the cast throws and the catch path reports it like the getters do.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_width(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The int cast
			// truncates toward zero, so 12.9 becomes 12 and -1.5 becomes -1.
			num = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRichNode.width = num;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index width on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_height(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			num = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRichNode.height = num;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index height on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_richType(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// The number is truncated to int and cast straight to the enum. A C# enum cast accepts
			// any int, so 7 is stored as UIRichType 7 even when no member has that value.
			var num2 = (UIRichNode.UIRichType)(int)LuaDLL.luaL_checknumber(L, 2);
			uIRichNode.richType = num2;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index richType on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_richLabel(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// CheckObject<UIRichlabel> checks that slot 2 holds a UIRichlabel before the cast, so
			// a wrong type fails here rather than at the assignment.
			UIRichlabel uIRichlabel = (UIRichlabel)ToLua.CheckObject<UIRichlabel>(L, 2);
			uIRichNode.richLabel = uIRichlabel;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index richLabel on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_align(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// align is handled like richType: the number is truncated to int and cast to UIVAlign
			// with no check of its range.
			var num2 = (UIVAlign)(int)LuaDLL.luaL_checknumber(L, 2);
			uIRichNode.align = num2;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index align on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_eventID(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// eventID is truncated to int in the same way as width, so a fractional id such as 3.7
			// is stored as 3.
			num = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRichNode.eventID = num;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index eventID on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_canScroll(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// luaL_checkboolean requires slot 2 to be a Lua boolean. The same rule holds for scale
			// and hasPosition.
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			uIRichNode.canScroll = flag;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index canScroll on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scale(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			uIRichNode.scale = flag;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index scale on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// CheckString reads slot 2 as the string stored in param and raises an error for an
			// argument it cannot accept.
			string text = ToLua.CheckString(L, 2);
			uIRichNode.param = text;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index param on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hasPosition(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			uIRichNode.hasPosition = flag;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index hasPosition on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_position(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// ToVector3 converts the Lua value in slot 2 to a Vector3, which is then copied into
			// the node.
			Vector3 vector = ToLua.ToVector3(L, 2);
			uIRichNode.position = vector;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index position on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_depth(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIRichNode uIRichNode = (UIRichNode)obj;
			// depth is truncated to int like width, so 2.5 is stored as 2.
			num = (int)LuaDLL.luaL_checknumber(L, 2);
			uIRichNode.depth = num;
			return 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index depth on a nil value");
		}
		return num;
	}

	/// <summary>
	/// Caches typeof(UIRichNode) for GetClassType, so each call pushes the same Type object without
	/// looking it up again.
	/// </summary>
	private static Type classType = typeof(UIRichNode);
}
