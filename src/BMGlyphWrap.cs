/*
 * Exposes the BMGlyph type to Lua scripts through the ToLua binding layer. Register builds one
 * class table for BMGlyph, with the kerning and trim methods, a constructor, __tostring, and a
 * getter/setter pair for each field. Register must run on a LuaState before any script touches
 * BMGlyph. Each callback reads its arguments from the Lua stack, with the glyph in slot 1, calls
 * into BMGlyph, pushes any result, and returns how many values it pushed. Exceptions never leave a
 * callback: each is caught and handed to toluaL_exception, and that call's return value becomes
 * the callback's result.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class BMGlyphWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes to Lua on every call.
	/// </summary>
	private static Type classType = typeof(BMGlyph);

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BMGlyph), typeof(object), null);
		L.RegFunction("GetKerning", new LuaCSFunction(BMGlyphWrap.GetKerning));
		L.RegFunction("SetKerning", new LuaCSFunction(BMGlyphWrap.SetKerning));
		L.RegFunction("Trim", new LuaCSFunction(BMGlyphWrap.Trim));
		// Lua code creates glyphs as BMGlyph.New(), which lands in _CreateBMGlyph below.
		L.RegFunction("New", new LuaCSFunction(BMGlyphWrap._CreateBMGlyph));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with a setter. A Lua read of glyph.index goes to get_index, and an
		// assignment goes to set_index.
		L.RegVar("index", new LuaCSFunction(BMGlyphWrap.get_index), new LuaCSFunction(BMGlyphWrap.set_index));
		L.RegVar("x", new LuaCSFunction(BMGlyphWrap.get_x), new LuaCSFunction(BMGlyphWrap.set_x));
		L.RegVar("y", new LuaCSFunction(BMGlyphWrap.get_y), new LuaCSFunction(BMGlyphWrap.set_y));
		L.RegVar("width", new LuaCSFunction(BMGlyphWrap.get_width), new LuaCSFunction(BMGlyphWrap.set_width));
		L.RegVar("height", new LuaCSFunction(BMGlyphWrap.get_height), new LuaCSFunction(BMGlyphWrap.set_height));
		L.RegVar("offsetX", new LuaCSFunction(BMGlyphWrap.get_offsetX), new LuaCSFunction(BMGlyphWrap.set_offsetX));
		L.RegVar("offsetY", new LuaCSFunction(BMGlyphWrap.get_offsetY), new LuaCSFunction(BMGlyphWrap.set_offsetY));
		L.RegVar("advance", new LuaCSFunction(BMGlyphWrap.get_advance), new LuaCSFunction(BMGlyphWrap.set_advance));
		L.RegVar("channel", new LuaCSFunction(BMGlyphWrap.get_channel), new LuaCSFunction(BMGlyphWrap.set_channel));
		L.RegVar("fontChannel", new LuaCSFunction(BMGlyphWrap.get_fontChannel), new LuaCSFunction(BMGlyphWrap.set_fontChannel));
		// Unlike the numeric fields above, kerning carries a List<int> object and not a number.
		L.RegVar("kerning", new LuaCSFunction(BMGlyphWrap.get_kerning), new LuaCSFunction(BMGlyphWrap.set_kerning));
		L.RegFunction("GetClassType", new LuaCSFunction(BMGlyphWrap.GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a LuaCSFunction callback, so the native Lua runtime can call it
	/// where code is compiled ahead of time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBMGlyph(IntPtr L)
	{
		int count;
		int result;
		try
		{
			// lua_gettop gives the argument count. Only a bare New() builds a glyph; a call such
			// as New(1) has a count of 1 and takes the throw branch.
			count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				BMGlyph o = new BMGlyph();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message, so the assignment only
				// satisfies the return path.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BMGlyph.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself and not a BMGlyph instance; returns 1 for that one value.
		ToLua.Push(L, BMGlyphWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetKerning(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required: the glyph and the previous character. The colon
			// call glyph:GetKerning(65) supplies both.
			ToLua.CheckArgsCount(L, 2);
			BMGlyph bMGlyph = (BMGlyph)ToLua.CheckObject<BMGlyph>(L, 1);
			// luaL_checknumber raises a Lua error for a non-number. The int cast drops any
			// fraction, so 65.9 is passed as 65.
			int previousChar = (int)LuaDLL.luaL_checknumber(L, 2);
			int kerning = bMGlyph.GetKerning(previousChar);
			// The kerning amount is the single return value, hence result 1.
			LuaDLL.lua_pushinteger(L, kerning);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetKerning(IntPtr L)
	{
		int result;
		try
		{
			// The count is three: the glyph, the previous character and the kerning amount.
			ToLua.CheckArgsCount(L, 3);
			BMGlyph bMGlyph = (BMGlyph)ToLua.CheckObject<BMGlyph>(L, 1);
			int previousChar = (int)LuaDLL.luaL_checknumber(L, 2);
			int amount = (int)LuaDLL.luaL_checknumber(L, 3);
			bMGlyph.SetKerning(previousChar, amount);
			// Zero return values, because SetKerning pushes nothing back to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Trim(IntPtr L)
	{
		int result;
		try
		{
			// The count is five: the glyph plus four bounds, handed to BMGlyph.Trim in the order
			// x, y, xMax, yMax.
			ToLua.CheckArgsCount(L, 5);
			BMGlyph bMGlyph = (BMGlyph)ToLua.CheckObject<BMGlyph>(L, 1);
			int x = (int)LuaDLL.luaL_checknumber(L, 2);
			int y = (int)LuaDLL.luaL_checknumber(L, 3);
			int xMax = (int)LuaDLL.luaL_checknumber(L, 4);
			int yMax = (int)LuaDLL.luaL_checknumber(L, 5);
			bMGlyph.Trim(x, y, xMax, yMax);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_index(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it on. It stays null when slot 1
		// is nil or when ToObject throws.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check, unlike CheckObject. A non-glyph value in slot 1 fails
			// at the cast on the next line with an InvalidCastException, which the catch below
			// handles.
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int index = bMGlyph.index;
			LuaDLL.lua_pushinteger(L, index);
			result = 1;
		}
		catch (Exception e)
		{
			// When slot 1 is nil, the cast yields null and the field read throws. The catch then
			// gets a null obj together with this message naming the field.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index index on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_x(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int x = bMGlyph.x;
			// Each integer getter follows this shape: read one int field, push it, return 1.
			LuaDLL.lua_pushinteger(L, x);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_y(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int y = bMGlyph.y;
			LuaDLL.lua_pushinteger(L, y);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_width(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// Same pattern: width is read from the glyph and pushed as an integer.
			int width = bMGlyph.width;
			LuaDLL.lua_pushinteger(L, width);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index width on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_height(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int height = bMGlyph.height;
			LuaDLL.lua_pushinteger(L, height);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index height on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_offsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// offsetX may be negative. lua_pushinteger carries the sign to Lua unchanged.
			int offsetX = bMGlyph.offsetX;
			LuaDLL.lua_pushinteger(L, offsetX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index offsetX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_offsetY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int offsetY = bMGlyph.offsetY;
			LuaDLL.lua_pushinteger(L, offsetY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index offsetY on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_advance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// advance is read and returned the same way as the other integer fields.
			int advance = bMGlyph.advance;
			LuaDLL.lua_pushinteger(L, advance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index advance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_channel(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// channel and fontChannel below are two separate fields, each with its own getter and
			// setter.
			int channel = bMGlyph.channel;
			LuaDLL.lua_pushinteger(L, channel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index channel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fontChannel(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int fontChannel = bMGlyph.fontChannel;
			LuaDLL.lua_pushinteger(L, fontChannel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fontChannel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kerning(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			List<int> o = bMGlyph.kerning;
			// The list is pushed as an object through PushSealed and not as a number, so Lua
			// receives a List<int> value.
			ToLua.PushSealed<List<int>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index kerning on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_index(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// The new value comes from slot 2, with the glyph in slot 1. A non-number raises a Lua
			// error, and a fractional value is cut down to an int, so 3.7 stores 3.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.index = index;
			// A setter pushes nothing, so it returns 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index index on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_x(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// As in every numeric setter, the value is converted by luaL_checknumber and the int
			// cast before the field is written.
			int x = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.x = x;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_y(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int y = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.y = y;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_width(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// No range check is made here, so a negative width is stored as given.
			int width = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.width = width;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index width on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_height(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int height = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.height = height;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index height on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_offsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int offsetX = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.offsetX = offsetX;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index offsetX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_offsetY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int offsetY = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.offsetY = offsetY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index offsetY on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_advance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// advance takes the truncated number the same way as the other setters.
			int advance = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.advance = advance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index advance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_channel(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			int channel = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.channel = channel;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index channel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fontChannel(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// fontChannel is written on its own; channel keeps its value.
			int fontChannel = (int)LuaDLL.luaL_checknumber(L, 2);
			bMGlyph.fontChannel = fontChannel;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fontChannel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_kerning(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			BMGlyph bMGlyph = (BMGlyph)obj;
			// The check here is against List<int>, not a number. A value in slot 2 that is not a
			// List<int> raises an error before the field is written.
			List<int> kerning = (List<int>)ToLua.CheckObject(L, 2, typeof(List<int>));
			bMGlyph.kerning = kerning;
			result = 0;
		}
		catch (Exception e)
		{
			// As in the getters, a nil glyph in slot 1 ends here with the null obj and this
			// message.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index kerning on a nil value");
		}
		return result;
	}
}
