/*
 * Exposes ShaderManager to Lua through ToLua. It covers shader lookup by name, a default shader, a
 * transparent counterpart for a given shader, a load-completion check, global and per-shader LOD
 * settings, and the SceneTexShader field. Lua code gets an instance from GetInstance or New, then
 * passes it as self, because every instance method checks for a ShaderManager at index 1. Each
 * callback pushes its results, returns how many it pushed and turns any exception into a Lua
 * error. FindShader is the one method with two call shapes, chosen by argument count.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ShaderManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ShaderManager), typeof(Singleton<ShaderManager>), null);
		L.RegFunction("GetInstance", new LuaCSFunction(ShaderManagerWrap.GetInstance));
		L.RegFunction("FindShader", new LuaCSFunction(ShaderManagerWrap.FindShader));
		L.RegFunction("GetDefaultShader", new LuaCSFunction(ShaderManagerWrap.GetDefaultShader));
		L.RegFunction("CheckAllShaderLoadComplete", new LuaCSFunction(ShaderManagerWrap.CheckAllShaderLoadComplete));
		L.RegFunction("GetTransparentVersion", new LuaCSFunction(ShaderManagerWrap.GetTransparentVersion));
		L.RegFunction("SetGlobalShaderLOD", new LuaCSFunction(ShaderManagerWrap.SetGlobalShaderLOD));
		L.RegFunction("SetSingleShaderLOD", new LuaCSFunction(ShaderManagerWrap.SetSingleShaderLOD));
		L.RegFunction("New", new LuaCSFunction(ShaderManagerWrap._CreateShaderManager));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("SceneTexShader", new LuaCSFunction(ShaderManagerWrap.get_SceneTexShader), new LuaCSFunction(ShaderManagerWrap.set_SceneTexShader));
		L.RegFunction("GetClassType", new LuaCSFunction(ShaderManagerWrap.GetClassType));
		L.EndClass();
	}

	/// <summary>
	/// New builds a fresh ShaderManager with the parameterless constructor and rejects any
	/// arguments. It does not return the object that GetInstance yields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateShaderManager(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				ShaderManager o = new ShaderManager();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ShaderManager.New");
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
		ToLua.Push(L, ShaderManagerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// GetInstance is called statically with no arguments, so no self is passed.
			ToLua.CheckArgsCount(L, 0);
			ShaderManager instance = ShaderManager.GetInstance();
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
	private static int FindShader(IntPtr L)
	{
		int result;
		try
		{
			// The call shape is chosen by argument count. Two values mean instance and name; three
			// add the filterShaderLoaded flag; any other count raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				ShaderManager shaderManager = (ShaderManager)ToLua.CheckObject<ShaderManager>(L, 1);
				string text = ToLua.CheckString(L, 2);
				// The two-argument form passes true for the flag, so mgr:FindShader("name")
				// behaves like mgr:FindShader("name", true).
				UnityEngine.Shader o = shaderManager.FindShader(text, true);
				ToLua.PushSealed<UnityEngine.Shader>(L, o);
				result = 1;
			}
			else if (num == 3)
			{
				ShaderManager shaderManager2 = (ShaderManager)ToLua.CheckObject<ShaderManager>(L, 1);
				string shaderName = ToLua.CheckString(L, 2);
				// luaL_checkboolean requires an actual boolean at index 3, so a number or string
				// there raises an error.
				bool filterShaderLoaded = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Shader o2 = shaderManager2.FindShader(shaderName, filterShaderLoaded);
				ToLua.PushSealed<UnityEngine.Shader>(L, o2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: ShaderManager.FindShader");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDefaultShader(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ShaderManager shaderManager = (ShaderManager)ToLua.CheckObject<ShaderManager>(L, 1);
			UnityEngine.Shader o = shaderManager.GetDefaultShader();
			ToLua.PushSealed<UnityEngine.Shader>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckAllShaderLoadComplete(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ShaderManager shaderManager = (ShaderManager)ToLua.CheckObject<ShaderManager>(L, 1);
			// The result returns to the script as a Lua boolean, true or false.
			bool b = shaderManager.CheckAllShaderLoadComplete();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTransparentVersion(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ShaderManager shaderManager = (ShaderManager)ToLua.CheckObject<ShaderManager>(L, 1);
			// Index 2 must hold a Shader. GetTransparentVersion's result is pushed back as a
			// Shader.
			UnityEngine.Shader shader = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			UnityEngine.Shader o = shaderManager.GetTransparentVersion(shader);
			ToLua.PushSealed<UnityEngine.Shader>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGlobalShaderLOD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ShaderManager shaderManager = (ShaderManager)ToLua.CheckObject<ShaderManager>(L, 1);
			// The LOD is truncated to an int before SetGlobalShaderLOD receives it, so 300.7
			// becomes 300.
			int lod = (int)LuaDLL.luaL_checknumber(L, 2);
			shaderManager.SetGlobalShaderLOD(lod);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSingleShaderLOD(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are required: the instance, the shader name, and the LOD value,
			// which is truncated to an int just as in SetGlobalShaderLOD.
			ToLua.CheckArgsCount(L, 3);
			ShaderManager shaderManager = (ShaderManager)ToLua.CheckObject<ShaderManager>(L, 1);
			string shaderName = ToLua.CheckString(L, 2);
			int lod = (int)LuaDLL.luaL_checknumber(L, 3);
			shaderManager.SetSingleShaderLOD(shaderName, lod);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SceneTexShader(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Index 1 is read with ToObject instead of a checked fetch. obj lives outside the try
			// so the catch can report it with the nil-index message.
			obj = ToLua.ToObject(L, 1);
			ShaderManager shaderManager = (ShaderManager)obj;
			UnityEngine.Shader sceneTexShader = shaderManager.SceneTexShader;
			ToLua.PushSealed<UnityEngine.Shader>(L, sceneTexShader);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SceneTexShader on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SceneTexShader(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ShaderManager shaderManager = (ShaderManager)obj;
			// Index 2 must hold a Shader, and the assignment goes to this instance's
			// SceneTexShader.
			UnityEngine.Shader sceneTexShader = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			shaderManager.SceneTexShader = sceneTexShader;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SceneTexShader on a nil value");
		}
		return result;
	}

	private static Type classType = typeof(ShaderManager);
}
