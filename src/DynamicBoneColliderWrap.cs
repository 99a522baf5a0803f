/*
 * Exposes the DynamicBoneCollider component to Lua through the ToLua binding layer. Register must
 * be called with a LuaState to open a class table, attach the Collide method, the equality and
 * tostring metamethods, GetClassType and getter/setter pairs for five fields, and then close the
 * table. Each callback reads its arguments from the Lua stack, works on the component, pushes any
 * results and returns how many values it pushed. Exceptions are caught inside every callback and
 * passed to toluaL_exception, so they never leave the callback unhandled.
 */
using System;
using LuaInterface;

public class DynamicBoneColliderWrap
{
	public static void Register(LuaState L)
	{
		// Every registration between BeginClass and EndClass goes into this class's table, and the
		// second argument names MonoBehaviour as its base type.
		L.BeginClass(typeof(DynamicBoneCollider), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Collide", Collide);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("m_Center", get_m_Center, set_m_Center);
		L.RegVar("m_Radius", get_m_Radius, set_m_Radius);
		L.RegVar("m_Height", get_m_Height, set_m_Height);
		L.RegVar("m_Direction", get_m_Direction, set_m_Direction);
		L.RegVar("m_Bound", get_m_Bound, set_m_Bound);
		L.RegFunction("GetClassType", GetClassType);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type object held in classType as the single return value.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Collide(IntPtr L)
	{
		try
		{
			// Expects exactly three stack values: self, a Vector3 and a number, as in a Lua call
			// like c:Collide(pos, r).
			ToLua.CheckArgsCount(L, 3);
			DynamicBoneCollider obj = ToLua.CheckObject<DynamicBoneCollider>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			// Collide takes the vector by ref and may change it, so the possibly changed copy is
			// pushed back as the return value.
			obj.Collide(ref arg0, arg1);
			ToLua.Push(L, arg0);
			return 1;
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
			// Uses UnityEngine.Object's overloaded ==, not plain reference equality, so a
			// destroyed object compares equal to null.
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
	static int get_m_Center(IntPtr L)
	{
		// Declared outside the try so the catch block can pass whatever was read as self, possibly
		// null, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast throws if self is not a DynamicBoneCollider, and a null self fails on the
			// field access below; the catch handles both.
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			UnityEngine.Vector3 ret = obj.m_Center;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Center on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			float ret = obj.m_Radius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Radius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			float ret = obj.m_Height;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Height on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Direction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			DynamicBoneCollider.Direction ret = obj.m_Direction;
			// The enum value is pushed through ToLua.Push rather than as a plain number.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Direction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Bound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			DynamicBoneCollider.Bound ret = obj.m_Bound;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Bound on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Center(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.m_Center = arg0;
			// Returns 0 because a setter pushes nothing onto the stack.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Center on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Radius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Radius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Radius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Height = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Height on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Direction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			// The Lua number is cast to the enum after passing through luaL_checknumber, so a
			// fractional value is truncated toward zero; for example, 1.7 becomes member value 1.
			DynamicBoneCollider.Direction arg0 = (DynamicBoneCollider.Direction)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Direction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Direction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Bound(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicBoneCollider obj = (DynamicBoneCollider)o;
			// Converted in the same way as m_Direction: a Lua number is cast straight to the enum.
			DynamicBoneCollider.Bound arg0 = (DynamicBoneCollider.Bound)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Bound = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Bound on a nil value");
		}
	}

	/// <summary>
	/// Set once, when the wrapper type is initialized, and returned by GetClassType.
	/// </summary>
	static System.Type classType = typeof(DynamicBoneCollider);
}
