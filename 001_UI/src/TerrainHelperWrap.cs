// Lua binding for TerrainHelper (ToLua-style wrap).
using System;
using LuaInterface;
using UnityEngine;

public class TerrainHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TerrainHelper), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("IsLoadingScene", IsLoadingScene);
		L.RegFunction("SetIs2DMap", SetIs2DMap);
		L.RegFunction("ChangeScene", ChangeScene);
		L.RegFunction("LoadUIScene", LoadUIScene);
		L.RegFunction("LoadTerrainTile", LoadTerrainTile);
		L.RegFunction("UnloadTerrainTile", UnloadTerrainTile);
		L.RegFunction("LoadComponentAsync", LoadComponentAsync);
		L.RegFunction("CreateBackgroundObj", CreateBackgroundObj);
		L.RegFunction("SetBackgroundImage", SetBackgroundImage);
		L.RegFunction("CreateMinimapGround", CreateMinimapGround);
		L.RegFunction("DownloadSceneRes", DownloadSceneRes);
		L.RegFunction("loadingEnd", loadingEnd);
		L.RegVar("Instance", get_Instance, null);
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
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			TerrainHelper o = TerrainHelper.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLoadingScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			bool o = obj.IsLoadingScene();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIs2DMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIs2DMap(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeScene(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
				obj.ChangeScene(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 8)
			{
				TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
				LuaFunction arg5 = ToLua.CheckLuaFunction(L, 7);
				LuaFunction arg6 = ToLua.CheckLuaFunction(L, 8);
				obj.ChangeScene(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TerrainHelper.ChangeScene");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUIScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.LoadUIScene(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadTerrainTile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.LoadTerrainTile(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadTerrainTile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UnloadTerrainTile(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadComponentAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			obj.LoadComponentAsync();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateBackgroundObj(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
				string arg0 = ToLua.CheckString(L, 2);
				GameObject o = obj.CreateBackgroundObj(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				GameObject o = obj.CreateBackgroundObj(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TerrainHelper.CreateBackgroundObj");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBackgroundImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			string arg1 = ToLua.CheckString(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.SetBackgroundImage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMinimapGround(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			LuaFunction arg4 = ToLua.CheckLuaFunction(L, 6);
			GameObject o = obj.CreateMinimapGround(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadSceneRes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.DownloadSceneRes(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadingEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TerrainHelper obj = (TerrainHelper)ToLua.CheckObject(L, 1, typeof(TerrainHelper));
			obj.loadingEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, TerrainHelper.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
