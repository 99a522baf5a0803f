/*
 * Exposes MonoHelper to Lua as a class derived from UnityEngine.MonoBehaviour: Register builds the
 * class table that maps Lua names onto the static callbacks below. The eight Rigister callbacks
 * share one pattern: check for exactly two arguments, take the MonoHelper at index 1 and a Lua
 * function at index 2, and hand the function to the same-named method on the object. Two
 * read-write fields hold MonoHelper.gameObjectDelegate values, and the gameObjectDelegate
 * constructor turns a Lua function, optionally with a self table, into such a delegate that Lua
 * can then assign to those fields. Each callback returns the number of values it pushed, and
 * exceptions become Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class MonoHelperWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass must precede the registrations and EndClass close them; the MonoBehaviour
		// base lets members not registered here resolve on the base class.
		L.BeginClass(typeof(MonoHelper), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("RigisterStartCall", new LuaCSFunction(RigisterStartCall));
		L.RegFunction("RigisterUpdateCall", new LuaCSFunction(RigisterUpdateCall));
		L.RegFunction("RigisterOnDestroy", new LuaCSFunction(RigisterOnDestroy));
		L.RegFunction("RigisterTriggerEnter", new LuaCSFunction(RigisterTriggerEnter));
		L.RegFunction("RigisterTriggerStay", new LuaCSFunction(RigisterTriggerStay));
		L.RegFunction("RigisterTriggerExit", new LuaCSFunction(RigisterTriggerExit));
		L.RegFunction("RigisterBecameVisibleCall", new LuaCSFunction(RigisterBecameVisibleCall));
		L.RegFunction("RigisterBecameInVisibleCall", new LuaCSFunction(RigisterBecameInVisibleCall));
		// __eq and __tostring are installed as metamethods, so Lua == between two instances and
		// tostring on one route to C#.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar links a Lua field read and write to a getter and setter pair below.
		L.RegVar("OnBecameVisibleDelete", new LuaCSFunction(get_OnBecameVisibleDelete), new LuaCSFunction(set_OnBecameVisibleDelete));
		L.RegVar("OnBecameInvisibleDelete", new LuaCSFunction(get_OnBecameInvisibleDelete), new LuaCSFunction(set_OnBecameInvisibleDelete));
		// Registered as a plain function, not a field, so Lua calls
		// MonoHelper.gameObjectDelegate(fn) or MonoHelper.gameObjectDelegate(fn, self) to build a
		// delegate.
		L.RegFunction("gameObjectDelegate", new LuaCSFunction(MonoHelper_gameObjectDelegate));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		L.EndClass();
	}

	static Type classType = typeof(MonoHelper);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterStartCall(IntPtr L)
	{
		try
		{
			// Any count other than two, such as omitting the callback, raises a Lua error before
			// the object is read.
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			// CheckLuaFunction raises a Lua error if index 2 is not a function, so the MonoHelper
			// method never receives a non-function value.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterStartCall(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterUpdateCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterUpdateCall(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterOnDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterOnDestroy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterTriggerEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterTriggerEnter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterTriggerStay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterTriggerStay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterTriggerExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterTriggerExit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterBecameVisibleCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterBecameVisibleCall(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RigisterBecameInVisibleCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MonoHelper obj = (MonoHelper)ToLua.CheckObject<MonoHelper>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.RigisterBecameInVisibleCall(arg0);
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
			// Unity's overloaded == is used, under which a destroyed object compares equal to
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
	static int get_OnBecameVisibleDelete(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MonoHelper obj = (MonoHelper)o;
			MonoHelper.gameObjectDelegate ret = obj.OnBecameVisibleDelete;
			// ToLua.Push converts the delegate into a Lua value for the caller.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnBecameVisibleDelete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnBecameInvisibleDelete(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MonoHelper obj = (MonoHelper)o;
			MonoHelper.gameObjectDelegate ret = obj.OnBecameInvisibleDelete;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnBecameInvisibleDelete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnBecameVisibleDelete(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MonoHelper obj = (MonoHelper)o;
			// CheckDelegate converts index 2 to a gameObjectDelegate, raising a Lua error when it
			// cannot.
			MonoHelper.gameObjectDelegate arg0 = (MonoHelper.gameObjectDelegate)ToLua.CheckDelegate<MonoHelper.gameObjectDelegate>(L, 2);
			// Plain assignment replaces whatever delegate the field held instead of adding to it.
			obj.OnBecameVisibleDelete = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnBecameVisibleDelete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnBecameInvisibleDelete(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MonoHelper obj = (MonoHelper)o;
			MonoHelper.gameObjectDelegate arg0 = (MonoHelper.gameObjectDelegate)ToLua.CheckDelegate<MonoHelper.gameObjectDelegate>(L, 2);
			obj.OnBecameInvisibleDelete = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnBecameInvisibleDelete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MonoHelper_gameObjectDelegate(IntPtr L)
	{
		try
		{
			// The stack size picks between the unbound and the self-bound form of the delegate.
			int count = LuaDLL.lua_gettop(L);
			// Index 1 must be a function in both forms; a call with no arguments fails here before
			// the count is tested.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// Called as gameObjectDelegate(fn) the count is 1 and the delegate invokes fn alone.
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<MonoHelper.gameObjectDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				// Any count of 2 or more lands here and binds index 2 as self; for
				// gameObjectDelegate(fn, tbl, 5) the 5 is ignored, while a non-table at index 2
				// raises a Lua error.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<MonoHelper.gameObjectDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
