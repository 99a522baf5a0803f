// Lua binding for LuaValueInfo (ToLua-style wrap).
using System;
using LuaInterface;

/// <summary>
/// Binds LuaValueInfo to Lua as a class with a no-argument New and four read-write fields, each
/// backed by its own getter and setter callback.
/// </summary>
public class LuaValueInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaValueInfo), typeof(object));
		L.RegFunction("New", _CreateLuaValueInfo);
		// RegVar pairs a getter and a setter, so reading info.name in Lua calls get_name and
		// assigning to it calls set_name.
		L.RegVar("name", get_name, set_name);
		L.RegVar("valueType", get_valueType, set_valueType);
		L.RegVar("valueStr", get_valueStr, set_valueStr);
		L.RegVar("isValue", get_isValue, set_isValue);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaValueInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument to New, even an explicit nil, is counted by lua_gettop and raises an
			// error instead of constructing.
			if (count == 0)
			{
				LuaValueInfo obj = new LuaValueInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaValueInfo.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it, with a field-specific message,
		// to toluaL_exception.
		object o = null;

		try
		{
			// Index 1 is the object being indexed. A nil there leaves o null and the field read
			// throws, which the catch turns into a Lua error carrying the message below.
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			string ret = obj.name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			// CheckString validates index 2 before the field is assigned, so a failed check leaves
			// the old value in place.
			string arg0 = ToLua.CheckString(L, 2);
			obj.name = arg0;
			// Setters push nothing and report zero results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_valueType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			string ret = obj.valueType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index valueType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_valueType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.valueType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index valueType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_valueStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			string ret = obj.valueStr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index valueStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_valueStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.valueStr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index valueStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			bool ret = obj.isValue;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaValueInfo obj = (LuaValueInfo)o;
			// Unlike the three string fields, isValue is read with luaL_checkboolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValue on a nil value");
		}
	}
}
