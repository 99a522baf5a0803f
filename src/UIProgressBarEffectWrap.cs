/*
 * Exposes UIProgressBarEffect to Lua through ToLua. Register describes the class as a
 * MonoBehaviour subtype and binds Lua names to static callbacks: one method, equality, tostring, a
 * static float and three GameObject fields. Each callback reads its arguments from the Lua stack,
 * acts on the C# object, pushes any result and returns how many values it pushed. Exceptions are
 * caught in each callback except GetClassType and handed to toluaL_exception, so they surface as
 * Lua errors.
 */
using System;
using LuaInterface;

public class UIProgressBarEffectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar below attaches to this class only because it sits between
		// BeginClass and EndClass; moving a registration outside that pair would leave it off the
		// class.
		L.BeginClass(typeof(UIProgressBarEffect), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetCustomThumb", SetCustomThumb);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("UpdateWaitInterval", get_UpdateWaitInterval, set_UpdateWaitInterval);
		L.RegVar("normalEffectRoot", get_normalEffectRoot, set_normalEffectRoot);
		L.RegVar("fullEffectRoot", get_fullEffectRoot, set_fullEffectRoot);
		L.RegVar("updateEffectRoot", get_updateEffectRoot, set_updateEffectRoot);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks these static methods as callbacks invoked from native Lua code, which
	/// ahead-of-time compiled builds need in order to call them.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCustomThumb(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 is the receiver from a colon call and slot 2 the GameObject, so
			// CheckArgsCount(L, 2) rejects a call that passes no argument.
			UIProgressBarEffect obj = (UIProgressBarEffect)LuaInterface.ToLua.CheckObject<UIProgressBarEffect>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.SetCustomThumb(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands go through UnityEngine.Object's == operator, so a destroyed object
			// compares equal to nil as it does in C#.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UpdateWaitInterval(IntPtr L)
	{
		try
		{
			// UpdateWaitInterval is static, so no receiver is read from the stack and the getter
			// pushes the same value for any instance.
			LuaInterface.LuaDLL.lua_pushnumber(L, UIProgressBarEffect.UpdateWaitInterval);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_normalEffectRoot(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, which
		// receives the nil-index message for the case where the receiver was nil.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBarEffect obj = (UIProgressBarEffect)o;
			UnityEngine.GameObject ret = obj.normalEffectRoot;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normalEffectRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fullEffectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBarEffect obj = (UIProgressBarEffect)o;
			UnityEngine.GameObject ret = obj.fullEffectRoot;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fullEffectRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_updateEffectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBarEffect obj = (UIProgressBarEffect)o;
			UnityEngine.GameObject ret = obj.updateEffectRoot;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index updateEffectRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UpdateWaitInterval(IntPtr L)
	{
		try
		{
			// The new value is read from slot 2 because slot 1 holds the indexed object. A
			// non-number raises a Lua error, and the double is narrowed to float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UIProgressBarEffect.UpdateWaitInterval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_normalEffectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBarEffect obj = (UIProgressBarEffect)o;
			// The value is type-checked against GameObject before the field is assigned, so a
			// wrong type fails without changing the field.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.normalEffectRoot = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normalEffectRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fullEffectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBarEffect obj = (UIProgressBarEffect)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.fullEffectRoot = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fullEffectRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_updateEffectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIProgressBarEffect obj = (UIProgressBarEffect)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.updateEffectRoot = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index updateEffectRoot on a nil value");
		}
	}

	/// <summary>
	/// Cached Type that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(UIProgressBarEffect);
}
