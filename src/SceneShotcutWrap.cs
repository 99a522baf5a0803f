/*
 * Exposes SceneShotcut to Lua scripts through ToLua. Register binds Lua-side names to the static
 * callbacks below. Each callback reads its arguments from the Lua stack by 1-based index, calls
 * the matching SceneShotcut member, pushes any result and returns how many values it pushed. Every
 * callback turns a thrown exception into a Lua error through toluaL_exception, so the exception
 * does not propagate out of the callback.
 */
using System;
using LuaInterface;
using UnityEngine;

public class SceneShotcutWrap
{
	public static void Register(LuaState L)
	{
		// All registration has to sit between BeginClass and EndClass. The second type names
		// Singleton<SceneShotcut> as the base class on the Lua side.
		L.BeginClass(typeof(SceneShotcut), typeof(Singleton<SceneShotcut>), null);
		L.RegFunction("GetInstance", new LuaCSFunction(SceneShotcutWrap.GetInstance));
		L.RegFunction("ShowShotCut", new LuaCSFunction(SceneShotcutWrap.ShowShotCut));
		L.RegFunction("OnLoadSceneSuccess", new LuaCSFunction(SceneShotcutWrap.OnLoadSceneSuccess));
		L.RegFunction("New", new LuaCSFunction(SceneShotcutWrap._CreateSceneShotcut));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// shotcut gets both a getter and a setter, so Lua code can read and assign it like a plain
		// field.
		L.RegVar("shotcut", new LuaCSFunction(SceneShotcutWrap.get_shotcut), new LuaCSFunction(SceneShotcutWrap.set_shotcut));
		L.RegFunction("GetClassType", new LuaCSFunction(SceneShotcutWrap.GetClassType));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSceneShotcut(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// New accepts only zero arguments. Any other count raises a Lua error instead of
			// picking an overload.
			if (num == 0)
			{
				SceneShotcut o = new SceneShotcut();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SceneShotcut.New");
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
		ToLua.Push(L, SceneShotcutWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SceneShotcut instance = SceneShotcut.GetInstance();
			ToLua.PushObject(L, instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowShotCut(IntPtr L)
	{
		int result;
		try
		{
			// Exactly six values are expected: the instance as self at index 1, then the string,
			// position, width, height and callback.
			ToLua.CheckArgsCount(L, 6);
			SceneShotcut sceneShotcut = (SceneShotcut)ToLua.CheckObject<SceneShotcut>(L, 1);
			string str = ToLua.CheckString(L, 2);
			Vector3 pos = ToLua.ToVector3(L, 3);
			// Lua numbers arrive as doubles, so the cast truncates toward zero: 120.9 becomes 120
			// and -3.5 becomes -3.
			int w = (int)LuaDLL.luaL_checknumber(L, 4);
			int h = (int)LuaDLL.luaL_checknumber(L, 5);
			LuaFunction luaFunc = ToLua.CheckLuaFunction(L, 6);
			sceneShotcut.ShowShotCut(str, pos, w, h, luaFunc);
			// Returns zero because ShowShotCut hands nothing back to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLoadSceneSuccess(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SceneShotcut sceneShotcut = (SceneShotcut)ToLua.CheckObject<SceneShotcut>(L, 1);
			sceneShotcut.OnLoadSceneSuccess();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shotcut(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// obj is declared before the try, so the catch can pass the target, possibly still
			// null, to toluaL_exception along with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			SceneShotcut sceneShotcut = (SceneShotcut)obj;
			Texture2D o = sceneShotcut.shotcut;
			ToLua.PushSealed<Texture2D>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shotcut on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shotcut(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SceneShotcut sceneShotcut = (SceneShotcut)obj;
			// Index 1 is the instance being assigned to, so the new value is read from index 2 and
			// must be a Texture2D.
			Texture2D shotcut = (Texture2D)ToLua.CheckObject(L, 2, typeof(Texture2D));
			sceneShotcut.shotcut = shotcut;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index shotcut on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(SceneShotcut);
}
