/*
 * Exposes UIRichLine to Lua through ToLua. Register declares the class with object as its Lua
 * base, then binds a constructor, two methods and five read-write properties to the static
 * callbacks below. Each callback reads its arguments from the Lua stack, forwards them to a
 * UIRichLine, and returns how many values it pushed back. Exceptions are caught inside each
 * callback and turned into Lua errors by toluaL_exception, so none of them escapes into the Lua
 * runtime. All registrations sit between BeginClass and EndClass, which scope them to UIRichLine.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIRichLineWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIRichLine), typeof(object), null);
		L.RegFunction("AddNode", new LuaCSFunction(UIRichLineWrap.AddNode));
		L.RegFunction("CreateNodeWidget", new LuaCSFunction(UIRichLineWrap.CreateNodeWidget));
		// Lua builds instances by calling New, which maps to _CreateUIRichLine rather than to a C#
		// constructor that takes arguments.
		L.RegFunction("New", new LuaCSFunction(UIRichLineWrap._CreateUIRichLine));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so both reading and assigning these fields in
		// Lua go through the get_ and set_ callbacks below.
		L.RegVar("LineIndex", new LuaCSFunction(UIRichLineWrap.get_LineIndex), new LuaCSFunction(UIRichLineWrap.set_LineIndex));
		L.RegVar("Width", new LuaCSFunction(UIRichLineWrap.get_Width), new LuaCSFunction(UIRichLineWrap.set_Width));
		L.RegVar("Height", new LuaCSFunction(UIRichLineWrap.get_Height), new LuaCSFunction(UIRichLineWrap.set_Height));
		L.RegVar("algin", new LuaCSFunction(UIRichLineWrap.get_algin), new LuaCSFunction(UIRichLineWrap.set_algin));
		L.RegVar("richLabel", new LuaCSFunction(UIRichLineWrap.get_richLabel), new LuaCSFunction(UIRichLineWrap.set_richLabel));
		L.RegFunction("GetClassType", new LuaCSFunction(UIRichLineWrap.GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// Accepts only the zero-argument form. With an empty stack (lua_gettop returns 0) it pushes a
	/// new UIRichLine and reports one result; any argument, as in New(5), raises the ctor error
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIRichLine(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UIRichLine o = new UIRichLine();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UIRichLine.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Pushes the cached Type from classType so Lua can identify the wrapped C# type; it reads no
	/// arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, UIRichLineWrap.classType);
		return 1;
	}

	/// <summary>
	/// Requires exactly three stack values: the line as self, a RichWidget, and a UIRichNodeInfo
	/// read through StackTraits. A wrong count or type throws and surfaces as a Lua error, and
	/// nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddNode(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UIRichLine uirichLine = (UIRichLine)ToLua.CheckObject<UIRichLine>(L, 1);
			UIRichlabel.RichWidget node = (UIRichlabel.RichWidget)ToLua.CheckObject<UIRichlabel.RichWidget>(L, 2);
			UIRichNodeInfo other = StackTraits<UIRichNodeInfo>.Check(L, 3);
			uirichLine.AddNode(node, other);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateNodeWidget(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UIRichLine uirichLine = (UIRichLine)ToLua.CheckObject<UIRichLine>(L, 1);
			// Lua numbers arrive as doubles and are narrowed to float here, so precision beyond
			// float is lost before CreateNodeWidget sees them.
			float input = (float)LuaDLL.luaL_checknumber(L, 2);
			float input2 = (float)LuaDLL.luaL_checknumber(L, 3);
			uirichLine.CreateNodeWidget(input, input2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getters fetch slot 1 with ToObject, which does no type check. If it does not resolve to a
	/// UIRichLine, the cast or the property read throws, and the catch passes toluaL_exception the
	/// nil-index message together with o.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LineIndex(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			int lineIndex = uirichLine.LineIndex;
			LuaDLL.lua_pushinteger(L, lineIndex);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index LineIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Width(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			int width = uirichLine.Width;
			LuaDLL.lua_pushinteger(L, width);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index Width on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Height(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			int height = uirichLine.Height;
			LuaDLL.lua_pushinteger(L, height);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index Height on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_algin(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			// The enum goes out through ToLua.Push, unlike the int fields, which use
			// lua_pushinteger.
			UIHAlign v = uirichLine.algin;
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index algin on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_richLabel(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			UIRichlabel richLabel = uirichLine.richLabel;
			ToLua.Push(L, richLabel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index richLabel on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setters take the instance from slot 1 and the new value from slot 2. luaL_checknumber
	/// returns a double that the int cast truncates toward zero, so assigning 3.9 stores 3 and -2.5
	/// stores -2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LineIndex(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			int lineIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			uirichLine.LineIndex = lineIndex;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index LineIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Width(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			int width = (int)LuaDLL.luaL_checknumber(L, 2);
			uirichLine.Width = width;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index Width on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Height(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			int height = (int)LuaDLL.luaL_checknumber(L, 2);
			uirichLine.Height = height;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index Height on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_algin(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			// The number is truncated to int and cast straight to UIHAlign with no range check, so
			// an integer with no named member is stored as that raw value.
			UIHAlign algin = (UIHAlign)((int)LuaDLL.luaL_checknumber(L, 2));
			uirichLine.algin = algin;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index algin on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_richLabel(IntPtr L)
	{
		int result;
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UIRichLine uirichLine = (UIRichLine)o;
			// Unlike the numeric setters, this value is type-checked with CheckObject, so
			// assigning something that is not a UIRichlabel raises an error before the field
			// changes.
			UIRichlabel richLabel = (UIRichlabel)ToLua.CheckObject<UIRichlabel>(L, 2);
			uirichLine.richLabel = richLabel;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index richLabel on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(UIRichLine);
}
