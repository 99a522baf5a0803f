// Replacement for ToLua's own wrap of UnityEngine.Object (one of the base types LuaState opens before
// LuaBinder runs): the members every engine object's wrap inherits.
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Registers UnityEngine.Object with Lua as a class whose base is System.Object, so every engine
/// type's wrap inherits equality, tostring, the Destroy, DestroyImmediate, DontDestroyOnLoad and
/// Instantiate calls, GetInstanceID and the name property. Each callback reads its arguments off
/// the Lua stack, calls the engine method, pushes any result and turns a thrown exception into a
/// Lua error. Lua sees only the members registered here, whereas ToLua's generated wrap also
/// exposes the type's other public members, such as hideFlags.
/// </summary>
public class UnityEngine_ObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Object), typeof(System.Object));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("DestroyImmediate", DestroyImmediate);
		L.RegFunction("DontDestroyOnLoad", DontDestroyOnLoad);
		L.RegFunction("Instantiate", Instantiate);
		L.RegFunction("GetInstanceID", GetInstanceID);
		L.RegVar("name", get_name, set_name);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
	static int Destroy(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Object.Destroy(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Object.Destroy(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Object.Destroy");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyImmediate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Object.DestroyImmediate(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.Object.DestroyImmediate(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Object.DestroyImmediate");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DontDestroyOnLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object.DontDestroyOnLoad(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instantiate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				Transform arg1 = (Transform)ToLua.CheckObject(L, 2, typeof(Transform));
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Object, Transform, bool>(L, 1))
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				Transform arg1 = (Transform)ToLua.CheckObject(L, 2, typeof(Transform));
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Object, Vector3, Quaternion>(L, 1))
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				Vector3 arg1 = ToLua.ToVector3(L, 2);
				Quaternion arg2 = ToLua.ToQuaternion(L, 3);
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
				Vector3 arg1 = ToLua.ToVector3(L, 2);
				Quaternion arg2 = ToLua.ToQuaternion(L, 3);
				Transform arg3 = (Transform)ToLua.CheckObject(L, 4, typeof(Transform));
				UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Object.Instantiate");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstanceID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
			int o = obj.GetInstanceID();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)o;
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
			UnityEngine.Object obj = (UnityEngine.Object)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}
}
