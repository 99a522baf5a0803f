// Lua binding for FxStickMode (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for FxStickMode: a no-argument constructor, Set, Clone and Reset, and read/write
/// access to Mode, BoneName and Offset.
/// </summary>
public class FxStickModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FxStickMode), typeof(object));
		L.RegFunction("New", _CreateFxStickMode);
		L.RegFunction("Set", Set);
		L.RegFunction("Clone", Clone);
		L.RegVar("Mode", get_Mode, set_Mode);
		L.RegVar("BoneName", get_BoneName, set_BoneName);
		L.RegVar("Offset", get_Offset, set_Offset);
		L.RegFunction("Reset", Reset);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// FxStickMode.New takes no arguments; any extra value raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFxStickMode(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FxStickMode obj = new FxStickMode();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FxStickMode.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sets mode, bone name and offset in one call, e.g. s:Set(1, "name", Vector3.zero), which
	/// fills four stack slots counting self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FxStickMode obj = (FxStickMode)ToLua.CheckObject(L, 1, typeof(FxStickMode));
			// The mode number is truncated and cast to TStickMode, so 1.6 selects the member with
			// value 1.
			FxStickMode.TStickMode arg0 = (FxStickMode.TStickMode)(int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// Unlike the string in slot 3, the offset goes through ToVector3 rather than a Check
			// call.
			Vector3 arg2 = ToLua.ToVector3(L, 4);
			obj.Set(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes self and a second FxStickMode, both type-checked, and calls Clone with the second;
	/// whatever Clone returns is not pushed, so Lua gets nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxStickMode obj = (FxStickMode)ToLua.CheckObject(L, 1, typeof(FxStickMode));
			FxStickMode arg0 = (FxStickMode)ToLua.CheckObject(L, 2, typeof(FxStickMode));
			obj.Clone(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mode enum is pushed as its integer value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxStickMode obj = (FxStickMode)o;
			FxStickMode.TStickMode ret = obj.Mode;
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}

	/// <summary>
	/// Writes Mode from a Lua number, truncated before the enum cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Mode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxStickMode obj = (FxStickMode)o;
			FxStickMode.TStickMode arg0 = (FxStickMode.TStickMode)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.Mode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Mode on a nil value");
		}
	}

	/// <summary>
	/// Pushes BoneName as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BoneName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxStickMode obj = (FxStickMode)o;
			string ret = obj.BoneName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BoneName on a nil value");
		}
	}

	/// <summary>
	/// Assigns BoneName from slot 2, which must pass CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BoneName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxStickMode obj = (FxStickMode)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.BoneName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BoneName on a nil value");
		}
	}

	/// <summary>
	/// Returns Offset to Lua through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Offset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxStickMode obj = (FxStickMode)o;
			Vector3 ret = obj.Offset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Offset on a nil value");
		}
	}

	/// <summary>
	/// Replaces Offset with the vector read from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Offset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxStickMode obj = (FxStickMode)o;
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.Offset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Offset on a nil value");
		}
	}

	/// <summary>
	/// Instance-only call, checked to receive exactly one value; it pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxStickMode obj = (FxStickMode)ToLua.CheckObject(L, 1, typeof(FxStickMode));
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
