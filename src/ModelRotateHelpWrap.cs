/*
 * Exposes ModelRotateHelp to Lua as a class derived from UnityEngine.MonoBehaviour: Register
 * builds the class table, and each other member is a static callback Lua calls through that table.
 * A callback reads the instance at stack index 1 and any arguments above it, calls or assigns on
 * the C# object, pushes any result and returns how many values it pushed. An exception inside a
 * callback becomes a Lua error through toluaL_exception instead of unwinding into native code.
 */
using System;
using LuaInterface;

public class ModelRotateHelpWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass must come first and EndClass last, since every registration in between
		// attaches to the class opened here; naming MonoBehaviour as the base lets Lua look up
		// members not listed here on the base class.
		L.BeginClass(typeof(ModelRotateHelp), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetRotateSpeed", new LuaCSFunction(SetRotateSpeed));
		L.RegFunction("EnableRotate", new LuaCSFunction(EnableRotate));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so a Lua read of obj.mRotateSpeed runs
		// get_mRotateSpeed and an assignment runs set_mRotateSpeed.
		L.RegVar("mRotateSpeed", new LuaCSFunction(get_mRotateSpeed), new LuaCSFunction(set_mRotateSpeed));
		L.RegVar("mSwitch", new LuaCSFunction(get_mSwitch), new LuaCSFunction(set_mSwitch));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call.
	/// </summary>
	static Type classType = typeof(ModelRotateHelp);

	/// <summary>
	/// Marks the static method as callable from native code when the build is compiled ahead of
	/// time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotateSpeed(IntPtr L)
	{
		try
		{
			// Exactly two values are accepted, the instance and the speed; any other count raises
			// a Lua error before the object is touched.
			ToLua.CheckArgsCount(L, 2);
			ModelRotateHelp obj = (ModelRotateHelp)ToLua.CheckObject<ModelRotateHelp>(L, 1);
			// luaL_checknumber raises a Lua error for a non-number and returns a double, which the
			// cast narrows to float, so 0.1 arrives as about 0.100000001.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRotateSpeed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableRotate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ModelRotateHelp obj = (ModelRotateHelp)ToLua.CheckObject<ModelRotateHelp>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableRotate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, under which a destroyed object compares equal to
			// null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mRotateSpeed(IntPtr L)
	{
		object o = null;
		try
		{
			// ToObject does no type check; o is kept outside the try so toluaL_exception can
			// report the nil-index message when the instance was nil.
			o = ToLua.ToObject(L, 1);
			ModelRotateHelp obj = (ModelRotateHelp)o;
			System.Single ret = obj.mRotateSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mRotateSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSwitch(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ModelRotateHelp obj = (ModelRotateHelp)o;
			System.Boolean ret = obj.mSwitch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSwitch on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mRotateSpeed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ModelRotateHelp obj = (ModelRotateHelp)o;
			// The instance is fetched before the value is checked, so a bad value still reports
			// against a known object.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mRotateSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mRotateSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mSwitch(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ModelRotateHelp obj = (ModelRotateHelp)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mSwitch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mSwitch on a nil value");
		}
	}
}
