// Lua binding for FxManager (ToLua-style wrap).
using System;
using LuaInterface;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using xc;

public class FxManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FxManager), typeof(Singleton<FxManager>));
		L.RegFunction("New", _CreateFxManager);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetShaderDependencyConfig", GetShaderDependencyConfig);
		L.RegFunction("ReadEffectDependencyConfig", ReadEffectDependencyConfig);
		L.RegFunction("GetFxPoolName", GetFxPoolName);
		L.RegFunction("PreInstanceMainRoleFx", PreInstanceMainRoleFx);
		L.RegFunction("PreLoadFxTemplate", PreLoadFxTemplate);
		L.RegFunction("CreateParticleInstance", CreateParticleInstance);
		L.RegFunction("DecodeCallBack", DecodeCallBack);
		L.RegFunction("CloneFromTemplate", CloneFromTemplate);
		L.RegFunction("AddMainRoleGameObjectToPool", AddMainRoleGameObjectToPool);
		L.RegFunction("ClearMainRoleGameObjectsPool", ClearMainRoleGameObjectsPool);
		L.RegFunction("AddGameObjectToPool", AddGameObjectToPool);
		L.RegFunction("AddFakeGameObjectToPool", AddFakeGameObjectToPool);
		L.RegFunction("GetMainRoleObjectFromPool", GetMainRoleObjectFromPool);
		L.RegFunction("GetGameObjectFromPool", GetGameObjectFromPool);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("PoolUpdate", PoolUpdate);
		L.RegFunction("TryClearOutDataTemplate", TryClearOutDataTemplate);
		L.RegFunction("DestroyParticleInstance", DestroyParticleInstance);
		L.RegFunction("ClearAllCache", ClearAllCache);
		L.RegFunction("GetSceneFxList", GetSceneFxList);
		L.RegFunction("AddSceneFx", AddSceneFx);
		L.RegFunction("RemoveSceneFx", RemoveSceneFx);
		L.RegFunction("AddActiveParticleCount", AddActiveParticleCount);
		L.RegFunction("AddTextureToCache", AddTextureToCache);
		L.RegFunction("TryGetCacheTexture", TryGetCacheTexture);
		L.RegFunction("AddCacheTextureRef", AddCacheTextureRef);
		L.RegFunction("ReleaseAllCacheEffectTexture", ReleaseAllCacheEffectTexture);
		L.RegFunction("GetTotalEffectCount", GetTotalEffectCount);
		L.RegFunction("GetTotalNonFakeEffectCount", GetTotalNonFakeEffectCount);
		L.RegFunction("GetTotalActiveEffectCount", GetTotalActiveEffectCount);
		L.RegFunction("GetTotalActiveParticleSystemCount", GetTotalActiveParticleSystemCount);
		L.RegFunction("GetTotalActiveParticleNumCount", GetTotalActiveParticleNumCount);
		L.RegFunction("GetAllParticleInstance", GetAllParticleInstance);
		L.RegFunction("SendEffectInitMessage", SendEffectInitMessage);
		L.RegFunction("CreateSuccess", CreateSuccess);
		L.RegVar("mNonFakeEffectDic", get_mNonFakeEffectDic, set_mNonFakeEffectDic);
		L.RegVar("FakeGameObjectName", get_FakeGameObjectName, set_FakeGameObjectName);
		L.RegVar("HighLevelEffectPostFixName", get_HighLevelEffectPostFixName, set_HighLevelEffectPostFixName);
		L.RegVar("MidLevelEffectPostFixName", get_MidLevelEffectPostFixName, set_MidLevelEffectPostFixName);
		L.RegVar("HighLevelEffectPoolName", get_HighLevelEffectPoolName, set_HighLevelEffectPoolName);
		L.RegVar("MidLevelEffectPoolName", get_MidLevelEffectPoolName, set_MidLevelEffectPoolName);
		L.RegVar("mIsOnlyChangeSceneRelease", get_mIsOnlyChangeSceneRelease, set_mIsOnlyChangeSceneRelease);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFxManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FxManager obj = new FxManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FxManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FxManager o = FxManager.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShaderDependencyConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			List<string> o = obj.GetShaderDependencyConfig();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadEffectDependencyConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.ReadEffectDependencyConfig();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFxPoolName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			FxHideStrategy arg1 = (FxHideStrategy)(int)LuaDLL.luaL_checknumber(L, 3);
			string o = obj.GetFxPoolName(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreInstanceMainRoleFx(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				FxHideStrategy arg3 = (FxHideStrategy)(int)LuaDLL.luaL_checknumber(L, 5);
				bool o = obj.PreInstanceMainRoleFx(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				bool o = obj.PreInstanceMainRoleFx(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FxManager.PreInstanceMainRoleFx");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreLoadFxTemplate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			bool o = obj.PreLoadFxTemplate(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateParticleInstance(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				ParticleInstance o = obj.CreateParticleInstance(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				ParticleInstance o = obj.CreateParticleInstance(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				ParticleInstance o = obj.CreateParticleInstance(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				ParticleInstance o = obj.CreateParticleInstance(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				FxHideStrategy arg5 = (FxHideStrategy)(int)LuaDLL.luaL_checknumber(L, 7);
				ParticleInstance o = obj.CreateParticleInstance(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				FxWeight arg2 = (FxWeight)(int)LuaDLL.luaL_checknumber(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				FxHideStrategy arg5 = (FxHideStrategy)(int)LuaDLL.luaL_checknumber(L, 7);
				bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
				ParticleInstance o = obj.CreateParticleInstance(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FxManager.CreateParticleInstance");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DecodeCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			TexDecoderResult arg0 = (TexDecoderResult)ToLua.CheckObject(L, 2, typeof(TexDecoderResult));
			obj.DecodeCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloneFromTemplate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			GameObject o = obj.CloneFromTemplate(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMainRoleGameObjectToPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			GameObject arg1 = (GameObject)ToLua.CheckObject(L, 3, typeof(GameObject));
			Vector3 arg2 = ToLua.ToVector3(L, 4);
			bool o = obj.AddMainRoleGameObjectToPool(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMainRoleGameObjectsPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.ClearMainRoleGameObjectsPool();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGameObjectToPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			GameObject arg1 = (GameObject)ToLua.CheckObject(L, 3, typeof(GameObject));
			Vector3 arg2 = ToLua.ToVector3(L, 4);
			obj.AddGameObjectToPool(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFakeGameObjectToPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			obj.AddFakeGameObjectToPool(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMainRoleObjectFromPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			GameObject o = obj.GetMainRoleObjectFromPool(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObjectFromPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			GameObject o = obj.GetGameObjectFromPool(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.OnUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PoolUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.PoolUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryClearOutDataTemplate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.TryClearOutDataTemplate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyParticleInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			ParticleInstance arg0 = (ParticleInstance)ToLua.CheckObject(L, 2, typeof(ParticleInstance));
			obj.DestroyParticleInstance(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllCache(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				obj.ClearAllCache();
				return 0;
			}
			else if (count == 2)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.ClearAllCache(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FxManager.ClearAllCache");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneFxList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			List<SceneFx> o = obj.GetSceneFxList();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSceneFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			SceneFx arg0 = (SceneFx)ToLua.CheckObject(L, 2, typeof(SceneFx));
			obj.AddSceneFx(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSceneFx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			SceneFx arg0 = (SceneFx)ToLua.CheckObject(L, 2, typeof(SceneFx));
			bool o = obj.RemoveSceneFx(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddActiveParticleCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			ParticleInstance arg1 = (ParticleInstance)ToLua.CheckObject(L, 3, typeof(ParticleInstance));
			obj.AddActiveParticleCount(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTextureToCache(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Texture2D arg1 = (Texture2D)ToLua.CheckObject(L, 3, typeof(Texture2D));
				obj.AddTextureToCache(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				Texture2D arg1 = (Texture2D)ToLua.CheckObject(L, 3, typeof(Texture2D));
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.AddTextureToCache(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FxManager.AddTextureToCache");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryGetCacheTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			Texture2D o = obj.TryGetCacheTexture(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCacheTextureRef(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				int o = obj.AddCacheTextureRef(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
				string arg0 = ToLua.CheckString(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int o = obj.AddCacheTextureRef(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FxManager.AddCacheTextureRef");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseAllCacheEffectTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			obj.ReleaseAllCacheEffectTexture();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalEffectCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			int o = obj.GetTotalEffectCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalNonFakeEffectCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			int o = obj.GetTotalNonFakeEffectCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalActiveEffectCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			int o = obj.GetTotalActiveEffectCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalActiveParticleSystemCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			int o = obj.GetTotalActiveParticleSystemCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalActiveParticleNumCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			int o = obj.GetTotalActiveParticleNumCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllParticleInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			Dictionary<int, ParticleInstance> o = obj.GetAllParticleInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendEffectInitMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SendEffectInitMessage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateSuccess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FxManager obj = (FxManager)ToLua.CheckObject(L, 1, typeof(FxManager));
			SceneFx arg0 = (SceneFx)ToLua.CheckObject(L, 2, typeof(SceneFx));
			obj.CreateSuccess(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mNonFakeEffectDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			Dictionary<string, int> ret = obj.mNonFakeEffectDic;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNonFakeEffectDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mNonFakeEffectDic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			Dictionary<string, int> arg0 = (Dictionary<string, int>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, int>));
			obj.mNonFakeEffectDic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNonFakeEffectDic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FakeGameObjectName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.FakeGameObjectName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FakeGameObjectName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FakeGameObjectName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.FakeGameObjectName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FakeGameObjectName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HighLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.HighLevelEffectPostFixName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPostFixName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HighLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.HighLevelEffectPostFixName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPostFixName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MidLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.MidLevelEffectPostFixName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPostFixName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MidLevelEffectPostFixName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.MidLevelEffectPostFixName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPostFixName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HighLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.HighLevelEffectPoolName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPoolName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HighLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.HighLevelEffectPoolName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HighLevelEffectPoolName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MidLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string ret = obj.MidLevelEffectPoolName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPoolName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MidLevelEffectPoolName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FxManager obj = (FxManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.MidLevelEffectPoolName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MidLevelEffectPoolName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIsOnlyChangeSceneRelease(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, FxManager.mIsOnlyChangeSceneRelease);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mIsOnlyChangeSceneRelease(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			FxManager.mIsOnlyChangeSceneRelease = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
