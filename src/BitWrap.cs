/*
 * Makes Bit's static string-based bitwise operations callable from Lua. Each operation callback
 * enforces an exact argument count, reads every operand with ToLua.CheckString, calls the matching
 * Bit method and pushes its string result. Parse failures inside Bit arrive as exceptions that
 * toluaL_exception converts into Lua errors. Register binds the Lua names and must run on the
 * LuaState before scripts reach them.
 */
using System;
using LuaInterface;

public class BitWrap
{
	private static Type classType = typeof(Bit);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBit(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				Bit obj = new Bit();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Bit.New");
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
		ToLua.Push(L, BitWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bnot(IntPtr L)
	{
		int result;
		try
		{
			// The operations take no self, so Lua calls Bit.bnot("5"), and a second argument fails
			// this check.
			ToLua.CheckArgsCount(L, 1);
			string num = ToLua.CheckString(L, 1);
			// For example, "5" parses to 5, and ~5 is -6, so "-6" is pushed.
			string s = Bit.bnot(num);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int band(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string num_a = ToLua.CheckString(L, 1);
			string num_b = ToLua.CheckString(L, 2);
			// For example, band("12", "10") gives 1100 & 1010 = 1000, which is pushed as "8".
			string s = Bit.band(num_a, num_b);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string num_a = ToLua.CheckString(L, 1);
			string num_b = ToLua.CheckString(L, 2);
			// For example, bor("12", "10") gives 1100 | 1010 = 1110, which is pushed as "14".
			string s = Bit.bor(num_a, num_b);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int rshift(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string num = ToLua.CheckString(L, 1);
			string len = ToLua.CheckString(L, 2);
			// The shift keeps the sign, so rshift("-8", "1") pushes "-4" rather than a large
			// positive value.
			string s = Bit.rshift(num, len);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int lshift(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string num = ToLua.CheckString(L, 1);
			string len = ToLua.CheckString(L, 2);
			// C# uses only the low six bits of the count for a long shift, so lshift("1", "64")
			// pushes "1".
			string s = Bit.lshift(num, len);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bxor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string num_a = ToLua.CheckString(L, 1);
			string num_b = ToLua.CheckString(L, 2);
			// For example, bxor("12", "10") gives 1100 ^ 1010 = 0110, which is pushed as "6".
			string s = Bit.bxor(num_a, num_b);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// Used as __tostring. When slot 1 maps to no object, nil is pushed instead, so exactly one
		// value is returned either way.
		object obj = ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}

	public static void Register(LuaState L)
	{
		// The class is registered with object as its base type.
		L.BeginClass(typeof(Bit), typeof(object), null);
		L.RegFunction("bnot", new LuaCSFunction(BitWrap.bnot));
		L.RegFunction("band", new LuaCSFunction(BitWrap.band));
		L.RegFunction("bor", new LuaCSFunction(BitWrap.bor));
		L.RegFunction("rshift", new LuaCSFunction(BitWrap.rshift));
		L.RegFunction("lshift", new LuaCSFunction(BitWrap.lshift));
		L.RegFunction("bxor", new LuaCSFunction(BitWrap.bxor));
		L.RegFunction("New", new LuaCSFunction(BitWrap._CreateBit));
		L.RegFunction("__tostring", new LuaCSFunction(BitWrap.Lua_ToString));
		L.RegFunction("GetClassType", new LuaCSFunction(BitWrap.GetClassType));
		L.EndClass();
	}
}
