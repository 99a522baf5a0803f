/*
 * Binds SimpleSprite, which derives from UISprite, to Lua. Register adds a New constructor and
 * three string fields, each served by a static callback that reads the Lua stack and then assigns
 * or pushes the value.
 */
using System;
using LuaInterface;

public class SimpleSpriteWrap
{
	public static void Register(LuaState L)
	{
		// With UISprite as the base, a key not registered here is looked up in whatever is bound
		// for UISprite.
		L.BeginClass(typeof(SimpleSprite), typeof(UISprite));
		L.RegFunction("New", _CreateSimpleSprite);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("sballPath", get_sballPath, set_sballPath);
		L.RegVar("girl", get_girl, set_girl);
		L.RegVar("corner", get_corner, set_corner);
		L.EndClass();
	}

	/// <summary>
	/// New accepts no arguments and rejects any argument with a Lua error rather than ignoring
	/// extras. The object created is pushed with PushObject as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSimpleSprite(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SimpleSprite obj = new SimpleSprite();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NGUITools.SimpleSprite.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sballPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleSprite obj = (SimpleSprite)o;
			// The field's string is pushed with lua_pushstring as the one result.
			string ret = obj.sballPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sballPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sballPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleSprite obj = (SimpleSprite)o;
			// The value is checked before assignment, so a value that cannot be read as a string
			// leaves sballPath unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.sballPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sballPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_girl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleSprite obj = (SimpleSprite)o;
			// Reads girl the same way as sballPath; a nil receiver gives the girl-specific
			// message.
			string ret = obj.girl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index girl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_girl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleSprite obj = (SimpleSprite)o;
			// Checked string write of girl.
			string arg0 = ToLua.CheckString(L, 2);
			obj.girl = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index girl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_corner(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleSprite obj = (SimpleSprite)o;
			// Reads corner like the other string fields.
			string ret = obj.corner;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index corner on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_corner(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleSprite obj = (SimpleSprite)o;
			// Checked string write of corner, the last accessor in this binding.
			string arg0 = ToLua.CheckString(L, 2);
			obj.corner = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index corner on a nil value");
		}
	}
}
