// Lua binding for AStarPoint (ToLua-style wrap).
using System;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// Exposes AStarPoint to Lua with a constructor that takes two forms, read-write x and y fields and
/// a string form. Each callback returns the number of values it left on the Lua stack.
/// </summary>
public class AStarPointWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AStarPoint), typeof(object));
		L.RegFunction("New", _CreateAStarPoint);
		L.RegVar("x", get_x, set_x);
		L.RegVar("y", get_y, set_y);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAStarPoint(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The number of arguments picks the constructor. None gives (0,0), because the fields
			// keep their default values; two numbers give the coordinates; any other count raises
			// a Lua error.
			if (count == 0)
			{
				AStarPoint obj = new AStarPoint();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				// The int cast truncates toward zero, so AStarPoint.New(2.7, -1.5) yields (2,-1).
				// A non-number argument raises a Lua error in luaL_checknumber.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				AStarPoint obj = new AStarPoint(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AStarPoint.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_x(IntPtr L)
	{
		// It is declared outside the try so the catch can hand the receiver to the exception
		// helper along with the indexing message. The receiver is null when self is nil.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// ToObject does no type check. A receiver that is not an AStarPoint throws
			// InvalidCastException here, and a nil one throws NullReferenceException on the field
			// read; the catch turns both into Lua errors.
			AStarPoint obj = (AStarPoint)o;
			int ret = obj.x;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_x(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AStarPoint obj = (AStarPoint)o;
			// The cast truncates as the constructor does, so assigning 3.9 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.x = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_y(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AStarPoint obj = (AStarPoint)o;
			int ret = obj.y;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_y(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AStarPoint obj = (AStarPoint)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.y = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}
}
