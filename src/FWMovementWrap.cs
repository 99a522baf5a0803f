// Lua binding for FWMovement (ToLua-style wrap).
using System;
using LuaInterface;

/// <summary>
/// Lua binding for FWMovement: a no-argument constructor plus read/write access to four fields,
/// with object declared as the base type.
/// </summary>
public class FWMovementWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FWMovement), typeof(object));
		L.RegFunction("New", _CreateFWMovement);
		L.RegVar("start_point", get_start_point, set_start_point);
		L.RegVar("end_point", get_end_point, set_end_point);
		L.RegVar("type", get_type, set_type);
		L.RegVar("way_config", get_way_config, set_way_config);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// FWMovement.New accepts no arguments; any value on the stack raises "invalid arguments"
	/// instead of being ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFWMovement(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FWMovement obj = new FWMovement();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FWMovement.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_start_point(IntPtr L)
	{
		// o is declared outside the try so the catch can hand toluaL_exception whatever ToObject
		// returned, possibly null, together with a message naming the field.
		object o = null;

		try
		{
			// Slot 1 holds the instance, so Lua must read the field as obj.start_point; a nil or
			// wrong-typed self throws here and is reported by the catch.
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			UnityEngine.Vector2 ret = obj.start_point;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start_point on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_start_point(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.start_point = arg0;
			// Setters return 0 because they leave no value on the Lua stack.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index start_point on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_end_point(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			UnityEngine.Vector2 ret = obj.end_point;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index end_point on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_end_point(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.end_point = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index end_point on a nil value");
		}
	}

	/// <summary>
	/// The enum is handed to Lua as a plain integer, so Lua code compares type against numbers, not
	/// named values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			FWMoveType ret = obj.type;
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			// The Lua number is truncated toward zero before the enum cast, so 2.9 is stored as
			// the member whose value is 2.
			FWMoveType arg0 = (FWMoveType)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.type = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_way_config(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			int ret = obj.way_config;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index way_config on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_way_config(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FWMovement obj = (FWMovement)o;
			// Same truncation as set_type: a Lua value of 3.7 stores way_config as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.way_config = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index way_config on a nil value");
		}
	}
}
