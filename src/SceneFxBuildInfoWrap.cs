// Lua binding for SceneFxBuildInfo (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Exposes SceneFxBuildInfo to Lua. Register declares the class with a no-argument constructor, ten
/// fields Lua can read and write, one it can only read, a Reset method and string conversion. Each
/// accessor is a static callback that reads the target object from Lua stack slot 1, and each
/// setter reads the new value from slot 2. Enum fields cross as integers in both directions, and
/// callbacks as Lua function references. Any exception, including a failed cast when slot 1 holds
/// nil or another type, becomes a Lua error through toluaL_exception.
/// </summary>
public class SceneFxBuildInfoWrap
{
	public static void Register(LuaState L)
	{
		// Registered with object as its base type, so no other wrapped base class's members are
		// inherited on the Lua side.
		L.BeginClass(typeof(SceneFxBuildInfo), typeof(object));
		L.RegFunction("New", _CreateSceneFxBuildInfo);
		L.RegVar("fxName", get_fxName, set_fxName);
		L.RegVar("spawnPos", get_spawnPos, set_spawnPos);
		L.RegVar("fxType", get_fxType, set_fxType);
		L.RegVar("fxWeight", get_fxWeight, set_fxWeight);
		L.RegVar("sucCallBack", get_sucCallBack, set_sucCallBack);
		L.RegVar("destroyCallBack", get_destroyCallBack, set_destroyCallBack);
		L.RegVar("forceCreate", get_forceCreate, set_forceCreate);
		L.RegVar("repeatTimes", get_repeatTimes, set_repeatTimes);
		L.RegVar("hideFxStrategy", get_hideFxStrategy, set_hideFxStrategy);
		L.RegVar("isFitScale", get_isFitScale, set_isFitScale);
		// No setter is registered, so this field can only be read from Lua.
		L.RegVar("mSuccessCallBack", get_mSuccessCallBack, null);
		L.RegFunction("Reset", Reset);
		// String conversion uses ToLua's shared op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneFxBuildInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form is accepted; a call such as SceneFxBuildInfo.New(1)
			// raises the error below.
			if (count == 0)
			{
				SceneFxBuildInfo obj = new SceneFxBuildInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SceneFxBuildInfo.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fxName(IntPtr L)
	{
		// Declared outside the try, so the handler receives whatever was read from slot 1 along
		// with the nil-value message.
		object o = null;

		try
		{
			// ToObject does no type check; a wrong or nil slot 1 is caught by the cast or by the
			// field access that follows it.
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			string ret = obj.fxName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fxName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fxName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			// CheckString raises a Lua error when slot 2 is not a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.fxName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fxName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spawnPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			Vector3 ret = obj.spawnPos;
			// Vector3 is a struct, so Lua receives a copy; changing it in Lua does not change
			// spawnPos unless it is assigned back through the setter.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spawnPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spawnPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.spawnPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spawnPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fxType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			SceneFx.SceneFxType ret = obj.fxType;
			// Pushed as the enum's integer value; Lua compares it with plain numbers.
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fxType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fxType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			// luaL_checknumber requires a number, and the int cast drops any fraction, so 2.9
			// becomes 2. The enum cast accepts any integer, whether or not it names a defined
			// member.
			SceneFx.SceneFxType arg0 = (SceneFx.SceneFxType)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.fxType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fxType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fxWeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			FxWeight ret = obj.fxWeight;
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fxWeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fxWeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			// Same conversion as fxType: the number is truncated to an int and cast to FxWeight.
			FxWeight arg0 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.fxWeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fxWeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sucCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			LuaFunction ret = obj.sucCallBack;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sucCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sucCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.sucCallBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sucCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_destroyCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			LuaFunction ret = obj.destroyCallBack;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_destroyCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			// Replaces any previous destroy callback reference held by the object.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.destroyCallBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forceCreate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			bool ret = obj.forceCreate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceCreate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_forceCreate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			// luaL_checkboolean requires a boolean in slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.forceCreate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceCreate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_repeatTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			int ret = obj.repeatTimes;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatTimes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_repeatTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			// The int cast truncates toward zero, so 3.7 becomes 3 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.repeatTimes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatTimes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideFxStrategy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			FxHideStrategy ret = obj.hideFxStrategy;
			LuaDLL.lua_pushinteger(L, (int)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideFxStrategy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideFxStrategy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			// Same integer conversion as fxType, cast to FxHideStrategy.
			FxHideStrategy arg0 = (FxHideStrategy)(int)LuaDLL.luaL_checknumber(L, 2);
			obj.hideFxStrategy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideFxStrategy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFitScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			bool ret = obj.isFitScale;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isFitScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isFitScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isFitScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isFitScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSuccessCallBack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SceneFxBuildInfo obj = (SceneFxBuildInfo)o;
			SceneFx.mSuccessCallBack ret = obj.mSuccessCallBack;
			// The delegate is pushed through ToLua.Push rather than PushObject, unlike the
			// LuaFunction fields above.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSuccessCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance, is required, as in info:Reset(); any other count
			// raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// Unlike the field accessors, CheckObject checks the type, so a wrong object raises an
			// argument error instead of a failed cast.
			SceneFxBuildInfo obj = (SceneFxBuildInfo)ToLua.CheckObject(L, 1, typeof(SceneFxBuildInfo));
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
